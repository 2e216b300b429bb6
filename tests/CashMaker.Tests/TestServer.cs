using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace CashMaker.Tests
{
    /// <summary>
    /// A local HTTP peer for one request: records what arrives and answers with the given status
    /// and body.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Task _serving;

        public string Url { get; }
        public string Method { get; private set; }
        public string Path { get; private set; }
        public string ContentType { get; private set; }
        public string Cookie { get; private set; }
        public byte[] Body { get; private set; }
        public string BodyText => Encoding.UTF8.GetString(Body);

        public TestServer(string answer, int status = 200)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Url = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            _serving = Task.Run(() =>
            {
                HttpListenerContext context = _listener.GetContext();
                Method = context.Request.HttpMethod;
                Path = context.Request.Url.AbsolutePath;
                ContentType = context.Request.ContentType;
                Cookie = context.Request.Headers["Cookie"];
                using (MemoryStream body = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(body);
                    Body = body.ToArray();
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
        }

        /// <summary>
        /// Waits for the request to have been recorded.
        /// </summary>
        public TestServer Served()
        {
            _serving.Wait(TimeSpan.FromSeconds(10));
            return this;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
