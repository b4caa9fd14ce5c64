/*
 * Writes log entries through the native landetro_log library under a source name and a CSV log
 * file. The static constructor takes the source from the calling assembly's simple name, then
 * builds the file name and HKLM registry key from branding strings read from apistrings.dll,
 * falling back to fixed values when those strings are empty. LogInfo, LogWarning and LogError
 * format the message and pass it to LogEntry. LogEntry opens a log handle by trying three
 * parameter templates in turn, writes the entry prefixed with the caller's type and method, adds a
 * call stack listing for errors, and stops the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace NorveRio
{
    partial class LANDETROLog
    {
        #region extern gfilog functions

        /// <summary>
        /// Closes a handle opened by gfilog_start_ex_w; LogEntry calls it after each entry it
        /// writes.
        /// </summary>
        [DllImport("landetro_log", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void gfilog_stop(UInt32 hndl);

        /// <summary>
        /// Writes one entry of the given type under strSource, with both strings marshalled as
        /// null-terminated wide strings.
        /// </summary>
        [DllImport("landetro_log", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool gfilog_AddLogEntry(UInt32 phndl, UInt32 EntryType, [In, MarshalAs(UnmanagedType.LPWStr)] string strSource, [In, MarshalAs(UnmanagedType.LPWStr)] string strMessage);
        #endregion

        #region extern BrandingLsapi

        [DllImport("apistrings.dll", CharSet = CharSet.Unicode)]
        private static extern int LoadBrandingString(int StringID, IntPtr BUFFER, int BUFFERMAX);
        #endregion

        #region gfilog string constants

        const Int32 GFILOG_OUTPUT_NTEVENTS = 0x00000001;
        const Int32 GFILOG_OUTPUT_CSVFILE = 0x00000002;
        const Int32 GFILOG_OUTPUT_USERDEFINED = 0x00000004;

        /// <summary>
        /// Entry types for gfilog_AddLogEntry; ERROR also makes LogEntry write the call stack
        /// listing.
        /// </summary>
        const UInt32 GFILOG_TYPE_ERROR = 0x00000000;
        const UInt32 GFILOG_TYPE_WARNING = 0x00000001;
        const UInt32 GFILOG_TYPE_INFORMATION = 0x00000002;

        const Int32 GFILOG_LEVEL_0 = 0;
        const Int32 GFILOG_LEVEL_1 = 1;
        const Int32 GFILOG_LEVEL_2 = 2;
        const Int32 GFILOG_LEVEL_3 = 3;
        const UInt32 GFILOG_LEVEL_REFRESH = 0xFFFFFFFF;

        const Int32 GFILOG_LOCK_NONE = 0;
        const Int32 GFILOG_LOCK_THREAD_SAFE = 1;
        const Int32 GFILOG_LOCK_PROCESS_SAFE = 2;
        const Int32 GFILOG_LOCK_NETWORK_SAFE = 3;
        #endregion

        #region gfilog parameter templates

        /// <summary>
        /// The three templates differ only in the location key: product registry, product
        /// directory, or none. LogEntry tries them in that order.
        /// </summary>
        const string RequestWithReg = "%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
        const string RequestWithDir = "%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
        const string RequestSimple = "%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";

        #endregion
        #region Private fields
        // The product name, used to identify log entries.
        static string m_strSource = null;

        // Gurantees max log file size (See branding rules)
        const int PRODUCTNAME_EXTRASHORT = 6;
        const int PRODUCTNAME_MAJORVER = 8;
        const int PRODUCTNAME_MINORVER = 9;
        const int PRODUCT_REGISTRY_KEY = 23;
        /// <summary>
        /// 5 * 1024 * 1024 = 5,242,880, handed to gfilog_start_ex_w as the CSV Limit value through
        /// m_nLogFileLimit.
        /// </summary>
        const int GFILOG_OUTPUT_MAXSIZE_DEFAULT = 5 * 1024 * 1024;

        // Fields required for landetro_log
        static int m_nLocking = GFILOG_LOCK_PROCESS_SAFE;
        /// <summary>
        /// Null until the static constructor runs; LogEntry writes nothing while this or
        /// m_strSource is null.
        /// </summary>
        static string m_strLogFile = null;
        static string m_strRegistryKey = null;
        static int m_nOutputType = GFILOG_OUTPUT_CSVFILE;
        static int m_nLogFileLimit = GFILOG_OUTPUT_MAXSIZE_DEFAULT;
        #endregion

        #region Public Fields

        // The product name, used to identify log entries.

        public static string Source
        {
            // Assigning null here makes LogEntry drop every later entry until a non-null value is
            // set.
            set { m_strSource = value; }
            get { return m_strSource; }

        }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once before the class is first used, fixing the source, file name and registry key
        /// from branding strings at that point; InitializeLogging can replace source and file name
        /// later.
        /// </summary>
        static LANDETROLog()
        {
            // Obtain the source from the version info of the executable or assembly that calls the class.
            string strAssemblyName = Assembly.GetCallingAssembly().GetName().ToString();
            strAssemblyName = strAssemblyName.Substring(0, strAssemblyName.IndexOf(","));

            m_strSource = strAssemblyName;

            // The private LoadBrandingString returns an empty string on failure, so these Length
            // checks see empty text, not null, when branding is unavailable.
            string strProduct = LoadBrandingString(LANDETROLog.PRODUCTNAME_EXTRASHORT);
            string strVersion = LoadBrandingString(LANDETROLog.PRODUCTNAME_MAJORVER);
            string strMinorVersion;

            if ((0 != strProduct.Length) && (0 != strVersion.Length))
            {
                strMinorVersion = LoadBrandingString(PRODUCTNAME_MINORVER);
                // C# string != compares contents; a minor version of "0" is left out, so major "9"
                // with minor "1" gives "_v91_" and with minor "0" gives "_v9_".
                if ("0" != strMinorVersion)
                {
                    strVersion += strMinorVersion;
                }

                // Product "abc", version "91" and assembly "configieui" give
                // "abc_v91_configieui.csv"; only this branch is lowercased.
                m_strLogFile = strProduct + "_v" + strVersion + "_" + strAssemblyName + ".csv";
                m_strLogFile = m_strLogFile.ToLower();
            }
            else
            {
                // Fallback when product or major version is empty; it keeps the assembly name's
                // casing.
                m_strLogFile = "lanss_v9_" + strAssemblyName + ".csv";
            }

            string strRegKey = LoadBrandingString(PRODUCT_REGISTRY_KEY);
            if(0 != strRegKey.Length)
            {
                // The branding key is made absolute under HKLM; an empty key falls back to a fixed
                // path.
                m_strRegistryKey = @"HKLM\" + strRegKey;
            }
            else
            {
                m_strRegistryKey = @"HKLM\Software\LANDETRO\LNSS9";
            }
        }

        #endregion

        #region Public Methods

        // DO NOT USE UNLESS YOU UNDERSTAND THE INNER WORKINGS OF BRANDING FOR LSAPI
        //
        // Sets the log source and generates the log file name.
        // Call this only if you intent to change them, because LogInfo, 
        // LogWarning and LogError use the names set up when the class is loaded.
        // Parameters:
        //    Source, the name used to identify log entries.
        //    LogFile, e.g. for applications that are used by more than one product, this
        //    change the log file name.
        public static void InitializeLogging(string Source, string LogFile)
        {
            string strProduct;
            string strVersion;
            string strMinorVersion;

            lock (m_strSource)
            {
                // A null or empty argument leaves the current value untouched, so source and file
                // name can be changed separately.
                if ((null != Source) && (0 != Source.Length))
                {
                    m_strSource = Source;
                }

                if ((null != LogFile) && (0 != LogFile.Length))
                {
                    strProduct = LoadBrandingString(PRODUCTNAME_EXTRASHORT);
                    strVersion = LoadBrandingString(PRODUCTNAME_MAJORVER);
                    if ((0 != strProduct.Length) && (0 != strVersion.Length))
                    {
                        strMinorVersion = LoadBrandingString(PRODUCTNAME_MINORVER);

                        if ("0" != strMinorVersion)
                        {
                            strVersion += strMinorVersion;
                        }

                        // LogFile takes the assembly name's place in the pattern the constructor
                        // uses; here both branches are lowercased afterwards.
                        m_strLogFile = strProduct + "_v" + strVersion + "_" + LogFile + ".csv";
                    }
                    else
                    {
                        m_strLogFile = "lanss_v9_" + LogFile + ".csv";
                    }

                    m_strLogFile = m_strLogFile.ToLower();
                }
            }
        }

        public static void LogInfo (string Message, params object[] Params)
        {
            // Message is a composite format string filled with Params, so literal braces must be
            // doubled or string.Format throws FormatException before anything is logged.
            LogEntry(GFILOG_TYPE_INFORMATION, string.Format(Message, Params));
        }

        public static void LogWarning (string Message, params object[] Params)
        {
            LogEntry(GFILOG_TYPE_WARNING, string.Format(Message, Params));
        }

        public static void LogError(string Message, params object[] Params)
        {
            LogEntry(GFILOG_TYPE_ERROR, string.Format(Message, Params));
        }

        #endregion

        #region internal functions

        private static void LogEntry(UInt32 p_nLogLevel, string p_strMessage)
        {

            // Entries are dropped silently while the source or the file name is null.
            if ((null == m_strSource) || (null == m_strLogFile))
            {
                return;
            }

            UIntPtr phndl = UIntPtr.Zero;
            UInt32 hndl;
            // Start with the registry template; each failed start falls back to the next template,
            // and if all three fail the entry is dropped.
            string strFormatRequest = RequestWithReg;
            string strSource = m_strSource;   // to cuircumvent resource locking
            string strLogFile = m_strLogFile; // to cuircumvent resource locking

            // Try if the Registry is working.
            if (!gfilog_start_ex_w(ref phndl, strFormatRequest, strSource, m_nLocking, strLogFile, m_strRegistryKey, m_nOutputType, m_nLogFileLimit))
            {
                strFormatRequest = RequestWithDir;

                // Then try the dir.
                if (gfilog_start_ex_w(ref phndl, strFormatRequest, strSource, m_nLocking, strLogFile, m_strRegistryKey, m_nOutputType, m_nLogFileLimit))
                {
                    hndl = phndl.ToUInt32();
                }
                else
                {
                    // Then try hardcoded
                    strFormatRequest = RequestSimple;
                    // Only this last fallback prefixes the file name with a fixed directory,
                    // turning it into a full path.
                    string strLANDETRODir = "C:\\LANDETRO\\";
                    strLogFile = strLANDETRODir + strLogFile;

                    if (gfilog_start_ex_w(ref phndl, strFormatRequest, strSource, m_nLocking, strLogFile, m_strRegistryKey, m_nOutputType, m_nLogFileLimit))
                    {
                        hndl = phndl.ToUInt32();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            hndl = phndl.ToUInt32();

            // Frame 2 skips LogEntry and the public LogInfo, LogWarning or LogError, naming the
            // code that called them: a LogError call from backgroundWorker_DoWork yields
            // "DImportExportWizard.backgroundWorker_DoWork: ...".
            MethodBase method = new StackFrame(2).GetMethod();
            string strMessage = method.ReflectedType.Name + "." + method.Name +
                ": " + p_strMessage;

            gfilog_AddLogEntry(hndl, p_nLogLevel, strSource, strMessage);

            // Should we log the callstack
            if (LANDETROLog.GFILOG_TYPE_ERROR == p_nLogLevel)
            {
                // Error entries are followed by one information entry per stack frame, from the
                // same caller frame outward, between the two header lines.
                gfilog_log_w(hndl, GFILOG_TYPE_INFORMATION, 0, System.IntPtr.Zero, 0, "CALL STACK LISTING :", "");
                StackTrace stackTrace = new StackTrace(2);
                StackFrame[] stackFrames = stackTrace.GetFrames();

                string strEntry;
                foreach (StackFrame stackFrame in stackFrames)
                {
                    strEntry = "";
                    strEntry = stackFrame.GetMethod().ReflectedType.Name + "." + stackFrame.GetMethod().Name;
                    gfilog_log_w(hndl, GFILOG_TYPE_INFORMATION, 0, System.IntPtr.Zero, 0, strEntry, "");
                }

                gfilog_log_w(hndl, GFILOG_TYPE_INFORMATION, 0, System.IntPtr.Zero, 0, "CALL STACK LISTING END.", "");
            }

            // The handle is opened and stopped for each entry, so no handle is kept between calls.
            gfilog_stop(hndl);
        }

        private static string LoadBrandingString(int StringID)
        {
            try
            {
                IntPtr lpBuffer = Marshal.AllocHGlobal(2048); // allocate 2 Kbytes of memory
                LoadBrandingString(StringID, lpBuffer, 1024);
                string ret = Marshal.PtrToStringUni(lpBuffer);
                Marshal.FreeHGlobal(lpBuffer);
                return ret;
            }
            catch (Exception)
            {
                // Failures return an empty string without logging, unlike the LoadBrandingLSAPI
                // wrapper.
                return "";
            }
        }

        #endregion
    }
}
