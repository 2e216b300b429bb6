using System;
using System.Drawing;
using System.IO;
using System.Net;
using CashMaker.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashMaker.Tests
{
    public class PostWorkerTests
    {
        /// <summary>
        /// PostWorker is internal to the program, so its methods are called by name.
        /// </summary>
        private static object Call(string method, params object[] args)
        {
            Type postWorker = typeof(WorkListData).Assembly.GetType("CashMaker.TstoryWork.PostWorker");
            return postWorker.GetMethod(method).Invoke(Activator.CreateInstance(postWorker), args);
        }

        private static WorkListData Row(string siteURL)
        {
            WorkListData row = new WorkListData(null) { siteURL = siteURL, Cookies = new CookieContainer() };
            row.Cookies.Add(new Uri(siteURL), new Cookie("TSSESSION", "s1"));
            return row;
        }

        [Fact]
        public void TheThumbnailIsUploadedAndPlacedWithItsSize()
        {
            string file = Path.Combine(Path.GetTempPath(), "cashmaker-post-thumb.png");
            using (Bitmap bitmap = new Bitmap(320, 240))
            {
                bitmap.Save(file);
            }
            using (TestServer server = new TestServer("{\"url\":\"https://k.kakaocdn.net/dn/abc/img.png\",\"key\":\"k1\",\"filename\":\"f.png\",\"name\":\"img.png\"}"))
            {
                string markup = (string)Call("GetImgWebUrlVer2", file, file, Row(server.Url));

                server.Served();
                Assert.Equal("/manage/post/attach.json", server.Path);
                Assert.Contains("TSSESSION=s1", server.Cookie);
                Assert.StartsWith("<br><p>[##_Image|kage@k1/f.png|CDM|1.3|{\"originWidth\":320,\"originHeight\":240,", markup);
                Assert.EndsWith("\"filename\":\"img.png\"}_##]</p>", markup);
            }
        }

        [Fact]
        public void PostingPublishesTheTitleAndBody()
        {
            using (TestServer server = new TestServer("{\"entryUrl\":\"https://blog.example/12\"}"))
            {
                RepData result = (RepData)Call("Posting", Row(server.Url), "<p>본문</p>", "제목");

                server.Served();
                Assert.Equal("Y", result.resultData);
                Assert.Equal("https://blog.example/12", result.StringData);
                Assert.Equal("/manage/post.json", server.Path);
                Assert.Contains("TSSESSION=s1", server.Cookie);
                JObject post = JObject.Parse(server.BodyText);
                Assert.Equal("제목", (string)post["title"]);
                Assert.Equal("<p>본문</p>", (string)post["content"]);
                Assert.Equal(20, (int)post["visibility"]);
            }
        }

        [Fact]
        public void ARefusedPostIsNotPublished()
        {
            using (TestServer server = new TestServer("{\"error\":\"로그인이 필요합니다\"}", 403))
            {
                RepData result = (RepData)Call("Posting", Row(server.Url), "<p>본문</p>", "제목");

                Assert.Equal("N", result.resultData);
                Assert.Equal(string.Empty, result.StringData);
            }
            using (TestServer server = new TestServer("{\"error\":\"invalid\"}"))
            {
                Assert.Equal("N", ((RepData)Call("Posting", Row(server.Url), "<p>본문</p>", "제목")).resultData);
            }
        }
    }
}
