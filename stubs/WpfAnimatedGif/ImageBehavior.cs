/*
 * Stand-in for the WpfAnimatedGif library, written from this program's calls: only
 * ImageBehavior.SetAnimatedSource, which shows the picture as a still image (no animation).
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        public static void SetAnimatedSource(Image image, ImageSource value)
        {
            image.Source = value;
        }
    }
}
