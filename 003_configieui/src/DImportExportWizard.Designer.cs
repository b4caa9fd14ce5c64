namespace configieui
{
    using System;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using CommonUtils;
    using CommonUtils.Wizard;
    using System.ComponentModel;
    using System.Drawing;

    public partial class DImportExportWizard : Form
    {
        #region [ Designer ]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DImportExportWizard));
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.imageListStates = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerBuildTree = new System.ComponentModel.BackgroundWorker();
            this.wizard = new CommonUtils.Wizard.Wizard();
            this.wizardPageWelcome = new CommonUtils.Wizard.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lblImportFactorySettingsDescription = new System.Windows.Forms.Label();
            this.rbImportFactorySettings = new System.Windows.Forms.RadioButton();
            this.lblImportFromAnotherInstanceDescription = new System.Windows.Forms.Label();
            this.rbImportFromAnotherInstance = new System.Windows.Forms.RadioButton();
            this.lblExportFromFileDescription = new System.Windows.Forms.Label();
            this.rbImportFromFile = new System.Windows.Forms.RadioButton();
            this.lblExportDescription = new System.Windows.Forms.Label();
            this.rbExport = new System.Windows.Forms.RadioButton();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.headerWelcome = new CommonUtils.Wizard.Header();
            this.wizardPageStatus = new CommonUtils.Wizard.WizardPage();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.headerStatus = new CommonUtils.Wizard.Header();
            this.wizardPageConfigurations = new CommonUtils.Wizard.WizardPage();
            this.treeViewBuildingTree = new System.Windows.Forms.TreeView();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.lblConfigurations = new System.Windows.Forms.Label();
            this.headerConfigurations = new CommonUtils.Wizard.Header();
            this.treeView = new CommonUtils.CheckTreeView();
            this.wizardPageSelectLocation = new CommonUtils.Wizard.WizardPage();
            this.btnBrowseLocation = new System.Windows.Forms.Button();
            this.edSelectLocation = new System.Windows.Forms.TextBox();
            this.lblSelectLocation = new System.Windows.Forms.Label();
            this.headerSelectLocation = new CommonUtils.Wizard.Header();
            this.wizard.SuspendLayout();
            this.wizardPageWelcome.SuspendLayout();
            this.wizardPageStatus.SuspendLayout();
            this.wizardPageConfigurations.SuspendLayout();
            this.wizardPageSelectLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "esmbkp";
            this.saveFileDialog.FileName = "configurationsBkp.cfg";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Profiles16x16.ico");
            this.imageList.Images.SetKeyName(1, "Profiles16x16.ico");
            this.imageList.Images.SetKeyName(2, "VulnerabilityAssmtAudit16x16.ico");
            this.imageList.Images.SetKeyName(3, "HighSecVuln16x16.ico");
            this.imageList.Images.SetKeyName(4, "MedSecVuln16x16.ico");
            this.imageList.Images.SetKeyName(5, "LowSecVuln16x16.ico");
            this.imageList.Images.SetKeyName(6, "PortParent16x16.ico");
            this.imageList.Images.SetKeyName(7, "port16x16.ico");
            this.imageList.Images.SetKeyName(8, "UDPport16x16.ico");
            this.imageList.Images.SetKeyName(9, "3_16x16_16m_modif.gif");
            this.imageList.Images.SetKeyName(c_nPortsTrojanImageIndex, "4_16x16_16m_modif.gif");
            this.imageList.Images.SetKeyName(11, "ScanFilter16x16.ico");
            this.imageList.Images.SetKeyName(12, "scanresults16x16.ico");
            this.imageList.Images.SetKeyName(c_nScheduledScansImageIndex, "ScheduledScan16x16.ico");
            this.imageList.Images.SetKeyName(c_nComputerProfilesImageIndex, "ComputerProfile16x16.ico");
            this.imageList.Images.SetKeyName(c_nComputerProfilesItemImageIndex, "5a_16x16_16m.ico");
            this.imageList.Images.SetKeyName(16, "Auto-remediateOptions16x16.ico");
            this.imageList.Images.SetKeyName(c_nApplicationAutoUninstallImageIndex, "AppAutoUninstall16x16.ico");
            this.imageList.Images.SetKeyName(c_nPatchAutoDownloadImageIndex, "Patch auto-download16x16.ico");
            this.imageList.Images.SetKeyName(c_nPatchAutoDeploymentImageIndex, "Patch auto-deployment16x16.ico");
            this.imageList.Images.SetKeyName(c_nOptionsImageIndex, "2_16x16_16m.ico");
            this.imageList.Images.SetKeyName(c_nDatabaseBackendImageIndex, "databasebackendsettings16x16.ico");
            this.imageList.Images.SetKeyName(c_nAlertingOptionsImageIndex, "Alerting Options16x16.ico");
            this.imageList.Images.SetKeyName(c_nScheduleScanOptionsImageIndex, "ScheduledScanReportingOptions16x16.ico");
            this.imageList.Images.SetKeyName(c_nInternalSettingsImageIndex, "8_16x16_16m.ico");
            this.imageList.Images.SetKeyName(c_nPatchRepositoryImageIndex, "13_16x16_16m.ico");
            this.imageList.Images.SetKeyName(26, "14_16x16_16m.ico");
            this.imageList.Images.SetKeyName(27, "1_16x16_16m.ico");
            this.imageList.Images.SetKeyName(28, "10_16x16_16m.ico");
            this.imageList.Images.SetKeyName(29, "12_16x16_16m.ico");
            this.imageList.Images.SetKeyName(30, "8_16x16_256.ico");
            this.imageList.Images.SetKeyName(31, "16_16x16_16m_scan_profiles_3.ico");
            this.imageList.Images.SetKeyName(32, "15_16x16_16m_scan_profiles_4.ico");
            this.imageList.Images.SetKeyName(33, "10_16x16_16m.ico");
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // imageListStates
            // 
            this.imageListStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStates.ImageStream")));
            this.imageListStates.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStates.Images.SetKeyName(0, "stateUnchecked.ico");
            this.imageListStates.Images.SetKeyName(1, "stateChecked.ico");
            this.imageListStates.Images.SetKeyName(2, "stateIntermediar.ico");
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // backgroundWorkerBuildTree
            // 
            this.backgroundWorkerBuildTree.WorkerSupportsCancellation = true;
            this.backgroundWorkerBuildTree.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerBuildTree_DoWork);
            this.backgroundWorkerBuildTree.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerBuildTree_RunWorkerCompleted);
            // 
            // wizard
            // 
            this.wizard.AccessibleDescription = null;
            this.wizard.AccessibleName = null;
            resources.ApplyResources(this.wizard, "wizard");
            this.wizard.BackColor = System.Drawing.SystemColors.Window;
            this.wizard.BackgroundImage = null;
            this.wizard.Controls.Add(this.wizardPageWelcome);
            this.wizard.Controls.Add(this.wizardPageStatus);
            this.wizard.Controls.Add(this.wizardPageConfigurations);
            this.wizard.Controls.Add(this.wizardPageSelectLocation);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new CommonUtils.Wizard.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageSelectLocation,
            this.wizardPageConfigurations,
            this.wizardPageStatus});
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.AccessibleDescription = null;
            this.wizardPageWelcome.AccessibleName = null;
            resources.ApplyResources(this.wizardPageWelcome, "wizardPageWelcome");
            this.wizardPageWelcome.BackgroundImage = null;
            this.wizardPageWelcome.Controls.Add(this.label1);
            this.wizardPageWelcome.Controls.Add(this.lblImportFactorySettingsDescription);
            this.wizardPageWelcome.Controls.Add(this.rbImportFactorySettings);
            this.wizardPageWelcome.Controls.Add(this.lblImportFromAnotherInstanceDescription);
            this.wizardPageWelcome.Controls.Add(this.rbImportFromAnotherInstance);
            this.wizardPageWelcome.Controls.Add(this.lblExportFromFileDescription);
            this.wizardPageWelcome.Controls.Add(this.rbImportFromFile);
            this.wizardPageWelcome.Controls.Add(this.lblExportDescription);
            this.wizardPageWelcome.Controls.Add(this.rbExport);
            this.wizardPageWelcome.Controls.Add(this.lblQuestion);
            this.wizardPageWelcome.Controls.Add(this.headerWelcome);
            this.wizardPageWelcome.Font = null;
            this.wizardPageWelcome.IsFinishPage = false;
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPageWelcome_CloseFromNext);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // lblImportFactorySettingsDescription
            // 
            this.lblImportFactorySettingsDescription.AccessibleDescription = null;
            this.lblImportFactorySettingsDescription.AccessibleName = null;
            resources.ApplyResources(this.lblImportFactorySettingsDescription, "lblImportFactorySettingsDescription");
            this.lblImportFactorySettingsDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblImportFactorySettingsDescription.Font = null;
            this.lblImportFactorySettingsDescription.Name = "lblImportFactorySettingsDescription";
            // 
            // rbImportFactorySettings
            // 
            this.rbImportFactorySettings.AccessibleDescription = null;
            this.rbImportFactorySettings.AccessibleName = null;
            resources.ApplyResources(this.rbImportFactorySettings, "rbImportFactorySettings");
            this.rbImportFactorySettings.BackColor = System.Drawing.Color.Transparent;
            this.rbImportFactorySettings.BackgroundImage = null;
            this.rbImportFactorySettings.Font = null;
            this.rbImportFactorySettings.Name = "rbImportFactorySettings";
            this.rbImportFactorySettings.UseVisualStyleBackColor = false;
            // 
            // lblImportFromAnotherInstanceDescription
            // 
            this.lblImportFromAnotherInstanceDescription.AccessibleDescription = null;
            this.lblImportFromAnotherInstanceDescription.AccessibleName = null;
            resources.ApplyResources(this.lblImportFromAnotherInstanceDescription, "lblImportFromAnotherInstanceDescription");
            this.lblImportFromAnotherInstanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblImportFromAnotherInstanceDescription.Font = null;
            this.lblImportFromAnotherInstanceDescription.Name = "lblImportFromAnotherInstanceDescription";
            // 
            // rbImportFromAnotherInstance
            // 
            this.rbImportFromAnotherInstance.AccessibleDescription = null;
            this.rbImportFromAnotherInstance.AccessibleName = null;
            resources.ApplyResources(this.rbImportFromAnotherInstance, "rbImportFromAnotherInstance");
            this.rbImportFromAnotherInstance.BackColor = System.Drawing.Color.Transparent;
            this.rbImportFromAnotherInstance.BackgroundImage = null;
            this.rbImportFromAnotherInstance.Font = null;
            this.rbImportFromAnotherInstance.Name = "rbImportFromAnotherInstance";
            this.rbImportFromAnotherInstance.UseVisualStyleBackColor = false;
            // 
            // lblExportFromFileDescription
            // 
            this.lblExportFromFileDescription.AccessibleDescription = null;
            this.lblExportFromFileDescription.AccessibleName = null;
            resources.ApplyResources(this.lblExportFromFileDescription, "lblExportFromFileDescription");
            this.lblExportFromFileDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblExportFromFileDescription.Font = null;
            this.lblExportFromFileDescription.Name = "lblExportFromFileDescription";
            // 
            // rbImportFromFile
            // 
            this.rbImportFromFile.AccessibleDescription = null;
            this.rbImportFromFile.AccessibleName = null;
            resources.ApplyResources(this.rbImportFromFile, "rbImportFromFile");
            this.rbImportFromFile.BackColor = System.Drawing.Color.Transparent;
            this.rbImportFromFile.BackgroundImage = null;
            this.rbImportFromFile.Font = null;
            this.rbImportFromFile.Name = "rbImportFromFile";
            this.rbImportFromFile.UseVisualStyleBackColor = false;
            // 
            // lblExportDescription
            // 
            this.lblExportDescription.AccessibleDescription = null;
            this.lblExportDescription.AccessibleName = null;
            resources.ApplyResources(this.lblExportDescription, "lblExportDescription");
            this.lblExportDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblExportDescription.Font = null;
            this.lblExportDescription.Name = "lblExportDescription";
            // 
            // rbExport
            // 
            this.rbExport.AccessibleDescription = null;
            this.rbExport.AccessibleName = null;
            resources.ApplyResources(this.rbExport, "rbExport");
            this.rbExport.BackColor = System.Drawing.Color.Transparent;
            this.rbExport.BackgroundImage = null;
            this.rbExport.Checked = true;
            this.rbExport.Font = null;
            this.rbExport.Name = "rbExport";
            this.rbExport.TabStop = true;
            this.rbExport.UseVisualStyleBackColor = false;
            // 
            // lblQuestion
            // 
            this.lblQuestion.AccessibleDescription = null;
            this.lblQuestion.AccessibleName = null;
            resources.ApplyResources(this.lblQuestion, "lblQuestion");
            this.lblQuestion.BackColor = System.Drawing.Color.Transparent;
            this.lblQuestion.Font = null;
            this.lblQuestion.Name = "lblQuestion";
            // 
            // headerWelcome
            // 
            this.headerWelcome.AccessibleDescription = null;
            this.headerWelcome.AccessibleName = null;
            resources.ApplyResources(this.headerWelcome, "headerWelcome");
            this.headerWelcome.BackColor = System.Drawing.SystemColors.Control;
            this.headerWelcome.CausesValidation = false;
            this.headerWelcome.Font = null;
            this.headerWelcome.Image = global::configieui.Properties.Resources.Export1;
            this.headerWelcome.Name = "headerWelcome";
            this.headerWelcome.Paint += new System.Windows.Forms.PaintEventHandler(this.headerWelcome_Paint);
            // 
            // wizardPageStatus
            // 
            this.wizardPageStatus.AccessibleDescription = null;
            this.wizardPageStatus.AccessibleName = null;
            resources.ApplyResources(this.wizardPageStatus, "wizardPageStatus");
            this.wizardPageStatus.BackgroundImage = null;
            this.wizardPageStatus.Controls.Add(this.progressBarStatus);
            this.wizardPageStatus.Controls.Add(this.lblStatus);
            this.wizardPageStatus.Controls.Add(this.headerStatus);
            this.wizardPageStatus.Font = null;
            this.wizardPageStatus.IsFinishPage = true;
            this.wizardPageStatus.Name = "wizardPageStatus";
            this.wizardPageStatus.CloseFromBack += new CommonUtils.Wizard.PageEventHandler(this.wizardPageStatus_CloseFromBack);
            this.wizardPageStatus.ShowFromNext += new System.EventHandler(this.wizardPageStatus_ShowFromNext);
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.AccessibleDescription = null;
            this.progressBarStatus.AccessibleName = null;
            resources.ApplyResources(this.progressBarStatus, "progressBarStatus");
            this.progressBarStatus.BackgroundImage = null;
            this.progressBarStatus.Font = null;
            this.progressBarStatus.Name = "progressBarStatus";
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleDescription = null;
            this.lblStatus.AccessibleName = null;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Font = null;
            this.lblStatus.Name = "lblStatus";
            // 
            // headerStatus
            // 
            this.headerStatus.AccessibleDescription = null;
            this.headerStatus.AccessibleName = null;
            resources.ApplyResources(this.headerStatus, "headerStatus");
            this.headerStatus.BackColor = System.Drawing.SystemColors.Control;
            this.headerStatus.CausesValidation = false;
            this.headerStatus.Font = null;
            this.headerStatus.Image = global::configieui.Properties.Resources.Export1;
            this.headerStatus.Name = "headerStatus";
            // 
            // wizardPageConfigurations
            // 
            this.wizardPageConfigurations.AccessibleDescription = null;
            this.wizardPageConfigurations.AccessibleName = null;
            resources.ApplyResources(this.wizardPageConfigurations, "wizardPageConfigurations");
            this.wizardPageConfigurations.BackgroundImage = null;
            this.wizardPageConfigurations.Controls.Add(this.treeViewBuildingTree);
            this.wizardPageConfigurations.Controls.Add(this.btnClearAll);
            this.wizardPageConfigurations.Controls.Add(this.btnSelectAll);
            this.wizardPageConfigurations.Controls.Add(this.lblConfigurations);
            this.wizardPageConfigurations.Controls.Add(this.headerConfigurations);
            this.wizardPageConfigurations.Controls.Add(this.treeView);
            this.wizardPageConfigurations.Font = null;
            this.wizardPageConfigurations.IsFinishPage = false;
            this.wizardPageConfigurations.Name = "wizardPageConfigurations";
            this.wizardPageConfigurations.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPageConfigurations_CloseFromNext);
            this.wizardPageConfigurations.CloseFromBack += new CommonUtils.Wizard.PageEventHandler(this.wizardPageConfigurations_CloseFromBack);
            // 
            // treeViewBuildingTree
            // 
            this.treeViewBuildingTree.AccessibleDescription = null;
            this.treeViewBuildingTree.AccessibleName = null;
            resources.ApplyResources(this.treeViewBuildingTree, "treeViewBuildingTree");
            this.treeViewBuildingTree.BackgroundImage = null;
            this.treeViewBuildingTree.Font = null;
            this.treeViewBuildingTree.Name = "treeViewBuildingTree";
            this.treeViewBuildingTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewBuildingTree.Nodes")))});
            // 
            // btnClearAll
            // 
            this.btnClearAll.AccessibleDescription = null;
            this.btnClearAll.AccessibleName = null;
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClearAll.BackgroundImage = null;
            this.btnClearAll.Font = null;
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AccessibleDescription = null;
            this.btnSelectAll.AccessibleName = null;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectAll.BackgroundImage = null;
            this.btnSelectAll.Font = null;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // lblConfigurations
            // 
            this.lblConfigurations.AccessibleDescription = null;
            this.lblConfigurations.AccessibleName = null;
            resources.ApplyResources(this.lblConfigurations, "lblConfigurations");
            this.lblConfigurations.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigurations.Font = null;
            this.lblConfigurations.Name = "lblConfigurations";
            // 
            // headerConfigurations
            // 
            this.headerConfigurations.AccessibleDescription = null;
            this.headerConfigurations.AccessibleName = null;
            resources.ApplyResources(this.headerConfigurations, "headerConfigurations");
            this.headerConfigurations.BackColor = System.Drawing.SystemColors.Control;
            this.headerConfigurations.CausesValidation = false;
            this.headerConfigurations.Font = null;
            this.headerConfigurations.Image = ((System.Drawing.Image)(resources.GetObject("headerConfigurations.Image")));
            this.headerConfigurations.Name = "headerConfigurations";
            // 
            // treeView
            // 
            this.treeView.AccessibleDescription = null;
            this.treeView.AccessibleName = null;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.BackgroundImage = null;
            this.treeView.Font = null;
            this.treeView.ImageList = this.imageList;
            this.treeView.ItemHeight = 18;
            this.treeView.Name = "treeView";
            this.treeView.StateImageList = this.imageListStates;
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            // 
            // wizardPageSelectLocation
            // 
            this.wizardPageSelectLocation.AccessibleDescription = null;
            this.wizardPageSelectLocation.AccessibleName = null;
            resources.ApplyResources(this.wizardPageSelectLocation, "wizardPageSelectLocation");
            this.wizardPageSelectLocation.BackgroundImage = null;
            this.wizardPageSelectLocation.Controls.Add(this.btnBrowseLocation);
            this.wizardPageSelectLocation.Controls.Add(this.edSelectLocation);
            this.wizardPageSelectLocation.Controls.Add(this.lblSelectLocation);
            this.wizardPageSelectLocation.Controls.Add(this.headerSelectLocation);
            this.wizardPageSelectLocation.Font = null;
            this.wizardPageSelectLocation.IsFinishPage = false;
            this.wizardPageSelectLocation.Name = "wizardPageSelectLocation";
            this.wizardPageSelectLocation.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPageSelectLocation_CloseFromNext);
            this.wizardPageSelectLocation.CloseFromBack += new CommonUtils.Wizard.PageEventHandler(this.wizardPageSelectLocation_CloseFromBack);
            this.wizardPageSelectLocation.ShowFromNext += new System.EventHandler(this.wizardPageSelectLocation_ShowFromNext);
            // 
            // btnBrowseLocation
            // 
            this.btnBrowseLocation.AccessibleDescription = null;
            this.btnBrowseLocation.AccessibleName = null;
            resources.ApplyResources(this.btnBrowseLocation, "btnBrowseLocation");
            this.btnBrowseLocation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowseLocation.BackgroundImage = null;
            this.btnBrowseLocation.Font = null;
            this.btnBrowseLocation.Name = "btnBrowseLocation";
            this.btnBrowseLocation.UseVisualStyleBackColor = true;
            this.btnBrowseLocation.Click += new System.EventHandler(this.btnBrowseLocation_Click);
            // 
            // edSelectLocation
            // 
            this.edSelectLocation.AccessibleDescription = null;
            this.edSelectLocation.AccessibleName = null;
            resources.ApplyResources(this.edSelectLocation, "edSelectLocation");
            this.edSelectLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.edSelectLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.edSelectLocation.BackgroundImage = null;
            this.edSelectLocation.Font = null;
            this.edSelectLocation.Name = "edSelectLocation";
            // 
            // lblSelectLocation
            // 
            this.lblSelectLocation.AccessibleDescription = null;
            this.lblSelectLocation.AccessibleName = null;
            resources.ApplyResources(this.lblSelectLocation, "lblSelectLocation");
            this.lblSelectLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectLocation.Font = null;
            this.lblSelectLocation.Name = "lblSelectLocation";
            // 
            // headerSelectLocation
            // 
            this.headerSelectLocation.AccessibleDescription = null;
            this.headerSelectLocation.AccessibleName = null;
            resources.ApplyResources(this.headerSelectLocation, "headerSelectLocation");
            this.headerSelectLocation.BackColor = System.Drawing.SystemColors.Control;
            this.headerSelectLocation.CausesValidation = false;
            this.headerSelectLocation.Font = null;
            this.headerSelectLocation.Image = ((System.Drawing.Image)(resources.GetObject("headerSelectLocation.Image")));
            this.headerSelectLocation.Name = "headerSelectLocation";
            // 
            // DImportExportWizard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.wizard);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DImportExportWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DImportExportWizard_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DImportExportWizard_FormClosed);
            this.wizard.ResumeLayout(false);
            this.wizardPageWelcome.ResumeLayout(false);
            this.wizardPageWelcome.PerformLayout();
            this.wizardPageStatus.ResumeLayout(false);
            this.wizardPageConfigurations.ResumeLayout(false);
            this.wizardPageConfigurations.PerformLayout();
            this.wizardPageSelectLocation.ResumeLayout(false);
            this.wizardPageSelectLocation.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion [ Designer ]

        #region [ helper methods ]
        private string GetAGuid()
        {
            System.Text.StringBuilder strbuild = new System.Text.StringBuilder(37);
            int result = GenerateNewID(strbuild);
            if (result == 0)
            {
                return strbuild.ToString();
            }
            return "";
        }

        private bool IsLiteVersion()
        {
            bool bIsLiteFlag = false;
            LsapiDotnet.Licensing.IsLiteFlagOn(ref bIsLiteFlag);
            return bIsLiteFlag;
        }
        #endregion [ helper methods ]
    }
}
