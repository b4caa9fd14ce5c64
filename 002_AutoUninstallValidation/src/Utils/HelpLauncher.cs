/*
 * Opens a help topic by its ID. A HelpTopicsClass lookup returns the topic's path and parameter
 * list. The topic is then shown through HtmlHelp, or the parameter list is started as a process.
 * Any window handle that HtmlHelp returns is maximized. Any exception along the way is caught and
 * logged, so a failed help launch never reaches the caller.
 */
using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using CRMIMODULELib;
using System.Diagnostics;
using NorveRio;

namespace Utils
{
	///<summary>
	/// Provides functionality to launch Help Topics
	///</summary>
	internal class HelpLauncher
	{
		private const int HH_DISPLAY_TOPIC = 0;
		public const int SW_MAXIMIZE = 3;

		[DllImport("hhctrl.ocx",
			 SetLastError=false,
			 CharSet=CharSet.Auto, 
			 ExactSpelling=false, 
			 CallingConvention=CallingConvention.StdCall)]
		public static extern int HtmlHelp(
			 IntPtr hwndCaller,
			 [MarshalAs(UnmanagedType.LPTStr)] String pszFile,
			 int uCommand,
			 int dwData);

		[DllImport("hhctrl.ocx",
			 SetLastError=false,
			 CharSet=CharSet.Auto, 
			 ExactSpelling=false, 
			 CallingConvention=CallingConvention.StdCall)]
		public static extern int HtmlHelp(
			 IntPtr hwndCaller,
			 [MarshalAs(UnmanagedType.LPTStr)] String pszFile,
			 int uCommand,
			 String dwData);

		[DllImport("user32.dll",  
			 SetLastError=false,
			 CharSet=CharSet.Auto, 
			 ExactSpelling=true, 
			 CallingConvention=CallingConvention.StdCall)]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


		/// <summary>
		/// Launches the specified help topic.
		/// </summary>
		static public void Launch(Control parent, string helpTopicID)
		{
			try
			{
				string  targetHelpTopicPath = "", parameterList = "";

				HelpTopicsClass obj = new HelpTopicsClass();
				obj.GetTopicProperties(helpTopicID, out targetHelpTopicPath, out parameterList);

				// If the lookup gives a null path, or a path that is empty after trimming, nothing
				// is shown.
				if ((targetHelpTopicPath != null))
				{
					targetHelpTopicPath = targetHelpTopicPath.Trim();
					if( (targetHelpTopicPath != "") && (parameterList != null) )
					{  
						Int32 hrBrowerWin = 0;

						//  At This Point We Need To If This Is A HTTP Reference Or Help File
						parameterList = parameterList.Trim();
						if ( (parameterList != "") && (parameterList != String.Empty) )
						{
							//  Check To See If The Help File Is Referring To a Web Site
							//  for Off-Site Help
							if(String.Compare("http", targetHelpTopicPath, true) != 0)
							{
								// The parameter list is passed as HtmlHelp's string data, naming
								// the topic to open inside the help file.
								hrBrowerWin = HelpLauncher.HtmlHelp(parent.Handle, targetHelpTopicPath, HH_DISPLAY_TOPIC, parameterList);
							}
							else
							{
								// This branch runs only when the whole path equals "http",
								// ignoring case. The parameter list is then handed to the shell
								// instead of to HtmlHelp.
								Process.Start (parameterList);
							}
						}
						else
						{
							// With no parameters, HtmlHelp gets 0 as its data, so the help file
							// opens without a specific topic.
							hrBrowerWin = HelpLauncher.HtmlHelp(parent.Handle, targetHelpTopicPath, HH_DISPLAY_TOPIC, 0);
						}

						// HtmlHelp returns the help window's handle, or 0 when it opens nothing.
						// The Process.Start branch leaves the value at 0, so only HtmlHelp windows
						// are maximized.
						if(hrBrowerWin > 0)
						{
							ShowWindow((IntPtr)hrBrowerWin, SW_MAXIMIZE);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// LogError formats the message with the exception text and logs it at error level.
				NorveRio.LANDETROLog.LogError ("Error {0}.", ex.Message);
			}
		}
	}
}
