/*
 * Gives forms access to the user32 HideCaret call, which hides a window's text caret by handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NorveRio;

namespace AutoUninstallValidation
{
    public static class Win32Utils
    {
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool HideCaret(IntPtr hWnd);
    }
}
