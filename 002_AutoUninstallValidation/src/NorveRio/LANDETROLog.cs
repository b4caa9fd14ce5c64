using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using System.IO;

namespace NorveRio
{
	internal partial class LANDETROLog
	{
		/// <summary>
		/// GFILOG: Output to Windows NT Events
		/// </summary>
		private const int GFILOG_OUTPUT_NTEVENTS		= 0x01;
		/// <summary>
		/// GFILOG: Output to CSV file
		/// </summary>
		private const int GFILOG_OUTPUT_CSVFILE			= 0x02;
		/// <summary>
		/// GFILOG: Output to user defined logging function
		/// </summary>
		private const int GFILOG_OUTPUT_USERDEFINED		= 0x04;
		/// <summary>
		/// GFILOG: Message type:-  Error
		/// </summary>
		private const uint GFILOG_TYPE_ERROR				= 0x00;
		/// <summary>
		/// GFILOG: Message type:-  Warning
		/// </summary>
		private const uint GFILOG_TYPE_WARNING				= 0x01;
		/// <summary>
		/// GFILOG: Message type:-  Information
		/// </summary>
		private const uint GFILOG_TYPE_INFORMATION		= 0x02;

		/// <summary>
		/// GFILOG: Level:-  0 (Critical) - This log will always be logged
		/// </summary>
		private const int GFILOG_LEVEL_0				= 0x00;
		/// <summary>
		/// GFILOG: Level:-  1 - Not as critical as level 0, but should still be logged
		/// </summary>
		private const int GFILOG_LEVEL_1				= 0x01;
		/// <summary>
		/// GFILOG: Level:-  2 - This log will only be written if specified in the log level (Registry)
		/// </summary>
		private const int GFILOG_LEVEL_2				= 0x02;
		/// <summary>
		/// GFILOG: Level:-  3 - This log will only be written if specified in the log level (Registry)
		/// </summary>
		private const int GFILOG_LEVEL_3				= 0x03;
		/// <summary>
		/// GFILOG: Level:-  Refresh the log levels from the registry
		/// </summary>
		private const uint GFILOG_LEVEL_REFRESH          = 0xffffffff;

		/// <summary>
		/// GFILOG: Lock Logging To Safely Access The CSV Files
		/// </summary>
		private const int GFILOG_LOCK_NONE = 0;				// No Locking (Not Safe)
		/// <summary>
		/// GFILOG: Lock Logging To Safely Access The CSV Files
		/// </summary>
		private const int GFILOG_LOCK_THREAD_SAFE = 1;		// Thread Safe Locking
		/// <summary>
		/// GFILOG: Lock Logging To Safely Access The CSV Files
		/// </summary>
		private const int GFILOG_LOCK_PROCESS_SAFE = 2;		// Process Safe Locking
		/// <summary>
		/// GFILOG: Lock Logging To Safely Access The CSV Files
		/// </summary>
		private const int GFILOG_LOCK_NETWORK_SAFE = 3;		// Network Safe Locking

		/// <summary>
		/// GFILOG: Brandings String (For File Name)
		/// </summary>
		private const string RequestWithReg				= "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		/// <summary>
		/// GFILOG: Brandings String (For File Name) (With Registry  for  Product Directory)
		/// </summary>
		private const string RequestWithDir				= "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		/// <summary>
		/// GFILOG: Brandings String (For File Name)  (No Registry)
		/// </summary>
		private const string RequestSimple				= "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";

		/// <summary>
		/// Branding string IDs passed to the native LoadBrandingString overload.
		/// </summary>
		private const int PRODUCTNAME_EXTRASHORT		= 6;	// PRODUCTNAME_EXTRASHORT
		private const int PRODUCTNAME_MAJORVER			= 8;
		private const int PRODUCTNAME_MINORVER			= 9;
		private const int PRODUCT_REGISTRY_KEY			= 23;	// PRODUCT_REGISTRY_KEY

		//********************************************************************//
		/// <summary>
		/// GFILOG: Calls the LANDETRO Log Function [gfilog_stop] to Stop Logging
		/// </summary>
		[DllImport("landetro_log.dll", SetLastError=false, CharSet=CharSet.Unicode, 
			 ExactSpelling=false, CallingConvention=CallingConvention.Cdecl)]
		private static extern void gfilog_stop
			(UInt32 hndl);

		//********************************************************************//
		/// <summary>
		/// GFILOG: Calls the LANDETRO Log Function [gfilog_AddLogEntry] to Add Log Entry
		/// </summary>
		[DllImport("landetro_log.dll", SetLastError=false, CharSet=CharSet.Unicode, 
			 ExactSpelling=false, CallingConvention=CallingConvention.Cdecl)]
		private static extern bool gfilog_AddLogEntry
			(UInt32 phndl, UInt32 EntryType,
			String strSource, String strMessage);

