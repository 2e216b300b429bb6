/*
 * The login page: ID and password, the save-ID and auto-login flags kept in
 * Module_Main.EnvironmentInfo, and the login, sign-up and find-account commands. A successful
 * login loads the account, builds the work-setting page with the saved work and shows it.
 */
using System.Windows.Input;
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;

namespace CashMaker.ViewModels
{
    public class LoginViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "LoginViewModel";

        private MainWindowViewModel _mainWindowViewModel;
        private string _userID;
        private string _userPW;
        private ICommand _LoginCommand;
        private ICommand _SignupCommand;
        private ICommand _FindAccountCommand;

        /// <summary>
        /// Starts with the saved ID, and the saved password when auto-login is set.
        /// </summary>
        public LoginViewModel(MainWindowViewModel main)
        {
            _mainWindowViewModel = main;
            _userID = Module_Main.EnvironmentInfo.LoginIDSaveFlag ? Module_Main.EnvironmentInfo.LoginID : string.Empty;
            _userPW = Module_Main.EnvironmentInfo.AutoLogin ? Module_Main.EnvironmentInfo.LoginPassword : string.Empty;
        }

        public string userID
        {
            get { return _userID; }
            set
            {
                _userID = value;
                OnPropertyChanged("userID");
            }
        }

        public string userPW
        {
            get { return _userPW; }
            set
            {
                _userPW = value;
                OnPropertyChanged("userPW");
            }
        }

        public bool isSaveID
        {
            get { return Module_Main.EnvironmentInfo.LoginIDSaveFlag; }
            set
            {
                Module_Main.EnvironmentInfo.LoginIDSaveFlag = value;
                OnPropertyChanged("isSaveID");
            }
        }

        public bool isAutoLogin
        {
            get { return Module_Main.EnvironmentInfo.AutoLogin; }
            set
            {
                Module_Main.EnvironmentInfo.AutoLogin = value;
                OnPropertyChanged("isAutoLogin");
            }
        }

        public ICommand LoginCommand
        {
            get
            {
                if (_LoginCommand == null)
                {
                    _LoginCommand = new RelayCommand(param => Login());
                }
                return _LoginCommand;
            }
        }

        public ICommand SignupCommand
        {
            get
            {
                if (_SignupCommand == null)
                {
                    _SignupCommand = new RelayCommand(param => _mainWindowViewModel.visibleIDX = 1);
                }
                return _SignupCommand;
            }
        }

        public ICommand FindAccountCommand
        {
            get
            {
                if (_FindAccountCommand == null)
                {
                    _FindAccountCommand = new RelayCommand(param => _mainWindowViewModel.visibleIDX = 2);
                }
                return _FindAccountCommand;
            }
        }

        public void Login()
        {
            if (string.IsNullOrEmpty(userID))
            {
                Module_Main.ShowWin_MessageBox("", "아이디를 입력해주세요.");
                return;
            }
            if (string.IsNullOrEmpty(userPW))
            {
                Module_Main.ShowWin_MessageBox("", "비밀번호를 입력해주세요.");
                return;
            }

            RepData result = APIHelper.UserLogin(userID, userPW);
            if (!"Y".Equals(result.resultData))
            {
                Module_Main.ShowWin_MessageBox("", result.Msg);
                return;
            }

            Module_Main.isLogin = true;
            Module_Main.isUserID = userID;
            Module_Main.EnvironmentInfo.LoginID = isSaveID ? userID : string.Empty;
            Module_Main.EnvironmentInfo.LoginPassword = isAutoLogin ? userPW : string.Empty;
            APIHelper.GetAccountInfo();

            WorkSettingViewModel work = new WorkSettingViewModel(_mainWindowViewModel, userID);
            work.userID = userID;
            work.expireDate = Module_Main.myInfo._m_expire_datetime;
            work.LoadWorker();
            _mainWindowViewModel.workSettingViewModel = work;
            _mainWindowViewModel.visibleIDX = 3;
        }
    }
}
