/*
 * Wraps one HttpClient for GET, POST and DELETE calls that return the response body as a string.
 * The overloads that take delay_second cancel through a token built by CreateToken. The others
 * rely on HttpClient's own timeout.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MyCore
{
    public class SimpleHttpClient : IDisposable
    {
        public HttpClient HttpClient => this.httpClient;

        public SimpleHttpClient()
        {
            this.httpClient = new HttpClient();
        }

        public async Task<string> GetDataByGetAsync(string url, double delay_second = 5)
        {
            var response = await this.httpClient.GetAsync(url, CreateToken(delay_second));
            // The body is read whatever the status code, so error responses come back as text.
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> GetDataByPostAsync(string url, string jsonstr, double delay_second = 5)
        {
            var content = new StringContent(jsonstr ?? string.Empty, Encoding.UTF8, "application/json");
            var response = await this.httpClient.PostAsync(url, content, CreateToken(delay_second));
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> GetDataByPostAsyncWithHead(string url, string head_token_str,
            string jsonstr, double delay_second = 5)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, url);
            // The header value is sent exactly as given, so any scheme prefix must already be in
            // head_token_str.
            request.Headers.TryAddWithoutValidation("Authorization", head_token_str);
            request.Content = new StringContent(jsonstr ?? string.Empty, Encoding.UTF8, "application/json");
            var response = await this.httpClient.SendAsync(request, CreateToken(delay_second));
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> DeleteEntryAsync(string url)
        {
            var response = await this.httpClient.DeleteAsync(url);
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> GetDataByGetAsync(string url)
        {
            var response = await this.httpClient.GetAsync(url);
            return await response.Content.ReadAsStringAsync();
        }

        public void Dispose()
        {
            this.httpClient?.Dispose();
            // After Dispose the field is null, so this instance cannot be used for further
            // requests.
            this.httpClient = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static CancellationToken CreateToken(double delay_second)
        {
            // For example, 5 cancels after five seconds, while 0 or a negative value never times
            // out.
            var timeout = delay_second > 0 ? TimeSpan.FromSeconds(delay_second) : Timeout.InfiniteTimeSpan;
            return new CancellationTokenSource(timeout).Token;
        }

        private HttpClient httpClient;
    }
}
