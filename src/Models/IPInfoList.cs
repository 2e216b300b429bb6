/*
 * One proxy entry for a list view: an ipPort string, an expiry kept as text and an isChecked
 * selection flag, each raising a change notification when set.
 */
using CashMaker.ViewModels;

using CashMaker.Utils;

namespace CashMaker.Models
{
    public class IPInfoList : ObservableObject
    {
        public string ipPort
        {
            get
            {
                return _ipPort;
            }
            set
            {
                _ipPort = value;
                OnPropertyChanged("ipPort");
            }
        }
        /// <summary>
        /// Held as plain text, so no date parsing or validation happens here.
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
        /// Starts unchecked; a bound checkbox both sets it and is refreshed by its notification.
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



        private string _ipPort = string.Empty;
        private string _expireDate = string.Empty;


        private bool _isChecked = false;
    }
}
