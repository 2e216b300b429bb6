/*
 * Top level of a three-level category tree: each node holds a name and url, and SecondDepth holds
 * its SecondCate children, which in turn hold ThirdCate leaves. Every setter raises a change
 * notification under the property's own name so bound WPF views refresh.
 */
using System.Collections.Generic;

using CashMaker;
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class RootCate : ObservableObject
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
        /// <summary>
        /// Assigning a new list raises a notification, but adding to or removing from the existing
        /// List&lt;T&gt; does not.
        /// </summary>
        public List<SecondCate> SecondDepth
        {
            get
            {
                return _SecondDepth;
            }
            set
            {
                _SecondDepth = value;
                OnPropertyChanged("SecondDepth");
            }
        }
        private string _name = string.Empty;
        private string _url = string.Empty;
        private List<SecondCate> _SecondDepth = new List<SecondCate>();
    }
}
