/*
 * Writes diagnostic entries through a native logging library, opening one short session per entry.
 * The static constructor takes a default source from the calling assembly's name. It also builds
 * the CSV log-file name and the registry key from branding strings, falling back to fixed values
 * when those strings come back empty. InitializeLogging can later replace the source and file name
 * under a lock. LogInfo, LogWarning and LogError format the text and hand it to LogEntry, which
 * opens a handle, prefixes the caller's type and method, writes the entry, adds a call-stack
 * listing for errors, and closes the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace NorveRio
{
    public partial class GFILog
    {
        /// <summary>
        /// Output-type values passed to the native start call; the CSV-file value is the default
        /// held in m_nOutputType.
        /// </summary>
        private const int GFILOG_OUTPUT_NTEVENTS = 1;
        private const int GFILOG_OUTPUT_CSVFILE = 2;
        private const int GFILOG_OUTPUT_USERDEFINED = 4;

        /// <summary>
        /// Entry types given to the native calls: LogError, LogWarning and LogInfo map to 0, 1 and
        /// 2, and LogEntry compares against the error value to decide whether to add a call-stack
        /// listing.
        /// </summary>
        private const uint GFILOG_TYPE_ERROR = 0;
        private const uint GFILOG_TYPE_WARNING = 1;
        private const uint GFILOG_TYPE_INFORMATION = 2;

        private const int GFILOG_LEVEL_0 = 0;
        private const int GFILOG_LEVEL_1 = 1;
        private const int GFILOG_LEVEL_2 = 2;
        private const int GFILOG_LEVEL_3 = 3;
        private const uint GFILOG_LEVEL_REFRESH = 0xFFFFFFFF;

        /// <summary>
        /// Locking modes for the native log; the process-safe one is the default in m_nLocking and
        /// is passed on every start.
        /// </summary>
        private const int GFILOG_LOCK_NONE = 0;
        private const int GFILOG_LOCK_THREAD_SAFE = 1;
        private const int GFILOG_LOCK_PROCESS_SAFE = 2;
        private const int GFILOG_LOCK_NETWORK_SAFE = 3;

        //request for reading from registry
        private const string RequestWithReg = "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
        //request for reading from directory
        private const string RequestWithDir = "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
        //simple request
        private const string RequestSimple = "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";

        /// <summary>
        /// The request string names the fields supplied by the remaining arguments, in the same
        /// order: source, locking, log name, registry key, output type and size limit. LogEntry
        /// always passes RequestWithReg.
        /// </summary>
        [DllImport("gfi_log.dll", EntryPoint = "gfilog_start_ex_w", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool gfilog_start_ex_w(out UIntPtr pphndl, string strRequest, string strSource, int nLocking, string strLogFile, string strRegistryKey, int nOutputType, int nLogFileLimit);

        [DllImport("gfi_log.dll", EntryPoint = "gfilog_log_w", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool gfilog_log_w(uint phndl, uint EntryType, uint ErrorNo, IntPtr Buffer, uint BufferSize, string Index, string Message);

        [DllImport("gfi_log.dll", EntryPoint = "gfilog_stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gfilog_stop(uint hndl);

        [DllImport("gfi_log.dll", EntryPoint = "gfilog_AddLogEntry", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool gfilog_AddLogEntry(uint phndl, uint EntryType, string strSource, string strMessage);

        [DllImport("apistrings.dll", EntryPoint = "LoadBrandingString", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int LoadBrandingString(int StringID, System.IntPtr BUFFER, int BUFFERMAX);

        private const int PRODUCTNAME_EXTRASHORT = 6;
        private const int PRODUCTNAME_MAJORVER = 8;
        private const int PRODUCTNAME_MINORVER = 9;

        private const int PRODUCT_REGISTRY_KEY = 23;

        private static string m_strSource = null;
        private static int m_nLocking = GFILOG_LOCK_PROCESS_SAFE;
        private static string m_strLogFile = null;
        private static string m_strRegistryKey = null;
        private static int m_nOutputType = GFILOG_OUTPUT_CSVFILE;
        /// <summary>
        /// 5 × 1024 × 1024 = 5242880, passed as the CSV size limit on each start.
        /// </summary>
        private static int m_nLogFileLimit = 5242880; // 5MB
        /// <summary>
        /// Serializes calls to InitializeLogging.
        /// </summary>
        private static readonly object m_objInitLock = new object();

        static GFILog()
        {
            //get assembly name first
            string strAssemblyName = System.Reflection.Assembly.GetCallingAssembly().GetName().ToString();
            strAssemblyName = strAssemblyName.Substring(0, strAssemblyName.IndexOf(","));

            m_strSource = strAssemblyName;

            string strStringBuffer0 = LoadBrandingString((int)PRODUCTNAME_EXTRASHORT);
            string strStringBuffer1 = LoadBrandingString((int)PRODUCTNAME_MAJORVER);
            string strStringBuffer2, strStringBuffer3;

            // Branded naming is chosen when the extra-short name came back non-empty;
            // LoadBrandingString returns "" on failure, which selects the fixed fallback name
            // instead.
            if ((0 != strStringBuffer0.Length) || (0 != strStringBuffer0.Length))
            {
                strStringBuffer2 = LoadBrandingString((int)PRODUCTNAME_MINORVER);
                // A minor version of "0" is left out. Extra-short "abc", major "9", minor "1" and
                // assembly "MyApp" give "abc_v91_myapp.csv", while minor "0" gives
                // "abc_v9_myapp.csv".
                if ("0" != strStringBuffer2)
                {
                    strStringBuffer1 += strStringBuffer2;
                }

                m_strLogFile = strStringBuffer0 + "_v" + strStringBuffer1 + "_" + strAssemblyName + ".csv";
                m_strLogFile = m_strLogFile.ToLower();
            }
            else
            {
                // Unlike the branded name, this fallback name is not lowercased here.
                m_strLogFile = "lnss_v9_" + strAssemblyName + ".csv";
            }

            // The key gets an HKLM\ prefix, or a fixed key is used when the branding string is
            // empty; InitializeLogging never changes it.
            strStringBuffer3 = LoadBrandingString(PRODUCT_REGISTRY_KEY);
            if (0 != strStringBuffer3.Length)
                m_strRegistryKey = "HKLM\\" + strStringBuffer3;
            else
                m_strRegistryKey = "HKLM\\Software\\Northwind\\LNSS8";
        }

        /// <summary>
        /// Setting null stops all logging, because LogEntry writes only when the source and the
        /// log-file name are both non-null.
        /// </summary>
        public static string Source
        {
            set { m_strSource = value; }
            get { return m_strSource; }
        }

        // call this for your own logfile, e.g event log 
        public static void InitializeLogging(string Source, string LogFile)
        {
            string strStringBuffer0, strStringBuffer1, strStringBuffer2, MyResource;
            // Null or empty arguments keep the current values, so passing only a Source leaves the
            // file name built by the static constructor.
            lock (m_objInitLock)
            {
                if (null != Source && 0 != Source.Length)
                    m_strSource = Source;

                if (null != LogFile && 0 != LogFile.Length)
                {
                    strStringBuffer0 = LoadBrandingString((int)PRODUCTNAME_EXTRASHORT);
                    strStringBuffer1 = LoadBrandingString((int)PRODUCTNAME_MAJORVER);

                    if ((0 != strStringBuffer0.Length) || (0 != strStringBuffer0.Length))
                    {
                        strStringBuffer2 = LoadBrandingString((int)PRODUCTNAME_MINORVER);
                        if ("0" != strStringBuffer2)
                        {
                            strStringBuffer1 += strStringBuffer2;
                        }

                        // With LogFile "framework" and the branding values "abc", "9" and "1",
                        // this gives "abc_v91_framework.csv" after the lowercasing below, which
                        // here applies to both branches.
                        m_strLogFile = strStringBuffer0 + "_v" + strStringBuffer1 + "_" + LogFile + ".csv";
                    }
                    else
                    {
                        m_strLogFile = "lnss_v9_" + LogFile + ".csv";
                    }

                    m_strLogFile = m_strLogFile.ToLower();
                }
            }
        }

        public static void LogInfo(string Message, params object[] Params)
        {
            // With arguments, Message is a composite format string; without, it is logged as it is.
            LogEntry(GFILOG_TYPE_INFORMATION, (Params == null || Params.Length == 0) ? Message : string.Format(Message, Params));
        }

        public static void LogWarning(string Message, params object[] Params)
        {
            // Follows the same formatting rule as LogInfo; with arguments, a malformed placeholder
            // makes string.Format throw before anything is logged.
            LogEntry(GFILOG_TYPE_WARNING, (Params == null || Params.Length == 0) ? Message : string.Format(Message, Params));
        }

        public static void LogError(string Message, params object[] Params)
        {
            LogEntry(GFILOG_TYPE_ERROR, (Params == null || Params.Length == 0) ? Message : string.Format(Message, Params));
        }

        /// <summary>
        /// Each call opens its own handle with the current settings, writes, and closes it, so
        /// changes made through InitializeLogging or Source apply to the next entry. If the start
        /// call fails, the entry is dropped without notice.
        /// </summary>
        private static void LogEntry(uint p_nLogLevel, string p_strMessage)
        {
           if (null!=m_strSource && null!=m_strLogFile)
           {   
             UIntPtr phndl = UIntPtr.Zero;
             //logging code goes here
             string source = m_strSource;

             if (true == gfilog_start_ex_w(out phndl, RequestWithReg,
                 source, m_nLocking, m_strLogFile, m_strRegistryKey,
                 m_nOutputType, m_nLogFileLimit))
             {
                 // Frame 0 is LogEntry and frame 1 is the public Log method, so frame 2 is its
                 // caller. Main calling LogInfo("Application closed.") is written as
                 // "ScanProfilesFramework.Main: Application closed.".
                 MethodBase mi = new StackFrame(2).GetMethod();
                 string strfullMessage = mi.ReflectedType.Name + "." +
                     mi.Name + ": " + p_strMessage;

                 gfilog_AddLogEntry(phndl.ToUInt32(), p_nLogLevel, source, strfullMessage);

                 if (GFILOG_TYPE_ERROR == p_nLogLevel)
                 {
                     gfilog_log_w(phndl.ToUInt32(), GFILOG_TYPE_INFORMATION, 0,
                         IntPtr.Zero, 0, "CALL STACK LISTING :", "");
                     // For errors only, every frame from the caller outward is written as one
                     // Type.Method entry between the start and end marker lines, before the handle
                     // is closed.
                     StackTrace stackTrace = new StackTrace(2);			// get call stack
                     StackFrame[] stackFrames = stackTrace.GetFrames();  // get method calls (frames)

                     foreach (StackFrame stackFrame in stackFrames)      
                     {
                         String Function = "";

                         Function = stackFrame.GetMethod().ReflectedType.Name + "." + stackFrame.GetMethod().Name;
                         gfilog_log_w(phndl.ToUInt32(), GFILOG_TYPE_INFORMATION, 0,
                             IntPtr.Zero, 0, Function, "");
                     }

                     gfilog_log_w(phndl.ToUInt32(), GFILOG_TYPE_INFORMATION, 0,
                         IntPtr.Zero, 0, "CALL STACK LISTING END.", "");
                 }
                 gfilog_stop(phndl.ToUInt32());
             }
           }
        }

        private static string LoadBrandingString(int StringID)
        {
            try
            {
                // 2048 bytes hold 1024 UTF-16 characters, matching the limit of 1024 passed to the
                // native call; the result is read up to the first null character.
                IntPtr pBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(2048);
                LoadBrandingString(StringID, pBuffer, 1024);
                string strresult = System.Runtime.InteropServices.Marshal.PtrToStringUni(pBuffer);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBuffer);
                return strresult;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
