/*
 * Static logging front end: the first call to LogError or LogInfo initializes NorveRio.LANDETROLog
 * with fixed names and sets a shared flag. Every call then forwards its text.
 */
using Microsoft.Win32;

namespace HtmlExport
{
	public class ErrorManager
	{
        private static bool initialized;
        public static void LogError(string errorText)
        {
            if (!initialized)
            {
                NorveRio.LANDETROLog.InitializeLogging("RPExportOP", "reporting");
                initialized = true;
            }
            NorveRio.LANDETROLog.LogError(errorText);
        }
		public static void LogInfo(string infoText)
        {
            if (!initialized)
            {
                NorveRio.LANDETROLog.InitializeLogging("RPExportOP", "reporting");
                initialized = true;
            }
            NorveRio.LANDETROLog.LogInfo(infoText);
        }
        /// <summary>
        /// The text is built with string.Format first, so a bad format string throws to the caller
        /// before anything is logged.
        /// </summary>
        public static void LogInfo(string format, params object[] args)
        {
            LogInfo(string.Format(format, args));
        }
	}
}
