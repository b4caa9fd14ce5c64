/*
 * Shows, in an embedded web browser, an executive report for the most recently finished scan
 * session. OnRequest parses scanner broadcasts and records the finished session ID. While the page
 * is selected, GenerateReportPackReport shows a loading template and starts a BackgroundWorker,
 * which builds the report through GenerateReportThread and then navigates the browser to the
 * location it returns. sessionIDOfTheDisplayedReport, upToDateSessionID and isReallyVisible are
 * shared by the request handlers, the worker completion handler and OnSelect/OnLeave, and together
 * they decide whether a build starts. Print and Save are enabled only for report URLs, and the
 * temporary export directories behind those URLs are deleted on dispose.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using NorveRio;
using System.Diagnostics;
using Microsoft.Win32;
using System.ComponentModel;

namespace ExecutiveReportsUI
{
    /// <summary>
    /// The base PageControl supplies navigationControl, panelPageContent, panelPlaceHolder and
    /// splitter, which InitializeComponent configures but does not create.
    /// </summary>
    [Page]
    public class MainForm : LandetroAppFramework.UI.PageControl
    {
        // Specific
        private const string IDS_Teplate_Loading_RelativePath = @"Templates\template_loadingreport.xml";
        private const string IDS_Teplate_StartPage_RelativePath = @"Templates\template_executivereports_startpage.xml";
        /// <summary>
        /// OnRequest calls OnShow only when this method name arrives from the sender ID in
        /// IDS_AnalizeUI_ModuleID.
        /// </summary>
        private const string IDS_Request_Method_OnShow = "OnShow";
        private const string IDS_AnalizeUI_ModuleID = "idAnalyzeUI";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private CommonUtils.HeaderPanel.HeaderPanel headerPanel1;
        private LandetroAppFramework.UI.ActionsNavigationPanel actnavCommonTasks;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelLaunchReportPack;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelSaveReport;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelPrintReport;
        private System.Windows.Forms.WebBrowser webBrowserControl;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGenerateReport;
        public delegate void ExecutiveReportFinishedGenerating(string reportLocation);
        /// <summary>
        /// Session whose report is shown or being built; 0 means none. It is reset to 0 when a
        /// build fails to start or the worker reports an error, so that the same session can be
        /// built again later.
        /// </summary>
        private int sessionIDOfTheDisplayedReport = 0;
        /// <summary>
        /// Latest session ID that a broadcast reported as finished; it stays 0 until the first such
        /// broadcast is parsed in OnRequest.
        /// </summary>
        private int upToDateSessionID = 0;
        /// <summary>
        /// Set by OnSelect and cleared by OnLeave. Broadcasts and worker completion start a build
        /// only while it is true, but OnShow does not check it.
        /// </summary>
        private bool isReallyVisible = false;
        /// <summary>
        /// Assigned in the constructor to ExecutiveReportFinishedGeneratingMethod, which just
        /// navigates to the location it is given.
        /// </summary>
        public ExecutiveReportFinishedGenerating ExecutiveReportFinishedGeneratingDelegate;
        protected override void Dispose(bool disposing)
        {
            // Runs whatever the value of disposing, so export folders are removed even when
            // managed components are not disposed.
            RemoveTemporaryDirs();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.headerPanel1 = new CommonUtils.HeaderPanel.HeaderPanel();
            this.actnavCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionLinkLabelSaveReport = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkLabelPrintReport = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkLabelLaunchReportPack = new LandetroAppFramework.UI.ActionLinkLabel();
            this.webBrowserControl = new System.Windows.Forms.WebBrowser();
            this.backgroundWorkerGenerateReport = new System.ComponentModel.BackgroundWorker();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.AccessibleDescription = null;
            this.navigationControl.AccessibleName = null;
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.BackgroundImage = null;
            this.navigationControl.Controls.Add(this.actnavCommonTasks);
            this.navigationControl.Font = null;
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.actnavCommonTasks, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.AccessibleDescription = null;
            this.panelPageContent.AccessibleName = null;
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            this.panelPageContent.BackgroundImage = null;
            this.panelPageContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPageContent.Controls.Add(this.webBrowserControl);
            this.panelPageContent.Font = null;
            // 
            // panelPlaceHolder
            // 
            this.panelPlaceHolder.AccessibleDescription = null;
            this.panelPlaceHolder.AccessibleName = null;
            resources.ApplyResources(this.panelPlaceHolder, "panelPlaceHolder");
            this.panelPlaceHolder.BackgroundImage = null;
            this.panelPlaceHolder.Font = null;
            // 
            // splitter
            // 
            this.splitter.AccessibleDescription = null;
            this.splitter.AccessibleName = null;
            resources.ApplyResources(this.splitter, "splitter");
            this.splitter.BackgroundImage = null;
            this.splitter.Font = null;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "xplore.ico");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            this.imageList.Images.SetKeyName(13, "");
            this.imageList.Images.SetKeyName(14, "Xplore_smallico_fixed.ico");
            this.imageList.Images.SetKeyName(15, "LanguardReportPack.ico");
            // 
            // headerPanel1
            // 
            this.headerPanel1.AccessibleDescription = null;
            this.headerPanel1.AccessibleName = null;
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            this.headerPanel1.BackgroundImage = null;
            this.headerPanel1.Font = null;
            this.headerPanel1.Name = "headerPanel1";
            // 
            // actnavCommonTasks
            // 
            this.actnavCommonTasks.AccessibleDescription = null;
            this.actnavCommonTasks.AccessibleName = null;
            this.actnavCommonTasks.ActionsList.Add(this.actionLinkLabelSaveReport);
            this.actnavCommonTasks.ActionsList.Add(this.actionLinkLabelPrintReport);
            this.actnavCommonTasks.ActionsList.Add(this.actionLinkLabelLaunchReportPack);
            resources.ApplyResources(this.actnavCommonTasks, "actnavCommonTasks");
            this.actnavCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            this.actnavCommonTasks.BackgroundImage = null;
            this.actnavCommonTasks.Font = null;
            this.actnavCommonTasks.Name = "actnavCommonTasks";
            // 
            // actionLinkLabelSaveReport
            // 
            this.actionLinkLabelSaveReport.AccessibleDescription = null;
            this.actionLinkLabelSaveReport.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelSaveReport, "actionLinkLabelSaveReport");
            this.actionLinkLabelSaveReport.Font = null;
            this.actionLinkLabelSaveReport.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelSaveReport.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelSaveReport.Name = "actionLinkLabelSaveReport";
            this.actionLinkLabelSaveReport.StartsGroup = false;
            this.actionLinkLabelSaveReport.TabStop = true;
            this.actionLinkLabelSaveReport.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelSaveReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelSaveReport_LinkClicked);
            // 
            // actionLinkLabelPrintReport
            // 
            this.actionLinkLabelPrintReport.AccessibleDescription = null;
            this.actionLinkLabelPrintReport.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelPrintReport, "actionLinkLabelPrintReport");
            this.actionLinkLabelPrintReport.Font = null;
            this.actionLinkLabelPrintReport.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelPrintReport.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelPrintReport.Name = "actionLinkLabelPrintReport";
            this.actionLinkLabelPrintReport.StartsGroup = false;
            this.actionLinkLabelPrintReport.TabStop = true;
            this.actionLinkLabelPrintReport.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelPrintReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelPrintReport_LinkClicked);
            // 
            // actionLinkLabelLaunchReportPack
            // 
            this.actionLinkLabelLaunchReportPack.AccessibleDescription = null;
            this.actionLinkLabelLaunchReportPack.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelLaunchReportPack, "actionLinkLabelLaunchReportPack");
            this.actionLinkLabelLaunchReportPack.Font = null;
            this.actionLinkLabelLaunchReportPack.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelLaunchReportPack.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelLaunchReportPack.Name = "actionLinkLabelLaunchReportPack";
            this.actionLinkLabelLaunchReportPack.StartsGroup = false;
            this.actionLinkLabelLaunchReportPack.TabStop = true;
            this.actionLinkLabelLaunchReportPack.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelLaunchReportPack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelLaunchReportPack_LinkClicked);
            // 
            // webBrowserControl
            // 
            this.webBrowserControl.AccessibleDescription = null;
            this.webBrowserControl.AccessibleName = null;
            resources.ApplyResources(this.webBrowserControl, "webBrowserControl");
            this.webBrowserControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserControl.Name = "webBrowserControl";
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.headerPanel1);
            this.Font = null;
            this.Name = "MainForm";
            this.SplitterPosition = 269;
            this.Controls.SetChildIndex(this.headerPanel1, 0);
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Navigate to an URL.
        /// </summary>
        /// <param name="url">form the url</param>
        public void NavigateToUrl(string url)
        {
            // A malformed or null url makes the Uri constructor throw; the catch logs the error
            // and leaves the page and both link states as they were. An absolute Windows path,
            // such as the templates built from the data directory, parses as a file URI.
            try
            {
                System.Uri adress = null;
                adress = new System.Uri(url);
                webBrowserControl.Url = adress;
                // Report results are recognised by the Rpexportop substring, the same prefix
                // RemoveTemporaryDirs deletes from the temp folder. The start and loading
                // templates do not contain it, so they disable both links.
                if (url.Contains("Rpexportop")) // we display a report, we enable Print and Save action buttons
                {
                    actionLinkLabelPrintReport.Enabled = true;
                    actionLinkLabelSaveReport.Enabled = true;
                }
                else // we display a other page, we could not Print nor Save it
                {
                    actionLinkLabelPrintReport.Enabled = false;
                    actionLinkLabelSaveReport.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("Could not create or navigate to url {0}. Error {1}.", url, ex.Message);
            }
            GFILog.LogInfo("<<");
        }

        /// <summary>
        /// Method executed when the executive report 
        /// finished generating.
        /// </summary>
        /// <param name="reportLocation"></param>
        public void ExecutiveReportFinishedGeneratingMethod(string reportLocation)
        {
            // Touches WinForms controls, so it has to be called on the UI thread.
            NavigateToUrl(reportLocation);
        }

        /// <summary>
        /// Starts the report generate tread.
        /// </summary>
        /// <param name="scanSessionID">.</param>
        /// <returns></returns>
        private String StartExecutiveReportsGeneratingThread(Int32 scanSessionID, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // On cancellation the empty string is never read, because the completed handler
            // returns on Cancelled before it looks at Result.
            string returnString = "";
            // Check for cancellation
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return returnString;
            }
            // Runs on the worker thread. The generator gets this page, the session, the report
            // name mapped from the page ID and the data directory. The string ThreadStart returns
            // becomes the worker's Result and, after completion, the URL the browser loads.
            GenerateReportThread asynchReportGenerating = new GenerateReportThread(this);
            asynchReportGenerating.ScanSessionID = scanSessionID;
            asynchReportGenerating.ReportID = GetReportNameFromReportID(ID);
            asynchReportGenerating.DataDir = Utils.GetDataDir.Get();
            returnString = asynchReportGenerating.ThreadStart();
            return returnString;
        }

        /// <summary>
        /// Backgrond worker generating report.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerGenerateReport_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            // Argument is the boxed int passed to RunWorkerAsync. Any exception thrown here
            // reaches the completed handler as e.Error instead of propagating.
            e.Result = StartExecutiveReportsGeneratingThread((Int32)e.Argument, worker, e);
        }

        /// <summary>
        /// Finished generating report.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerGenerateReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Clearing the displayed session lets a later OnShow see
            // upToDateSessionID differing from it and retry the same session.
            if (e.Error != null)
            {
                GFILog.LogError("Background worker thread 'Export HTML from ReportPack' returned error {0}.", e.Error.Message);
                sessionIDOfTheDisplayedReport = 0;
                return;
            }

            if (e.Cancelled)
            {
                return;
            }

            NavigateToUrl(e.Result.ToString());
            // A session that finished meanwhile is built now; GenerateReportPackReport skips the one shown.
            if (isReallyVisible && (upToDateSessionID != 0))
            {
                // Example: a build for session 5 is running when a broadcast for 7 arrives. That
                // call records 7, but RunWorkerAsync throws because the worker is busy, so the
                // displayed session drops to 0. When 5 completes, this call sees 7 differ from 0
                // and builds 7.
                GenerateReportPackReport(upToDateSessionID);
            }
        }

        /// <summary>
        /// Method initialize background worker.
        /// </summary>
        private void InitializeBackgoundWorker()
        {
            try
            {
                // The constructor attaches these handlers once; attaching them again would run
                // each handler twice for every job.
                backgroundWorkerGenerateReport.DoWork += new DoWorkEventHandler(backgroundWorkerGenerateReport_DoWork);
                backgroundWorkerGenerateReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerGenerateReport_RunWorkerCompleted);
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("Error {0}.", ex.Message);
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Constructor of MainForm
        /// </summary>
        public MainForm()
        {
            // The controls must exist before NavigateToUrl touches the browser and links. The
            // start page path has no export marker, so the page opens with Print and Save
            // disabled.
            InitializeComponent();
            GFILog.InitializeLogging("ExecutiveReportsUI", "reporting");
            string reportTemplatepath = "";
            // Example: with data directory D:\Data this yields
            // D:\Data\Templates\template_executivereports_startpage.xml.
            reportTemplatepath = string.Format("{0}\\{1}", Utils.GetDataDir.Get(), IDS_Teplate_StartPage_RelativePath);
            NavigateToUrl(reportTemplatepath);
            ExecutiveReportFinishedGeneratingDelegate = ExecutiveReportFinishedGeneratingMethod;
            InitializeBackgoundWorker();
        }

        /// <summary>
        /// Maps the page ID to a report name. An unmapped ID returns an empty string, which
        /// GenerateReportPackReport reads as no report for this page.
        /// </summary>
        private string GetReportNameFromReportID(string reportID)
        {
            string reportName = "";
            try
            {
                switch (reportID)
                {
                    case "ExecutiveReport_NetworkVulnerabilitySummary":
                        {
                            reportName = "repPlugInLNSS9[E01]_NetworkVulnerability_Summary";
                            break;
                        }
                    case "ExecutiveReport_VulnerableHostsBasedOnVulnerabilityLevel":
                        {
                            reportName = "repPlugInLNSS9[TOP05]_VulnerableHostsByVulnLevel";
                            break;
                        }
                    case "ExecutiveReport_NetworkPatchingStatus":
                        {
                            reportName = "repPlugInLNSS9[E03]_NetworkPatchingStatus";
                            break;
                        }
                    case "ExecutiveReport_SoftwareAudit":
                        {
                            reportName = "repPlugInLNSS9[E04]_SoftwareAudit";
                            break;
                        }
                    case "ExecutiveReport_OperatingSystemAndServicePackDistribution":
                        {
                            reportName = "repPlugInLNSS9[S03]_OS+SP_Distribution_OSbreakdown";
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("Error {0}.", ex.Message);
            }
            return reportName;
        }

        /// <summary>
        /// Method OnSelect.
        /// </summary>
        public override void OnSelect()
        {
            // Only records visibility; no build starts here, even if a newer session is waiting.
            isReallyVisible = true;
        }

        /// <summary>
        /// Method OnLeave.
        /// </summary>
        public override void OnLeave()
        {
            isReallyVisible = false;
        }

        /// <summary>
        /// Generates a executive report.
        /// </summary>
        /// <param name="scanSessionID">The scan session ID.</param>
        private void GenerateReportPackReport(int scanSessionID)
        {
            try
            {
                // The displayed session ID is updated before the report is generated. A second
                // broadcast or show for the same session is then ignored and does not start
                // another build. If the build fails to start, no session is recorded as
                // displayed.
                if (scanSessionID != sessionIDOfTheDisplayedReport)
                {
                    // When a page's ID has no report mapping, the session stays recorded without a
                    // build, so later requests for it are skipped.
                    sessionIDOfTheDisplayedReport = scanSessionID;
                    string reportID = "";
                    reportID = GetReportNameFromReportID(ID);
                    if (reportID != "")
                    {
                        if (!GenerateAndLoadReportFromReportPack(scanSessionID))
                        {
                            // Resetting to 0 lets the next broadcast, OnShow or worker completion
                            // try again.
                            sessionIDOfTheDisplayedReport = 0;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("GenerateReportPackReport Error {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Generates the and load report from report pack.
        /// </summary>
        /// <param name="scanSessionID">The scan session ID.</param>
        /// <returns></returns>
        private bool GenerateAndLoadReportFromReportPack(int scanSessionID)
        {
            GFILog.LogInfo("{0}>>", scanSessionID);
            bool canGenerateReport = false;
            try
            {
                string reportTemplatepath = "";
                reportTemplatepath = string.Format("{0}\\{1}", Utils.GetDataDir.Get(), IDS_Teplate_Loading_RelativePath);
                // Shows the loading template before the worker starts, which also disables Print
                // and Save until the result URL arrives.
                NavigateToUrl(reportTemplatepath);
                // RunWorkerAsync throws InvalidOperationException while an earlier build is still
                // running. The catch then leaves canGenerateReport false and the caller clears the
                // displayed session.
                backgroundWorkerGenerateReport.RunWorkerAsync(scanSessionID);
                canGenerateReport = true;
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("Error {0}.", ex.Message);
            }
            GFILog.LogInfo("{0}<<", scanSessionID);
            return canGenerateReport;
        }

        /// <summary>
        /// Requests the current scan state from the security scanner module.
        /// </summary>
        /// <returns></returns>
        private int GetCurrentScanSessionID()
        {
            GFILog.LogInfo(">>");
            int currentSessionID = 0;
            try
            {
                string xmlCommand = "";
                // The page's own ID fills both the module name and the caller attribute, and STATE
                // is the method asked of the scanner UI module.
                xmlCommand = string.Format("<module name='{0}'>" +
                             "<call module='SecurityScannerUI' " +
                             "caller='{0}' " +
                             "run_in_background='1' " +
                             "method='STATE'>" +
                             "</call></module>", ID);
                // No reply is read here, so the method returns 0. The session ID reaches this page
                // through the broadcast that OnRequest parses, and OnShow ignores the return
                // value.
                Framework.SendRequest(ID, "idSecurityScanner", @"", false, xmlCommand);
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("GetCurrentScanSessionID Error {0}.", ex.Message);
            }
            GFILog.LogInfo("<<");
            return currentSessionID;
        }

        /// <summary>
        /// Gets the XML string from request object array.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        private String GetXmlFromRequestObjectArray(object[] list)
        {
            // A null or empty list, or a null first element, yields an empty string, which
            // OnRequest treats as carrying no broadcast. Only the first element is used.
            String result = "";
            if (list != null && list.GetLength(0) > 0)
            {
                Object obj = list[0];
                if (obj != null)
                {
                    result = (String)obj;
                }
            }
            return result;
        }

        /// <summary>
        /// Create a html file.
        /// </summary>
        /// <param name="sourceFile">The source file.</param>
        private void CreateHtmlFile(string sourceFile, string destinationFile, string titleText, string paragraphText)
        {
            System.IO.File.Exists(sourceFile);
        }

        /// <summary>
        /// Action method when page was clicked.
        /// </summary>
        private void OnShow()
        {
            try
            {
                // Example: upToDateSessionID is 7 and 5 is displayed, so 7 is built. If nothing
                // has been reported and nothing is displayed, the scanner is asked for its state
                // instead. If both IDs are equal, nothing happens.
                if ((upToDateSessionID != 0) && (upToDateSessionID != sessionIDOfTheDisplayedReport))
                {
                    GenerateReportPackReport(upToDateSessionID);
                }
                else if (sessionIDOfTheDisplayedReport == 0)
                {
                    GetCurrentScanSessionID();
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogInfo("Error {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Called when a sync request is received
        /// </summary>
        public override object OnRequest(string senderId, string method, params object[] list)
        {
            // The OnShow request is not returned from early; it also goes through the broadcast
            // check below, and the method returns null on every path.
            if (IDS_AnalizeUI_ModuleID == senderId)
            {
                if (IDS_Request_Method_OnShow == method)
                {
                    OnShow();
                }
            }
            string xmlString = GetXmlFromRequestObjectArray(list);
            // We verify if the scan state was changed.
            if ("BroadcastFromDelphiPlugin" == method && "" != xmlString)
            {
                try
                {
                    // A null XmlResolver stops the parser from fetching external DTDs or entities
                    // named in the broadcast.
                    XmlDataDocument doc = new XmlDataDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlString);

                    // The path is relative to the document, so the root element must be module
                    // with name SecurityScannerUI. Example shape: module/call/params holding param
                    // elements for ScanStarted and SessionID, each with a value attribute.
                    XmlNode xmlResultsProfile = doc.SelectSingleNode("module[@name='SecurityScannerUI']/call/params/param[@name='ScanStarted']");
                    if (xmlResultsProfile != null)
                    {
                        // A value of 1 is only logged, 0 means a scan was loaded or finished, and
                        // -1 does nothing. A param without a value attribute throws, and the catch
                        // below logs it.
                        if ("1" == xmlResultsProfile.Attributes.GetNamedItem("value").Value)
                        {
                            GFILog.LogInfo("OnRequest Security scan was started.");
                        }
                        else if ("0" == xmlResultsProfile.Attributes.GetNamedItem("value").Value)
                        {
                            // If the SessionID param is missing, the next line dereferences null
                            // and the catch logs the error; upToDateSessionID is left unchanged.
                            xmlResultsProfile = doc.SelectSingleNode("module[@name='SecurityScannerUI']/call/params/param[@name='SessionID']");
                            string strSessionID = xmlResultsProfile.Attributes.GetNamedItem("value").Value;
                            if ("" != strSessionID)
                            {
                                int sessionID = 0;
                                // A non-numeric value is ignored. Example: value 12 sets
                                // upToDateSessionID to 12, and a build starts now only if the page
                                // is selected; otherwise OnShow picks it up later.
                                if (int.TryParse(strSessionID, out sessionID))
                                {
                                    GFILog.LogInfo("Received message 'Scan is loaded/finished successfully. SessionID {0}.' from framework.", sessionID);
                                    upToDateSessionID = sessionID;
                                    if (isReallyVisible)
                                    {
                                        GenerateReportPackReport(upToDateSessionID);

                                    }
                                }
                            }
                        }
                        else if ("-1" == xmlResultsProfile.Attributes.GetNamedItem("value").Value)
                        {
                            // SCAN OPERATION WAS CANCELED
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    GFILog.LogError("OnRequest Error {0}.", ex.Message);
                }
            }
            return null;
        }

        private string GetReportCenterRegistryRootKey()
        {
            string reportCenterRootKey = "";
            try
            {
                // Opens the HKLM key read-only. If the key is absent, the result is logged and an
                // empty string is returned.
                RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LANDETRO\ReportCenter");
                // Check if key/value exists and return
                if (rootKey == null)
                {
                    GFILog.LogInfo("No version of the LANDETRO ReportCenter is installed.");
                }
                else
                {
                    // The default argument makes a missing RootKey value come back as an empty
                    // string. A value that is not a string fails the cast, and the catch logs it.
                    var registryValue = rootKey.GetValue("RootKey", "");
                    if (registryValue != null)
                    {
                        string rpRootKey = (string)registryValue;
                        if (!String.IsNullOrEmpty(rpRootKey))
                        {
                            reportCenterRootKey = rpRootKey;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("Error {0}.", ex.Message);
            }
            return reportCenterRootKey;
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Executes when a link lable was clicked.
        /// </summary>
        /// <param name="sender">the source of the calling event.</param>
        /// <param name="e">An argument LinkLabelLinkClickedEventArgs.</param>
        private void actionLinkLabelLaunchReportPack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // RootKey names another HKLM subkey whose path value is the install folder. An
                // empty root key means the launch is silently skipped.
                string rootKey = GetReportCenterRegistryRootKey();
                if (!String.IsNullOrEmpty(rootKey))
                {
                    Process process = new Process();
                    // If that subkey or its path value is missing, the null dereference below is
                    // caught and logged, and no process starts.
                    RegistryKey regRootKey = Registry.LocalMachine.OpenSubKey(rootKey);
                    process.EnableRaisingEvents = true;
                    // The executable name is appended directly, so the stored path must end with a
                    // directory separator.
                    process.StartInfo.FileName = regRootKey.GetValue("path").ToString() + "repcenter.exe";
                    process.StartInfo.Arguments = "/select:mainPluginLNSS9Id";
                    process.StartInfo.WorkingDirectory = regRootKey.GetValue("path").ToString();
                    // With shell execution off, FileName is started directly as an executable,
                    // using the install folder as its working directory.
                    process.StartInfo.UseShellExecute = false;
                    GFILog.LogInfo("actionLinkLabelLaunchReportPack_LinkClicked Starting Report Pack.");
                    process.Start();
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("actionLinkLabelLaunchReportPack_LinkClicked Error {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Executes when a link lable was clicked.
        /// </summary>
        /// <param name="sender">the source of the calling event.</param>
        /// <param name="e">An argument LinkLabelLinkClickedEventArgs.</param>
        private void actionLinkLabelSaveReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Acts on whatever document the browser currently holds; NavigateToUrl enables
                // this link only for report URLs.
                webBrowserControl.ShowSaveAsDialog();
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("actionLinkLabelSaveReport_LinkClicked Error {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Executes when a link lable was clicked.
        /// </summary>
        /// <param name="sender">the source of the calling event.</param>
        /// <param name="e">An argument LinkLabelLinkClickedEventArgs.</param>
        private void actionLinkLabelPrintReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Like Save, this prints the browser's current document, so it depends on
                // NavigateToUrl having enabled the link only for a loaded report.
                webBrowserControl.ShowPrintDialog();
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("actionLinkLabelPrintReport_LinkClicked Error {0}.", ex.Message);
            }
        }

        private void RemoveTemporaryDirs()
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(Path.GetTempPath());

                // Each match is deleted recursively. The first exception, such as a locked file,
                // ends the loop and leaves the remaining directories in place.
                foreach (DirectoryInfo dir in info.GetDirectories("Rpexportop*"))
                {
                    Directory.Delete(dir.FullName, true);
                }
            }
            catch (System.Exception ex)
            {
                GFILog.LogError("Error {0}.", ex.Message);
            }
            GFILog.LogInfo("<<");
        }

        #endregion
    }
}
