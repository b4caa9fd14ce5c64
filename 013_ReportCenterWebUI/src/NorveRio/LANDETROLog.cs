/*
 * Writes log entries through the native landetro_log.dll, naming the log file and registry key
 * from branding strings read from apistrings.dll. The static constructor sets defaults from the
 * calling assembly's name and those strings, and InitializeLogging may later replace the source
 * and file name. LogInfo, LogWarning and LogError format their message and hand it to LogEntry.
 * LogEntry starts a native handle from the shared static settings, writes the entry prefixed with
 * the calling method, adds a call stack for errors, and stops the handle again.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace NorveRio
{
	/// <summary>
	/// LANDETROLog
	/// </summary>
	internal partial class LANDETROLog
	{
		#region Constants

		// From landetro_log library

		private const int GFILOG_OUTPUT_NTEVENTS		 = 0x01;
		private const int GFILOG_OUTPUT_CSVFILE			 = 0x02;
		private const int GFILOG_OUTPUT_USERDEFINED	 = 0x04;
		private const uint GFILOG_TYPE_ERROR					 = 0x00;
		private const uint GFILOG_TYPE_WARNING				 = 0x01;
		private const uint GFILOG_TYPE_INFORMATION		 = 0x02;
		private const int GFILOG_LOCK_NONE									= 0x00;
		private const int GFILOG_LOCK_THREAD_SAFE		= 0x01;
		private const int GFILOG_LOCK_PROCESS_SAFE		= 0x02;
		private const int GFILOG_LOCK_NETWORK_SAFE		= 0x03;
		private const int	GFILOG_LEVEL_0					= 0x0000;
		private const int	GFILOG_LEVEL_1					= 0x0001;
		private const int	GFILOG_LEVEL_2					= 0x0002;
		private const int	GFILOG_LEVEL_3					= 0x0003;
		private const uint GFILOG_LEVEL_REFRESH			= 0xFFFFFFFF;

		/// <summary>
		/// Passed first to the start call in LogEntry; its fields follow the order of the source,
		/// locking, file name, registry key, output type and limit arguments there.
		/// </summary>
		private const string RequestWithReg = "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		private const string RequestWithDir = "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		private const string RequestSimple = "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";

		// From apistrings
		private const int PRODUCTNAME_EXTRASHORT		= 6;
		private const int PRODUCTNAME_MAJORVER			= 8;
		private const int PRODUCTNAME_MINORVER			= 9;

		private const int PRODUCT_REGISTRY_KEY			= 23;

		#endregion

		#region Member Variables

		// LANDETRO Configuration Options
		static string m_strSource = null;
		static int m_nLocking = GFILOG_LOCK_PROCESS_SAFE;
        /// <summary>
        /// Set by the static constructor and replaceable by InitializeLogging; LogEntry writes
        /// nothing while this or the source is null.
        /// </summary>
        static string m_strLogFile;
        static string m_strRegistryKey = null;
		static int m_nOutputType = GFILOG_OUTPUT_CSVFILE;
		/// <summary>
		/// 5 * 1024 * 1024 = 5242880, passed as the CSV Limit field.
		/// </summary>
		static int m_nLogFileLimit = 5 * 1024 * 1024;

		#endregion

		#region Private Methods

		[ DllImport("landetro_log.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode) ]
		private static extern void gfilog_stop(uint hndl);
		[ DllImport("landetro_log.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode) ]
		private static extern Boolean gfilog_AddLogEntry(uint phndl, uint EntryType, string strSource, string strMessage);
		[ DllImport("apistrings.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode) ]
		private static extern int LoadBrandingString(int StringID,IntPtr BUFFER, int BUFFERMAX);

		#endregion 

		#region Properties

		/// <summary>
		/// Shared by every caller in the process; setting it to null makes every later LogEntry
		/// return without writing.
		/// </summary>
		public static string Source
		{
			get	{ return m_strSource; }
			set
			{
				m_strSource = value;
			}
		}

		#endregion
		#region Constructor & Destructor

		/// <summary>
		/// Static constructor
		/// </summary>
		static LANDETROLog()
		{
			// The full name reads "Name, Version=..., Culture=..., PublicKeyToken=...", so cutting
			// at the first comma leaves the simple name, used as the default source and file name
			// suffix.
			String sCallAssembly = System.Reflection.Assembly.GetCallingAssembly().GetName().ToString();
			sCallAssembly = sCallAssembly.Substring(0,sCallAssembly.IndexOf(','));

			m_strSource = sCallAssembly;
			string sPname = LoadBrandingString(PRODUCTNAME_EXTRASHORT);
			string sMajorver = LoadBrandingString(PRODUCTNAME_MAJORVER);
			string sMinorver;
			if(0 != sPname.Length && 0 != sPname.Length)
			{
				sMinorver = LoadBrandingString(PRODUCTNAME_MINORVER);
				// A minor version of "0" is dropped, so major "9" gives "_v9", while minor "1"
				// gives "_v91".
				if("0" != sMinorver)
				{
					sMajorver += sMinorver;
				}
				// E.g. product "Abc", version "91" and assembly "Report" give
				// "abc_v91_report.csv".
				m_strLogFile = sPname+"_v"+sMajorver+"_"+sCallAssembly+".csv";
                m_strLogFile = m_strLogFile.ToLower();

			}else{
				// An empty product name, which LoadBrandingString also returns when the native
				// call throws, lands here; this name keeps the assembly name's case.
				m_strLogFile = "lanss_v9_"+sCallAssembly+".csv";
			}

			String sKey = LoadBrandingString(PRODUCT_REGISTRY_KEY);
			if(sKey.Length != 0)
			{
				// The resulting string is passed as the registry argument of every start call.
				m_strRegistryKey = "HKLM\\"+sKey;
			}
			else
			{
				m_strRegistryKey = @"HKLM\Software\LANDETRO\LNSS9";
			}

		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Initialize Logging
		/// </summary>
		/// <param name="Source"></param>
		/// <param name="LogFile"></param>
		static public void InitializeLogging(string Source, string LogFile)
		{	
			lock(m_strSource){
				// Null or empty arguments keep the current value, so a caller can change just one
				// of the two.
				if(!(null == Source || 0 == Source.Length))
				{
					m_strSource = Source;
				}
				if(!(null == LogFile || 0 == LogFile.Length))
				{
					String sPname = LoadBrandingString(PRODUCTNAME_EXTRASHORT);
					String sMajorver = LoadBrandingString(PRODUCTNAME_MAJORVER);
					String sMinorver;
					if(0 != sPname.Length && 0 != sPname.Length)
					{
						sMinorver = LoadBrandingString(PRODUCTNAME_MINORVER);
						if("0" != sMinorver)
						{
							sMajorver += sMinorver;
						}
						// LogFile takes the place of the assembly name; MainForm's "reporting"
						// gives "lanss_v9_reporting.csv" in the else branch.
						m_strLogFile = sPname + "_v" + sMajorver + "_" + LogFile + ".csv";
					}else{
						m_strLogFile = "lanss_v9_" + LogFile+".csv";
					}
					m_strLogFile = m_strLogFile.ToLower();
				}
			}
		}
		
		/// <summary>
		/// Log an information message
		/// </summary>
		/// <param name="Message"></param>
		/// <param name="Params"></param>
		static public void LogInfo(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_INFORMATION, String.Format(Message, Params));
		}

		/// <summary>
		/// Log a warning message
		/// </summary>
		/// <param name="Message"></param>
		/// <param name="Params"></param>
		static public void LogWarning(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_WARNING, String.Format(Message, Params));
		}
		
		/// <summary>
		/// Log an error message
		/// </summary>
		/// <param name="Message"></param>
		/// <param name="Params"></param>
		static public void LogError(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_ERROR, String.Format(Message, Params));
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Log an entry to the log file
		/// </summary>
		/// <param name="EntryType"></param>
		/// <param name="Message"></param>
		static private void LogEntry(uint p_nLogLevel, string p_strMessage)
		{
		

			// Ensure log file was specified
			if( (null == m_strSource) || (null == m_strLogFile) )
				return;

			// Open file for appending and write to file
			UIntPtr phndl = UIntPtr.Zero;
			// Each entry starts and stops its own handle, so settings changed by InitializeLogging
			// apply from the next entry on.
			String source = m_strSource;

			// Nothing is written when the start call returns false. Frame 2 skips LogEntry and the
			// public wrapper, so LogError called from MainForm's constructor gives the prefix
			// "MainForm..ctor: ".
			if (gfilog_start_ex_w(out phndl, RequestWithReg, source, m_nLocking, m_strLogFile, m_strRegistryKey ,m_nOutputType, m_nLogFileLimit))
			{
				// Get stack frame of calling method
				MethodBase MB = new StackFrame(2).GetMethod();

				// Prepare full message 
				string FullMessage = MB.ReflectedType.Name + "." + MB.Name + ": " + p_strMessage;

				// Add the entry
				gfilog_AddLogEntry(phndl.ToUInt32(), p_nLogLevel, source, FullMessage);

				if (p_nLogLevel == GFILOG_TYPE_ERROR)
				{
					gfilog_log_w(phndl.ToUInt32(), GFILOG_TYPE_INFORMATION, (uint)0x00000000, System.IntPtr.Zero, (uint)0x0, "CALL STACK LISTING :", "" ); 
					
					// The listing begins at the method that asked to log and runs out to the
					// outermost frame, each frame written as an information entry.
					StackTrace st = new StackTrace(2);
					StackFrame[] frames = st.GetFrames();
					
					foreach (StackFrame sFrame in frames)
					{
						string sDbgString = "";
						sDbgString = sFrame.GetMethod().ReflectedType.Name + "." + sFrame.GetMethod().Name;
						gfilog_log_w(phndl.ToUInt32(), GFILOG_TYPE_INFORMATION, (uint)0x00000000, System.IntPtr.Zero, (uint)0x0, sDbgString, "" ); 
					}
					gfilog_log_w(phndl.ToUInt32(), GFILOG_TYPE_INFORMATION, (uint)0x00000000, System.IntPtr.Zero, (uint)0x0, "CALL STACK LISTING END.", "" ); 
				}

				gfilog_stop(phndl.ToUInt32());
			}

		}

		///<summary>Load a string from the string utils DLL.</summary>
		static string LoadBrandingString(int StringID) 
		{ 
			try 
			{ 
				// 2048 bytes hold 1024 UTF-16 characters, matching the BUFFERMAX passed next;
				// PtrToStringUni reads up to the first null character.
				IntPtr ip = Marshal.AllocHGlobal( 2048 ); 

				LoadBrandingString(StringID,ip, 1024); 
				
				string str = Marshal.PtrToStringUni(ip); 
				Marshal.FreeHGlobal(ip); 
				return str;
			} 
			catch (Exception) 
			{ 
				// Any failure, such as apistrings.dll not loading, yields "", which callers treat
				// as no branding string and fall back to their defaults.
				return ""; 
			} 
		}

		#endregion
	}

	
}
