/*
 * Backs a settings page whose inputs are copied into the parent work-setting view model's worker
 * and saved, and whose buttons open payment pages in the default browser. The account login is
 * checked on a background STA thread, while API keys and link-shortener keys are stored directly.
 * Blog purchase and extension build a query string from Module_Main user and price data, pick card
 * or account endpoints, and launch the resulting address. Checked rows of the blog site list can
 * be added as new entries to the posting work list held by the parent. Every bound property raises
 * a change notification on each set, and commands are created lazily and cached.
 */
using System;
using System.Linq;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CashMaker.CoupangWorker;
using static CashMaker.Models.CoupangInfos;
using CashMaker.Views.Pages.WorkSetting.SetInfo;
using System.Windows;
using System.Windows.Input;
using CashMaker.Utils;
using System.Collections.ObjectModel;
using CashMaker.Models;
using CashMaker.Helper;
using CashMaker.WorkflowApi.Wordpress;
using System.Threading;
using System.Web;

namespace CashMaker.ViewModels
{
    /// <summary>
    /// Page view model that keeps no worker of its own; everything it applies is written through
    /// _workSettingViewModel.
    /// </summary>
    public class SetInfoViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// Parent view model passed to the constructor. The worker, the login thread slot, the
        /// popup flags, the work list and the templates all live on it, so it must be non-null
        /// before any method here runs.
        /// </summary>
        private WorkSettingViewModel _workSettingViewModel;

        /// <summary>
        /// Fixed identifier for this page, the same on every call.
        /// </summary>
        public string Name
        {
            get
            {
                return "SetInfoViewModel";
            }
        }

        #region Properties
        public Thread loadWorker;
        private string _accountID;
        private string _accountPW;
        private string _apiAccessKey;
        private string _apiSecretKey;
        private string _apiChannelId;
        /// <summary>
        /// These values are copied to every row by IsIPCheckAll and IsURLCheckAll. Both start
        /// unchecked.
        /// </summary>
        private bool _IPcheckAll = false;
        private bool _URLcheckAll = false;
        private string _domainID;
        private string _domainAccessKey;
        private bool _isVisibleDomainPopup;
        /// <summary>
        /// These start hidden, but the ShowPopup commands set the parent's flags, not these.
        /// </summary>
        private bool _isVisibleIPPopup = false;
        private bool _isVisibleWordpressPopup = false;

        /// <summary>
        /// Holds the login check result, written from the login thread in AccountApply.
        /// </summary>
        private bool _IsCert = false;
        /// <summary>
        /// Set to true by APIApply once both API keys are present.
        /// </summary>
        private bool _IsApiCert = false;


        /// <summary>
        /// Starting column widths. WindowMaximMize overwrites them with 700/120 or 450/57, so the
        /// restored layout after the first call differs from these defaults; for example, the site
        /// URL column goes from 550 to 450.
        /// </summary>
        private int _ipPortWidth = 230;
        private int _ipExpireDateWidth = 57;
        private int _siteUrlWidth = 550;
        private int _domainExpireDateWidth = 73;


        #region Command
        private ICommand _AccountApplyCommand;
        private ICommand _APIApplyCommand;
        private ICommand _DomainApplyCommand;
        private ICommand _ShowPopupDomainCommand;
        private ICommand _ShowPopupIPCommand;
        private ICommand _ShowPopupWordpressCommand;
        private ICommand _GotoSignupCommand;
        private ICommand _BuyIPCommand;
        private ICommand _LoadIPCommand;
        private ICommand _ExtendSelectionIPCommand;
        private ICommand _BuyBlogCommand;
        private ICommand _BuyDomainCommand;
        private ICommand _BuyPBlogCommand;
        private ICommand _BuyDomainPCommand;
        private ICommand _AddWorkCommand;
        private ICommand _ExtendSelectionURLCommand;
        private ICommand _ExtendSelectionURLAccountCommand;
        private ICommand _IsIPCheckAllCommand;
        private ICommand _IsURLCheckAllCommand;
        private ICommand _RefreshCommand;
        #endregion

        #region Model
        /// <summary>
        /// Choices for the purchase count drop-down, filled by Initialize.
        /// </summary>
        protected ObservableCollection<IPCount> _ipCountList = new ObservableCollection<IPCount>();      // IP 구매
        /// <summary>
        /// The currently selected count. Initialize preselects the "1" entry.
        /// </summary>
        private IPCount _selectList = null;
        protected ObservableCollection<IPInfoList> _ipInfoList = new ObservableCollection<IPInfoList>();  // IP 목록
        /// <summary>
        /// Replaced as a whole by Refresh. AddWork and the extension methods read the isChecked
        /// flag of its rows.
        /// </summary>
        protected ObservableCollection<SiteInfoList> _siteInfoList = new ObservableCollection<SiteInfoList>();  // 사이트 목록
        #endregion

