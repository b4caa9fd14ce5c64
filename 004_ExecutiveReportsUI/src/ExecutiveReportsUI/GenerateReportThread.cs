/*
 * Runs an external report exporter as a hidden child process and returns the path of the HTML page
 * the caller should show. ThreadStart reads ReportID, ScanSessionID and DataDir, so these must be
 * set before it is called. It builds a fresh output directory name, the executable path and the
 * argument string through the three helpers, then blocks until the process exits. It then picks
 * either the generated page or a problem template under DataDir, and returns an empty string if an
 * exception is caught on the way.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using NorveRio;

namespace ExecutiveReportsUI
{
	internal class GenerateReportThread
	{
        /// <summary>
        /// Relative to DataDir; ThreadStart returns this template path when the expected report
        /// page is missing after the exporter exits.
        /// </summary>
        public const string IDS_Teplate_ReportPackProblem_RelativePath = "Templates\\template_reporter_reportpackproblem.xml";
		private MainForm controlToInvoke;
		
		public string ReportID="";
        public int ScanSessionID; //scan session id
		public string DataDir="";
		
		public GenerateReportThread(MainForm formToInvoke) 
		{
			controlToInvoke = formToInvoke;
		}

        private string GetDirectoryWhereToGenerateHtmlReport()
        {
            string BaseDirectory = "";
            try
            {
                // GetTempPath ends with a backslash, so no separator is added: the result is like
                // C:\Temp\Rpexportop followed by a new GUID, giving each run its own directory;
                // the directory itself is not created here.
                BaseDirectory = string.Format("{0}Rpexportop{1}",System.IO.Path.GetTempPath(),Guid.NewGuid().ToString());
            }
            catch (Exception E)
            {
                LANDETROLog.LogError("Error {0}", E.Message);
            }
            return BaseDirectory;
        }

        private string GetCommandLineFileName()
        {
            string FileName= "";

            try
            {
                // FileName is not split on spaces, so the path needs no quotes: quoted, it names
                // no file.
                FileName = Path.Combine(Application.StartupPath, "rpexportop.exe");
            }
            catch (Exception E)
            {
                LANDETROLog.LogError("Error {0}", E.Message);
            }

            return FileName;
        }

        private string GetCommandLineArguments(string reportName, int scanSessionID, string directoryWhereToGenerateReport)
        {
            LANDETROLog.LogInfo("{0}.{1}.{2}>>", reportName, scanSessionID, directoryWhereToGenerateReport);
            string ResultArguments= "";
            try
            {
                string Arguments = "";
                // Double quotes are removed so the name cannot close the quoted /reportId value
                // early, and null becomes empty; for example name A"B, session 7 and directory D
                // give /reportId:"AB" /session:7 /outputDir:"D".
                string SafeReportName = (reportName ?? "").Replace("\"", "");
                Arguments = string.Format("/reportId:\"{0}\" /session:{1} /outputDir:\"{2}\"",SafeReportName,scanSessionID,directoryWhereToGenerateReport);
                ResultArguments = Arguments;
            }
            catch (Exception E)
            {
                LANDETROLog.LogError("Error {0}",E.Message);
            }
            LANDETROLog.LogInfo("{0}.{1}.{2}.{3}<<", reportName, scanSessionID, directoryWhereToGenerateReport, ResultArguments);
            return ResultArguments;
        }
		
		public string ThreadStart() 
		{
            string ResultHtmlPath = "";
            LANDETROLog.LogInfo(">>");
            try
            {
                Process AuditReportProcess = new Process();
                string FileName = "";
                string Arguments= "";
                string DirectoryWhereToGenerateHtmlReport = GetDirectoryWhereToGenerateHtmlReport();
                FileName = GetCommandLineFileName();
                Arguments = GetCommandLineArguments(ReportID, ScanSessionID, DirectoryWhereToGenerateHtmlReport);
                AuditReportProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                AuditReportProcess.StartInfo.FileName =FileName;
                AuditReportProcess.StartInfo.Arguments = Arguments;
                AuditReportProcess.Start();
                // Blocks the calling thread until the exporter finishes; the exit code is not
                // read, and success is judged only by whether the page below exists.
                AuditReportProcess.WaitForExit();
                string HTML_file = "";
                // The expected layout is <output dir>\<ReportID>\<ReportID>.htm, so ReportID
                // Summary gives ...\Summary\Summary.htm.
                HTML_file = string.Format("{0}\\{1}\\{1}.htm", DirectoryWhereToGenerateHtmlReport, ReportID);
                if (File.Exists(HTML_file) == false)
                {
                    HTML_file = string.Format("{0}\\{1}", DataDir, IDS_Teplate_ReportPackProblem_RelativePath);
                }
                ResultHtmlPath = HTML_file;
            }
            catch (Exception E)
            {
                LANDETROLog.LogError("Error {0}",E.Message);
            }
            LANDETROLog.LogInfo("<<");
            return ResultHtmlPath;
        }
	}
}
