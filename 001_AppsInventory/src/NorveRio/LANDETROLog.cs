using System;

namespace NorveRio
{
	/// <summary>
	/// Helper class for logging. It uses UMG library (landetro_log.dll)
	/// </summary>
	internal partial class LANDETROLog
	{
		#region Log output type value
		private const int GFILOG_OUTPUT_NTEVENTS		= 0x00000001;	// windows/nt event log
		private const int GFILOG_OUTPUT_CSVFILE			= 0x00000002;	// csv filename file
		private const int GFILOG_OUTPUT_USERDEFINED		= 0x00000004;	// user defined callback function
		#endregion

		#region Log entries type
		private const uint GFILOG_TYPE_ERROR			= 0x00000000;
		private const uint GFILOG_TYPE_WARNING			= 0x00000001;
		private const uint GFILOG_TYPE_INFORMATION		= 0x00000002;
		#endregion

		#region VLog levels defines (if less than file set level, no log done)
		private const int GFILOG_LEVEL_0				= 0;
		private const int GFILOG_LEVEL_1				= 1;
		private const int GFILOG_LEVEL_2				= 2;
		private const int GFILOG_LEVEL_3				= 3;
		#endregion

		#region Log levels configuration refresh rate
		private const uint GFILOG_LEVEL_REFRESH			= 0xffffffff;
		#endregion

		#region Log locking mode
		private const int GFILOG_LOCK_NONE				= 0;
		private const int GFILOG_LOCK_THREAD_SAFE		= 1;
		private const int GFILOG_LOCK_PROCESS_SAFE		= 2;
		private const int GFILOG_LOCK_NETWORK_SAFE		= 3;
		#endregion

		// Different extension requests based on if product uses registry or directory
		// and the what extended features are desired
		private const string RequestWithReg = "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		private const string RequestWithDir = "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		private const string RequestSimple = "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";

		#region Brand cfg product name constant
		private const int PRODUCTNAME_EXTRASHORT	= 6;
		private const int PRODUCTNAME_MAJORVER		= 8;
		private const int PRODUCTNAME_MINORVER		= 9;
		private const int PRODUCT_REGISTRY_KEY		= 23;
		#endregion

		#region Private Attributes
		private static string m_strSource			= null;
		private static int m_nLocking				= GFILOG_LOCK_PROCESS_SAFE;
		private static string m_strLogFile			= null;
		private static string m_strRegistryKey		= null;
		private static int m_nOutputType			= GFILOG_OUTPUT_CSVFILE;
		private static int m_nLogFileLimit			= 5*1024*1024;
		#endregion

		/// <summary>
		/// Public property for specific getting and setting of m_strSource.
		/// </summary>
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

		#region Static Class Constructor
			static LANDETROLog()
		{
			string strName;

			// The assembly full name has the form "Name, Version=..., Culture=...,
			// PublicKeyToken=...", so cutting at the first comma leaves only the simple name,
			// which becomes the default log source and part of the file name.
			strName = System.Reflection.Assembly.GetCallingAssembly().GetName().ToString();
			strName = strName.Substring(0, strName.IndexOf(","));
			m_strSource = strName;

			string strProductExtraShort = LoadBrandingString(PRODUCTNAME_EXTRASHORT);
			string strProductMajorVer = LoadBrandingString(PRODUCTNAME_MAJORVER);
			// A branding string that cannot be loaded comes back empty rather than null, so the
			// Length checks never see null here.
			if(0 != strProductExtraShort.Length && 0 != strProductMajorVer.Length)
			{
				// Check if minor version number needed
				string strProductMinorVer = LoadBrandingString(PRODUCTNAME_MINORVER);
				// A minor version of "0" is left out, so major 9 and minor 0 give "_v9_", while
				// minor 5 gives "_v95_".
				if("0" != strProductMinorVer)
				{
					strProductMajorVer += strProductMinorVer;
				}

				// Concatenate product parts into string
				m_strLogFile = strProductExtraShort + "_v" + strProductMajorVer + "_" + strName + ".csv";
				// Lower-casing keeps the name identical however the branding strings are cased, so
				// every run writes to one file.
				m_strLogFile = m_strLogFile.ToLower();
			}
			else
			{
				// Assume current LANSS product
				m_strLogFile = "lanss_v9_" + strName + ".csv";
			}

			string strRegKey = LoadBrandingString(PRODUCT_REGISTRY_KEY);
			if (0 != strRegKey.Length)
			{
				// The branding value is taken as relative to the local machine hive and only gets
				// the "HKLM\" prefix here.
				m_strRegistryKey = @"HKLM\" + strRegKey;
			}
			else
			{
				// Default registry key
				m_strRegistryKey = @"HKLM\Software\LANDETRO\LNSS9";
			}
		}
		#endregion
	