        #endregion

        #region constructor
        /// <summary>
        /// Stores the parent before Initialize so later methods can reach the worker. Initialize
        /// itself only touches this object's lists.
        /// </summary>
        public SetInfoViewModel(WorkSettingViewModel work)
        {
            _workSettingViewModel = work;
            Initialize();

        }
        #endregion

        #region methods

        #region Initialize
        public void Initialize()
        {
            // Clearing first keeps the list at ten entries if Initialize is called again.
            ipCountList.Clear();
            string[] _countList = { "1개", "2개", "3개", "4개", "5개", "6개", "7개", "8개", "9개", "10개" };
            foreach (string num in _countList)
            {
                IPCount item = new IPCount();
                item.name = num;
                // values keeps only the number: "3개" becomes "3", and the preselection below
                // compares against that.
                item.values = num.Replace("개", "");
                ipCountList.Add(item);
                // Only the "1" entry is selected, so the drop-down starts on the first choice.
                if (num.Replace("개", "").Equals("1"))
                {
                    selectList = item;
                }
            }
        }
        #endregion

        #region AccountApplyMethod
        /// <summary>
        /// Validates the entered ID and password, stores them in the worker, then starts the login
        /// check.
        /// </summary>
        public void AccountApply()
        {
            // The stored ID info is replaced before validation. A rejected entry therefore still
            // leaves the worker with a fresh, empty login record.
            _workSettingViewModel.coupangWorker._CoupangIDInfo = new Models.CoupangInfos.CoupangIDInfo();
            // IsNullOrWhiteSpace rejects blank or space-only input. The ID is checked before the
            // password, so only one message is shown.
            if (string.IsNullOrWhiteSpace(accountID))
            {
                Module_Main.ShowWin_MessageBox("", "아이디를 입력해주세요.");
                return;
            }
            else if (string.IsNullOrWhiteSpace(accountPW))
            {
                Module_Main.ShowWin_MessageBox("", "비밀번호를 입력해주세요.");
                return;
            }
            _workSettingViewModel.coupangWorker._CoupangIDInfo.UserId = accountID;
            _workSettingViewModel.coupangWorker._CoupangIDInfo.UserPw = accountPW;
            // The login check runs off the UI thread so the page stays responsive. The thread
            // object is kept on the parent in Login_Thr.
            _workSettingViewModel.Login_Thr = new Thread(() =>
            {
                CoupangLoginWithChrome _CoupangLogin = new CoupangLoginWithChrome(_workSettingViewModel);
                // The result goes both to the bound IsCert property and to the worker's stored
                // info.
                IsCert = _CoupangLogin.Checkid(1);
                _workSettingViewModel.coupangWorker._CoupangIDInfo.IsCert = IsCert;
            });
            // The apartment state has to be set before Start, because it cannot be changed once
            // the thread runs. Making it a background thread means it will not keep the process
            // alive at exit.
            _workSettingViewModel.Login_Thr.ApartmentState = ApartmentState.STA;
            _workSettingViewModel.Login_Thr.IsBackground = true;
            _workSettingViewModel.Login_Thr.Start();
            // Saving happens right after Start and does not wait for the login thread to finish.
            _workSettingViewModel.coupangWorker.SaveWorker();
        }
        #endregion

        #region APIApplyMethod
        /// <summary>
        /// Stores the API keys in the worker and saves.
        /// </summary>
        public void APIApply()
        {
            // As with the account, the API info is replaced before the keys are checked.
            _workSettingViewModel.coupangWorker._CoupangApi = new Models.CoupangInfos.CoupangApi();
            // Uses IsNullOrEmpty, so a key made only of spaces passes here, unlike the account
            // fields.
            if (string.IsNullOrEmpty(apiAccessKey))
            {
                Module_Main.ShowWin_MessageBox("", "Accesskey 입력해주세요");
                return;
            }
            else if (string.IsNullOrEmpty(apiSecretKey))
            {
                Module_Main.ShowWin_MessageBox("", "SecretKey 입력해주세요");
                return;
            }
            _workSettingViewModel.coupangWorker._CoupangApi.Apikey = apiAccessKey;
            _workSettingViewModel.coupangWorker._CoupangApi.SecertKey = apiSecretKey;
            // The channel ID is optional; when it is null, the fresh API info keeps its default
            // value.
            if (apiChannelId != null)
                _workSettingViewModel.coupangWorker._CoupangApi.ChId = apiChannelId;
            IsApiCert = true;
            // The flag is set on both this view model and the worker's stored info before saving.
            _workSettingViewModel.coupangWorker._CoupangApi.IsCert = true;
            _workSettingViewModel.coupangWorker.SaveWorker();

        }
        #endregion

