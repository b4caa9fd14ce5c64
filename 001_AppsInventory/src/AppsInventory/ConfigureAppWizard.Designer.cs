namespace AppsInventory
{
    partial class ConfigureAppWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureAppWizard));
            this.toggleColumnHeader1 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.toggleColumnHeader2 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.toggleColumnHeader3 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.wizardAddApp = new CommonUtils.Wizard.Wizard();
            this.wizardPage2 = new CommonUtils.Wizard.WizardPage();
            this.panelPage2 = new System.Windows.Forms.Panel();
            this.ckMakePermanent = new System.Windows.Forms.CheckBox();
            this.panelListAffected = new System.Windows.Forms.Panel();
            this.lblNoAffectedApplications = new System.Windows.Forms.Label();
            this.tlvAffected = new DotNetLib.Windows.Forms.ContainerListView();
            this.containerListViewColumnHeader1 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new DotNetLib.Windows.Forms.ContainerListViewColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.headerPage2 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.wizardPage1 = new CommonUtils.Wizard.WizardPage();
            this.panelPage1 = new System.Windows.Forms.Panel();
            this.labelConfigApp = new System.Windows.Forms.Label();
            this.ckListUnauthorized = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.headerPage1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.linkTellMeMore = new System.Windows.Forms.LinkLabel();
            this.wizardAddApp.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.panelPage2.SuspendLayout();
            this.panelListAffected.SuspendLayout();
            this.headerPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.wizardPage1.SuspendLayout();
            this.panelPage1.SuspendLayout();
            this.headerPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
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
            this.wizardAddApp.Controls.Add(this.wizardPage1);
            resources.ApplyResources(this.wizardAddApp, "wizardAddApp");
            this.wizardAddApp.Name = "wizardAddApp";
            this.wizardAddApp.Pages.AddRange(new CommonUtils.Wizard.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2});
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
            this.panelPage2.Controls.Add(this.ckMakePermanent);
            this.panelPage2.Controls.Add(this.panelListAffected);
            this.panelPage2.Controls.Add(this.label11);
            resources.ApplyResources(this.panelPage2, "panelPage2");
            this.panelPage2.Name = "panelPage2";
            // 
            // ckMakePermanent
            // 
            resources.ApplyResources(this.ckMakePermanent, "ckMakePermanent");
            this.ckMakePermanent.Name = "ckMakePermanent";
            this.ckMakePermanent.UseVisualStyleBackColor = true;
            this.ckMakePermanent.CheckedChanged += new System.EventHandler(this.ckMakePermanent_CheckedChanged);
            // 
            // panelListAffected
            // 
            this.panelListAffected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelListAffected.Controls.Add(this.lblNoAffectedApplications);
            this.panelListAffected.Controls.Add(this.tlvAffected);
            resources.ApplyResources(this.panelListAffected, "panelListAffected");
            this.panelListAffected.Name = "panelListAffected";
            // 
            // lblNoAffectedApplications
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
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.MinimumWidth = 100;
            this.containerListViewColumnHeader1.SortDataType = DotNetLib.Windows.Forms.SortDataType.String;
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
            this.containerListViewColumnHeader2.SortDataType = DotNetLib.Windows.Forms.SortDataType.Number;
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
            this.label11.MaximumSize = new System.Drawing.Size(565, 0);
            this.label11.Name = "label11";
            // 
            // headerPage2
            // 
            this.headerPage2.BackgroundImage = global::AppsInventory.Properties.Resources._555x66_TopBar;
            resources.ApplyResources(this.headerPage2, "headerPage2");
            this.headerPage2.Controls.Add(this.pictureBox4);
            this.headerPage2.Controls.Add(this.label14);
            this.headerPage2.Controls.Add(this.label15);
            this.headerPage2.Name = "headerPage2";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step3___Unauthorized_Apps_48x48;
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
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.panelPage1);
            this.wizardPage1.Controls.Add(this.headerPage1);
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.CloseFromNext += new CommonUtils.Wizard.PageEventHandler(this.wizardPage1_CloseFromNext);
            // 
            // panelPage1
            // 
            this.panelPage1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.panelPage1, "panelPage1");
            this.panelPage1.Controls.Add(this.labelConfigApp);
            this.panelPage1.Controls.Add(this.ckListUnauthorized);
            this.panelPage1.Controls.Add(this.label8);
            this.panelPage1.Controls.Add(this.label9);
            this.panelPage1.Controls.Add(this.label12);
            this.panelPage1.Name = "panelPage1";
            // 
            // labelConfigApp
            // 
            resources.ApplyResources(this.labelConfigApp, "labelConfigApp");
            this.labelConfigApp.BackColor = System.Drawing.Color.Transparent;
            this.labelConfigApp.MaximumSize = new System.Drawing.Size(565, 0);
            this.labelConfigApp.Name = "labelConfigApp";
            this.labelConfigApp.Tag = "12";
            // 
            // ckListUnauthorized
            // 
            this.ckListUnauthorized.CheckOnClick = true;
            this.ckListUnauthorized.FormattingEnabled = true;
            resources.ApplyResources(this.ckListUnauthorized, "ckListUnauthorized");
            this.ckListUnauthorized.Name = "ckListUnauthorized";
            this.ckListUnauthorized.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckListUnauthorized_ItemCheck);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.MaximumSize = new System.Drawing.Size(565, 0);
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.MaximumSize = new System.Drawing.Size(565, 0);
            this.label9.Name = "label9";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.MaximumSize = new System.Drawing.Size(565, 0);
            this.label12.Name = "label12";
            // 
            // headerPage1
            // 
            this.headerPage1.BackgroundImage = global::AppsInventory.Properties.Resources._555x66_TopBar;
            resources.ApplyResources(this.headerPage1, "headerPage1");
            this.headerPage1.Controls.Add(this.pictureBox1);
            this.headerPage1.Controls.Add(this.label6);
            this.headerPage1.Controls.Add(this.label7);
            this.headerPage1.Name = "headerPage1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::AppsInventory.Properties.Resources.Add_apps_wizard___Step2___Unauthorized_AppsProfile_48x48;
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
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Image = global::AppsInventory.Properties.Resources.help16;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // linkTellMeMore
            // 
            resources.ApplyResources(this.linkTellMeMore, "linkTellMeMore");
            this.linkTellMeMore.Name = "linkTellMeMore";
            this.linkTellMeMore.TabStop = true;
            this.linkTellMeMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTellMeMore_LinkClicked);
            // 
            // ConfigureAppWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.linkTellMeMore);
            this.Controls.Add(this.wizardAddApp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureAppWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.AppInvetoryWizard_Load);
            this.wizardAddApp.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            this.panelPage2.ResumeLayout(false);
            this.panelPage2.PerformLayout();
            this.panelListAffected.ResumeLayout(false);
            this.headerPage2.ResumeLayout(false);
            this.headerPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.panelPage1.ResumeLayout(false);
            this.panelPage1.PerformLayout();
            this.headerPage1.ResumeLayout(false);
            this.headerPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonUtils.Wizard.Wizard wizardAddApp;
        private CommonUtils.Wizard.WizardPage wizardPage1;
        private CommonUtils.Wizard.WizardPage wizardPage2;
        private System.Windows.Forms.Panel panelPage1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel headerPage1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox ckListUnauthorized;
        private System.Windows.Forms.Panel panelPage2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel headerPage2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.LinkLabel linkTellMeMore;
        private System.Windows.Forms.Panel panelListAffected;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader toggleColumnHeader1;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader toggleColumnHeader2;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader toggleColumnHeader3;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private System.Windows.Forms.ImageList imageList1;
        private DotNetLib.Windows.Forms.ContainerListView tlvAffected;
        private System.Windows.Forms.Label lblNoAffectedApplications;
        private System.Windows.Forms.CheckBox ckMakePermanent;
        private System.Windows.Forms.Label labelConfigApp;

        public CAppApproval parent;
        public TAppItem app = new TAppItem();
        private TAppItem curApp = new TAppItem();
        System.Collections.Generic.List<TCompareAppItem> affectedAppsList = new System.Collections.Generic.List<TCompareAppItem>();
        private bool removeApplication = false;
        private bool loaded = false;
        private System.Collections.Generic.List<int> initialListState = new System.Collections.Generic.List<int>();
    }
}