		#region Driver Initialization Method, Must Call Before Invoking any LogXXX Methods
			/// <summary>
			/// Driver Initialization Method, Must Call Before Invoking any LogXXX Methods
			/// </summary>
			/// <param name="Source">Name of calling plugin</param>
			/// <param name="LogFile">Full pathed name of log file to create</param>
			/// <returns></returns>
			public static void InitializeLogging(string Source, string LogFile)
		{
			string strProductExtraShort;
			string strProductMajorVer;
			string strProductMinorVer;
			// The lock object is the source string held on entry. Source is replaced inside the
			// lock, so later callers lock a different object, and two calls that start at
			// different times do not exclude each other.
			string strLockSource = m_strSource;
			
			System.Threading.Monitor.Enter(strLockSource);
    		try
		    {
			    // A null or empty argument keeps the current value, so the method can change the
			    // source alone or the file alone.
			    if(null != Source && 0 != Source.Length)
			    {
				    m_strSource = Source;
			    }
			    if(null != LogFile && 0 != LogFile.Length)
			    {
				    strProductExtraShort = LoadBrandingString(PRODUCTNAME_EXTRASHORT);
				    strProductMajorVer = LoadBrandingString(PRODUCTNAME_MAJORVER);
				    if(0 != strProductExtraShort.Length && 0 != strProductMajorVer.Length)
				    {
					    // Check if minor version number needed
					    strProductMinorVer = LoadBrandingString(PRODUCTNAME_MINORVER);
					    if("0" != strProductMinorVer)
					    {
						    strProductMajorVer += strProductMinorVer;
					    }

					    // Concatenate product parts into string
					    m_strLogFile = strProductExtraShort + "_v" + strProductMajorVer + "_" + LogFile + ".csv";
				    }
				    else
				    {
					    // Assume current LANSS product
					    m_strLogFile = "lanss_v9_" + LogFile + ".csv";
				    }
				    m_strLogFile = m_strLogFile.ToLower();
			    }
		    }
		    finally
		    {
			    System.Threading.Monitor.Exit(strLockSource);
		    }    
		}
		#endregion

