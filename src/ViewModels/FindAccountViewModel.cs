/*
 * Runs the account recovery page: it tracks which of two tabs is shown, holds the inputs for each
 * tab, and turns button commands into server lookups. Each search checks its inputs on the calling
 * thread and then starts one shared background thread. That thread calls APIHelper, shows the
 * results in message boxes and toggles the loading flag around the call. Because both searches use
 * the same thread field, only one request can run at a time, and Dispose can abort it.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Threading;
using CashMaker.Helper;
using CashMaker.Utils;

namespace CashMaker.ViewModels
{
    public class FindAccountViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// The new modifier hides an inherited Name member, so this constant is returned only when
        /// the object is accessed through this type.
        /// </summary>
        public new string Name { get { return "FindAccountViewModel"; } }
        /// <summary>
        /// Set once by the constructor; Cancel uses it to change what the main window shows.
        /// </summary>
        private MainWindowViewModel _mainWindowViewModel;
        /// <summary>
        /// One thread field is shared by SearchID and SearchPW; it is null until the first search
        /// starts, and IsAliveloadWorker reads it.
        /// </summary>
        public Thread loadWorker;

        #region VisibleUiMethodProperty
        /// <summary>
        /// True only while a worker thread is between its API call's start and end.
        /// </summary>
        private bool _isLoadVisible = false;
        /// <summary>
        /// 0 selects the ID tab and 1 selects the password tab; FindIDTab and FindPWTab write these
        /// values.
        /// </summary>
        private int _SearchVisibleIDX = 0;
        /// <summary>
        /// The ID tab's inputs; the password tab keeps its own userName2 and userPhone2, so text
        /// typed on one tab does not fill the other.
        /// </summary>
        private string _userName = string.Empty;
        private string _userPhone = string.Empty;
        private string _userID = string.Empty;
        private string _userName2 = string.Empty;
        private string _userPhone2 = string.Empty;
        #endregion
        #region Command
        private ICommand _FindUserID;
        private ICommand _FindUserPW;
        private ICommand _CancelCommand;
        private ICommand _SearchIDCommand;
        private ICommand _SearchPWCommand;

        #endregion

        public FindAccountViewModel(MainWindowViewModel main)
        {
            _mainWindowViewModel = main;
        }

        #region VisibleUiMethod
        public bool isLoadVisible
        {
            get
            {
                return _isLoadVisible;
            }
            set
            {
                _isLoadVisible = value;
                // Raising the change notification lets a bound view update after each set,
                // including sets made from the worker thread.
                OnPropertyChanged(nameof(isLoadVisible));
            }
        }

        public int SearchVisibleIDX
        {
            get
            {
                return _SearchVisibleIDX;
            }
            set
            {
                _SearchVisibleIDX = value;
                OnPropertyChanged(nameof(SearchVisibleIDX));
            }
        }

        public string userName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged(nameof(userName));
            }

        }
        public string userPhone
        {
            get { return _userPhone; }
            set
            {
                _userPhone = value;
                OnPropertyChanged(nameof(userPhone));
            }

        }
        public string userID
        {
            get { return _userID; }
            set
            {
                _userID = value;
                OnPropertyChanged(nameof(userID));
            }

        }
        public string userName2
        {
            get { return _userName2; }
            set
            {
                _userName2 = value;
                OnPropertyChanged(nameof(userName2));
            }

        }
        public string userPhone2
        {
            get { return _userPhone2; }
            set
            {
                _userPhone2 = value;
                OnPropertyChanged(nameof(userPhone2));
            }

        }
        #endregion

        #region Command Method
        /// <summary>
        /// Each command is created on first read and then cached, so every binding gets the same
        /// instance; the command parameter is ignored.
        /// </summary>
        public ICommand FindUserID
        {
            get
            {
                if (_FindUserID == null)
                {
                    _FindUserID = new RelayCommand(param => this.FindIDTab());
                }
                return _FindUserID;
            }
        }
        public ICommand FindUserPW
        {
            get
            {
                if (_FindUserPW == null)
                {
                    _FindUserPW = new RelayCommand(param => this.FindPWTab());
                }
                return _FindUserPW;
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                {
                    _CancelCommand = new RelayCommand(param => this.Cancel());
                }
                return _CancelCommand;
            }
        }
        public ICommand SearchIDCommand
        {
            get
            {
                if (_SearchIDCommand == null)
                {
                    _SearchIDCommand = new RelayCommand(param => this.SearchID());
                }
                return _SearchIDCommand;
            }
        }
        public ICommand SearchPWCommand
        {
            get
            {
                if (_SearchPWCommand == null)
                {
                    _SearchPWCommand = new RelayCommand(param => this.SearchPW());
                }
                return _SearchPWCommand;
            }
        }
        #endregion
        #region Command Process
        public void FindIDTab()
        {
            try
            {
                SearchVisibleIDX = 0;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        public void FindPWTab()
        {
            try
            {
                SearchVisibleIDX = 1;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Sets the main window's visibleIDX to 0 without clearing any input on this page.
        /// </summary>
        public void Cancel()
        {
            _mainWindowViewModel.visibleIDX = 0;
        }
        /// <summary>
        /// The checks run in a fixed order (busy, name, phone); the first one that fails shows a
        /// message and returns before any thread is created.
        /// </summary>
        public void SearchID()
        {
            try
            {
                if(IsAliveloadWorker())
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "잠시만 기다려주세요.");
                    return;
                }
                if (string.IsNullOrEmpty(userName))
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "가입 때 사용하셨던 이름을 입력해주세요.");
                    return;
                }
                if (string.IsNullOrEmpty(userPhone))
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "가입 때 사용하였던 전화번호를 입력해주세요.");
                    return;
                }

                // The lambda reads userName and userPhone when the thread runs, not when it is
                // created.
                loadWorker = new Thread(() =>
                {
                    isLoadVisible = true;
                    var RESULT_DATA = APIHelper.GetIDFind(userName,userPhone);
                    // The server's message is shown whenever it is non-empty, whatever the
                    // outcome, so a success can produce two message boxes in a row.
                    if (!string.IsNullOrEmpty(RESULT_DATA.Msg))
                    {
                        Module_Main.ShowWin_MessageBox(string.Empty, RESULT_DATA.Msg);
                    }

                    // The ID appears only when resultData is "Y" and StringData is non-empty; for
                    // example, "N" with a message shows only that message.
                    if (!string.IsNullOrEmpty(RESULT_DATA.StringData) && RESULT_DATA.resultData.Equals("Y"))
                    {
                        Module_Main.ShowWin_MessageBox(string.Empty, "고객님의 아이디는 "+ RESULT_DATA.StringData + " 입니다.");
                    }
                    isLoadVisible = false;
                });
                // A background thread does not keep the process alive when the app exits.
                loadWorker.IsBackground = true;
                loadWorker.Start();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Follows the same flow as SearchID but checks three inputs, in the order ID, name, phone.
        /// </summary>
        public void SearchPW()
        {
            try
            {
                if (IsAliveloadWorker())
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "잠시만 기다려주세요.");
                    return;
                }
                if (string.IsNullOrEmpty(userID))
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "가입 때 사용하셨던 아이디를 입력해주세요.");
                    return;
                }
                if (string.IsNullOrEmpty(userName2))
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "가입 때 사용하셨던 이름을 입력해주세요.");
                    return;
                }

                if (string.IsNullOrEmpty(userPhone2))
                {
                    Module_Main.ShowWin_MessageBox(string.Empty, "가입 때 사용하였던 전화번호를 입력해주세요.");
                    return;
                }

                loadWorker = new Thread(() =>
                {
                    isLoadVisible = true;
                    // GetPWFind takes its arguments as name, ID, phone, which is not the order the
                    // inputs are checked in.
                    var RESULT_DATA = APIHelper.GetPWFind(userName2, userID, userPhone2);
                    if (!string.IsNullOrEmpty(RESULT_DATA.Msg))
                    {
                        Module_Main.ShowWin_MessageBox(string.Empty, RESULT_DATA.Msg);
                    }
                    // Success here depends only on resultData being "Y"; no data is read back,
                    // because the password is sent to the phone.
                    if (RESULT_DATA.resultData.Equals("Y"))
                    {
                        Module_Main.ShowWin_MessageBox(string.Empty, "입력하신 전화번호로 비밀번호를 전송했습니다.\r\n확인해주세요.");
                    }
                    isLoadVisible = false;
                });
                loadWorker.IsBackground = true;
                loadWorker.Start();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion


        /// <summary>
        /// Returns false before the first search and after the worker finishes, so a new search can
        /// start.
        /// </summary>
        public bool IsAliveloadWorker()
        {
            if (loadWorker != null && loadWorker.IsAlive)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Aborts a worker only while it is running; otherwise it does nothing.
        /// </summary>
        public void Dispose()
        {
            if (IsAliveloadWorker())
            {
                loadWorker.Abort();
            }
 
        }
        
    }
}