		//********************************************************************//
		/// <summary>
		/// GFILOG: Calls the LANDETRO Log Function [LoadBrandingString] to get a 
		/// Branding String
		/// </summary>
		[DllImport("apistrings.dll", SetLastError=false, CharSet=CharSet.Unicode, 
			 ExactSpelling=false, CallingConvention=CallingConvention.StdCall)]
		private static extern int LoadBrandingString
			(int StringID,
			IntPtr BUFFER,
			int BUFFERMAX);

		/// <summary>
		/// These defaults are handed to the native logger on every entry, through
		/// gfilog_start_ex_w.
		/// </summary>
		private static string m_strSource		= null;
		private static Int32 m_nLocking			= GFILOG_LOCK_PROCESS_SAFE;
		private static string m_strLogFile		= null;
		private static string m_strRegistryKey	= null;
		private static Int32 m_nOutputType		= GFILOG_OUTPUT_CSVFILE;
		/// <summary>
		/// 5*1024*1024 = 5,242,880 bytes.
		/// </summary>
		private static Int32 m_nLogFileLimit	= 5*1024*1024;	// 5Mb Log File Limit

		/// <summary>
		/// Source Name (Logging DLL) - Should Be Code Module Name
		/// </summary>
		static public string Source
		{
			get { return m_strSource; }
			set { m_strSource = value; }
		}

		//********************************************************************//
		/// <summary>
		/// Initialize The Logging Class
		/// </summary>
		static LANDETROLog()
		{
			String assName = Assembly.GetCallingAssembly().GetName().ToString();
			assName = assName.Substring(0, assName.IndexOf(","));

			m_strSource = assName;

			//****************************************************************//
			//  Configure Logging Single Time
			string strExtraShortProductName = LoadBrandingString(LANDETROLog.PRODUCTNAME_EXTRASHORT);
			string strMajorVer = LoadBrandingString(LANDETROLog.PRODUCTNAME_MAJORVER);
			string strMinorVer;

			// A failed branding load returns "" instead of throwing, so the fallback name below is
			// used.
			if ( (0 != strExtraShortProductName.Length) && (0 != strExtraShortProductName.Length) )
			{
				// The minor version is appended straight onto the major one unless it is "0".
				// Major "9" with minor "5" gives "95", and with minor "0" stays "9". Short name
				// "abc" and assembly "MyAsm" then give "abc_v95_myasm.csv".
				strMinorVer = LoadBrandingString(LANDETROLog.PRODUCTNAME_MINORVER);
				if ("0" != strMinorVer)
				{
					strMajorVer += strMinorVer;
				}
				m_strLogFile = strExtraShortProductName + "_v" + strMajorVer + "_" + assName + ".csv";
				m_strLogFile = m_strLogFile.ToLower();
			}
			else
			{
				// Unlike the branded name, this one keeps the assembly name's case.
				m_strLogFile = "lanss_v9_" + assName + ".csv";
			}

			//  Obtain The Registry Key
			String strProductRegistryKey = LoadBrandingString (LANDETROLog.PRODUCT_REGISTRY_KEY);
			if (strProductRegistryKey.Length != 0)
			{
				// The branding string is read as a path under the local-machine hive.
				m_strRegistryKey = "HKLM\\" + strProductRegistryKey;
			}
			else
			{
				m_strRegistryKey = "HKLM\\Software\\LANDETRO\\LNSS9";
			}
		}

		//********************************************************************//
		/// <summary>
		/// Initialize Logging With The Supplied Source Name And Log File Name
		/// </summary>
		static public void InitializeLogging(string Source, string LogFile)
		{
			// A null or empty argument leaves the current setting as it is. LogFile is only a
			// stem: it gets the same branded prefix and ".csv", then the whole name is lowercased.
			lock(m_strSource)
			{
				//  Update The Source Name If Supplied
				if ( (Source != null) && (0 != Source.Length) )
				{
					m_strSource = Source;
				}

				//  Update The Logging Path And Filename
				if ( (LogFile != null) && (0 != LogFile.Length) )
				{
					string strExtraShortProductName = LoadBrandingString(LANDETROLog.PRODUCTNAME_EXTRASHORT);
					string strMajorVer = LoadBrandingString(LANDETROLog.PRODUCTNAME_MAJORVER);
					string strMinorVer;

					if ( (0 != strExtraShortProductName.Length) && (0 != strExtraShortProductName.Length) )
					{
						strMinorVer = LoadBrandingString(LANDETROLog.PRODUCTNAME_MINORVER);
						if ("0" != strMinorVer)
						{
							strMajorVer += strMinorVer;
						}
						// With short name "abc", version "95" and LogFile "Setup", the file is
						// "abc_v95_setup.csv" after the ToLower below.
						m_strLogFile = strExtraShortProductName + "_v" + strMajorVer + "_" + LogFile + ".csv";
					}
					else
					{
						m_strLogFile = "lanss_v9_" + LogFile + ".csv";
					}

					m_strLogFile = m_strLogFile.ToLower();
				}
			} // Unlock
		}

