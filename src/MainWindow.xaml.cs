using System;
using System.Diagnostics;
using System.Windows;
using CashMaker.ViewModels;

namespace CashMaker
{
    /// <summary>
    /// The title bar's buttons, and the column widths of the work-setting pages on maximise.
    /// </summary>
    public partial class MainWindow
    {
        private void Minimize_Click(object sender, RoutedEventArgs e)
        {
            Module_Main.WindowMinimize(this);
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Module_Main.WindowClose(this);
        }

        private void Kakao_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(Module_Main.KakaoUrl);
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
            }
        }

        private void Window_StateChanged(object sender, EventArgs e)
        {
            (DataContext as MainWindowViewModel)?.workSettingViewModel?.WindowMaximMize(this);
        }
    }
}
