/*
 * One support inquiry for binding, pairing the question side (type, title, contents, date) with
 * the reply side (replier name, reply date, reply contents). Every property is a string that
 * notifies on change and starts as null; no flag here records whether a reply exists, so that can
 * only be read from the reply fields themselves.
 */
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class InquiryItemData : ObservableObject
    {
        /// <summary>
        /// Kept as free text, so no set of allowed types is enforced here.
        /// </summary>
        private string _i_type;
        public string i_type
        {
            get
            {
                return _i_type;
            }
            set
            {
                _i_type = value;
                OnPropertyChanged("i_type");
            }
        }

        private string _i_title;
        public string i_title
        {
            get
            {
                return _i_title;
            }
            set
            {
                _i_title = value;
                OnPropertyChanged("i_title");
            }
        }

        private string _i_contents;
        public string i_contents
        {
            get
            {
                return _i_contents;
            }
            set
            {
                _i_contents = value;
                OnPropertyChanged("i_contents");
            }
        }
        /// <summary>
        /// Dates are strings, shown as supplied with no parsing.
        /// </summary>
        private string _i_regdate;
        public string i_regdate
        {
            get
            {
                return _i_regdate;
            }
            set
            {
                _i_regdate = value;
                OnPropertyChanged("i_regdate");
            }
        }

        private string _i_replyName;
        public string i_replyName
        {
            get
            {
                return _i_replyName;
            }
            set
            {
                _i_replyName = value;
                OnPropertyChanged("i_replyName");
            }
        }

        /// <summary>
        /// Each reply field is set on its own, so nothing ties the reply name, date and contents
        /// together or requires all three.
        /// </summary>
        private string _i_replyRegdate;
        public string i_replyRegdate
        {
            get
            {
                return _i_replyRegdate;
            }
            set
            {
                _i_replyRegdate = value;
                OnPropertyChanged("i_replyRegdate");
            }
        }

        private string _i_replyContents;
        public string i_replyContents
        {
            get
            {
                return _i_replyContents;
            }
            set
            {
                _i_replyContents = value;
                OnPropertyChanged("i_replyContents");
            }
        }
    }
}
