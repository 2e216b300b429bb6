/*
 * Provides the tray icon's tooltip and its menu commands: show or hide the main window, log out,
 * and shut down. Every read of a command property builds a new DelegateCommand around a
 * parameterless action. _mainWindowViewModel must be assigned before logout runs while logged in,
 * because that command dereferences it.
 */
using CashMaker.Utils;
using System; 
using System.Windows;
using System.Windows.Input;

namespace CashMaker.ViewModels
{
    public class NotifyIconViewModel : ObservableObject
    {
        public MainWindowViewModel _mainWindowViewModel { get; set; } = null;
   
        /// <summary>
        /// The tooltip text is read from Module_Main.productName when the object is created.
        /// </summary>
        protected string _NotifyText = Module_Main.productName;
        public string NotifyText
        {
            get { return _NotifyText; }
            set
            {
                _NotifyText = value;
                OnPropertyChanged("NotifyText");
            }
        }
         
        public ICommand ShowWindowCommand
        {
            get
            {
                return new DelegateCommand
                {
                    CommandAction = () =>
                    {
                        // MainWindow is reset to the stored main window before Show, so that
                        // window is the one shown even if MainWindow had changed.
                        Application.Current.MainWindow = Module_Main._mainWindow;
                        Application.Current.MainWindow.Show();
                    }
                };
            }
        }

        public ICommand HideWindowCommand
        {
            get
            {
                return new DelegateCommand
                {
                    CommandAction = () =>
                    {
                        // Hide keeps the window alive, so ShowWindowCommand can bring it back.
                        Application.Current.MainWindow.Hide();
                    }
                };
            }
        }
 
        public ICommand ExitApplicationCommand
        {
            get { return new DelegateCommand { CommandAction = () => ExitApplication() }; }
        }

        public ICommand LogoutCommand
        {
            get
            {
                return new DelegateCommand
                {
                    CommandAction = () =>
                    {
                        // LogOut(false) is called only while logged in; otherwise the command does
                        // nothing.
                        if(Module_Main.isLogin) _mainWindowViewModel.LogOut(false);
                    }
                };
            }
        }

        public void ExitApplication()
        {
            // Shutdown ends the application, including the tray icon.
            Application.Current.Shutdown(); 
        }
    }

    /// <summary>
    /// A command that runs a stored Action. It can always execute unless CanExecuteFunc is set and
    /// returns false. CanExecuteChanged forwards to CommandManager.RequerySuggested, so WPF
    /// re-queries it after input events.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        public Action CommandAction { get; set; }
        public Func<bool> CanExecuteFunc { get; set; }

        public void Execute(object parameter)
        {
            // If CommandAction was never set, this throws a NullReferenceException.
            CommandAction();
        }

        public bool CanExecute(object parameter)
        {
            return CanExecuteFunc == null || CanExecuteFunc();
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }

}