		#region Methods For Obtaining/Using Handle To Logging Library
			[System.Runtime.InteropServices.DllImport("landetro_log.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private extern static void gfilog_stop(uint hndl);

			[System.Runtime.InteropServices.DllImport("landetro_log.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private extern static bool gfilog_AddLogEntry(uint phndl, uint EntryType, string strSource, string strMessage);
		#endregion
		
		#region Members For Obtaining Branding Strings From LSPro Via The "ApiStrings" C DLL
		[System.Runtime.InteropServices.DllImport("apistrings.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static int LoadBrandingString(int StringID, IntPtr BUFFER, int BUFFERMAX);
		
		private static string LoadBrandingString(int StringID)
		{
			IntPtr istrBrandString;
			string strBrandString;
			const int sBufferSize = 1024;
			try
			{
				// The buffer size is given to the native call in characters, and each UTF-16
				// character takes two bytes, so 1024 characters need 2048 bytes.
				istrBrandString = System.Runtime.InteropServices.Marshal.AllocHGlobal(sBufferSize*2);
				LoadBrandingString(StringID, istrBrandString, sBufferSize);
				strBrandString = System.Runtime.InteropServices.Marshal.PtrToStringUni(istrBrandString);
				// The free is inside the try, so if the read throws, the buffer is not released
				// and the result is an empty string.
				System.Runtime.InteropServices.Marshal.FreeHGlobal(istrBrandString);
			}
			catch(Exception)
			{
				strBrandString = "";
			}
			return strBrandString;
		}
		#endregion
			
		#region Logging Methods
		/// <summary>
		/// Log method for informational messages
		/// </summary>
		/// <param name="Message">Message to output to log</param>
		/// <param name="Params">Any parameters that need to be substituted into Message's 
		/// format string</param>
		public static void	LogInfo(string Message, params object[] Params)
		{
			// string.Format throws FormatException when Message has a placeholder with no matching
			// parameter, and that happens before anything is written.
			LogEntry(GFILOG_TYPE_INFORMATION, string.Format(Message, Params));
		}

		/// <summary>
		/// Log method for warning messages
		/// </summary>
		/// <param name="Message">Message to output to log</param>
		/// <param name="Params">Any parameters that need to be substituted into Message's 
		/// format string</param>
		public static void	LogWarning(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_WARNING, string.Format(Message, Params));
		}

		/// <summary>
		/// Log method for error messages.  These messages will also include a call stack in the
		/// log, to provide a little more detail about what's going on (this may not be as helpful
		/// as some would like, since disassemblers do exist)
		/// </summary>
		/// <param name="Message">Message to output to log</param>
		/// <param name="Params">Any parameters that need to be substituted into Message's 
		/// format string</param>
		public static void	LogError(string Message, params object[] Params)
		{
			LogEntry(GFILOG_TYPE_ERROR, string.Format(Message, Params));
		}

		/// <summary>
		/// Logging method for all messages.  Obtains unique handle for each message to log to the
		/// CSV file for our source, formats message, and saves it to the file.
		/// </summary>
		/// <param name="p_nLogLevel">Type of message being logged to the csv file, must be one of the
		/// valid type constants</param>
		/// <param name="p_strMessage">The message to save to the csv file</param>
		private static void LogEntry(uint p_nLogLevel, string p_strMessage)
		{
			UIntPtr lHandle;
			string strSource;
			
			// Logging is silently skipped while either the source or the file name is null.
			if (null != m_strSource && null != m_strLogFile)
			{
				lHandle = UIntPtr.Zero;
				strSource = m_strSource;
				// Get a logging "handle" which is passed into all subsequent methods
				if (gfilog_start_ex_w(ref lHandle, RequestWithReg, strSource, m_nLocking, m_strLogFile,
										m_strRegistryKey, m_nOutputType, m_nLogFileLimit))
				{
					string strLogMsg;
					
					// Get the calling method and string reprensentation
					System.Diagnostics.StackFrame oStackFrame = new System.Diagnostics.StackFrame(2);
					System.Reflection.MethodBase oMethod = oStackFrame.GetMethod();

					// Format log message
					strLogMsg =
						oMethod.ReflectedType.Name + "." + oMethod.Name + ": " + p_strMessage;

					// Log the msg type and content to csv file for our product (source)
					gfilog_AddLogEntry(lHandle.ToUInt32(), p_nLogLevel, strSource, strLogMsg);
				
					// For errors, we print the stack trace as well
					if (GFILOG_TYPE_ERROR == p_nLogLevel)
					{
						gfilog_log_w(lHandle.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0, System.IntPtr.Zero, 0, "CALL STACK LISTING :", "");

						// The same depth of 2 starts the stack listing at the caller, so the
						// logging methods themselves are not listed.
						System.Diagnostics.StackTrace oStackTrace = new System.Diagnostics.StackTrace(2);
						System.Diagnostics.StackFrame[] oFrames = oStackTrace.GetFrames();
						foreach(System.Diagnostics.StackFrame frame in oFrames)
						{
							string strMsg = "";
							// ReflectedType can be null for some frames, such as dynamic methods,
							// which would make this line throw while error details are being
							// logged.
							strMsg = (frame.GetMethod()).ReflectedType.Name + "." + (frame.GetMethod()).Name;
							gfilog_log_w(lHandle.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0, System.IntPtr.Zero, 0, strMsg, "");
						}

						// Log that call stack is done being recorded
						gfilog_log_w(lHandle.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0, System.IntPtr.Zero, 0, "CALL STACK LISTING END.", "");
					}

					// Clean Up
					gfilog_stop(lHandle.ToUInt32());
				}

			}
		}
		#endregion

	}
}
