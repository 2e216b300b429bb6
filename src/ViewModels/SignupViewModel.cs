/*
 * The sign-up page: the ID and e-mail checks, the phone certificate (send and confirm) and the
 * registration, each through its APIHelper call with the returned message shown. Registering
 * needs the three checks to have passed and the two passwords to match; changing a checked
 * value asks for its check again.
 */
using System.Windows.Input;
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;

namespace CashMaker.ViewModels
{
    public class SignupViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "SignupViewModel";

        private MainWindowViewModel _mainWindowViewModel;
        private string _userID = string.Empty;
        private string _userPW = string.Empty;
        private string _userPWConfirm = string.Empty;
        private string _userName = string.Empty;
        private string _userEmail = string.Empty;
        private string _userPhone = string.Empty;
        private string _certNumber = string.Empty;
        private bool _isIDChecked = false;
        private bool _isEmailChecked = false;
        private bool _isPhoneCert = false;
        private ICommand _CheckIDCommand;
        private ICommand _CheckEmailCommand;
        private ICommand _SendCertCommand;
        private ICommand _ConfirmCertCommand;
        private ICommand _RegisterCommand;
        private ICommand _CancelCommand;

        public SignupViewModel(MainWindowViewModel main)
        {
            _mainWindowViewModel = main;
        }

        public string userID
        {
            get { return _userID; }
            set { _userID = value; _isIDChecked = false; OnPropertyChanged("userID"); }
        }

        public string userPW
        {
            get { return _userPW; }
            set { _userPW = value; OnPropertyChanged("userPW"); }
        }

        public string userPWConfirm
        {
            get { return _userPWConfirm; }
            set { _userPWConfirm = value; OnPropertyChanged("userPWConfirm"); }
        }

        public string userName
        {
            get { return _userName; }
            set { _userName = value; OnPropertyChanged("userName"); }
        }

        public string userEmail
        {
            get { return _userEmail; }
            set { _userEmail = value; _isEmailChecked = false; OnPropertyChanged("userEmail"); }
        }

        public string userPhone
        {
            get { return _userPhone; }
            set { _userPhone = value; _isPhoneCert = false; OnPropertyChanged("userPhone"); }
        }

        public string certNumber
        {
            get { return _certNumber; }
            set { _certNumber = value; OnPropertyChanged("certNumber"); }
        }

        public ICommand CheckIDCommand
        {
            get
            {
                if (_CheckIDCommand == null)
                {
                    _CheckIDCommand = new RelayCommand(param => _isIDChecked = Show(APIHelper.DuplicationMemberIDCK(userID)));
                }
                return _CheckIDCommand;
            }
        }

        public ICommand CheckEmailCommand
        {
            get
            {
                if (_CheckEmailCommand == null)
                {
                    _CheckEmailCommand = new RelayCommand(param => _isEmailChecked = Show(APIHelper.MemberEMAILConfirm(userEmail)));
                }
                return _CheckEmailCommand;
            }
        }

        public ICommand SendCertCommand
        {
            get
            {
                if (_SendCertCommand == null)
                {
                    _SendCertCommand = new RelayCommand(param => Show(APIHelper.SetCustomerMemberOTPPC(userPhone)));
                }
                return _SendCertCommand;
            }
        }

        public ICommand ConfirmCertCommand
        {
            get
            {
                if (_ConfirmCertCommand == null)
                {
                    _ConfirmCertCommand = new RelayCommand(param => _isPhoneCert = Show(APIHelper.ConfirmOTPMember(certNumber, userPhone)));
                }
                return _ConfirmCertCommand;
            }
        }

        public ICommand RegisterCommand
        {
            get
            {
                if (_RegisterCommand == null)
                {
                    _RegisterCommand = new RelayCommand(param => Register());
                }
                return _RegisterCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                {
                    _CancelCommand = new RelayCommand(param => _mainWindowViewModel.visibleIDX = 0);
                }
                return _CancelCommand;
            }
        }

        public void Register()
        {
            if (!_isIDChecked)
            {
                Module_Main.ShowWin_MessageBox("", "아이디 중복확인을 해주세요.");
            }
            else if (!_isEmailChecked)
            {
                Module_Main.ShowWin_MessageBox("", "이메일 확인을 해주세요.");
            }
            else if (!_isPhoneCert)
            {
                Module_Main.ShowWin_MessageBox("", "휴대폰 인증을 해주세요.");
            }
            else if (userPW != userPWConfirm)
            {
                Module_Main.ShowWin_MessageBox("", "비밀번호가 일치하지 않습니다.\r\n다시 확인해주세요.");
            }
            else if (Show(APIHelper.SetMemberUserRegi(userID, userPW, userPWConfirm, userName, userEmail, userPhone)))
            {
                _mainWindowViewModel.visibleIDX = 0;
            }
        }

        /// <summary>
        /// Shows the returned message and tells whether the call answered "Y".
        /// </summary>
        private bool Show(RepData result)
        {
            if (!string.IsNullOrEmpty(result.Msg))
            {
                Module_Main.ShowWin_MessageBox("", result.Msg);
            }
            return "Y".Equals(result.resultData);
        }
    }
}