        #region DomainApplyMethod
        public void DomainApply()
        {
            // Values are copied without checks, so an empty or null ID and key are stored as they
            // are.
            _workSettingViewModel.coupangWorker._BulyInfo = new BulyInfo();
            _workSettingViewModel.coupangWorker._BulyInfo.BulyID = domainID;
            _workSettingViewModel.coupangWorker._BulyInfo.ApiKey = domainAccessKey;
            _workSettingViewModel.coupangWorker.SaveWorker();

        }
        #endregion

        #region GotoSignupMethod
        /// <summary>
        /// Opens the link-shortener signup page in the default browser.
        /// </summary>
        public void GotoSignup()
        {
            // Any failure to launch the browser is swallowed, and the command then does nothing
            // visible.
            try
            {
                System.Diagnostics.Process.Start("https://buly.kr/");
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region BuyIPMethod
        public void BuyIP()
        {
        }
        #endregion

        #region LoadIPMethod
        public void LoadIP()
        {
        }
        #endregion

        #region ExtendSelectionIPMethod
        public void ExtendSelectionIP()
        {
        }
        #endregion

        #region BuyBlogMethod
        /// <summary>
        /// 워드프레스 신규 가입 메서드
        /// </summary>
        public void BuyBlog(string month, bool IsCard = true, int domainStep = 0, string Domain = null, string WPIDX = null, string WP_SITE = null)
        {

            // A 12-month purchase with domainStep 0 does not pay yet. It opens the domain
            // information popup on the main window view model, clears its DomainKey and records
            // the card or account choice in IsDomainCard. BuyDomainCommand and BuyDomainPCommand
            // therefore always stop here; reaching payment with month "12" needs domainStep 1.
            if (month == "12" && domainStep == 0)
            {
                _workSettingViewModel._mainWindowViewModel.isVisibleDomaininfoPopup = true;
                _workSettingViewModel._mainWindowViewModel.DomainKey = string.Empty;
                IsDomainCard = IsCard;
                return;
            }

            // Called before the query is built. The query below reads Module_Main.PRODUCTNAME,
            // Product_Price and Pay_key, and the requested month is passed as text.
            bool _reslut = APIHelper.GetPayInfo(month, Module_Main.myInfo.m_id, Module_Main.myInfo.m_pw);
            if (!_reslut) return;

            // The return and notification addresses depend on IsCard and domainStep. Card with
            // domainStep 0 uses productcom and wp.noti; card with domainStep 1 uses productcom and
            // domain.noti; account with domainStep 0 uses wp.account.productcom.pc and
            // wp.account.payment; account with domainStep 1 uses
            // domain.update.account.productcom.pc and domain.account.
            string returnUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/productcom.siso";
            if (!IsCard)
            {
                returnUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/wp.account.productcom.pc.siso";
                if (domainStep == 1)
                    returnUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/domain.update.account.productcom.pc.siso";
            }
            string notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/wp.noti.siso";
            // This card-only override runs before the account block, which replaces notiUrl again
            // when IsCard is false.
            if (IsCard && domainStep == 1)
            {
                notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/domain.noti.siso";
            }
            if (!IsCard)
            {
                notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/wp.account.payment.siso";
                if (domainStep == 1)
                    notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/domain.account.siso";
            }
            // For a domain purchase the product name is overwritten, after GetPayInfo has run, so
            // this value is the one sent. For example, month "12" gives "도메인 구매 12개월".
            if(domainStep == 1)
                Module_Main.PRODUCTNAME = "도메인 구매 " + month + "개월";

            // Both callback addresses travel as UTF-8 Base64 text inside the query. Every value
            // is URL-encoded, so spaces, & and the Base64 + and / arrive as they are.
            string URL = "PRODUCTNAME=" + HttpUtility.UrlEncode(Module_Main.PRODUCTNAME) + "&PRICE=" + HttpUtility.UrlEncode(Module_Main.Product_Price) + "&key=" + HttpUtility.UrlEncode(Module_Main.Pay_key)
                + "&MONTH=" + month + "&returnUrl=" + HttpUtility.UrlEncode(Base64Encoding(returnUrl)) + "&notiUrl=" + HttpUtility.UrlEncode(Base64Encoding(notiUrl)) + "&ID=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_id)
                + "&CODE=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_uniq) + "&NAME=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_name) + "&EMAIL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_email)
                + "&TEL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_hp) + "&ZEROEXTEND2=" + APIHelper.className + "&zero_id=partnersaddon";
            if(domainStep == 1)
                URL = URL + "&_DOMAIN=" + HttpUtility.UrlEncode(Domain) + "&_WP_DOMAIN=" + HttpUtility.UrlEncode(WP_SITE.Replace("https://", string.Empty).Replace("http://", string.Empty)) + "&_WP_DOMAIN_IDX=" + HttpUtility.UrlEncode(WPIDX);
            
            // The final page differs only by payment mode: card.new for card, account.new
            // otherwise.
            string _URL = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/card.new.siso?" + URL;
            if (!IsCard)
                _URL = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/account.new.siso?" + URL;
            // Process.Start with an address opens it in the default browser. Nothing is awaited or
            // checked afterwards.
            System.Diagnostics.Process.Start(_URL);
        }
        #endregion

        #region ExtendSelectionURLMethod
        /// <summary>
        /// 사이트 연장 메서드
        /// </summary>
        public void ExtendSelectionURL()
        {
            // Exactly one checked site is required; zero and several each show their own message.
            if (siteInfoList.Where(x => x.isChecked == true).Count() == 0)
            {
                Module_Main.ShowWin_MessageBox("","연장할 사이트를 선택해주세요.");
            }
            else if (siteInfoList.Where(x => x.isChecked == true).Count() != 1)
            {
                Module_Main.ShowWin_MessageBox("", "연장할 사이트를 하나만 선택해주세요.");
            }
            else
            {
                // The extension applies to the single checked row, and its w_idx is sent as W_IDX.
                SiteInfoList data = siteInfoList.ToList().Find(x => x.isChecked == true);

                // Extension is fixed at six months. The price data is requested with "6", and
                // MONTH=6 is written into the query.
                bool _reslut = APIHelper.GetPayInfo("6", Module_Main.myInfo.m_id, Module_Main.myInfo.m_pw);
                if (!_reslut) return;

                // Card route: it returns to productcom and notifies wp.update.noti, and the page
                // below is card.new.
                string returnUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/productcom.siso";
                string notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/wp.update.noti.siso";

                string URL = "PRODUCTNAME=" + HttpUtility.UrlEncode(Module_Main.PRODUCTNAME) + "&PRICE=" + HttpUtility.UrlEncode(Module_Main.Product_Price) + "&key=" + HttpUtility.UrlEncode(Module_Main.Pay_key)
                    + "&MONTH=6&returnUrl=" + HttpUtility.UrlEncode(Base64Encoding(returnUrl)) + "&notiUrl=" + HttpUtility.UrlEncode(Base64Encoding(notiUrl)) + "&ID=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_id)
                    + "&CODE=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_uniq) + "&NAME=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_name) + "&EMAIL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_email)
                    + "&TEL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_hp) + "&ZEROEXTEND2=" + APIHelper.className + "&zero_id=partnersaddon&W_IDX=" + HttpUtility.UrlEncode(data.w_idx);
                string _URL = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/card.new.siso?" + URL;

                System.Diagnostics.Process.Start(_URL);
            }
        }

