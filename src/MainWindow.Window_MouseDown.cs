/*
 * The constructor builds the XAML-defined controls of this partial MainWindow, then fills four
 * image controls with animated GIFs embedded as application resources. A mouse-down handler lets
 * the window be dragged from any point. Each GIF loader catches and logs its own failure, so one
 * missing resource leaves only that image empty while the others still load.
 */
using CashMaker.Helper;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;


namespace CashMaker
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Must run first: popGIF1 to popGIF4 are created by InitializeComponent and are null
            // before it.
            InitializeComponent();

            try
            {
                LoadPopupGIF1();
                LoadPopupGIF2();
                LoadPopupGIF3();
                LoadPopupGIF4();
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine(ee.ToString());
            }
        }

        //위젯 이동
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Releasing mouse capture and then sending a non-client left-button-down with the
                // caption hit code makes Windows treat the press as a title-bar click and run its
                // own move loop, so the window follows the mouse until release.
                ControlsEvent.ReleaseCapture();
                ControlsEvent.SendMessage(new WindowInteropHelper(this).Handle, ControlsEvent.WM_NCLBUTTONDOWN, ControlsEvent.HTCAPTION, 0);
            }
        }

        private void LoadPopupGIF1()
        {
            try
            {

                // A pack URI into the CashMaker assembly's resources; SetAnimatedSource makes the
                // control play every GIF frame rather than show only the first.
                Uri uri = new Uri("pack://application:,,,/CashMaker;component/" + "Resources/PopupGIF_01.gif");

                WpfAnimatedGif.ImageBehavior.SetAnimatedSource(popGIF1, new System.Windows.Media.Imaging.BitmapImage(uri));

            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine(ee.ToString());
            }
        }

        private void LoadPopupGIF2()
        {
            try
            {

                Uri uri = new Uri("pack://application:,,,/CashMaker;component/" + "Resources/PopupGIF_02.gif");

                WpfAnimatedGif.ImageBehavior.SetAnimatedSource(popGIF2, new System.Windows.Media.Imaging.BitmapImage(uri));

            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine(ee.ToString());
            }
        }

        private void LoadPopupGIF3()
        {
            try
            {

                Uri uri = new Uri("pack://application:,,,/CashMaker;component/" + "Resources/PopupGIF_03.gif");

                WpfAnimatedGif.ImageBehavior.SetAnimatedSource(popGIF3, new System.Windows.Media.Imaging.BitmapImage(uri));

            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine(ee.ToString());
            }
        }

        private void LoadPopupGIF4()
        {
            try
            {

                Uri uri = new Uri("pack://application:,,,/CashMaker;component/" + "Resources/PopupGIF_04.gif");

                WpfAnimatedGif.ImageBehavior.SetAnimatedSource(popGIF4, new System.Windows.Media.Imaging.BitmapImage(uri));

            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine(ee.ToString());
            }
        }
    }
}
