namespace AppsInventory
{
    partial class AppInventoryWizard 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppInventoryWizard));
            this.toggleColumnHeader1 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.toggleColumnHeader2 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.toggleColumnHeader3 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.wizardAddApp = new CommonUtils.Wizard.Wizard();
            this.wizardPage2 = new CommonUtils.Wizard.WizardPage();
            this.panelPage2 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPublisher = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAppName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.headerPage2 = new System.Windows.Forms.Panel();
            this.pictureHeaderPage2 = new System.Windows.Forms.PictureBox();
            this.labelHeaderPage2Desc = new System.Windows.Forms.Label();
            this.labelHeaderPage2Title = new System.Windows.Forms.Label();
            this.wizardPageWelcome = new CommonUtils.Wizard.WizardPage();
            this.panelPage1 = new System.Windows.Forms.Panel();
            this.labelWelcomeStep4R = new System.Windows.Forms.Label();
            this.labelWelcomeStep4 = new System.Windows.Forms.Label();
            this.labelWelcomeStep3R = new System.Windows.Forms.Label();
            this.labelWelcomeStep3 = new System.Windows.Forms.Label();
            this.labelWelcomeStep2R = new System.Windows.Forms.Label();
            this.labelWelcomeStep2 = new System.Windows.Forms.Label();
            this.labelWelcomeStep1R = new System.Windows.Forms.Label();
            this.labelWelcomeStep1 = new System.Windows.Forms.Label();
            this.labelWelcome2 = new System.Windows.Forms.Label();
            this.labelWelcome1 = new System.Windows.Forms.Label();
            this.headerPage1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.wizardPage5 = new CommonUtils.Wizard.WizardPage();
            this.panelPage5 = new System.Windows.Forms.Panel();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.wbAppSummary = new System.Windows.Forms.WebBrowser();
            this.labelPage5Body = new System.Windows.Forms.Label();
            this.headerPage5 = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.wizardPage4 = new CommonUtils.Wizard.WizardPage();
            this.panelPage4 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNoAffectedApplications = new System.Windows.Forms.Label();
            this.tlvAffected = new DotNetLib.Windows.Forms.ContainerListView();
            this.containerListViewColumnHeader1 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.headerPage4 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.wizardPage3 = new CommonUtils.Wizard.WizardPage();
            this.panelPage3 = new System.Windows.Forms.Panel();
            this.ckListUnauthorized = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.headerPage3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBoxTellMeMore = new System.Windows.Forms.PictureBox();
            this.linkTellMeMore = new System.Windows.Forms.LinkLabel();
            this.wizardAddApp.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.panelPage2.SuspendLayout();
            this.headerPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeaderPage2)).BeginInit();
            this.wizardPageWelcome.SuspendLayout();
            this.panelPage1.SuspendLayout();
            this.headerPage1.SuspendLayout();
            this.wizardPage5.SuspendLayout();
            this.panelPage5.SuspendLayout();
            this.panelBorder.SuspendLayout();
            this.headerPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.wizardPage4.SuspendLayout();
            this.panelPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.headerPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.wizardPage3.SuspendLayout();
            this.panelPage3.SuspendLayout();
            this.headerPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTellMeMore)).BeginInit();
            this.SuspendLayout();
            // 
            // toggleColumnHeader1
            // 
            this.toggleColumnHeader1.CustomSortTag = null;
            this.toggleColumnHeader1.Tag = null;
            this.toggleColumnHeader1.Text = "Application";
            this.toggleColumnHeader1.Width = 165;
            // 
            // toggleColumnHeader2
            // 
            this.toggleColumnHeader2.CustomSortTag = null;
            this.toggleColumnHeader2.Tag = null;
            this.toggleColumnHeader2.Text = "Before";
            this.toggleColumnHeader2.Width = 100;
            // 
            // toggleColumnHeader3
            // 
            this.toggleColumnHeader3.CustomSortTag = null;
            this.toggleColumnHeader3.Tag = null;
            this.toggleColumnHeader3.Text = "After";
            this.toggleColumnHeader3.Width = 162;
            // 
            // wizardAddApp
            // 
            this.wizardAddApp.Controls.Add(this.wizardPage2);
            this.wizardAddApp.Controls.Add(this.wizardPageWelcome);
            this.wizardAddApp.Controls.Add(this.wizardPage5);
            this.wizardAddApp.Controls.Add(this.wizardPage4);
            this.wizardAddApp.Controls.Add(this.wizardPage3);
            resources.ApplyResources(this.wizardAddApp, "wizardAddApp");
            this.wizardAddApp.Name = "wizardAddApp";
            this.wizardAddApp.Pages.AddRange(new CommonUtils.Wizard.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage5});
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.panelPage2);
            this.wizardPage2.Controls.Add(this.headerPage2);
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.IsFinishPage = false;
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPage2_CloseFromNext);
            this.wizardPage2.ShowFromNext += new System.EventHandler(this.wizardPage2_ShowFromNext);
            // 
            // panelPage2
            // 
            this.panelPage2.BackColor = System.Drawing.SystemColors.Window;
            this.panelPage2.Controls.Add(this.label18);
            this.panelPage2.Controls.Add(this.label5);
            this.panelPage2.Controls.Add(this.textBoxPublisher);
            this.panelPage2.Controls.Add(this.label4);
            this.panelPage2.Controls.Add(this.textBoxVersion);
            this.panelPage2.Controls.Add(this.label3);
            this.panelPage2.Controls.Add(this.textBoxAppName);
            this.panelPage2.Controls.Add(this.label2);
            this.panelPage2.Controls.Add(this.label1);
            resources.ApplyResources(this.panelPage2, "panelPage2");
            this.panelPage2.Name = "panelPage2";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.MaximumSize = new System.Drawing.Size(565, 0);
            this.label18.Name = "label18";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.MaximumSize = new System.Drawing.Size(535, 0);
            this.label5.Name = "label5";
            // 
            // textBoxPublisher
            // 
            resources.ApplyResources(this.textBoxPublisher, "textBoxPublisher");
            this.textBoxPublisher.Name = "textBoxPublisher";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxVersion
            // 
            resources.ApplyResources(this.textBoxVersion, "textBoxVersion");
            this.textBoxVersion.Name = "textBoxVersion";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxAppName
            // 
            resources.ApplyResources(this.textBoxAppName, "textBoxAppName");
            this.textBoxAppName.Name = "textBoxAppName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.MaximumSize = new System.Drawing.Size(565, 0);
            this.label1.Name = "label1";
            // 
            // headerPage2
            // 
            resources.ApplyResources(this.headerPage2, "headerPage2");
            this.headerPage2.Controls.Add(this.pictureHeaderPage2);
            this.headerPage2.Controls.Add(this.labelHeaderPage2Desc);
            this.headerPage2.Controls.Add(this.labelHeaderPage2Title);
            this.headerPage2.Name = "headerPage2";
            // 
            // pictureHeaderPage2
            // 
            resources.ApplyResources(this.pictureHeaderPage2, "pictureHeaderPage2");
            this.pictureHeaderPage2.BackColor = System.Drawing.Color.Transparent;
            this.pictureHeaderPage2.ErrorImage = null;
            this.pictureHeaderPage2.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step1___AppDetails_48x48;
            this.pictureHeaderPage2.InitialImage = null;
            this.pictureHeaderPage2.Name = "pictureHeaderPage2";
            this.pictureHeaderPage2.TabStop = false;
            // 
            // labelHeaderPage2Desc
            // 
            resources.ApplyResources(this.labelHeaderPage2Desc, "labelHeaderPage2Desc");
            this.labelHeaderPage2Desc.BackColor = System.Drawing.Color.Transparent;
            this.labelHeaderPage2Desc.MaximumSize = new System.Drawing.Size(516, 0);
            this.labelHeaderPage2Desc.Name = "labelHeaderPage2Desc";
            // 
            // labelHeaderPage2Title
            // 
            resources.ApplyResources(this.labelHeaderPage2Title, "labelHeaderPage2Title");
            this.labelHeaderPage2Title.BackColor = System.Drawing.Color.Transparent;
            this.labelHeaderPage2Title.Name = "labelHeaderPage2Title";
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.Controls.Add(this.panelPage1);
            this.wizardPageWelcome.Controls.Add(this.headerPage1);
            resources.ApplyResources(this.wizardPageWelcome, "wizardPageWelcome");
            this.wizardPageWelcome.IsFinishPage = false;
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            // 
            // panelPage1
            // 
            this.panelPage1.BackColor = System.Drawing.SystemColors.Window;
            this.panelPage1.Controls.Add(this.labelWelcomeStep4R);
            this.panelPage1.Controls.Add(this.labelWelcomeStep4);
            this.panelPage1.Controls.Add(this.labelWelcomeStep3R);
            this.panelPage1.Controls.Add(this.labelWelcomeStep3);
            this.panelPage1.Controls.Add(this.labelWelcomeStep2R);
            this.panelPage1.Controls.Add(this.labelWelcomeStep2);
            this.panelPage1.Controls.Add(this.labelWelcomeStep1R);
            this.panelPage1.Controls.Add(this.labelWelcomeStep1);
            this.panelPage1.Controls.Add(this.labelWelcome2);
            this.panelPage1.Controls.Add(this.labelWelcome1);
            resources.ApplyResources(this.panelPage1, "panelPage1");
            this.panelPage1.Name = "panelPage1";
            // 
            // labelWelcomeStep4R
            // 
            resources.ApplyResources(this.labelWelcomeStep4R, "labelWelcomeStep4R");
            this.labelWelcomeStep4R.MaximumSize = new System.Drawing.Size(440, 0);
            this.labelWelcomeStep4R.Name = "labelWelcomeStep4R";
            // 
            // labelWelcomeStep4
            // 
            resources.ApplyResources(this.labelWelcomeStep4, "labelWelcomeStep4");
            this.labelWelcomeStep4.Name = "labelWelcomeStep4";
            // 
            // labelWelcomeStep3R
            // 
            resources.ApplyResources(this.labelWelcomeStep3R, "labelWelcomeStep3R");
            this.labelWelcomeStep3R.MaximumSize = new System.Drawing.Size(440, 0);
            this.labelWelcomeStep3R.Name = "labelWelcomeStep3R";
            // 
            // labelWelcomeStep3
            // 
            resources.ApplyResources(this.labelWelcomeStep3, "labelWelcomeStep3");
            this.labelWelcomeStep3.Name = "labelWelcomeStep3";
            // 
            // labelWelcomeStep2R
            // 
            resources.ApplyResources(this.labelWelcomeStep2R, "labelWelcomeStep2R");
            this.labelWelcomeStep2R.MaximumSize = new System.Drawing.Size(440, 0);
            this.labelWelcomeStep2R.Name = "labelWelcomeStep2R";
            // 
            // labelWelcomeStep2
            // 
            resources.ApplyResources(this.labelWelcomeStep2, "labelWelcomeStep2");
            this.labelWelcomeStep2.Name = "labelWelcomeStep2";
            // 
            // labelWelcomeStep1R
            // 
            resources.ApplyResources(this.labelWelcomeStep1R, "labelWelcomeStep1R");
            this.labelWelcomeStep1R.MaximumSize = new System.Drawing.Size(440, 0);
            this.labelWelcomeStep1R.Name = "labelWelcomeStep1R";
            // 
            // labelWelcomeStep1
            // 
            resources.ApplyResources(this.labelWelcomeStep1, "labelWelcomeStep1");
            this.labelWelcomeStep1.Name = "labelWelcomeStep1";
            // 
            // labelWelcome2
            // 
            resources.ApplyResources(this.labelWelcome2, "labelWelcome2");
            this.labelWelcome2.MaximumSize = new System.Drawing.Size(565, 0);
            this.labelWelcome2.Name = "labelWelcome2";
            // 
            // labelWelcome1
            // 
            resources.ApplyResources(this.labelWelcome1, "labelWelcome1");
            this.labelWelcome1.MaximumSize = new System.Drawing.Size(565, 0);
            this.labelWelcome1.Name = "labelWelcome1";
            // 
            // headerPage1
            // 
            resources.ApplyResources(this.headerPage1, "headerPage1");
            this.headerPage1.Controls.Add(this.labelTitle);
            this.headerPage1.Name = "headerPage1";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Name = "labelTitle";
            // 
            // wizardPage5
            // 
            this.wizardPage5.Controls.Add(this.panelPage5);
            this.wizardPage5.Controls.Add(this.headerPage5);
            resources.ApplyResources(this.wizardPage5, "wizardPage5");
            this.wizardPage5.IsFinishPage = true;
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPage5_CloseFromNext);
            this.wizardPage5.ShowFromNext += new System.EventHandler(this.wizardPage5_ShowFromNext);
            // 
            // panelPage5
            // 
            this.panelPage5.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.panelPage5, "panelPage5");
            this.panelPage5.Controls.Add(this.panelBorder);
            this.panelPage5.Controls.Add(this.labelPage5Body);
            this.panelPage5.Name = "panelPage5";
            // 
            // panelBorder
            // 
            this.panelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBorder.Controls.Add(this.wbAppSummary);
            resources.ApplyResources(this.panelBorder, "panelBorder");
            this.panelBorder.Name = "panelBorder";
            // 
            // wbAppSummary
            // 
            this.wbAppSummary.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.wbAppSummary, "wbAppSummary");
            this.wbAppSummary.IsWebBrowserContextMenuEnabled = false;
            this.wbAppSummary.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAppSummary.Name = "wbAppSummary";
            this.wbAppSummary.ScrollBarsEnabled = false;
            this.wbAppSummary.WebBrowserShortcutsEnabled = false;
            // 
            // labelPage5Body
            // 
            resources.ApplyResources(this.labelPage5Body, "labelPage5Body");
            this.labelPage5Body.BackColor = System.Drawing.Color.Transparent;
            this.labelPage5Body.MaximumSize = new System.Drawing.Size(565, 0);    
            this.labelPage5Body.Name = "labelPage5Body"; 
            // 
            // headerPage5
            // 
            resources.ApplyResources(this.headerPage5, "headerPage5");
            this.headerPage5.Controls.Add(this.pictureBox5);
            this.headerPage5.Controls.Add(this.label16);
            this.headerPage5.Controls.Add(this.label17);
            this.headerPage5.Name = "headerPage5";
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.ErrorImage = null;
            this.pictureBox5.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step4___FinalizeSetting_48x48;
            this.pictureBox5.InitialImage = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.MaximumSize = new System.Drawing.Size(516, 0);
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this.panelPage4);
            this.wizardPage4.Controls.Add(this.headerPage4);
            resources.ApplyResources(this.wizardPage4, "wizardPage4");
            this.wizardPage4.IsFinishPage = false;
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.ShowFromNext += new System.EventHandler(this.wizardPage4_ShowFromNext);
            // 
            // panelPage4
            // 
            this.panelPage4.BackColor = System.Drawing.SystemColors.Window;
            this.panelPage4.Controls.Add(this.label10);
            this.panelPage4.Controls.Add(this.panel1);
            this.panelPage4.Controls.Add(this.label11);
            resources.ApplyResources(this.panelPage4, "panelPage4");
            this.panelPage4.Name = "panelPage4";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.MaximumSize = new System.Drawing.Size(565, 0);
            this.label10.Name = "label10";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblNoAffectedApplications);  
            this.panel1.Controls.Add(this.tlvAffected);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            //lblNoAffectedApplications
            //
            resources.ApplyResources(this.lblNoAffectedApplications, "lblNoAffectedApplications");
            this.lblNoAffectedApplications.Name = "lblNoAffectedApplications";  
            // 
            // tlvAffected
            // 
            this.tlvAffected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvAffected.Columns.AddRange(new DotNetLib.Windows.Forms.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader3});
            this.tlvAffected.ColumnTracking = true;
            this.tlvAffected.DefaultItemHeight = 20;
            resources.ApplyResources(this.tlvAffected, "tlvAffected");
            this.tlvAffected.ItemTracking = true;
            this.tlvAffected.ItemTrackingColor = System.Drawing.SystemColors.ControlLight;
            this.tlvAffected.Name = "tlvAffected";
            this.tlvAffected.SelectedImageList = this.imageList1;
            this.tlvAffected.ShowPlusMinus = true;
            this.tlvAffected.ShowRootTreeLines = true;
            this.tlvAffected.ShowTreeLines = true;
            this.tlvAffected.SmallImageList = this.imageList1;
            this.tlvAffected.TabStop = false;
            this.tlvAffected.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvAffected_MouseMove);
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.MinimumWidth = 100;
            this.containerListViewColumnHeader1.SortDataType = DotNetLib.Windows.Forms.SortDataType.AlphaNumeric;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Application";
            this.containerListViewColumnHeader1.Width = 200;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step3___BeforeIcon_16x16;
            this.containerListViewColumnHeader2.MinimumWidth = 100;
            this.containerListViewColumnHeader2.SortDataType = DotNetLib.Windows.Forms.SortDataType.AlphaNumericCaseSensitive;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Before";
            this.containerListViewColumnHeader2.Width = 150;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step3___AfterIcon_16x16;
            this.containerListViewColumnHeader3.MinimumWidth = 100;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "After";
            this.containerListViewColumnHeader3.Width = 215;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Affected Application.ico");
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // headerPage4
            // 
            resources.ApplyResources(this.headerPage4, "headerPage4");
            this.headerPage4.Controls.Add(this.pictureBox4);
            this.headerPage4.Controls.Add(this.label14);
            this.headerPage4.Controls.Add(this.label15);
            this.headerPage4.Name = "headerPage4";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step3___Unauthorized_Apps_48x48;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.MaximumSize = new System.Drawing.Size(516, 0);
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.panelPage3);
            this.wizardPage3.Controls.Add(this.headerPage3);
            resources.ApplyResources(this.wizardPage3, "wizardPage3");
            this.wizardPage3.IsFinishPage = false;
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPage3_CloseFromNext);
            // 
            // panelPage3
            // 
            this.panelPage3.BackColor = System.Drawing.SystemColors.Window;
            this.panelPage3.Controls.Add(this.ckListUnauthorized);
            this.panelPage3.Controls.Add(this.label8);
            this.panelPage3.Controls.Add(this.label9);
            this.panelPage3.Controls.Add(this.label12);
            resources.ApplyResources(this.panelPage3, "panelPage3");
            this.panelPage3.Name = "panelPage3";
            // 
            // ckListUnauthorized
            // 
            this.ckListUnauthorized.CheckOnClick = true;
            this.ckListUnauthorized.FormattingEnabled = true;
            resources.ApplyResources(this.ckListUnauthorized, "ckListUnauthorized");
            this.ckListUnauthorized.Name = "ckListUnauthorized";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.MaximumSize = new System.Drawing.Size(565, 0); 
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.MaximumSize = new System.Drawing.Size(565, 0);
            this.label12.Name = "label12";
            // 
            // headerPage3
            // 
            resources.ApplyResources(this.headerPage3, "headerPage3");
            this.headerPage3.Controls.Add(this.pictureBox1);
            this.headerPage3.Controls.Add(this.label6);
            this.headerPage3.Controls.Add(this.label7);
            this.headerPage3.Name = "headerPage3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step2___Unauthorized_AppsProfile_48x48;
            this.pictureBox1.InitialImage = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.MaximumSize = new System.Drawing.Size(516, 0);
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // pictureBoxTellMeMore
            // 
            resources.ApplyResources(this.pictureBoxTellMeMore, "pictureBoxTellMeMore");
            this.pictureBoxTellMeMore.Image = global::AppsInventory.Properties.Resources.help16;
            this.pictureBoxTellMeMore.Name = "pictureBoxTellMeMore";
            this.pictureBoxTellMeMore.TabStop = false;
            // 
            // linkTellMeMore
            // 
            resources.ApplyResources(this.linkTellMeMore, "linkTellMeMore");
            this.linkTellMeMore.Name = "linkTellMeMore";
            this.linkTellMeMore.TabStop = true;
            this.linkTellMeMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTellMeMore_LinkClicked);
            // 
            // AppInventoryWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxTellMeMore);
            this.Controls.Add(this.linkTellMeMore);
            this.Controls.Add(this.wizardAddApp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppInventoryWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.AppInvetoryWizard_Load);
            this.wizardAddApp.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            this.panelPage2.ResumeLayout(false);
            this.panelPage2.PerformLayout();
            this.headerPage2.ResumeLayout(false);
            this.headerPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeaderPage2)).EndInit();
            this.wizardPageWelcome.ResumeLayout(false);
            this.panelPage1.ResumeLayout(false);
            this.panelPage1.PerformLayout();
            this.headerPage1.ResumeLayout(false);
            this.headerPage1.PerformLayout();
            this.wizardPage5.ResumeLayout(false);
            this.panelPage5.ResumeLayout(false);
            this.panelPage5.PerformLayout();
            this.panelBorder.ResumeLayout(false);
            this.headerPage5.ResumeLayout(false);
            this.headerPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.wizardPage4.ResumeLayout(false);
            this.panelPage4.ResumeLayout(false);
            this.panelPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.headerPage4.ResumeLayout(false);
            this.headerPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            this.panelPage3.ResumeLayout(false);
            this.panelPage3.PerformLayout();
            this.headerPage3.ResumeLayout(false);
            this.headerPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();    
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTellMeMore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonUtils.Wizard.Wizard wizardAddApp;
        private CommonUtils.Wizard.WizardPage wizardPageWelcome;
        private CommonUtils.Wizard.WizardPage wizardPage2;
        private CommonUtils.Wizard.WizardPage wizardPage3;
        private System.Windows.Forms.Panel panelPage2;
        private System.Windows.Forms.Panel headerPage2;
        private System.Windows.Forms.Label labelHeaderPage2Title;
        private System.Windows.Forms.Label labelHeaderPage2Desc;
        private System.Windows.Forms.PictureBox pictureHeaderPage2;
        private System.Windows.Forms.TextBox textBoxAppName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPublisher;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelPage3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel headerPage3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox ckListUnauthorized;
        private CommonUtils.Wizard.WizardPage wizardPage4;
        private CommonUtils.Wizard.WizardPage wizardPage5;
        private System.Windows.Forms.Panel panelPage4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel headerPage4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel headerPage5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel headerPage1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelPage1;
        private System.Windows.Forms.Label labelWelcomeStep4R;
        private System.Windows.Forms.Label labelWelcomeStep4;
        private System.Windows.Forms.Label labelWelcomeStep3R;
        private System.Windows.Forms.Label labelWelcomeStep3;
        private System.Windows.Forms.Label labelWelcomeStep2R;
        private System.Windows.Forms.Label labelWelcomeStep2;
        private System.Windows.Forms.Label labelWelcomeStep1R;
        private System.Windows.Forms.Label labelWelcomeStep1;
        private System.Windows.Forms.Label labelWelcome2;
        private System.Windows.Forms.Label labelWelcome1;
        private System.Windows.Forms.PictureBox pictureBoxTellMeMore;
        private System.Windows.Forms.LinkLabel linkTellMeMore;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel1;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader toggleColumnHeader1;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader toggleColumnHeader2;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader toggleColumnHeader3;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private System.Windows.Forms.ImageList imageList1;
        private DotNetLib.Windows.Forms.ContainerListView tlvAffected;
        private System.Windows.Forms.Label lblNoAffectedApplications;
        private System.Windows.Forms.Panel panelPage5;
        private System.Windows.Forms.Label labelPage5Body;
        private System.Windows.Forms.Label label10;       
        private System.Windows.Forms.Panel panelBorder; 
        private System.Windows.Forms.WebBrowser wbAppSummary; 
    }
}
