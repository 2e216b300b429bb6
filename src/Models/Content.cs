/*
 * Plain product content record: a title, RCount as text, and lists of image strings and of Review,
 * Spec and DetailCtn entries, all starting empty rather than null so callers can add or iterate at
 * once.
 */
using CashMaker;
using CashMaker.Utils;

using System.Collections.Generic;

namespace CashMaker.Models
{
    public class Content
    {
        public string Title { get; set; } = string.Empty;
        public string RCount { get; set; } = string.Empty;
        public List<string> Img { get; set; } = new List<string>();
        public List<Review> Reviews { get; set; } = new List<Review>();
        public List<Spec> SpecList { get; set; } = new List<Spec>();
        public List<DetailCtn> DetailCtnList { get; set; } = new List<DetailCtn>();

    }
}
