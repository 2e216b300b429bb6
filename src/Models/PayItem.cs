/*
 * One payment entry with date, name, price, method and expiry, each a string that starts empty and
 * raises a change notification under the property's name when set.
 */
using CashMaker;
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class PayItem : ObservableObject
    {

        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on a fresh
        /// instance without a null check.
        /// </summary>
        private string _PayDate = string.Empty;
        public string PayDate
        {
            get
            {
                return _PayDate;
            }
            set
            {
                _PayDate = value;
                OnPropertyChanged("PayDate");
            }
        }

        private string _Name = string.Empty;
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Kept as text, so any sum or comparison must parse it first.
        /// </summary>
        private string _Price = string.Empty;
        public string Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
                OnPropertyChanged("Price");
            }
        }

        private string _Method = string.Empty;
        public string Method
        {
            get
            {
                return _Method;
            }
            set
            {
                _Method = value;
                OnPropertyChanged("Method");
            }
        }

        private string _ExpDate = string.Empty;
        public string ExpDate
        {
            get
            {
                return _ExpDate;
            }
            set
            {
                _ExpDate = value;
                OnPropertyChanged("ExpDate");
            }
        }
    }
}
