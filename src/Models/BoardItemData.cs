/*
 * Represents one board post for WPF binding: identifiers, titles and contents in several language
 * variants, counts, author, dates and a selection flag, each raising a change notification under
 * its own name, plus a few plain display auto-properties. GotoLinkCommand lazily wraps GotoLink,
 * which builds a page address from APIHelper's connectMethod and serviceHost plus pagelink, b_idx
 * and BCODE, stores it in Link and opens it. The file also holds Board, an idx and name pair, and
 * RepData, a result holder with a string, a message, three flags and an untyped payload.
 */
using CashMaker.Helper;
using CashMaker.Utils;
using System;
using System.Windows.Input;

namespace CashMaker.Models
{
    public class BoardItemData : ObservableObject
    {
        /// <summary>
        /// Plain auto-property with no notification, unlike the fields below.
        /// </summary>
        public string type { get; set; }

        private string _b_idx;
        /// <summary>
        /// Sent as the CODE query value when GotoLink builds the page address.
        /// </summary>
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

        /// <summary>
        /// The _en, _cn and _jp title and content variants are independent fields; nothing here
        /// fills them from the base title or contents.
        /// </summary>
        private string _b_title_en;
        public string b_title_en
        {
            get
            {
                return _b_title_en;
            }
            set
            {
                _b_title_en = value;
                OnPropertyChanged("b_title_en");
            }
        }


        private string _b_title_cn;
        public string b_title_cn
        {
            get
            {
                return _b_title_cn;
            }
            set
            {
                _b_title_cn = value;
                OnPropertyChanged("b_title_cn");
            }
        }


        private string _b_title_jp;
        public string b_title_jp
        {
            get
            {
                return _b_title_jp;
            }
            set
            {
                _b_title_jp = value;
                OnPropertyChanged("b_title_jp");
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

        private string _b_contents_en;
        public string b_contents_en
        {
            get
            {
                return _b_contents_en;
            }
            set
            {
                _b_contents_en = value;
                OnPropertyChanged("b_contents_en");
            }
        }


        private string _b_contents_cn;
        public string b_contents_cn
        {
            get
            {
                return _b_contents_cn;
            }
            set
            {
                _b_contents_cn = value;
                OnPropertyChanged("b_contents_cn");
            }
        }


        private string _b_contents_jp;
        public string b_contents_jp
        {
            get
            {
                return _b_contents_jp;
            }
            set
            {
                _b_contents_jp = value;
                OnPropertyChanged("b_contents_jp");
            }
        }



        /// <summary>
        /// Hits and comment_cnt are kept as strings, so any numeric use needs parsing by the
        /// caller.
        /// </summary>
        private string _b_hits;
        public string b_hits
        {
            get
            {
                return _b_hits;
            }
            set
            {
                _b_hits = value;
                OnPropertyChanged("b_hits");
            }
        }

        private string _b_user_idx;
        public string b_user_idx
        {
            get
            {
                return _b_user_idx;
            }
            set
            {
                _b_user_idx = value;
                OnPropertyChanged("b_user_idx");
            }
        }

        private string _m_name;
        public string m_name
        {
            get
            {
                return _m_name;
            }
            set
            {
                // An empty value re-enters this setter with a fixed placeholder name, so the field
                // does not stay empty; the inner call raises its own notification before this one
                // raises a second.
                _m_name = value;
                if (value.Equals(string.Empty))
                    m_name = "이름없음";
                OnPropertyChanged("m_name");
            }
        }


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


        private string _b_reply;
        public string b_reply
        {
            get
            {
                return _b_reply;
            }
            set
            {
                _b_reply = value;
                OnPropertyChanged("b_reply");
            }
        }

        private string _comment_cnt;
        public string comment_cnt
        {
            get
            {
                return _comment_cnt;
            }
            set
            {
                _comment_cnt = value;
                OnPropertyChanged("comment_cnt");
            }
        }


        private string _num;
        public string num
        {
            get
            {
                return _num;
            }
            set
            {
                _num = value;
                OnPropertyChanged("num");
            }
        }

        /// <summary>
        /// Row selection flag; starts false and notifies whenever it is toggled.
        /// </summary>
        private bool _Select = false;
        public bool Select
        {
            get
            {
                return _Select;
            }
            set
            {
                _Select = value;
                OnPropertyChanged("Select");
            }
        }

        private string _b_cate;
        public string b_cate
        {
            get
            {
                return _b_cate;
            }
            set
            {
                _b_cate = value;
                OnPropertyChanged("b_cate");
            }
        }

        private string _file;
        public string file
        {
            get
            {
                return _file;
            }
            set
            {
                _file = value;
                OnPropertyChanged("file");
            }
        }


        private string _href;
        public string href
        {
            get
            {
                return _href;
            }
            set
            {
                _href = value;
                OnPropertyChanged("href");
            }
        }

        /// <summary>
        /// Contentstring notifies on change, while DisPlayConetnetString below is a separate plain
        /// auto-property that does not.
        /// </summary>
        private string _Contentstring;
        public string Contentstring
        {
            get
            {
                return _Contentstring;
            }
            set
            {
                _Contentstring = value;
                OnPropertyChanged("Contentstring");
            }
        }


        /// <summary>
        /// These auto-properties raise no notification, so bound views are not told when they
        /// change.
        /// </summary>
        public string DisPlayName
        {
            get; set;
        } = string.Empty;


        public string Link
        {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Sent as the BCODE query value by GotoLink.
        /// </summary>
        public string BCODE
        {
            get; set;
        } = string.Empty;

        public string DisPlayConetnetString
        {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Also set without notification; GotoLink places it right after the host and a slash.
        /// </summary>
        private string _pagelink = string.Empty;

        public string pagelink
        {
            get
            {
                return _pagelink;
            }
            set
            {
                _pagelink = value;
            }
        }

        private ICommand _GotoLinkCommand;
        /// <summary>
        /// Created on first read and reused afterwards; the command parameter is ignored.
        /// </summary>
        public ICommand GotoLinkCommand
        {
            get
            {
                if (_GotoLinkCommand == null)
                {
                    _GotoLinkCommand = new RelayCommand(param => this.GotoLink());
                }

                return _GotoLinkCommand;
            }
        }


        /// <summary>
        /// Writes the built address into Link and opens it with Process.Start, which hands a URL to
        /// the system's default handler. For example pagelink "view", b_idx "12" and BCODE "3" give
        /// connectMethod + serviceHost + "/view?CODE=12&amp;BCODE=3". Link is assigned before the
        /// launch, so it holds the address even if opening fails; any exception is caught and
        /// dropped, so the user sees nothing on failure.
        /// </summary>
        protected void GotoLink()
        {
            try
            {
                System.Diagnostics.Process.Start(Link = APIHelper.connectMethod + APIHelper.serviceHost + "/" + pagelink + "?CODE=" + b_idx + "&BCODE=" + BCODE);
            }
            catch
            {

            }


        }
    }


    /// <summary>
    /// Idx and name pair, both starting empty.
    /// </summary>
    public class Board
    {
        public string idx { get; set; } = string.Empty;
        public string name { get; set; } = string.Empty;
    }

    /// <summary>
    /// StringData and Msg default to empty, the three flags to false and resultData to null, so
    /// callers must cast resultData and check it for null.
    /// </summary>
    public class RepData
    {
        public string StringData { get; set; } = string.Empty;
        public string Msg { get; set; } = string.Empty;

        public bool IsLogout { get; set; } = false;

        public bool IsExcept { get; set; } = false;

        public bool Abort {
            get; set;
        } = false;

        public object resultData
        {
            get; set;
        } = null;

    }
}
