namespace StartScanUI
{
    partial class StartScanUI
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartScanUI));
            this.panelContentMain = new System.Windows.Forms.Panel();
            this.panelPage3 = new System.Windows.Forms.Panel();
            this.pnlStopByUser = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.customPanelPage3ChangeSettings = new CSharpCustomPanelControl.CustomPanel();
            this.lblPage3ChangeSettingsDescription = new System.Windows.Forms.Label();
            this.lblPage3ChangeSettings = new System.Windows.Forms.Label();
            this.imgPage3ChangeSettings = new System.Windows.Forms.PictureBox();
            this.btnPage3ChangeSettings = new System.Windows.Forms.Button();
            this.customPanelPage3NewScan = new CSharpCustomPanelControl.CustomPanel();
            this.lblPage3NewScanDescription = new System.Windows.Forms.Label();
            this.lblPage3NewScan = new System.Windows.Forms.Label();
            this.imgPage3NewScan = new System.Windows.Forms.PictureBox();
            this.btnPage3NewScan = new System.Windows.Forms.Button();
            this.customPanelPage3Remediate = new CSharpCustomPanelControl.CustomPanel();
            this.lblPage3RemediateDescription = new System.Windows.Forms.Label();
            this.lblPage3Remediate = new System.Windows.Forms.Label();
            this.imglblPage3Remediate = new System.Windows.Forms.PictureBox();
            this.btnPage3Remediate = new System.Windows.Forms.Button();
            this.customPanelPage3Analize = new CSharpCustomPanelControl.CustomPanel();
            this.lblPage3AnalizeDescription = new System.Windows.Forms.Label();
            this.lblPage3Analize = new System.Windows.Forms.Label();
            this.imgPage3Analize = new System.Windows.Forms.PictureBox();
            this.btnPage3Analize = new System.Windows.Forms.Button();
            this.pnlNewScan = new System.Windows.Forms.Panel();
            this.btnNewScan = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTitlePage3 = new System.Windows.Forms.Panel();
            this.imgScanCompleted = new System.Windows.Forms.PictureBox();
            this.imgStopedByUser = new System.Windows.Forms.PictureBox();
            this.lblScanCompleted = new System.Windows.Forms.Label();
            this.lblScanCompletedDescription = new System.Windows.Forms.Label();
            this.lblProcessedItems = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblRemediate = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblAnalyzeResults = new System.Windows.Forms.Label();
            this.borderedPanelEx7 = new gfiappframeworkex.BorderedPanelEx();
            this.label36 = new System.Windows.Forms.Label();
            this.borderedPanelEx6 = new gfiappframeworkex.BorderedPanelEx();
            this.label34 = new System.Windows.Forms.Label();
            this.borderedPanelEx5 = new gfiappframeworkex.BorderedPanelEx();
            this.label29 = new System.Windows.Forms.Label();
            this.lblAverageLevel = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_10 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_9 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_8 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_7 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_6 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_5 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_4 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_3 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_2 = new System.Windows.Forms.PictureBox();
            this.imgVulnLevel_1 = new System.Windows.Forms.PictureBox();
            this.lblAverageLevelCaption = new System.Windows.Forms.Label();
            this.imgVulnLevel_NA = new System.Windows.Forms.PictureBox();
            this.lblR3 = new System.Windows.Forms.Label();
            this.lblR2 = new System.Windows.Forms.Label();
            this.lblR1 = new System.Windows.Forms.Label();
            this.lblOtherVulnerabilities = new System.Windows.Forms.Label();
            this.lblMissingSecurityUpdates = new System.Windows.Forms.Label();
            this.lblL3 = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblScanSummaryComputersScanedValue = new System.Windows.Forms.Label();
            this.lblScanSummaryDuration = new System.Windows.Forms.Label();
            this.lblScanProfilesSummaryValue = new System.Windows.Forms.Label();
            this.lblScanTypeSummaryValue = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.panelPage2 = new System.Windows.Forms.Panel();
            this.pnlStopScan = new CSharpCustomPanelControl.CustomPanel();
            this.imgStopScan = new System.Windows.Forms.PictureBox();
            this.lblStopScan = new System.Windows.Forms.Label();
            this.btnStopS = new System.Windows.Forms.Button();
            this.customPanelProgressChangeSettings = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnProgressChangeSettings = new System.Windows.Forms.Button();
            this.customPanelProgressNewScan = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.btnProgressNewScan = new System.Windows.Forms.Button();
            this.customPanelProgressRemediate = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnProgressRemediate = new System.Windows.Forms.Button();
            this.customPanelProgressAnalize = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnProgressAnalize = new System.Windows.Forms.Button();
            this.plnTitlePage2 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.pnlbtnStopScan = new System.Windows.Forms.Panel();
            this.btnStopScan = new System.Windows.Forms.Button();
            this.lblProgressItems = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblScannedComputers = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.borderedPanelEx8 = new gfiappframeworkex.BorderedPanelEx();
            this.label25 = new System.Windows.Forms.Label();
            this.borderedPanelEx4 = new gfiappframeworkex.BorderedPanelEx();
            this.label30 = new System.Windows.Forms.Label();
            this.borderedPanelEx3 = new gfiappframeworkex.BorderedPanelEx();
            this.label19 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblAnalyze = new System.Windows.Forms.Label();
            this.imgAnalyze = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lblRespondedComputers = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.progressBarMin = new System.Windows.Forms.ProgressBar();
            this.lblEstimatedScanTimeValue = new System.Windows.Forms.Label();
            this.lblCredentialsValue = new System.Windows.Forms.Label();
            this.lblTargetComputersValue = new System.Windows.Forms.Label();
            this.lblScanProfilesValue = new System.Windows.Forms.Label();
            this.lblScanTypeValue = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panelPage1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.customPanelFullScan = new CSharpCustomPanelControl.CustomPanel();
            this.autoLabel6 = new BundleSuite.AutoLabel();
            this.lblFullScanTitle = new System.Windows.Forms.Label();
            this.pictureBoxEntireNetwork = new System.Windows.Forms.PictureBox();
            this.customPanelQuickScan = new CSharpCustomPanelControl.CustomPanel();
            this.lblQuickScanDescription = new BundleSuite.AutoLabel();
            this.lblQuickScanTitle = new System.Windows.Forms.Label();
            this.pictureBoxScanThisComputer = new System.Windows.Forms.PictureBox();
            this.customPanelFullScanEntireNetwork = new CSharpCustomPanelControl.CustomPanel();
            this.label45 = new System.Windows.Forms.Label();
            this.autoLabel2 = new BundleSuite.AutoLabel();
            this.btnScanEntireNetwork = new System.Windows.Forms.Button();
            this.btnScanFullEntireNetwork = new System.Windows.Forms.Button();
            this.lblTitleEntireNetwork = new System.Windows.Forms.Label();
            this.CustomPanelScanFullLocal = new CSharpCustomPanelControl.CustomPanel();
            this.label39 = new System.Windows.Forms.Label();
            this.autoLabel1 = new BundleSuite.AutoLabel();
            this.lblTitleScanThisComputer = new System.Windows.Forms.Label();
            this.imgHelpMeChoose = new System.Windows.Forms.PictureBox();
            this.pictureBoxDefaultSettings = new System.Windows.Forms.PictureBox();
            this.linkLabelModifyDefaultSettings = new System.Windows.Forms.LinkLabel();
            this.customPanelSetupScheduleScan = new CSharpCustomPanelControl.CustomPanel();
            this.autoLabel4 = new BundleSuite.AutoLabel();
            this.lblTitleSetupScheduleScan = new System.Windows.Forms.Label();
            this.pictureBoxSetupScheduleScan = new System.Windows.Forms.PictureBox();
            this.customPanelLaunchCustomScan = new CSharpCustomPanelControl.CustomPanel();
            this.autoLabel5 = new BundleSuite.AutoLabel();
            this.lblTitleLaunchCustomScan = new System.Windows.Forms.Label();
            this.pictureBoxLaunchCustomScan = new System.Windows.Forms.PictureBox();
            this.customPanelQuickScanEntireNetwork = new CSharpCustomPanelControl.CustomPanel();
            this.label40 = new System.Windows.Forms.Label();
            this.lblDescriptionEntireNetwork = new System.Windows.Forms.Label();
            this.CustomPanelScanQuickLocal = new CSharpCustomPanelControl.CustomPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDescriptionScanThisComputer = new System.Windows.Forms.Label();
            this.pnlScanTitle = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHelpMeChoose = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSetUpScheduleScan = new System.Windows.Forms.Button();
            this.btnLaunchCustomScan = new System.Windows.Forms.Button();
            this.btnScanFullThisComputer = new System.Windows.Forms.Button();
            this.btnScanQuickThisComputer = new System.Windows.Forms.Button();
            this.btnQuickScan = new System.Windows.Forms.Button();
            this.btnFullScan = new System.Windows.Forms.Button();
            this.pnlQuickScanMain = new System.Windows.Forms.Panel();
            this.pnlbtnOpenFile = new System.Windows.Forms.Panel();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.pnlbtnScan = new System.Windows.Forms.Panel();
            this.btnScan = new System.Windows.Forms.Button();
            this.edPrivateKeyFile = new System.Windows.Forms.TextBox();
            this.lblEditProfiles = new System.Windows.Forms.LinkLabel();
            this.cbUseComputerProfiles = new System.Windows.Forms.CheckBox();
            this.cbRememberCredentials = new System.Windows.Forms.CheckBox();
            this.pnlQuickScanCaption = new gfiappframeworkex.BorderedPanelEx();
            this.imgOpenQuickScan = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.imgCloseQuickScan = new System.Windows.Forms.PictureBox();
            this.pnlQuickScanRight = new LandetroAppFramework.UI.BorderedPanel();
            this.borderedPanel1 = new LandetroAppFramework.UI.BorderedPanel();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.edUsername = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbUsing = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbProfile = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.commonTaskNewScheduledScan = new LandetroAppFramework.UI.ActionLinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.actionsNavigationStartScan = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionLinkLoadSavedScanDB = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkLoadSavedScanXML = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkSaveScanResultsXML = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkExportComputersFile = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkModifyDefaultSettings = new LandetroAppFramework.UI.ActionLinkLabel();
            this.pnlAllClient = new System.Windows.Forms.Panel();
            this.actionsNavigationPanel1 = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionLinkAnalyze = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkRemediate = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionsNavigationPanelExHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.actionLinkLabelPerformingAudit = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkLabelFAQ = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkLabelWhatAudit = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.panelContentMain.SuspendLayout();
            this.panelPage3.SuspendLayout();
            this.pnlStopByUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.customPanelPage3ChangeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPage3ChangeSettings)).BeginInit();
            this.customPanelPage3NewScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPage3NewScan)).BeginInit();
            this.customPanelPage3Remediate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imglblPage3Remediate)).BeginInit();
            this.customPanelPage3Analize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPage3Analize)).BeginInit();
            this.pnlNewScan.SuspendLayout();
            this.pnlTitlePage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgScanCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStopedByUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.borderedPanelEx7.SuspendLayout();
            this.borderedPanelEx6.SuspendLayout();
            this.borderedPanelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_NA)).BeginInit();
            this.panelPage2.SuspendLayout();
            this.pnlStopScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStopScan)).BeginInit();
            this.customPanelProgressChangeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.customPanelProgressNewScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.customPanelProgressRemediate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.customPanelProgressAnalize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.plnTitlePage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnlbtnStopScan.SuspendLayout();
            this.borderedPanelEx8.SuspendLayout();
            this.borderedPanelEx4.SuspendLayout();
            this.borderedPanelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnalyze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.panelPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.customPanelFullScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEntireNetwork)).BeginInit();
            this.customPanelQuickScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanThisComputer)).BeginInit();
            this.customPanelFullScanEntireNetwork.SuspendLayout();
            this.CustomPanelScanFullLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelpMeChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDefaultSettings)).BeginInit();
            this.customPanelSetupScheduleScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetupScheduleScan)).BeginInit();
            this.customPanelLaunchCustomScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaunchCustomScan)).BeginInit();
            this.customPanelQuickScanEntireNetwork.SuspendLayout();
            this.CustomPanelScanQuickLocal.SuspendLayout();
            this.pnlScanTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlQuickScanMain.SuspendLayout();
            this.pnlbtnOpenFile.SuspendLayout();
            this.pnlbtnScan.SuspendLayout();
            this.pnlQuickScanCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOpenQuickScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCloseQuickScan)).BeginInit();
            this.pnlAllClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.AccessibleDescription = null;
            this.navigationControl.AccessibleName = null;
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.BackgroundImage = null;
            this.navigationControl.Controls.Add(this.actionsNavigationPanelExHelp);
            this.navigationControl.Controls.Add(this.actionsNavigationPanel1);
            this.navigationControl.Controls.Add(this.actionsNavigationStartScan);
            this.navigationControl.Controls.Add(this.panel1);
            this.navigationControl.Font = null;
            this.navigationControl.Controls.SetChildIndex(this.panel1, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationStartScan, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationPanel1, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationPanelExHelp, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.AccessibleDescription = null;
            this.panelPageContent.AccessibleName = null;
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            this.panelPageContent.BackgroundImage = null;
            this.panelPageContent.Controls.Add(this.pnlAllClient);
            this.panelPageContent.Controls.Add(this.pnlQuickScanMain);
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
            // panelContentMain
            // 
            this.panelContentMain.AccessibleDescription = null;
            this.panelContentMain.AccessibleName = null;
            resources.ApplyResources(this.panelContentMain, "panelContentMain");
            this.panelContentMain.BackgroundImage = null;
            this.panelContentMain.Controls.Add(this.panelPage3);
            this.panelContentMain.Controls.Add(this.panelPage2);
            this.panelContentMain.Controls.Add(this.panelPage1);
            this.panelContentMain.Font = null;
            this.panelContentMain.Name = "panelContentMain";
            // 
            // panelPage3
            // 
            this.panelPage3.AccessibleDescription = null;
            this.panelPage3.AccessibleName = null;
            resources.ApplyResources(this.panelPage3, "panelPage3");
            this.panelPage3.BackgroundImage = null;
            this.panelPage3.Controls.Add(this.pnlStopByUser);
            this.panelPage3.Controls.Add(this.customPanelPage3ChangeSettings);
            this.panelPage3.Controls.Add(this.customPanelPage3NewScan);
            this.panelPage3.Controls.Add(this.customPanelPage3Remediate);
            this.panelPage3.Controls.Add(this.customPanelPage3Analize);
            this.panelPage3.Controls.Add(this.pnlNewScan);
            this.panelPage3.Controls.Add(this.label3);
            this.panelPage3.Controls.Add(this.label2);
            this.panelPage3.Controls.Add(this.pnlTitlePage3);
            this.panelPage3.Controls.Add(this.lblProcessedItems);
            this.panelPage3.Controls.Add(this.label10);
            this.panelPage3.Controls.Add(this.lblRemediate);
            this.panelPage3.Controls.Add(this.pictureBox8);
            this.panelPage3.Controls.Add(this.lblAnalyzeResults);
            this.panelPage3.Controls.Add(this.borderedPanelEx7);
            this.panelPage3.Controls.Add(this.borderedPanelEx6);
            this.panelPage3.Controls.Add(this.borderedPanelEx5);
            this.panelPage3.Controls.Add(this.lblAverageLevel);
            this.panelPage3.Controls.Add(this.pictureBox13);
            this.panelPage3.Controls.Add(this.imgVulnLevel_10);
            this.panelPage3.Controls.Add(this.imgVulnLevel_9);
            this.panelPage3.Controls.Add(this.imgVulnLevel_8);
            this.panelPage3.Controls.Add(this.imgVulnLevel_7);
            this.panelPage3.Controls.Add(this.imgVulnLevel_6);
            this.panelPage3.Controls.Add(this.imgVulnLevel_5);
            this.panelPage3.Controls.Add(this.imgVulnLevel_4);
            this.panelPage3.Controls.Add(this.imgVulnLevel_3);
            this.panelPage3.Controls.Add(this.imgVulnLevel_2);
            this.panelPage3.Controls.Add(this.imgVulnLevel_1);
            this.panelPage3.Controls.Add(this.lblAverageLevelCaption);
            this.panelPage3.Controls.Add(this.imgVulnLevel_NA);
            this.panelPage3.Controls.Add(this.lblR3);
            this.panelPage3.Controls.Add(this.lblR2);
            this.panelPage3.Controls.Add(this.lblR1);
            this.panelPage3.Controls.Add(this.lblOtherVulnerabilities);
            this.panelPage3.Controls.Add(this.lblMissingSecurityUpdates);
            this.panelPage3.Controls.Add(this.lblL3);
            this.panelPage3.Controls.Add(this.lblL2);
            this.panelPage3.Controls.Add(this.lblL1);
            this.panelPage3.Controls.Add(this.label37);
            this.panelPage3.Controls.Add(this.label35);
            this.panelPage3.Controls.Add(this.lblScanSummaryComputersScanedValue);
            this.panelPage3.Controls.Add(this.lblScanSummaryDuration);
            this.panelPage3.Controls.Add(this.lblScanProfilesSummaryValue);
            this.panelPage3.Controls.Add(this.lblScanTypeSummaryValue);
            this.panelPage3.Controls.Add(this.label41);
            this.panelPage3.Controls.Add(this.label42);
            this.panelPage3.Controls.Add(this.label43);
            this.panelPage3.Controls.Add(this.label44);
            this.panelPage3.Font = null;
            this.panelPage3.Name = "panelPage3";
            this.panelPage3.MouseEnter += new System.EventHandler(this.panelPage3_MouseEnter);
            // 
            // pnlStopByUser
            // 
            this.pnlStopByUser.AccessibleDescription = null;
            this.pnlStopByUser.AccessibleName = null;
            resources.ApplyResources(this.pnlStopByUser, "pnlStopByUser");
            this.pnlStopByUser.BackgroundImage = null;
            this.pnlStopByUser.Controls.Add(this.label38);
            this.pnlStopByUser.Controls.Add(this.pictureBox7);
            this.pnlStopByUser.Font = null;
            this.pnlStopByUser.Name = "pnlStopByUser";
            // 
            // label38
            // 
            this.label38.AccessibleDescription = null;
            this.label38.AccessibleName = null;
            resources.ApplyResources(this.label38, "label38");
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Name = "label38";
            // 
            // pictureBox7
            // 
            this.pictureBox7.AccessibleDescription = null;
            this.pictureBox7.AccessibleName = null;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.BackgroundImage = null;
            this.pictureBox7.Font = null;
            this.pictureBox7.ImageLocation = null;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // customPanelPage3ChangeSettings
            // 
            this.customPanelPage3ChangeSettings.AccessibleDescription = null;
            this.customPanelPage3ChangeSettings.AccessibleName = null;
            resources.ApplyResources(this.customPanelPage3ChangeSettings, "customPanelPage3ChangeSettings");
            this.customPanelPage3ChangeSettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3ChangeSettings.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3ChangeSettings.BackgroundImage = null;
            this.customPanelPage3ChangeSettings.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3ChangeSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3ChangeSettings.Controls.Add(this.lblPage3ChangeSettingsDescription);
            this.customPanelPage3ChangeSettings.Controls.Add(this.lblPage3ChangeSettings);
            this.customPanelPage3ChangeSettings.Controls.Add(this.imgPage3ChangeSettings);
            this.customPanelPage3ChangeSettings.Controls.Add(this.btnPage3ChangeSettings);
            this.customPanelPage3ChangeSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3ChangeSettings.Curvature = 2;
            this.customPanelPage3ChangeSettings.Font = null;
            this.customPanelPage3ChangeSettings.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelPage3ChangeSettings.Name = "customPanelPage3ChangeSettings";
            this.customPanelPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.customPanelPage3ChangeSettings.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // lblPage3ChangeSettingsDescription
            // 
            this.lblPage3ChangeSettingsDescription.AccessibleDescription = null;
            this.lblPage3ChangeSettingsDescription.AccessibleName = null;
            resources.ApplyResources(this.lblPage3ChangeSettingsDescription, "lblPage3ChangeSettingsDescription");
            this.lblPage3ChangeSettingsDescription.Name = "lblPage3ChangeSettingsDescription";
            this.lblPage3ChangeSettingsDescription.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.lblPage3ChangeSettingsDescription.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // lblPage3ChangeSettings
            // 
            this.lblPage3ChangeSettings.AccessibleDescription = null;
            this.lblPage3ChangeSettings.AccessibleName = null;
            resources.ApplyResources(this.lblPage3ChangeSettings, "lblPage3ChangeSettings");
            this.lblPage3ChangeSettings.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3ChangeSettings.Name = "lblPage3ChangeSettings";
            this.lblPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.lblPage3ChangeSettings.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // imgPage3ChangeSettings
            // 
            this.imgPage3ChangeSettings.AccessibleDescription = null;
            this.imgPage3ChangeSettings.AccessibleName = null;
            resources.ApplyResources(this.imgPage3ChangeSettings, "imgPage3ChangeSettings");
            this.imgPage3ChangeSettings.BackgroundImage = null;
            this.imgPage3ChangeSettings.Font = null;
            this.imgPage3ChangeSettings.ImageLocation = null;
            this.imgPage3ChangeSettings.Name = "imgPage3ChangeSettings";
            this.imgPage3ChangeSettings.TabStop = false;
            this.imgPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.imgPage3ChangeSettings.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // btnPage3ChangeSettings
            // 
            this.btnPage3ChangeSettings.AccessibleDescription = null;
            this.btnPage3ChangeSettings.AccessibleName = null;
            resources.ApplyResources(this.btnPage3ChangeSettings, "btnPage3ChangeSettings");
            this.btnPage3ChangeSettings.BackgroundImage = null;
            this.btnPage3ChangeSettings.Font = null;
            this.btnPage3ChangeSettings.Name = "btnPage3ChangeSettings";
            this.btnPage3ChangeSettings.UseVisualStyleBackColor = false;
            this.btnPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.btnPage3ChangeSettings.Leave += new System.EventHandler(this.btnPage3ChangeSettings_Leave);
            this.btnPage3ChangeSettings.Enter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // customPanelPage3NewScan
            // 
            this.customPanelPage3NewScan.AccessibleDescription = null;
            this.customPanelPage3NewScan.AccessibleName = null;
            resources.ApplyResources(this.customPanelPage3NewScan, "customPanelPage3NewScan");
            this.customPanelPage3NewScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3NewScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3NewScan.BackgroundImage = null;
            this.customPanelPage3NewScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3NewScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3NewScan.Controls.Add(this.lblPage3NewScanDescription);
            this.customPanelPage3NewScan.Controls.Add(this.lblPage3NewScan);
            this.customPanelPage3NewScan.Controls.Add(this.imgPage3NewScan);
            this.customPanelPage3NewScan.Controls.Add(this.btnPage3NewScan);
            this.customPanelPage3NewScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3NewScan.Curvature = 2;
            this.customPanelPage3NewScan.Font = null;
            this.customPanelPage3NewScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelPage3NewScan.Name = "customPanelPage3NewScan";
            this.customPanelPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.customPanelPage3NewScan.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // lblPage3NewScanDescription
            // 
            this.lblPage3NewScanDescription.AccessibleDescription = null;
            this.lblPage3NewScanDescription.AccessibleName = null;
            resources.ApplyResources(this.lblPage3NewScanDescription, "lblPage3NewScanDescription");
            this.lblPage3NewScanDescription.Name = "lblPage3NewScanDescription";
            this.lblPage3NewScanDescription.Click += new System.EventHandler(this.lblNewScan_Click);
            this.lblPage3NewScanDescription.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // lblPage3NewScan
            // 
            this.lblPage3NewScan.AccessibleDescription = null;
            this.lblPage3NewScan.AccessibleName = null;
            resources.ApplyResources(this.lblPage3NewScan, "lblPage3NewScan");
            this.lblPage3NewScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3NewScan.Name = "lblPage3NewScan";
            this.lblPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.lblPage3NewScan.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // imgPage3NewScan
            // 
            this.imgPage3NewScan.AccessibleDescription = null;
            this.imgPage3NewScan.AccessibleName = null;
            resources.ApplyResources(this.imgPage3NewScan, "imgPage3NewScan");
            this.imgPage3NewScan.BackgroundImage = null;
            this.imgPage3NewScan.Font = null;
            this.imgPage3NewScan.ImageLocation = null;
            this.imgPage3NewScan.Name = "imgPage3NewScan";
            this.imgPage3NewScan.TabStop = false;
            this.imgPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.imgPage3NewScan.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // btnPage3NewScan
            // 
            this.btnPage3NewScan.AccessibleDescription = null;
            this.btnPage3NewScan.AccessibleName = null;
            resources.ApplyResources(this.btnPage3NewScan, "btnPage3NewScan");
            this.btnPage3NewScan.BackgroundImage = null;
            this.btnPage3NewScan.Font = null;
            this.btnPage3NewScan.Name = "btnPage3NewScan";
            this.btnPage3NewScan.UseVisualStyleBackColor = true;
            this.btnPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.btnPage3NewScan.Leave += new System.EventHandler(this.btnPage3NewScan_Leave);
            this.btnPage3NewScan.Enter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // customPanelPage3Remediate
            // 
            this.customPanelPage3Remediate.AccessibleDescription = null;
            this.customPanelPage3Remediate.AccessibleName = null;
            resources.ApplyResources(this.customPanelPage3Remediate, "customPanelPage3Remediate");
            this.customPanelPage3Remediate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Remediate.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3Remediate.BackgroundImage = null;
            this.customPanelPage3Remediate.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Remediate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3Remediate.Controls.Add(this.lblPage3RemediateDescription);
            this.customPanelPage3Remediate.Controls.Add(this.lblPage3Remediate);
            this.customPanelPage3Remediate.Controls.Add(this.imglblPage3Remediate);
            this.customPanelPage3Remediate.Controls.Add(this.btnPage3Remediate);
            this.customPanelPage3Remediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3Remediate.Curvature = 2;
            this.customPanelPage3Remediate.Font = null;
            this.customPanelPage3Remediate.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelPage3Remediate.Name = "customPanelPage3Remediate";
            this.customPanelPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.customPanelPage3Remediate.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // lblPage3RemediateDescription
            // 
            this.lblPage3RemediateDescription.AccessibleDescription = null;
            this.lblPage3RemediateDescription.AccessibleName = null;
            resources.ApplyResources(this.lblPage3RemediateDescription, "lblPage3RemediateDescription");
            this.lblPage3RemediateDescription.Name = "lblPage3RemediateDescription";
            this.lblPage3RemediateDescription.Click += new System.EventHandler(this.lblRemediate_Click);
            this.lblPage3RemediateDescription.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // lblPage3Remediate
            // 
            this.lblPage3Remediate.AccessibleDescription = null;
            this.lblPage3Remediate.AccessibleName = null;
            resources.ApplyResources(this.lblPage3Remediate, "lblPage3Remediate");
            this.lblPage3Remediate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3Remediate.Name = "lblPage3Remediate";
            this.lblPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.lblPage3Remediate.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // imglblPage3Remediate
            // 
            this.imglblPage3Remediate.AccessibleDescription = null;
            this.imglblPage3Remediate.AccessibleName = null;
            resources.ApplyResources(this.imglblPage3Remediate, "imglblPage3Remediate");
            this.imglblPage3Remediate.BackgroundImage = null;
            this.imglblPage3Remediate.Font = null;
            this.imglblPage3Remediate.ImageLocation = null;
            this.imglblPage3Remediate.Name = "imglblPage3Remediate";
            this.imglblPage3Remediate.TabStop = false;
            this.imglblPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.imglblPage3Remediate.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // btnPage3Remediate
            // 
            this.btnPage3Remediate.AccessibleDescription = null;
            this.btnPage3Remediate.AccessibleName = null;
            resources.ApplyResources(this.btnPage3Remediate, "btnPage3Remediate");
            this.btnPage3Remediate.BackgroundImage = null;
            this.btnPage3Remediate.Font = null;
            this.btnPage3Remediate.Name = "btnPage3Remediate";
            this.btnPage3Remediate.UseVisualStyleBackColor = true;
            this.btnPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.btnPage3Remediate.Leave += new System.EventHandler(this.btnPage3Remediate_Leave);
            this.btnPage3Remediate.Enter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // customPanelPage3Analize
            // 
            this.customPanelPage3Analize.AccessibleDescription = null;
            this.customPanelPage3Analize.AccessibleName = null;
            resources.ApplyResources(this.customPanelPage3Analize, "customPanelPage3Analize");
            this.customPanelPage3Analize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Analize.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3Analize.BackgroundImage = null;
            this.customPanelPage3Analize.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Analize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3Analize.Controls.Add(this.lblPage3AnalizeDescription);
            this.customPanelPage3Analize.Controls.Add(this.lblPage3Analize);
            this.customPanelPage3Analize.Controls.Add(this.imgPage3Analize);
            this.customPanelPage3Analize.Controls.Add(this.btnPage3Analize);
            this.customPanelPage3Analize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3Analize.Curvature = 2;
            this.customPanelPage3Analize.Font = null;
            this.customPanelPage3Analize.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelPage3Analize.Name = "customPanelPage3Analize";
            this.customPanelPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.customPanelPage3Analize.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // lblPage3AnalizeDescription
            // 
            this.lblPage3AnalizeDescription.AccessibleDescription = null;
            this.lblPage3AnalizeDescription.AccessibleName = null;
            resources.ApplyResources(this.lblPage3AnalizeDescription, "lblPage3AnalizeDescription");
            this.lblPage3AnalizeDescription.Name = "lblPage3AnalizeDescription";
            this.lblPage3AnalizeDescription.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.lblPage3AnalizeDescription.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // lblPage3Analize
            // 
            this.lblPage3Analize.AccessibleDescription = null;
            this.lblPage3Analize.AccessibleName = null;
            resources.ApplyResources(this.lblPage3Analize, "lblPage3Analize");
            this.lblPage3Analize.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3Analize.Name = "lblPage3Analize";
            this.lblPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.lblPage3Analize.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // imgPage3Analize
            // 
            this.imgPage3Analize.AccessibleDescription = null;
            this.imgPage3Analize.AccessibleName = null;
            resources.ApplyResources(this.imgPage3Analize, "imgPage3Analize");
            this.imgPage3Analize.BackgroundImage = null;
            this.imgPage3Analize.Font = null;
            this.imgPage3Analize.ImageLocation = null;
            this.imgPage3Analize.Name = "imgPage3Analize";
            this.imgPage3Analize.TabStop = false;
            this.imgPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.imgPage3Analize.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // btnPage3Analize
            // 
            this.btnPage3Analize.AccessibleDescription = null;
            this.btnPage3Analize.AccessibleName = null;
            resources.ApplyResources(this.btnPage3Analize, "btnPage3Analize");
            this.btnPage3Analize.BackgroundImage = null;
            this.btnPage3Analize.Font = null;
            this.btnPage3Analize.Name = "btnPage3Analize";
            this.btnPage3Analize.UseVisualStyleBackColor = true;
            this.btnPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.btnPage3Analize.Leave += new System.EventHandler(this.btnPage3Analize_Leave);
            this.btnPage3Analize.Enter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // pnlNewScan
            // 
            this.pnlNewScan.AccessibleDescription = null;
            this.pnlNewScan.AccessibleName = null;
            resources.ApplyResources(this.pnlNewScan, "pnlNewScan");
            this.pnlNewScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlNewScan.BackgroundImage = null;
            this.pnlNewScan.Controls.Add(this.btnNewScan);
            this.pnlNewScan.Font = null;
            this.pnlNewScan.Name = "pnlNewScan";
            // 
            // btnNewScan
            // 
            this.btnNewScan.AccessibleDescription = null;
            this.btnNewScan.AccessibleName = null;
            resources.ApplyResources(this.btnNewScan, "btnNewScan");
            this.btnNewScan.BackgroundImage = null;
            this.btnNewScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnNewScan.Name = "btnNewScan";
            this.btnNewScan.UseVisualStyleBackColor = true;
            this.btnNewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // pnlTitlePage3
            // 
            this.pnlTitlePage3.AccessibleDescription = null;
            this.pnlTitlePage3.AccessibleName = null;
            resources.ApplyResources(this.pnlTitlePage3, "pnlTitlePage3");
            this.pnlTitlePage3.BackgroundImage = null;
            this.pnlTitlePage3.Controls.Add(this.imgScanCompleted);
            this.pnlTitlePage3.Controls.Add(this.imgStopedByUser);
            this.pnlTitlePage3.Controls.Add(this.lblScanCompleted);
            this.pnlTitlePage3.Controls.Add(this.lblScanCompletedDescription);
            this.pnlTitlePage3.Font = null;
            this.pnlTitlePage3.Name = "pnlTitlePage3";
            this.pnlTitlePage3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTitlePage3_Paint);
            this.pnlTitlePage3.Resize += new System.EventHandler(this.pnlTitlePage3_Resize);
            // 
            // imgScanCompleted
            // 
            this.imgScanCompleted.AccessibleDescription = null;
            this.imgScanCompleted.AccessibleName = null;
            resources.ApplyResources(this.imgScanCompleted, "imgScanCompleted");
            this.imgScanCompleted.BackColor = System.Drawing.Color.Transparent;
            this.imgScanCompleted.BackgroundImage = null;
            this.imgScanCompleted.Font = null;
            this.imgScanCompleted.ImageLocation = null;
            this.imgScanCompleted.Name = "imgScanCompleted";
            this.imgScanCompleted.TabStop = false;
            // 
            // imgStopedByUser
            // 
            this.imgStopedByUser.AccessibleDescription = null;
            this.imgStopedByUser.AccessibleName = null;
            resources.ApplyResources(this.imgStopedByUser, "imgStopedByUser");
            this.imgStopedByUser.BackColor = System.Drawing.Color.Transparent;
            this.imgStopedByUser.BackgroundImage = null;
            this.imgStopedByUser.Font = null;
            this.imgStopedByUser.ImageLocation = null;
            this.imgStopedByUser.Name = "imgStopedByUser";
            this.imgStopedByUser.TabStop = false;
            // 
            // lblScanCompleted
            // 
            this.lblScanCompleted.AccessibleDescription = null;
            this.lblScanCompleted.AccessibleName = null;
            resources.ApplyResources(this.lblScanCompleted, "lblScanCompleted");
            this.lblScanCompleted.BackColor = System.Drawing.Color.Transparent;
            this.lblScanCompleted.Name = "lblScanCompleted";
            // 
            // lblScanCompletedDescription
            // 
            this.lblScanCompletedDescription.AccessibleDescription = null;
            this.lblScanCompletedDescription.AccessibleName = null;
            resources.ApplyResources(this.lblScanCompletedDescription, "lblScanCompletedDescription");
            this.lblScanCompletedDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblScanCompletedDescription.Name = "lblScanCompletedDescription";
            // 
            // lblProcessedItems
            // 
            this.lblProcessedItems.AccessibleDescription = null;
            this.lblProcessedItems.AccessibleName = null;
            resources.ApplyResources(this.lblProcessedItems, "lblProcessedItems");
            this.lblProcessedItems.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProcessedItems.Name = "lblProcessedItems";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // lblRemediate
            // 
            this.lblRemediate.AccessibleDescription = null;
            this.lblRemediate.AccessibleName = null;
            resources.ApplyResources(this.lblRemediate, "lblRemediate");
            this.lblRemediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemediate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblRemediate.Name = "lblRemediate";
            this.lblRemediate.Click += new System.EventHandler(this.lblRemediate_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.AccessibleDescription = null;
            this.pictureBox8.AccessibleName = null;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.BackgroundImage = null;
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Font = null;
            this.pictureBox8.ImageLocation = null;
            this.pictureBox8.InitialImage = null;
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.lblRemediate_Click);
            // 
            // lblAnalyzeResults
            // 
            this.lblAnalyzeResults.AccessibleDescription = null;
            this.lblAnalyzeResults.AccessibleName = null;
            resources.ApplyResources(this.lblAnalyzeResults, "lblAnalyzeResults");
            this.lblAnalyzeResults.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAnalyzeResults.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblAnalyzeResults.Name = "lblAnalyzeResults";
            this.lblAnalyzeResults.Click += new System.EventHandler(this.lblAnalyze_Click);
            // 
            // borderedPanelEx7
            // 
            this.borderedPanelEx7.AccessibleDescription = null;
            this.borderedPanelEx7.AccessibleName = null;
            resources.ApplyResources(this.borderedPanelEx7, "borderedPanelEx7");
            this.borderedPanelEx7.BackgroundImage = null;
            this.borderedPanelEx7.Controls.Add(this.label36);
            this.borderedPanelEx7.Font = null;
            this.borderedPanelEx7.Name = "borderedPanelEx7";
            this.borderedPanelEx7.Resize += new System.EventHandler(this.borderedPanelEx7_Resize);
            // 
            // label36
            // 
            this.label36.AccessibleDescription = null;
            this.label36.AccessibleName = null;
            resources.ApplyResources(this.label36, "label36");
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.label36.Name = "label36";
            // 
            // borderedPanelEx6
            // 
            this.borderedPanelEx6.AccessibleDescription = null;
            this.borderedPanelEx6.AccessibleName = null;
            resources.ApplyResources(this.borderedPanelEx6, "borderedPanelEx6");
            this.borderedPanelEx6.BackgroundImage = null;
            this.borderedPanelEx6.Controls.Add(this.label34);
            this.borderedPanelEx6.Font = null;
            this.borderedPanelEx6.Name = "borderedPanelEx6";
            this.borderedPanelEx6.Resize += new System.EventHandler(this.borderedPanelEx6_Resize);
            // 
            // label34
            // 
            this.label34.AccessibleDescription = null;
            this.label34.AccessibleName = null;
            resources.ApplyResources(this.label34, "label34");
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label34.Name = "label34";
            // 
            // borderedPanelEx5
            // 
            this.borderedPanelEx5.AccessibleDescription = null;
            this.borderedPanelEx5.AccessibleName = null;
            resources.ApplyResources(this.borderedPanelEx5, "borderedPanelEx5");
            this.borderedPanelEx5.BackgroundImage = null;
            this.borderedPanelEx5.Controls.Add(this.label29);
            this.borderedPanelEx5.Font = null;
            this.borderedPanelEx5.Name = "borderedPanelEx5";
            this.borderedPanelEx5.Resize += new System.EventHandler(this.borderedPanelEx5_Resize);
            // 
            // label29
            // 
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label29.Name = "label29";
            // 
            // lblAverageLevel
            // 
            this.lblAverageLevel.AccessibleDescription = null;
            this.lblAverageLevel.AccessibleName = null;
            resources.ApplyResources(this.lblAverageLevel, "lblAverageLevel");
            this.lblAverageLevel.Name = "lblAverageLevel";
            // 
            // pictureBox13
            // 
            this.pictureBox13.AccessibleDescription = null;
            this.pictureBox13.AccessibleName = null;
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.BackgroundImage = null;
            this.pictureBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox13.Font = null;
            this.pictureBox13.ImageLocation = null;
            this.pictureBox13.InitialImage = null;
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Click += new System.EventHandler(this.imgAnalyze_Click);
            // 
            // imgVulnLevel_10
            // 
            this.imgVulnLevel_10.AccessibleDescription = null;
            this.imgVulnLevel_10.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_10, "imgVulnLevel_10");
            this.imgVulnLevel_10.BackgroundImage = null;
            this.imgVulnLevel_10.Font = null;
            this.imgVulnLevel_10.ImageLocation = null;
            this.imgVulnLevel_10.Name = "imgVulnLevel_10";
            this.imgVulnLevel_10.TabStop = false;
            // 
            // imgVulnLevel_9
            // 
            this.imgVulnLevel_9.AccessibleDescription = null;
            this.imgVulnLevel_9.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_9, "imgVulnLevel_9");
            this.imgVulnLevel_9.BackgroundImage = null;
            this.imgVulnLevel_9.Font = null;
            this.imgVulnLevel_9.ImageLocation = null;
            this.imgVulnLevel_9.Name = "imgVulnLevel_9";
            this.imgVulnLevel_9.TabStop = false;
            // 
            // imgVulnLevel_8
            // 
            this.imgVulnLevel_8.AccessibleDescription = null;
            this.imgVulnLevel_8.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_8, "imgVulnLevel_8");
            this.imgVulnLevel_8.BackgroundImage = null;
            this.imgVulnLevel_8.Font = null;
            this.imgVulnLevel_8.ImageLocation = null;
            this.imgVulnLevel_8.Name = "imgVulnLevel_8";
            this.imgVulnLevel_8.TabStop = false;
            // 
            // imgVulnLevel_7
            // 
            this.imgVulnLevel_7.AccessibleDescription = null;
            this.imgVulnLevel_7.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_7, "imgVulnLevel_7");
            this.imgVulnLevel_7.BackgroundImage = null;
            this.imgVulnLevel_7.Font = null;
            this.imgVulnLevel_7.ImageLocation = null;
            this.imgVulnLevel_7.Name = "imgVulnLevel_7";
            this.imgVulnLevel_7.TabStop = false;
            // 
            // imgVulnLevel_6
            // 
            this.imgVulnLevel_6.AccessibleDescription = null;
            this.imgVulnLevel_6.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_6, "imgVulnLevel_6");
            this.imgVulnLevel_6.BackgroundImage = null;
            this.imgVulnLevel_6.Font = null;
            this.imgVulnLevel_6.ImageLocation = null;
            this.imgVulnLevel_6.Name = "imgVulnLevel_6";
            this.imgVulnLevel_6.TabStop = false;
            // 
            // imgVulnLevel_5
            // 
            this.imgVulnLevel_5.AccessibleDescription = null;
            this.imgVulnLevel_5.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_5, "imgVulnLevel_5");
            this.imgVulnLevel_5.BackgroundImage = null;
            this.imgVulnLevel_5.Font = null;
            this.imgVulnLevel_5.ImageLocation = null;
            this.imgVulnLevel_5.Name = "imgVulnLevel_5";
            this.imgVulnLevel_5.TabStop = false;
            // 
            // imgVulnLevel_4
            // 
            this.imgVulnLevel_4.AccessibleDescription = null;
            this.imgVulnLevel_4.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_4, "imgVulnLevel_4");
            this.imgVulnLevel_4.BackgroundImage = null;
            this.imgVulnLevel_4.Font = null;
            this.imgVulnLevel_4.ImageLocation = null;
            this.imgVulnLevel_4.Name = "imgVulnLevel_4";
            this.imgVulnLevel_4.TabStop = false;
            // 
            // imgVulnLevel_3
            // 
            this.imgVulnLevel_3.AccessibleDescription = null;
            this.imgVulnLevel_3.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_3, "imgVulnLevel_3");
            this.imgVulnLevel_3.BackgroundImage = null;
            this.imgVulnLevel_3.Font = null;
            this.imgVulnLevel_3.ImageLocation = null;
            this.imgVulnLevel_3.Name = "imgVulnLevel_3";
            this.imgVulnLevel_3.TabStop = false;
            // 
            // imgVulnLevel_2
            // 
            this.imgVulnLevel_2.AccessibleDescription = null;
            this.imgVulnLevel_2.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_2, "imgVulnLevel_2");
            this.imgVulnLevel_2.BackgroundImage = null;
            this.imgVulnLevel_2.Font = null;
            this.imgVulnLevel_2.ImageLocation = null;
            this.imgVulnLevel_2.Name = "imgVulnLevel_2";
            this.imgVulnLevel_2.TabStop = false;
            // 
            // imgVulnLevel_1
            // 
            this.imgVulnLevel_1.AccessibleDescription = null;
            this.imgVulnLevel_1.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_1, "imgVulnLevel_1");
            this.imgVulnLevel_1.BackgroundImage = null;
            this.imgVulnLevel_1.Font = null;
            this.imgVulnLevel_1.ImageLocation = null;
            this.imgVulnLevel_1.Name = "imgVulnLevel_1";
            this.imgVulnLevel_1.TabStop = false;
            // 
            // lblAverageLevelCaption
            // 
            this.lblAverageLevelCaption.AccessibleDescription = null;
            this.lblAverageLevelCaption.AccessibleName = null;
            resources.ApplyResources(this.lblAverageLevelCaption, "lblAverageLevelCaption");
            this.lblAverageLevelCaption.Font = null;
            this.lblAverageLevelCaption.Name = "lblAverageLevelCaption";
            // 
            // imgVulnLevel_NA
            // 
            this.imgVulnLevel_NA.AccessibleDescription = null;
            this.imgVulnLevel_NA.AccessibleName = null;
            resources.ApplyResources(this.imgVulnLevel_NA, "imgVulnLevel_NA");
            this.imgVulnLevel_NA.BackgroundImage = null;
            this.imgVulnLevel_NA.Font = null;
            this.imgVulnLevel_NA.ImageLocation = null;
            this.imgVulnLevel_NA.Name = "imgVulnLevel_NA";
            this.imgVulnLevel_NA.TabStop = false;
            // 
            // lblR3
            // 
            this.lblR3.AccessibleDescription = null;
            this.lblR3.AccessibleName = null;
            resources.ApplyResources(this.lblR3, "lblR3");
            this.lblR3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblR3.Name = "lblR3";
            // 
            // lblR2
            // 
            this.lblR2.AccessibleDescription = null;
            this.lblR2.AccessibleName = null;
            resources.ApplyResources(this.lblR2, "lblR2");
            this.lblR2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblR2.Name = "lblR2";
            // 
            // lblR1
            // 
            this.lblR1.AccessibleDescription = null;
            this.lblR1.AccessibleName = null;
            resources.ApplyResources(this.lblR1, "lblR1");
            this.lblR1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblR1.Name = "lblR1";
            // 
            // lblOtherVulnerabilities
            // 
            this.lblOtherVulnerabilities.AccessibleDescription = null;
            this.lblOtherVulnerabilities.AccessibleName = null;
            resources.ApplyResources(this.lblOtherVulnerabilities, "lblOtherVulnerabilities");
            this.lblOtherVulnerabilities.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOtherVulnerabilities.Name = "lblOtherVulnerabilities";
            // 
            // lblMissingSecurityUpdates
            // 
            this.lblMissingSecurityUpdates.AccessibleDescription = null;
            this.lblMissingSecurityUpdates.AccessibleName = null;
            resources.ApplyResources(this.lblMissingSecurityUpdates, "lblMissingSecurityUpdates");
            this.lblMissingSecurityUpdates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMissingSecurityUpdates.Name = "lblMissingSecurityUpdates";
            // 
            // lblL3
            // 
            this.lblL3.AccessibleDescription = null;
            this.lblL3.AccessibleName = null;
            resources.ApplyResources(this.lblL3, "lblL3");
            this.lblL3.Font = null;
            this.lblL3.Name = "lblL3";
            // 
            // lblL2
            // 
            this.lblL2.AccessibleDescription = null;
            this.lblL2.AccessibleName = null;
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Font = null;
            this.lblL2.Name = "lblL2";
            // 
            // lblL1
            // 
            this.lblL1.AccessibleDescription = null;
            this.lblL1.AccessibleName = null;
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Font = null;
            this.lblL1.Name = "lblL1";
            // 
            // label37
            // 
            this.label37.AccessibleDescription = null;
            this.label37.AccessibleName = null;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Font = null;
            this.label37.Name = "label37";
            // 
            // label35
            // 
            this.label35.AccessibleDescription = null;
            this.label35.AccessibleName = null;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Font = null;
            this.label35.Name = "label35";
            // 
            // lblScanSummaryComputersScanedValue
            // 
            this.lblScanSummaryComputersScanedValue.AccessibleDescription = null;
            this.lblScanSummaryComputersScanedValue.AccessibleName = null;
            resources.ApplyResources(this.lblScanSummaryComputersScanedValue, "lblScanSummaryComputersScanedValue");
            this.lblScanSummaryComputersScanedValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScanSummaryComputersScanedValue.Name = "lblScanSummaryComputersScanedValue";
            // 
            // lblScanSummaryDuration
            // 
            this.lblScanSummaryDuration.AccessibleDescription = null;
            this.lblScanSummaryDuration.AccessibleName = null;
            resources.ApplyResources(this.lblScanSummaryDuration, "lblScanSummaryDuration");
            this.lblScanSummaryDuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScanSummaryDuration.Name = "lblScanSummaryDuration";
            // 
            // lblScanProfilesSummaryValue
            // 
            this.lblScanProfilesSummaryValue.AccessibleDescription = null;
            this.lblScanProfilesSummaryValue.AccessibleName = null;
            resources.ApplyResources(this.lblScanProfilesSummaryValue, "lblScanProfilesSummaryValue");
            this.lblScanProfilesSummaryValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScanProfilesSummaryValue.Name = "lblScanProfilesSummaryValue";
            // 
            // lblScanTypeSummaryValue
            // 
            this.lblScanTypeSummaryValue.AccessibleDescription = null;
            this.lblScanTypeSummaryValue.AccessibleName = null;
            resources.ApplyResources(this.lblScanTypeSummaryValue, "lblScanTypeSummaryValue");
            this.lblScanTypeSummaryValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScanTypeSummaryValue.Name = "lblScanTypeSummaryValue";
            // 
            // label41
            // 
            this.label41.AccessibleDescription = null;
            this.label41.AccessibleName = null;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            this.label42.AccessibleDescription = null;
            this.label42.AccessibleName = null;
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            this.label43.AccessibleDescription = null;
            this.label43.AccessibleName = null;
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label44
            // 
            this.label44.AccessibleDescription = null;
            this.label44.AccessibleName = null;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // panelPage2
            // 
            this.panelPage2.AccessibleDescription = null;
            this.panelPage2.AccessibleName = null;
            resources.ApplyResources(this.panelPage2, "panelPage2");
            this.panelPage2.BackgroundImage = null;
            this.panelPage2.Controls.Add(this.pnlStopScan);
            this.panelPage2.Controls.Add(this.customPanelProgressChangeSettings);
            this.panelPage2.Controls.Add(this.customPanelProgressNewScan);
            this.panelPage2.Controls.Add(this.customPanelProgressRemediate);
            this.panelPage2.Controls.Add(this.customPanelProgressAnalize);
            this.panelPage2.Controls.Add(this.plnTitlePage2);
            this.panelPage2.Controls.Add(this.pnlbtnStopScan);
            this.panelPage2.Controls.Add(this.lblProgressItems);
            this.panelPage2.Controls.Add(this.label11);
            this.panelPage2.Controls.Add(this.lblScannedComputers);
            this.panelPage2.Controls.Add(this.label18);
            this.panelPage2.Controls.Add(this.borderedPanelEx8);
            this.panelPage2.Controls.Add(this.borderedPanelEx4);
            this.panelPage2.Controls.Add(this.borderedPanelEx3);
            this.panelPage2.Controls.Add(this.label28);
            this.panelPage2.Controls.Add(this.lblAnalyze);
            this.panelPage2.Controls.Add(this.imgAnalyze);
            this.panelPage2.Controls.Add(this.label26);
            this.panelPage2.Controls.Add(this.pictureBox11);
            this.panelPage2.Controls.Add(this.lblRespondedComputers);
            this.panelPage2.Controls.Add(this.label31);
            this.panelPage2.Controls.Add(this.progressBarMin);
            this.panelPage2.Controls.Add(this.lblEstimatedScanTimeValue);
            this.panelPage2.Controls.Add(this.lblCredentialsValue);
            this.panelPage2.Controls.Add(this.lblTargetComputersValue);
            this.panelPage2.Controls.Add(this.lblScanProfilesValue);
            this.panelPage2.Controls.Add(this.lblScanTypeValue);
            this.panelPage2.Controls.Add(this.label24);
            this.panelPage2.Controls.Add(this.label23);
            this.panelPage2.Controls.Add(this.label22);
            this.panelPage2.Controls.Add(this.label21);
            this.panelPage2.Controls.Add(this.label20);
            this.panelPage2.Font = null;
            this.panelPage2.Name = "panelPage2";
            this.panelPage2.MouseEnter += new System.EventHandler(this.panelPage2_MouseEnter);
            // 
            // pnlStopScan
            // 
            this.pnlStopScan.AccessibleDescription = null;
            this.pnlStopScan.AccessibleName = null;
            resources.ApplyResources(this.pnlStopScan, "pnlStopScan");
            this.pnlStopScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlStopScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.pnlStopScan.BackgroundImage = null;
            this.pnlStopScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlStopScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStopScan.Controls.Add(this.imgStopScan);
            this.pnlStopScan.Controls.Add(this.lblStopScan);
            this.pnlStopScan.Controls.Add(this.btnStopS);
            this.pnlStopScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlStopScan.Curvature = 2;
            this.pnlStopScan.Font = null;
            this.pnlStopScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.pnlStopScan.Name = "pnlStopScan";
            this.pnlStopScan.Click += new System.EventHandler(this.btnStopS_Click);
            this.pnlStopScan.MouseEnter += new System.EventHandler(this.pnlStopScan_MouseEnter);
            // 
            // imgStopScan
            // 
            this.imgStopScan.AccessibleDescription = null;
            this.imgStopScan.AccessibleName = null;
            resources.ApplyResources(this.imgStopScan, "imgStopScan");
            this.imgStopScan.BackgroundImage = null;
            this.imgStopScan.Font = null;
            this.imgStopScan.ImageLocation = null;
            this.imgStopScan.Name = "imgStopScan";
            this.imgStopScan.TabStop = false;
            this.imgStopScan.Click += new System.EventHandler(this.btnStopS_Click);
            this.imgStopScan.MouseEnter += new System.EventHandler(this.pnlStopScan_MouseEnter);
            // 
            // lblStopScan
            // 
            this.lblStopScan.AccessibleDescription = null;
            this.lblStopScan.AccessibleName = null;
            resources.ApplyResources(this.lblStopScan, "lblStopScan");
            this.lblStopScan.Name = "lblStopScan";
            this.lblStopScan.Click += new System.EventHandler(this.lblStopScan_Click);
            this.lblStopScan.MouseEnter += new System.EventHandler(this.pnlStopScan_MouseEnter);
            // 
            // btnStopS
            // 
            this.btnStopS.AccessibleDescription = null;
            this.btnStopS.AccessibleName = null;
            resources.ApplyResources(this.btnStopS, "btnStopS");
            this.btnStopS.BackgroundImage = null;
            this.btnStopS.Font = null;
            this.btnStopS.Name = "btnStopS";
            this.btnStopS.UseVisualStyleBackColor = true;
            this.btnStopS.Click += new System.EventHandler(this.btnStopS_Click);
            this.btnStopS.Leave += new System.EventHandler(this.btnStopS_Leave);
            this.btnStopS.Enter += new System.EventHandler(this.btnStopS_Enter);
            // 
            // customPanelProgressChangeSettings
            // 
            this.customPanelProgressChangeSettings.AccessibleDescription = null;
            this.customPanelProgressChangeSettings.AccessibleName = null;
            resources.ApplyResources(this.customPanelProgressChangeSettings, "customPanelProgressChangeSettings");
            this.customPanelProgressChangeSettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressChangeSettings.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressChangeSettings.BackgroundImage = null;
            this.customPanelProgressChangeSettings.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressChangeSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressChangeSettings.Controls.Add(this.pictureBox4);
            this.customPanelProgressChangeSettings.Controls.Add(this.label17);
            this.customPanelProgressChangeSettings.Controls.Add(this.label27);
            this.customPanelProgressChangeSettings.Controls.Add(this.btnProgressChangeSettings);
            this.customPanelProgressChangeSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressChangeSettings.Curvature = 2;
            this.customPanelProgressChangeSettings.Font = null;
            this.customPanelProgressChangeSettings.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelProgressChangeSettings.Name = "customPanelProgressChangeSettings";
            this.customPanelProgressChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.customPanelProgressChangeSettings.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.pictureBox4.Font = null;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.pictureBox4.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.label17.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label27.Name = "label27";
            this.label27.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.label27.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // btnProgressChangeSettings
            // 
            this.btnProgressChangeSettings.AccessibleDescription = null;
            this.btnProgressChangeSettings.AccessibleName = null;
            resources.ApplyResources(this.btnProgressChangeSettings, "btnProgressChangeSettings");
            this.btnProgressChangeSettings.BackgroundImage = null;
            this.btnProgressChangeSettings.Font = null;
            this.btnProgressChangeSettings.Name = "btnProgressChangeSettings";
            this.btnProgressChangeSettings.UseVisualStyleBackColor = false;
            this.btnProgressChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.btnProgressChangeSettings.Leave += new System.EventHandler(this.btnProgressChangeSettings_Leave);
            this.btnProgressChangeSettings.Enter += new System.EventHandler(this.btnProgressChangeSettings_Enter);
            // 
            // customPanelProgressNewScan
            // 
            this.customPanelProgressNewScan.AccessibleDescription = null;
            this.customPanelProgressNewScan.AccessibleName = null;
            resources.ApplyResources(this.customPanelProgressNewScan, "customPanelProgressNewScan");
            this.customPanelProgressNewScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressNewScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressNewScan.BackgroundImage = null;
            this.customPanelProgressNewScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressNewScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressNewScan.Controls.Add(this.pictureBox5);
            this.customPanelProgressNewScan.Controls.Add(this.label32);
            this.customPanelProgressNewScan.Controls.Add(this.label33);
            this.customPanelProgressNewScan.Controls.Add(this.btnProgressNewScan);
            this.customPanelProgressNewScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressNewScan.Curvature = 2;
            this.customPanelProgressNewScan.Font = null;
            this.customPanelProgressNewScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelProgressNewScan.Name = "customPanelProgressNewScan";
            this.customPanelProgressNewScan.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.customPanelProgressNewScan.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // pictureBox5
            // 
            this.pictureBox5.AccessibleDescription = null;
            this.pictureBox5.AccessibleName = null;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackgroundImage = null;
            this.pictureBox5.Font = null;
            this.pictureBox5.ImageLocation = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.pictureBox5.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.label32.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.label32.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // label33
            // 
            this.label33.AccessibleDescription = null;
            this.label33.AccessibleName = null;
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label33.Name = "label33";
            this.label33.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.label33.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // btnProgressNewScan
            // 
            this.btnProgressNewScan.AccessibleDescription = null;
            this.btnProgressNewScan.AccessibleName = null;
            resources.ApplyResources(this.btnProgressNewScan, "btnProgressNewScan");
            this.btnProgressNewScan.BackgroundImage = null;
            this.btnProgressNewScan.Font = null;
            this.btnProgressNewScan.Name = "btnProgressNewScan";
            this.btnProgressNewScan.UseVisualStyleBackColor = true;
            this.btnProgressNewScan.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.btnProgressNewScan.Leave += new System.EventHandler(this.btnProgressNewScan_Leave);
            this.btnProgressNewScan.Enter += new System.EventHandler(this.btnProgressNewScan_Enter);
            // 
            // customPanelProgressRemediate
            // 
            this.customPanelProgressRemediate.AccessibleDescription = null;
            this.customPanelProgressRemediate.AccessibleName = null;
            resources.ApplyResources(this.customPanelProgressRemediate, "customPanelProgressRemediate");
            this.customPanelProgressRemediate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressRemediate.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressRemediate.BackgroundImage = null;
            this.customPanelProgressRemediate.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressRemediate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressRemediate.Controls.Add(this.pictureBox2);
            this.customPanelProgressRemediate.Controls.Add(this.label8);
            this.customPanelProgressRemediate.Controls.Add(this.label9);
            this.customPanelProgressRemediate.Controls.Add(this.btnProgressRemediate);
            this.customPanelProgressRemediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressRemediate.Curvature = 2;
            this.customPanelProgressRemediate.Font = null;
            this.customPanelProgressRemediate.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelProgressRemediate.Name = "customPanelProgressRemediate";
            this.customPanelProgressRemediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.customPanelProgressRemediate.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.lblRemediate_Click);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.Click += new System.EventHandler(this.lblRemediate_Click);
            this.label8.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.lblRemediate_Click);
            this.label9.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // btnProgressRemediate
            // 
            this.btnProgressRemediate.AccessibleDescription = null;
            this.btnProgressRemediate.AccessibleName = null;
            resources.ApplyResources(this.btnProgressRemediate, "btnProgressRemediate");
            this.btnProgressRemediate.BackgroundImage = null;
            this.btnProgressRemediate.Font = null;
            this.btnProgressRemediate.Name = "btnProgressRemediate";
            this.btnProgressRemediate.UseVisualStyleBackColor = true;
            this.btnProgressRemediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.btnProgressRemediate.Leave += new System.EventHandler(this.btnProgressRemediate_Leave);
            this.btnProgressRemediate.Enter += new System.EventHandler(this.btnProgressRemediate_Enter);
            // 
            // customPanelProgressAnalize
            // 
            this.customPanelProgressAnalize.AccessibleDescription = null;
            this.customPanelProgressAnalize.AccessibleName = null;
            resources.ApplyResources(this.customPanelProgressAnalize, "customPanelProgressAnalize");
            this.customPanelProgressAnalize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressAnalize.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressAnalize.BackgroundImage = null;
            this.customPanelProgressAnalize.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressAnalize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressAnalize.Controls.Add(this.pictureBox1);
            this.customPanelProgressAnalize.Controls.Add(this.label5);
            this.customPanelProgressAnalize.Controls.Add(this.label6);
            this.customPanelProgressAnalize.Controls.Add(this.btnProgressAnalize);
            this.customPanelProgressAnalize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressAnalize.Curvature = 2;
            this.customPanelProgressAnalize.Font = null;
            this.customPanelProgressAnalize.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelProgressAnalize.Name = "customPanelProgressAnalize";
            this.customPanelProgressAnalize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.customPanelProgressAnalize.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.label5.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label6.Name = "label6";
            this.label6.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.label6.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // btnProgressAnalize
            // 
            this.btnProgressAnalize.AccessibleDescription = null;
            this.btnProgressAnalize.AccessibleName = null;
            resources.ApplyResources(this.btnProgressAnalize, "btnProgressAnalize");
            this.btnProgressAnalize.BackgroundImage = null;
            this.btnProgressAnalize.Font = null;
            this.btnProgressAnalize.Name = "btnProgressAnalize";
            this.btnProgressAnalize.UseVisualStyleBackColor = true;
            this.btnProgressAnalize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.btnProgressAnalize.Leave += new System.EventHandler(this.btnProgressAnalize_Leave);
            this.btnProgressAnalize.Enter += new System.EventHandler(this.btnProgressAnalize_Enter);
            // 
            // plnTitlePage2
            // 
            this.plnTitlePage2.AccessibleDescription = null;
            this.plnTitlePage2.AccessibleName = null;
            resources.ApplyResources(this.plnTitlePage2, "plnTitlePage2");
            this.plnTitlePage2.BackgroundImage = null;
            this.plnTitlePage2.Controls.Add(this.pictureBox6);
            this.plnTitlePage2.Controls.Add(this.label52);
            this.plnTitlePage2.Controls.Add(this.label53);
            this.plnTitlePage2.Font = null;
            this.plnTitlePage2.Name = "plnTitlePage2";
            this.plnTitlePage2.Paint += new System.Windows.Forms.PaintEventHandler(this.plnTitlePage2_Paint);
            this.plnTitlePage2.Resize += new System.EventHandler(this.plnTitlePage2_Resize);
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BackgroundImage = null;
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // label52
            // 
            this.label52.AccessibleDescription = null;
            this.label52.AccessibleName = null;
            resources.ApplyResources(this.label52, "label52");
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Name = "label52";
            // 
            // label53
            // 
            this.label53.AccessibleDescription = null;
            this.label53.AccessibleName = null;
            resources.ApplyResources(this.label53, "label53");
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Name = "label53";
            // 
            // pnlbtnStopScan
            // 
            this.pnlbtnStopScan.AccessibleDescription = null;
            this.pnlbtnStopScan.AccessibleName = null;
            resources.ApplyResources(this.pnlbtnStopScan, "pnlbtnStopScan");
            this.pnlbtnStopScan.BackColor = System.Drawing.SystemColors.Window;
            this.pnlbtnStopScan.BackgroundImage = null;
            this.pnlbtnStopScan.Controls.Add(this.btnStopScan);
            this.pnlbtnStopScan.Font = null;
            this.pnlbtnStopScan.Name = "pnlbtnStopScan";
            // 
            // btnStopScan
            // 
            this.btnStopScan.AccessibleDescription = null;
            this.btnStopScan.AccessibleName = null;
            resources.ApplyResources(this.btnStopScan, "btnStopScan");
            this.btnStopScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStopScan.BackgroundImage = null;
            this.btnStopScan.Font = null;
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.UseVisualStyleBackColor = true;
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            // 
            // lblProgressItems
            // 
            this.lblProgressItems.AccessibleDescription = null;
            this.lblProgressItems.AccessibleName = null;
            resources.ApplyResources(this.lblProgressItems, "lblProgressItems");
            this.lblProgressItems.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProgressItems.Name = "lblProgressItems";
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblScannedComputers
            // 
            this.lblScannedComputers.AccessibleDescription = null;
            this.lblScannedComputers.AccessibleName = null;
            resources.ApplyResources(this.lblScannedComputers, "lblScannedComputers");
            this.lblScannedComputers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScannedComputers.Name = "lblScannedComputers";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // borderedPanelEx8
            // 
            this.borderedPanelEx8.AccessibleDescription = null;
            this.borderedPanelEx8.AccessibleName = null;
            resources.ApplyResources(this.borderedPanelEx8, "borderedPanelEx8");
            this.borderedPanelEx8.BackgroundImage = null;
            this.borderedPanelEx8.Controls.Add(this.label25);
            this.borderedPanelEx8.Font = null;
            this.borderedPanelEx8.Name = "borderedPanelEx8";
            this.borderedPanelEx8.Resize += new System.EventHandler(this.borderedPanelEx8_Resize);
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label25.Name = "label25";
            // 
            // borderedPanelEx4
            // 
            this.borderedPanelEx4.AccessibleDescription = null;
            this.borderedPanelEx4.AccessibleName = null;
            resources.ApplyResources(this.borderedPanelEx4, "borderedPanelEx4");
            this.borderedPanelEx4.BackgroundImage = null;
            this.borderedPanelEx4.Controls.Add(this.label30);
            this.borderedPanelEx4.Font = null;
            this.borderedPanelEx4.Name = "borderedPanelEx4";
            this.borderedPanelEx4.Resize += new System.EventHandler(this.borderedPanelEx4_Resize);
            // 
            // label30
            // 
            this.label30.AccessibleDescription = null;
            this.label30.AccessibleName = null;
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label30.Name = "label30";
            // 
            // borderedPanelEx3
            // 
            this.borderedPanelEx3.AccessibleDescription = null;
            this.borderedPanelEx3.AccessibleName = null;
            resources.ApplyResources(this.borderedPanelEx3, "borderedPanelEx3");
            this.borderedPanelEx3.BackgroundImage = null;
            this.borderedPanelEx3.Controls.Add(this.label19);
            this.borderedPanelEx3.Font = null;
            this.borderedPanelEx3.Name = "borderedPanelEx3";
            this.borderedPanelEx3.Resize += new System.EventHandler(this.borderedPanelEx3_Resize);
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label19.Name = "label19";
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Font = null;
            this.label28.Name = "label28";
            // 
            // lblAnalyze
            // 
            this.lblAnalyze.AccessibleDescription = null;
            this.lblAnalyze.AccessibleName = null;
            resources.ApplyResources(this.lblAnalyze, "lblAnalyze");
            this.lblAnalyze.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAnalyze.Name = "lblAnalyze";
            this.lblAnalyze.Click += new System.EventHandler(this.lblAnalyze_Click);
            // 
            // imgAnalyze
            // 
            this.imgAnalyze.AccessibleDescription = null;
            this.imgAnalyze.AccessibleName = null;
            resources.ApplyResources(this.imgAnalyze, "imgAnalyze");
            this.imgAnalyze.BackgroundImage = null;
            this.imgAnalyze.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgAnalyze.Font = null;
            this.imgAnalyze.ImageLocation = null;
            this.imgAnalyze.InitialImage = null;
            this.imgAnalyze.Name = "imgAnalyze";
            this.imgAnalyze.TabStop = false;
            this.imgAnalyze.Click += new System.EventHandler(this.imgAnalyze_Click);
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Font = null;
            this.label26.Name = "label26";
            // 
            // pictureBox11
            // 
            this.pictureBox11.AccessibleDescription = null;
            this.pictureBox11.AccessibleName = null;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.BackgroundImage = null;
            this.pictureBox11.Font = null;
            this.pictureBox11.ImageLocation = null;
            this.pictureBox11.InitialImage = null;
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // lblRespondedComputers
            // 
            this.lblRespondedComputers.AccessibleDescription = null;
            this.lblRespondedComputers.AccessibleName = null;
            resources.ApplyResources(this.lblRespondedComputers, "lblRespondedComputers");
            this.lblRespondedComputers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRespondedComputers.Name = "lblRespondedComputers";
            // 
            // label31
            // 
            this.label31.AccessibleDescription = null;
            this.label31.AccessibleName = null;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // progressBarMin
            // 
            this.progressBarMin.AccessibleDescription = null;
            this.progressBarMin.AccessibleName = null;
            resources.ApplyResources(this.progressBarMin, "progressBarMin");
            this.progressBarMin.BackgroundImage = null;
            this.progressBarMin.Font = null;
            this.progressBarMin.Name = "progressBarMin";
            this.progressBarMin.Step = 1;
            // 
            // lblEstimatedScanTimeValue
            // 
            this.lblEstimatedScanTimeValue.AccessibleDescription = null;
            this.lblEstimatedScanTimeValue.AccessibleName = null;
            resources.ApplyResources(this.lblEstimatedScanTimeValue, "lblEstimatedScanTimeValue");
            this.lblEstimatedScanTimeValue.BackColor = System.Drawing.Color.Transparent;
            this.lblEstimatedScanTimeValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEstimatedScanTimeValue.Name = "lblEstimatedScanTimeValue";
            // 
            // lblCredentialsValue
            // 
            this.lblCredentialsValue.AccessibleDescription = null;
            this.lblCredentialsValue.AccessibleName = null;
            resources.ApplyResources(this.lblCredentialsValue, "lblCredentialsValue");
            this.lblCredentialsValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCredentialsValue.Name = "lblCredentialsValue";
            // 
            // lblTargetComputersValue
            // 
            this.lblTargetComputersValue.AccessibleDescription = null;
            this.lblTargetComputersValue.AccessibleName = null;
            resources.ApplyResources(this.lblTargetComputersValue, "lblTargetComputersValue");
            this.lblTargetComputersValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTargetComputersValue.Name = "lblTargetComputersValue";
            // 
            // lblScanProfilesValue
            // 
            this.lblScanProfilesValue.AccessibleDescription = null;
            this.lblScanProfilesValue.AccessibleName = null;
            resources.ApplyResources(this.lblScanProfilesValue, "lblScanProfilesValue");
            this.lblScanProfilesValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScanProfilesValue.Name = "lblScanProfilesValue";
            // 
            // lblScanTypeValue
            // 
            this.lblScanTypeValue.AccessibleDescription = null;
            this.lblScanTypeValue.AccessibleName = null;
            resources.ApplyResources(this.lblScanTypeValue, "lblScanTypeValue");
            this.lblScanTypeValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScanTypeValue.Name = "lblScanTypeValue";
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // panelPage1
            // 
            this.panelPage1.AccessibleDescription = null;
            this.panelPage1.AccessibleName = null;
            resources.ApplyResources(this.panelPage1, "panelPage1");
            this.panelPage1.BackgroundImage = null;
            this.panelPage1.Controls.Add(this.panel3);
            this.panelPage1.Font = null;
            this.panelPage1.Name = "panelPage1";
            this.panelPage1.Resize += new System.EventHandler(this.panelPage1_Resize);
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.customPanelFullScan);
            this.panel3.Controls.Add(this.customPanelQuickScan);
            this.panel3.Controls.Add(this.customPanelFullScanEntireNetwork);
            this.panel3.Controls.Add(this.btnScanEntireNetwork);
            this.panel3.Controls.Add(this.btnScanFullEntireNetwork);
            this.panel3.Controls.Add(this.lblTitleEntireNetwork);
            this.panel3.Controls.Add(this.CustomPanelScanFullLocal);
            this.panel3.Controls.Add(this.lblTitleScanThisComputer);
            this.panel3.Controls.Add(this.imgHelpMeChoose);
            this.panel3.Controls.Add(this.pictureBoxDefaultSettings);
            this.panel3.Controls.Add(this.linkLabelModifyDefaultSettings);
            this.panel3.Controls.Add(this.customPanelSetupScheduleScan);
            this.panel3.Controls.Add(this.customPanelLaunchCustomScan);
            this.panel3.Controls.Add(this.customPanelQuickScanEntireNetwork);
            this.panel3.Controls.Add(this.CustomPanelScanQuickLocal);
            this.panel3.Controls.Add(this.pnlScanTitle);
            this.panel3.Controls.Add(this.lblHelpMeChoose);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Controls.Add(this.btnSetUpScheduleScan);
            this.panel3.Controls.Add(this.btnLaunchCustomScan);
            this.panel3.Controls.Add(this.btnScanFullThisComputer);
            this.panel3.Controls.Add(this.btnScanQuickThisComputer);
            this.panel3.Controls.Add(this.btnQuickScan);
            this.panel3.Controls.Add(this.btnFullScan);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            this.panel3.Resize += new System.EventHandler(this.panel3_Resize);
            this.panel3.MouseEnter += new System.EventHandler(this.panel3_MouseEnter);
            // 
            // customPanelFullScan
            // 
            this.customPanelFullScan.AccessibleDescription = null;
            this.customPanelFullScan.AccessibleName = null;
            resources.ApplyResources(this.customPanelFullScan, "customPanelFullScan");
            this.customPanelFullScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelFullScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelFullScan.BackgroundImage = null;
            this.customPanelFullScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelFullScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelFullScan.Controls.Add(this.autoLabel6);
            this.customPanelFullScan.Controls.Add(this.lblFullScanTitle);
            this.customPanelFullScan.Controls.Add(this.pictureBoxEntireNetwork);
            this.customPanelFullScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelFullScan.Curvature = 2;
            this.customPanelFullScan.Font = null;
            this.customPanelFullScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelFullScan.Name = "customPanelFullScan";
            this.customPanelFullScan.TabStop = true;
            this.customPanelFullScan.Click += new System.EventHandler(this.lblFullScanLink_Click);
            this.customPanelFullScan.MouseEnter += new System.EventHandler(this.customPanelFullScan_MouseEnter);
            // 
            // autoLabel6
            // 
            this.autoLabel6.AccessibleDescription = null;
            this.autoLabel6.AccessibleName = null;
            resources.ApplyResources(this.autoLabel6, "autoLabel6");
            this.autoLabel6.BackgroundImage = null;
            this.autoLabel6.MaxHeight = 30;
            this.autoLabel6.Name = "autoLabel6";
            this.autoLabel6.TabStop = false;
            this.autoLabel6.Click += new System.EventHandler(this.lblFullScanLink_Click);
            this.autoLabel6.MouseEnter += new System.EventHandler(this.customPanelFullScan_MouseEnter);
            // 
            // lblFullScanTitle
            // 
            this.lblFullScanTitle.AccessibleDescription = null;
            this.lblFullScanTitle.AccessibleName = null;
            resources.ApplyResources(this.lblFullScanTitle, "lblFullScanTitle");
            this.lblFullScanTitle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblFullScanTitle.Name = "lblFullScanTitle";
            this.lblFullScanTitle.Click += new System.EventHandler(this.lblFullScanLink_Click);
            this.lblFullScanTitle.MouseEnter += new System.EventHandler(this.customPanelFullScan_MouseEnter);
            // 
            // pictureBoxEntireNetwork
            // 
            this.pictureBoxEntireNetwork.AccessibleDescription = null;
            this.pictureBoxEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxEntireNetwork, "pictureBoxEntireNetwork");
            this.pictureBoxEntireNetwork.BackgroundImage = null;
            this.pictureBoxEntireNetwork.Font = null;
            this.pictureBoxEntireNetwork.ImageLocation = null;
            this.pictureBoxEntireNetwork.Name = "pictureBoxEntireNetwork";
            this.pictureBoxEntireNetwork.TabStop = false;
            this.pictureBoxEntireNetwork.Click += new System.EventHandler(this.lblFullScanLink_Click);
            this.pictureBoxEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelFullScan_MouseEnter);
            // 
            // customPanelQuickScan
            // 
            this.customPanelQuickScan.AccessibleDescription = null;
            this.customPanelQuickScan.AccessibleName = null;
            resources.ApplyResources(this.customPanelQuickScan, "customPanelQuickScan");
            this.customPanelQuickScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelQuickScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelQuickScan.BackgroundImage = null;
            this.customPanelQuickScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelQuickScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelQuickScan.Controls.Add(this.lblQuickScanDescription);
            this.customPanelQuickScan.Controls.Add(this.lblQuickScanTitle);
            this.customPanelQuickScan.Controls.Add(this.pictureBoxScanThisComputer);
            this.customPanelQuickScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelQuickScan.Curvature = 2;
            this.customPanelQuickScan.Font = null;
            this.customPanelQuickScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelQuickScan.Name = "customPanelQuickScan";
            this.customPanelQuickScan.TabStop = true;
            this.customPanelQuickScan.Click += new System.EventHandler(this.lblQuickScanLink_Click);
            this.customPanelQuickScan.MouseEnter += new System.EventHandler(this.customPanelQuickScan_MouseEnter);
            // 
            // lblQuickScanDescription
            // 
            this.lblQuickScanDescription.AccessibleDescription = null;
            this.lblQuickScanDescription.AccessibleName = null;
            resources.ApplyResources(this.lblQuickScanDescription, "lblQuickScanDescription");
            this.lblQuickScanDescription.BackgroundImage = null;
            this.lblQuickScanDescription.MaxHeight = 30;
            this.lblQuickScanDescription.Name = "lblQuickScanDescription";
            this.lblQuickScanDescription.TabStop = false;
            this.lblQuickScanDescription.Click += new System.EventHandler(this.lblQuickScanLink_Click);
            this.lblQuickScanDescription.MouseEnter += new System.EventHandler(this.customPanelQuickScan_MouseEnter);
            // 
            // lblQuickScanTitle
            // 
            this.lblQuickScanTitle.AccessibleDescription = null;
            this.lblQuickScanTitle.AccessibleName = null;
            resources.ApplyResources(this.lblQuickScanTitle, "lblQuickScanTitle");
            this.lblQuickScanTitle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblQuickScanTitle.Name = "lblQuickScanTitle";
            this.lblQuickScanTitle.Click += new System.EventHandler(this.lblQuickScanLink_Click);
            this.lblQuickScanTitle.MouseEnter += new System.EventHandler(this.customPanelQuickScan_MouseEnter);
            // 
            // pictureBoxScanThisComputer
            // 
            this.pictureBoxScanThisComputer.AccessibleDescription = null;
            this.pictureBoxScanThisComputer.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxScanThisComputer, "pictureBoxScanThisComputer");
            this.pictureBoxScanThisComputer.BackgroundImage = null;
            this.pictureBoxScanThisComputer.Font = null;
            this.pictureBoxScanThisComputer.ImageLocation = null;
            this.pictureBoxScanThisComputer.Name = "pictureBoxScanThisComputer";
            this.pictureBoxScanThisComputer.TabStop = false;
            this.pictureBoxScanThisComputer.Click += new System.EventHandler(this.lblQuickScanLink_Click);
            this.pictureBoxScanThisComputer.MouseEnter += new System.EventHandler(this.customPanelQuickScan_MouseEnter);
            // 
            // customPanelFullScanEntireNetwork
            // 
            this.customPanelFullScanEntireNetwork.AccessibleDescription = null;
            this.customPanelFullScanEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.customPanelFullScanEntireNetwork, "customPanelFullScanEntireNetwork");
            this.customPanelFullScanEntireNetwork.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelFullScanEntireNetwork.BackgroundImage = null;
            this.customPanelFullScanEntireNetwork.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelFullScanEntireNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelFullScanEntireNetwork.Controls.Add(this.label45);
            this.customPanelFullScanEntireNetwork.Controls.Add(this.autoLabel2);
            this.customPanelFullScanEntireNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelFullScanEntireNetwork.Curvature = 2;
            this.customPanelFullScanEntireNetwork.Font = null;
            this.customPanelFullScanEntireNetwork.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelFullScanEntireNetwork.Name = "customPanelFullScanEntireNetwork";
            this.customPanelFullScanEntireNetwork.TabStop = true;
            this.customPanelFullScanEntireNetwork.Click += new System.EventHandler(this.customPanelFullScanEntireNetwork_Click);
            this.customPanelFullScanEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelFullScanEntireNetwork_MouseEnter);
            // 
            // label45
            // 
            this.label45.AccessibleDescription = null;
            this.label45.AccessibleName = null;
            resources.ApplyResources(this.label45, "label45");
            this.label45.ForeColor = System.Drawing.Color.Blue;
            this.label45.Name = "label45";
            this.label45.Click += new System.EventHandler(this.customPanelFullScanEntireNetwork_Click);
            this.label45.MouseEnter += new System.EventHandler(this.customPanelFullScanEntireNetwork_MouseEnter);
            // 
            // autoLabel2
            // 
            this.autoLabel2.AccessibleDescription = null;
            this.autoLabel2.AccessibleName = null;
            resources.ApplyResources(this.autoLabel2, "autoLabel2");
            this.autoLabel2.BackgroundImage = null;
            this.autoLabel2.MaxHeight = ACTION_CHANGE_PRIVATE_KEY_FILE;
            this.autoLabel2.Name = "autoLabel2";
            this.autoLabel2.TabStop = false;
            this.autoLabel2.Click += new System.EventHandler(this.customPanelFullScanEntireNetwork_Click);
            this.autoLabel2.MouseEnter += new System.EventHandler(this.customPanelFullScanEntireNetwork_MouseEnter);
            // 
            // btnScanEntireNetwork
            // 
            this.btnScanEntireNetwork.AccessibleDescription = null;
            this.btnScanEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.btnScanEntireNetwork, "btnScanEntireNetwork");
            this.btnScanEntireNetwork.BackgroundImage = null;
            this.btnScanEntireNetwork.FlatAppearance.BorderSize = 0;
            this.btnScanEntireNetwork.Font = null;
            this.btnScanEntireNetwork.Name = "btnScanEntireNetwork";
            this.btnScanEntireNetwork.UseVisualStyleBackColor = true;
            this.btnScanEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.btnScanEntireNetwork.Leave += new System.EventHandler(this.btnScanEntireNetwork_Leave);
            this.btnScanEntireNetwork.Enter += new System.EventHandler(this.btnScanEntireNetwork_Enter);
            // 
            // btnScanFullEntireNetwork
            // 
            this.btnScanFullEntireNetwork.AccessibleDescription = null;
            this.btnScanFullEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.btnScanFullEntireNetwork, "btnScanFullEntireNetwork");
            this.btnScanFullEntireNetwork.BackgroundImage = null;
            this.btnScanFullEntireNetwork.FlatAppearance.BorderSize = 0;
            this.btnScanFullEntireNetwork.Font = null;
            this.btnScanFullEntireNetwork.Name = "btnScanFullEntireNetwork";
            this.btnScanFullEntireNetwork.UseVisualStyleBackColor = true;
            this.btnScanFullEntireNetwork.Click += new System.EventHandler(this.customPanelFullScanEntireNetwork_Click);
            this.btnScanFullEntireNetwork.Leave += new System.EventHandler(this.btnScanFullEntireNetwork_Leave);
            this.btnScanFullEntireNetwork.Enter += new System.EventHandler(this.btnScanFullEntireNetwork_Enter);
            // 
            // lblTitleEntireNetwork
            // 
            this.lblTitleEntireNetwork.AccessibleDescription = null;
            this.lblTitleEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.lblTitleEntireNetwork, "lblTitleEntireNetwork");
            this.lblTitleEntireNetwork.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitleEntireNetwork.Name = "lblTitleEntireNetwork";
            // 
            // CustomPanelScanFullLocal
            // 
            this.CustomPanelScanFullLocal.AccessibleDescription = null;
            this.CustomPanelScanFullLocal.AccessibleName = null;
            resources.ApplyResources(this.CustomPanelScanFullLocal, "CustomPanelScanFullLocal");
            this.CustomPanelScanFullLocal.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CustomPanelScanFullLocal.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.CustomPanelScanFullLocal.BackgroundImage = null;
            this.CustomPanelScanFullLocal.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.CustomPanelScanFullLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomPanelScanFullLocal.Controls.Add(this.label39);
            this.CustomPanelScanFullLocal.Controls.Add(this.autoLabel1);
            this.CustomPanelScanFullLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CustomPanelScanFullLocal.Curvature = 2;
            this.CustomPanelScanFullLocal.Font = null;
            this.CustomPanelScanFullLocal.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.CustomPanelScanFullLocal.Name = "CustomPanelScanFullLocal";
            this.CustomPanelScanFullLocal.TabStop = true;
            this.CustomPanelScanFullLocal.Click += new System.EventHandler(this.CustomPanelScanFullLocal_Click);
            this.CustomPanelScanFullLocal.MouseEnter += new System.EventHandler(this.CustomPanelScanFullLocal_MouseEnter);
            // 
            // label39
            // 
            this.label39.AccessibleDescription = null;
            this.label39.AccessibleName = null;
            resources.ApplyResources(this.label39, "label39");
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Name = "label39";
            this.label39.Click += new System.EventHandler(this.CustomPanelScanFullLocal_Click);
            this.label39.MouseEnter += new System.EventHandler(this.CustomPanelScanFullLocal_MouseEnter);
            // 
            // autoLabel1
            // 
            this.autoLabel1.AccessibleDescription = null;
            this.autoLabel1.AccessibleName = null;
            resources.ApplyResources(this.autoLabel1, "autoLabel1");
            this.autoLabel1.BackgroundImage = null;
            this.autoLabel1.MaxHeight = ACTION_CHANGE_PRIVATE_KEY_FILE;
            this.autoLabel1.Name = "autoLabel1";
            this.autoLabel1.TabStop = false;
            this.autoLabel1.Click += new System.EventHandler(this.CustomPanelScanFullLocal_Click);
            this.autoLabel1.MouseEnter += new System.EventHandler(this.CustomPanelScanFullLocal_MouseEnter);
            // 
            // lblTitleScanThisComputer
            // 
            this.lblTitleScanThisComputer.AccessibleDescription = null;
            this.lblTitleScanThisComputer.AccessibleName = null;
            resources.ApplyResources(this.lblTitleScanThisComputer, "lblTitleScanThisComputer");
            this.lblTitleScanThisComputer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitleScanThisComputer.Name = "lblTitleScanThisComputer";
            // 
            // imgHelpMeChoose
            // 
            this.imgHelpMeChoose.AccessibleDescription = null;
            this.imgHelpMeChoose.AccessibleName = null;
            resources.ApplyResources(this.imgHelpMeChoose, "imgHelpMeChoose");
            this.imgHelpMeChoose.BackgroundImage = null;
            this.imgHelpMeChoose.Font = null;
            this.imgHelpMeChoose.ImageLocation = null;
            this.imgHelpMeChoose.Name = "imgHelpMeChoose";
            this.imgHelpMeChoose.TabStop = false;
            // 
            // pictureBoxDefaultSettings
            // 
            this.pictureBoxDefaultSettings.AccessibleDescription = null;
            this.pictureBoxDefaultSettings.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxDefaultSettings, "pictureBoxDefaultSettings");
            this.pictureBoxDefaultSettings.BackgroundImage = null;
            this.pictureBoxDefaultSettings.Font = null;
            this.pictureBoxDefaultSettings.ImageLocation = null;
            this.pictureBoxDefaultSettings.Name = "pictureBoxDefaultSettings";
            this.pictureBoxDefaultSettings.TabStop = false;
            // 
            // linkLabelModifyDefaultSettings
            // 
            this.linkLabelModifyDefaultSettings.AccessibleDescription = null;
            this.linkLabelModifyDefaultSettings.AccessibleName = null;
            resources.ApplyResources(this.linkLabelModifyDefaultSettings, "linkLabelModifyDefaultSettings");
            this.linkLabelModifyDefaultSettings.Name = "linkLabelModifyDefaultSettings";
            this.linkLabelModifyDefaultSettings.TabStop = true;
            this.linkLabelModifyDefaultSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkModifyDefaultSettings_LinkClicked);
            // 
            // customPanelSetupScheduleScan
            // 
            this.customPanelSetupScheduleScan.AccessibleDescription = null;
            this.customPanelSetupScheduleScan.AccessibleName = null;
            resources.ApplyResources(this.customPanelSetupScheduleScan, "customPanelSetupScheduleScan");
            this.customPanelSetupScheduleScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelSetupScheduleScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelSetupScheduleScan.BackgroundImage = null;
            this.customPanelSetupScheduleScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelSetupScheduleScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelSetupScheduleScan.Controls.Add(this.autoLabel4);
            this.customPanelSetupScheduleScan.Controls.Add(this.lblTitleSetupScheduleScan);
            this.customPanelSetupScheduleScan.Controls.Add(this.pictureBoxSetupScheduleScan);
            this.customPanelSetupScheduleScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelSetupScheduleScan.Curvature = 2;
            this.customPanelSetupScheduleScan.Font = null;
            this.customPanelSetupScheduleScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelSetupScheduleScan.Name = "customPanelSetupScheduleScan";
            this.customPanelSetupScheduleScan.TabStop = true;
            this.customPanelSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.customPanelSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // autoLabel4
            // 
            this.autoLabel4.AccessibleDescription = null;
            this.autoLabel4.AccessibleName = null;
            resources.ApplyResources(this.autoLabel4, "autoLabel4");
            this.autoLabel4.BackgroundImage = null;
            this.autoLabel4.MaxHeight = 30;
            this.autoLabel4.Name = "autoLabel4";
            this.autoLabel4.TabStop = false;
            this.autoLabel4.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.autoLabel4.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // lblTitleSetupScheduleScan
            // 
            this.lblTitleSetupScheduleScan.AccessibleDescription = null;
            this.lblTitleSetupScheduleScan.AccessibleName = null;
            resources.ApplyResources(this.lblTitleSetupScheduleScan, "lblTitleSetupScheduleScan");
            this.lblTitleSetupScheduleScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleSetupScheduleScan.Name = "lblTitleSetupScheduleScan";
            this.lblTitleSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.lblTitleSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // pictureBoxSetupScheduleScan
            // 
            this.pictureBoxSetupScheduleScan.AccessibleDescription = null;
            this.pictureBoxSetupScheduleScan.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxSetupScheduleScan, "pictureBoxSetupScheduleScan");
            this.pictureBoxSetupScheduleScan.BackgroundImage = null;
            this.pictureBoxSetupScheduleScan.Font = null;
            this.pictureBoxSetupScheduleScan.ImageLocation = null;
            this.pictureBoxSetupScheduleScan.Name = "pictureBoxSetupScheduleScan";
            this.pictureBoxSetupScheduleScan.TabStop = false;
            this.pictureBoxSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.pictureBoxSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // customPanelLaunchCustomScan
            // 
            this.customPanelLaunchCustomScan.AccessibleDescription = null;
            this.customPanelLaunchCustomScan.AccessibleName = null;
            resources.ApplyResources(this.customPanelLaunchCustomScan, "customPanelLaunchCustomScan");
            this.customPanelLaunchCustomScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelLaunchCustomScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelLaunchCustomScan.BackgroundImage = null;
            this.customPanelLaunchCustomScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelLaunchCustomScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelLaunchCustomScan.Controls.Add(this.autoLabel5);
            this.customPanelLaunchCustomScan.Controls.Add(this.lblTitleLaunchCustomScan);
            this.customPanelLaunchCustomScan.Controls.Add(this.pictureBoxLaunchCustomScan);
            this.customPanelLaunchCustomScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelLaunchCustomScan.Curvature = 2;
            this.customPanelLaunchCustomScan.Font = null;
            this.customPanelLaunchCustomScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelLaunchCustomScan.Name = "customPanelLaunchCustomScan";
            this.customPanelLaunchCustomScan.TabStop = true;
            this.customPanelLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.customPanelLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // autoLabel5
            // 
            this.autoLabel5.AccessibleDescription = null;
            this.autoLabel5.AccessibleName = null;
            resources.ApplyResources(this.autoLabel5, "autoLabel5");
            this.autoLabel5.BackgroundImage = null;
            this.autoLabel5.MaxHeight = 30;
            this.autoLabel5.Name = "autoLabel5";
            this.autoLabel5.TabStop = false;
            this.autoLabel5.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.autoLabel5.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // lblTitleLaunchCustomScan
            // 
            this.lblTitleLaunchCustomScan.AccessibleDescription = null;
            this.lblTitleLaunchCustomScan.AccessibleName = null;
            resources.ApplyResources(this.lblTitleLaunchCustomScan, "lblTitleLaunchCustomScan");
            this.lblTitleLaunchCustomScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleLaunchCustomScan.Name = "lblTitleLaunchCustomScan";
            this.lblTitleLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.lblTitleLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // pictureBoxLaunchCustomScan
            // 
            this.pictureBoxLaunchCustomScan.AccessibleDescription = null;
            this.pictureBoxLaunchCustomScan.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxLaunchCustomScan, "pictureBoxLaunchCustomScan");
            this.pictureBoxLaunchCustomScan.BackgroundImage = null;
            this.pictureBoxLaunchCustomScan.Font = null;
            this.pictureBoxLaunchCustomScan.ImageLocation = null;
            this.pictureBoxLaunchCustomScan.Name = "pictureBoxLaunchCustomScan";
            this.pictureBoxLaunchCustomScan.TabStop = false;
            this.pictureBoxLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.pictureBoxLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // customPanelQuickScanEntireNetwork
            // 
            this.customPanelQuickScanEntireNetwork.AccessibleDescription = null;
            this.customPanelQuickScanEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.customPanelQuickScanEntireNetwork, "customPanelQuickScanEntireNetwork");
            this.customPanelQuickScanEntireNetwork.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelQuickScanEntireNetwork.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelQuickScanEntireNetwork.BackgroundImage = null;
            this.customPanelQuickScanEntireNetwork.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelQuickScanEntireNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelQuickScanEntireNetwork.Controls.Add(this.label40);
            this.customPanelQuickScanEntireNetwork.Controls.Add(this.lblDescriptionEntireNetwork);
            this.customPanelQuickScanEntireNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelQuickScanEntireNetwork.Curvature = 2;
            this.customPanelQuickScanEntireNetwork.Font = null;
            this.customPanelQuickScanEntireNetwork.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelQuickScanEntireNetwork.Name = "customPanelQuickScanEntireNetwork";
            this.customPanelQuickScanEntireNetwork.TabStop = true;
            this.customPanelQuickScanEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.customPanelQuickScanEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // label40
            // 
            this.label40.AccessibleDescription = null;
            this.label40.AccessibleName = null;
            resources.ApplyResources(this.label40, "label40");
            this.label40.ForeColor = System.Drawing.Color.Blue;
            this.label40.Name = "label40";
            this.label40.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.label40.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // lblDescriptionEntireNetwork
            // 
            this.lblDescriptionEntireNetwork.AccessibleDescription = null;
            this.lblDescriptionEntireNetwork.AccessibleName = null;
            resources.ApplyResources(this.lblDescriptionEntireNetwork, "lblDescriptionEntireNetwork");
            this.lblDescriptionEntireNetwork.Name = "lblDescriptionEntireNetwork";
            this.lblDescriptionEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.lblDescriptionEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // CustomPanelScanQuickLocal
            // 
            this.CustomPanelScanQuickLocal.AccessibleDescription = null;
            this.CustomPanelScanQuickLocal.AccessibleName = null;
            resources.ApplyResources(this.CustomPanelScanQuickLocal, "CustomPanelScanQuickLocal");
            this.CustomPanelScanQuickLocal.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CustomPanelScanQuickLocal.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.CustomPanelScanQuickLocal.BackgroundImage = null;
            this.CustomPanelScanQuickLocal.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.CustomPanelScanQuickLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomPanelScanQuickLocal.Controls.Add(this.label4);
            this.CustomPanelScanQuickLocal.Controls.Add(this.lblDescriptionScanThisComputer);
            this.CustomPanelScanQuickLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CustomPanelScanQuickLocal.Curvature = 2;
            this.CustomPanelScanQuickLocal.Font = null;
            this.CustomPanelScanQuickLocal.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.CustomPanelScanQuickLocal.Name = "CustomPanelScanQuickLocal";
            this.CustomPanelScanQuickLocal.TabStop = true;
            this.CustomPanelScanQuickLocal.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomPanelScanQuickLocal_Paint);
            this.CustomPanelScanQuickLocal.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.CustomPanelScanQuickLocal.Enter += new System.EventHandler(this.CustomPanelScanLocal_Enter);
            this.CustomPanelScanQuickLocal.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.label4.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // lblDescriptionScanThisComputer
            // 
            this.lblDescriptionScanThisComputer.AccessibleDescription = null;
            this.lblDescriptionScanThisComputer.AccessibleName = null;
            resources.ApplyResources(this.lblDescriptionScanThisComputer, "lblDescriptionScanThisComputer");
            this.lblDescriptionScanThisComputer.Name = "lblDescriptionScanThisComputer";
            this.lblDescriptionScanThisComputer.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.lblDescriptionScanThisComputer.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // pnlScanTitle
            // 
            this.pnlScanTitle.AccessibleDescription = null;
            this.pnlScanTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlScanTitle, "pnlScanTitle");
            this.pnlScanTitle.BackgroundImage = null;
            this.pnlScanTitle.Controls.Add(this.label51);
            this.pnlScanTitle.Controls.Add(this.pictureBox3);
            this.pnlScanTitle.Controls.Add(this.label1);
            this.pnlScanTitle.Font = null;
            this.pnlScanTitle.Name = "pnlScanTitle";
            this.pnlScanTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScanTitle_Paint);
            this.pnlScanTitle.Resize += new System.EventHandler(this.pnlScanTitle_Resize);
            // 
            // label51
            // 
            this.label51.AccessibleDescription = null;
            this.label51.AccessibleName = null;
            resources.ApplyResources(this.label51, "label51");
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Name = "label51";
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // lblHelpMeChoose
            // 
            this.lblHelpMeChoose.AccessibleDescription = null;
            this.lblHelpMeChoose.AccessibleName = null;
            resources.ApplyResources(this.lblHelpMeChoose, "lblHelpMeChoose");
            this.lblHelpMeChoose.Name = "lblHelpMeChoose";
            this.lblHelpMeChoose.TabStop = true;
            this.lblHelpMeChoose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelpMeChoose_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // btnSetUpScheduleScan
            // 
            this.btnSetUpScheduleScan.AccessibleDescription = null;
            this.btnSetUpScheduleScan.AccessibleName = null;
            resources.ApplyResources(this.btnSetUpScheduleScan, "btnSetUpScheduleScan");
            this.btnSetUpScheduleScan.BackgroundImage = null;
            this.btnSetUpScheduleScan.FlatAppearance.BorderSize = 0;
            this.btnSetUpScheduleScan.Font = null;
            this.btnSetUpScheduleScan.Name = "btnSetUpScheduleScan";
            this.btnSetUpScheduleScan.UseVisualStyleBackColor = true;
            this.btnSetUpScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.btnSetUpScheduleScan.Leave += new System.EventHandler(this.btnSetUpScheduleScan_Leave);
            this.btnSetUpScheduleScan.Enter += new System.EventHandler(this.btnSetUpScheduleScan_Enter);
            // 
            // btnLaunchCustomScan
            // 
            this.btnLaunchCustomScan.AccessibleDescription = null;
            this.btnLaunchCustomScan.AccessibleName = null;
            resources.ApplyResources(this.btnLaunchCustomScan, "btnLaunchCustomScan");
            this.btnLaunchCustomScan.BackgroundImage = null;
            this.btnLaunchCustomScan.FlatAppearance.BorderSize = 0;
            this.btnLaunchCustomScan.Font = null;
            this.btnLaunchCustomScan.Name = "btnLaunchCustomScan";
            this.btnLaunchCustomScan.UseVisualStyleBackColor = true;
            this.btnLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.btnLaunchCustomScan.Leave += new System.EventHandler(this.btnLaunchCustomScan_Leave);
            this.btnLaunchCustomScan.Enter += new System.EventHandler(this.btnLaunchCustomScan_Enter);
            // 
            // btnScanFullThisComputer
            // 
            this.btnScanFullThisComputer.AccessibleDescription = null;
            this.btnScanFullThisComputer.AccessibleName = null;
            resources.ApplyResources(this.btnScanFullThisComputer, "btnScanFullThisComputer");
            this.btnScanFullThisComputer.BackgroundImage = null;
            this.btnScanFullThisComputer.FlatAppearance.BorderSize = 0;
            this.btnScanFullThisComputer.Font = null;
            this.btnScanFullThisComputer.Name = "btnScanFullThisComputer";
            this.btnScanFullThisComputer.UseVisualStyleBackColor = true;
            this.btnScanFullThisComputer.Click += new System.EventHandler(this.CustomPanelScanFullLocal_Click);
            this.btnScanFullThisComputer.Leave += new System.EventHandler(this.btnScanFullThisComputer_Leave);
            this.btnScanFullThisComputer.Enter += new System.EventHandler(this.btnScanFullThisComputer_Enter);
            // 
            // btnScanQuickThisComputer
            // 
            this.btnScanQuickThisComputer.AccessibleDescription = null;
            this.btnScanQuickThisComputer.AccessibleName = null;
            resources.ApplyResources(this.btnScanQuickThisComputer, "btnScanQuickThisComputer");
            this.btnScanQuickThisComputer.BackgroundImage = null;
            this.btnScanQuickThisComputer.FlatAppearance.BorderSize = 0;
            this.btnScanQuickThisComputer.Font = null;
            this.btnScanQuickThisComputer.Name = "btnScanQuickThisComputer";
            this.btnScanQuickThisComputer.UseVisualStyleBackColor = true;
            this.btnScanQuickThisComputer.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.btnScanQuickThisComputer.Leave += new System.EventHandler(this.btnScanThisComputer_Leave);
            this.btnScanQuickThisComputer.Enter += new System.EventHandler(this.button1_Enter);
            // 
            // btnQuickScan
            // 
            this.btnQuickScan.AccessibleDescription = null;
            this.btnQuickScan.AccessibleName = null;
            resources.ApplyResources(this.btnQuickScan, "btnQuickScan");
            this.btnQuickScan.BackgroundImage = null;
            this.btnQuickScan.FlatAppearance.BorderSize = 0;
            this.btnQuickScan.Font = null;
            this.btnQuickScan.Name = "btnQuickScan";
            this.btnQuickScan.UseVisualStyleBackColor = true;
            this.btnQuickScan.Click += new System.EventHandler(this.lblQuickScanLink_Click);
            this.btnQuickScan.Leave += new System.EventHandler(this.btnQuickScan_Leave);
            this.btnQuickScan.Enter += new System.EventHandler(this.btnQuickScan_Enter);
            // 
            // btnFullScan
            // 
            this.btnFullScan.AccessibleDescription = null;
            this.btnFullScan.AccessibleName = null;
            resources.ApplyResources(this.btnFullScan, "btnFullScan");
            this.btnFullScan.BackgroundImage = null;
            this.btnFullScan.FlatAppearance.BorderSize = 0;
            this.btnFullScan.Font = null;
            this.btnFullScan.Name = "btnFullScan";
            this.btnFullScan.UseVisualStyleBackColor = true;
            this.btnFullScan.Click += new System.EventHandler(this.lblFullScanLink_Click);
            this.btnFullScan.Leave += new System.EventHandler(this.btnFullScan_Leave);
            this.btnFullScan.Enter += new System.EventHandler(this.btnFullScan_Enter);
            // 
            // pnlQuickScanMain
            // 
            this.pnlQuickScanMain.AccessibleDescription = null;
            this.pnlQuickScanMain.AccessibleName = null;
            resources.ApplyResources(this.pnlQuickScanMain, "pnlQuickScanMain");
            this.pnlQuickScanMain.BackgroundImage = null;
            this.pnlQuickScanMain.Controls.Add(this.pnlbtnOpenFile);
            this.pnlQuickScanMain.Controls.Add(this.pnlbtnScan);
            this.pnlQuickScanMain.Controls.Add(this.edPrivateKeyFile);
            this.pnlQuickScanMain.Controls.Add(this.lblEditProfiles);
            this.pnlQuickScanMain.Controls.Add(this.cbUseComputerProfiles);
            this.pnlQuickScanMain.Controls.Add(this.cbRememberCredentials);
            this.pnlQuickScanMain.Controls.Add(this.pnlQuickScanCaption);
            this.pnlQuickScanMain.Controls.Add(this.pnlQuickScanRight);
            this.pnlQuickScanMain.Controls.Add(this.borderedPanel1);
            this.pnlQuickScanMain.Controls.Add(this.edPassword);
            this.pnlQuickScanMain.Controls.Add(this.label15);
            this.pnlQuickScanMain.Controls.Add(this.edUsername);
            this.pnlQuickScanMain.Controls.Add(this.label14);
            this.pnlQuickScanMain.Controls.Add(this.cbUsing);
            this.pnlQuickScanMain.Controls.Add(this.label13);
            this.pnlQuickScanMain.Controls.Add(this.cmbProfile);
            this.pnlQuickScanMain.Controls.Add(this.label12);
            this.pnlQuickScanMain.Controls.Add(this.cmbTarget);
            this.pnlQuickScanMain.Controls.Add(this.label7);
            this.pnlQuickScanMain.Controls.Add(this.panel17);
            this.pnlQuickScanMain.Font = null;
            this.pnlQuickScanMain.Name = "pnlQuickScanMain";
            // 
            // pnlbtnOpenFile
            // 
            this.pnlbtnOpenFile.AccessibleDescription = null;
            this.pnlbtnOpenFile.AccessibleName = null;
            resources.ApplyResources(this.pnlbtnOpenFile, "pnlbtnOpenFile");
            this.pnlbtnOpenFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlbtnOpenFile.BackgroundImage = null;
            this.pnlbtnOpenFile.Controls.Add(this.btnOpenFile);
            this.pnlbtnOpenFile.Font = null;
            this.pnlbtnOpenFile.Name = "pnlbtnOpenFile";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.AccessibleDescription = null;
            this.btnOpenFile.AccessibleName = null;
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.BackgroundImage = null;
            this.btnOpenFile.Font = null;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            // 
            // pnlbtnScan
            // 
            this.pnlbtnScan.AccessibleDescription = null;
            this.pnlbtnScan.AccessibleName = null;
            resources.ApplyResources(this.pnlbtnScan, "pnlbtnScan");
            this.pnlbtnScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlbtnScan.BackgroundImage = null;
            this.pnlbtnScan.Controls.Add(this.btnScan);
            this.pnlbtnScan.Font = null;
            this.pnlbtnScan.Name = "pnlbtnScan";
            // 
            // btnScan
            // 
            this.btnScan.AccessibleDescription = null;
            this.btnScan.AccessibleName = null;
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.BackgroundImage = null;
            this.btnScan.Font = null;
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // edPrivateKeyFile
            // 
            this.edPrivateKeyFile.AccessibleDescription = null;
            this.edPrivateKeyFile.AccessibleName = null;
            resources.ApplyResources(this.edPrivateKeyFile, "edPrivateKeyFile");
            this.edPrivateKeyFile.BackgroundImage = null;
            this.edPrivateKeyFile.Font = null;
            this.edPrivateKeyFile.Name = "edPrivateKeyFile";
            this.edPrivateKeyFile.TextChanged += new System.EventHandler(this.edPrivateKeyFile_TextChanged);
            // 
            // lblEditProfiles
            // 
            this.lblEditProfiles.AccessibleDescription = null;
            this.lblEditProfiles.AccessibleName = null;
            resources.ApplyResources(this.lblEditProfiles, "lblEditProfiles");
            this.lblEditProfiles.Font = null;
            this.lblEditProfiles.Name = "lblEditProfiles";
            this.lblEditProfiles.TabStop = true;
            this.lblEditProfiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEditProfiles_LinkClicked);
            // 
            // cbUseComputerProfiles
            // 
            this.cbUseComputerProfiles.AccessibleDescription = null;
            this.cbUseComputerProfiles.AccessibleName = null;
            resources.ApplyResources(this.cbUseComputerProfiles, "cbUseComputerProfiles");
            this.cbUseComputerProfiles.BackgroundImage = null;
            this.cbUseComputerProfiles.Font = null;
            this.cbUseComputerProfiles.Name = "cbUseComputerProfiles";
            this.cbUseComputerProfiles.UseVisualStyleBackColor = true;
            this.cbUseComputerProfiles.CheckedChanged += new System.EventHandler(this.cbUseComputerProfiles_CheckedChanged);
            // 
            // cbRememberCredentials
            // 
            this.cbRememberCredentials.AccessibleDescription = null;
            this.cbRememberCredentials.AccessibleName = null;
            resources.ApplyResources(this.cbRememberCredentials, "cbRememberCredentials");
            this.cbRememberCredentials.BackgroundImage = null;
            this.cbRememberCredentials.Font = null;
            this.cbRememberCredentials.Name = "cbRememberCredentials";
            this.cbRememberCredentials.UseVisualStyleBackColor = true;
            this.cbRememberCredentials.CheckedChanged += new System.EventHandler(this.cbRememberCredentials_CheckedChanged);
            // 
            // pnlQuickScanCaption
            // 
            this.pnlQuickScanCaption.AccessibleDescription = null;
            this.pnlQuickScanCaption.AccessibleName = null;
            resources.ApplyResources(this.pnlQuickScanCaption, "pnlQuickScanCaption");
            this.pnlQuickScanCaption.BackgroundImage = null;
            this.pnlQuickScanCaption.Controls.Add(this.imgOpenQuickScan);
            this.pnlQuickScanCaption.Controls.Add(this.label16);
            this.pnlQuickScanCaption.Controls.Add(this.imgCloseQuickScan);
            this.pnlQuickScanCaption.Font = null;
            this.pnlQuickScanCaption.Name = "pnlQuickScanCaption";
            this.pnlQuickScanCaption.Click += new System.EventHandler(this.pnlQuickScanCaption_Click);
            this.pnlQuickScanCaption.Resize += new System.EventHandler(this.pnlQuickScanCaption_Resize);
            // 
            // imgOpenQuickScan
            // 
            this.imgOpenQuickScan.AccessibleDescription = null;
            this.imgOpenQuickScan.AccessibleName = null;
            resources.ApplyResources(this.imgOpenQuickScan, "imgOpenQuickScan");
            this.imgOpenQuickScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.imgOpenQuickScan.BackgroundImage = null;
            this.imgOpenQuickScan.Font = null;
            this.imgOpenQuickScan.ImageLocation = null;
            this.imgOpenQuickScan.InitialImage = null;
            this.imgOpenQuickScan.Name = "imgOpenQuickScan";
            this.imgOpenQuickScan.TabStop = false;
            this.imgOpenQuickScan.Click += new System.EventHandler(this.imgOpenQuickScan_Click);
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label16.Name = "label16";
            // 
            // imgCloseQuickScan
            // 
            this.imgCloseQuickScan.AccessibleDescription = null;
            this.imgCloseQuickScan.AccessibleName = null;
            resources.ApplyResources(this.imgCloseQuickScan, "imgCloseQuickScan");
            this.imgCloseQuickScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.imgCloseQuickScan.BackgroundImage = null;
            this.imgCloseQuickScan.Font = null;
            this.imgCloseQuickScan.ImageLocation = null;
            this.imgCloseQuickScan.InitialImage = null;
            this.imgCloseQuickScan.Name = "imgCloseQuickScan";
            this.imgCloseQuickScan.TabStop = false;
            this.imgCloseQuickScan.Click += new System.EventHandler(this.imgCloseQuickScan_Click);
            // 
            // pnlQuickScanRight
            // 
            this.pnlQuickScanRight.AccessibleDescription = null;
            this.pnlQuickScanRight.AccessibleName = null;
            resources.ApplyResources(this.pnlQuickScanRight, "pnlQuickScanRight");
            this.pnlQuickScanRight.BackgroundImage = null;
            this.pnlQuickScanRight.Border = LandetroAppFramework.UI.BorderType.Top;
            this.pnlQuickScanRight.Font = null;
            this.pnlQuickScanRight.Name = "pnlQuickScanRight";
            // 
            // borderedPanel1
            // 
            this.borderedPanel1.AccessibleDescription = null;
            this.borderedPanel1.AccessibleName = null;
            resources.ApplyResources(this.borderedPanel1, "borderedPanel1");
            this.borderedPanel1.BackgroundImage = null;
            this.borderedPanel1.Border = LandetroAppFramework.UI.BorderType.Top;
            this.borderedPanel1.Font = null;
            this.borderedPanel1.Name = "borderedPanel1";
            // 
            // edPassword
            // 
            this.edPassword.AccessibleDescription = null;
            this.edPassword.AccessibleName = null;
            resources.ApplyResources(this.edPassword, "edPassword");
            this.edPassword.BackgroundImage = null;
            this.edPassword.Font = null;
            this.edPassword.Name = "edPassword";
            this.edPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
            this.edPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.Name = "label15";
            // 
            // edUsername
            // 
            this.edUsername.AccessibleDescription = null;
            this.edUsername.AccessibleName = null;
            resources.ApplyResources(this.edUsername, "edUsername");
            this.edUsername.BackgroundImage = null;
            this.edUsername.Font = null;
            this.edUsername.Name = "edUsername";
            this.edUsername.TextChanged += new System.EventHandler(this.edUsername_TextChanged);
            this.edUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.Name = "label14";
            // 
            // cbUsing
            // 
            this.cbUsing.AccessibleDescription = null;
            this.cbUsing.AccessibleName = null;
            resources.ApplyResources(this.cbUsing, "cbUsing");
            this.cbUsing.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUsing.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUsing.BackgroundImage = null;
            this.cbUsing.Font = null;
            this.cbUsing.FormattingEnabled = true;
            this.cbUsing.Items.AddRange(new object[] {
            resources.GetString("cbUsing.Items"),
            resources.GetString("cbUsing.Items1"),
            resources.GetString("cbUsing.Items2"),
            resources.GetString("cbUsing.Items3")});
            this.cbUsing.Name = "cbUsing";
            this.cbUsing.SelectedIndexChanged += new System.EventHandler(this.cbUsing_SelectedIndexChanged);
            this.cbUsing.Leave += new System.EventHandler(this.cbUsing_Leave);
            this.cbUsing.Enter += new System.EventHandler(this.cbUsing_Enter);
            this.cbUsing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            this.cbUsing.TextChanged += new System.EventHandler(this.cbUsing_TextChanged);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // cmbProfile
            // 
            this.cmbProfile.AccessibleDescription = null;
            this.cmbProfile.AccessibleName = null;
            resources.ApplyResources(this.cmbProfile, "cmbProfile");
            this.cmbProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProfile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProfile.BackgroundImage = null;
            this.cmbProfile.Font = null;
            this.cmbProfile.FormattingEnabled = true;
            this.cmbProfile.Name = "cmbProfile";
            this.cmbProfile.Sorted = true;
            this.cmbProfile.SelectedIndexChanged += new System.EventHandler(this.cmbProfile_SelectedIndexChanged);
            this.cmbProfile.Leave += new System.EventHandler(this.cmbProfile_Leave);
            this.cmbProfile.Enter += new System.EventHandler(this.cmbProfile_Enter);
            this.cmbProfile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            this.cmbProfile.TextChanged += new System.EventHandler(this.cmbProfile_TextChanged);
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // cmbTarget
            // 
            this.cmbTarget.AccessibleDescription = null;
            this.cmbTarget.AccessibleName = null;
            resources.ApplyResources(this.cmbTarget, "cmbTarget");
            this.cmbTarget.BackgroundImage = null;
            this.cmbTarget.Font = null;
            this.cmbTarget.FormattingEnabled = true;
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            this.cmbTarget.TextChanged += new System.EventHandler(this.cmbTarget_TextChanged);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // panel17
            // 
            this.panel17.AccessibleDescription = null;
            this.panel17.AccessibleName = null;
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel17.BackgroundImage = null;
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel17.Font = null;
            this.panel17.Name = "panel17";
            // 
            // commonTaskNewScheduledScan
            // 
            this.commonTaskNewScheduledScan.AccessibleDescription = null;
            this.commonTaskNewScheduledScan.AccessibleName = null;
            resources.ApplyResources(this.commonTaskNewScheduledScan, "commonTaskNewScheduledScan");
            this.commonTaskNewScheduledScan.Font = null;
            this.commonTaskNewScheduledScan.Name = "commonTaskNewScheduledScan";
            this.commonTaskNewScheduledScan.StartsGroup = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // actionsNavigationStartScan
            // 
            this.actionsNavigationStartScan.AccessibleDescription = null;
            this.actionsNavigationStartScan.AccessibleName = null;
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkLoadSavedScanDB);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkLoadSavedScanXML);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkSaveScanResultsXML);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkExportComputersFile);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkModifyDefaultSettings);
            resources.ApplyResources(this.actionsNavigationStartScan, "actionsNavigationStartScan");
            this.actionsNavigationStartScan.BackColor = System.Drawing.SystemColors.Window;
            this.actionsNavigationStartScan.BackgroundImage = null;
            this.actionsNavigationStartScan.Font = null;
            this.actionsNavigationStartScan.Name = "actionsNavigationStartScan";
            // 
            // actionLinkLoadSavedScanDB
            // 
            this.actionLinkLoadSavedScanDB.AccessibleDescription = null;
            this.actionLinkLoadSavedScanDB.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLoadSavedScanDB, "actionLinkLoadSavedScanDB");
            this.actionLinkLoadSavedScanDB.Font = null;
            this.actionLinkLoadSavedScanDB.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLoadSavedScanDB.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLoadSavedScanDB.Name = "actionLinkLoadSavedScanDB";
            this.actionLinkLoadSavedScanDB.StartsGroup = true;
            this.actionLinkLoadSavedScanDB.TabStop = true;
            this.actionLinkLoadSavedScanDB.Tag = "3";
            this.actionLinkLoadSavedScanDB.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLoadSavedScanDB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLoadSavedScanDB_LinkClicked);
            // 
            // actionLinkLoadSavedScanXML
            // 
            this.actionLinkLoadSavedScanXML.AccessibleDescription = null;
            this.actionLinkLoadSavedScanXML.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLoadSavedScanXML, "actionLinkLoadSavedScanXML");
            this.actionLinkLoadSavedScanXML.Font = null;
            this.actionLinkLoadSavedScanXML.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLoadSavedScanXML.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLoadSavedScanXML.Name = "actionLinkLoadSavedScanXML";
            this.actionLinkLoadSavedScanXML.StartsGroup = false;
            this.actionLinkLoadSavedScanXML.TabStop = true;
            this.actionLinkLoadSavedScanXML.Tag = "4";
            this.actionLinkLoadSavedScanXML.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLoadSavedScanXML.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLoadSavedScanXML_LinkClicked);
            // 
            // actionLinkSaveScanResultsXML
            // 
            this.actionLinkSaveScanResultsXML.AccessibleDescription = null;
            this.actionLinkSaveScanResultsXML.AccessibleName = null;
            resources.ApplyResources(this.actionLinkSaveScanResultsXML, "actionLinkSaveScanResultsXML");
            this.actionLinkSaveScanResultsXML.Font = null;
            this.actionLinkSaveScanResultsXML.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkSaveScanResultsXML.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkSaveScanResultsXML.Name = "actionLinkSaveScanResultsXML";
            this.actionLinkSaveScanResultsXML.StartsGroup = false;
            this.actionLinkSaveScanResultsXML.TabStop = true;
            this.actionLinkSaveScanResultsXML.Tag = "5";
            this.actionLinkSaveScanResultsXML.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkSaveScanResultsXML.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkSaveScanResultsXML_LinkClicked);
            // 
            // actionLinkExportComputersFile
            // 
            this.actionLinkExportComputersFile.AccessibleDescription = null;
            this.actionLinkExportComputersFile.AccessibleName = null;
            resources.ApplyResources(this.actionLinkExportComputersFile, "actionLinkExportComputersFile");
            this.actionLinkExportComputersFile.Font = null;
            this.actionLinkExportComputersFile.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkExportComputersFile.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkExportComputersFile.Name = "actionLinkExportComputersFile";
            this.actionLinkExportComputersFile.StartsGroup = false;
            this.actionLinkExportComputersFile.TabStop = true;
            this.actionLinkExportComputersFile.Tag = "6";
            this.actionLinkExportComputersFile.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkExportComputersFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkExportComputersFile_LinkClicked);
            // 
            // actionLinkModifyDefaultSettings
            // 
            this.actionLinkModifyDefaultSettings.AccessibleDescription = null;
            this.actionLinkModifyDefaultSettings.AccessibleName = null;
            resources.ApplyResources(this.actionLinkModifyDefaultSettings, "actionLinkModifyDefaultSettings");
            this.actionLinkModifyDefaultSettings.Font = null;
            this.actionLinkModifyDefaultSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkModifyDefaultSettings.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkModifyDefaultSettings.Name = "actionLinkModifyDefaultSettings";
            this.actionLinkModifyDefaultSettings.StartsGroup = false;
            this.actionLinkModifyDefaultSettings.TabStop = true;
            this.actionLinkModifyDefaultSettings.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkModifyDefaultSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkModifyDefaultSettings_LinkClicked);
            // 
            // pnlAllClient
            // 
            this.pnlAllClient.AccessibleDescription = null;
            this.pnlAllClient.AccessibleName = null;
            resources.ApplyResources(this.pnlAllClient, "pnlAllClient");
            this.pnlAllClient.BackgroundImage = null;
            this.pnlAllClient.Controls.Add(this.panelContentMain);
            this.pnlAllClient.Font = null;
            this.pnlAllClient.Name = "pnlAllClient";
            // 
            // actionsNavigationPanel1
            // 
            this.actionsNavigationPanel1.AccessibleDescription = null;
            this.actionsNavigationPanel1.AccessibleName = null;
            this.actionsNavigationPanel1.ActionsList.Add(this.actionLinkAnalyze);
            this.actionsNavigationPanel1.ActionsList.Add(this.actionLinkRemediate);
            resources.ApplyResources(this.actionsNavigationPanel1, "actionsNavigationPanel1");
            this.actionsNavigationPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.actionsNavigationPanel1.BackgroundImage = null;
            this.actionsNavigationPanel1.Font = null;
            this.actionsNavigationPanel1.Name = "actionsNavigationPanel1";
            // 
            // actionLinkAnalyze
            // 
            this.actionLinkAnalyze.AccessibleDescription = null;
            this.actionLinkAnalyze.AccessibleName = null;
            resources.ApplyResources(this.actionLinkAnalyze, "actionLinkAnalyze");
            this.actionLinkAnalyze.Font = null;
            this.actionLinkAnalyze.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkAnalyze.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkAnalyze.Name = "actionLinkAnalyze";
            this.actionLinkAnalyze.StartsGroup = false;
            this.actionLinkAnalyze.TabStop = true;
            this.actionLinkAnalyze.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkAnalyze.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkAnalyze_LinkClicked);
            // 
            // actionLinkRemediate
            // 
            this.actionLinkRemediate.AccessibleDescription = null;
            this.actionLinkRemediate.AccessibleName = null;
            resources.ApplyResources(this.actionLinkRemediate, "actionLinkRemediate");
            this.actionLinkRemediate.Font = null;
            this.actionLinkRemediate.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkRemediate.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkRemediate.Name = "actionLinkRemediate";
            this.actionLinkRemediate.StartsGroup = false;
            this.actionLinkRemediate.TabStop = true;
            this.actionLinkRemediate.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkRemediate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkRemediate_LinkClicked);
            // 
            // actionsNavigationPanelExHelp
            // 
            this.actionsNavigationPanelExHelp.AccessibleDescription = null;
            this.actionsNavigationPanelExHelp.AccessibleName = null;
            this.actionsNavigationPanelExHelp.ActionsList.Add(this.actionLinkLabelPerformingAudit);
            this.actionsNavigationPanelExHelp.ActionsList.Add(this.actionLinkLabelFAQ);
            this.actionsNavigationPanelExHelp.ActionsList.Add(this.actionLinkLabelWhatAudit);
            resources.ApplyResources(this.actionsNavigationPanelExHelp, "actionsNavigationPanelExHelp");
            this.actionsNavigationPanelExHelp.BackColor = System.Drawing.SystemColors.Window;
            this.actionsNavigationPanelExHelp.BackgroundImage = null;
            this.actionsNavigationPanelExHelp.Font = null;
            this.actionsNavigationPanelExHelp.Image = ((System.Drawing.Image)(resources.GetObject("actionsNavigationPanelExHelp.Image")));
            this.actionsNavigationPanelExHelp.Name = "actionsNavigationPanelExHelp";
            // 
            // actionLinkLabelPerformingAudit
            // 
            this.actionLinkLabelPerformingAudit.AccessibleDescription = null;
            this.actionLinkLabelPerformingAudit.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelPerformingAudit, "actionLinkLabelPerformingAudit");
            this.actionLinkLabelPerformingAudit.Font = null;
            this.actionLinkLabelPerformingAudit.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelPerformingAudit.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelPerformingAudit.Name = "actionLinkLabelPerformingAudit";
            this.actionLinkLabelPerformingAudit.StartsGroup = false;
            this.actionLinkLabelPerformingAudit.TabStop = true;
            this.actionLinkLabelPerformingAudit.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelPerformingAudit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelPerformingAudit_LinkClicked);
            // 
            // actionLinkLabelFAQ
            // 
            this.actionLinkLabelFAQ.AccessibleDescription = null;
            this.actionLinkLabelFAQ.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelFAQ, "actionLinkLabelFAQ");
            this.actionLinkLabelFAQ.Font = null;
            this.actionLinkLabelFAQ.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelFAQ.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelFAQ.Name = "actionLinkLabelFAQ";
            this.actionLinkLabelFAQ.StartsGroup = false;
            this.actionLinkLabelFAQ.TabStop = true;
            this.actionLinkLabelFAQ.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelFAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelFAQ_LinkClicked);
            // 
            // actionLinkLabelWhatAudit
            // 
            this.actionLinkLabelWhatAudit.AccessibleDescription = null;
            this.actionLinkLabelWhatAudit.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelWhatAudit, "actionLinkLabelWhatAudit");
            this.actionLinkLabelWhatAudit.Font = null;
            this.actionLinkLabelWhatAudit.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelWhatAudit.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelWhatAudit.Name = "actionLinkLabelWhatAudit";
            this.actionLinkLabelWhatAudit.StartsGroup = false;
            this.actionLinkLabelWhatAudit.TabStop = true;
            this.actionLinkLabelWhatAudit.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelWhatAudit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelWhatAudit_LinkClicked);
            // 
            // StartScanUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Caption = "Scheduled Scans Operations";
            this.Font = null;
            this.ID = "idOperationsDeploy";
            this.Name = "StartScanUI";
            this.SplitterPosition = 307;
            this.Load += new System.EventHandler(this.UpdatesHistory_Load);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelContentMain.ResumeLayout(false);
            this.panelPage3.ResumeLayout(false);
            this.panelPage3.PerformLayout();
            this.pnlStopByUser.ResumeLayout(false);
            this.pnlStopByUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.customPanelPage3ChangeSettings.ResumeLayout(false);
            this.customPanelPage3ChangeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPage3ChangeSettings)).EndInit();
            this.customPanelPage3NewScan.ResumeLayout(false);
            this.customPanelPage3NewScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPage3NewScan)).EndInit();
            this.customPanelPage3Remediate.ResumeLayout(false);
            this.customPanelPage3Remediate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imglblPage3Remediate)).EndInit();
            this.customPanelPage3Analize.ResumeLayout(false);
            this.customPanelPage3Analize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPage3Analize)).EndInit();
            this.pnlNewScan.ResumeLayout(false);
            this.pnlTitlePage3.ResumeLayout(false);
            this.pnlTitlePage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgScanCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStopedByUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.borderedPanelEx7.ResumeLayout(false);
            this.borderedPanelEx7.PerformLayout();
            this.borderedPanelEx6.ResumeLayout(false);
            this.borderedPanelEx6.PerformLayout();
            this.borderedPanelEx5.ResumeLayout(false);
            this.borderedPanelEx5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVulnLevel_NA)).EndInit();
            this.panelPage2.ResumeLayout(false);
            this.panelPage2.PerformLayout();
            this.pnlStopScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgStopScan)).EndInit();
            this.customPanelProgressChangeSettings.ResumeLayout(false);
            this.customPanelProgressChangeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.customPanelProgressNewScan.ResumeLayout(false);
            this.customPanelProgressNewScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.customPanelProgressRemediate.ResumeLayout(false);
            this.customPanelProgressRemediate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.customPanelProgressAnalize.ResumeLayout(false);
            this.customPanelProgressAnalize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.plnTitlePage2.ResumeLayout(false);
            this.plnTitlePage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlbtnStopScan.ResumeLayout(false);
            this.borderedPanelEx8.ResumeLayout(false);
            this.borderedPanelEx8.PerformLayout();
            this.borderedPanelEx4.ResumeLayout(false);
            this.borderedPanelEx4.PerformLayout();
            this.borderedPanelEx3.ResumeLayout(false);
            this.borderedPanelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnalyze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.panelPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.customPanelFullScan.ResumeLayout(false);
            this.customPanelFullScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEntireNetwork)).EndInit();
            this.customPanelQuickScan.ResumeLayout(false);
            this.customPanelQuickScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanThisComputer)).EndInit();
            this.customPanelFullScanEntireNetwork.ResumeLayout(false);
            this.customPanelFullScanEntireNetwork.PerformLayout();
            this.CustomPanelScanFullLocal.ResumeLayout(false);
            this.CustomPanelScanFullLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelpMeChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDefaultSettings)).EndInit();
            this.customPanelSetupScheduleScan.ResumeLayout(false);
            this.customPanelSetupScheduleScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetupScheduleScan)).EndInit();
            this.customPanelLaunchCustomScan.ResumeLayout(false);
            this.customPanelLaunchCustomScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaunchCustomScan)).EndInit();
            this.customPanelQuickScanEntireNetwork.ResumeLayout(false);
            this.customPanelQuickScanEntireNetwork.PerformLayout();
            this.CustomPanelScanQuickLocal.ResumeLayout(false);
            this.CustomPanelScanQuickLocal.PerformLayout();
            this.pnlScanTitle.ResumeLayout(false);
            this.pnlScanTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlQuickScanMain.ResumeLayout(false);
            this.pnlQuickScanMain.PerformLayout();
            this.pnlbtnOpenFile.ResumeLayout(false);
            this.pnlbtnScan.ResumeLayout(false);
            this.pnlQuickScanCaption.ResumeLayout(false);
            this.pnlQuickScanCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOpenQuickScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCloseQuickScan)).EndInit();
            this.pnlAllClient.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region DesignerProtectedVariables

        private System.Windows.Forms.Panel panelContentMain;
        protected System.Windows.Forms.Panel pnlQuickScanMain;
        private gfiappframeworkex.BorderedPanelEx pnlQuickScanCaption;
        private System.Windows.Forms.PictureBox imgOpenQuickScan;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox imgCloseQuickScan;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox edUsername;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbUsing;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbProfile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbTarget;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel17;
        private LandetroAppFramework.UI.ActionsNavigationPanel actionsNavigationStartScan;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkSaveScanResultsXML;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLoadSavedScanXML;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLoadSavedScanDB;
        private LandetroAppFramework.UI.BorderedPanel pnlQuickScanRight;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskNewScheduledScan;
        private System.Windows.Forms.Panel panel1;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkExportComputersFile;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkModifyDefaultSettings;
        private System.Windows.Forms.Panel panelPage1;
        private System.Windows.Forms.Panel panelPage2;
        private System.Windows.Forms.Panel panelPage3;
        private System.Windows.Forms.Panel pnlAllClient;
        private LandetroAppFramework.UI.ActionsNavigationPanel actionsNavigationPanel1;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkRemediate;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkAnalyze;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbUseComputerProfiles;
        private System.Windows.Forms.TextBox edPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnProgressChangeSettings;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnProgressNewScan;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.ProgressBar progressBarMin;
        private System.Windows.Forms.Label lblRemediate;
        private System.Windows.Forms.Label lblAnalyzeResults;
        private System.Windows.Forms.Label lblRespondedComputers;
        private System.Windows.Forms.Label lblScannedComputers;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblAnalyze;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnProgressRemediate;
        private System.Windows.Forms.Label label11;
        private gfiappframeworkex.BorderedPanelEx borderedPanelEx3;
        private System.Windows.Forms.Label label19;
        private gfiappframeworkex.BorderedPanelEx borderedPanelEx4;
        private System.Windows.Forms.Label label30;
        private gfiappframeworkex.BorderedPanelEx borderedPanelEx5;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.PictureBox imgVulnLevel_10;
        private System.Windows.Forms.PictureBox imgVulnLevel_9;
        private System.Windows.Forms.PictureBox imgVulnLevel_8;
        private System.Windows.Forms.PictureBox imgVulnLevel_7;
        private System.Windows.Forms.PictureBox imgVulnLevel_6;
        private System.Windows.Forms.PictureBox imgVulnLevel_5;
        private System.Windows.Forms.PictureBox imgVulnLevel_4;
        private System.Windows.Forms.PictureBox imgVulnLevel_3;
        private System.Windows.Forms.PictureBox imgVulnLevel_2;
        private System.Windows.Forms.PictureBox imgVulnLevel_1;
        private System.Windows.Forms.Label lblAverageLevelCaption;
        private System.Windows.Forms.Label lblAverageLevel;
        private gfiappframeworkex.BorderedPanelEx borderedPanelEx6;
        private System.Windows.Forms.Label label34;
        private gfiappframeworkex.BorderedPanelEx borderedPanelEx7;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblR3;
        private System.Windows.Forms.Label lblR2;
        private System.Windows.Forms.Label lblR1;
        private System.Windows.Forms.Label lblOtherVulnerabilities;
        private System.Windows.Forms.Label lblMissingSecurityUpdates;
        private System.Windows.Forms.Label lblL3;
        private System.Windows.Forms.Label lblL2;
        private System.Windows.Forms.Label lblL1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblScanSummaryComputersScanedValue;
        private System.Windows.Forms.Label lblScanSummaryDuration;
        private System.Windows.Forms.Label lblScanProfilesSummaryValue;
        private System.Windows.Forms.Label lblScanTypeSummaryValue;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel pnlStopByUser;
        private System.Windows.Forms.LinkLabel lblEditProfiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lblHelpMeChoose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnSetUpScheduleScan;
        private System.Windows.Forms.Button btnLaunchCustomScan;
        private System.Windows.Forms.Button btnScanFullThisComputer;
        private System.Windows.Forms.Button btnScanQuickThisComputer;
        private System.Windows.Forms.Button btnQuickScan;
        private System.Windows.Forms.Button btnFullScan;
        private System.Windows.Forms.CheckBox cbRememberCredentials;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Panel plnTitlePage2;
        private System.Windows.Forms.Panel pnlbtnStopScan;
        private System.Windows.Forms.Button btnStopScan;
        private System.Windows.Forms.TextBox edPrivateKeyFile;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Panel pnlbtnOpenFile;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Panel pnlbtnScan;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.PictureBox imgHelpMeChoose;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox imgAnalyze;
        private System.Windows.Forms.PictureBox pictureBoxDefaultSettings;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelModifyDefaultSettings;
        private System.Windows.Forms.Panel pnlScanTitle;
        private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx actionsNavigationPanelExHelp;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelPerformingAudit;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelFAQ;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelWhatAudit;
        private System.Windows.Forms.Label lblTitleEntireNetwork;
        private System.Windows.Forms.Label lblTitleScanThisComputer;
        private CSharpCustomPanelControl.CustomPanel pnlStopScan;
        private System.Windows.Forms.PictureBox imgStopScan;
        private System.Windows.Forms.Label lblStopScan;
        private System.Windows.Forms.Button btnStopS;
        private System.Windows.Forms.PictureBox imgScanCompleted;
        private System.Windows.Forms.PictureBox imgStopedByUser;
        private System.Windows.Forms.Label lblScanCompleted;
        private System.Windows.Forms.Label lblScanCompletedDescription;
        private System.Windows.Forms.Label lblProcessedItems;
        private System.Windows.Forms.Label label38;
        private CSharpCustomPanelControl.CustomPanel customPanelPage3Remediate;
        private System.Windows.Forms.Label lblPage3Remediate;
        private System.Windows.Forms.PictureBox imglblPage3Remediate;
        private System.Windows.Forms.Button btnPage3Remediate;
        private System.Windows.Forms.Label lblPage3RemediateDescription;
        private CSharpCustomPanelControl.CustomPanel customPanelPage3NewScan;
        private System.Windows.Forms.Label lblPage3NewScanDescription;
        private System.Windows.Forms.Label lblPage3NewScan;
        private System.Windows.Forms.PictureBox imgPage3NewScan;
        private System.Windows.Forms.Button btnPage3NewScan;
        private System.Windows.Forms.Panel pnlNewScan;
        private System.Windows.Forms.Button btnNewScan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlTitlePage3;
        private CSharpCustomPanelControl.CustomPanel customPanelPage3ChangeSettings;
        private System.Windows.Forms.Label lblPage3ChangeSettingsDescription;
        private System.Windows.Forms.Label lblPage3ChangeSettings;
        private System.Windows.Forms.PictureBox imgPage3ChangeSettings;
        private System.Windows.Forms.Button btnPage3ChangeSettings;
        private CSharpCustomPanelControl.CustomPanel customPanelProgressChangeSettings;
        private CSharpCustomPanelControl.CustomPanel customPanelProgressNewScan;
        private CSharpCustomPanelControl.CustomPanel customPanelProgressRemediate;
        private CSharpCustomPanelControl.CustomPanel customPanelProgressAnalize;
        private CSharpCustomPanelControl.CustomPanel customPanelQuickScanEntireNetwork;
        private CSharpCustomPanelControl.CustomPanel CustomPanelScanQuickLocal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDescriptionScanThisComputer;
        private CSharpCustomPanelControl.CustomPanel customPanelFullScan;
        private System.Windows.Forms.Label lblFullScanTitle;
        private System.Windows.Forms.PictureBox pictureBoxEntireNetwork;
        private CSharpCustomPanelControl.CustomPanel customPanelQuickScan;
        private System.Windows.Forms.Label lblQuickScanTitle;
        private System.Windows.Forms.PictureBox pictureBoxScanThisComputer;
        private System.Windows.Forms.Label lblDescriptionEntireNetwork;
        private System.Windows.Forms.Label label40;
        private CSharpCustomPanelControl.CustomPanel customPanelFullScanEntireNetwork;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnScanEntireNetwork;
        private System.Windows.Forms.Button btnScanFullEntireNetwork;
        private CSharpCustomPanelControl.CustomPanel CustomPanelScanFullLocal;
        private System.Windows.Forms.Label label39;
        private CSharpCustomPanelControl.CustomPanel customPanelSetupScheduleScan;
        private System.Windows.Forms.Label lblTitleSetupScheduleScan;
        private System.Windows.Forms.PictureBox pictureBoxSetupScheduleScan;
        private CSharpCustomPanelControl.CustomPanel customPanelLaunchCustomScan;
        private System.Windows.Forms.Label lblTitleLaunchCustomScan;
        private System.Windows.Forms.PictureBox pictureBoxLaunchCustomScan;
        private BundleSuite.AutoLabel autoLabel1;
        private BundleSuite.AutoLabel lblQuickScanDescription;
        private BundleSuite.AutoLabel autoLabel2;
        private BundleSuite.AutoLabel autoLabel4;
        private BundleSuite.AutoLabel autoLabel5;
        private BundleSuite.AutoLabel autoLabel6;
        #endregion

    }
}
