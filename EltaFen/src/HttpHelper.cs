/*
 * Fetches a URL over HTTP with a timeout and gzip decoding, and returns the response body as text,
 * or null on any failure.
 */
using System;
using System.Net;
using System.IO;
using System.IO.Compression;

namespace IPRecordBattery
{
    public static class HttpHelper 
    {
        public const string IPStatisticsURL = @"https://ipstats.example:443/";
        public const string IPRecordURLSuffix = @"IPRecord";
        /// <summary>
        /// Timeout is in milliseconds, 6000 by default; any exception, including a timeout or an
        /// error status thrown by GetResponse, yields null instead of propagating.
        /// </summary>
        public static string GetHttpResponse(string url, int Timeout = 6000)//获取url的http返回，设置6秒超时
        {
            try
            {
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Timeout = Timeout;//设置单个路径超时时间为6秒，默认100秒
                req.AutomaticDecompression = DecompressionMethods.GZip;//注意这里代码之前config文件中设定，添加头部压缩功能
                HttpWebResponse rsp = req.GetResponse() as HttpWebResponse;
                using (StreamReader sr = new StreamReader(rsp.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
