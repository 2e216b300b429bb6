/*
 * Backs the notice board page. Init loads the board list from the server on a background thread
 * while a loading indicator is shown. Clicking an entry opens its link in the default browser.
 * Column widths are held as numeric strings, and WindowMaximMize rescales them against a base of
 * 900. The list starts empty, and only Init fills it.
 */
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;
using HtmlAgilityPack;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace CashMaker.ViewModels
{
    public class NoticeViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "NoticeViewModel";

        /// <summary>
        /// Page model passed in by the constructor.
        /// </summary>
        private WorkSettingViewModel _workSettingViewModel;

        public NoticeViewModel(WorkSettingViewModel workSettingViewModel)
        {
            _workSettingViewModel = workSettingViewModel;
        }

        /// <summary>
        /// Holds the last loader thread; a second Init replaces this reference without waiting for
        /// the earlier thread.
        /// </summary>
        Thread LoadWorker = null;

        private string _searchNoticeText = "";

        public string searchNoticeText
        {
            get { return _searchNoticeText; }
            set
            {
                _searchNoticeText = value;
                OnPropertyChanged("searchNoticeText");
            }
        }


        /// <summary>
        /// Holds a Visibility name as text, either "Visible" or "Hidden", for the loading
        /// indicator.
        /// </summary>
        private string _IsLoadVisible = "Hidden";
        public string IsLoadVisible
        {
            get { return _IsLoadVisible; }
            set
            {
                _IsLoadVisible = value;
                OnPropertyChanged("IsLoadVisible");
            }
        }



        private ICommand _SearchNoticeCommand;
        public ICommand SearchNoticeCommand
        {
            get
            {
                if (_SearchNoticeCommand == null)
                {
                    _SearchNoticeCommand = new RelayCommand((param) => SearchNotice());
                }
                return _SearchNoticeCommand;
            }
        }

        private ICommand _ClickCommand;
        public ICommand ClickCommand
        {
            get
            {
                if (_ClickCommand == null)
                {
                    _ClickCommand = new RelayCommand((param) => Click(param));
                }
                return _ClickCommand;
            }
        }


        #region Resize

        /// <summary>
        /// The widths must stay numeric text, because CalcWidth runs double.Parse on them and
        /// throws on anything else.
        /// </summary>
        private string _NameW = "500";
        private string _HitsW = "200";
        private string _RegW = "200";

        private string _GoW = "150";

        public string NameW
        {
            get { return _NameW; }
            set { _NameW = value; OnPropertyChanged("NameW"); }
        }

        public string HitsW
        {
            get { return _HitsW; }
            set { _HitsW = value; OnPropertyChanged("HitsW"); }
        }

        public string RegW
        {
            get { return _RegW; }
            set { _RegW = value; OnPropertyChanged("RegW"); }
        }
        public string GoW
        {
            get { return _GoW; }
            set { _GoW = value; OnPropertyChanged("GoW"); }
        }



        private void Click(object param)
        {
            // The parameter is the clicked BoardItemData. Any other type makes temp null, and
            // reading temp.Link then throws inside the try.
            if(param == null)return;
            BoardItemData temp = param as BoardItemData;
            try
            {
                Uri link;
                // Only absolute http or https links are opened; relative paths and other schemes
                // are ignored.
                if (Uri.TryCreate(temp.Link, UriKind.Absolute, out link)
                    && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                {
                    // Process.Start with a web address opens it in the default browser, and any
                    // failure is swallowed by the empty catch.
                    Process.Start(link.AbsoluteUri);
                }
            }
            catch { }
        }

        #endregion

        #region Prop

        private ObservableCollection<BoardItemData> _NoticeList = new ObservableCollection<BoardItemData>();

        public ObservableCollection<BoardItemData> NoticeList
        {
            get { return _NoticeList; }
            set
            {
                _NoticeList = value;
                OnPropertyChanged("NoticeList");
            }
        }

        /// <summary>
        /// Shows the notices whose titles contain searchNoticeText, or all of them when it is empty.
        /// </summary>
        public void SearchNotice()
        {
            ObservableCollection<BoardItemData> notices = APIHelper.GetBoardItemDataList().resultData as ObservableCollection<BoardItemData>;
            if (notices == null || string.IsNullOrEmpty(searchNoticeText))
            {
                NoticeList = notices;
                return;
            }
            NoticeList = new ObservableCollection<BoardItemData>(notices.Where(x => x.b_title.Contains(searchNoticeText)));
        }

        public void Init()
        {

            IsLoadVisible = "Visible";
            // The board list is fetched on this thread, and the indicator is hidden once it
            // finishes. IsBackground keeps the thread from holding the process open at exit.
            LoadWorker = new Thread(() =>
            {
                RepData temp = APIHelper.GetBoardItemDataList();
                // The "as" cast leaves NoticeList null when resultData is of another type.
                NoticeList = temp.resultData as ObservableCollection<BoardItemData>;
                IsLoadVisible = "Hidden";
            })
            { IsBackground = true };
            // The apartment state has to be set before Start; setting it afterwards throws.
            LoadWorker.ApartmentState = ApartmentState.STA;
            LoadWorker.Start();
        }

        #endregion
        #region Windows Size Change

        /// <summary>
        /// Returns W2 scaled by W1/900. For example, W1 "500" and W2 "1800" give 500/900 × 1800 =
        /// "1000".
        /// </summary>
        public string CalcWidth(string W1, string W2)
        {
            string rString = string.Empty;

            double calcWidth = double.Parse(W1) / 900.0;

            rString = (double.Parse(W2) * (calcWidth)).ToString();

            return rString;
        }
        public void WindowMaximMize(Window mainWindow)
        {
            if (mainWindow.WindowState == WindowState.Maximized)
            {
                //최대화
                GoW = HitsW = RegW = CalcWidth(RegW, (mainWindow.ActualWidth - 168.0).ToString());
                NameW = CalcWidth(NameW, (mainWindow.ActualWidth - 168.0).ToString());

            }
            else
            {
                //해제
                GoW = HitsW = RegW = "150";
                NameW = "400";
            }
        }

        #endregion
    }
}
