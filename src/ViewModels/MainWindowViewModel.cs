/*
 * View model of the main window: shows the login (0), terms (1), find-account (2) and
 * work-setting (3) pages by visibleIDX, holds the notice line and the popup flags, the domain
 * information popup's check and buy commands, and ends the session on log-out.
 */
using System.Linq;
using System.Windows.Input;
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;

namespace CashMaker.ViewModels
{
    public class MainWindowViewModel : ObservableObject
    {
        private IPageViewModel _currentPageViewModel;
        private WorkSettingViewModel _workSettingViewModel;
        private FindAccountViewModel _findAccountViewModel;
        private int _visibleIDX = -1;
        private string _noticeText = string.Empty;
        private string _DomainKey = string.Empty;
        private bool _isVisibleSetTitlePopup = false;
        private bool _isVisibleSetLinkPopup = false;
        private bool _isVisibleIPPopup = false;
        private bool _isVisibleDomainPopup = false;
        private bool _isVisibleWordpressPopup = false;
        private bool _isVisibleDomaininfoPopup = false;
        private ICommand _ClosePopupCommand;
        private ICommand _CheckDomainCommand;
        private ICommand _BuyDomainInfoCommand;

        public IPageViewModel currentPageViewModel
        {
            get { return _currentPageViewModel; }
            set
            {
                _currentPageViewModel = value;
                OnPropertyChanged("currentPageViewModel");
            }
        }

        /// <summary>
        /// Made at login; the popups bind to its pages.
        /// </summary>
        public WorkSettingViewModel workSettingViewModel
        {
            get { return _workSettingViewModel; }
            set
            {
                _workSettingViewModel = value;
                OnPropertyChanged("workSettingViewModel");
            }
        }

        /// <summary>
        /// Shows the page of that index: a new login, terms or find-account page, or the
        /// work-setting page of this session. Leaving the find-account page stops its search.
        /// </summary>
        public int visibleIDX
        {
            get { return _visibleIDX; }
            set
            {
                if (_visibleIDX == 2 && value != 2) _findAccountViewModel.Dispose();
                _visibleIDX = value;
                if (value == 0) currentPageViewModel = new LoginViewModel(this);
                else if (value == 1) currentPageViewModel = new ConditionViewModel(this);
                else if (value == 2) currentPageViewModel = _findAccountViewModel = new FindAccountViewModel(this);
                else if (value == 3) currentPageViewModel = workSettingViewModel;
                OnPropertyChanged("visibleIDX");
            }
        }

        public string noticeText
        {
            get { return _noticeText; }
            set
            {
                _noticeText = value;
                OnPropertyChanged("noticeText");
            }
        }

        public string DomainKey
        {
            get { return _DomainKey; }
            set
            {
                _DomainKey = value;
                OnPropertyChanged("DomainKey");
            }
        }

        public bool isVisibleSetTitlePopup
        {
            get { return _isVisibleSetTitlePopup; }
            set
            {
                _isVisibleSetTitlePopup = value;
                OnPropertyChanged("isVisibleSetTitlePopup");
            }
        }

        public bool isVisibleSetLinkPopup
        {
            get { return _isVisibleSetLinkPopup; }
            set
            {
                _isVisibleSetLinkPopup = value;
                OnPropertyChanged("isVisibleSetLinkPopup");
            }
        }

        public bool isVisibleIPPopup
        {
            get { return _isVisibleIPPopup; }
            set
            {
                _isVisibleIPPopup = value;
                OnPropertyChanged("isVisibleIPPopup");
            }
        }

        public bool isVisibleDomainPopup
        {
            get { return _isVisibleDomainPopup; }
            set
            {
                _isVisibleDomainPopup = value;
                OnPropertyChanged("isVisibleDomainPopup");
            }
        }

        public bool isVisibleWordpressPopup
        {
            get { return _isVisibleWordpressPopup; }
            set
            {
                _isVisibleWordpressPopup = value;
                OnPropertyChanged("isVisibleWordpressPopup");
            }
        }

        public bool isVisibleDomaininfoPopup
        {
            get { return _isVisibleDomaininfoPopup; }
            set
            {
                _isVisibleDomaininfoPopup = value;
                OnPropertyChanged("isVisibleDomaininfoPopup");
            }
        }

        /// <summary>
        /// Closes the popup named by the parameter; the work-setting popups are closed through
        /// that view model, which forwards the flag here.
        /// </summary>
        public ICommand ClosePopupCommand
        {
            get
            {
                if (_ClosePopupCommand == null)
                {
                    _ClosePopupCommand = new RelayCommand(param =>
                    {
                        switch (param as string)
                        {
                            case "Title": workSettingViewModel.isVisibleSetTitlePopup = false; break;
                            case "Link": workSettingViewModel.isVisibleSetLinkPopup = false; break;
                            case "IP": workSettingViewModel.isVisibleIPPopup = false; break;
                            case "Domain": workSettingViewModel.isVisibleDomainPopup = false; break;
                            case "Wordpress": workSettingViewModel.isVisibleWordpressPopup = false; break;
                            default: isVisibleDomaininfoPopup = false; break;
                        }
                    });
                }
                return _ClosePopupCommand;
            }
        }

        public ICommand CheckDomainCommand
        {
            get
            {
                if (_CheckDomainCommand == null)
                {
                    _CheckDomainCommand = new RelayCommand(param =>
                        Module_Main.ShowWin_MessageBox("", APIHelper.CheckDomain(DomainKey) ? "사용 가능한 도메인입니다." : "사용할 수 없는 도메인입니다."));
                }
                return _CheckDomainCommand;
            }
        }

        public ICommand BuyDomainInfoCommand
        {
            get
            {
                if (_BuyDomainInfoCommand == null)
                {
                    _BuyDomainInfoCommand = new RelayCommand(param => BuyDomain());
                }
                return _BuyDomainInfoCommand;
            }
        }

        /// <summary>
        /// Buys DomainKey for the one checked site of the info page, once the check says it is free.
        /// </summary>
        public void BuyDomain()
        {
            SetInfoViewModel setinfoViewModel = workSettingViewModel.setinfoViewModel;
            SiteInfoList[] sites = setinfoViewModel.siteInfoList.Where(x => x.isChecked).ToArray();
            if (sites.Length == 0)
            {
                Module_Main.ShowWin_MessageBox("", "도메인을 연결할 사이트를 선택해주세요.");
            }
            else if (sites.Length != 1)
            {
                Module_Main.ShowWin_MessageBox("", "도메인을 연결할 사이트를 하나만 선택해주세요.");
            }
            else if (!APIHelper.CheckDomain(DomainKey))
            {
                Module_Main.ShowWin_MessageBox("", "사용할 수 없는 도메인입니다.");
            }
            else
            {
                setinfoViewModel.BuyBlog("12", setinfoViewModel.IsDomainCard, 1, DomainKey, sites[0].w_idx, sites[0].siteUrl);
            }
        }

        /// <summary>
        /// Ends the session; with isAsk the member is asked first.
        /// </summary>
        public void LogOut(bool isAsk)
        {
            if (isAsk)
            {
                Module_Main.ShowWin_QuestionBox("", "로그아웃 하시겠습니까?");
                if (!Module_Main.IsYesNo) return;
            }
            workSettingViewModel.LogOut();
            Module_Main.isLogin = false;
        }
    }
}