		//********************************************************************//
		/// <summary>
		/// Logs An Infomational Entry To The LANDETRO Log - Do Not Need To Cater 
		/// For Arrays Of Parameters Being Past In (params is variable parameters 
		/// for the function)
		/// </summary>
		static public void LogInfo(string Message, params object[] Params)
		{
			//  Log Informational
			LogEntry (GFILOG_TYPE_INFORMATION, String.Format(Message, Params));
		}

		//********************************************************************//
		/// <summary>
		/// Logs A Warning Entry To The LANDETRO Log - Do Not Need To Cater 
		/// For Arrays Of Parameters Being Past In (params is variable parameters 
		/// for the function)
		/// </summary>
		static public void LogWarning(string Message, params object[] Params)
		{
			//  Log Warning
			LogEntry (GFILOG_TYPE_WARNING, String.Format(Message, Params));
		}

		//********************************************************************//
		/// <summary>
		/// Logs An Error To The LANDETRO Log - Do Not Need To Cater 
		/// For Arrays Of Parameters Being Past In (params is variable parameters 
		/// for the function)
		/// </summary>
		static public void LogError(string Message, params object[] Params)
		{
			//  Log Error
			LogEntry (GFILOG_TYPE_ERROR, String.Format(Message, Params));
		}

		//********************************************************************//
		/// <summary>
		/// Private - Adds A Log Entry To The Log
		/// </summary>
		static private void LogEntry(UInt32 p_nLogLevel, string p_strMessage)
		{
			// If either value is null, the entry is dropped without notice.
			if ( (m_strSource != null) && (m_strLogFile != null) )
			{
				UIntPtr ghndl = UIntPtr.Zero;
				string strGroupName = m_strSource;
				// The log is opened for each entry and closed before returning. Settings changed
				// by InitializeLogging therefore take effect on the next entry, and no handle is
				// kept between calls.
				bool bResult = gfilog_start_ex_w(
					ref ghndl,
					RequestWithReg,
					strGroupName,
					m_nLocking,
					m_strLogFile,
					m_strRegistryKey,
					m_nOutputType,
					m_nLogFileLimit);

				if (bResult)
				{
					//  Get The Function Name For Where This Log Entry Was Logged
					StackFrame sfFunc = new StackFrame(2);
					// Frame 2 skips LogEntry and the public LogInfo, LogWarning or LogError
					// wrapper, so this names their caller. Calling LogEntry from any other depth
					// shifts the reported method.
					MethodBase mbFunc = sfFunc.GetMethod(); 

					String strLogMessage = mbFunc.ReflectedType.Name + "."
						+ mbFunc.Name + ": " + p_strMessage;

					//  Log The Message
					gfilog_AddLogEntry(ghndl.ToUInt32(), p_nLogLevel, strGroupName, 
						strLogMessage);

					// Only errors add a call-stack listing. It is written at level 2, between
					// start and end marker lines.
					if (p_nLogLevel == GFILOG_TYPE_ERROR)
					{
						gfilog_log_w (ghndl.ToUInt32(), GFILOG_LEVEL_2, GFILOG_TYPE_INFORMATION, 
							System.IntPtr.Zero, 0, "CALL STACK LISTING :", "");

						//  If Error Log Entire Call Stack Ignoring The Current Function
						StackTrace trace = new StackTrace(2);
						// Starting at 2 again leaves out LogEntry and LogError, so the listing
						// begins with the method that reported the error.
						StackFrame[] lstFrames = trace.GetFrames();
						foreach(StackFrame frame in lstFrames)
						{
							string strFrame = "";
							strFrame = frame.GetMethod().ReflectedType.Name
										+ "." + frame.GetMethod().Name;
							gfilog_log_w (ghndl.ToUInt32(), GFILOG_LEVEL_2, GFILOG_TYPE_INFORMATION, 
								System.IntPtr.Zero, 0, strFrame, "");
						}

						gfilog_log_w (ghndl.ToUInt32(), GFILOG_LEVEL_2, GFILOG_TYPE_INFORMATION, 
							System.IntPtr.Zero, 0, "CALL STACK LISTING END.", "");
					}

					//  Close The Log
					gfilog_stop (ghndl.ToUInt32());
				}
			}
		}

		//********************************************************************//
		/// <summary>
		/// GFILOG: Loads A Branding String As A Managed String
		/// </summary>
		private static string LoadBrandingString (int StringID)
		{
			// Any exception yields "". The callers treat "" as a missing branding string and fall
			// back to built-in names.
			try
			{
				// 2048 bytes hold 1024 UTF-16 characters, which matches the 1024 passed as the
				// buffer size. The native return value is not checked; the string is read up to
				// the first null.
				IntPtr pBUFFER = Marshal.AllocHGlobal (2048);
				int nResult = LoadBrandingString (StringID, pBUFFER, 1024);
				string strResult = Marshal.PtrToStringUni (pBUFFER);
				Marshal.FreeHGlobal (pBUFFER);

				return strResult;
			}
			catch (Exception)
			{
			}

			//  No Complex Error Handling
			return "";
		}
	}
}
