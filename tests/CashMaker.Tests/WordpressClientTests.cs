using System;
using System.IO;
using CashMaker.WorkflowApi.Wordpress;
using Xunit;

namespace CashMaker.Tests
{
    public class WordpressClientTests
    {
        private static string Answer(string value)
        {
            return "<?xml version=\"1.0\"?><methodResponse><params><param><value>" + value + "</value></param></params></methodResponse>";
        }

        [Fact]
        public void UploadSendsTheFileAndReturnsItsAddress()
        {
            string file = Path.Combine(Path.GetTempPath(), "cashmaker-thumb.png");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            using (TestServer server = new TestServer(Answer("<struct><member><name>id</name><value><string>9</string></value></member>"
                + "<member><name>url</name><value><string>http://blog/wp-content/a.png</string></value></member></struct>")))
            {
                string url = new WordpressClient(server.Url + "/", "admin", "secret").UploadFile(file);

                server.Served();
                Assert.Equal("http://blog/wp-content/a.png", url);
                Assert.Equal("/xmlrpc.php", server.Path);
                Assert.Contains("<methodName>wp.uploadFile</methodName>", server.BodyText);
                Assert.Contains("<value><string>admin</string></value>", server.BodyText);
                Assert.Contains("<value><string>secret</string></value>", server.BodyText);
                Assert.Contains("<name>bits</name>", server.BodyText);
                Assert.Contains("<base64>" + Convert.ToBase64String(new byte[] { 1, 2, 3 }) + "</base64>", server.BodyText);
            }
        }

        [Fact]
        public void NewPostPublishesAndReturnsTheId()
        {
            using (TestServer server = new TestServer(Answer("<string>42</string>")))
            {
                Assert.Equal("42", new WordpressClient(server.Url, "admin", "secret").NewPost("제목", "<p>본문</p>"));

                server.Served();
                Assert.Contains("<methodName>wp.newPost</methodName>", server.BodyText);
                Assert.Contains("<name>post_status</name><value><string>publish</string></value>", server.BodyText);
                Assert.Contains("<name>post_title</name><value><string>제목</string></value>", server.BodyText);
                Assert.Contains("&lt;p&gt;본문&lt;/p&gt;", server.BodyText);
            }
        }

        [Fact]
        public void AFaultIsThrownWithItsMessage()
        {
            string fault = "<?xml version=\"1.0\"?><methodResponse><fault><value><struct>"
                + "<member><name>faultCode</name><value><int>403</int></value></member>"
                + "<member><name>faultString</name><value><string>Incorrect username or password.</string></value></member>"
                + "</struct></value></fault></methodResponse>";
            using (TestServer server = new TestServer(fault))
            {
                InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => new WordpressClient(server.Url, "admin", "wrong").NewPost("t", "c"));
                Assert.Equal("Incorrect username or password.", error.Message);
            }
        }
    }
}
