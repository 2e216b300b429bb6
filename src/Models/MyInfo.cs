/*
 * Plain member record whose strings default to empty and whose IsPay flag defaults to false; it
 * raises no change notifications, so views bound to it are not told about later changes.
 */
namespace CashMaker.Models
{
    public class MyInfo
    {
        public string m_idx { get; set; } = string.Empty;
        public string m_uniq { get; set; } = string.Empty;
        public string m_id { get; set; } = string.Empty;
        public string m_pw { get; set; } = string.Empty;
        public string m_email { get; set; } = string.Empty;
        public string m_hp { get; set; } = string.Empty;
        public string m_name { get; set; } = string.Empty;
        public string _m_expire_datetime { get; set; } = string.Empty;
        public bool IsPay { get; set; } = false;
    }
}
