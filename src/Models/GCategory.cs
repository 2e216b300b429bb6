/*
 * Flat category record with a code, name, link, HTML text, campaign id and a search-only flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CashMaker.Models
{
    public class GCategory
    {
        public string Code { get; set; } = "";
        public string SName { get; set; } = "";
        public string Link { get; set; } = "";
        public string HtmlStr { get; set; } = "";
        public string CampaignId { get; set; } = "";
        public bool IsOnlySearch { get; set; } = false;

        /// <summary>
        /// Not written to JSON, so saved categories come back with an empty child list.
        /// </summary>
        [JsonIgnore]
        public List<GCategory> GCategoryList { get; set; } = new List<GCategory>();
    }
}
