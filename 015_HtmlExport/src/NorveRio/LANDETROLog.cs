/*
 * Wraps a native logging library to provide static, process-wide logging to a CSV file. The static
 * constructor takes a default source from the calling assembly's name, and builds the log file
 * name and registry path from branding strings loaded through a second native library, with fixed
 * names when those strings come back empty. InitializeLogging can later replace the source and log
 * file name. Each LogInfo, LogWarning or LogError call opens a native handle, writes one entry
 * prefixed with the caller's type and method, adds a call-stack listing for errors, and closes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;


namespace NorveRio
{
	internal class LANDETROLog
	{

		#region Constants (Library values -- Need to stay in sync with [C-DLL] log.h  )


		private const int GFILOG_OUTPUT_NTEVENTS =				0x00000001;
		private const int GFILOG_OUTPUT_CSVFILE =				0x00000002;
		private const int GFILOG_OUTPUT_USERDEFINED =			0x00000004;

		private const uint GFILOG_TYPE_ERROR =				   0x00000000;
		private const uint GFILOG_TYPE_WARNING =				0x00000001;
		private const uint GFILOG_TYPE_INFORMATION =			0x00000002;

		private const int GFILOG_LEVEL_0 =					   0x00000000;
		private const int GFILOG_LEVEL_1 =					   0x00000001;
		private const int GFILOG_LEVEL_2 =					   0x00000002;
		private const int GFILOG_LEVEL_3 =					   0x00000003;

		private const uint GFILOG_LEVEL_REFRESH =				0xFFFFFFFF;

		private const int GFILOG_LOCK_NONE =					   0x00000000;
		private const int GFILOG_LOCK_THREAD_SAFE =			   0x00000001;
		private const int GFILOG_LOCK_PROCESS_SAFE =			   0x00000002;
		private const int GFILOG_LOCK_NETWORK_SAFE =			   0x00000003;

        /// <summary>
        /// RequestWithReg, the request passed on every start call, names the fields in the order
        /// gfilog_start_ex_w receives them after the request: source, locking, log file, registry
        /// key, output type and size limit.
        /// </summary>
        const String RequestWithReg = "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		const String RequestWithDir = "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		const String RequestSimple =  "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";


		#endregion

		#region Constants (API calls)

        /// <summary>
        /// String IDs passed to LoadBrandingString to fetch product naming values.
        /// </summary>
        private const Int32 PRODUCTNAME_EXTRASHORT =			6;
		private const Int32 PRODUCTNAME_MAJORVER =				8;
		private const Int32 PRODUCTNAME_MINORVER =				9;
		private const Int32 PRODUCT_REGISTRY_KEY =				23;

		#endregion

		#region DLL Methods referenced

		/// <summary>
		/// The start call fills a handle by reference; later calls receive it through
		/// UIntPtr.ToUInt32, which throws OverflowException if the handle value does not fit in 32
		/// bits.
		/// </summary>
		[DllImport("landetro_log.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern bool gfilog_start_ex_w(ref UIntPtr pphndl, String strRequest, String strSource, int nLocking, String strLogFile, String strRegistryKey, int nOutputType, int nLogFileLimit);

		[DllImport("landetro_log.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern bool gfilog_log_w(uint phndl, uint EntryType, uint ErrorNo, IntPtr Buffer, uint BufferSize, String Index, String Message);
		
		[DllImport("landetro_log.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern void gfilog_stop(uint hndl);

		[DllImport("landetro_log.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool gfilog_AddLogEntry(uint phndl, uint EntryType, String strSource, String strMessage);

		[DllImport("apistrings.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		private static extern int LoadBrandingString(
			int StringID, IntPtr BUFFER, int BUFFERMAX
			);
		#endregion

		#region Member Variables

		private static String m_strSource = null;
		private static Int32 m_nLocking = GFILOG_LOCK_PROCESS_SAFE;
		private static String m_strLogFile = null;
		private static String m_strRegistryKey = null;
		private static Int32 m_nOutputType = GFILOG_OUTPUT_CSVFILE;
		/// <summary>
		/// 5242880 is 5 x 1024 x 1024; it is passed as the CSV size limit on every start call.
		/// </summary>
		private static Int32 m_nLogFileLimit = 5242880;
		/// <summary>
		/// Serializes InitializeLogging only; LogEntry reads these static fields without taking the
		/// lock.
		/// </summary>
		private static readonly Object m_objInitLock = new Object();

		#endregion

        public static String Source
        {
            set { m_strSource = value; }
            get { return m_strSource; }
        }

		static LANDETROLog()
		{
            // Take the current assembly name for use as our source
            String strSource = System.Reflection.Assembly.GetCallingAssembly().GetName().ToString();
            strSource = strSource.Substring(0, strSource.IndexOf(","));
            m_strSource = strSource;

            // Now attempt to load the branding for the source name ie $LNSS_v9_scanpc.csv
            String strProductExtShort = LoadBrandingString(PRODUCTNAME_EXTRASHORT);
            String strProductMajorVer = LoadBrandingString(PRODUCTNAME_MAJORVER);
            String strProductMinorVer;

            // With branding, the name is the short product string + "_v" + major version, then the
            // minor version unless it is "0", then "_" + source, all lowercased; for example
            // "abc", "9", "1" and HtmlExport give abc_v91_htmlexport.csv. The fallback name here
            // keeps the source's letter case.
            if (0 != strProductExtShort.Length && 0 != strProductExtShort.Length)
            {
                strProductMinorVer = LoadBrandingString(PRODUCTNAME_MINORVER);
                if ("0" != strProductMinorVer) strProductMajorVer += strProductMinorVer;

                m_strLogFile = String.Concat(strProductExtShort,"_v",strProductMajorVer,"_", strSource, ".csv");
                m_strLogFile = m_strLogFile.ToLower();
            }
            else
                m_strLogFile = "lanss_v9_" + strSource + ".csv";

            // Log file registry details
            String strRegistryKey = LANDETROLog.LoadBrandingString(PRODUCT_REGISTRY_KEY);
            
            // A non-empty branding key is prefixed with HKLM\ so that it names a key under the
            // local machine hive.
            if (0 != strRegistryKey.Length)
                m_strRegistryKey = "HKLM\\" + strRegistryKey;
            else
                m_strRegistryKey = "HKLM\\Software\\LANDETRO\\LNSS9";

		}

        
		/// <summary>
		/// A null or empty argument leaves the current value in place. LogFile becomes the middle
		/// part of the file name, built with the same branding rule as the static constructor; here
		/// both branches are lowercased afterwards.
		/// </summary>
		static public void InitializeLogging(String Source, String LogFile)
		{
			lock (m_objInitLock)
			{
                if ((null != Source) && (0 != Source.Length)) m_strSource = Source;

				if ((null != LogFile) && (0 != LogFile.Length))
				{
					// Attempt to load the branding for the source name ie $LNSS_v9_scanpc.csv
					String strProductExtShort = LANDETROLog.LoadBrandingString(PRODUCTNAME_EXTRASHORT);
					String strProductMajorVer = LANDETROLog.LoadBrandingString(PRODUCTNAME_MAJORVER);
					String strProductMinorVer;
					if ((0 != strProductExtShort.Length) && (0 != strProductExtShort.Length))
					{
						strProductMinorVer = LANDETROLog.LoadBrandingString(PRODUCTNAME_MINORVER);
						if ("0" != strProductMinorVer) strProductMajorVer += strProductMinorVer;
						m_strLogFile = strProductExtShort + "_v" + strProductMajorVer + "_" + LogFile + ".csv";
					}
					else
						m_strLogFile = "lanss_v9_" +  LogFile + ".csv";

                    // Ensure the file is lowercase as this is what Report Center expects!
                    m_strLogFile = m_strLogFile.ToLower();

				}
			}
		}

		/// <summary>
		/// With arguments, Message is a String.Format pattern; without, it is logged as it is.
		/// </summary>
		static public void LogInfo( String Message, params Object[] Params)
		{
			LogEntry(GFILOG_TYPE_INFORMATION, (Params == null || Params.Length == 0) ? Message : String.Format(Message, Params));
		}
		static public void LogWarning( String Message, params Object[] Params)
		{
			LogEntry(GFILOG_TYPE_WARNING, (Params == null || Params.Length == 0) ? Message : String.Format(Message, Params));
		}
		static public void LogError( String Message, params Object[] Params)
		{
			LogEntry(GFILOG_TYPE_ERROR, (Params == null || Params.Length == 0) ? Message : String.Format(Message, Params));
		}
		

        /// <summary>
        /// Does nothing while the source or log file is null. Each message opens and closes its own
        /// native handle, and a failed start drops the message without any error.
        /// </summary>
        private static void LogEntry(UInt32 p_nLogLevel, String p_strMessage)
		{
            if ((null != m_strSource) && (null != m_strLogFile))
            {
                UIntPtr hndl = UIntPtr.Zero;

                String strSource = m_strSource;
                if (gfilog_start_ex_w(ref hndl, RequestWithReg, strSource, m_nLocking, m_strLogFile, m_strRegistryKey, m_nOutputType, m_nLogFileLimit))
                {
                    // Frame 2 skips LogEntry and the public LogInfo/LogWarning/LogError wrapper,
                    // so the prefix names their caller, for example "ReportManager.GetTopCount:
                    // message".
                    System.Diagnostics.StackFrame _frame = new System.Diagnostics.StackFrame(2);      
                    System.Reflection.MethodBase method = _frame.GetMethod();

                    String strMessage = method.ReflectedType.Name + "." + method.Name + ": " + p_strMessage;
                    
                    gfilog_AddLogEntry(hndl.ToUInt32(), p_nLogLevel, strSource, strMessage);

				    // Error entries are followed by one informational line per stack frame, again
				    // starting above the wrapper, between start and end marker lines.
				    if(p_nLogLevel == GFILOG_TYPE_ERROR)
				    {
					    gfilog_log_w(hndl.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0, IntPtr.Zero, 0, "CALL STACK LISTING :","");

					    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(2);
					    System.Diagnostics.StackFrame[] frames = trace.GetFrames();
					    foreach(System.Diagnostics.StackFrame theframe in frames)
					    {
						    String strStackEntry="";
						    strStackEntry = theframe.GetMethod().ReflectedType.Name + "." + theframe.GetMethod().Name;
						    gfilog_log_w(hndl.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0, IntPtr.Zero, 0, strStackEntry,"");
					    }
						gfilog_log_w(hndl.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0, IntPtr.Zero, 0, "CALL STACK LISTING END.","");
				    }
				    gfilog_stop(hndl.ToUInt32());
                }
            }
		}

		/// <summary>
		/// Allocates 2048 bytes and passes 1024 as the limit, that is 1024 UTF-16 characters, then
		/// reads the text up to the first null character. The native int result is ignored, and any
		/// exception, such as a missing DLL, yields "".
		/// </summary>
		static private String LoadBrandingString(int StringID)
		{
			try
			{
				IntPtr Buffer = Marshal.AllocHGlobal(2048);
				LoadBrandingString(StringID, Buffer, 1024);
				String strRetVal = Marshal.PtrToStringUni(Buffer);
				Marshal.FreeHGlobal(Buffer);

				return strRetVal;
			} 
			catch( Exception )
			{
				return "";
			}
		}
	}
}
