/*
 * Writes log entries through the native landetro_log.dll library and names the CSV file from
 * branding strings read from apistrings.dll. The static constructor sets the defaults: the calling
 * assembly's simple name as source, process-wide locking, CSV output with a size limit, and a file
 * name and registry key built from branding values or fixed fallbacks. InitializeLogging may later
 * replace the source and file name. LogInfo, LogWarning and LogError format the text for LogEntry,
 * which opens a native handle, writes the entry prefixed with the calling method, adds a call
 * stack for errors and closes the handle again.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace NorveRio
{
	internal partial class LANDETROLog
	{
		#region External landetro_log.dll

		[DllImport("landetro_log.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)] 
		private extern static void gfilog_stop(UInt32 hndl); 

		[DllImport("landetro_log.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)] 
		private extern static bool gfilog_AddLogEntry(UInt32 phndl, UInt32 EntryType, string strSource, string strMessage);
				
		[DllImport("apistrings.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)] 
		private extern static int LoadBrandingString(int StringID,IntPtr BUFFER,int BUFFERMAX);
                
		#endregion

		#region Private

		private const  int		GFILOG_OUTPUT_NTEVENTS       = 0x01;               
		private const  int		GFILOG_OUTPUT_CSVFILE        = 0x02;                
		private const  int		GFILOG_OUTPUT_USERDEFINED    = 0x04;    
        
		/// <summary>
		/// These six values are passed on every start call in LogEntry; the static constructor
		/// fills them, and InitializeLogging or Source can later replace the source and file name.
		/// </summary>
		private static string	m_strSource;
		private static int		m_nLocking;
		private static string	m_strLogFile;
		private static string	m_strRegistryKey;    
		private static int		m_nOutputType;
		private static int		m_nLogFileLimit;

		/// <summary>
		/// Entry types passed to gfilog_AddLogEntry; LogEntry also tests for the error value to
		/// decide whether to append a call-stack listing.
		/// </summary>
		private const  uint		GFILOG_TYPE_ERROR           = 0x00000000;
		private const  uint		GFILOG_TYPE_WARNING         = 0x00000001;
		private const  uint		GFILOG_TYPE_INFORMATION     = 0x00000002;
        
		private const  int		GFILOG_LEVEL_0              = 0x0000; // show no messages
		private const  int		GFILOG_LEVEL_1              = 0x0001; // show only urgent messages
		private const  int		GFILOG_LEVEL_2              = 0x0002; // show all messages
		private const  int		GFILOG_LEVEL_3              = 0x0003; // show all messages
		private const  uint		GFILOG_LEVEL_REFRESH        = 0xFFFFFFFF; // Will get current setting from LanSS and update internal value
		private const  int		GFILOG_LOCK_NONE            = 0x00;                    
		private const  int		GFILOG_LOCK_THREAD_SAFE     = 0x01; // synchronization between threads only
		private const  int		GFILOG_LOCK_PROCESS_SAFE    = 0x02; // synchronization between processes on same machine
		private const  int		GFILOG_LOCK_NETWORK_SAFE    = 0x03; // synchronization between all clients on all machines

		//LANDETROLog 3.0 options string
		private const  string	RequestWithReg					= "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		private const  string	RequestWithDir					= "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		private const  string	RequestSimple					= "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";
		
		
		//BrandingStrings for location
		private const  int		PRODUCTNAME_EXTRASHORT          = 6;
		private const  int		PRODUCTNAME_MAJORVER            = 8;
		private const  int		PRODUCTNAME_MINORVER            = 9;
		private const  int		PRODUCT_REGISTRY_KEY			=23;


		#endregion	
		
		#region Public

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

		static LANDETROLog()
		{
			m_strSource		= null;
			m_nLocking		= GFILOG_LOCK_PROCESS_SAFE;
			m_strLogFile	= null;
			m_strRegistryKey= null;
			m_nOutputType	= GFILOG_OUTPUT_CSVFILE;
			m_nLogFileLimit = 5242880; // 5 MB
            
			// GetName().ToString() gives a display name such as "ExecutiveReportsUI, Version=...,
			// Culture=..."; cutting at the first comma keeps the simple name, which becomes both
			// the source and part of the log file name.
			string AssembluName = System.Reflection.Assembly.GetCallingAssembly().GetName().ToString();
			AssembluName = AssembluName.Substring(0, AssembluName.IndexOf(","));

			//Initialize source
			m_strSource = AssembluName;

			string CompanyShortName;
			string ProductMajorVer;
			string ProductMinorVer;
			bool LANDETROVersionKeyFound;
			bool LANDETROCompanyShortNameFound;
			
			LANDETROVersionKeyFound=false;
			LANDETROCompanyShortNameFound=false;

			//try to use branding strings from apistrings.dll. If not defined use default values
			CompanyShortName=LoadBrandingString(PRODUCTNAME_EXTRASHORT);
			if(CompanyShortName!="")
			{
				LANDETROCompanyShortNameFound=true;
			}

			ProductMajorVer=LoadBrandingString(PRODUCTNAME_MAJORVER);
			// The version counts as found only when both the short name and the major version are
			// non-empty; if either is missing, the fixed lanss_v9_ name is used.
			if((ProductMajorVer!="")&&(LANDETROCompanyShortNameFound==true))
			{
				LANDETROVersionKeyFound=true;
			}
			
			//Initialize log file (always use LANDETRO product)
			if(LANDETROVersionKeyFound==true)
			{
				ProductMinorVer=LoadBrandingString(PRODUCTNAME_MINORVER);
				// A minor version of "0" is dropped, and any other value is appended with no
				// separator: short name ABC, major 9 and minor 5 give abc_v95_<assembly>.csv after
				// lowercasing, while minor 0 gives abc_v9_<assembly>.csv.
				if(ProductMinorVer!="0")
				{
					ProductMajorVer=ProductMajorVer+ProductMinorVer;
				}
				m_strLogFile=CompanyShortName+"_v"+ProductMajorVer+"_"+AssembluName+".csv";
				m_strLogFile=m_strLogFile.ToLower();
			}
			else
			{
				m_strLogFile="lanss_v9_"+AssembluName+".csv";
			}			
			
			//Initialize registry key (always use LANDETRO product)
			string Loc;
			Loc=LoadBrandingString(PRODUCT_REGISTRY_KEY);
			// Empty when apistrings.dll gives no value, including when it cannot be loaded,
			// because the helper turns any exception into an empty string.
			if(Loc.Length!=0)
			{
				m_strRegistryKey="HKLM\\"+Loc;
			}
			else
			{
				m_strRegistryKey="HKLM\\Software\\LANDETRO\\LNSS9";
			}
		}

		/// <summary>
		/// Null or empty arguments leave the current values unchanged; LogFile is a base name that
		/// gets the same branding prefix, version and .csv suffix as in the static constructor, and
		/// here the whole name is lowercased in both branches.
		/// </summary>
		public static void InitializeLogging(string Source, string LogFile)
		{
			lock(m_strSource)
			{
				if ((Source != null) && (Source.Length > 0))
				{
					m_strSource = Source;
				}
				if ((LogFile != null) && (LogFile.Length > 0))
				{
					//suffix with "_v" + major ver + "_" for LANDETRO use of library
					string CompanyShortName;
					string ProductMajorVer;
					string ProductMinorVer;
					bool LANDETROVersionKeyFound;
					bool LANDETROCompanyShortNameFound;
			
					LANDETROVersionKeyFound=false;
					LANDETROCompanyShortNameFound=false;

					//try to use branding strings from apistrings.dll. If not defined use default values
					CompanyShortName=LoadBrandingString(PRODUCTNAME_EXTRASHORT);
					if(CompanyShortName!="")
					{
						LANDETROCompanyShortNameFound=true;
					}

					ProductMajorVer=LoadBrandingString(PRODUCTNAME_MAJORVER);
					if((ProductMajorVer!="")&&(LANDETROCompanyShortNameFound==true))
					{
						LANDETROVersionKeyFound=true;
					}
			
					//Initialize log file (always use LANDETRO product)
					if(LANDETROVersionKeyFound==true)
					{
						ProductMinorVer=LoadBrandingString(PRODUCTNAME_MINORVER);
						if(ProductMinorVer!="0")
						{
							ProductMajorVer=ProductMajorVer+ProductMinorVer;
						}
						m_strLogFile=CompanyShortName+"_v"+ProductMajorVer+"_"+LogFile+".csv";
					}
					else
					{
						m_strLogFile="lanss_v9_"+LogFile+".csv";
					}
					m_strLogFile=m_strLogFile.ToLower();
				}
			}
		}


		public static void LogInfo(string Message, params object[] Params)
		{
			// With no arguments the message is logged verbatim, so braces in it are harmless; with
			// arguments string.Format applies and throws FormatException if a placeholder index
			// exceeds the arguments given. The warning and error methods work the same way.
			LogEntry(GFILOG_TYPE_INFORMATION, (Params == null || Params.Length == 0) ? Message : string.Format(Message, Params));
		}

		public static void LogWarning(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_WARNING, (Params == null || Params.Length == 0) ? Message : string.Format(Message, Params));
		}

		public static void LogError(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_ERROR, (Params == null || Params.Length == 0) ? Message : string.Format(Message, Params));
		}

		private static void LogEntry(uint p_nLogLevel, string p_strMessage)
		{
			// The static constructor sets both fields to non-null values, so this exit is taken
			// once Source has been set to null, which turns logging off.
			if ((m_strSource == null) || (m_strLogFile == null))
			{
				return;
			}

			// A native handle is opened for each entry with the RequestWithReg options and the six
			// settings, and closed at the end; if opening fails, nothing is written.
			UIntPtr hndl = UIntPtr.Zero;
			// Copied once so the start call and the entry use the same source even if Source
			// changes meanwhile.
			String m_strCurrentSource = m_strSource;
			//log current message and load the administrator setting
			if (gfilog_start_ex_w(ref hndl,						// phndl
						RequestWithReg,			// LANDETROLog options
						m_strCurrentSource,						// szSource
						m_nLocking,								// nLockType
						m_strLogFile,							// nLogFile
						m_strRegistryKey,						// szRegKey
						m_nOutputType,							// nOutputType
						m_nLogFileLimit))						// nLogFileLimit
			{
				//Get the parent method name and type
				System.Reflection.MethodBase ParentMethod = new System.Diagnostics.StackFrame(2).GetMethod();
				String MessageToLog;

				// Frame 2 skips LogEntry and the public wrapper, so the prefix names the real
				// caller: ThreadStart's LogError("Error {0}", msg) becomes
				// "GenerateReportThread.ThreadStart: Error msg".
				MessageToLog = ParentMethod.ReflectedType.Name + "." + ParentMethod.Name + ": "+p_strMessage;
				
				gfilog_AddLogEntry(hndl.ToUInt32(), p_nLogLevel, m_strCurrentSource, MessageToLog);

				//HANDLE ERRORS
				if(p_nLogLevel==GFILOG_TYPE_ERROR)
				{
					gfilog_log_w(hndl.ToUInt32(), (uint)gfilog_level.GFILOG_LEVEL_2, 0, IntPtr.Zero, 0, "CALL STACK LISTING :", "");						

					//use this in order to remove all stack after LANDETROLog
					StackTrace ParentStackAssembly = new StackTrace(2);
					// StackTrace(2) drops the same two logger frames, so the listing starts at the
					// caller and runs outward, one Type.Method line per frame between the header
					// and footer lines.
					StackFrame[] ParentStackAssemblyFrames= ParentStackAssembly.GetFrames();
					foreach (StackFrame Frame in ParentStackAssemblyFrames)
					{
						string temp="";
						temp=Frame.GetMethod().ReflectedType.Name+"."+Frame.GetMethod().Name;
						gfilog_log_w(hndl.ToUInt32(), (uint)gfilog_level.GFILOG_LEVEL_2, 0, IntPtr.Zero, 0, temp, "");
					}

					gfilog_log_w(hndl.ToUInt32(), (uint)gfilog_level.GFILOG_LEVEL_2, 0, IntPtr.Zero, 0, "CALL STACK LISTING END.", "");
				}

				gfilog_stop(hndl.ToUInt32());
			}					
		}

		#endregion
		#region Functions for LANDETROLog3.0.5+ usage with C#

		private static string LoadBrandingString(int StringID)
		{
			//NewString,Buffer,BufferMax
			try
			{
				IntPtr Returnstring = Marshal.AllocHGlobal(2048);//Add a few extra bytes to prevent memory corruption. Marshall won't match a buffer of 256 on return to this buffer of 256 memory size
				LoadBrandingString(StringID,Returnstring,1024);
				// PtrToStringUni reads UTF-16 characters up to the first null, so the result
				// depends on the native call writing a terminated string into the buffer.
				String NewString = Marshal.PtrToStringUni(Returnstring);
				Marshal.FreeHGlobal(Returnstring);
				return (NewString);		
			}
			catch(Exception)
			{
				// Any exception here, such as a missing apistrings.dll, yields an empty string,
				// which the callers treat as "not defined" and answer with their default names and
				// registry key.
				return ("");
			}
		}

		#endregion
	}
}
