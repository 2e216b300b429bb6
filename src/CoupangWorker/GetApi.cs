/*
 * The partner program's open API: best products of a category id, or a keyword search for
 * search-only categories, signed with the "CEA" HMAC-SHA256 authorization over signed date,
 * method, path and query. The member's own keys are used, or, while Module_Main.IsFree says the
 * free-use share is due, a random entry of Module_Main.ApiKeys. Also shortens links through the
 * member's link-shortener account.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.ViewModels;
using Newtonsoft.Json.Linq;
using static CashMaker.Models.CoupangInfos;

namespace CashMaker.CoupangWorker
{
    public class GetApi
    {
        public static readonly string apiHost = "https://api-gateway.coupang.com";
        public static readonly string apiPath = "/v2/providers/affiliate_open_api/apis/openapi/products/";
        public static readonly string shortUrlApi = "https://buly.kr/api/shoturl.siso";

        private static readonly Random random = new Random();

        private WorkSettingViewModel _workSettingViewModel;

        public GetApi(WorkSettingViewModel workSettingViewModel)
        {
            _workSettingViewModel = workSettingViewModel;
        }

        /// <summary>
        /// Products of the category: each has productName, productPrice, productImage and
        /// productUrl.
        /// </summary>
        public JArray GetProducts(GCategory category, int limit)
        {
            CoupangApi key = _workSettingViewModel.coupangWorker._CoupangApi;
            if (Module_Main.IsFree && Module_Main.ApiKeys.Count > 0)
            {
                key = Module_Main.ApiKeys[random.Next(Module_Main.ApiKeys.Count)];
            }

            HttpWebRequest request = CreateRequest(category, key, limit, DateTime.UtcNow);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                JToken data = JObject.Parse(reader.ReadToEnd())["data"];
                return (category.IsOnlySearch ? data["productData"] : data) as JArray;
            }
        }

        /// <summary>
        /// The signed GET request; the sub-id is the key's channel ID when it has one.
        /// </summary>
        public static HttpWebRequest CreateRequest(GCategory category, CoupangApi key, int limit, DateTime utcNow)
        {
            string path = apiPath + (category.IsOnlySearch ? "search" : "bestcategories/" + category.Code);
            string query = (category.IsOnlySearch ? "keyword=" + Uri.EscapeDataString(category.SName) + "&" : "") + "limit=" + limit;
            if (!string.IsNullOrEmpty(key.ChId))
            {
                query += "&subId=" + Uri.EscapeDataString(key.ChId);
            }

            string signedDate = utcNow.ToString("yyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key.SecertKey)))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(signedDate + "GET" + path + query));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiHost + path + "?" + query);
                request.Headers["Authorization"] = "CEA algorithm=HmacSHA256, access-key=" + key.Apikey + ", signed-date=" + signedDate
                    + ", signature=" + BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                return request;
            }
        }

        /// <summary>
        /// The short address of url, or url itself when no link-shortener account is set or the
        /// call fails.
        /// </summary>
        public string ShortUrl(string url)
        {
            BulyInfo buly = _workSettingViewModel.coupangWorker._BulyInfo;
            if (buly == null || string.IsNullOrEmpty(buly.BulyID) || string.IsNullOrEmpty(buly.ApiKey))
            {
                return url;
            }

            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "customer_id", HttpUtility.UrlEncode(buly.BulyID) },
                    { "partner_api_id", HttpUtility.UrlEncode(buly.ApiKey) },
                    { "org_url", HttpUtility.UrlEncode(url) },
                };
                return JObject.Parse(WebController.POST(dic, shortUrlApi))["url"].ToString();
            }
            catch (Exception)
            {
                return url;
            }
        }
    }
}
