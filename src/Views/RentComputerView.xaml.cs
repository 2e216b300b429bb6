using System;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media.Imaging;
using WpfAnimatedGif;

namespace CashMaker.Views
{
    public partial class RentComputerView : UserControl
    {
        public RentComputerView()
        {
            InitializeComponent();

            try
            {
                LoadGIF1();
                LoadGIF2();
                LoadGIF3();
                LoadGIF4();
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void LoadGIF1()
        {
            try
            {
                var image = new Uri("pack://application:,,,/CashMaker;component/Resources/image_gif01.gif");
                ImageBehavior.SetAnimatedSource(this.gif1, new BitmapImage(image));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void LoadGIF2()
        {
            try
            {
                var image = new Uri("pack://application:,,,/CashMaker;component/Resources/image_gif02.gif");
                ImageBehavior.SetAnimatedSource(this.gif2, new BitmapImage(image));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void LoadGIF3()
        {
            try
            {
                var image = new Uri("pack://application:,,,/CashMaker;component/Resources/image_gif03.gif");
                ImageBehavior.SetAnimatedSource(this.gif3, new BitmapImage(image));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void LoadGIF4()
        {
            try
            {
                var image = new Uri("pack://application:,,,/CashMaker;component/Resources/image_gif04.gif");
                ImageBehavior.SetAnimatedSource(this.gif4, new BitmapImage(image));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
