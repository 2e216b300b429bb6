/*
 * One payment plan row whose name, month, percent and prices are all strings, so any arithmetic
 * needs parsing by the caller.
 */
namespace CashMaker.Models
{
    public class PayList
    {
        public string Name { get; set; } = string.Empty;
        public string Month { get; set; } = string.Empty;
        public string Percent { get; set; } = string.Empty;
        public string Orin_Price { get; set; } = string.Empty;
        public string Dis_Price { get; set; } = string.Empty;
        public string Key { get; set; } = string.Empty;

    }
}
