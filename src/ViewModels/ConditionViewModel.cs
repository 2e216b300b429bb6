/*
 * Drives the terms-of-agreement step before sign-up: three agreement checkboxes, a viewer for each
 * terms text, and navigation back or on to sign-up. The constructor fetches the terms text from
 * the server once and stores it in tempTexts. TempVisibleIDX switches between the checkbox screen
 * (0) and the text viewer (1), which TempView fills. Sign-up proceeds only when all three boxes
 * are checked, and it then replaces the main window's current page with a new SignupViewModel.
 */
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;

using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace CashMaker.ViewModels
{
    public class ConditionViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "ConditionViewModel";

        private MainWindowViewModel _mainWindowViewModel;

        /// <summary>
        /// Titles are indexed 0 to 2, matching TempView1Command to TempView3Command; adding a term
        /// needs an entry in both arrays plus a command.
        /// </summary>
        public string[] tempTitles = new string[3] { "서비스 이용약관 동의", "개인정보 수집 및 이용동의", "전자금융거래 이용약관" };
        /// <summary>
        /// The texts stay empty unless the constructor receives text from the server.
        /// </summary>
        public string[] tempTexts = new string[]   { "", "", "" };

        private bool _isTerm1 = false;
        private bool _isTerm2 = false;
        private bool _isTerm3 = false;
        private string _currentTempTitle;
        private string _currentTempText;
        private int _TempVisibleIDX = 0;

        public ConditionViewModel(MainWindowViewModel main)
        {
            _mainWindowViewModel = main;

            // Assigning through the properties raises change notifications so the checkboxes start
            // cleared.
            isTerm1 = isTerm2 = isTerm3 = false;

            // The call is synchronous, so building this page blocks until the server answers.
            RepData temp = APIHelper.GetStartCheck("T");
            // Only non-empty text overwrites the slots, and the same string goes into all three.
            if (!string.IsNullOrEmpty(temp.StringData))
            {
                tempTexts[0] = temp.StringData;
                tempTexts[1] = temp.StringData;
                tempTexts[2] = temp.StringData;
            }


        }

        public bool isTerm1{
            get { return _isTerm1; }
            set
            {
                _isTerm1 = value;
                OnPropertyChanged("isTerm1");
            }
        }

        public bool isTerm2{
            get { return _isTerm2; }
            set
            {
                _isTerm2 = value;
                OnPropertyChanged("isTerm2");
            }
        }

        public bool isTerm3{
            get { return _isTerm3; }
            set
            {
                _isTerm3 = value;
                OnPropertyChanged("isTerm3");
            }
        }

        /// <summary>
        /// 0 shows the checkbox screen and 1 shows the terms viewer.
        /// </summary>
        public int TempVisibleIDX{
            get { return _TempVisibleIDX; }
            set
            {
                _TempVisibleIDX = value;
                OnPropertyChanged("TempVisibleIDX");
            }
        }

        public string currentTempTitle{
            get { return _currentTempTitle; }
            set
            {
                _currentTempTitle = value;
                OnPropertyChanged("currentTempTitle");
            }
        }

        public string currentTempText{
            get { return _currentTempText; }
            set
            {
                _currentTempText = value;
                OnPropertyChanged("currentTempText");
            }
        }

        private ICommand _TempView1Command;
        public ICommand TempView1Command
        {
            get
            {
                if (_TempView1Command == null)
                {
                    // tempTexts is read when the command runs, not when it is created, so later
                    // changes to the array are shown.
                    _TempView1Command = new RelayCommand((param) => TempView(tempTitles[0], tempTexts[0]));
                }
                return _TempView1Command;
            }
        }

        private ICommand _TempView2Command;
        public ICommand TempView2Command
        {
            get
            {
                if (_TempView2Command == null)
                {
                    _TempView2Command = new RelayCommand((param) => TempView(tempTitles[1], tempTexts[1]));
                }
                return _TempView2Command;
            }
        }

        private ICommand _TempView3Command;
        public ICommand TempView3Command
        {
            get
            {
                if (_TempView3Command == null)
                {
                    _TempView3Command = new RelayCommand((param) => TempView(tempTitles[2], tempTexts[2]));
                }
                return _TempView3Command;
            }
        }

        private ICommand _BackCommand;
        public ICommand BackCommand
        {
            get
            {
                if (_BackCommand == null)
                {
                    _BackCommand = new RelayCommand((param) => Back());
                }
                return _BackCommand;
            }
        }

        private ICommand _CancleCommand;

        public ICommand CancleCommand
        {
            get
            {
                if (_CancleCommand == null)
                {
                    _CancleCommand = new RelayCommand((param) => Cancle());
                }
                return _CancleCommand;
            }
        }

        private ICommand _SignupCommand;
        public ICommand SignupCommand
        {
            get
            {
                if (_SignupCommand == null)
                {
                    _SignupCommand = new RelayCommand((param) => GotoSignup());
                }
                return _SignupCommand;
            }
        }

        public void Back()
        {
            try
            {
                // Back returns to the checkbox screen; an exception here is only written to debug
                // output.
                TempVisibleIDX = 0;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

       

        public void Cancle()
        {
            // Cancle leaves this page through the main model's visibleIDX. The checkbox states
            // stay on this instance.
            _mainWindowViewModel.visibleIDX = 0;
        }

        public void GotoSignup()
        {
            // If any box is unchecked, a message is shown and the page stays. Otherwise a new
            // SignupViewModel is built each time.
            if(!isTerm1 || !isTerm2 || !isTerm3)
            {
                Module_Main.ShowWin_MessageBox("", "이용약관을 모두 동의 해주세요.", null, null);
            }
            else
                _mainWindowViewModel.currentPageViewModel = new SignupViewModel(_mainWindowViewModel);
        }


        public void TempView(string tempTitle,string tempText)
        {
            try
            {
                currentTempTitle = tempTitle;
                currentTempText = tempText;
                // Title and text are set before switching to 1, so the viewer opens with its
                // content already filled.
                TempVisibleIDX = 1;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


    }
}
