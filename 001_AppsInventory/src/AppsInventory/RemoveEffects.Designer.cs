namespace AppsInventory
{
    partial class RemoveEffects
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveEffects));
            this.wizardPage4 = new CommonUtils.Wizard.WizardPage();
            this.panelPage4 = new System.Windows.Forms.Panel();
            this.ckMakePermanent = new System.Windows.Forms.CheckBox();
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
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.linkTellMeMore = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.wizardPage4.SuspendLayout();
            this.panelPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.headerPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this.panelPage4);
            this.wizardPage4.Controls.Add(this.headerPage4);
            resources.ApplyResources(this.wizardPage4, "wizardPage4");
            this.wizardPage4.IsFinishPage = false;
            this.wizardPage4.Name = "wizardPage4";
            // 
            // panelPage4
            // 
            this.panelPage4.BackColor = System.Drawing.SystemColors.Window;
            this.panelPage4.Controls.Add(this.ckMakePermanent);
            this.panelPage4.Controls.Add(this.panel1);
            this.panelPage4.Controls.Add(this.label11);
            resources.ApplyResources(this.panelPage4, "panelPage4");
            this.panelPage4.Name = "panelPage4";
            // 
            // ckMakePermanent
            // 
            resources.ApplyResources(this.ckMakePermanent, "ckMakePermanent");
            this.ckMakePermanent.Name = "ckMakePermanent";
            this.ckMakePermanent.UseVisualStyleBackColor = true;
            this.ckMakePermanent.CheckedChanged += new System.EventHandler(this.ckMakePermanent_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblNoAffectedApplications);
            this.panel1.Controls.Add(this.tlvAffected);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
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
            this.containerListViewColumnHeader2.SortDataType = DotNetLib.Windows.Forms.SortDataType.Integer;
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
            // headerPage4
            // 
            this.headerPage4.BackgroundImage = global::AppsInventory.Properties.Resources._555x66_TopBar;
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
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // RemoveEffects
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.linkTellMeMore);
            this.Controls.Add(this.wizardPage4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveEffects";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.RemoveEffects_Load);
            this.wizardPage4.ResumeLayout(false);
            this.panelPage4.ResumeLayout(false);
            this.panelPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.headerPage4.ResumeLayout(false);
            this.headerPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CommonUtils.Wizard.WizardPage wizardPage4;
        private System.Windows.Forms.Panel panelPage4;
        private System.Windows.Forms.Panel panel1;
        private DotNetLib.Windows.Forms.ContainerListView tlvAffected;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private DotNetLib.Windows.Forms.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel headerPage4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox ckMakePermanent;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.LinkLabel linkTellMeMore;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblNoAffectedApplications;
        private System.Windows.Forms.ImageList imageList1;
    }
}
