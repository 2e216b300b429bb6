using System;
using System.Security.Cryptography;
using System.Text;
using CashMaker.CoupangWorker;
using CashMaker.Models;
using Xunit;
using static CashMaker.Models.CoupangInfos;

namespace CashMaker.Tests
{
    public class GetApiTests
    {
        private static readonly DateTime Now = new DateTime(2026, 12, 15, 9, 30, 5, DateTimeKind.Utc);

        private static string Signature(string message)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes("secret")))
            {
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(message))).Replace("-", "").ToLowerInvariant();
            }
        }

        [Fact]
        public void BestProductsOfACategoryAreSignedWithTheSubId()
        {
            CoupangApi key = new CoupangApi { Apikey = "access", SecertKey = "secret", ChId = "blog1" };
            var request = GetApi.CreateRequest(new GCategory { Code = "1016", SName = "가전디지털" }, key, 5, Now);

            string path = "/v2/providers/affiliate_open_api/apis/openapi/products/bestcategories/1016";
            Assert.Equal("GET", request.Method);
            Assert.Equal("https://api-gateway.coupang.com" + path + "?limit=5&subId=blog1", request.RequestUri.AbsoluteUri);
            Assert.Equal("CEA algorithm=HmacSHA256, access-key=access, signed-date=261215T093005Z, signature="
                + Signature("261215T093005Z" + "GET" + path + "limit=5&subId=blog1"), request.Headers["Authorization"]);
        }

        [Fact]
        public void SearchOnlyCategoriesSearchTheirName()
        {
            CoupangApi key = new CoupangApi { Apikey = "access", SecertKey = "secret" };
            var request = GetApi.CreateRequest(new GCategory { Code = "1016", SName = "무선 이어폰", IsOnlySearch = true }, key, 3, Now);

            string path = "/v2/providers/affiliate_open_api/apis/openapi/products/search";
            string query = "keyword=%EB%AC%B4%EC%84%A0%20%EC%9D%B4%EC%96%B4%ED%8F%B0&limit=3";
            Assert.Equal(path + "?" + query, request.RequestUri.PathAndQuery);
            Assert.EndsWith("signature=" + Signature("261215T093005Z" + "GET" + path + query), request.Headers["Authorization"]);
        }
    }
}
