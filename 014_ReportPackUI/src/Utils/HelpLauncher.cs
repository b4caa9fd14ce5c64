/*
 * Opens a help topic for a control. A COM help-topics object looks up the topic's file and its
 * target within it. The HTML Help API then shows the topic and its window is maximized, or the
 * target is started as a process when the file entry is "http". Any exception is logged as an
 * error rather than thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Utils
{
    class HelpLauncher
    {
        #region Fields
        private const int HH_DISPLAY_TOPIC = 0;
        public const int SW_MAXIMIZE = 3;     
        #endregion

        #region Methods

        [DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
        public static extern int HtmlHelp(IntPtr hwndCaller, [MarshalAs(UnmanagedType.LPTStr)]string pszFile, int uCommand, int dwData);

        [DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
        public static extern int HtmlHelp(IntPtr hwndCaller, [MarshalAs(UnmanagedType.LPTStr)]string pszFile, int uCommand, string dwData);

        [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Opens the given help topic
        /// </summary>
        public static void Launch(System.Windows.Forms.Control parent, string helpTopicID)
        {
            try
            {
                string strHTMLFileName = "";
                string strChm = "";

                //Property 1 - name of CHM/HTML
                //Property 2 - topic within the CHM
                CRMIMODULELib.HelpTopicsClass HelpTopics = new CRMIMODULELib.HelpTopicsClass();

                HelpTopics.GetTopicProperties(helpTopicID, out strHTMLFileName, out strChm);

                if(strHTMLFileName != null)
                {
                    strHTMLFileName = strHTMLFileName.Trim();
                    if(strHTMLFileName != "" && strChm != null)
                    {
                        Int32 result = 0;

                        strChm = strChm.Trim();
                        if (strChm != "")
                        {
                            if (String.Compare("http", strHTMLFileName, true) != 0)
                            {
                                // HtmlHelp returns the handle of the help window it opened, or 0
                                // when it fails.
                                result = HtmlHelp(parent.Handle, strHTMLFileName, HH_DISPLAY_TOPIC, strChm);
                            }
                            else
                            {
                                System.Diagnostics.Process.Start(strChm);
                            }
                        }
                        else
                        {
                            // With an empty topic, dwData 0 opens the file at its default page.
                            result = HtmlHelp(parent.Handle, strHTMLFileName, HH_DISPLAY_TOPIC, 0);
                        }

                        // result stays 0 on the Process.Start path, so only windows opened by
                        // HtmlHelp get maximized.
                        if (result > 0) 
                        {
                            ShowWindow(new IntPtr(result), SW_MAXIMIZE);
                        }                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logged as an error, so the entry also gets the caller's method name and a call
                // stack listing.
                NorveRio.LANDETROLog.LogError("Error {0}.", ex.Message);                 
            }
        }
        #endregion
    }
}
