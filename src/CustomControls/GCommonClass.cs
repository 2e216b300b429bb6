/*
 * Holds plain data for the scraping helpers: GProxy describes a proxy by IP, port and a usage
 * flag, with Key joining them as IP:Port, and GAttr stores one key-value entry with its set count.
 */
namespace CashMaker.CustomControls
{
    using System.Collections.Generic;

    #region GProxy

    public class GProxy
    {
        public string Key
        {
            get { return IP + ":" + Port; }
        }

        public string IP { get; set; } = "";

        public string Port { get; set; } = "";

        public bool IsUse { get; set; } = false;

        public int EDay { get; set; } = 10;
    }

    #endregion

    #region GAttr

    public class GAttr
    {
        public string KeyText { get; set; } = "";

        public string ValText { get; set; } = "";

        public int ValCount { get; set; } = 0;

        public List<GImage> GImageList { get; set; } = new List<GImage>();
    }

    public class GImage
    {
    }

    #endregion
}
