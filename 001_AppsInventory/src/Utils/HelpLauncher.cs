using System;
using System.IO;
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
		/// <summary>
		/// Constructor
		/// </summary>
		public HelpLauncher()
		{
		}

		/// <summary>
		/// HTMLHELP function.
		/// </summary>
		/// <param name="hwndCaller">Handle</param>
		/// <param name="pszFile">File</param>
		/// <param name="uCommand">Command</param>
		/// <param name="dwData">Data</param>
		/// <returns>Integer</returns>
		[DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
		public static extern int HtmlHelp(
			IntPtr hwndCaller,
			[MarshalAs(UnmanagedType.LPTStr)]
			string   pszFile, 
			int      uCommand,
			int    dwData
			);

		/// <summary>
		/// HTMLHELP function.
		/// </summary>
		/// <param name="hwndCaller">Handle</param>
		/// <param name="pszFile">File</param>
		/// <param name="uCommand">Command</param>
		/// <param name="dwData">Data</param>
		/// <returns>Integer</returns>
		[DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
		public static extern int HtmlHelp(
			IntPtr hwndCaller,
			[MarshalAs(UnmanagedType.LPTStr)]
			string   pszFile, 
			int      uCommand,
			string    dwData
			);

		/// <summary>
		/// Topic display command for HtmlHelp. The topic file name is passed as the string dwData.
		/// </summary>
		private const int  HH_DISPLAY_TOPIC		  = 0x0000;
		// window SW_* display constants
		public const int SW_MAXIMIZE = 3;

		// ShowWindow windows function
		[DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
		public static extern bool ShowWindow(
			IntPtr hWnd, // identifies window
			int nCmdShow      // specifies how window is to be shown
			);

		/// <summary>
		/// Launch method
		/// </summary>
		/// <param name="parent">Parent control</param>
		/// <param name="helpTopicID">Help topic ID</param>
		public static void Launch(Control parent, String helpTopicID)
		{			
			try
			{
				String helpFileName = "";
				String helpTopicFileName = "";

				// This COM lookup resolves a topic ID to a help file and a topic file. A failure
				// in it is caught below and logged.
				HelpTopicsClass help = new HelpTopicsClass();

				// Get the help topic and help file path
				help.GetTopicProperties(helpTopicID, out helpFileName, out helpTopicFileName);

				if (helpFileName != null)
				{
					helpFileName = helpFileName.Trim();

					if (helpFileName != "" && helpTopicFileName != null)
					{

						const string HTTP_PREFIX = "http";

						int hwndHelp = 0;

						helpTopicFileName = helpTopicFileName.Trim();

						// If the help topic is present
						if (helpTopicFileName != "")
						{
							// When the help "file" is exactly "http", ignoring case, the topic is
							// treated as a URL and opened with the default handler. No help window
							// handle comes back in that case, so nothing is maximized.
							if (string.Compare (HTTP_PREFIX, helpFileName, true) != 0)
								hwndHelp = HtmlHelp(parent.Handle, helpFileName, 
									HH_DISPLAY_TOPIC, helpTopicFileName);
							else
								System.Diagnostics.Process.Start(helpTopicFileName);
						}
						else
							hwndHelp = HtmlHelp(parent.Handle, helpFileName, 
								HH_DISPLAY_TOPIC, 0);	 
		 

						// Maximize the help window
						if (hwndHelp > 0)
							ShowWindow(new IntPtr(hwndHelp), SW_MAXIMIZE);
					}
				}
			}
			catch(Exception ex)
			{
				// Every help failure ends here and is only logged, so the caller never sees an
				// exception from Launch.
				NorveRio.LANDETROLog.LogError("Error {0}.", ex.Message);
			}
		}
	}
}
