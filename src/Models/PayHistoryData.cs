/*
 * One payment history row: date, product, price, payment type, end date and p_chit, all strings
 * that raise a change notification under the property's name when set. Nothing is parsed, so price
 * and dates reach the view exactly as supplied, and all start as null until assigned.
 */
using CashMaker;
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class PayHistoryData : ObservableObject
    {
        private string _p_date;
        public string p_date
        {
            get
            {
                return _p_date;
            }
            set
            {
                _p_date = value;
                OnPropertyChanged("p_date");
            }
        }

        private string _p_product;
        public string p_product
        {
            get
            {
                return _p_product;
            }
            set
            {
                _p_product = value;
                OnPropertyChanged("p_product");
            }
        }

        /// <summary>
        /// A string rather than a number, so totals or comparisons need parsing by the caller, and
        /// an unset price shows as blank.
        /// </summary>
        private string _p_price;
        public string p_price
        {
            get
            {
                return _p_price;
            }
            set
            {
                _p_price = value;
                OnPropertyChanged("p_price");
            }
        }

        private string _p_type;
        public string p_type
        {
            get
            {
                return _p_type;
            }
            set
            {
                _p_type = value;
                OnPropertyChanged("p_type");
            }
        }

        private string _p_enddate;
        public string p_enddate
        {
            get
            {
                return _p_enddate;
            }
            set
            {
                _p_enddate = value;
                OnPropertyChanged("p_enddate");
            }
        }

        /// <summary>
        /// Starts null like the other fields; callers display or test it as they receive it.
        /// </summary>
        private string _p_chit;
        public string p_chit
        {
            get
            {
                return _p_chit;
            }
            set
            {
                _p_chit = value;
                OnPropertyChanged("p_chit");
            }
        }

    }
}
