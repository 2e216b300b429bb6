/*
 * Middle level of the category tree: it sits in a RootCate's SecondDepth, holds ThirdCate leaves
 * in ThirdDepth, and each setter raises a notification under the property's name.
 */
using System.Collections.Generic;

using CashMaker;
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class SecondCate : ObservableObject
    {
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("name");
            }
        }
        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                OnPropertyChanged("url");
            }
        }
        public List<ThirdCate> ThirdDepth
        {
            get
            {
                return _ThirdDepth;
            }
            set
            {
                _ThirdDepth = value;
                OnPropertyChanged("ThirdDepth");
            }
        }
        private string _name = string.Empty;
        private string _url = string.Empty;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add leaves or iterate without a
        /// null check.
        /// </summary>
        private List<ThirdCate> _ThirdDepth = new List<ThirdCate>();
    }
}
