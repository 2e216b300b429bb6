/*
 * The start: shows the main window, leaves when another copy runs, reads the saved settings,
 * checks for an update, loads the start data and the chat link, puts up the tray icon, shows the
 * login page and, when auto-login is set with a saved ID and password, logs in.
 */
using System.Windows;
using CashMaker.Helper;
using CashMaker.ViewModels;
using H.NotifyIcon;

namespace CashMaker
{
    public partial class App : Application
    {
        private TaskbarIcon notifyIcon;

        protected override void OnStartup(StartupEventArgs e)
        {
            System.IO.Directory.CreateDirectory(Module_Main.startupPath + @"\Exception");
            base.OnStartup(e);

            MainWindowViewModel main = new MainWindowViewModel();
            Module_Main._mainWindow = new MainWindow { DataContext = main };
            Module_Main._mainWindow.Show();

            if (Module_Main.GetOverlapStatus())
            {
                Module_Main.ShowWin_MessageBox("", "프로그램이 이미 실행중입니다.");
                Shutdown();
                return;
            }

            Module_Main.ReadEnvironmentInfo();
            APIHelper.GetCheck();
            APIHelper.GetStartCheck();
            APIHelper.GetKakaoInfo();

            notifyIcon = (TaskbarIcon)FindResource("NotifyIcon");
            ((NotifyIconViewModel)notifyIcon.DataContext)._mainWindowViewModel = main;
            notifyIcon.ForceCreate();

            main.visibleIDX = 0;
            if (Module_Main.EnvironmentInfo.AutoLogin && !string.IsNullOrEmpty(Module_Main.EnvironmentInfo.LoginID)
                && !string.IsNullOrEmpty(Module_Main.EnvironmentInfo.LoginPassword))
            {
                ((LoginViewModel)main.currentPageViewModel).Login();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            notifyIcon?.Dispose();
            base.OnExit(e);
        }
    }
}
