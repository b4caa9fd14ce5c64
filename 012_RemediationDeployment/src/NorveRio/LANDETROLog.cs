/*
 * Writes log entries through a native logging library, naming the CSV log file and registry key
 * from branding strings read from a second native library. The static constructor sets the source
 * to the calling assembly's simple name and builds default file and key names. InitializeLogging
 * can later replace the source and file name. Each LogInfo, LogWarning or LogError call formats
 * its message, opens a logging session, writes one entry prefixed with the caller's method name,
 * and stops the session.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace NorveRio
{
	partial class LANDETROLog
	{
		private const int GFILOG_OUTPUT_NTEVENTS	=	1;
		private const int GFILOG_OUTPUT_CSVFILE	=	2;
		private const int GFILOG_OUTPUT_USERDEFINED	=	4;

		private const uint GFILOG_TYPE_ERROR		=	0;
		private const uint GFILOG_TYPE_WARNING	=	1;
		private const uint GFILOG_TYPE_INFORMATION =	2;

		private const int GFILOG_LEVEL_0				=	0;
		private const int GFILOG_LEVEL_1				=	1;
		private const int GFILOG_LEVEL_2				=	2;
		private const int GFILOG_LEVEL_3				=	3;
		private const uint GFILOG_LEVEL_REFRESH			=	0xFFFFFFFF;

		private const int GFILOG_LOCK_NONE				=	0;
		private const int GFILOG_LOCK_THREAD_SAFE		=	1;
		private const int GFILOG_LOCK_PROCESS_SAFE		=	2;
		private const int GFILOG_LOCK_NETWORK_SAFE		=	3;

		/// <summary>
		/// Fields appear in the order LogEntry passes them to the start call: source, locking, log
		/// name, registry key, output type, limit.
		/// </summary>
		private const string RequestWithReg				=	"%Source; %Locking; %CSV Log Name; %Product Registry;  %Output Type; %CSV Limit;";
		private const string RequestWithDir				=	"%Source; %Locking; %CSV Log Name; %Product Directory; %Output Type; %CSV Limit;";
		private const string RequestSimple				=	"%Source; %Locking; %CSV Log Name; %Output Type; %CSV Limit;";

		private const int PRODUCTNAME_EXTRASHORT		=	6;
		private const int PRODUCTNAME_MAJORVER			=	8;
		private const int PRODUCTNAME_MINORVER			=	9;
		private const int PRODUCT_REGISTRY_KEY			=	23;

		static string m_strSource			=	null;
		static int m_nLocking				=	GFILOG_LOCK_PROCESS_SAFE;
		static string m_strLogFile			=	null;
		static string m_strRegistryKey		=	null;
		static int m_nOutputType			=	GFILOG_OUTPUT_CSVFILE;
		/// <summary>
		/// Passed as the CSV Limit field; 5242880 is 5 × 1024 × 1024.
		/// </summary>
		static int m_nLogFileLimit			=	5242880;

		#region Extern references to landetro_log.dll


		[DllImport("landetro_log.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern void gfilog_stop( uint hndl );

		[DllImport("landetro_log.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern bool gfilog_AddLogEntry(uint phndl, uint EntryType, String strSource, String strMessage);

		[DllImport("apistrings.dll", CharSet=CharSet.Unicode)]
		private static extern int LoadBrandingString(int StringID, System.IntPtr BUFFER, int BUFFERMAX );

		#endregion

		#region Properties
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
		#endregion
		

		static LANDETROLog()
		{
			string sourceProcess = Assembly.GetCallingAssembly().GetName().ToString();
			sourceProcess		= sourceProcess.Substring(0,sourceProcess.IndexOf(","));
			m_strSource			= sourceProcess;

			string sbuf	=	LoadBrandingString(PRODUCTNAME_EXTRASHORT);
			string vbuf	=	LoadBrandingString(PRODUCTNAME_MAJORVER);
			string vminbuf;

			if(sbuf.Length > 0 && vbuf.Length > 0)
			{
				vminbuf	=	LoadBrandingString(PRODUCTNAME_MINORVER);
				// The minor version is appended only when it is not "0": short name "abc", major
				// "9" and minor "1" give "abc_v91_myapp.csv", while minor "0" gives
				// "abc_v9_myapp.csv".
				if (vminbuf != "0")
					vbuf += vminbuf;

				m_strLogFile = sbuf + "_v" + vbuf + "_" + sourceProcess + ".csv";
				m_strLogFile	=	m_strLogFile.ToLower();
			}
			else
				m_strLogFile = "lanss_v9_" + sourceProcess + ".csv";


			string regbuf	=	LoadBrandingString(PRODUCT_REGISTRY_KEY);
			// An empty string, which is also what LoadBrandingString returns on failure, selects
			// the fixed default key.
			if(regbuf.Length > 0)
			{
				m_strRegistryKey	=	"HKLM\\" + regbuf;
			}
			else
			{
				m_strRegistryKey = "HKLM\\Software\\LANDETRO\\LNSS9";
			}
		}


		public static void InitializeLogging(string Source, string LogFile)
		{
			lock(m_strSource)
			{
				// A null or empty argument leaves the current value unchanged.
				if (Source != null && Source.Length != 0)
					m_strSource	=	Source;

				if (LogFile != null && LogFile.Length != 0)
				{
					string sbuf	=	LoadBrandingString(PRODUCTNAME_EXTRASHORT);
					string vbuf	=	LoadBrandingString(PRODUCTNAME_MAJORVER);
					string vminbuf;

					if(sbuf.Length > 0 && vbuf.Length > 0)
					{
						vminbuf	=	LoadBrandingString(PRODUCTNAME_MINORVER);
						if (vminbuf != "0")
							vbuf += vminbuf;

						// Here the LogFile argument takes the place the process name has in the
						// constructor's file name.
						m_strLogFile	=	sbuf + "_v" + vbuf + "_" + LogFile + ".csv";
					}
					else
						m_strLogFile = "lanss_v9_" + LogFile + ".csv";

					// The name is lowercased in both branches.
					m_strLogFile	=	m_strLogFile.ToLower();
				}
			}
		}

		#region Public Logging Interface
		public static void LogInfo( string Message, params object[] Params )
		{
			// Message is a composite format string filled from Params, so literal braces in it
			// must be doubled.
			LogEntry(GFILOG_TYPE_INFORMATION, string.Format(Message, Params));
		}

		public static void LogWarning( string Message, params object[] Params )
		{
			LogEntry(GFILOG_TYPE_WARNING, string.Format(Message, Params));
		}

		public static void LogError( string Message, params object[] Params )
		{
			LogEntry(GFILOG_TYPE_ERROR, string.Format(Message, Params));
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Each call opens and stops its own session, so no handle is kept between entries.
		/// </summary>
		private static void LogEntry(uint p_nLogLevel, string p_strMessage)
		{
			// Do not log blank, or unknown entries.
			if(m_strSource != null && m_strLogFile != null)
			{
				UIntPtr hndl = UIntPtr.Zero;
				string logSource = m_strSource;
				if( gfilog_start_ex_w(ref hndl,
					RequestWithReg,
					logSource,
					m_nLocking,
					m_strLogFile,
					m_strRegistryKey,
					m_nOutputType,
					m_nLogFileLimit) )
				{
					// Skipping two frames passes over LogEntry and the public wrapper, so the
					// entry names the method that called LogInfo, LogWarning or LogError.
					MethodBase mb = new StackFrame(2).GetMethod();
					string ExtInfo = mb.ReflectedType.Name + "." + mb.Name + ": " + p_strMessage;

					gfilog_AddLogEntry(hndl.ToUInt32(), p_nLogLevel, logSource, ExtInfo);

					//check for error and do a call stack dump
					if(p_nLogLevel == GFILOG_TYPE_ERROR)
					{
						// Error entries are followed by a stack listing written as information
						// lines between start and end markers.
						gfilog_log_w(hndl.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0,
							IntPtr.Zero, 0, "CALL STACK LISTING :", "");

						//now dump the entire call stack to help with debugging
						StackTrace MyTrace = new StackTrace(2);
						StackFrame[] stackFrames = MyTrace.GetFrames();

						foreach (StackFrame stack in stackFrames)
						{
							string ext = "";
							ext = stack.GetMethod().ReflectedType.Name + "." + stack.GetMethod().Name;
				
							gfilog_log_w(hndl.ToUInt32(), GFILOG_TYPE_INFORMATION,
								GFILOG_LEVEL_0, IntPtr.Zero, 0, ext, "");
						}
						gfilog_log_w(hndl.ToUInt32(), GFILOG_TYPE_INFORMATION, GFILOG_LEVEL_0,
							IntPtr.Zero, 0, "CALL STACK LISTING END.", "");
					}

					// Runs only when the start call succeeded, closing the handle opened for this
					// entry.
					gfilog_stop(hndl.ToUInt32());
				}
			}
		}

		#endregion

		// This calls a function within our DLL to check our branding string without 
		// needing the full branding infrastructure
		private static string LoadBrandingString(int StringID)
		{
			try
			{
				// 2048 bytes hold 1024 UTF-16 characters, matching the maximum passed on the next
				// line.
				IntPtr buffer = Marshal.AllocHGlobal(2048);
				LoadBrandingString(StringID, buffer, 1024);
				string retval = Marshal.PtrToStringUni(buffer);
				Marshal.FreeHGlobal(buffer);
				return retval;
			}
			catch(System.Exception)
			{
				// Any exception, such as the native library failing to load, yields an empty
				// string, which the callers treat as an absent value and answer with their
				// fallback names.
				return "";
			}
		}
	}
}
