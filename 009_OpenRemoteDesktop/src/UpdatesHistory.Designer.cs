namespace OpenRemoteDesktop
{
    partial class UpdatesHistory
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatesHistory));
            this.panelPlaceHolder2 = new System.Windows.Forms.Panel();
            this.navActions = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionDisconnect = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionDisconnectAll = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionLinkLabelRemoteStatus = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.commonTaskNewConnection = new LandetroAppFramework.UI.ActionLinkLabel();
            this.commonTaskDisconnectAll = new LandetroAppFramework.UI.ActionLinkLabel();
            this.panelContentMain = new System.Windows.Forms.Panel();
            this.tcOpenRemoteDesktop = new System.Windows.Forms.TabControl();
            this.tabComputerList = new System.Windows.Forms.TabPage();
            this.pnlComputers = new LandetroAppFramework.UI.BorderedPanel();
            this.pnlPerformScanLV = new System.Windows.Forms.Panel();
            this.lblNewConnectionLV = new System.Windows.Forms.Label();
            this.lblPerformScanLV = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lvComputers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.imglstOperatingSystems = new System.Windows.Forms.ImageList(this.components);
            this.lblComputerListTitle = new System.Windows.Forms.Label();
            this.pnlPerformScan = new System.Windows.Forms.Panel();
            this.lblNewConnection = new System.Windows.Forms.Label();
            this.lblPerformScanNow = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.webBrowserRDCP = new System.Windows.Forms.WebBrowser();
            this.commonTaskNewScheduledScan = new LandetroAppFramework.UI.ActionLinkLabel();
            this.pageHeaderOperations = new gfiappframeworkex.PageHeaderEx();
            this.contextMenuStripRemoteDC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.panelContentMain.SuspendLayout();
            this.tcOpenRemoteDesktop.SuspendLayout();
            this.tabComputerList.SuspendLayout();
            this.pnlComputers.SuspendLayout();
            this.pnlPerformScanLV.SuspendLayout();
            this.pnlPerformScan.SuspendLayout();
            this.contextMenuStripRemoteDC.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.AccessibleDescription = null;
            this.navigationControl.AccessibleName = null;
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.BackgroundImage = null;
            this.navigationControl.Controls.Add(this.navCommonTasks);
            this.navigationControl.Controls.Add(this.panelPlaceHolder2);
            this.navigationControl.Controls.Add(this.navActions);
            this.navigationControl.Font = null;
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.navActions, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder2, 0);
            this.navigationControl.Controls.SetChildIndex(this.navCommonTasks, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.AccessibleDescription = null;
            this.panelPageContent.AccessibleName = null;
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            this.panelPageContent.BackgroundImage = null;
            this.panelPageContent.Controls.Add(this.pageHeaderOperations);
            this.panelPageContent.Controls.Add(this.panelContentMain);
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
            // panelPlaceHolder2
            // 
            this.panelPlaceHolder2.AccessibleDescription = null;
            this.panelPlaceHolder2.AccessibleName = null;
            resources.ApplyResources(this.panelPlaceHolder2, "panelPlaceHolder2");
            this.panelPlaceHolder2.BackgroundImage = null;
            this.panelPlaceHolder2.Font = null;
            this.panelPlaceHolder2.Name = "panelPlaceHolder2";
            // 
            // navActions
            // 
            this.navActions.AccessibleDescription = null;
            this.navActions.AccessibleName = null;
            this.navActions.ActionsList.Add(this.actionDisconnect);
            this.navActions.ActionsList.Add(this.actionDisconnectAll);
            this.navActions.ActionsList.Add(this.actionLinkLabelRemoteStatus);
            resources.ApplyResources(this.navActions, "navActions");
            this.navActions.BackColor = System.Drawing.SystemColors.Window;
            this.navActions.BackgroundImage = null;
            this.navActions.Font = null;
            this.navActions.Name = "navActions";
            // 
            // actionDisconnect
            // 
            this.actionDisconnect.AccessibleDescription = null;
            this.actionDisconnect.AccessibleName = null;
            resources.ApplyResources(this.actionDisconnect, "actionDisconnect");
            this.actionDisconnect.Font = null;
            this.actionDisconnect.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionDisconnect.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionDisconnect.Name = "actionDisconnect";
            this.actionDisconnect.StartsGroup = false;
            this.actionDisconnect.TabStop = true;
            this.actionDisconnect.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionDisconnect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionDisconnect_LinkClicked);
            // 
            // actionDisconnectAll
            // 
            this.actionDisconnectAll.AccessibleDescription = null;
            this.actionDisconnectAll.AccessibleName = null;
            resources.ApplyResources(this.actionDisconnectAll, "actionDisconnectAll");
            this.actionDisconnectAll.Font = null;
            this.actionDisconnectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionDisconnectAll.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionDisconnectAll.Name = "actionDisconnectAll";
            this.actionDisconnectAll.StartsGroup = false;
            this.actionDisconnectAll.TabStop = true;
            this.actionDisconnectAll.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            // 
            // actionLinkLabelRemoteStatus
            // 
            this.actionLinkLabelRemoteStatus.AccessibleDescription = null;
            this.actionLinkLabelRemoteStatus.AccessibleName = null;
            resources.ApplyResources(this.actionLinkLabelRemoteStatus, "actionLinkLabelRemoteStatus");
            this.actionLinkLabelRemoteStatus.Font = null;
            this.actionLinkLabelRemoteStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkLabelRemoteStatus.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelRemoteStatus.Name = "actionLinkLabelRemoteStatus";
            this.actionLinkLabelRemoteStatus.StartsGroup = false;
            this.actionLinkLabelRemoteStatus.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkLabelRemoteStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabelRemoteStatus_LinkClicked);
            // 
            // navCommonTasks
            // 
            this.navCommonTasks.AccessibleDescription = null;
            this.navCommonTasks.AccessibleName = null;
            this.navCommonTasks.ActionsList.Add(this.commonTaskNewConnection);
            this.navCommonTasks.ActionsList.Add(this.commonTaskDisconnectAll);
            resources.ApplyResources(this.navCommonTasks, "navCommonTasks");
            this.navCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            this.navCommonTasks.BackgroundImage = null;
            this.navCommonTasks.Font = null;
            this.navCommonTasks.Name = "navCommonTasks";
            // 
            // commonTaskNewConnection
            // 
            this.commonTaskNewConnection.AccessibleDescription = null;
            this.commonTaskNewConnection.AccessibleName = null;
            resources.ApplyResources(this.commonTaskNewConnection, "commonTaskNewConnection");
            this.commonTaskNewConnection.Font = null;
            this.commonTaskNewConnection.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.commonTaskNewConnection.LinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskNewConnection.Name = "commonTaskNewConnection";
            this.commonTaskNewConnection.StartsGroup = false;
            this.commonTaskNewConnection.TabStop = true;
            this.commonTaskNewConnection.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskNewConnection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.commonTaskNewConnection_LinkClicked);
            // 
            // commonTaskDisconnectAll
            // 
            this.commonTaskDisconnectAll.AccessibleDescription = null;
            this.commonTaskDisconnectAll.AccessibleName = null;
            resources.ApplyResources(this.commonTaskDisconnectAll, "commonTaskDisconnectAll");
            this.commonTaskDisconnectAll.Font = null;
            this.commonTaskDisconnectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.commonTaskDisconnectAll.LinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskDisconnectAll.Name = "commonTaskDisconnectAll";
            this.commonTaskDisconnectAll.StartsGroup = false;
            this.commonTaskDisconnectAll.TabStop = true;
            this.commonTaskDisconnectAll.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskDisconnectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.commonTaskDisconnectAll_LinkClicked);
            // 
            // panelContentMain
            // 
            this.panelContentMain.AccessibleDescription = null;
            this.panelContentMain.AccessibleName = null;
            resources.ApplyResources(this.panelContentMain, "panelContentMain");
            this.panelContentMain.BackgroundImage = null;
            this.panelContentMain.Controls.Add(this.tcOpenRemoteDesktop);
            this.panelContentMain.Controls.Add(this.pnlPerformScan);
            this.panelContentMain.Controls.Add(this.webBrowserRDCP);
            this.panelContentMain.Font = null;
            this.panelContentMain.Name = "panelContentMain";
            // 
            // tcOpenRemoteDesktop
            // 
            this.tcOpenRemoteDesktop.AccessibleDescription = null;
            this.tcOpenRemoteDesktop.AccessibleName = null;
            resources.ApplyResources(this.tcOpenRemoteDesktop, "tcOpenRemoteDesktop");
            this.tcOpenRemoteDesktop.BackgroundImage = null;
            this.tcOpenRemoteDesktop.Controls.Add(this.tabComputerList);
            this.tcOpenRemoteDesktop.Font = null;
            this.tcOpenRemoteDesktop.Name = "tcOpenRemoteDesktop";
            this.tcOpenRemoteDesktop.SelectedIndex = 0;
            this.tcOpenRemoteDesktop.SelectedIndexChanged += new System.EventHandler(this.tcOpenRemoteDesktop_SelectedIndexChanged);
            // 
            // tabComputerList
            // 
            this.tabComputerList.AccessibleDescription = null;
            this.tabComputerList.AccessibleName = null;
            resources.ApplyResources(this.tabComputerList, "tabComputerList");
            this.tabComputerList.BackgroundImage = null;
            this.tabComputerList.Controls.Add(this.pnlComputers);
            this.tabComputerList.Font = null;
            this.tabComputerList.Name = "tabComputerList";
            this.tabComputerList.UseVisualStyleBackColor = true;
            // 
            // pnlComputers
            // 
            this.pnlComputers.AccessibleDescription = null;
            this.pnlComputers.AccessibleName = null;
            resources.ApplyResources(this.pnlComputers, "pnlComputers");
            this.pnlComputers.BackColor = System.Drawing.SystemColors.Window;
            this.pnlComputers.BackgroundImage = null;
            this.pnlComputers.Border = LandetroAppFramework.UI.BorderType.None;
            this.pnlComputers.Controls.Add(this.pnlPerformScanLV);
            this.pnlComputers.Controls.Add(this.lvComputers);
            this.pnlComputers.Controls.Add(this.lblComputerListTitle);
            this.pnlComputers.Font = null;
            this.pnlComputers.Name = "pnlComputers";
            // 
            // pnlPerformScanLV
            // 
            this.pnlPerformScanLV.AccessibleDescription = null;
            this.pnlPerformScanLV.AccessibleName = null;
            resources.ApplyResources(this.pnlPerformScanLV, "pnlPerformScanLV");
            this.pnlPerformScanLV.BackgroundImage = null;
            this.pnlPerformScanLV.Controls.Add(this.lblNewConnectionLV);
            this.pnlPerformScanLV.Controls.Add(this.lblPerformScanLV);
            this.pnlPerformScanLV.Controls.Add(this.label5);
            this.pnlPerformScanLV.Controls.Add(this.label6);
            this.pnlPerformScanLV.Font = null;
            this.pnlPerformScanLV.Name = "pnlPerformScanLV";
            // 
            // lblNewConnectionLV
            // 
            this.lblNewConnectionLV.AccessibleDescription = null;
            this.lblNewConnectionLV.AccessibleName = null;
            resources.ApplyResources(this.lblNewConnectionLV, "lblNewConnectionLV");
            this.lblNewConnectionLV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNewConnectionLV.ForeColor = System.Drawing.Color.Blue;
            this.lblNewConnectionLV.Name = "lblNewConnectionLV";
            this.lblNewConnectionLV.Click += new System.EventHandler(this.lblNewConnection_Click);
            // 
            // lblPerformScanLV
            // 
            this.lblPerformScanLV.AccessibleDescription = null;
            this.lblPerformScanLV.AccessibleName = null;
            resources.ApplyResources(this.lblPerformScanLV, "lblPerformScanLV");
            this.lblPerformScanLV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPerformScanLV.ForeColor = System.Drawing.Color.Blue;
            this.lblPerformScanLV.Name = "lblPerformScanLV";
            this.lblPerformScanLV.Click += new System.EventHandler(this.lblPerformScanNow_Click);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label6.Name = "label6";
            // 
            // lvComputers
            // 
            this.lvComputers.AccessibleDescription = null;
            this.lvComputers.AccessibleName = null;
            resources.ApplyResources(this.lvComputers, "lvComputers");
            this.lvComputers.BackgroundImage = null;
            this.lvComputers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvComputers.Font = null;
            this.lvComputers.FullRowSelect = true;
            this.lvComputers.MultiSelect = false;
            this.lvComputers.Name = "lvComputers";
            this.lvComputers.SmallImageList = this.imglstOperatingSystems;
            this.lvComputers.UseCompatibleStateImageBehavior = false;
            this.lvComputers.View = System.Windows.Forms.View.Details;
            this.lvComputers.SelectedIndexChanged += new System.EventHandler(this.lvComputers_SelectedIndexChanged);
            this.lvComputers.DoubleClick += new System.EventHandler(this.lvComputers_DoubleClick);
            this.lvComputers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvComputers_ColumnClick);
            this.lvComputers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvComputers_KeyUp);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // imglstOperatingSystems
            // 
            this.imglstOperatingSystems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstOperatingSystems.ImageStream")));
            this.imglstOperatingSystems.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstOperatingSystems.Images.SetKeyName(0, "1.gif");
            this.imglstOperatingSystems.Images.SetKeyName(1, "2.gif");
            this.imglstOperatingSystems.Images.SetKeyName(2, "3.gif");
            this.imglstOperatingSystems.Images.SetKeyName(3, "4.gif");
            this.imglstOperatingSystems.Images.SetKeyName(4, "5.gif");
            this.imglstOperatingSystems.Images.SetKeyName(5, "6.gif");
            this.imglstOperatingSystems.Images.SetKeyName(6, "7.gif");
            this.imglstOperatingSystems.Images.SetKeyName(7, "8.gif");
            this.imglstOperatingSystems.Images.SetKeyName(8, "9.gif");
            this.imglstOperatingSystems.Images.SetKeyName(9, "upArrow.gif");
            this.imglstOperatingSystems.Images.SetKeyName(10, "downArrow.gif");
            this.imglstOperatingSystems.Images.SetKeyName(11, "oswindows7.gif");
            // 
            // lblComputerListTitle
            // 
            this.lblComputerListTitle.AccessibleDescription = null;
            this.lblComputerListTitle.AccessibleName = null;
            resources.ApplyResources(this.lblComputerListTitle, "lblComputerListTitle");
            this.lblComputerListTitle.Font = null;
            this.lblComputerListTitle.Name = "lblComputerListTitle";
            // 
            // pnlPerformScan
            // 
            this.pnlPerformScan.AccessibleDescription = null;
            this.pnlPerformScan.AccessibleName = null;
            resources.ApplyResources(this.pnlPerformScan, "pnlPerformScan");
            this.pnlPerformScan.BackgroundImage = null;
            this.pnlPerformScan.Controls.Add(this.lblNewConnection);
            this.pnlPerformScan.Controls.Add(this.lblPerformScanNow);
            this.pnlPerformScan.Controls.Add(this.label2);
            this.pnlPerformScan.Controls.Add(this.label1);
            this.pnlPerformScan.Font = null;
            this.pnlPerformScan.Name = "pnlPerformScan";
            // 
            // lblNewConnection
            // 
            this.lblNewConnection.AccessibleDescription = null;
            this.lblNewConnection.AccessibleName = null;
            resources.ApplyResources(this.lblNewConnection, "lblNewConnection");
            this.lblNewConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNewConnection.ForeColor = System.Drawing.Color.Blue;
            this.lblNewConnection.Name = "lblNewConnection";
            this.lblNewConnection.Click += new System.EventHandler(this.lblNewConnection_Click);
            // 
            // lblPerformScanNow
            // 
            this.lblPerformScanNow.AccessibleDescription = null;
            this.lblPerformScanNow.AccessibleName = null;
            resources.ApplyResources(this.lblPerformScanNow, "lblPerformScanNow");
            this.lblPerformScanNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPerformScanNow.ForeColor = System.Drawing.Color.Blue;
            this.lblPerformScanNow.Name = "lblPerformScanNow";
            this.lblPerformScanNow.Click += new System.EventHandler(this.lblPerformScanNow_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Name = "label1";
            // 
            // webBrowserRDCP
            // 
            this.webBrowserRDCP.AccessibleDescription = null;
            this.webBrowserRDCP.AccessibleName = null;
            this.webBrowserRDCP.AllowNavigation = false;
            this.webBrowserRDCP.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowserRDCP, "webBrowserRDCP");
            this.webBrowserRDCP.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserRDCP.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserRDCP.Name = "webBrowserRDCP";
            this.webBrowserRDCP.ScrollBarsEnabled = false;
            this.webBrowserRDCP.WebBrowserShortcutsEnabled = false;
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
            // pageHeaderOperations
            // 
            this.pageHeaderOperations.AccessibleDescription = null;
            this.pageHeaderOperations.AccessibleName = null;
            resources.ApplyResources(this.pageHeaderOperations, "pageHeaderOperations");
            this.pageHeaderOperations.BackColor = System.Drawing.Color.Transparent;
            this.pageHeaderOperations.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pageHeaderOperations.Font = null;
            this.pageHeaderOperations.ImageMain = ((System.Drawing.Bitmap)(resources.GetObject("pageHeaderOperations.ImageMain")));
            this.pageHeaderOperations.MinimumSize = new System.Drawing.Size(100, 55);
            this.pageHeaderOperations.Name = "pageHeaderOperations";
            this.pageHeaderOperations.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pageHeaderOperations.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            // 
            // contextMenuStripRemoteDC
            // 
            this.contextMenuStripRemoteDC.AccessibleDescription = null;
            this.contextMenuStripRemoteDC.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStripRemoteDC, "contextMenuStripRemoteDC");
            this.contextMenuStripRemoteDC.BackgroundImage = null;
            this.contextMenuStripRemoteDC.Font = null;
            this.contextMenuStripRemoteDC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newConnectionToolStripMenuItem,
            this.disconnectAllToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.remoteStatusToolStripMenuItem});
            this.contextMenuStripRemoteDC.Name = "contextMenuStripRemoteDC";
            // 
            // newConnectionToolStripMenuItem
            // 
            this.newConnectionToolStripMenuItem.AccessibleDescription = null;
            this.newConnectionToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.newConnectionToolStripMenuItem, "newConnectionToolStripMenuItem");
            this.newConnectionToolStripMenuItem.BackgroundImage = null;
            this.newConnectionToolStripMenuItem.Name = "newConnectionToolStripMenuItem";
            this.newConnectionToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.newConnectionToolStripMenuItem.Click += new System.EventHandler(this.newConnectionToolStripMenuItem_Click);
            // 
            // disconnectAllToolStripMenuItem
            // 
            this.disconnectAllToolStripMenuItem.AccessibleDescription = null;
            this.disconnectAllToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.disconnectAllToolStripMenuItem, "disconnectAllToolStripMenuItem");
            this.disconnectAllToolStripMenuItem.BackgroundImage = null;
            this.disconnectAllToolStripMenuItem.Name = "disconnectAllToolStripMenuItem";
            this.disconnectAllToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.disconnectAllToolStripMenuItem.Click += new System.EventHandler(this.disconnectAllToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.AccessibleDescription = null;
            this.disconnectToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.disconnectToolStripMenuItem, "disconnectToolStripMenuItem");
            this.disconnectToolStripMenuItem.BackgroundImage = null;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // remoteStatusToolStripMenuItem
            // 
            this.remoteStatusToolStripMenuItem.AccessibleDescription = null;
            this.remoteStatusToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.remoteStatusToolStripMenuItem, "remoteStatusToolStripMenuItem");
            this.remoteStatusToolStripMenuItem.BackgroundImage = null;
            this.remoteStatusToolStripMenuItem.Name = "remoteStatusToolStripMenuItem";
            this.remoteStatusToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.remoteStatusToolStripMenuItem.Click += new System.EventHandler(this.remoteStatusToolStripMenuItem_Click);
            // 
            // UpdatesHistory
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Caption = "Scheduled Scans Operations";
            this.ContextMenuStrip = this.contextMenuStripRemoteDC;
            this.Font = null;
            this.ID = "idOperationsDeploy";
            this.Name = "UpdatesHistory";
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelContentMain.ResumeLayout(false);
            this.tcOpenRemoteDesktop.ResumeLayout(false);
            this.tabComputerList.ResumeLayout(false);
            this.pnlComputers.ResumeLayout(false);
            this.pnlComputers.PerformLayout();
            this.pnlPerformScanLV.ResumeLayout(false);
            this.pnlPerformScanLV.PerformLayout();
            this.pnlPerformScan.ResumeLayout(false);
            this.pnlPerformScan.PerformLayout();
            this.contextMenuStripRemoteDC.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelPlaceHolder2;
        private LandetroAppFramework.UI.ActionsNavigationPanel navActions;
        private LandetroAppFramework.UI.ActionsNavigationPanel navCommonTasks;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskNewConnection;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskDisconnectAll;
        private System.Windows.Forms.Panel panelContentMain;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskNewScheduledScan;
        private LandetroAppFramework.UI.ActionLinkLabel actionDisconnect;
        private LandetroAppFramework.UI.ActionLinkLabel actionDisconnectAll;
        private System.Windows.Forms.TabControl tcOpenRemoteDesktop;
        private gfiappframeworkex.PageHeaderEx pageHeaderOperations;
        private System.Windows.Forms.WebBrowser webBrowserRDCP;
        private System.Windows.Forms.Panel pnlPerformScan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNewConnection;
        private System.Windows.Forms.Label lblPerformScanNow;
        private System.Windows.Forms.TabPage tabComputerList;
        private LandetroAppFramework.UI.BorderedPanel pnlComputers;
        public System.Windows.Forms.ListView lvComputers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label lblComputerListTitle;
        private System.Windows.Forms.ImageList imglstOperatingSystems;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private LandetroAppFramework.UI.ActionLinkLabel actionLinkLabelRemoteStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRemoteDC;
        private System.Windows.Forms.ToolStripMenuItem newConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteStatusToolStripMenuItem;
        private System.Windows.Forms.Panel pnlPerformScanLV;
        private System.Windows.Forms.Label lblNewConnectionLV;
        private System.Windows.Forms.Label lblPerformScanLV;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
