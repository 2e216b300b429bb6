using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using CashMaker.Helper;
using Xunit;

namespace CashMaker.Tests
{
    public class WebControllerTests
    {
        [Fact]
        public void PostSendsTheFormValuesAsGiven()
        {
            using (TestServer server = new TestServer("{\"result\":\"Y\"}"))
            {
                Dictionary<string, string> form = new Dictionary<string, string> { { "m_id", "a%2Bb" }, { "CLASS", "CashMaker" } };

                Assert.Equal("{\"result\":\"Y\"}", WebController.POST(form, server.Url + "/lib/control.siso"));
                server.Served();
                Assert.Equal("POST", server.Method);
                Assert.Equal("/lib/control.siso", server.Path);
                Assert.Equal("application/x-www-form-urlencoded", server.ContentType);
                Assert.Equal("m_id=a%2Bb&CLASS=CashMaker", server.BodyText);
            }
        }

        [Fact]
        public void AFailedRequestThrows()
        {
            using (TestServer server = new TestServer("error", 500))
            {
                Assert.Throws<WebException>(() => WebController.POST(new Dictionary<string, string>(), server.Url + "/"));
            }
        }

        [Fact]
        public void UploaderSendsTheFilesAsMultipartWithTheCookies()
        {
            string file = Path.Combine(Path.GetTempPath(), "cashmaker-upload.bin");
            File.WriteAllText(file, "picture-bytes");
            using (TestServer server = new TestServer("{\"ok\":1}"))
            {
                CookieContainer cookies = new CookieContainer();
                cookies.Add(new Uri(server.Url), new Cookie("TSSESSION", "s1"));

                string answer = WebController.IMGUploader(server.Url + "/manage/post/attach.json", null, cookies, null,
                    new Dictionary<string, string> { { "file", file } }, 1, -1, -1, false, null);

                server.Served();
                Assert.Equal("{\"ok\":1}", answer);
                Assert.StartsWith("multipart/form-data; boundary=", server.ContentType);
                Assert.Contains("TSSESSION=s1", server.Cookie);
                Assert.Contains("Content-Disposition: form-data; name=\"file\"; filename=\"cashmaker-upload.bin\"\r\nContent-Type: application/octet-stream\r\n\r\npicture-bytes\r\n", server.BodyText);
                Assert.EndsWith("--" + server.ContentType.Substring("multipart/form-data; boundary=".Length) + "--\r\n", server.BodyText);
            }
        }

        [Fact]
        public void DownloadWritesTheAddressOrLocalFileToTheFile()
        {
            string target = Path.Combine(Path.GetTempPath(), "cashmaker-download.png");
            using (TestServer server = new TestServer("remote-image"))
            {
                Assert.True(WebController.DownloadRemoteImageFile(server.Url + "/a.png", target));
                Assert.Equal("remote-image", File.ReadAllText(target));
            }

            string source = Path.Combine(Path.GetTempPath(), "cashmaker-local.png");
            File.WriteAllText(source, "local-image");
            Assert.True(WebController.DownloadRemoteImageFile(source, target));
            Assert.Equal("local-image", File.ReadAllText(target));

            using (TestServer server = new TestServer("missing", 404))
            {
                Assert.False(WebController.DownloadRemoteImageFile(server.Url + "/b.png", target));
            }
        }
    }
}
