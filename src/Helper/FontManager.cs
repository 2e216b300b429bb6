using System.Drawing;
using System.Drawing.Text;

namespace CashMaker.Helper
{
    public class FontManager
    {
        /// <summary>
        /// The font families installed on this machine.
        /// </summary>
        public static FontFamily[] fontFamilys = new InstalledFontCollection().Families;
    }
}
