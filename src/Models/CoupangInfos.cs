/*
 * Holds the shop login, the partner API keys and the BulyInfo credentials in one object and saves
 * all of it as JSON through the view model passed to the constructor. SaveWorker serializes the
 * whole object, nested classes included, and hands the text to that view model's SaveFile under
 * the name InfoWork.json.
 */
using CashMaker.ViewModels;

using Newtonsoft.Json;

using System;
using System.Net;

namespace CashMaker.Models
{
    public class CoupangInfos
    {
        /// <summary>
        /// Excluded from JSON so the saved file holds only the credential groups, not the view
        /// model.
        /// </summary>
        [JsonIgnore]
        public WorkSettingViewModel workSettingViewModel;


        public CoupangIDInfo _CoupangIDInfo { get; set; } = new CoupangIDInfo();
        public CoupangApi _CoupangApi { get; set; } = new CoupangApi();
        public BulyInfo _BulyInfo { get; set; } = new BulyInfo();

        public CoupangInfos(WorkSettingViewModel workSettingViewModel)
        {
            this.workSettingViewModel = workSettingViewModel;
        }
        /// <summary>
        /// Needs a non-null view model; the JSON string is trimmed before SaveFile receives it.
        /// </summary>
        public void SaveWorker()
        {
            string iStr = Newtonsoft.Json.JsonConvert.SerializeObject(this).Trim();
            workSettingViewModel.SaveFile(iStr, "InfoWork.json");
        }

        public class CoupangIDInfo
        {
            public string UserId { get; set; } = "";
            public string UserPw { get; set; } = "";
            public CookieContainer Cookies { get; set; } = new CookieContainer();

            /// <summary>
            /// IsCert is skipped on save, so after a reload it is false until it is set again.
            /// </summary>
            [JsonIgnore]
            public bool IsCert { get; set; } = false;

            public object Tag { get; set; } = "";
        }

        public class CoupangApi
        {
            public string Apikey { get; set; } = "";
            public string SecertKey { get; set; } = "";
            public string ChId { get; set; } = "";

            public object Tag { get; set; } = "";
            [JsonIgnore]
            public bool IsCert { get; set; } = false;
        }
        public class BulyInfo
        {
            public string BulyID { get; set; } = "";
            public string ApiKey { get; set; } = "";

        }
    }
}
