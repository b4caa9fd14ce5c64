/*
 * Looks up the help file and page for a topic ID through HelpTopicsClass and shows them with HTML
 * Help, or opens the page with Process.Start. Any window handle returned is maximized, and any
 * exception is logged.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CRMIMODULELib;

namespace Utils
{
	/// <summary>
	/// HelpLauncher
	/// </summary>
	internal class HelpLauncher
	{
		private const int HH_DISPLAY_TOPIC = 0x0000;
		public const int SW_MAXIMIZE = 3;

		[DllImport("hhctrl.ocx", CharSet=CharSet.Auto)]
		public static extern int HtmlHelp(IntPtr hwndCaller, [ MarshalAs(UnmanagedType.LPTStr) ] string pszFile, int uCommand, int dwData);

		[DllImport("hhctrl.ocx", CharSet=CharSet.Auto)]
		public static extern int HtmlHelp(IntPtr hwndCaller, [ MarshalAs(UnmanagedType.LPTStr) ] string pszFile, int uCommand, string dwData);

		[DllImport("user32.dll", ExactSpelling=true)]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		public static void Launch(Control parent, string helpTopicID)
		{
			try
			{
				string HelpFile = "";
				string Page = "";

				HelpTopicsClass cls = new HelpTopicsClass();
				cls.GetTopicProperties(helpTopicID,out HelpFile,out Page);


				if (null != HelpFile)
				{
					HelpFile = HelpFile.Trim();
					if ("" != HelpFile)
					{
						// A null page shows nothing, even when a help file is set.
						if (null != Page)
						{
							int hResult = 0;
							Page = Page.Trim();
							// If Page is supplied, display that
							if (("" != Page) && (null != Page))
							{
								// With ignoreCase the result is 0 only when the whole file name is
								// "http" in any case, e.g. "HTTP"; only then is Page opened with
								// Process.Start.
								if (0 != String.Compare("http", HelpFile, true))
								{
									hResult = HtmlHelp(parent.Handle, HelpFile, HH_DISPLAY_TOPIC, Page);
								}
								else
								{
									Process.Start(Page);
								}
							}
							else
							{
								// Otherwise, display the contents
								hResult = HtmlHelp(parent.Handle, HelpFile, HH_DISPLAY_TOPIC, 0);
							}
							// hResult stays 0 on the Process.Start branch, so only an HTML Help
							// window is maximized.
							if (hResult > 0)
							{
								ShowWindow((IntPtr)(hResult), SW_MAXIMIZE);
							}
						}
					}
				}
			}	
			catch(Exception Ex)
			{
				// The log entry is prefixed "HelpLauncher.Launch: ", since that is frame 2 from
				// LogEntry.
				NorveRio.LANDETROLog.LogError("Error {0}.", Ex.Message);
			}



		}
	}
}
