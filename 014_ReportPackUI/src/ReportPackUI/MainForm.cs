/*
 * A settings page checks the registry for the reporting product and its Report Pack, downloads the
 * Report Pack installer kit to the temp folder, runs it, and then offers to launch ReportCenter.
 * The install button handler and StartDownloadAndInstallOfPrerequisite start a WebClient download
 * in DownloadAndInstall. CompleteDownload runs the downloaded kit through the shared proc field,
 * and ProcExited re-reads the registry and hands the result to RefreshUIControls on the UI thread.
 * The fields runPath, installName, client and canceledDownload are shared by these handlers.
 * canceledDownload is set by the cancel button and cleared only by the install button, so it
 * decides whether a later download or completion does anything.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using System.Diagnostics;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using gfiappframeworkex;
using LsapiDotnet;


namespace ReportPackUI
{
    /// <summary>
    /// Class adds the ReportPackUI component's main form to the application
    /// </summary>
    [PageAttribute()]
    public class MainForm : LandetroAppFramework.UI.PageControl
    {
        #region Constants

        /// <summary>
        /// Prerequisite levels returned by GetInstalledPrerequisites. They are ordered 0, 2, 3, so
        /// a value below IDN_InstalledPrerequisite_ReportPack means the Report Pack is not yet
        /// installed, whether or not ReportCenter is.
        /// </summary>
        private const int IDN_InstalledPrerequisite_None = 0;
        private const int IDN_InstalledPrerequisite_ReportCenter = 2;
        private const int IDN_InstalledPrerequisite_ReportPack = 3;
        /// <summary>
        /// States passed to RefreshUIControls. States 0 and 1 produce the same controls; only state
        /// 2 switches the button to launch mode.
        /// </summary>
        private const int IDN_ReportPackInstallationState_NoPrerequisiteInstalled = 0;
        private const int IDN_ReportPackInstallationState_ReportPackInstalled = 1;
        private const int IDN_ReportPackInstallationState_ReportPackIsInstalled = 2;

        /// <summary>
        /// Both values are passed to Framework.SendRequest when RefreshUIControls reaches the
        /// installed state.
        /// </summary>
        private const string IDS_Request_Method_ReportPackWasInstalled = "ReportPackWasInstalled";
        private const string IDS_Request_Method_AnalyzeUIModuleID = "idAnalyzeUI";

        /// <summary>
        /// Help topic opened by both link labels on the page.
        /// </summary>
        private const string IDS_Reporting_TopicID = "Reporting_TopicID";

        #endregion

        #region Private members

        #region Private controls member

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;

        private CommonUtils.HeaderPanel.HeaderPanel headerPanel1;
        private System.Windows.Forms.ProgressBar statusBar;
        private System.Windows.Forms.Button installBtn;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label description1;
        private System.Windows.Forms.PictureBox rpEx;
        private System.Windows.Forms.Button cancelBtn;
        private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx actionsNavigationPanelExHelp;
        private LandetroAppFramework.UI.ActionLinkLabel actionLblAboutReportCenter;
        private PictureBox exclPict;
        private gfiappframeworkex.PageHeaderEx pageHeaderExTitle;
        private CommonUtils.AutoLinkLabel lblReportPackDescription;

        #endregion // Private controls member

        /// <summary>
        /// Reused for every installer run started by CompleteDownload; its Exited event drives
        /// ProcExited.
        /// </summary>
        private Process proc = new Process();

        /// <summary>
        /// Full path of the downloaded kit. DownloadAndInstall sets it, and CompleteDownload,
        /// ProcExited, cancelBtn_Click and ReturnIsFileOpen read it.
        /// </summary>
        private string runPath;
        /// <summary>
        /// Appended to the installing text in the status label while the installer runs.
        /// </summary>
        private string installName;
        /// <summary>
        /// Set by cancelBtn_Click and cleared only by installBtn_Click. While it is true,
        /// DownloadAndInstall starts nothing and CompleteDownload ignores the completion.
        /// </summary>
        private bool canceledDownload = false;
        /// <summary>
        /// A new WebClient is created for each download and disposed on completion, on cancel, or
        /// after a successful install.
        /// </summary>
        private WebClient client;

        #endregion // Private members

        #region Public methods
    
        /// <summary>
        /// Constructor: Initializes the main form of the Report Pack UI
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Logging is set up here, before any handler on this page writes to
            // NorveRio.LANDETROLog.
            NorveRio.LANDETROLog.InitializeLogging("ReportPackUI", "reporting");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method implementing IAppFramework.OnSelect(). Invoked by the framework
        /// when user clicks the Tree node representing this form
        /// </summary>
        public override void OnSelect() 
        {
        }

        #endregion // Public methods

        #region Private methods

        #region Private delegates

        // Delegate for handling cross-thread calls
        private delegate void fRefreshUIControls(int p_nReportPackInstallationState);

        #endregion

        /// <summary>
        ///Handles the UI refreshes
        /// </summary>
        private void RefreshUIControls(int p_nReportPackInstallationState)
        {
            // In the shown code this is called only from ProcExited, through Invoke when needed,
            // so the control updates here run on the UI thread.
            try
            {
                if (p_nReportPackInstallationState == IDN_ReportPackInstallationState_NoPrerequisiteInstalled)
                {
                    exclPict.Visible = true;
                    statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                    statusLabel.Visible = true;
                    statusBar.Visible = false;
                    installBtn.Visible = true;
                    cancelBtn.Visible = false;
                }
                else if (p_nReportPackInstallationState == IDN_ReportPackInstallationState_ReportPackInstalled)
                {
                    exclPict.Visible = true;
                    statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                    statusLabel.Visible = true;
                    statusBar.Visible = false;
                    installBtn.Visible = true;
                    cancelBtn.Visible = false;
                }
                else if (p_nReportPackInstallationState == IDN_ReportPackInstallationState_ReportPackIsInstalled)
                {
                    statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                    exclPict.Visible = false;
                    statusLabel.Visible = false;
                    installBtn.Text = ReportPackUI.Properties.Resources.installBtnLaunch;
                    installBtn.Visible = true;
                    cancelBtn.Visible = false;
                    statusBar.Visible = false;

                    // Only this state, reached from ProcExited after the registry shows the Report
                    // Pack, passes the result on to the framework.
                    Framework.SendRequest(ID, 
                        IDS_Request_Method_AnalyzeUIModuleID,
                        IDS_Request_Method_ReportPackWasInstalled, true);
                }
            }
            catch (Exception ex)
            {
                NorveRio.LANDETROLog.LogError(ex.Message);
            }
        }

        /// <summary>
        /// Reads registry to check if ReportCenter is installed
        /// </summary>
        private string GetReportCenterRegistryRootKey()
        {
            string strRootKey ="";
            try
            {
                // On Windows, Path.Combine joins the parts with backslashes, giving
                // SOFTWARE\LANDETRO\ReportCenter under HKLM.
                RegistryKey rkApp = Registry.LocalMachine.OpenSubKey(Path.Combine("SOFTWARE", "LANDETRO", "ReportCenter"));
                if (rkApp == null) 
					NorveRio.LANDETROLog.LogInfo("No version of the LANDETRO ReportCenter is installed.");
                else
                {
                    // The "" default makes a missing value come back as an empty string, which the
                    // empty check below treats as not installed. The result stays "" if the key is
                    // missing, the value is empty, or anything throws, for example when a
                    // non-string value makes the cast fail.
                    object objRegValue = rkApp.GetValue("RootKey", "");
                    if (objRegValue != null)
                    {
                        string RootKeyPath = (string)objRegValue;
                        if (RootKeyPath != "")
                        {
                            strRootKey = RootKeyPath;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorveRio.LANDETROLog.LogError("Error {0}.", ex.Message);
            }
            return strRootKey;
        }
        
        /// <summary>
        /// Reads registry to check if the Report Pack is installed on top of ReportCenter 3.6
        /// </summary>
        private int GetInstalledPrerequisites()
        {
            int installedPrerequisites = IDN_InstalledPrerequisite_None;

            try
            {
                string strRootKey = this.GetReportCenterRegistryRootKey();

                // The RootKey value is itself used as a subkey path under HKLM.
                if (!string.IsNullOrEmpty(strRootKey))
                {
                    RegistryKey rkApp = Registry.LocalMachine.OpenSubKey(strRootKey);
                    if (rkApp == null)
                    {
                        NorveRio.LANDETROLog.LogInfo("LANDETRO ReportCenter v3.6 not installed.");
                    }
                    else
                    {
                        // The level is raised before the Report Pack subkey is probed. If that
                        // probe throws, the catch below still returns ReportCenter (2).
                        installedPrerequisites = IDN_InstalledPrerequisite_ReportCenter;

                        // Example: if the root key opens but root\<Report Pack key> does not, the
                        // result is 2; if both open, it is 3.
                        rkApp = Registry.LocalMachine.OpenSubKey(strRootKey + "\\" + ReportPackUI.Properties.Resources.ReportPackRegistryKeyRelativeToReportCenter);
                        if (rkApp != null)
                        {
                            installedPrerequisites = IDN_InstalledPrerequisite_ReportPack;
                            NorveRio.LANDETROLog.LogInfo("ReportPack is installed.");
                        }
                        else
                        {
                            NorveRio.LANDETROLog.LogInfo("ReportPack is not installed.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorveRio.LANDETROLog.LogError("GetInstalledPrerequisites Error {0}.", ex.Message);
            }

            return installedPrerequisites;
        }

        /// <summary>
        /// Starts the download and installation process
        /// </summary>
        private void StartDownloadAndInstallOfPrerequisite(int alreadyInstalledPrerequisite)
        {
            NorveRio.LANDETROLog.LogInfo("StartDownloadAndInstallOfPrerequisite {0}>>", alreadyInstalledPrerequisite);

            try
            {
                // Levels 0 and 2 are both below 3, so a missing ReportCenter and a missing Report
                // Pack lead to the same Report Pack kit download.
                if (alreadyInstalledPrerequisite < IDN_InstalledPrerequisite_ReportPack)
                { 
                    installName = ReportPackUI.Properties.Resources.ReportPackDisplayName;
                    statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelDownloading2;
                    string uri = ReportPackUI.Properties.Resources.ReportPackInstallerKitUrl;
                    // Path.GetTempPath returns a path ending in a separator, so plain
                    // concatenation places the kit directly in the temp folder.
                    this.DownloadAndInstall(new Uri(uri), System.IO.Path.GetTempPath() + ReportPackUI.Properties.Resources.ReportPackInstallerKitName, "");
                }
            }
            catch (Exception ex)
            {
                NorveRio.LANDETROLog.LogError("StartDownloadAndInstallOfPrerequisite Error {0}.", ex.Message);
            }

            NorveRio.LANDETROLog.LogInfo("StartDownloadAndInstallOfPrerequisite {0}<<", alreadyInstalledPrerequisite);
        }

		/// <summary>
		/// Launch the installation process 
		/// </summary>
		private void installBtn_Click(object sender, EventArgs e)
        {
            // Cleared here so that a download after an earlier cancel is not skipped by
            // DownloadAndInstall.
            canceledDownload = false;

            // The registry is read at click time, not cached, so an install finished outside this
            // page is picked up.
            int instPrerequisite = GetInstalledPrerequisites();
            if (instPrerequisite == IDN_InstalledPrerequisite_ReportPack)
            {
                // Launch ReportCenter
                string strReportCenterRootKey = this.GetReportCenterRegistryRootKey();

                if (!string.IsNullOrEmpty(strReportCenterRootKey))
                {
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    RegistryKey rkApp = Registry.LocalMachine.OpenSubKey(strReportCenterRootKey);

                    proc.EnableRaisingEvents = true;
                    // The "path" value is joined to repcenter.exe with no separator, so it must
                    // end with a backslash.
                    proc.StartInfo.FileName = rkApp.GetValue("path").ToString() + "repcenter.exe";
                    proc.StartInfo.Arguments = "/select:mainPluginLNSS9Id";
                    proc.StartInfo.WorkingDirectory = rkApp.GetValue("path").ToString();
                    proc.StartInfo.UseShellExecute = false;

                    NorveRio.LANDETROLog.LogInfo("Starting ReportCenter process.");

                    proc.Start();
                }
            }
            else
            {
                installBtn.Visible = false;
                cancelBtn.Visible = true;
                // The registry is read a second time, and the result is passed on. Here it can
                // only be 0 or 2.
                StartDownloadAndInstallOfPrerequisite(GetInstalledPrerequisites());

                NorveRio.LANDETROLog.LogInfo("ReportPackUI - Install Report Pack");
            }
        }		


        /// <summary>
        /// Starts the download and installation process
        /// </summary>
        private void DownloadAndInstall(Uri uri, string path, string options)
        {
            NorveRio.LANDETROLog.LogInfo("DownloadAndInstall {0}.{1}.{2}>>", uri, path, options);

            try
            {
                // After a cancel, no download starts. The warning icon and install text are
                // restored only while the Report Pack is still missing.
                if (!canceledDownload)
                {
                    installBtn.Visible = false;
                    cancelBtn.Visible = true;
                    statusBar.Value = 0;
                    statusBar.Visible = true;
                    // Handlers are attached before DownloadFileAsync so that progress and
                    // completion from the start of the transfer are caught.
                    client = new WebClient();
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(CompleteDownload);

                    try
                    {
                        runPath = path;
                        // Any kit left from an earlier run is deleted, so the file that gets run
                        // is the one from this download.
                        if (File.Exists(runPath))
                            File.Delete(runPath);

                        client.DownloadFileAsync(uri, path);
                    }
                    catch (Exception ex)
                    {
                        // Errors raised while starting the transfer are shown to the user. Errors
                        // during the transfer arrive later in CompleteDownload.
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    if (GetInstalledPrerequisites() < IDN_InstalledPrerequisite_ReportPack)
                    {
                        exclPict.Visible = true;
                        statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                        statusLabel.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                NorveRio.LANDETROLog.LogError("DownloadAndInstall Error {0}.", ex.Message);
            }

            NorveRio.LANDETROLog.LogInfo("DownloadAndInstall {0}.{1}.{2}<<", uri, path, options);
        }

        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient raises this through the synchronization context captured when
            // DownloadFileAsync was called from the UI thread, so the progress bar is set
            // directly.
            statusBar.Value = e.ProgressPercentage;
        }

        private void CompleteDownload(object sender, AsyncCompletedEventArgs e)
        {
            NorveRio.LANDETROLog.LogInfo(">>");

            // CancelAsync still raises this event. The flag makes the handler do nothing, so the
            // controls reset by cancelBtn_Click are kept.
            if (!canceledDownload)
            {
                client.Dispose();

                try
                {
                    // Rethrowing sends download failures into the same catch that handles a failed
                    // installer start.
                    if (e.Error != null)
                        throw e.Error;

                    // The installer runs only when the kit can be opened for reading. Otherwise
                    // nothing further happens in this handler.
                    if (ReturnIsFileOpen(@runPath) == false)
                    {

                        statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstalling + installName;

                        // EnableRaisingEvents must be true for Process.Exited, and so ProcExited,
                        // to fire.
                        proc.EnableRaisingEvents = true;
                        proc.StartInfo.FileName = runPath;
                        proc.Exited += new EventHandler(ProcExited);
                        proc.Start();// launch regular installer
                    }
                }
                catch
                {
                    // Recovery depends on what the registry shows now, not on which step failed.
                    int instPrerequisite = GetInstalledPrerequisites();
                    switch (instPrerequisite)
                    {
                        case IDN_InstalledPrerequisite_None:
                            exclPict.Visible = true;
                            statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                            statusLabel.Visible = true;
                            statusBar.Visible = false;
                            installBtn.Visible = true;
                            cancelBtn.Visible = false;
                            break;
                        case IDN_InstalledPrerequisite_ReportCenter:
                            // With ReportCenter present, a failed download resets the page to the
                            // install state. Any other failure, such as the installer not
                            // starting, restarts the Report Pack download.
                            if (e.Error != null)
                                goto case IDN_InstalledPrerequisite_None;
                            this.StartDownloadAndInstallOfPrerequisite(instPrerequisite);
                            break;
                        case IDN_InstalledPrerequisite_ReportPack:
                            statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                            exclPict.Visible = false;
                            statusLabel.Visible = false;
                            installBtn.Text = ReportPackUI.Properties.Resources.installBtnLaunch;
                            installBtn.Visible = true;
                            cancelBtn.Visible = false;
                            statusBar.Visible = false;
                            client.Dispose();
                            break;
                    }
                }
            }

            NorveRio.LANDETROLog.LogInfo("<<");
        }

        /// <summary>
        /// Process.Exited is raised on a thread-pool thread when no SynchronizingObject is set, so
        /// UI updates go through statusLabel.Invoke. Exceptions from Invoke are swallowed.
        /// </summary>
        private void ProcExited(object sender, EventArgs e)
        {
            int instPrerequisite = GetInstalledPrerequisites();
            switch (instPrerequisite)
            {
                case IDN_InstalledPrerequisite_None:
                    if (statusLabel.InvokeRequired)
                    {
                        try
                        {
                            this.statusLabel.Invoke(new fRefreshUIControls(this.RefreshUIControls), IDN_ReportPackInstallationState_NoPrerequisiteInstalled);
                        }
                        catch { }
                    }
                    else
                        RefreshUIControls(IDN_ReportPackInstallationState_NoPrerequisiteInstalled);

                    break;
                case IDN_InstalledPrerequisite_ReportCenter:
                    // runPath is compared with the kit path that
                    // StartDownloadAndInstallOfPrerequisite builds. If they match, the Report Pack
                    // installer has just run but its key is still absent, so state 1 is shown
                    // instead of downloading again.
                    if (runPath != System.IO.Path.GetTempPath() + ReportPackUI.Properties.Resources.ReportPackInstallerKitName)
                    {
                        this.StartDownloadAndInstallOfPrerequisite(instPrerequisite);
                    }
                    else
                    {
                        if (statusLabel.InvokeRequired)
                        {
                            try
                            {
                                this.statusLabel.Invoke(new fRefreshUIControls(this.RefreshUIControls), IDN_ReportPackInstallationState_ReportPackInstalled);
                            }
                            catch { }
                        }
                        else
                            RefreshUIControls(IDN_ReportPackInstallationState_ReportPackInstalled);
                    }
                    break;
                // Only this case moves the page into launch mode and notifies the framework.
                case IDN_InstalledPrerequisite_ReportPack:
                    if (statusLabel.InvokeRequired)
                    {
                        try
                        {
                            this.statusLabel.Invoke(new fRefreshUIControls(this.RefreshUIControls), IDN_ReportPackInstallationState_ReportPackIsInstalled);
                        }
                        catch { }
                    }
                    else
                        RefreshUIControls(IDN_ReportPackInstallationState_ReportPackIsInstalled);
            
                    client.Dispose();
                    break;
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // The flag is set before CancelAsync, so the completion event raised by the cancel is
            // ignored by CompleteDownload.
            canceledDownload = true;

            try
            {
                client.CancelAsync();
                client.Dispose();
                if (File.Exists(runPath))
                {
                    // The partial kit may still be locked, and a failed delete is ignored.
                    try { File.Delete(runPath); }
                    catch { }
                }
                statusBar.Visible = false;
                int instPrerequisite = GetInstalledPrerequisites();
                // The warning icon and install text appear only when the Report Pack is still
                // missing, as in DownloadAndInstall.
                if (instPrerequisite < IDN_InstalledPrerequisite_ReportPack)
                {
                    exclPict.Visible = true;
                    statusLabel.Text = ReportPackUI.Properties.Resources.statusLabelInstall;
                    statusLabel.Visible = true;
                }
                cancelBtn.Visible = false;
                installBtn.Visible = true;

            }
            catch (Exception ex)
            {
                NorveRio.LANDETROLog.LogError("cancelBtn_Click Error '{0}'.", ex.Message);
            }
        }

        /// <summary>
        /// Tests runPath by opening it for reading and closing it at once. Any exception, such as
        /// the file still being held by another process, counts as open and returns true. A file
        /// that does not exist returns false.
        /// </summary>
        public bool ReturnIsFileOpen(string file)
        {
            bool rtnVal = false;
            try
            {
                if (File.Exists(runPath))
                {
                    FileStream fs = File.OpenRead(runPath);
                    fs.Close();
                }
            }
            catch
            {
                rtnVal = true;
            }
            return rtnVal;

        }
        /// <summary>
        /// Reads registry to check if the Report Pack is installed on top of ReportCenter 3.6
        /// </summary>
        private bool IsReportPackInstalled()
        {
            // True only when GetInstalledPrerequisites reports level 3, that is, both the
            // ReportCenter root key and the Report Pack subkey open.
            bool reportPackIsInstalled = false;

            int nInstalledPrerequisites = GetInstalledPrerequisites();
            if (IDN_InstalledPrerequisite_ReportPack == nInstalledPrerequisites)
            {
                reportPackIsInstalled = true;
            }

            return reportPackIsInstalled;
        }

        #endregion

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
            this.installBtn = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.description1 = new System.Windows.Forms.Label();
            this.rpEx = new System.Windows.Forms.PictureBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.headerPanel1 = new CommonUtils.HeaderPanel.HeaderPanel();
            this.actionsNavigationPanelExHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.actionLblAboutReportCenter = new LandetroAppFramework.UI.ActionLinkLabel();
            this.exclPict = new System.Windows.Forms.PictureBox();
            this.pageHeaderExTitle = new gfiappframeworkex.PageHeaderEx();
            this.lblReportPackDescription = new CommonUtils.AutoLinkLabel();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclPict)).BeginInit();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.Controls.Add(this.actionsNavigationPanelExHelp);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationPanelExHelp, 0);
            // 
            // panelPageContent
            // 
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            this.panelPageContent.Controls.Add(this.lblReportPackDescription);
            this.panelPageContent.Controls.Add(this.pageHeaderExTitle);
            this.panelPageContent.Controls.Add(this.exclPict);
            this.panelPageContent.Controls.Add(this.cancelBtn);
            this.panelPageContent.Controls.Add(this.rpEx);
            this.panelPageContent.Controls.Add(this.description1);
            this.panelPageContent.Controls.Add(this.statusLabel);
            this.panelPageContent.Controls.Add(this.statusBar);
            this.panelPageContent.Controls.Add(this.installBtn);
            // 
            // panelPlaceHolder
            // 
            resources.ApplyResources(this.panelPlaceHolder, "panelPlaceHolder");
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, "splitter");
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
            // 
            // installBtn
            // 
            this.installBtn.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.installBtn, "installBtn");
            this.installBtn.Name = "installBtn";
            this.installBtn.UseVisualStyleBackColor = false;
            this.installBtn.Click += new System.EventHandler(this.installBtn_Click);
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // description1
            // 
            resources.ApplyResources(this.description1, "description1");
            this.description1.Name = "description1";
            // 
            // rpEx
            // 
            resources.ApplyResources(this.rpEx, "rpEx");
            this.rpEx.Name = "rpEx";
            this.rpEx.TabStop = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // headerPanel1
            // 
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            this.headerPanel1.Name = "headerPanel1";
            // 
            // actionsNavigationPanelExHelp
            // 
            this.actionsNavigationPanelExHelp.ActionsList.Add(this.actionLblAboutReportCenter);
            this.actionsNavigationPanelExHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.actionsNavigationPanelExHelp, "actionsNavigationPanelExHelp");
            this.actionsNavigationPanelExHelp.Image = ((System.Drawing.Image)(resources.GetObject("actionsNavigationPanelExHelp.Image")));
            this.actionsNavigationPanelExHelp.Name = "actionsNavigationPanelExHelp";
            // 
            // actionLblAboutReportCenter
            // 
            resources.ApplyResources(this.actionLblAboutReportCenter, "actionLblAboutReportCenter");
            this.actionLblAboutReportCenter.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLblAboutReportCenter.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLblAboutReportCenter.Name = "actionLblAboutReportCenter";
            this.actionLblAboutReportCenter.StartsGroup = false;
            this.actionLblAboutReportCenter.TabStop = true;
            this.actionLblAboutReportCenter.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLblAboutReportCenter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLblAboutReportCenter_LinkClicked);
            // 
            // exclPict
            // 
            resources.ApplyResources(this.exclPict, "exclPict");
            this.exclPict.Name = "exclPict";
            this.exclPict.TabStop = false;
            // 
            // pageHeaderExTitle
            // 
            this.pageHeaderExTitle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pageHeaderExTitle, "pageHeaderExTitle");
            this.pageHeaderExTitle.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pageHeaderExTitle.ImageMain = ((System.Drawing.Bitmap)(resources.GetObject("pageHeaderExTitle.ImageMain")));
            this.pageHeaderExTitle.MinimumSize = new System.Drawing.Size(100, 50);
            this.pageHeaderExTitle.Name = "pageHeaderExTitle";
            this.pageHeaderExTitle.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pageHeaderExTitle.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            // 
            // lblReportPackDescription
            // 
            resources.ApplyResources(this.lblReportPackDescription, "lblReportPackDescription");
            this.lblReportPackDescription.Name = "lblReportPackDescription";
            this.lblReportPackDescription.TabStop = true;
            this.lblReportPackDescription.UseCompatibleTextRendering = true;
            this.lblReportPackDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReportPackDescription_LinkClicked);
            // 
            // MainForm
            // 
            this.Controls.Add(this.headerPanel1);
            this.Name = "MainForm";
            resources.ApplyResources(this, "$this");
            this.SplitterPosition = 269;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Controls.SetChildIndex(this.headerPanel1, 0);
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelPageContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclPict)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Opens the reporting help topic. lblReportPackDescription_LinkClicked opens the same
        /// topic.
        /// </summary>
        private void actionLblAboutReportCenter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, IDS_Reporting_TopicID);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                string productName = "";
                // Any error from the branding lookup is caught and logged below, so the page still
                // loads.
                productName = BrandingLsapi.LoadBrandingString(LandetroBrandingLsapiDefs.landetroBrandingLsapiSysKeys.landetroBrandingLsapiSysKeyApplicationDisplayName);
                if (!string.IsNullOrEmpty(productName))
                {
                    string title = string.Format(ReportPackUI.Properties.Resources.IDS_Subtitle, productName);
                }
            }
            catch (System.Exception ex)
            {
                NorveRio.LANDETROLog.LogError("MainForm_Load Error {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Opens the same help topic as the About ReportCenter link.
        /// </summary>
        private void lblReportPackDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, IDS_Reporting_TopicID);
        }
    }
}
