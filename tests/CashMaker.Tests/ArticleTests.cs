using System.Collections.Generic;
using System.Linq;
using CashMaker.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashMaker.Tests
{
    public class ArticleTests
    {
        [Fact]
        public void TheTitleFallsBackToARandomListEntry()
        {
            List<Title> titles = new List<Title> { new Title { title = "하나" }, new Title { title = "둘" } };

            Assert.Equal("내 제목", WorkListData.MakeTitle("내 제목", titles));
            Assert.Contains(WorkListData.MakeTitle(" ", titles), new[] { "하나", "둘" });
            Assert.Equal("", WorkListData.MakeTitle("", new List<Title>()));
        }

        [Fact]
        public void FixedOrderKeepsTheBlocks()
        {
            Assert.Equal("ABCDE", string.Concat(WorkListData.OrderBlocks(TemplateDataTests.Template("", "순서고정")).Select(x => x.contentText)));
        }

        [Fact]
        public void RandomOrderMovesOnlyTheBlocksThatAreNotFixed()
        {
            HashSet<string> orders = new HashSet<string>();
            for (int i = 0; i < 100; i++)
            {
                string order = string.Concat(WorkListData.OrderBlocks(TemplateDataTests.Template("BD")).Select(x => x.contentText));
                Assert.Equal('B', order[1]);
                Assert.Equal('D', order[3]);
                Assert.Equal("ACE", string.Concat(order.Where(x => x != 'B' && x != 'D').OrderBy(x => x)));
                orders.Add(order);
            }
            Assert.True(orders.Count > 1);
        }

        [Fact]
        public void TheBodyIsTheIntroThenTheBlocksThenTheProducts()
        {
            JObject product = new JObject { ["productName"] = "이어폰", ["productPrice"] = 19900, ["productImage"] = "https://img/1.jpg" };
            string body = WorkListData.MakeBody("안녕하세요", TemplateDataTests.Template("", "순서고정").contentListView.Take(2),
                new[] { WorkListData.ProductHtml(product, "https://link/1") });

            Assert.Equal("<p>안녕하세요</p><p>A</p><p>B</p><p><img src=\"https://img/1.jpg\"></p><p><a href=\"https://link/1\">이어폰</a></p><p>19900원</p>", body);
        }
    }
}
