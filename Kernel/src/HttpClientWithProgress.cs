/*
 * Sends a GET or DELETE to one fixed URL and reads the response body in 8192-byte chunks, turning
 * it into text lines. Each line that ends at a newline is stored in receivedstr and raised through
 * ProgressChanged with zero byte counts. Byte-count events fire every 100 reads and once at the
 * end of the stream. Both requests share a lazily created HttpClient with a 50-second timeout,
 * which Dispose releases.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace MyCore
{
	public partial class HttpClientWithProgress : IDisposable
	{
		public event ProgressChangedHandler ProgressChanged;
		private readonly string _downloadUrl;

		// Our http client for downloading the file
		private HttpClient _httpClient;

		public string receivedstr;

		public HttpClientWithProgress(string downloadUrl)
		{
			_downloadUrl = downloadUrl;
		}

		public async Task StartDownload()
		{
			// An existing client is reused; ResponseHeadersRead lets reading start before the
			// whole body has arrived.
			_httpClient = _httpClient ?? new HttpClient { Timeout = TimeSpan.FromSeconds(50) };
			using(var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead))
				await ProcessContentStream(response);
		}

		public async Task StartDelet()
		{
			_httpClient = _httpClient ?? new HttpClient { Timeout = TimeSpan.FromSeconds(50) };
			using(var response = await _httpClient.DeleteAsync(_downloadUrl))
				await ProcessContentStream(response);
		}

		async Task ProcessContentStream(HttpResponseMessage response)
		{
			// ContentLength may be null when the length is unknown, and that null is passed on as
			// the total.
			var contentLength = response.Content.Headers.ContentLength;
			var stream = await response.Content.ReadAsStreamAsync();

			await ProcessContentStream(contentLength, stream);
		}

		async Task ProcessContentStream(long? totalDownloadSize, Stream contentStream)
		{
			var totalBytesRead = 0L;
			var readCount = 0L;
			var buffer = new byte[8192];
			var isMoreToRead = true;
			//record the received data from the server
			StringWriter sw = new StringWriter();

			do
			{
				var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length);
				if (bytesRead == 0)
				{
					isMoreToRead = false;
					// At the end of the stream, text after the last newline is still published as
					// a final line before the closing byte-count event.
					if(sw.GetStringBuilder().Length > 0)
					{
						receivedstr = sw.ToString();
						if(ProgressChanged != null)
							ProgressChanged.Invoke(this, new ProgressChangedEventArgs(0, 0, receivedstr));
					}
					TriggerProgressChanged(totalDownloadSize, totalBytesRead);
					continue;

				}
				totalBytesRead += bytesRead;
				readCount += 1;
				// This counts reads, not bytes: events follow the 100th, 200th and later reads,
				// whatever size each read returned.
				if (readCount % 100 == 0)
					TriggerProgressChanged(totalDownloadSize, totalBytesRead);
				//count (bytesRead) of bytes are received
				//have received totalBytesRead bytes

				for(int i = 0; i < bytesRead; i++)
				{
					// Only bytes from space to tilde are kept, so tabs, carriage returns and
					// non-ASCII bytes never reach the text.
					if(buffer[i] <= ((byte)'~') && buffer[i] >= ((byte)' '))
					{
						sw.Write((char)buffer[i]);
					}

					if(buffer[i] == ((byte)'\n'))
					{
						receivedstr = sw.ToString();
						if(ProgressChanged != null)
							ProgressChanged.Invoke(this, new ProgressChangedEventArgs(0, 0, receivedstr));
						sw = new StringWriter();

					}
				}

			} while (isMoreToRead);
		}

		void TriggerProgressChanged(long? totalDownloadSize, long totalBytesRead)
		{
			ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(totalDownloadSize, totalBytesRead, receivedstr));
		}


		public void Dispose()
		{
			if (_httpClient != null)
				_httpClient.Dispose();
		}
	}
}
