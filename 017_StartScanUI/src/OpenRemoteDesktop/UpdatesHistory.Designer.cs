namespace OpenRemoteDesktop
{
    partial class UpdatesHistory
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatesHistory));
            this.panelContentMain = new System.Windows.Forms.Panel();
            this.panelPage2 = new System.Windows.Forms.Panel();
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
            this.imgHelpMeChoose = new System.Windows.Forms.PictureBox();
            this.pictureBoxDefaultSettings = new System.Windows.Forms.PictureBox();
            this.linkLabelModifyDefaultSettings = new System.Windows.Forms.LinkLabel();
            this.customPanelSetupScheduleScan = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBoxSetupScheduleScan = new System.Windows.Forms.PictureBox();
            this.lblDescriptionSetupScheduleScan = new System.Windows.Forms.Label();
            this.lblTitleSetupScheduleScan = new System.Windows.Forms.Label();
            this.btnSetUpScheduleScan = new System.Windows.Forms.Button();
            this.customPanelLaunchCustomScan = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBoxLaunchCustomScan = new System.Windows.Forms.PictureBox();
            this.lblDescriptionLaunchCustomScan = new System.Windows.Forms.Label();
            this.lblTitleLaunchCustomScan = new System.Windows.Forms.Label();
            this.btnLaunchCustomScan = new System.Windows.Forms.Button();
            this.customPanelEntireNetwork = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBoxEntireNetwork = new System.Windows.Forms.PictureBox();
            this.lblDescriptionEntireNetwork = new System.Windows.Forms.Label();
            this.lblTitleEntireNetwork = new System.Windows.Forms.Label();
            this.btnScanEntireNetwork = new System.Windows.Forms.Button();
            this.CustomPanelScanLocal = new CSharpCustomPanelControl.CustomPanel();
            this.pictureBoxScanThisComputer = new System.Windows.Forms.PictureBox();
            this.btnScanThisComputer = new System.Windows.Forms.Button();
            this.lblDescriptionScanThisComputer = new System.Windows.Forms.Label();
            this.lblTitleScanThisComputer = new System.Windows.Forms.Label();
            this.pnlScanTitle = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHelpMeChoose = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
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
            this.pnlQuickScanRight = new GfiAppFramework.UI.BorderedPanel();
            this.borderedPanel1 = new GfiAppFramework.UI.BorderedPanel();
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
            this.commonTaskNewScheduledScan = new GfiAppFramework.UI.ActionLinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.actionsNavigationStartScan = new GfiAppFramework.UI.ActionsNavigationPanel();
            this.actionLinkLoadSavedScanDB = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkLoadSavedScanXML = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkSaveScanResultsXML = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkExportComputersFile = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkModifyDefaultSettings = new GfiAppFramework.UI.ActionLinkLabel();
            this.pnlAllClient = new System.Windows.Forms.Panel();
            this.actionsNavigationPanel1 = new GfiAppFramework.UI.ActionsNavigationPanel();
            this.actionLinkAnalyze = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkRemediate = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionsNavigationPanelExHelp = new GfiAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.actionLinkLabelPerformingAudit = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkLabelWhatAudit = new GfiAppFramework.UI.ActionLinkLabel();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.panelContentMain.SuspendLayout();
            this.panelPage2.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.imgHelpMeChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDefaultSettings)).BeginInit();
            this.customPanelSetupScheduleScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetupScheduleScan)).BeginInit();
            this.customPanelLaunchCustomScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaunchCustomScan)).BeginInit();
            this.customPanelEntireNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEntireNetwork)).BeginInit();
            this.CustomPanelScanLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanThisComputer)).BeginInit();
            this.pnlScanTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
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
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.Controls.Add(this.actionsNavigationPanelExHelp);
            this.navigationControl.Controls.Add(this.actionsNavigationPanel1);
            this.navigationControl.Controls.Add(this.actionsNavigationStartScan);
            this.navigationControl.Controls.Add(this.panel1);
            this.navigationControl.Load += new System.EventHandler(this.navigationControl_Load);
            this.navigationControl.Controls.SetChildIndex(this.panel1, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationStartScan, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationPanel1, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationPanelExHelp, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.Controls.Add(this.pnlAllClient);
            this.panelPageContent.Controls.Add(this.pnlQuickScanMain);
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            // 
            // panelPlaceHolder
            // 
            resources.ApplyResources(this.panelPlaceHolder, "panelPlaceHolder");
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, "splitter");
            // 
            // panelContentMain
            // 
            this.panelContentMain.Controls.Add(this.panelPage3);
            this.panelContentMain.Controls.Add(this.panelPage2);
            this.panelContentMain.Controls.Add(this.panelPage1);
            resources.ApplyResources(this.panelContentMain, "panelContentMain");
            this.panelContentMain.Name = "panelContentMain";
            // 
            // panelPage2
            // 
            resources.ApplyResources(this.panelPage2, "panelPage2");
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
            this.panelPage2.Name = "panelPage2";
            this.panelPage2.MouseEnter += new System.EventHandler(this.panelPage2_MouseEnter);
            // 
            // customPanelProgressChangeSettings
            // 
            this.customPanelProgressChangeSettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressChangeSettings.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressChangeSettings.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressChangeSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressChangeSettings.Controls.Add(this.pictureBox4);
            this.customPanelProgressChangeSettings.Controls.Add(this.label17);
            this.customPanelProgressChangeSettings.Controls.Add(this.label27);
            this.customPanelProgressChangeSettings.Controls.Add(this.btnProgressChangeSettings);
            this.customPanelProgressChangeSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressChangeSettings.Curvature = 2;
            this.customPanelProgressChangeSettings.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelProgressChangeSettings, "customPanelProgressChangeSettings");
            this.customPanelProgressChangeSettings.Name = "customPanelProgressChangeSettings";
            this.customPanelProgressChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.customPanelProgressChangeSettings.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.pictureBox4.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.label17.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label27.Name = "label27";
            this.label27.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.label27.MouseEnter += new System.EventHandler(this.customPanelProgressChangeSettings_MouseEnter);
            // 
            // btnProgressChangeSettings
            // 
            resources.ApplyResources(this.btnProgressChangeSettings, "btnProgressChangeSettings");
            this.btnProgressChangeSettings.Name = "btnProgressChangeSettings";
            this.btnProgressChangeSettings.UseVisualStyleBackColor = false;
            this.btnProgressChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.btnProgressChangeSettings.Leave += new System.EventHandler(this.btnProgressChangeSettings_Leave);
            this.btnProgressChangeSettings.Enter += new System.EventHandler(this.btnProgressChangeSettings_Enter);
            // 
            // customPanelProgressNewScan
            // 
            this.customPanelProgressNewScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressNewScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressNewScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressNewScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressNewScan.Controls.Add(this.pictureBox5);
            this.customPanelProgressNewScan.Controls.Add(this.label32);
            this.customPanelProgressNewScan.Controls.Add(this.label33);
            this.customPanelProgressNewScan.Controls.Add(this.btnProgressNewScan);
            this.customPanelProgressNewScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressNewScan.Curvature = 2;
            this.customPanelProgressNewScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelProgressNewScan, "customPanelProgressNewScan");
            this.customPanelProgressNewScan.Name = "customPanelProgressNewScan";
            this.customPanelProgressNewScan.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.customPanelProgressNewScan.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.pictureBox5.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.label32.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.label32.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label33.Name = "label33";
            this.label33.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.label33.MouseEnter += new System.EventHandler(this.customPanelProgressNewScan_MouseEnter);
            // 
            // btnProgressNewScan
            // 
            resources.ApplyResources(this.btnProgressNewScan, "btnProgressNewScan");
            this.btnProgressNewScan.Name = "btnProgressNewScan";
            this.btnProgressNewScan.UseVisualStyleBackColor = true;
            this.btnProgressNewScan.Click += new System.EventHandler(this.customPanelProgressNewScan_Click);
            this.btnProgressNewScan.Leave += new System.EventHandler(this.btnProgressNewScan_Leave);
            this.btnProgressNewScan.Enter += new System.EventHandler(this.btnProgressNewScan_Enter);
            // 
            // customPanelProgressRemediate
            // 
            this.customPanelProgressRemediate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressRemediate.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressRemediate.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressRemediate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressRemediate.Controls.Add(this.pictureBox2);
            this.customPanelProgressRemediate.Controls.Add(this.label8);
            this.customPanelProgressRemediate.Controls.Add(this.label9);
            this.customPanelProgressRemediate.Controls.Add(this.btnProgressRemediate);
            this.customPanelProgressRemediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressRemediate.Curvature = 2;
            this.customPanelProgressRemediate.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelProgressRemediate, "customPanelProgressRemediate");
            this.customPanelProgressRemediate.Name = "customPanelProgressRemediate";
            this.customPanelProgressRemediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.customPanelProgressRemediate.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.lblRemediate_Click);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.Click += new System.EventHandler(this.lblRemediate_Click);
            this.label8.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.lblRemediate_Click);
            this.label9.MouseEnter += new System.EventHandler(this.customPanelProgressRemediate_MouseEnter);
            // 
            // btnProgressRemediate
            // 
            resources.ApplyResources(this.btnProgressRemediate, "btnProgressRemediate");
            this.btnProgressRemediate.Name = "btnProgressRemediate";
            this.btnProgressRemediate.UseVisualStyleBackColor = true;
            this.btnProgressRemediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.btnProgressRemediate.Leave += new System.EventHandler(this.btnProgressRemediate_Leave);
            this.btnProgressRemediate.Enter += new System.EventHandler(this.btnProgressRemediate_Enter);
            // 
            // customPanelProgressAnalize
            // 
            this.customPanelProgressAnalize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressAnalize.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelProgressAnalize.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelProgressAnalize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelProgressAnalize.Controls.Add(this.pictureBox1);
            this.customPanelProgressAnalize.Controls.Add(this.label5);
            this.customPanelProgressAnalize.Controls.Add(this.label6);
            this.customPanelProgressAnalize.Controls.Add(this.btnProgressAnalize);
            this.customPanelProgressAnalize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelProgressAnalize.Curvature = 2;
            this.customPanelProgressAnalize.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelProgressAnalize, "customPanelProgressAnalize");
            this.customPanelProgressAnalize.Name = "customPanelProgressAnalize";
            this.customPanelProgressAnalize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.customPanelProgressAnalize.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.label5.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label6.Name = "label6";
            this.label6.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.label6.MouseEnter += new System.EventHandler(this.customPanelProgressAnalize_MouseEnter);
            // 
            // btnProgressAnalize
            // 
            resources.ApplyResources(this.btnProgressAnalize, "btnProgressAnalize");
            this.btnProgressAnalize.Name = "btnProgressAnalize";
            this.btnProgressAnalize.UseVisualStyleBackColor = true;
            this.btnProgressAnalize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.btnProgressAnalize.Leave += new System.EventHandler(this.btnProgressAnalize_Leave);
            this.btnProgressAnalize.Enter += new System.EventHandler(this.btnProgressAnalize_Enter);
            // 
            // plnTitlePage2
            // 
            this.plnTitlePage2.Controls.Add(this.pictureBox6);
            this.plnTitlePage2.Controls.Add(this.label52);
            this.plnTitlePage2.Controls.Add(this.label53);
            resources.ApplyResources(this.plnTitlePage2, "plnTitlePage2");
            this.plnTitlePage2.Name = "plnTitlePage2";
            this.plnTitlePage2.Paint += new System.Windows.Forms.PaintEventHandler(this.plnTitlePage2_Paint);
            this.plnTitlePage2.Resize += new System.EventHandler(this.plnTitlePage2_Resize);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Name = "label53";
            // 
            // pnlbtnStopScan
            // 
            this.pnlbtnStopScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlbtnStopScan.Controls.Add(this.btnStopScan);
            resources.ApplyResources(this.pnlbtnStopScan, "pnlbtnStopScan");
            this.pnlbtnStopScan.Name = "pnlbtnStopScan";
            // 
            // btnStopScan
            // 
            resources.ApplyResources(this.btnStopScan, "btnStopScan");
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.UseVisualStyleBackColor = true;
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            // 
            // lblProgressItems
            // 
            resources.ApplyResources(this.lblProgressItems, "lblProgressItems");
            this.lblProgressItems.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblProgressItems.Name = "lblProgressItems";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblScannedComputers
            // 
            resources.ApplyResources(this.lblScannedComputers, "lblScannedComputers");
            this.lblScannedComputers.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScannedComputers.Name = "lblScannedComputers";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // borderedPanelEx8
            // 
            resources.ApplyResources(this.borderedPanelEx8, "borderedPanelEx8");
            this.borderedPanelEx8.Controls.Add(this.label25);
            this.borderedPanelEx8.Name = "borderedPanelEx8";
            this.borderedPanelEx8.Resize += new System.EventHandler(this.borderedPanelEx8_Resize);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label25.Name = "label25";
            // 
            // borderedPanelEx4
            // 
            resources.ApplyResources(this.borderedPanelEx4, "borderedPanelEx4");
            this.borderedPanelEx4.Controls.Add(this.label30);
            this.borderedPanelEx4.Name = "borderedPanelEx4";
            this.borderedPanelEx4.Resize += new System.EventHandler(this.borderedPanelEx4_Resize);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.label30.Name = "label30";
            // 
            // borderedPanelEx3
            // 
            resources.ApplyResources(this.borderedPanelEx3, "borderedPanelEx3");
            this.borderedPanelEx3.Controls.Add(this.label19);
            this.borderedPanelEx3.Name = "borderedPanelEx3";
            this.borderedPanelEx3.Resize += new System.EventHandler(this.borderedPanelEx3_Resize);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.label19.Name = "label19";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // lblAnalyze
            // 
            resources.ApplyResources(this.lblAnalyze, "lblAnalyze");
            this.lblAnalyze.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAnalyze.Name = "lblAnalyze";
            this.lblAnalyze.Click += new System.EventHandler(this.lblAnalyze_Click);
            // 
            // imgAnalyze
            // 
            this.imgAnalyze.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgAnalyze, "imgAnalyze");
            this.imgAnalyze.InitialImage = null;
            this.imgAnalyze.Name = "imgAnalyze";
            this.imgAnalyze.TabStop = false;
            this.imgAnalyze.Click += new System.EventHandler(this.imgAnalyze_Click);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // pictureBox11
            // 
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.InitialImage = null;
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // lblRespondedComputers
            // 
            resources.ApplyResources(this.lblRespondedComputers, "lblRespondedComputers");
            this.lblRespondedComputers.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblRespondedComputers.Name = "lblRespondedComputers";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // progressBarMin
            // 
            resources.ApplyResources(this.progressBarMin, "progressBarMin");
            this.progressBarMin.Name = "progressBarMin";
            this.progressBarMin.Step = 1;
            // 
            // lblEstimatedScanTimeValue
            // 
            resources.ApplyResources(this.lblEstimatedScanTimeValue, "lblEstimatedScanTimeValue");
            this.lblEstimatedScanTimeValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblEstimatedScanTimeValue.Name = "lblEstimatedScanTimeValue";
            // 
            // lblCredentialsValue
            // 
            resources.ApplyResources(this.lblCredentialsValue, "lblCredentialsValue");
            this.lblCredentialsValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCredentialsValue.Name = "lblCredentialsValue";
            // 
            // lblTargetComputersValue
            // 
            resources.ApplyResources(this.lblTargetComputersValue, "lblTargetComputersValue");
            this.lblTargetComputersValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTargetComputersValue.Name = "lblTargetComputersValue";
            // 
            // lblScanProfilesValue
            // 
            resources.ApplyResources(this.lblScanProfilesValue, "lblScanProfilesValue");
            this.lblScanProfilesValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScanProfilesValue.Name = "lblScanProfilesValue";
            // 
            // lblScanTypeValue
            // 
            resources.ApplyResources(this.lblScanTypeValue, "lblScanTypeValue");
            this.lblScanTypeValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScanTypeValue.Name = "lblScanTypeValue";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // panelPage1
            // 
            resources.ApplyResources(this.panelPage1, "panelPage1");
            this.panelPage1.Controls.Add(this.panel3);
            this.panelPage1.Name = "panelPage1";
            this.panelPage1.Resize += new System.EventHandler(this.panelPage1_Resize);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.imgHelpMeChoose);
            this.panel3.Controls.Add(this.pictureBoxDefaultSettings);
            this.panel3.Controls.Add(this.linkLabelModifyDefaultSettings);
            this.panel3.Controls.Add(this.customPanelSetupScheduleScan);
            this.panel3.Controls.Add(this.customPanelLaunchCustomScan);
            this.panel3.Controls.Add(this.customPanelEntireNetwork);
            this.panel3.Controls.Add(this.CustomPanelScanLocal);
            this.panel3.Controls.Add(this.pnlScanTitle);
            this.panel3.Controls.Add(this.lblHelpMeChoose);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Name = "panel3";
            this.panel3.Resize += new System.EventHandler(this.panel3_Resize);
            this.panel3.MouseEnter += new System.EventHandler(this.panel3_MouseEnter);
            // 
            // imgHelpMeChoose
            // 
            resources.ApplyResources(this.imgHelpMeChoose, "imgHelpMeChoose");
            this.imgHelpMeChoose.Name = "imgHelpMeChoose";
            this.imgHelpMeChoose.TabStop = false;
            // 
            // pictureBoxDefaultSettings
            // 
            resources.ApplyResources(this.pictureBoxDefaultSettings, "pictureBoxDefaultSettings");
            this.pictureBoxDefaultSettings.Name = "pictureBoxDefaultSettings";
            this.pictureBoxDefaultSettings.TabStop = false;
            // 
            // linkLabelModifyDefaultSettings
            // 
            resources.ApplyResources(this.linkLabelModifyDefaultSettings, "linkLabelModifyDefaultSettings");
            this.linkLabelModifyDefaultSettings.Name = "linkLabelModifyDefaultSettings";
            this.linkLabelModifyDefaultSettings.TabStop = true;
            this.linkLabelModifyDefaultSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkModifyDefaultSettings_LinkClicked);
            // 
            // customPanelSetupScheduleScan
            // 
            resources.ApplyResources(this.customPanelSetupScheduleScan, "customPanelSetupScheduleScan");
            this.customPanelSetupScheduleScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelSetupScheduleScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelSetupScheduleScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelSetupScheduleScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelSetupScheduleScan.Controls.Add(this.pictureBoxSetupScheduleScan);
            this.customPanelSetupScheduleScan.Controls.Add(this.lblDescriptionSetupScheduleScan);
            this.customPanelSetupScheduleScan.Controls.Add(this.lblTitleSetupScheduleScan);
            this.customPanelSetupScheduleScan.Controls.Add(this.btnSetUpScheduleScan);
            this.customPanelSetupScheduleScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelSetupScheduleScan.Curvature = 2;
            this.customPanelSetupScheduleScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelSetupScheduleScan.Name = "customPanelSetupScheduleScan";
            this.customPanelSetupScheduleScan.TabStop = true;
            this.customPanelSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.customPanelSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // pictureBoxSetupScheduleScan
            // 
            resources.ApplyResources(this.pictureBoxSetupScheduleScan, "pictureBoxSetupScheduleScan");
            this.pictureBoxSetupScheduleScan.Name = "pictureBoxSetupScheduleScan";
            this.pictureBoxSetupScheduleScan.TabStop = false;
            this.pictureBoxSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.pictureBoxSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // lblDescriptionSetupScheduleScan
            // 
            resources.ApplyResources(this.lblDescriptionSetupScheduleScan, "lblDescriptionSetupScheduleScan");
            this.lblDescriptionSetupScheduleScan.Name = "lblDescriptionSetupScheduleScan";
            this.lblDescriptionSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.lblDescriptionSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // lblTitleSetupScheduleScan
            // 
            resources.ApplyResources(this.lblTitleSetupScheduleScan, "lblTitleSetupScheduleScan");
            this.lblTitleSetupScheduleScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleSetupScheduleScan.Name = "lblTitleSetupScheduleScan";
            this.lblTitleSetupScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.lblTitleSetupScheduleScan.MouseEnter += new System.EventHandler(this.customPanelSetupScheduleScan_MouseEnter);
            // 
            // btnSetUpScheduleScan
            // 
            this.btnSetUpScheduleScan.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnSetUpScheduleScan, "btnSetUpScheduleScan");
            this.btnSetUpScheduleScan.Name = "btnSetUpScheduleScan";
            this.btnSetUpScheduleScan.UseVisualStyleBackColor = true;
            this.btnSetUpScheduleScan.Click += new System.EventHandler(this.lblLaunchScheduleScan_Click);
            this.btnSetUpScheduleScan.Leave += new System.EventHandler(this.btnSetUpScheduleScan_Leave);
            this.btnSetUpScheduleScan.Enter += new System.EventHandler(this.btnSetUpScheduleScan_Enter);
            // 
            // customPanelLaunchCustomScan
            // 
            resources.ApplyResources(this.customPanelLaunchCustomScan, "customPanelLaunchCustomScan");
            this.customPanelLaunchCustomScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelLaunchCustomScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelLaunchCustomScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelLaunchCustomScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelLaunchCustomScan.Controls.Add(this.pictureBoxLaunchCustomScan);
            this.customPanelLaunchCustomScan.Controls.Add(this.lblDescriptionLaunchCustomScan);
            this.customPanelLaunchCustomScan.Controls.Add(this.lblTitleLaunchCustomScan);
            this.customPanelLaunchCustomScan.Controls.Add(this.btnLaunchCustomScan);
            this.customPanelLaunchCustomScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelLaunchCustomScan.Curvature = 2;
            this.customPanelLaunchCustomScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelLaunchCustomScan.Name = "customPanelLaunchCustomScan";
            this.customPanelLaunchCustomScan.TabStop = true;
            this.customPanelLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.customPanelLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // pictureBoxLaunchCustomScan
            // 
            resources.ApplyResources(this.pictureBoxLaunchCustomScan, "pictureBoxLaunchCustomScan");
            this.pictureBoxLaunchCustomScan.Name = "pictureBoxLaunchCustomScan";
            this.pictureBoxLaunchCustomScan.TabStop = false;
            this.pictureBoxLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.pictureBoxLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // lblDescriptionLaunchCustomScan
            // 
            resources.ApplyResources(this.lblDescriptionLaunchCustomScan, "lblDescriptionLaunchCustomScan");
            this.lblDescriptionLaunchCustomScan.Name = "lblDescriptionLaunchCustomScan";
            this.lblDescriptionLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.lblDescriptionLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // lblTitleLaunchCustomScan
            // 
            resources.ApplyResources(this.lblTitleLaunchCustomScan, "lblTitleLaunchCustomScan");
            this.lblTitleLaunchCustomScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleLaunchCustomScan.Name = "lblTitleLaunchCustomScan";
            this.lblTitleLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.lblTitleLaunchCustomScan.MouseEnter += new System.EventHandler(this.customPanelLaunchCustomScan_MouseEnter);
            // 
            // btnLaunchCustomScan
            // 
            this.btnLaunchCustomScan.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnLaunchCustomScan, "btnLaunchCustomScan");
            this.btnLaunchCustomScan.Name = "btnLaunchCustomScan";
            this.btnLaunchCustomScan.UseVisualStyleBackColor = true;
            this.btnLaunchCustomScan.Click += new System.EventHandler(this.lblLaunchCustomScan_Click);
            this.btnLaunchCustomScan.Leave += new System.EventHandler(this.btnLaunchCustomScan_Leave);
            this.btnLaunchCustomScan.Enter += new System.EventHandler(this.btnLaunchCustomScan_Enter);
            // 
            // customPanelEntireNetwork
            // 
            resources.ApplyResources(this.customPanelEntireNetwork, "customPanelEntireNetwork");
            this.customPanelEntireNetwork.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelEntireNetwork.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelEntireNetwork.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelEntireNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelEntireNetwork.Controls.Add(this.pictureBoxEntireNetwork);
            this.customPanelEntireNetwork.Controls.Add(this.lblDescriptionEntireNetwork);
            this.customPanelEntireNetwork.Controls.Add(this.lblTitleEntireNetwork);
            this.customPanelEntireNetwork.Controls.Add(this.btnScanEntireNetwork);
            this.customPanelEntireNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelEntireNetwork.Curvature = 2;
            this.customPanelEntireNetwork.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.customPanelEntireNetwork.Name = "customPanelEntireNetwork";
            this.customPanelEntireNetwork.TabStop = true;
            this.customPanelEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.customPanelEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // pictureBoxEntireNetwork
            // 
            resources.ApplyResources(this.pictureBoxEntireNetwork, "pictureBoxEntireNetwork");
            this.pictureBoxEntireNetwork.Name = "pictureBoxEntireNetwork";
            this.pictureBoxEntireNetwork.TabStop = false;
            this.pictureBoxEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.pictureBoxEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // lblDescriptionEntireNetwork
            // 
            resources.ApplyResources(this.lblDescriptionEntireNetwork, "lblDescriptionEntireNetwork");
            this.lblDescriptionEntireNetwork.Name = "lblDescriptionEntireNetwork";
            this.lblDescriptionEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.lblDescriptionEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // lblTitleEntireNetwork
            // 
            resources.ApplyResources(this.lblTitleEntireNetwork, "lblTitleEntireNetwork");
            this.lblTitleEntireNetwork.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleEntireNetwork.Name = "lblTitleEntireNetwork";
            this.lblTitleEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.lblTitleEntireNetwork.MouseEnter += new System.EventHandler(this.customPanelEntireNetwork_MouseEnter);
            // 
            // btnScanEntireNetwork
            // 
            this.btnScanEntireNetwork.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnScanEntireNetwork, "btnScanEntireNetwork");
            this.btnScanEntireNetwork.Name = "btnScanEntireNetwork";
            this.btnScanEntireNetwork.UseVisualStyleBackColor = true;
            this.btnScanEntireNetwork.Click += new System.EventHandler(this.lblLaunchNetworkScan_Click);
            this.btnScanEntireNetwork.Leave += new System.EventHandler(this.btnScanEntireNetwork_Leave);
            this.btnScanEntireNetwork.Enter += new System.EventHandler(this.btnScanEntireNetwork_Enter);
            // 
            // CustomPanelScanLocal
            // 
            resources.ApplyResources(this.CustomPanelScanLocal, "CustomPanelScanLocal");
            this.CustomPanelScanLocal.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CustomPanelScanLocal.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.CustomPanelScanLocal.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.CustomPanelScanLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomPanelScanLocal.Controls.Add(this.pictureBoxScanThisComputer);
            this.CustomPanelScanLocal.Controls.Add(this.btnScanThisComputer);
            this.CustomPanelScanLocal.Controls.Add(this.lblDescriptionScanThisComputer);
            this.CustomPanelScanLocal.Controls.Add(this.lblTitleScanThisComputer);
            this.CustomPanelScanLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CustomPanelScanLocal.Curvature = 2;
            this.CustomPanelScanLocal.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.CustomPanelScanLocal.Name = "CustomPanelScanLocal";
            this.CustomPanelScanLocal.TabStop = true;
            this.CustomPanelScanLocal.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.CustomPanelScanLocal.Enter += new System.EventHandler(this.CustomPanelScanLocal_Enter);
            this.CustomPanelScanLocal.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // pictureBoxScanThisComputer
            // 
            resources.ApplyResources(this.pictureBoxScanThisComputer, "pictureBoxScanThisComputer");
            this.pictureBoxScanThisComputer.Name = "pictureBoxScanThisComputer";
            this.pictureBoxScanThisComputer.TabStop = false;
            this.pictureBoxScanThisComputer.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.pictureBoxScanThisComputer.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // btnScanThisComputer
            // 
            this.btnScanThisComputer.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnScanThisComputer, "btnScanThisComputer");
            this.btnScanThisComputer.Name = "btnScanThisComputer";
            this.btnScanThisComputer.UseVisualStyleBackColor = true;
            this.btnScanThisComputer.Click += new System.EventHandler(this.btnScanThisComputer_Click);
            this.btnScanThisComputer.Leave += new System.EventHandler(this.btnScanThisComputer_Leave);
            this.btnScanThisComputer.Enter += new System.EventHandler(this.button1_Enter);
            // 
            // lblDescriptionScanThisComputer
            // 
            resources.ApplyResources(this.lblDescriptionScanThisComputer, "lblDescriptionScanThisComputer");
            this.lblDescriptionScanThisComputer.Name = "lblDescriptionScanThisComputer";
            this.lblDescriptionScanThisComputer.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.lblDescriptionScanThisComputer.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // lblTitleScanThisComputer
            // 
            resources.ApplyResources(this.lblTitleScanThisComputer, "lblTitleScanThisComputer");
            this.lblTitleScanThisComputer.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleScanThisComputer.Name = "lblTitleScanThisComputer";
            this.lblTitleScanThisComputer.Click += new System.EventHandler(this.lblLaunchLocalScan_Click);
            this.lblTitleScanThisComputer.MouseEnter += new System.EventHandler(this.CustomPanelScanLocal_MouseEnter);
            // 
            // pnlScanTitle
            // 
            this.pnlScanTitle.Controls.Add(this.label51);
            this.pnlScanTitle.Controls.Add(this.pictureBox3);
            this.pnlScanTitle.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlScanTitle, "pnlScanTitle");
            this.pnlScanTitle.Name = "pnlScanTitle";
            this.pnlScanTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScanTitle_Paint);
            this.pnlScanTitle.Resize += new System.EventHandler(this.pnlScanTitle_Resize);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Name = "label51";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // lblHelpMeChoose
            // 
            resources.ApplyResources(this.lblHelpMeChoose, "lblHelpMeChoose");
            this.lblHelpMeChoose.Name = "lblHelpMeChoose";
            this.lblHelpMeChoose.TabStop = true;
            this.lblHelpMeChoose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelpMeChoose_LinkClicked);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // panelPage3
            // 
            resources.ApplyResources(this.panelPage3, "panelPage3");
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
            this.panelPage3.Name = "panelPage3";
            this.panelPage3.MouseEnter += new System.EventHandler(this.panelPage3_MouseEnter);
            // 
            // pnlStopByUser
            // 
            this.pnlStopByUser.Controls.Add(this.label38);
            this.pnlStopByUser.Controls.Add(this.pictureBox7);
            resources.ApplyResources(this.pnlStopByUser, "pnlStopByUser");
            this.pnlStopByUser.Name = "pnlStopByUser";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Name = "label38";
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // customPanelPage3ChangeSettings
            // 
            this.customPanelPage3ChangeSettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3ChangeSettings.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3ChangeSettings.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3ChangeSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3ChangeSettings.Controls.Add(this.lblPage3ChangeSettingsDescription);
            this.customPanelPage3ChangeSettings.Controls.Add(this.lblPage3ChangeSettings);
            this.customPanelPage3ChangeSettings.Controls.Add(this.imgPage3ChangeSettings);
            this.customPanelPage3ChangeSettings.Controls.Add(this.btnPage3ChangeSettings);
            this.customPanelPage3ChangeSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3ChangeSettings.Curvature = 2;
            this.customPanelPage3ChangeSettings.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelPage3ChangeSettings, "customPanelPage3ChangeSettings");
            this.customPanelPage3ChangeSettings.Name = "customPanelPage3ChangeSettings";
            this.customPanelPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.customPanelPage3ChangeSettings.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // lblPage3ChangeSettingsDescription
            // 
            resources.ApplyResources(this.lblPage3ChangeSettingsDescription, "lblPage3ChangeSettingsDescription");
            this.lblPage3ChangeSettingsDescription.Name = "lblPage3ChangeSettingsDescription";
            this.lblPage3ChangeSettingsDescription.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.lblPage3ChangeSettingsDescription.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // lblPage3ChangeSettings
            // 
            resources.ApplyResources(this.lblPage3ChangeSettings, "lblPage3ChangeSettings");
            this.lblPage3ChangeSettings.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3ChangeSettings.Name = "lblPage3ChangeSettings";
            this.lblPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.lblPage3ChangeSettings.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // imgPage3ChangeSettings
            // 
            resources.ApplyResources(this.imgPage3ChangeSettings, "imgPage3ChangeSettings");
            this.imgPage3ChangeSettings.Name = "imgPage3ChangeSettings";
            this.imgPage3ChangeSettings.TabStop = false;
            this.imgPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.imgPage3ChangeSettings.MouseEnter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // btnPage3ChangeSettings
            // 
            resources.ApplyResources(this.btnPage3ChangeSettings, "btnPage3ChangeSettings");
            this.btnPage3ChangeSettings.Name = "btnPage3ChangeSettings";
            this.btnPage3ChangeSettings.UseVisualStyleBackColor = false;
            this.btnPage3ChangeSettings.Click += new System.EventHandler(this.customPanelProgressChangeSettings_Click);
            this.btnPage3ChangeSettings.Leave += new System.EventHandler(this.btnPage3ChangeSettings_Leave);
            this.btnPage3ChangeSettings.Enter += new System.EventHandler(this.customPanelPage3ChangeSettings_MouseEnter);
            // 
            // customPanelPage3NewScan
            // 
            this.customPanelPage3NewScan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3NewScan.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3NewScan.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3NewScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3NewScan.Controls.Add(this.lblPage3NewScanDescription);
            this.customPanelPage3NewScan.Controls.Add(this.lblPage3NewScan);
            this.customPanelPage3NewScan.Controls.Add(this.imgPage3NewScan);
            this.customPanelPage3NewScan.Controls.Add(this.btnPage3NewScan);
            this.customPanelPage3NewScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3NewScan.Curvature = 2;
            this.customPanelPage3NewScan.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelPage3NewScan, "customPanelPage3NewScan");
            this.customPanelPage3NewScan.Name = "customPanelPage3NewScan";
            this.customPanelPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.customPanelPage3NewScan.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // lblPage3NewScanDescription
            // 
            resources.ApplyResources(this.lblPage3NewScanDescription, "lblPage3NewScanDescription");
            this.lblPage3NewScanDescription.Name = "lblPage3NewScanDescription";
            this.lblPage3NewScanDescription.Click += new System.EventHandler(this.lblNewScan_Click);
            this.lblPage3NewScanDescription.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // lblPage3NewScan
            // 
            resources.ApplyResources(this.lblPage3NewScan, "lblPage3NewScan");
            this.lblPage3NewScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3NewScan.Name = "lblPage3NewScan";
            this.lblPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.lblPage3NewScan.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // imgPage3NewScan
            // 
            resources.ApplyResources(this.imgPage3NewScan, "imgPage3NewScan");
            this.imgPage3NewScan.Name = "imgPage3NewScan";
            this.imgPage3NewScan.TabStop = false;
            this.imgPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.imgPage3NewScan.MouseEnter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // btnPage3NewScan
            // 
            resources.ApplyResources(this.btnPage3NewScan, "btnPage3NewScan");
            this.btnPage3NewScan.Name = "btnPage3NewScan";
            this.btnPage3NewScan.UseVisualStyleBackColor = true;
            this.btnPage3NewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            this.btnPage3NewScan.Leave += new System.EventHandler(this.btnPage3NewScan_Leave);
            this.btnPage3NewScan.Enter += new System.EventHandler(this.customPanelPage3NewScan_MouseEnter);
            // 
            // customPanelPage3Remediate
            // 
            this.customPanelPage3Remediate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Remediate.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3Remediate.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Remediate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3Remediate.Controls.Add(this.lblPage3RemediateDescription);
            this.customPanelPage3Remediate.Controls.Add(this.lblPage3Remediate);
            this.customPanelPage3Remediate.Controls.Add(this.imglblPage3Remediate);
            this.customPanelPage3Remediate.Controls.Add(this.btnPage3Remediate);
            this.customPanelPage3Remediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3Remediate.Curvature = 2;
            this.customPanelPage3Remediate.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelPage3Remediate, "customPanelPage3Remediate");
            this.customPanelPage3Remediate.Name = "customPanelPage3Remediate";
            this.customPanelPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.customPanelPage3Remediate.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // lblPage3RemediateDescription
            // 
            resources.ApplyResources(this.lblPage3RemediateDescription, "lblPage3RemediateDescription");
            this.lblPage3RemediateDescription.Name = "lblPage3RemediateDescription";
            this.lblPage3RemediateDescription.Click += new System.EventHandler(this.lblRemediate_Click);
            this.lblPage3RemediateDescription.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // lblPage3Remediate
            // 
            resources.ApplyResources(this.lblPage3Remediate, "lblPage3Remediate");
            this.lblPage3Remediate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3Remediate.Name = "lblPage3Remediate";
            this.lblPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.lblPage3Remediate.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // imglblPage3Remediate
            // 
            resources.ApplyResources(this.imglblPage3Remediate, "imglblPage3Remediate");
            this.imglblPage3Remediate.Name = "imglblPage3Remediate";
            this.imglblPage3Remediate.TabStop = false;
            this.imglblPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.imglblPage3Remediate.MouseEnter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // btnPage3Remediate
            // 
            resources.ApplyResources(this.btnPage3Remediate, "btnPage3Remediate");
            this.btnPage3Remediate.Name = "btnPage3Remediate";
            this.btnPage3Remediate.UseVisualStyleBackColor = true;
            this.btnPage3Remediate.Click += new System.EventHandler(this.lblRemediate_Click);
            this.btnPage3Remediate.Leave += new System.EventHandler(this.btnPage3Remediate_Leave);
            this.btnPage3Remediate.Enter += new System.EventHandler(this.customPanelPage3Remediate_MouseEnter);
            // 
            // customPanelPage3Analize
            // 
            this.customPanelPage3Analize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Analize.BackColor2 = System.Drawing.SystemColors.HighlightText;
            this.customPanelPage3Analize.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanelPage3Analize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanelPage3Analize.Controls.Add(this.lblPage3AnalizeDescription);
            this.customPanelPage3Analize.Controls.Add(this.lblPage3Analize);
            this.customPanelPage3Analize.Controls.Add(this.imgPage3Analize);
            this.customPanelPage3Analize.Controls.Add(this.btnPage3Analize);
            this.customPanelPage3Analize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPanelPage3Analize.Curvature = 2;
            this.customPanelPage3Analize.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            resources.ApplyResources(this.customPanelPage3Analize, "customPanelPage3Analize");
            this.customPanelPage3Analize.Name = "customPanelPage3Analize";
            this.customPanelPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.customPanelPage3Analize.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // lblPage3AnalizeDescription
            // 
            resources.ApplyResources(this.lblPage3AnalizeDescription, "lblPage3AnalizeDescription");
            this.lblPage3AnalizeDescription.Name = "lblPage3AnalizeDescription";
            this.lblPage3AnalizeDescription.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.lblPage3AnalizeDescription.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // lblPage3Analize
            // 
            resources.ApplyResources(this.lblPage3Analize, "lblPage3Analize");
            this.lblPage3Analize.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPage3Analize.Name = "lblPage3Analize";
            this.lblPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.lblPage3Analize.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // imgPage3Analize
            // 
            resources.ApplyResources(this.imgPage3Analize, "imgPage3Analize");
            this.imgPage3Analize.Name = "imgPage3Analize";
            this.imgPage3Analize.TabStop = false;
            this.imgPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.imgPage3Analize.MouseEnter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // btnPage3Analize
            // 
            resources.ApplyResources(this.btnPage3Analize, "btnPage3Analize");
            this.btnPage3Analize.Name = "btnPage3Analize";
            this.btnPage3Analize.UseVisualStyleBackColor = true;
            this.btnPage3Analize.Click += new System.EventHandler(this.lblAnalyze_Click);
            this.btnPage3Analize.Leave += new System.EventHandler(this.btnPage3Analize_Leave);
            this.btnPage3Analize.Enter += new System.EventHandler(this.customPanelPage3Analize_MouseEnter);
            // 
            // pnlNewScan
            // 
            resources.ApplyResources(this.pnlNewScan, "pnlNewScan");
            this.pnlNewScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlNewScan.Controls.Add(this.btnNewScan);
            this.pnlNewScan.Name = "pnlNewScan";
            // 
            // btnNewScan
            // 
            resources.ApplyResources(this.btnNewScan, "btnNewScan");
            this.btnNewScan.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnNewScan.Name = "btnNewScan";
            this.btnNewScan.UseVisualStyleBackColor = true;
            this.btnNewScan.Click += new System.EventHandler(this.lblNewScan_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlTitlePage3
            // 
            this.pnlTitlePage3.Controls.Add(this.imgScanCompleted);
            this.pnlTitlePage3.Controls.Add(this.imgStopedByUser);
            this.pnlTitlePage3.Controls.Add(this.lblScanCompleted);
            this.pnlTitlePage3.Controls.Add(this.lblScanCompletedDescription);
            resources.ApplyResources(this.pnlTitlePage3, "pnlTitlePage3");
            this.pnlTitlePage3.Name = "pnlTitlePage3";
            this.pnlTitlePage3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTitlePage3_Paint);
            this.pnlTitlePage3.Resize += new System.EventHandler(this.pnlTitlePage3_Resize);
            // 
            // imgScanCompleted
            // 
            this.imgScanCompleted.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.imgScanCompleted, "imgScanCompleted");
            this.imgScanCompleted.Name = "imgScanCompleted";
            this.imgScanCompleted.TabStop = false;
            // 
            // imgStopedByUser
            // 
            this.imgStopedByUser.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.imgStopedByUser, "imgStopedByUser");
            this.imgStopedByUser.Name = "imgStopedByUser";
            this.imgStopedByUser.TabStop = false;
            // 
            // lblScanCompleted
            // 
            resources.ApplyResources(this.lblScanCompleted, "lblScanCompleted");
            this.lblScanCompleted.BackColor = System.Drawing.Color.Transparent;
            this.lblScanCompleted.Name = "lblScanCompleted";
            // 
            // lblScanCompletedDescription
            // 
            resources.ApplyResources(this.lblScanCompletedDescription, "lblScanCompletedDescription");
            this.lblScanCompletedDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblScanCompletedDescription.Name = "lblScanCompletedDescription";
            // 
            // lblProcessedItems
            // 
            resources.ApplyResources(this.lblProcessedItems, "lblProcessedItems");
            this.lblProcessedItems.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblProcessedItems.Name = "lblProcessedItems";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblRemediate
            // 
            resources.ApplyResources(this.lblRemediate, "lblRemediate");
            this.lblRemediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemediate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblRemediate.Name = "lblRemediate";
            this.lblRemediate.Click += new System.EventHandler(this.lblRemediate_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.InitialImage = null;
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.lblRemediate_Click);
            // 
            // lblAnalyzeResults
            // 
            resources.ApplyResources(this.lblAnalyzeResults, "lblAnalyzeResults");
            this.lblAnalyzeResults.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAnalyzeResults.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblAnalyzeResults.Name = "lblAnalyzeResults";
            this.lblAnalyzeResults.Click += new System.EventHandler(this.lblAnalyze_Click);
            // 
            // borderedPanelEx7
            // 
            resources.ApplyResources(this.borderedPanelEx7, "borderedPanelEx7");
            this.borderedPanelEx7.Controls.Add(this.label36);
            this.borderedPanelEx7.Name = "borderedPanelEx7";
            this.borderedPanelEx7.Resize += new System.EventHandler(this.borderedPanelEx7_Resize);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.label36.Name = "label36";
            // 
            // borderedPanelEx6
            // 
            resources.ApplyResources(this.borderedPanelEx6, "borderedPanelEx6");
            this.borderedPanelEx6.Controls.Add(this.label34);
            this.borderedPanelEx6.Name = "borderedPanelEx6";
            this.borderedPanelEx6.Resize += new System.EventHandler(this.borderedPanelEx6_Resize);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.label34.Name = "label34";
            // 
            // borderedPanelEx5
            // 
            resources.ApplyResources(this.borderedPanelEx5, "borderedPanelEx5");
            this.borderedPanelEx5.Controls.Add(this.label29);
            this.borderedPanelEx5.Name = "borderedPanelEx5";
            this.borderedPanelEx5.Resize += new System.EventHandler(this.borderedPanelEx5_Resize);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.label29.Name = "label29";
            // 
            // lblAverageLevel
            // 
            resources.ApplyResources(this.lblAverageLevel, "lblAverageLevel");
            this.lblAverageLevel.Name = "lblAverageLevel";
            // 
            // pictureBox13
            // 
            this.pictureBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.InitialImage = null;
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Click += new System.EventHandler(this.imgAnalyze_Click);
            // 
            // imgVulnLevel_10
            // 
            resources.ApplyResources(this.imgVulnLevel_10, "imgVulnLevel_10");
            this.imgVulnLevel_10.Name = "imgVulnLevel_10";
            this.imgVulnLevel_10.TabStop = false;
            // 
            // imgVulnLevel_9
            // 
            resources.ApplyResources(this.imgVulnLevel_9, "imgVulnLevel_9");
            this.imgVulnLevel_9.Name = "imgVulnLevel_9";
            this.imgVulnLevel_9.TabStop = false;
            // 
            // imgVulnLevel_8
            // 
            resources.ApplyResources(this.imgVulnLevel_8, "imgVulnLevel_8");
            this.imgVulnLevel_8.Name = "imgVulnLevel_8";
            this.imgVulnLevel_8.TabStop = false;
            // 
            // imgVulnLevel_7
            // 
            resources.ApplyResources(this.imgVulnLevel_7, "imgVulnLevel_7");
            this.imgVulnLevel_7.Name = "imgVulnLevel_7";
            this.imgVulnLevel_7.TabStop = false;
            // 
            // imgVulnLevel_6
            // 
            resources.ApplyResources(this.imgVulnLevel_6, "imgVulnLevel_6");
            this.imgVulnLevel_6.Name = "imgVulnLevel_6";
            this.imgVulnLevel_6.TabStop = false;
            // 
            // imgVulnLevel_5
            // 
            resources.ApplyResources(this.imgVulnLevel_5, "imgVulnLevel_5");
            this.imgVulnLevel_5.Name = "imgVulnLevel_5";
            this.imgVulnLevel_5.TabStop = false;
            // 
            // imgVulnLevel_4
            // 
            resources.ApplyResources(this.imgVulnLevel_4, "imgVulnLevel_4");
            this.imgVulnLevel_4.Name = "imgVulnLevel_4";
            this.imgVulnLevel_4.TabStop = false;
            // 
            // imgVulnLevel_3
            // 
            resources.ApplyResources(this.imgVulnLevel_3, "imgVulnLevel_3");
            this.imgVulnLevel_3.Name = "imgVulnLevel_3";
            this.imgVulnLevel_3.TabStop = false;
            // 
            // imgVulnLevel_2
            // 
            resources.ApplyResources(this.imgVulnLevel_2, "imgVulnLevel_2");
            this.imgVulnLevel_2.Name = "imgVulnLevel_2";
            this.imgVulnLevel_2.TabStop = false;
            // 
            // imgVulnLevel_1
            // 
            resources.ApplyResources(this.imgVulnLevel_1, "imgVulnLevel_1");
            this.imgVulnLevel_1.Name = "imgVulnLevel_1";
            this.imgVulnLevel_1.TabStop = false;
            // 
            // lblAverageLevelCaption
            // 
            resources.ApplyResources(this.lblAverageLevelCaption, "lblAverageLevelCaption");
            this.lblAverageLevelCaption.Name = "lblAverageLevelCaption";
            // 
            // imgVulnLevel_NA
            // 
            resources.ApplyResources(this.imgVulnLevel_NA, "imgVulnLevel_NA");
            this.imgVulnLevel_NA.Name = "imgVulnLevel_NA";
            this.imgVulnLevel_NA.TabStop = false;
            // 
            // lblR3
            // 
            resources.ApplyResources(this.lblR3, "lblR3");
            this.lblR3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblR3.Name = "lblR3";
            // 
            // lblR2
            // 
            resources.ApplyResources(this.lblR2, "lblR2");
            this.lblR2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblR2.Name = "lblR2";
            // 
            // lblR1
            // 
            resources.ApplyResources(this.lblR1, "lblR1");
            this.lblR1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblR1.Name = "lblR1";
            // 
            // lblOtherVulnerabilities
            // 
            resources.ApplyResources(this.lblOtherVulnerabilities, "lblOtherVulnerabilities");
            this.lblOtherVulnerabilities.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOtherVulnerabilities.Name = "lblOtherVulnerabilities";
            // 
            // lblMissingSecurityUpdates
            // 
            resources.ApplyResources(this.lblMissingSecurityUpdates, "lblMissingSecurityUpdates");
            this.lblMissingSecurityUpdates.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMissingSecurityUpdates.Name = "lblMissingSecurityUpdates";
            // 
            // lblL3
            // 
            resources.ApplyResources(this.lblL3, "lblL3");
            this.lblL3.Name = "lblL3";
            // 
            // lblL2
            // 
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Name = "lblL2";
            // 
            // lblL1
            // 
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Name = "lblL1";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // lblScanSummaryComputersScanedValue
            // 
            resources.ApplyResources(this.lblScanSummaryComputersScanedValue, "lblScanSummaryComputersScanedValue");
            this.lblScanSummaryComputersScanedValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScanSummaryComputersScanedValue.Name = "lblScanSummaryComputersScanedValue";
            // 
            // lblScanSummaryDuration
            // 
            resources.ApplyResources(this.lblScanSummaryDuration, "lblScanSummaryDuration");
            this.lblScanSummaryDuration.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScanSummaryDuration.Name = "lblScanSummaryDuration";
            // 
            // lblScanProfilesSummaryValue
            // 
            resources.ApplyResources(this.lblScanProfilesSummaryValue, "lblScanProfilesSummaryValue");
            this.lblScanProfilesSummaryValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScanProfilesSummaryValue.Name = "lblScanProfilesSummaryValue";
            // 
            // lblScanTypeSummaryValue
            // 
            resources.ApplyResources(this.lblScanTypeSummaryValue, "lblScanTypeSummaryValue");
            this.lblScanTypeSummaryValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblScanTypeSummaryValue.Name = "lblScanTypeSummaryValue";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // pnlQuickScanMain
            // 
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
            resources.ApplyResources(this.pnlQuickScanMain, "pnlQuickScanMain");
            this.pnlQuickScanMain.Name = "pnlQuickScanMain";
            // 
            // pnlbtnOpenFile
            // 
            this.pnlbtnOpenFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlbtnOpenFile.Controls.Add(this.btnOpenFile);
            resources.ApplyResources(this.pnlbtnOpenFile, "pnlbtnOpenFile");
            this.pnlbtnOpenFile.Name = "pnlbtnOpenFile";
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            // 
            // pnlbtnScan
            // 
            this.pnlbtnScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlbtnScan.Controls.Add(this.btnScan);
            resources.ApplyResources(this.pnlbtnScan, "pnlbtnScan");
            this.pnlbtnScan.Name = "pnlbtnScan";
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // edPrivateKeyFile
            // 
            resources.ApplyResources(this.edPrivateKeyFile, "edPrivateKeyFile");
            this.edPrivateKeyFile.Name = "edPrivateKeyFile";
            this.edPrivateKeyFile.TextChanged += new System.EventHandler(this.edPrivateKeyFile_TextChanged);
            // 
            // lblEditProfiles
            // 
            resources.ApplyResources(this.lblEditProfiles, "lblEditProfiles");
            this.lblEditProfiles.Name = "lblEditProfiles";
            this.lblEditProfiles.TabStop = true;
            this.lblEditProfiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEditProfiles_LinkClicked);
            // 
            // cbUseComputerProfiles
            // 
            resources.ApplyResources(this.cbUseComputerProfiles, "cbUseComputerProfiles");
            this.cbUseComputerProfiles.Name = "cbUseComputerProfiles";
            this.cbUseComputerProfiles.UseVisualStyleBackColor = true;
            this.cbUseComputerProfiles.CheckedChanged += new System.EventHandler(this.cbUseComputerProfiles_CheckedChanged);
            // 
            // cbRememberCredentials
            // 
            resources.ApplyResources(this.cbRememberCredentials, "cbRememberCredentials");
            this.cbRememberCredentials.Name = "cbRememberCredentials";
            this.cbRememberCredentials.UseVisualStyleBackColor = true;
            this.cbRememberCredentials.CheckedChanged += new System.EventHandler(this.cbRememberCredentials_CheckedChanged);
            // 
            // pnlQuickScanCaption
            // 
            this.pnlQuickScanCaption.Controls.Add(this.imgOpenQuickScan);
            this.pnlQuickScanCaption.Controls.Add(this.label16);
            this.pnlQuickScanCaption.Controls.Add(this.imgCloseQuickScan);
            resources.ApplyResources(this.pnlQuickScanCaption, "pnlQuickScanCaption");
            this.pnlQuickScanCaption.Name = "pnlQuickScanCaption";
            this.pnlQuickScanCaption.Click += new System.EventHandler(this.pnlQuickScanCaption_Click);
            this.pnlQuickScanCaption.Resize += new System.EventHandler(this.pnlQuickScanCaption_Resize);
            // 
            // imgOpenQuickScan
            // 
            resources.ApplyResources(this.imgOpenQuickScan, "imgOpenQuickScan");
            this.imgOpenQuickScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.imgOpenQuickScan.InitialImage = null;
            this.imgOpenQuickScan.Name = "imgOpenQuickScan";
            this.imgOpenQuickScan.TabStop = false;
            this.imgOpenQuickScan.Click += new System.EventHandler(this.imgOpenQuickScan_Click);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.label16.Name = "label16";
            // 
            // imgCloseQuickScan
            // 
            resources.ApplyResources(this.imgCloseQuickScan, "imgCloseQuickScan");
            this.imgCloseQuickScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(228)))));
            this.imgCloseQuickScan.InitialImage = null;
            this.imgCloseQuickScan.Name = "imgCloseQuickScan";
            this.imgCloseQuickScan.TabStop = false;
            this.imgCloseQuickScan.Click += new System.EventHandler(this.imgCloseQuickScan_Click);
            // 
            // pnlQuickScanRight
            // 
            this.pnlQuickScanRight.Border = GfiAppFramework.UI.BorderType.None;
            resources.ApplyResources(this.pnlQuickScanRight, "pnlQuickScanRight");
            this.pnlQuickScanRight.Name = "pnlQuickScanRight";
            // 
            // borderedPanel1
            // 
            this.borderedPanel1.Border = GfiAppFramework.UI.BorderType.None;
            resources.ApplyResources(this.borderedPanel1, "borderedPanel1");
            this.borderedPanel1.Name = "borderedPanel1";
            // 
            // edPassword
            // 
            resources.ApplyResources(this.edPassword, "edPassword");
            this.edPassword.Name = "edPassword";
            this.edPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
            this.edPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // edUsername
            // 
            resources.ApplyResources(this.edUsername, "edUsername");
            this.edUsername.Name = "edUsername";
            this.edUsername.TextChanged += new System.EventHandler(this.edUsername_TextChanged);
            this.edUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cbUsing
            // 
            this.cbUsing.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUsing.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUsing.FormattingEnabled = true;
            this.cbUsing.Items.AddRange(new object[] {
            resources.GetString("cbUsing.Items"),
            resources.GetString("cbUsing.Items1"),
            resources.GetString("cbUsing.Items2"),
            resources.GetString("cbUsing.Items3")});
            resources.ApplyResources(this.cbUsing, "cbUsing");
            this.cbUsing.Name = "cbUsing";
            this.cbUsing.SelectedIndexChanged += new System.EventHandler(this.cbUsing_SelectedIndexChanged);
            this.cbUsing.Leave += new System.EventHandler(this.cbUsing_Leave);
            this.cbUsing.Enter += new System.EventHandler(this.cbUsing_Enter);
            this.cbUsing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            this.cbUsing.TextChanged += new System.EventHandler(this.cbUsing_TextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmbProfile
            // 
            this.cmbProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProfile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProfile.FormattingEnabled = true;
            resources.ApplyResources(this.cmbProfile, "cmbProfile");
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
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbTarget
            // 
            this.cmbTarget.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTarget, "cmbTarget");
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTarget_KeyUp);
            this.cmbTarget.TextChanged += new System.EventHandler(this.cmbTarget_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // commonTaskNewScheduledScan
            // 
            resources.ApplyResources(this.commonTaskNewScheduledScan, "commonTaskNewScheduledScan");
            this.commonTaskNewScheduledScan.Name = "commonTaskNewScheduledScan";
            this.commonTaskNewScheduledScan.StartsGroup = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // actionsNavigationStartScan
            // 
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkLoadSavedScanDB);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkLoadSavedScanXML);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkSaveScanResultsXML);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkExportComputersFile);
            this.actionsNavigationStartScan.ActionsList.Add(this.actionLinkModifyDefaultSettings);
            this.actionsNavigationStartScan.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.actionsNavigationStartScan, "actionsNavigationStartScan");
            this.actionsNavigationStartScan.Name = "actionsNavigationStartScan";
            // 
            // actionLinkLoadSavedScanDB
            // 
            resources.ApplyResources(this.actionLinkLoadSavedScanDB, "actionLinkLoadSavedScanDB");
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
            resources.ApplyResources(this.actionLinkLoadSavedScanXML, "actionLinkLoadSavedScanXML");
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
            resources.ApplyResources(this.actionLinkSaveScanResultsXML, "actionLinkSaveScanResultsXML");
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
            resources.ApplyResources(this.actionLinkExportComputersFile, "actionLinkExportComputersFile");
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
            resources.ApplyResources(this.actionLinkModifyDefaultSettings, "actionLinkModifyDefaultSettings");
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
            this.pnlAllClient.Controls.Add(this.panelContentMain);
            resources.ApplyResources(this.pnlAllClient, "pnlAllClient");
            this.pnlAllClient.Name = "pnlAllClient";
            // 
            // actionsNavigationPanel1
            // 
            this.actionsNavigationPanel1.ActionsList.Add(this.actionLinkAnalyze);
            this.actionsNavigationPanel1.ActionsList.Add(this.actionLinkRemediate);
            this.actionsNavigationPanel1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.actionsNavigationPanel1, "actionsNavigationPanel1");
            this.actionsNavigationPanel1.Name = "actionsNavigationPanel1";
            // 
            // actionLinkAnalyze
            // 
            resources.ApplyResources(this.actionLinkAnalyze, "actionLinkAnalyze");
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
            resources.ApplyResources(this.actionLinkRemediate, "actionLinkRemediate");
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
            this.actionsNavigationPanelExHelp.ActionsList.Add(this.actionLinkLabelPerformingAudit);
            this.actionsNavigationPanelExHelp.ActionsList.Add(this.actionLinkLabelWhatAudit);
            this.actionsNavigationPanelExHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.actionsNavigationPanelExHelp, "actionsNavigationPanelExHelp");
            this.actionsNavigationPanelExHelp.Image = ((System.Drawing.Image)(resources.GetObject("actionsNavigationPanelExHelp.Image")));
            this.actionsNavigationPanelExHelp.Name = "actionsNavigationPanelExHelp";
            // 
            // actionLinkLabelPerformingAudit
            // 
            resources.ApplyResources(this.actionLinkLabelPerformingAudit, "actionLinkLabelPerformingAudit");
            this.actionLinkLabelPerformingAudit.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelPerformingAudit.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelPerformingAudit.Name = "actionLinkLabelPerformingAudit";
            this.actionLinkLabelPerformingAudit.StartsGroup = false;
            this.actionLinkLabelPerformingAudit.TabStop = true;
            this.actionLinkLabelPerformingAudit.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelPerformingAudit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelPerformingAudit_LinkClicked);
            // 
            // actionLinkLabelWhatAudit
            // 
            resources.ApplyResources(this.actionLinkLabelWhatAudit, "actionLinkLabelWhatAudit");
            this.actionLinkLabelWhatAudit.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelWhatAudit.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelWhatAudit.Name = "actionLinkLabelWhatAudit";
            this.actionLinkLabelWhatAudit.StartsGroup = false;
            this.actionLinkLabelWhatAudit.TabStop = true;
            this.actionLinkLabelWhatAudit.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelWhatAudit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelWhatAudit_LinkClicked);
            // 
            // UpdatesHistory
            // 
            this.Caption = "Scheduled Scans Operations";
            this.ID = "idOperationsDeploy";
            this.Name = "UpdatesHistory";
            resources.ApplyResources(this, "$this");
            this.SplitterPosition = 260;
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelContentMain.ResumeLayout(false);
            this.panelPage2.ResumeLayout(false);
            this.panelPage2.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.imgHelpMeChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDefaultSettings)).EndInit();
            this.customPanelSetupScheduleScan.ResumeLayout(false);
            this.customPanelSetupScheduleScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetupScheduleScan)).EndInit();
            this.customPanelLaunchCustomScan.ResumeLayout(false);
            this.customPanelLaunchCustomScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaunchCustomScan)).EndInit();
            this.customPanelEntireNetwork.ResumeLayout(false);
            this.customPanelEntireNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEntireNetwork)).EndInit();
            this.CustomPanelScanLocal.ResumeLayout(false);
            this.CustomPanelScanLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanThisComputer)).EndInit();
            this.pnlScanTitle.ResumeLayout(false);
            this.pnlScanTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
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
    }
}
