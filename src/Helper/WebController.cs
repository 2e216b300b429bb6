/*
 * Plain HTTP calls of the program: form POSTs that return the response body, a download of an
 * address (or a copy of a local file) to a file, and a multipart/form-data upload of files.
 * Form values are sent as given: callers encode them themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace CashMaker.Helper
{
    public class WebController
    {
        public static string POST(Dictionary<string, string> dic, string url)
        {
            return POST(dic, url, null, null, Encoding.UTF8, null, null, null);
        }

        /// <summary>
        /// Sends dic as key=value pairs joined with '&amp;'. A Content-Type entry of headers sets
        /// the request's content type; the other entries are added as they are.
        /// </summary>
        public static string POST(Dictionary<string, string> dic, string url, CookieContainer cookies, string referer, Encoding encoding, Dictionary<string, string> headers, string userAgent, IWebProxy proxy)
        {
            HttpWebRequest request = CreateRequest(url, cookies, referer, userAgent, proxy);
            request.ContentType = "application/x-www-form-urlencoded";
            foreach (KeyValuePair<string, string> header in headers ?? new Dictionary<string, string>())
            {
                if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    request.ContentType = header.Value;
                else
                    request.Headers[header.Key] = header.Value;
            }

            byte[] body = (encoding ?? Encoding.UTF8).GetBytes(string.Join("&", dic.Select(x => x.Key + "=" + x.Value)));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            return ReadResponse(request, encoding ?? Encoding.UTF8);
        }

        /// <summary>
        /// Copies a local file, or downloads an address, to fileName; false when that fails.
        /// </summary>
        public static bool DownloadRemoteImageFile(string uri, string fileName)
        {
            try
            {
                if (File.Exists(uri))
                {
                    File.Copy(uri, fileName, true);
                }
                else
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(uri, fileName);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads values and files (field name to file path) as multipart/form-data and returns
        /// the response body. A failed try is repeated up to tryCount tries in all; timeouts of -1
        /// wait without limit.
        /// </summary>
        public static string IMGUploader(string url, Dictionary<string, string> values, CookieContainer cookies, string referer, Dictionary<string, string> files, int tryCount, int timeout, int readWriteTimeout, bool keepAlive, IWebProxy proxy)
        {
            for (int i = 1; ; i++)
            {
                try
                {
                    string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                    HttpWebRequest request = CreateRequest(url, cookies, referer, null, proxy);
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    request.Timeout = timeout;
                    request.ReadWriteTimeout = readWriteTimeout;
                    request.KeepAlive = keepAlive;

                    using (MemoryStream body = new MemoryStream())
                    {
                        foreach (KeyValuePair<string, string> value in values ?? new Dictionary<string, string>())
                        {
                            Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + value.Key + "\"\r\n\r\n" + value.Value + "\r\n");
                        }
                        foreach (KeyValuePair<string, string> file in files ?? new Dictionary<string, string>())
                        {
                            Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Key + "\"; filename=\"" + Path.GetFileName(file.Value) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                            byte[] data = File.ReadAllBytes(file.Value);
                            body.Write(data, 0, data.Length);
                            Write(body, "\r\n");
                        }
                        Write(body, "--" + boundary + "--\r\n");

                        using (Stream stream = request.GetRequestStream())
                        {
                            body.WriteTo(stream);
                        }
                    }
                    return ReadResponse(request, Encoding.UTF8);
                }
                catch (WebException) when (i < tryCount)
                {
                }
            }
        }

        private static HttpWebRequest CreateRequest(string url, CookieContainer cookies, string referer, string userAgent, IWebProxy proxy)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.CookieContainer = cookies;
            if (referer != null) request.Referer = referer;
            if (userAgent != null) request.UserAgent = userAgent;
            if (proxy != null) request.Proxy = proxy;
            return request;
        }

        private static string ReadResponse(HttpWebRequest request, Encoding encoding)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