        /// <summary>
        /// Same selection rules and six-month query as ExtendSelectionURL, but on the account
        /// route: a wp.account.productcom.pc return, a wp.update.account.payment notification and
        /// the account.new page.
        /// </summary>
        public void ExtendSelectionURLAccount()
        {
            if (siteInfoList.Where(x => x.isChecked == true).Count() == 0)
            {
                Module_Main.ShowWin_MessageBox("", "연장할 사이트를 선택해주세요.");
            }
            else if (siteInfoList.Where(x => x.isChecked == true).Count() != 1)
            {
                Module_Main.ShowWin_MessageBox("", "연장할 사이트를 하나만 선택해주세요.");
            }
            else
            {
                SiteInfoList data = siteInfoList.ToList().Find(x => x.isChecked == true);

                bool _reslut = APIHelper.GetPayInfo("6", Module_Main.myInfo.m_id, Module_Main.myInfo.m_pw);
                if (!_reslut) return;

                string returnUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/wp.account.productcom.pc.siso";
                string notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/wp.update.account.payment.siso";

                string URL = "PRODUCTNAME=" + HttpUtility.UrlEncode(Module_Main.PRODUCTNAME) + "&PRICE=" + HttpUtility.UrlEncode(Module_Main.Product_Price) + "&key=" + HttpUtility.UrlEncode(Module_Main.Pay_key)
                    + "&MONTH=6&returnUrl=" + HttpUtility.UrlEncode(Base64Encoding(returnUrl)) + "&notiUrl=" + HttpUtility.UrlEncode(Base64Encoding(notiUrl)) + "&ID=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_id)
                    + "&CODE=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_uniq) + "&NAME=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_name) + "&EMAIL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_email)
                    + "&TEL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_hp) + "&ZEROEXTEND2=" + APIHelper.className + "&zero_id=partnersaddon&W_IDX=" + HttpUtility.UrlEncode(data.w_idx);
                string _URL = APIHelper.connectMethod + APIHelper.serviceHost + $"/payment/account.new.siso?" + URL;

                System.Diagnostics.Process.Start(_URL);
            }
        }
        #endregion

        #region Base64Encoding
        /// <summary>
        /// Encodes the text with the given encoding, or UTF-8 when none is passed, and returns
        /// standard Base64. For example, "ab" gives "YWI=".
        /// </summary>
        public static string Base64Encoding(string EncodingText, Encoding oEncoding = null)
        {
            if (oEncoding == null)
                oEncoding = Encoding.UTF8;

            // 지정한 문자열을 byte 배열로 변환합니다.
            byte[] textBytes = oEncoding.GetBytes(EncodingText);

            return Convert.ToBase64String(textBytes);
        }
        #endregion

        #region Refresh
        /// <summary>
        /// 사이트 목록 갱신
        /// </summary>
        private void Refresh()
        {
            // Assigning through the property raises a siteInfoList change, so the bound list shows
            // the rows returned by APIHelper.Search. The message is shown after the replacement.
            siteInfoList = new ObservableCollection<SiteInfoList>();
            siteInfoList = APIHelper.Search();
            Module_Main.ShowWin_MessageBox("", "워드프레스 목록을 새로 갱신하였습니다.");
        }
        #endregion

        #region AddWorkMethod
        /// <summary>
        /// Turns each checked site row into a new entry on the parent's work list.
        /// </summary>
        public void AddWork()
        {
            // Nothing is added unless at least one row is checked.
            if (!siteInfoList.Where(x => x.isChecked == true).Any())
            {
                Module_Main.ShowWin_MessageBox("","작업추가하실 항목을 선택해주세요.");
            }
            else
            {
                foreach (SiteInfoList item in siteInfoList)
                {
                    // Unchecked rows are skipped. Each checked row becomes one new work entry, in
                    // list order.
                    if (!item.isChecked) continue;

                    WorkListData workData = new WorkListData(_workSettingViewModel);
                    workData.isCheck = false;
                    // Numbering continues from the current count with at least two digits. With 4
                    // entries the new one is "05", and each Add raises the count for the next row.
                    workData.listNum = (_workSettingViewModel.setworkViewModel.workListItems.Count + 1).ToString("D2");
                    // The entry gets the parent's site type list and template list, with site
                    // index "1".
                    workData.siteType = _workSettingViewModel.setworkViewModel.siteListItems;
                    workData.siteIndex = "1";
                    workData.workTemplateList = _workSettingViewModel.settemplateViewModel.templates;
                    workData.siteURL = item.siteUrl;
                    workData.articleTitle = string.Empty;
                    workData.workID = string.Empty;
                    workData.workPW = string.Empty;
                    workData.workIPList = string.Empty;
                    
                    // The delay and count lists come from the work page. The selected values take
                    // their first element, so both lists must hold at least one item.
                    workData.useDelay = _workSettingViewModel.setworkViewModel.workDelayList;
                    workData.workCount = _workSettingViewModel.setworkViewModel.workCountList;
                    workData.Sdelay = _workSettingViewModel.setworkViewModel.workDelayList[0];
                    workData.SworkCount = _workSettingViewModel.setworkViewModel.workCountList[0];
                    workData.SCIdx = "0";
                    workData.SDIdx = "0";
                    // The current tick count serves as the entry's Idx.
                    workData.Idx = DateTime.Now.Ticks.ToString();
                    // The E flags for site type, URL, ID and password all start false.
                    workData.EsiteType = false;
                    workData.EsiteURL = false;
                    workData.EworkID = false;
                    workData.EworkPW = false;
                    _workSettingViewModel.setworkViewModel.workListItems.Add(workData);
                    // The worker is saved after each added entry, not once at the end.
                    _workSettingViewModel.worker.SaveWorker();
                }
                // The completion message is shown once, after the loop.
                Module_Main.ShowWin_MessageBox("", "작업추가 완료했습니다. \n작업설정탭으로 가셔서 확인해주시길 바랍니다.");
            }
        }


        #endregion

        #region IsIPCheckAllMethod
        /// <summary>
        /// IP 전체 선택/해제 메서드
        /// </summary>
        public void IsIPCheckAll()
        {
            // An empty list returns at once. Otherwise every row takes IPcheckAll as it is when
            // the command runs; the command uses no parameter of its own.
            if (ipInfoList.Count == 0) return;
            foreach (IPInfoList item in ipInfoList)
            {
                item.isChecked = IPcheckAll;
            }
        }
        #endregion

        #region IsURLCheckAllMethod
        /// <summary>
        /// 사이트 목록 전체 선택/해제 메서드
        /// </summary>
        public void IsURLCheckAll()
        {
            // Same as IsIPCheckAll, but for the site list and using URLcheckAll.
            if (siteInfoList.Count == 0) return;
            foreach (SiteInfoList item in siteInfoList)
            {
                item.isChecked = URLcheckAll;
            }
        }
        #endregion

        #region WindowMaximizeMinimizeFromparent
        /// <summary>
        /// 최대화면 / 최소화면에 따른 넓이 조정 메서드
        /// </summary>
        /// <param name="mainWindow"></param>
        public void WindowMaximMize(Window mainWindow)
        {
            // Maximized sets the URL and port columns to 700 and the date columns to 120;
            // otherwise they are 450 and 57. The chained assignment sets both properties, and each
            // raises its own change notification.
            if (mainWindow.WindowState == WindowState.Maximized)
            {
                siteUrlWidth = ipPortWidth = 700;
                domainExpireDateWidth = ipExpireDateWidth = 120;
            }
            else
            {
                siteUrlWidth = ipPortWidth = 450;
                domainExpireDateWidth = ipExpireDateWidth = 57;
            }
        }
        #endregion

        #endregion

        #region Properties

        #region Binding Properties

        /// <summary>
        /// This setter and the others below raise a change notification on every set, even when the
        /// value is unchanged.
        /// </summary>
        public bool IPcheckAll
        {
            get { return _IPcheckAll; }
            set
            {
                _IPcheckAll = value;
                OnPropertyChanged("IPcheckAll");
            }
        }

        public bool URLcheckAll
        {
            get { return _URLcheckAll; }
            set
            {
                _URLcheckAll = value;
                OnPropertyChanged("URLcheckAll");
            }
        }

        /// <summary>
        /// Coupang Login - ID
        /// </summary>
        public string accountID
        {
            get { return _accountID; }
            set
            {
                _accountID = value;
                OnPropertyChanged("accountID");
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

        public bool isVisibleIPPopup
        {
            get { return _isVisibleIPPopup; }
            set
            {
                _isVisibleIPPopup = value;
                OnPropertyChanged("isVisibleIPPopup");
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

        /// <summary>
        /// Coupang Login - PW
        /// </summary>
        public string accountPW
        {
            get { return _accountPW; }
            set
            {
                _accountPW = value;
                OnPropertyChanged("accountPW");
            }
        }

        /// <summary>
        /// CoupangAPI - accesskey
        /// </summary>
        public string apiAccessKey
        {
            get { return _apiAccessKey; }
            set
            {
                _apiAccessKey = value;
                OnPropertyChanged("apiAccessKey");
            }
        }

        /// <summary>
        /// CoupangAPI - secretkey
        /// </summary>
        public string apiSecretKey
        {
            get { return _apiSecretKey; }
            set
            {
                _apiSecretKey = value;
                OnPropertyChanged("apiSecretKey");
            }
        }

        /// <summary>
        /// CoupangAPI - 채널ID(optional)
        /// </summary>
        public string apiChannelId
        {
            get { return _apiChannelId; }
            set
            {
                _apiChannelId = value;
                OnPropertyChanged("apiChannelId");
            }
        }

        /// <summary>
        /// 도메인신청 - 부울이 ID
        /// </summary>
        public string domainID
        {
            get { return _domainID; }
            set
            {
                _domainID = value;
                OnPropertyChanged("domainID");
            }
        }

        /// <summary>
        /// 도메인신청 - 부울이 ApiKey
        /// </summary>
        public string domainAccessKey
        {
            get { return _domainAccessKey; }
            set
            {
                _domainAccessKey = value;
                OnPropertyChanged("domainAccessKey");
            }
        }

        /// <summary>
        /// IP 테이블 정렬
        /// </summary>
        public int ipPortWidth
        {
            get { return _ipPortWidth; }
            set
            {
                _ipPortWidth = value;
                OnPropertyChanged("ipPortWidth");
            }
        }

        /// <summary>
        /// IP 테이블 정렬
        /// </summary>
        public int ipExpireDateWidth
        {
            get { return _ipExpireDateWidth; }
            set
            {
                _ipExpireDateWidth = value;
                OnPropertyChanged("ipExpireDateWidth");
            }
        }

        /// <summary>
        /// 워드프레스 목록 주소 정렬
        /// </summary>
        public int siteUrlWidth
        {
            get { return _siteUrlWidth; }
            set
            {
                _siteUrlWidth = value;
                OnPropertyChanged("siteUrlWidth");
            }
        }

        /// <summary>
        /// 워드프레스 목록 도메인등록 만기일 정렬
        /// </summary>
        public int domainExpireDateWidth
        {
            get { return _domainExpireDateWidth; }
            set
            {
                _domainExpireDateWidth = value;
                OnPropertyChanged("domainExpireDateWidth");
            }
        }

        /// <summary>
        /// Bound login result. It is set from the login thread in AccountApply.
        /// </summary>
        public bool IsCert
        {
            get { return _IsCert; }
            set { _IsCert = value;
                OnPropertyChanged("IsCert");
            }
        }

        public bool IsApiCert
        {
            get { return _IsApiCert; }
            set
            {
                _IsApiCert = value;
                OnPropertyChanged("IsApiCert");
            }
        }
        #endregion

        #region Collection Properties
        /// <summary>
        /// IP 구매 데이터 Collection 속성
        /// </summary>
        public ObservableCollection<IPCount> ipCountList
        {
            get
            {
                return _ipCountList;
            }

            // Replacing the collection raises an ipCountList change. Initialize instead clears and
            // refills the existing collection.
            set
            {
                _ipCountList = value;
                OnPropertyChanged("ipCountList");
            }
        }
        /// <summary>
        /// 선택한 IP 데이터 Collection 속성
        /// </summary>
        public IPCount selectList
        {
            get
            {
                return _selectList;
            }

            set
            {
                // Initialize uses this setter to preselect the "1" entry.
                _selectList = value;
                OnPropertyChanged("selectList");
            }
        }
        /// <summary>
        /// IP 목록 데이터 Collection 속성
        /// </summary>
        public ObservableCollection<IPInfoList> ipInfoList
        {
            get
            {
                return _ipInfoList;
            }

            set
            {
                _ipInfoList = value;
                OnPropertyChanged("ipInfoList");
            }
        }
        /// <summary>
        /// 도메인 목록 데이터 Collection 속성
        /// </summary>
        public ObservableCollection<SiteInfoList> siteInfoList
        {
            get
            {
                return _siteInfoList;
            }

            set
            {
                // Set by Refresh with the list from APIHelper.Search.
                _siteInfoList = value;
                OnPropertyChanged("siteInfoList");
            }
        }
        #endregion

        #region Command Properties
        /// <summary>
        /// Each command is created on first read, and the same instance is returned afterwards.
        /// </summary>
        public ICommand AccountApplyCommand
        {
            get
            {
                if (_AccountApplyCommand == null)
                {
                    _AccountApplyCommand = new RelayCommand(param => this.AccountApply());
                }
                return _AccountApplyCommand;
            }
        }

        public ICommand APIApplyCommand
        {
            get
            {
                if (_APIApplyCommand == null)
                {
                    _APIApplyCommand = new RelayCommand(param => this.APIApply());
                }
                return _APIApplyCommand;
            }
        }

        public ICommand DomainApplyCommand
        {
            get
            {
                if (_DomainApplyCommand == null)
                {
                    _DomainApplyCommand = new RelayCommand(param => this.DomainApply());
                }
                return _DomainApplyCommand;
            }
        }

        public ICommand ShowPopupDomainCommand
        {
            get
            {
                if (_ShowPopupDomainCommand == null)
                {
                    // Sets the popup flag on the parent view model, not this class's
                    // isVisibleDomainPopup field.
                    _ShowPopupDomainCommand = new RelayCommand(param => _workSettingViewModel.isVisibleDomainPopup = true);
                }
                return _ShowPopupDomainCommand;
            }
        }

        public ICommand ShowPopupIPCommand
        {
            get
            {
                if (_ShowPopupIPCommand == null)
                {
                    // Sets the parent's IP popup flag, not this class's field.
                    _ShowPopupIPCommand = new RelayCommand(param => _workSettingViewModel.isVisibleIPPopup = true);
                }
                return _ShowPopupIPCommand;
            }
        }

        public ICommand ShowPopupWordpressCommand
        {
            get
            {
                if (_ShowPopupWordpressCommand == null)
                {
                    // Sets the parent's blog popup flag, not this class's field.
                    _ShowPopupWordpressCommand = new RelayCommand(param => _workSettingViewModel.isVisibleWordpressPopup = true);
                }
                return _ShowPopupWordpressCommand;
            }
        }

        public ICommand GotoSignupCommand
        {
            get
            {
                if (_GotoSignupCommand == null)
                {
                    _GotoSignupCommand = new RelayCommand(param => this.GotoSignup());
                }
                return _GotoSignupCommand;
            }
        }

        public ICommand BuyIPCommand
        {
            get
            {
                if (_BuyIPCommand == null)
                {
                    _BuyIPCommand = new RelayCommand(param => this.BuyIP());
                }
                return _BuyIPCommand;
            }
        }

        public ICommand LoadIPCommand
        {
            get
            {
                if (_LoadIPCommand == null)
                {
                    _LoadIPCommand = new RelayCommand(param => this.LoadIP());
                }
                return _LoadIPCommand;
            }
        }

        public ICommand ExtendSelectionIPCommand
        {
            get
            {
                if (_ExtendSelectionIPCommand == null)
                {
                    _ExtendSelectionIPCommand = new RelayCommand(param => this.ExtendSelectionIP());
                }
                return _ExtendSelectionIPCommand;
            }
        }

        public ICommand BuyBlogCommand
        {
            get
            {
                if (_BuyBlogCommand == null)
                {
                    // Six-month card purchase. With month "6", BuyBlog goes straight to the
                    // payment page.
                    _BuyBlogCommand = new RelayCommand(param => this.BuyBlog("6",true));
                }
                return _BuyBlogCommand;
            }
        }

        public ICommand BuyDomainCommand
        {
            get
            {
                if (_BuyDomainCommand == null)
                {
                    // Month "12" with domainStep 0, so BuyBlog only opens the domain popup and
                    // stores true in IsDomainCard.
                    _BuyDomainCommand = new RelayCommand(param => this.BuyBlog("12", true));
                }
                return _BuyDomainCommand;
            }
        }

        public ICommand BuyPBlogCommand
        {
            get
            {
                if (_BuyPBlogCommand == null)
                {
                    // Six-month purchase in account mode. It goes to the account.new page with the
                    // wp.account addresses.
                    _BuyPBlogCommand = new RelayCommand(param => this.BuyBlog("6", false));
                }
                return _BuyPBlogCommand;
            }
        }

        public ICommand BuyDomainPCommand
        {
            get
            {
                if (_BuyDomainPCommand == null)
                {
                    // Month "12" in account mode, so it opens the domain popup and stores false in
                    // IsDomainCard.
                    _BuyDomainPCommand = new RelayCommand(param => this.BuyBlog("12", false));
                }
                return _BuyDomainPCommand;
            }
        }

        public ICommand AddWorkCommand
        {
            get
            {
                if (_AddWorkCommand == null)
                {
                    _AddWorkCommand = new RelayCommand(param => this.AddWork());
                }
                return _AddWorkCommand;
            }
        }

        public ICommand ExtendSelectionURLCommand
        {
            get
            {
                if (_ExtendSelectionURLCommand == null)
                {
                    // Runs the card extension route in ExtendSelectionURL.
                    _ExtendSelectionURLCommand = new RelayCommand(param => this.ExtendSelectionURL());
                }
                return _ExtendSelectionURLCommand;
            }
        }

        public ICommand ExtendSelectionURLAccountCommand
        {
            get
            {
                if (_ExtendSelectionURLAccountCommand == null)
                {
                    // Runs the account extension route in ExtendSelectionURLAccount.
                    _ExtendSelectionURLAccountCommand = new RelayCommand(param => this.ExtendSelectionURLAccount());
                }
                return _ExtendSelectionURLAccountCommand;
            }
        }

        public ICommand IsIPCheckAllCommand
        {
            get
            {
                if (_IsIPCheckAllCommand == null)
                {
                    _IsIPCheckAllCommand = new RelayCommand(param => this.IsIPCheckAll());
                }
                return _IsIPCheckAllCommand;
            }
        }

        public ICommand IsURLCheckAllCommand
        {
            get
            {
                if (_IsURLCheckAllCommand == null)
                {
                    _IsURLCheckAllCommand = new RelayCommand(param => this.IsURLCheckAll());
                }
                return _IsURLCheckAllCommand;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                if (_RefreshCommand == null)
                {
                    // Refresh is private and is reached only through this command.
                    _RefreshCommand = new RelayCommand(param => this.Refresh());
                }
                return _RefreshCommand;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Plain field written by BuyBlog's 12-month branch. It raises no change notification.
        /// </summary>
        public bool IsDomainCard = true;
    }
}
