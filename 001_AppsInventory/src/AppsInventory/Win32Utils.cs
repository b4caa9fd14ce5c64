using System;
using System.Runtime.InteropServices;

namespace AppsInventory
{
    /// <summary>
    /// Win32Utils class
    /// </summary>
    public static class Win32Utils
    {
        /// <summary>
        /// Hides the system caret from a window (text marker).
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool HideCaret(IntPtr hWnd);
    }
}
