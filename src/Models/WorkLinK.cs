/*
 * Plain record of strings with no change notification.
 */
namespace CashMaker.Models
{
    public class WorkLinK
    {

        public string tick { get; set; } = string.Empty;
        public string idx { get; set; } = string.Empty;
        public string id { get; set; } = string.Empty;
        public string pwd { get; set; } = string.Empty;
        public string url { get; set; } = string.Empty;


        public string status { get; set; } = string.Empty;
        /// <summary>
        /// The only field that starts as "0" rather than empty.
        /// </summary>
        public string limitDate { get; set; } = "0";
    }
}
