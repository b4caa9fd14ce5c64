using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace NorveRio 
{
	internal partial class LANDETROLog
	{
		/// <summary>
		/// Define supported output type
		/// </summary>
		private const int GFILOG_OUTPUT_NTEVENTS		= 0x01; //Output will be diverged to NT Event log
		private const int GFILOG_OUTPUT_CSVFILE		= 0x02; //Output will be diverged to CSV file
		private const int GFILOG_OUTPUT_USERDEFINED	= 0x04; //Output will be diverged to user defined printout callback function
		/// <summary>
		/// Define supported entry types
		/// </summary>
		private const uint GFILOG_TYPE_ERROR		= 0;	//Defines ERROR entry
		private const uint GFILOG_TYPE_WARNING		= 1;	//Defines WARNING entry
		private const uint GFILOG_TYPE_INFORMATION	= 2;	//Defines INFORMATION entry
		/// <summary>
		/// Defines logging level
		/// </summary>
		private const int GFILOG_LEVEL_0			= 0;
		private const int GFILOG_LEVEL_1			= 1;
		private const int GFILOG_LEVEL_2			= 2;
		private const int GFILOG_LEVEL_3			= 3;
		private const uint GFILOG_LEVEL_REFRESH		= 0xFFFFFFFF;
		/// <summary>
		///  Defines locking method
		/// </summary>
		private const int GFILOG_LOCK_NONE					= 0x00; //Locking is disabled
		private const int GFILOG_LOCK_THREAD_SAFE			= 0x01; //Acquire ownership of a mutual-exclusion object in the single program
		private const int GFILOG_LOCK_PROCESS_SAFE			= 0x02; //enables the calling process to share a mutual-exclusion object that can be opened by other processes
		private const int GFILOG_LOCK_NETWORK_SAFE			= 0x03; //Creates (or opens) a named object and grants the calling process mutually exclusive access
		/// <summary>
		/// Defines which information is required on ConnectorInitialize call
		/// </summary>
		private const string RequestWithReg		= "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		private const string RequestWithDir		= "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		private const string RequestSimple		= "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";
		/// <summary>
		/// Defines string IDs from the Branding resources
		/// </summary>
		private const int PRODUCTNAME_EXTRASHORT    = 6;
		private const int PRODUCTNAME_MAJORVER		= 8;
		private const int PRODUCTNAME_MINORVER		= 9;
		private const int PRODUCT_REGISTRY_KEY		= 23;
		/// <summary>
		/// Private member
		/// </summary>
		private static string m_strSource;
		private static int	m_nLocking;
		private static string m_strLogFile;
		private static string m_strRegistryKey;
		private static int m_nOutputType;
		private static int m_nLogFileLimit;

		/// <summary>
		/// Stops landetro_log.dll connector
		/// </summary>
		[DllImport("landetro_log.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern void gfilog_stop( uint hndl );

		/// <summary>
		/// Adds new log entry using LANDETROLog connector
		/// </summary>
		[DllImport("landetro_log.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern bool  gfilog_AddLogEntry(  uint phndl,
			uint EntryType,
			string strSource,
			string strMessage );

		/// <summary>
		/// Loads LanSurveyor Branding string by ID
		/// </summary>
		[DllImport("apistrings.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int LoadBrandingString(int StringID, IntPtr BUFFER, int BUFFERMAX);
		
		public static string Source
		{
			get
			{
				return m_strSource;
			}
			set
			{
				m_strSource = value;
			}
		}

		/// <summary>
		/// Static constructor initializes static fields
		/// </summary>
		static LANDETROLog() 
		{
			// SOURCE will be set to caller assembly name
			m_strSource = null;
			// Defaults: locking shared between processes, CSV output only, and a CSV limit of
			// 5*1024*1024 = 5,242,880.
			m_nLocking  = GFILOG_LOCK_PROCESS_SAFE;
			m_strLogFile= null;
			m_strRegistryKey = null;
			m_nOutputType = GFILOG_OUTPUT_CSVFILE;
			m_nLogFileLimit = 5*1024*1024;

			string strAssemblyName;
			// A display name reads "Name, Version=..., Culture=..., PublicKeyToken=...", so
			// cutting at the first comma leaves only the simple name, which becomes the source and
			// part of the log file name.
			strAssemblyName = Assembly.GetCallingAssembly().GetName().ToString();
			strAssemblyName = strAssemblyName.Substring(0, strAssemblyName.IndexOf(","));
			m_strSource = strAssemblyName;

			//Get product information
			string strName;
			string strVersion;
			strName		= LoadBrandingString(PRODUCTNAME_EXTRASHORT);
			strVersion	= LoadBrandingString(PRODUCTNAME_MAJORVER);

			// A branding lookup that throws returns an empty string, which leads to the fixed
			// lanss_v9 name below.
			if (0 != strName.Length && 0 != strName.Length)
			{
				//Create log file name
				string strMinorVer;
				strMinorVer	= LoadBrandingString(PRODUCTNAME_MINORVER);
				
				// A minor version of "0" is left out. Name "Abc", major "9" and minor "1" give
				// "abc_v91_<assembly>.csv", while minor "0" gives "abc_v9_<assembly>.csv".
				if ("0" != strMinorVer)
				{
					strVersion += strMinorVer;
				}

				m_strLogFile = strName + "_v" + strVersion + "_" + strAssemblyName + ".csv";
				m_strLogFile = m_strLogFile.ToLower();
			}
			else
			{
				m_strLogFile = "lanss_v9_" + strAssemblyName + ".csv";
			}

			//Load Product Registry Key
			string strRegKey;
			strRegKey		= LoadBrandingString(PRODUCT_REGISTRY_KEY);
			if (0 != strRegKey.Length)
			{
				// The branding key has no hive, so HKLM is prefixed here. This value is passed as
				// %Product Registry in RequestWithReg.
				m_strRegistryKey = @"HKLM\" + strRegKey;
			}
			else
			{
				//Default key
				m_strRegistryKey = @"HKLM\Software\LANDETRO\LNSS9";
			}
		}

		/// <summary>
		/// A null or empty argument keeps the current value, so source and file can be changed
		/// separately. LogFile is a base name; the product prefix, version and .csv are added
		/// around it.
		/// </summary>
		public static void InitializeLogging(string Source, string LogFile)
		{
			lock(m_strSource)
			{
				if ( null != Source && 0 != Source.Length )
				{
					m_strSource = Source;
				}
				if ( null != LogFile && 0 != LogFile.Length )
				{
					//Create log file name
					string strName;
					string strVersion;
					strName		= LoadBrandingString(PRODUCTNAME_EXTRASHORT);
					strVersion	= LoadBrandingString(PRODUCTNAME_MAJORVER);
					if ( 0 != strName.Length && 0 != strName.Length )
					{
						string strMinorVer;
						strMinorVer	= LoadBrandingString(PRODUCTNAME_MINORVER);
				
						if ( "0" != strMinorVer )
						{
							strVersion += strMinorVer;
						}
						m_strLogFile = strName + "_v" + strVersion + "_" + LogFile + ".csv";
					}
					else
					{
						m_strLogFile = "lanss_v9_" + LogFile + ".csv";
					}
					m_strLogFile = m_strLogFile.ToLower();
				}
			}
		}

		/// <summary>
		/// string.Format runs before any logging check, so a bad format string or too few Params
		/// throws to the caller instead of being logged.
		/// </summary>
		public static void LogInfo(string Message, params object[] Params)
		{
			string strMessage = string.Format(Message, Params);
			LogEntry(GFILOG_TYPE_INFORMATION, strMessage);
		}
		public static void LogWarning(string Message, params object[] Params)
		{
			string strMessage = string.Format(Message, Params);
			LogEntry(GFILOG_TYPE_WARNING, strMessage);
		}
		public static void LogError(string Message, params object[] Params)
		{
			string strMessage = string.Format(Message, Params);
			LogEntry(GFILOG_TYPE_ERROR, strMessage);
		}

		/// <summary>
		/// Call only through LogInfo, LogWarning or LogError, because the stack offsets below skip
		/// exactly this method and one wrapper. Nothing is written while the source or log file
		/// name is null.
		/// </summary>
		private static void LogEntry(uint p_nLogLevel, string p_strMessage)
		{
			if ( null != m_strSource && null != m_strLogFile )
			{
				UIntPtr hnd = UIntPtr.Zero;

				string strComponent = m_strSource;

				// The connector is started and stopped for every entry, so no handle outlives a
				// call. The values after the component follow the placeholder order of
				// RequestWithReg.
				if ( gfilog_start_ex_w(
					ref hnd,
					RequestWithReg,
					strComponent,
					m_nLocking,
					m_strLogFile,
					m_strRegistryKey,
					m_nOutputType,
					m_nLogFileLimit
					)
					)
				{
					//Get current calling method name
					MethodBase oMethod = new System.Diagnostics.StackFrame(2).GetMethod();
					// Frame 2 is the method that called the Log wrapper, and its class and name
					// prefix the message.
					string strJustAMessage = oMethod.ReflectedType.Name + "." + oMethod.Name + ": " + p_strMessage;

					gfilog_AddLogEntry( hnd.ToUInt32(), p_nLogLevel, strComponent, strJustAMessage );
					// Errors also get the caller's stack, one INFORMATION entry per frame, between
					// a start marker and an end marker.
					if (p_nLogLevel == GFILOG_TYPE_ERROR)
					{
						gfilog_log_w(hnd.ToUInt32(),GFILOG_TYPE_INFORMATION,0,IntPtr.Zero,0,"CALL STACK LISTING :","");
						System.Diagnostics.StackTrace oST = new System.Diagnostics.StackTrace(2);
						System.Diagnostics.StackFrame[] aFrames = oST.GetFrames();
						foreach(System.Diagnostics.StackFrame oFrame in aFrames)
						{
							string strMethod = "";
							strMethod = oFrame.GetMethod().ReflectedType.Name + "." + oFrame.GetMethod().Name;
							gfilog_log_w(hnd.ToUInt32(),GFILOG_TYPE_INFORMATION,0,IntPtr.Zero,0, strMethod,"");
						}
						gfilog_log_w(hnd.ToUInt32(),GFILOG_TYPE_INFORMATION,0,IntPtr.Zero,0,"CALL STACK LISTING END.","");
					}
					// Stop only follows a successful start. When start fails, the entry is dropped
					// without any report.
					gfilog_stop( hnd.ToUInt32() );
				}
			}
		}

		private static string LoadBrandingString(int StringID)
		{
			try
			{
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(2048);
				// The size is given in characters: 1024 UTF-16 characters fill the 2048-byte
				// buffer.
				LoadBrandingString(StringID,buffer,1024);
				String strVersion = Marshal.PtrToStringUni(buffer);
				System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
				return strVersion;
			}
			catch(Exception)
			{
				// Any exception here yields an empty string, and callers then fall back to the
				// default names and key.
				return "";
			}
		}
	}
}
