namespace ReportCenterWebUI
{
	partial class MainForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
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
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.headerPanel1 = new CommonUtils.HeaderPanel.HeaderPanel();
            this.actionsNavigationPanelExHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.actionLblAboutReportCenter = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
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
            this.panelPageContent.Controls.Add(this.webBrowser);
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
            this.imageList.Images.SetKeyName(1, "icn_hp_dashboards.gif");
            this.imageList.Images.SetKeyName(2, "icn_properties.gif");
            this.imageList.Images.SetKeyName(3, "icn_alerting.gif");
            this.imageList.Images.SetKeyName(4, "icn_logging_and_reporting.gif");
            this.imageList.Images.SetKeyName(5, "icn_users_console.gif");
            this.imageList.Images.SetKeyName(6, "icn_results.gif");
            this.imageList.Images.SetKeyName(7, "icn_reports.gif");
            this.imageList.Images.SetKeyName(8, "icn_rolled_up_logs.gif");
            this.imageList.Images.SetKeyName(9, "icn_message_tracking.gif");
            this.imageList.Images.SetKeyName(10, "icn_shutdown.gif");
            this.imageList.Images.SetKeyName(11, "icn_blocked_traffic_exe.ico");
            this.imageList.Images.SetKeyName(12, "LinkClosed02.gif");
            this.imageList.Images.SetKeyName(13, "icn_more.gif");
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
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
            // MainForm
            // 
            this.Controls.Add(this.headerPanel1);
            this.Name = "MainForm";
            resources.ApplyResources(this, "$this");
            this.SplitterPosition = 269;
            this.Controls.SetChildIndex(this.headerPanel1, 0);
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ImageList imageList;
        private CommonUtils.HeaderPanel.HeaderPanel headerPanel1;
		private System.Windows.Forms.WebBrowser webBrowser;
		private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx actionsNavigationPanelExHelp;
		private LandetroAppFramework.UI.ActionLinkLabel actionLblAboutReportCenter;

	}
}
