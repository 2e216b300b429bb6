/*
 * One notice row for binding: index, title, contents, author name and registration date, each a
 * string whose setter stores the value and raises a change notification under the property's name.
 * The fields start as null rather than empty, so a bound view shows nothing until the data is
 * filled in.
 */
using CashMaker;
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class NoticeItemData : ObservableObject
    {
        private string _b_idx;
        public string b_idx
        {
            get
            {
                return _b_idx;
            }
            set
            {
                _b_idx = value;
                OnPropertyChanged("b_idx");
            }
        }

        private string _b_title;
        public string b_title
        {
            get
            {
                return _b_title;
            }
            set
            {
                _b_title = value;
                OnPropertyChanged("b_title");
            }
        }

        private string _b_contents;
        public string b_contents
        {
            get
            {
                return _b_contents;
            }
            set
            {
                _b_contents = value;
                OnPropertyChanged("b_contents");
            }
        }

        private string _b_name;
        public string b_name
        {
            get
            {
                return _b_name;
            }
            set
            {
                _b_name = value;
                OnPropertyChanged("b_name");
            }
        }

        /// <summary>
        /// The date stays a string, so it is shown exactly as supplied and is not parsed or
        /// formatted here.
        /// </summary>
        private string _b_regdate;
        public string b_regdate
        {
            get
            {
                return _b_regdate;
            }
            set
            {
                _b_regdate = value;
                OnPropertyChanged("b_regdate");
            }
        }
    }
}
