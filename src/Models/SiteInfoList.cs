/*
 * One saved site entry for a checkable list: the site's address, a w_idx key, login id and pw, an
 * expiry string and an isChecked flag. Every setter stores the value and raises a change
 * notification under the property's name, and all strings start empty.
 */
using CashMaker.ViewModels;

using CashMaker.Utils;

namespace CashMaker.Models
{
    public class SiteInfoList : ObservableObject
    {
        public string siteUrl
        {
            get
            {
                return _siteUrl;
            }
            set
            {
                _siteUrl = value;
                OnPropertyChanged("siteUrl");
            }
        }
        /// <summary>
        /// Kept as a string like the others; no format is checked.
        /// </summary>
        public string w_idx
        {
            get
            {
                return _w_idx;
            }
            set
            {
                _w_idx = value;
                OnPropertyChanged("w_idx");
            }
        }
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged("id");
            }
        }
        public string pw
        {
            get
            {
                return _pw;
            }
            set
            {
                _pw = value;
                OnPropertyChanged("pw");
            }
        }
        /// <summary>
        /// Held as text, not parsed, so comparing it with the current date is left to callers.
        /// </summary>
        public string expireDate
        {
            get
            {
                return _expireDate;
            }
            set
            {
                _expireDate = value;
                OnPropertyChanged("expireDate");
            }
        }


        /// <summary>
        /// Starts false; a bound checkbox toggles it, and the notification keeps other bindings to
        /// the same row in step.
        /// </summary>
        public bool isChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                OnPropertyChanged("isChecked");
            }
        }



        private string _siteUrl = string.Empty;
        private string _w_idx = string.Empty;
        private string _id = string.Empty;
        private string _pw = string.Empty;
        private string _expireDate = string.Empty;

        private bool _isChecked = false;
    }
}
