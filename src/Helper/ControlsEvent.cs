/*
 * user32 calls that let the borderless main window be dragged by any point.
 */
using System;
using System.Runtime.InteropServices;

namespace CashMaker.Helper
{
    public class ControlsEvent
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
