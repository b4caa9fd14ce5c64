/*
 * Runs a silent settings import from the command line: args[1] to args[4] are parsed as integer
 * window handles and passed with args[0] to DoImportSilentMode. Any exception is swallowed.
 */
using System;
using System.Runtime.InteropServices;
using configieui;

namespace importsettings {
    class Program {
        private const int WM_USER = 0x400;
        /// <summary>
        /// WM_USER + 5 gives 0x405.
        /// </summary>
        private const int PBM_STEPIT = WM_USER + 5;

        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        [DllImport("User32.Dll", EntryPoint = "PostMessage")]
        public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        static void Main(string[] args) {
            try {
                // Fewer than five arguments, or a value that is non-numeric or outside the Int32
                // range, throws here and the empty catch ends the program quietly.
                IntPtr CuIntPtr = new IntPtr(Convert.ToInt32(args[1]));
                IntPtr UpdFormHandle = new IntPtr(Convert.ToInt32(args[2]));
                IntPtr ReturnHandle = new IntPtr(Convert.ToInt32(args[3]));
                IntPtr ProceedButtonHandle = new IntPtr(Convert.ToInt32(args[4]));

                var dImportExportWizard = new DImportExportWizard("");
                dImportExportWizard.DoImportSilentMode(CuIntPtr, UpdFormHandle, ReturnHandle, ProceedButtonHandle, args[0]);
            } catch (Exception) {
            }
        }
    }
}
