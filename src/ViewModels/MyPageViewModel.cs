/*
 * Backs the member's own page, which has three parts: a profile form, a purchase history grid and
 * an inquiry area. The inquiry area switches between its views through one integer. The profile
 * fields start empty, and only init copies them from Module_Main.myInfo and loads the purchase
 * list from the server, so init has to run before the page shows member data. The update command
 * goes through InfoCheck, which validates the fields in a fixed order and calls APIHelper.Modify
 * only when every check passes. WindowMaximMize resets every grid column width whenever it is
 * called with the main window.
 */
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace CashMaker.ViewModels
{
    /// <summary>
    /// Name returns a fixed string that identifies this page.
    /// </summary>
    public class MyPageViewModel : ObservableObject,IPageViewModel
    {
        public string Name => "MyPageViewModel";

        /// <summary>
        /// The profile fields start as empty strings, so the Trim calls in InfoCheck work before
        /// init runs; a null assigned later through a setter would make those calls throw.
        /// </summary>
        private string _myUserID = string.Empty;
        private string _myUserPW = string.Empty;
        private string _myUserPWCHK = string.Empty; 
        private string _myUserName = string.Empty;
        private string _myUserPhone = string.Empty;
        private string _myUserEmail = string.Empty;
        
        /// <summary>
        /// Page model passed in by the constructor.
        /// </summary>
        private WorkSettingViewModel _workSettingViewModel;

        /// <summary>
        /// These default widths for the purchase grid hold only until the first WindowMaximMize
        /// call, which overwrites all of them.
        /// </summary>
        private int _payDateWidth = 150;
        private int _productNameWidth = 470;
        private int _priceWidth = 100;
        private int _payTypeWidth = 150;
        private int _endDateWidth = 170;
        private int _chitWidth = 100;

        /// <summary>
        /// Chooses which inquiry view is shown. IsShowInquiryListCommand and PostInquiry set it to
        /// 0, GotoPostInquiryCommand to 1, and isShowContentCommand to 2.
        /// </summary>
        private int _isVisibleInquiry = 0;
        /// <summary>
        /// Starts as an empty collection so the bound grid has a list before init replaces it.
        /// </summary>
        private ObservableCollection<PayItem> _payHistoryList = new ObservableCollection<PayItem>();

        public MyPageViewModel(WorkSettingViewModel work)
        {
            _workSettingViewModel = work;  
        }

        #region 개인 정보 수정

        /// <summary>
        /// Each setter raises OnPropertyChanged with the property name as a literal string, so
        /// renaming a property also means changing that string.
        /// </summary>
        public string myUserID
        {
            get { return _myUserID; }
            set
            {
                _myUserID = value;
                OnPropertyChanged("myUserID");
            }
        }

        public string myUserPW
        {
            get { return _myUserPW; }
            set
            {
                _myUserPW = value;
                OnPropertyChanged("myUserPW");
            }
        }

        public string myUserPWCHK
        {
            get { return _myUserPWCHK; }
            set
            {
                _myUserPWCHK = value;
                OnPropertyChanged("myUserPWCHK");
            }
        }
        public string myUserName
        {
            get { return _myUserName; }
            set
            {
                _myUserName = value;
                OnPropertyChanged("myUserName");
            }
        }

        public string myUserPhone
        {
            get { return _myUserPhone; }
            set
            {
                _myUserPhone = value;
                OnPropertyChanged("myUserPhone");
            }
        }

        public string myUserEmail
        {
            get { return _myUserEmail; }
            set
            {
                _myUserEmail = value;
                OnPropertyChanged("myUserEmail");
            }
        }

        private ICommand _UpDateInfoCommand;
        public ICommand UpDateInfoCommand
        {
            get
            {
                // The command is created on first read and cached, so every binding gets the same
                // instance.
                if (_UpDateInfoCommand == null)
                {
                    _UpDateInfoCommand = new RelayCommand((param) => UpdateInfo());
                }
                return _UpDateInfoCommand;
            }
        }

        private void UpdateInfo()
        {
            // InfoCheck both validates and, on success, submits the changes, so this one call does
            // the whole update.
            if (!InfoCheck())
            {
                
            }
        }

        /// <summary>
        /// 입력 값 체크
        /// </summary>
        private bool InfoCheck()
        {
            // The password is optional: if it is empty after trimming, the match check is skipped.
            // Otherwise it must equal the confirmation after both are trimmed, so "abc " and "abc"
            // match.
            if(!string.IsNullOrEmpty(myUserPW.Trim()) && myUserPW.Trim() != myUserPWCHK.Trim())
            {
                Module_Main.ShowWin_MessageBox("", "비밀번호가 일치하지 않습니다.\r\n다시 확인해주세요.", null, null);
                return false;
            }
            else if (string.IsNullOrEmpty(myUserName.Trim()))
            {
                Module_Main.ShowWin_MessageBox("", "이름을 입력해주세요.", null, null);
                return false;
            }
            else if (string.IsNullOrEmpty(myUserPhone.Trim()))
            {
                Module_Main.ShowWin_MessageBox("", "핸드폰 번호를 입력해주세요.", null, null);
                return false;
            }
            else
            {
                // The values are sent as entered, untrimmed, including both password fields, and
                // true is returned after the call.
                APIHelper.Modify(myUserName, myUserPhone, myUserEmail, myUserPW, myUserPWCHK);
                
                return true;
            }
        }
        #endregion

        #region Prop

        /// <summary>
        /// The column width properties are bound to the purchase grid, and each setter pushes the
        /// new width to the view.
        /// </summary>
        public int payDateWidth
        {
            get { return _payDateWidth; }
            set { _payDateWidth = value; OnPropertyChanged("payDateWidth"); }
        }
        public int productNameWidth
        {
            get { return _productNameWidth; }
            set { _productNameWidth = value; OnPropertyChanged("productNameWidth"); }
        }

        public int priceWidth
        {
            get { return _priceWidth; }
            set { _priceWidth = value; OnPropertyChanged("priceWidth"); }
        }
        public int payTypeWidth
        {
            get { return _payTypeWidth; }
            set { _payTypeWidth = value; OnPropertyChanged("payTypeWidth"); }
        }
        public int endDateWidth
        {
            get { return _endDateWidth; }
            set { _endDateWidth = value; OnPropertyChanged("endDateWidth"); }
        }
        public int chitWidth
        {
            get { return _chitWidth; }
            set { _chitWidth = value; OnPropertyChanged("chitWidth"); }
        }
        public int isVisibleInquiry
        {
            get { return _isVisibleInquiry; }
            set { _isVisibleInquiry = value; OnPropertyChanged("isVisibleInquiry"); }
        }
        public ObservableCollection<PayItem> payHistoryList
        {
            get { return _payHistoryList; }
            set
            {
                _payHistoryList = value;
                OnPropertyChanged("payHistoryList");
            }
        }


        /// <summary>
        /// These default widths for the inquiry grid are the same values the restore branch of
        /// WindowMaximMize puts back.
        /// </summary>
        private int _QuestionTypeWidth = 100;
        private int _QuestionContentWidth = 867;
        private int _ShowAnwserWidth = 100;

        public int QuestionTypeWidth
        {
            get { return _QuestionTypeWidth; }
            set { _QuestionTypeWidth = value; OnPropertyChanged("QuestionTypeWidth"); }
        }
        public int QuestionContentWidth
        {
            get { return _QuestionContentWidth; }
            set { _QuestionContentWidth = value; OnPropertyChanged("QuestionContentWidth"); }
        }
        public int ShowAnwserWidth
        {
            get { return _ShowAnwserWidth; }
            set { _ShowAnwserWidth = value; OnPropertyChanged("ShowAnwserWidth"); }
        }

        private ICommand _isShowContentCommand;
        private ICommand _GotoPostInquiryCommand;
        public ICommand isShowContentCommand
        {
            get
            {
                if (_isShowContentCommand == null)
                {
                    // isShowContentCommand switches the inquiry area to view 2.
                    _isShowContentCommand = new RelayCommand((param) => this.isVisibleInquiry = 2);
                }
                return _isShowContentCommand;
            }
        }
        public ICommand GotoPostInquiryCommand
        {
            get
            {
                if (_GotoPostInquiryCommand == null)
                {
                    // GotoPostInquiryCommand switches the inquiry area to view 1.
                    _GotoPostInquiryCommand = new RelayCommand((param) => this.isVisibleInquiry = 1);
                }
                return _GotoPostInquiryCommand;
            }
        }

        /// <summary>
        /// Title and body of the inquiry being written, bound to the compose view.
        /// </summary>
        private string _inquiryTitle = string.Empty;
        public string inquiryTitle
        {
            get { return _inquiryTitle; }
            set { _inquiryTitle = value; OnPropertyChanged("inquiryTitle"); }
        }

        private string _inquiryContent = string.Empty;
        public string inquiryContent
        {
            get { return _inquiryContent; }
            set { _inquiryContent = value; OnPropertyChanged("inquiryContent"); }
        }


        ICommand _PostInquiryCommand;
        public ICommand PostInquiryCommand
        {
            get
            {
                if (_PostInquiryCommand == null)
                {
                    _PostInquiryCommand = new RelayCommand((param) => PostInquiry());
                }
                return _PostInquiryCommand;
            }
        }
        public void PostInquiry()
        {
            // Shows a confirmation message, then returns to the list view by setting the view to 0.
            Module_Main.ShowWin_MessageBox("", "문의글 등록되었습니다.", null, null);
            isVisibleInquiry = 0;
        }

        /// <summary>
        /// Fields for displaying a single question, exposed for binding.
        /// </summary>
        private string _isQuestionTitle = string.Empty;
        public string isQuestionTitle
        {
            get { return _isQuestionTitle; }
            set { _isQuestionTitle = value; OnPropertyChanged("isQuestionTitle"); }
        }

        private string _isQuestionRegDate = string.Empty;
        public string isQuestionRegDate
        {
            get { return _isQuestionRegDate; }
            set { _isQuestionRegDate = value; OnPropertyChanged("isQuestionRegDate"); }
        }

        private string _isQuestionContent = string.Empty;
        public string isQuestionContent
        {
            get { return _isQuestionContent; }
            set { _isQuestionContent = value; OnPropertyChanged("isQuestionContent"); }
        }

        private bool _isAnwser = false;
        public bool isAnwser
        {
            get { return _isAnwser; }
            set { _isAnwser = value; OnPropertyChanged("isAnwser"); }
        }


        ICommand _IsShowInquiryListCommand;
        public ICommand IsShowInquiryListCommand
        {
            get
            {
                if (_IsShowInquiryListCommand == null)
                {
                    // IsShowInquiryListCommand switches the inquiry area back to the list, view 0.
                    _IsShowInquiryListCommand = new RelayCommand((param) => this.isVisibleInquiry = 0);
                }
                return _IsShowInquiryListCommand;
            }
        }

        #region Windows Size Change

        /// <summary>
        /// Only Maximized takes the first branch, so a Minimized or Normal window gets the smaller
        /// widths.
        /// </summary>
        public void WindowMaximMize(Window mainWindow)
        {
            if (mainWindow.WindowState == WindowState.Maximized)
            {
                //최대화
                payDateWidth = priceWidth = payTypeWidth = 150;
                endDateWidth = 200;
                productNameWidth = 450;
                chitWidth = 100;
                QuestionTypeWidth = ShowAnwserWidth = 150;
                QuestionContentWidth = 900;
            }
            else
            {
                //해제
                payDateWidth = priceWidth = payTypeWidth = 100;
                endDateWidth = 200;
                productNameWidth = 430;
                chitWidth = 90;
                QuestionTypeWidth = ShowAnwserWidth = 100;
                QuestionContentWidth = 867;
            }
        }

        #endregion
        #endregion

        #region Config
        /// <summary>
        /// The password fields are not touched here, so they keep whatever was typed before.
        /// </summary>
        internal void init()
        {
            //메인에서 개인정보 갖고옴

            myUserID= Module_Main.myInfo.m_id;
            myUserPhone = Module_Main.myInfo.m_hp;
            myUserName = Module_Main.myInfo.m_name;
            myUserEmail = Module_Main.myInfo.m_email;

            // The purchase list is fetched synchronously on the calling thread, so init blocks
            // until the server answers.
            RepData temp = APIHelper.GetBuyItem();
            // The "as" cast gives null when resultData is not an ObservableCollection<PayItem>,
            // and the bound grid then shows no rows.
            payHistoryList = temp.resultData as ObservableCollection<PayItem>;
           
        }

        #endregion
    }
}
