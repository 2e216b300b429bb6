/*
 * Hosts the settings area. It builds seven child page view models in a fixed order, switches
 * between them by index, and resets the window size on each switch. The constructor starts a
 * background thread that fetches board items and sends the first title to the main window.
 * LoadWorker reads Work.json and InfoWork.json and refills the saved work, template, nickname,
 * title and intro lists inside the child pages. It then points the loaded objects at those same
 * collections and calls their SaveWorker. Popup flags are mirrored into the main window view
 * model, and LogOut returns the main view to index 0 and aborts each work item's thread.
 */
namespace CashMaker.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Windows;
    using System.Windows.Input;
    using CashMaker.Models;
    using CashMaker.Utils;
    using CashMaker.Views;
    using CashMaker.Helper;
    using Newtonsoft.Json;
    using System.Windows.Forms;
    using System.Threading;

    /// <summary>
    /// The ViewModel for the Work Pages
    /// </summary>
    public class WorkSettingViewModel : ObservableObject, IPageViewModel
    {
        #region Data Memebers

        /// <summary>
        /// 최상위뷰모델
        /// </summary>
        public MainWindowViewModel _mainWindowViewModel = null;

        //하위 뷰모델
        public SetInfoViewModel setinfoViewModel = null;
        /// <summary>
        /// Like setinfoViewModel above, each child page is created once in the constructor and also
        /// stored in workPageViewModels, so these fields and the list positions refer to the same
        /// instances.
        /// </summary>
        public SetTemplateViewModel settemplateViewModel = null;
        public SetWorkViewModel setworkViewModel = null;
        public RentComputerViewModel rentcomputerViewModel = null;
        public UseTicketViewModel useticketViewModel = null;
        public NoticeViewModel noticeViewModel = null;
        public MyPageViewModel mypageViewModel = null;

        /// <summary>
        /// Filled by LoadWorker from Work.json, or newly created when that fails; after loading,
        /// its lists are the same collection instances the child pages display.
        /// </summary>
        public Worker worker = null;
        public Thread Login_Thr;

        private string _userID = string.Empty;
        private string _expireDate = string.Empty;
        private string _expireDate1 = string.Empty;
        private string _expireDate2 = string.Empty;

        private int _topVisibleIDX = 0;
        /// <summary>
        /// Backing fields for the popup flags; each setter below also forwards its value to the
        /// main window view model.
        /// </summary>
        private bool _isVisibleSetTitlePopup = false;
        private bool _isVisibleSetLinkPopup = false;
        private bool _isVisibleIPPopup = false;
        private bool _isVisibleDomainPopup = false;
        private bool _isVisibleWordpressPopup = false;

        /// <summary>
        /// Loaded from InfoWork.json by LoadWorker and used to fill the account, API and domain
        /// fields of setinfoViewModel.
        /// </summary>
        public CoupangInfos coupangWorker = null;

        #endregion // Data Members

        #region Constructors

        /// <summary>
        /// Parameterized constructor must pass in all
        /// top level IPageViewModel instances that should
        /// be immediately available in the MainWindowViewModel.
        /// </summary>
        public WorkSettingViewModel(MainWindowViewModel main, string userId = "")
        {
            // Kept so the popup flags, the notice text and the logout view switch can reach the
            // main window view model.
            _mainWindowViewModel = main;

            // The list order fixes the page indices used by workVisibleIDX and WindowMaximMize: 0
            // info, 1 template, 2 work, 3 rented computers, 4 tickets, 5 notices, 6 my page.
            this.workPageViewModels.Clear();
            this.workPageViewModels.Add(this.setinfoViewModel = new SetInfoViewModel(this));
            this.workPageViewModels.Add(this.settemplateViewModel = new SetTemplateViewModel(this));
            this.workPageViewModels.Add(this.setworkViewModel = new SetWorkViewModel(this));
            this.workPageViewModels.Add(this.rentcomputerViewModel = new RentComputerViewModel(this));
            this.workPageViewModels.Add(this.useticketViewModel = new UseTicketViewModel(this));
            this.workPageViewModels.Add(this.noticeViewModel = new NoticeViewModel(this));
            this.workPageViewModels.Add(this.mypageViewModel = new MyPageViewModel(this));


            // Set directly rather than through workVisibleIDX, so page 0 is shown without its init
            // or window resize; _workVisibleIDX is already 0, so a later assignment of 0 returns
            // early.
            this.currentWorkPageViewModel = this.workPageViewModels[0];

            // The ticket page image path is fetched on the calling thread while the object is
            // being constructed.
            this.useticketViewModel.ImgPath = APIHelper.GetImg();

            // Notices are fetched off the calling thread, and the thread is kept in
            // Module_Main.noticeThr.
            Module_Main.noticeThr = new Thread(() =>
            {
                RepData repData = APIHelper.GetBoardItemDataList();
                // The 'as' cast leaves NoticeList null if resultData holds any other type, and the
                // null check below then skips the title update.
                this.noticeViewModel.NoticeList = repData.resultData as ObservableCollection<BoardItemData>;

                if (this.noticeViewModel.NoticeList != null && this.noticeViewModel.NoticeList.Count > 0)
                {
                    // Only the first notice's title is passed to the main window.
                    this._mainWindowViewModel.noticeText = this.noticeViewModel.NoticeList[0].b_title;
                }
            });

            // As a background thread it does not keep the process alive if the app exits before
            // the fetch returns.
            Module_Main.noticeThr.IsBackground = true;
            Module_Main.noticeThr.Start();
        }

        #endregion // Constructors

        /// <summary>
        /// Writes jsonStr under the application's startup folder, creating the subfolder first if
        /// needed. For folderName "Data" and fileName "a.json" the path becomes
        /// StartupPath/Data/a.json. With the default empty folderName, the combined directory is
        /// the startup folder itself and the file goes there. Any exception is caught and dropped,
        /// so the caller gets no signal that the write failed.
        /// </summary>
        public void SaveFile(string jsonStr, string fileName, string folderName = "")
        {
            try
            {
                if (!Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, folderName)))
                {
                    Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, folderName));
                }
                // The slash is added only after the directory check, so that check uses the bare
                // folder name.
                if (folderName != "")
                {
                    folderName = folderName + "/";
                }

                // Encoding.Default is the system ANSI code page on .NET Framework, and LoadFile
                // reads with the same encoding.
                File.WriteAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, folderName + fileName), jsonStr, System.Text.Encoding.Default);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the file's text, or an empty string when the file does not exist or reading
        /// throws. A relative name such as "Work.json" is resolved against the process's current
        /// directory.
        /// </summary>
        public string LoadFile(string fileName)
        {
            string result = "";
            try
            {
                FileInfo fileInfo = new FileInfo(Path.Combine(fileName));
                if (fileInfo.Exists)
                {
                    result = File.ReadAllText(fileName, System.Text.Encoding.Default);
                }
                return result;
            }
            catch
            {
                return result;
            }
        }

        #region Properties / Commands

        public string Name
        {
            get
            {
                return "WorkSettingViewModel";
            }
        }
        /// <summary>
        /// These string setters raise PropertyChanged every time, even when the value has not
        /// changed.
        /// </summary>
        public string userID
        {
            get { return _userID; }
            set
            {
                _userID = value;
                OnPropertyChanged("userID");
            }
        }

        public string expireDate
        {
            get { return _expireDate; }
            set
            {
                _expireDate = value;
                OnPropertyChanged("expireDate");
            }
        }

        public string expireDate1
        {
            get { return _expireDate1; }
            set
            {
                _expireDate1 = value;
                OnPropertyChanged("expireDate1");
            }
        }

        public string expireDate2
        {
            get { return _expireDate2; }
            set
            {
                _expireDate2 = value;
                OnPropertyChanged("expireDate2");
            }
        }

        /// <summary>
        /// Set to the same value as workVisibleIDX at the end of that setter, which gives the view
        /// a second index to bind to.
        /// </summary>
        public int topVisibleIDX
        {
            get { return _topVisibleIDX; }
            set
            {
                _topVisibleIDX = value;
                OnPropertyChanged("topVisibleIDX");
            }
        }

        /// <summary>
        /// Copies the value to the main window view model before notifying, so the flag here and
        /// the one there change together.
        /// </summary>
        public bool isVisibleSetTitlePopup
        {
            get { return _isVisibleSetTitlePopup; }
            set
            {
                _isVisibleSetTitlePopup = value;
                this._mainWindowViewModel.isVisibleSetTitlePopup = value;

                OnPropertyChanged("isVisibleSetTitlePopup");
            }
        }

        public bool isVisibleSetLinkPopup
        {
            get { return _isVisibleSetLinkPopup; }
            set
            {
                _isVisibleSetLinkPopup = value;
                this._mainWindowViewModel.isVisibleSetLinkPopup = value;

                OnPropertyChanged("isVisibleSetLinkPopup");
            }
        }

        public bool isVisibleIPPopup
        {
            get { return _isVisibleIPPopup; }
            set
            {
                _isVisibleIPPopup = value;
                this._mainWindowViewModel.isVisibleIPPopup = value;

                OnPropertyChanged("isVisibleIPPopup");
            }
        }

        public bool isVisibleDomainPopup
        {
            get { return _isVisibleDomainPopup; }
            set
            {
                _isVisibleDomainPopup = value;
                this._mainWindowViewModel.isVisibleDomainPopup = value;

                OnPropertyChanged("isVisibleDomainPopup");
            }
        }

        public bool isVisibleWordpressPopup
        {
            get { return _isVisibleWordpressPopup; }
            set
            {
                _isVisibleWordpressPopup = value;
                this._mainWindowViewModel.isVisibleWordpressPopup = value;

                OnPropertyChanged("isVisibleWordpressPopup");
            }
        }
        /// <summary>
        /// Restores saved state in two independent try blocks. The first reads Work.json into
        /// worker and the template and work pages. The second reads InfoWork.json into
        /// coupangWorker and the info page. A failure in the first block does not prevent the
        /// second, and each block ends by calling SaveWorker on the rebuilt object.
        /// </summary>
        public void LoadWorker()
        {
            try
            {
                string strWork = this.LoadFile("Work.json");

                try
                {
                    // If the text does not deserialize, or yields null so the next line throws,
                    // the catch falls back to a new Worker bound to this view model.
                    this.worker = JsonConvert.DeserializeObject<Worker>(strWork);

                    // The deserialized object has no back-reference to this view model, so it is
                    // set here.
                    this.worker.workSettingViewModel = this;

                }
                catch (Exception ex1)
                {
                    this.worker = new Worker(this);
                }

                // These local defaults let the loops below run safely when a saved list is null;
                // in that case they loop over an empty collection.
                ObservableCollection<WorkListData> _workListData = new ObservableCollection<WorkListData>();
                ObservableCollection<TemplateData> _templateData = new ObservableCollection<TemplateData>();
                ObservableCollection<Nick> _Nick = new ObservableCollection<Nick>();
                ObservableCollection<Title> _Title = new ObservableCollection<Title>();
                ObservableCollection<Intro> _Intro = new ObservableCollection<Intro>();

                if (this.worker.workListDatas == null) _workListData = new ObservableCollection<WorkListData>();
                else _workListData = this.worker.workListDatas;

                // A null saved list is also replaced on worker, while the local copy stays empty.
                if (this.worker.templateDatas == null) this.worker.templateDatas = new ObservableCollection<TemplateData>();
                else
                    _templateData = this.worker.templateDatas;

                if (this.worker.NickList == null) this.worker.NickList = new ObservableCollection<Nick>();
                else
                    _Nick = this.worker.NickList;

                if (this.worker.TitleList == null) this.worker.TitleList = new ObservableCollection<Title>();
                else
                    _Title = this.worker.TitleList;

                if (this.worker.IntroList == null) this.worker.IntroList = new ObservableCollection<Intro>();
                else
                    _Intro = this.worker.IntroList;

                // Categories are fetched here only if they are not loaded yet.
                if (settemplateViewModel.SelCategory == null || settemplateViewModel.RootCategory == null) settemplateViewModel.GetCate(null, false);
                // Selects the root's first child category. Any exception here goes to the outer
                // catch, which skips the rest of this block, including the save.
                settemplateViewModel.GetCate(settemplateViewModel.RootCategory.GCategoryList[0], false);


                //물품 정보
                foreach (WorkListData w in _workListData)
                {
                    // Each item gets back the reference to this view model that the JSON does not
                    // carry.
                    w._workSettingViewModel = this;

                    //처리전 사이트리스트(기입 사이트 리스트)에 없는 정보 관련 Enable 처리
                    if (setinfoViewModel.siteInfoList.Any(x => x.siteUrl.Replace("https:", "http:") == w.siteURL.Replace("https:", "http:")) == false)
                    {
                        w.EsiteType = true;
                        w.EworkID = true;
                        w.EworkPW = true;
                        w.EsiteURL = true;
                    }
                    else
                    {
                        // The item's site matches a known site entry, so its type, ID, password
                        // and URL fields are locked.
                        w.EsiteType = false;
                        w.EworkID = false;
                        w.EworkPW = false;
                        w.EsiteURL = false;
                    }

                    // A template saved inside a work item is pointed at the category selected
                    // above.
                    if (w.Template != null) w.Template.SelCategory = settemplateViewModel.SelCategory;

                    // Items are appended, so anything already in workListItems stays in front of
                    // them.
                    this.setworkViewModel.workListItems.Add(w);
                }
                // From here on, worker and the work page share one collection instance, so items
                // added on the page are what worker holds when it saves.
                this.worker.workListDatas = this.setworkViewModel.workListItems;


                //템플릿 정보
                foreach (TemplateData t in _templateData)
                {
                    t._workSettingViewModel = this;
                    // Every template is offered the children of the root's first category as its
                    // choices.
                    t.SelCategoryList = settemplateViewModel.RootCategory.GCategoryList[0].GCategoryList;
                    settemplateViewModel.templates.Add(t);
                }
                this.worker.templateDatas = settemplateViewModel.templates;

                //닉네임 리스트
                foreach (Nick n in _Nick)
                {
                    // Check marks are cleared on load, here and for intros and titles below, so
                    // saved check states are not restored.
                    n.isChecked = false;
                    settemplateViewModel.NickList.Add(n);
                }
                this.worker.NickList = settemplateViewModel.NickList;

                //Intro (첫 글)
                foreach (Intro i in _Intro)
                {
                    i.isChecked = false;
                    settemplateViewModel.IntroList.Add(i);
                }
                this.worker.IntroList = settemplateViewModel.IntroList;

                //제목 리스트
                foreach (Title t in _Title)
                {
                    t.isChecked = false;
                    settemplateViewModel.TitleList.Add(t);
                }
                this.worker.TitleList = settemplateViewModel.TitleList;


                // Called only after every list has been redirected to the page collections.
                this.worker.SaveWorker();
            }
            catch (Exception ex1)
            {
            }

            //설정정보
            try
            {
                // Uses the same load-or-create pattern as Work.json, this time for account, API
                // and domain settings.
                string strWork = this.LoadFile("InfoWork.json");

                try
                {
                    this.coupangWorker = JsonConvert.DeserializeObject<CoupangInfos>(strWork);

                    this.coupangWorker.workSettingViewModel = this;
                }
                catch (Exception ex1)
                {
                    this.coupangWorker = new CoupangInfos(this);
                }

                // Each section is copied only when it is present, so a missing section leaves the
                // matching info page fields at their current values.
                if (this.coupangWorker._CoupangIDInfo != null)
                {
                    this.setinfoViewModel.accountID = this.coupangWorker._CoupangIDInfo.UserId;
                    this.setinfoViewModel.accountPW = this.coupangWorker._CoupangIDInfo.UserPw;
                }
                if (this.coupangWorker._CoupangApi != null)
                {
                    this.setinfoViewModel.apiAccessKey = this.coupangWorker._CoupangApi.Apikey;
                    this.setinfoViewModel.apiSecretKey = this.coupangWorker._CoupangApi.SecertKey;
                    // A null channel ID also leaves apiChannelId unchanged.
                    if (this.coupangWorker._CoupangApi.ChId != null) this.setinfoViewModel.apiChannelId = this.coupangWorker._CoupangApi.ChId;
                }
                if (this.coupangWorker._BulyInfo != null)
                {
                    this.setinfoViewModel.domainID = this.coupangWorker._BulyInfo.BulyID;
                    this.setinfoViewModel.domainAccessKey = this.coupangWorker._BulyInfo.ApiKey;
                }
                this.coupangWorker.SaveWorker();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The page the view displays; set first in the constructor and afterwards only by
        /// workVisibleIDX.
        /// </summary>
        public IPageViewModel currentWorkPageViewModel
        {
            get
            {
                return this._currentWorkPageViewModel;
            }
            set
            {
                this._currentWorkPageViewModel = value;
                OnPropertyChanged("currentWorkPageViewModel");
            }
        }
        private IPageViewModel _currentWorkPageViewModel;

        /// <summary>
        /// Returns a read-only list of all the available
        /// IPageViewModels.
        /// </summary>
        public List<IPageViewModel> workPageViewModels
        {
            get
            {
                // Created on first access; the constructor's Clear call relies on this.
                if (this._workPageViewModels == null)
                {
                    this._workPageViewModels = new List<IPageViewModel>();
                }

                return this._workPageViewModels;
            }
        }

        private List<IPageViewModel> _workPageViewModels;

        private int _workVisibleIDX = 0;

        /// <summary>
        /// Switches pages by index. Assigning the current value returns at once, so pressing a
        /// page's button again does not rerun its init. Pages 1, 2, 4 and 6 call their init on
        /// every switch, while the others only change the current page. For example, assigning 2
        /// shows setworkViewModel, calls its init, resizes a non-maximized window to 1100 by 660
        /// and sets topVisibleIDX to 2. A value outside 0 to 6 is stored and copied to
        /// topVisibleIDX, but the page shown does not change.
        /// </summary>
        public int workVisibleIDX
        {
            get { return _workVisibleIDX; }
            set
            {
                if (_workVisibleIDX == value) return;

                this._workVisibleIDX = value;

                if (this._workVisibleIDX == 0)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        // A maximized window keeps its state; otherwise it is set to Normal at the
                        // fixed 1100 by 660 size.
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }
                else if (this._workVisibleIDX == 1)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    (this.currentWorkPageViewModel as SetTemplateViewModel).init();
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }
                else if (this._workVisibleIDX == 2)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    (this.currentWorkPageViewModel as SetWorkViewModel).init();
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }
                else if (this._workVisibleIDX == 3)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }
                else if (this._workVisibleIDX == 4)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    (this.currentWorkPageViewModel as UseTicketViewModel).Init();
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }
                else if (this._workVisibleIDX == 5)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }
                else if (this._workVisibleIDX == 6)
                {
                    this.currentWorkPageViewModel = this.workPageViewModels[this._workVisibleIDX];
                    (this.currentWorkPageViewModel as MyPageViewModel).init();
                    //가로 세로 비율 맞추기.
                    if (Module_Main._mainWindow.WindowState != WindowState.Maximized)
                    {
                        WindowRestore(Module_Main._mainWindow, 1100, 660);
                    }
                }

                // Runs for every new value, including one that matched no branch.
                this.topVisibleIDX = this._workVisibleIDX;
            }
        }

        private ICommand _VisibleSetInfoCommand;

        /// <summary>
        /// Each page command is built on first read and then cached. Running it only assigns the
        /// page index, so all switching logic stays in the workVisibleIDX setter.
        /// </summary>
        public ICommand VisibleSetInfoCommand
        {
            get
            {
                if (_VisibleSetInfoCommand == null)
                {
                    _VisibleSetInfoCommand = new RelayCommand(param => workVisibleIDX = 0);
                }
                return _VisibleSetInfoCommand;
            }
        }

        private ICommand _VisibleSetTemplateCommand;

        public ICommand VisibleSetTemplateCommand
        {
            get
            {
                if (_VisibleSetTemplateCommand == null)
                {
                    _VisibleSetTemplateCommand = new RelayCommand(param => workVisibleIDX = 1);
                }
                return _VisibleSetTemplateCommand;
            }
        }

        private ICommand _VisibleSetWorkCommand;

        public ICommand VisibleSetWorkCommand
        {
            get
            {
                if (_VisibleSetWorkCommand == null)
                {
                    _VisibleSetWorkCommand = new RelayCommand(param => workVisibleIDX = 2);
                }
                return _VisibleSetWorkCommand;
            }
        }

        private ICommand _VisibleComputerCommand;

        public ICommand VisibleComputerCommand
        {
            get
            {
                if (_VisibleComputerCommand == null)
                {
                    _VisibleComputerCommand = new RelayCommand(param => workVisibleIDX = 3);
                }
                return _VisibleComputerCommand;
            }
        }

        private ICommand _VisibleUseTicketCommand;

        public ICommand VisibleUseTicketCommand
        {
            get
            {
                if (_VisibleUseTicketCommand == null)
                {
                    _VisibleUseTicketCommand = new RelayCommand(param => workVisibleIDX = 4);
                }
                return _VisibleUseTicketCommand;
            }
        }


        private ICommand _VisibleNoticeCommand;

        public ICommand VisibleNoticeCommand
        {
            get
            {
                if (_VisibleNoticeCommand == null)
                {
                    _VisibleNoticeCommand = new RelayCommand(param => workVisibleIDX = 5);
                }
                return _VisibleNoticeCommand;
            }
        }

        private ICommand _MypageCommand;

        public ICommand MypageCommand
        {
            get
            {
                if (_MypageCommand == null)
                {
                    _MypageCommand = new RelayCommand(param => workVisibleIDX = 6);
                }
                return _MypageCommand;
            }
        }

        private ICommand _LogOutCommand;

        /// <summary>
        /// Cached like the page commands; running it calls LogOut.
        /// </summary>
        public ICommand LogOutCommand
        {
            get
            {
                if (_LogOutCommand == null)
                {
                    _LogOutCommand = new RelayCommand(param => LogOut());
                }
                return _LogOutCommand;
            }
        }

        /// <summary>
        /// Switches the main window to its index 0 view first, then aborts every work item's
        /// thread. Each abort has its own try, so an item whose abort throws, such as one with no
        /// thread, does not stop the rest. The outer try covers errors from accessing the
        /// collection itself.
        /// </summary>
        public void LogOut()
        {
            this._mainWindowViewModel.visibleIDX = 0;

            try
            {
                for (int i = 0; i < this.setworkViewModel.workListItems.Count; i++)
                {
                    try
                    {
                        this.setworkViewModel.workListItems[i].thr_Work.Abort();
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }

        #endregion // Properties

        /// <summary>
        /// A null window is ignored; every caller in this class passes 1100 by 660.
        /// </summary>
        public void WindowRestore(Window window, double width, double height)
        {
            if (window != null)
            {
                window.WindowState = WindowState.Normal;
                window.Width = width;
                window.Height = height;
            }
        }

        /// <summary>
        /// Passes maximizing to the current page's view model for pages 0, 2, 5 and 6; for pages 1,
        /// 3, 4 or any other index, nothing happens.
        /// </summary>
        public void WindowMaximMize(Window mainWindow)
        {
            if (this.workVisibleIDX == 0)
            {
                setinfoViewModel.WindowMaximMize(mainWindow);
            }
            else if (this.workVisibleIDX == 2)
            {
                this.setworkViewModel.WindowMaximMize(mainWindow);
            }
            else if (this.workVisibleIDX == 5)
            {
                this.noticeViewModel.WindowMaximMize(mainWindow);
            }
            else if (this.workVisibleIDX == 6)
            {
                this.mypageViewModel.WindowMaximMize(mainWindow);
            }
        }
    }
}
