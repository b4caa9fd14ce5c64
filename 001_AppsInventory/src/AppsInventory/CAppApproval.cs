/*
 * Shows one list that merges applications found in scan results with applications that profiles
 * name, and lets the user add, configure, remove and search them. InitialDBCheck rebuilds listApps
 * from the scan query and listProfs from profiles that enumerate installed applications, then
 * merges each profile's configured entries, sorts, and pushes unauthorized profiles from profile
 * entries down to the detected rows they match. The list view is virtual: it asks for text, image,
 * color and font by row index into listApps, so listApps order is the display order and
 * VirtualListSize must be reset after every rebuild. Add, configure and remove go through dialogs,
 * write to appsConfig, rebuild everything and then reselect the row recorded in appToBeSelected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LandetroAppFramework;
using Utils;
using CRMIMODULELib;
using CommonUtils;
using NorveRio;
using LsapiDotnet;
using StatisticsUI;
using gfiappframeworkex;

namespace AppsInventory
{
    [PagePartAttribute]
    public class CAppApproval : LandetroAppFramework.UI.PageControl
    {
        /// <summary>
        /// Owns the context menus and the image list created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LandetroAppFramework.UI.ActionsNavigationPanel navActions;
        private System.Windows.Forms.Panel panelContentMain;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskNewScheduledScan;
        private System.Windows.Forms.ImageList imageListMain;
        private gfiappframeworkex.PageHeaderEx pageHeaderApplications;
        private System.Windows.Forms.Panel panelMoreInfo;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        /// <summary>
        /// Virtual list: it stores no items, and row i is always drawn from listApps[i] through the
        /// Query* handlers.
        /// </summary>
        private CommonUtils.VirtualListView listViewApps;

        /// <summary>
        /// Merged rows. Rows loaded from scan results carry IconsIndices.DetectedApps, rows from
        /// profile configuration carry PofileApps, and a detected row that also appears in
        /// configuration is promoted to PofileApps with merged set. The list is cleared and
        /// refilled on each InitialDBCheck, so any object taken from it earlier is no longer in it
        /// afterwards.
        /// </summary>
        public List<TAppItem> listApps = new List<TAppItem>();
        /// <summary>
        /// Holds only profiles with application enumeration enabled. Lookups build a fresh
        /// TDbProfile from a name and call IndexOf, so they find a profile only if TDbProfile
        /// equality compares what that constructor sets.
        /// </summary>
        public List<TDbProfile> listProfs = new List<TDbProfile>();

        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.ColumnHeader columnPublisher;
        private System.Windows.Forms.ColumnHeader columnUnauthorized;

        /// <summary>
        /// ComparerForApps negates its column result when this is false; the grouping by iind is
        /// not negated.
        /// </summary>
        private bool sortCriteriaIsAscending = true;
        /// <summary>
        /// Row index that AppApplicationAsUnauthorizedToProfile and
        /// AppApplicationAsAuthorizedToProfile index listApps with, so it must hold a valid row
        /// before either runs; MouseDown sets it to -1 when a click misses the Unauthorized column.
        /// </summary>
        private int openedProfilesForItem = -1;
        /// <summary>
        /// Row of the last search hit or of the current selection; FindText starts at the row after
        /// it, and -1 means start at the top with no wrap.
        /// </summary>
        private int lastFindIndex = -1;
        private LandetroAppFramework.UI.ActionsNavigationPanel navCommonTasks;
        private LandetroAppFramework.UI.ActionLinkLabel actionRemove;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskAddApplication;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskGoToAutoUninstall;
        private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx navHelp;
        private LandetroAppFramework.UI.ActionLinkLabel helpAutoUninstallApplications;
        private System.Windows.Forms.ContextMenuStrip contextMenuNode;
        private System.Windows.Forms.ToolStripMenuItem mniAddANewApplication;
        private System.Windows.Forms.ToolStripMenuItem mniValidateApplicationsForAutoUninstall;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Label lblFindApp;
        private LandetroAppFramework.UI.ActionLinkLabel actionConfigure;
        private System.Windows.Forms.ContextMenuStrip contextMenuInventory;
        private System.Windows.Forms.ToolStripMenuItem mniAddApp;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mniConfigureApp;
        private System.Windows.Forms.ToolStripMenuItem mniRemoveApp;
        private LandetroAppFramework.UI.ActionLinkLabel actionAppsInventory;

        /// <summary>
        /// Shared configuration object: GetUnauthorizedAppsFromDatabase connects it, and add,
        /// remove and inheritance checks reuse it. Each AddApplicationByProfile call is followed by
        /// SetCurrentApplication* calls, which rely on the entry just added being the current one.
        /// </summary>
        private ApplicationsConfig appsConfig = new ApplicationsConfigClass();
        private IgnoredApplicationsConfig ignoreConfig = new IgnoredApplicationsConfigClass();

        private AutoLinkLabel linkLblInfoValidation;
        /// <summary>
        /// Never assigned a value here, so it starts as the zero value of ColumnsIndices; the
        /// constructor marks that column's header as sorted ascending.
        /// </summary>
        private ColumnsIndices sortColumn;
        /// <summary>
        /// Detached copy holding only name, publisher and version of the row to reselect after a
        /// rebuild. SelectAppToBeSelected finds it with IndexOf, so it is found only if TAppItem
        /// equality compares those values, because the rebuilt list holds new objects.
        /// </summary>
        private TAppItem appToBeSelected = null;

        /// <summary>
        /// Disposes the components container before the base control tears down the rest.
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
        /// Creates every control, applies localized resources and wires each event handler used
        /// below. Image list slots 2 and 3 hold the up and down arrows used as sort markers in the
        /// column headers. Because QueryItemImage returns the numeric iind as an image index,
        /// IconsIndices values must line up with slots in imageListMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAppApproval));
            this.navActions = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionConfigure = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionRemove = new LandetroAppFramework.UI.ActionLinkLabel();
            this.panelContentMain = new System.Windows.Forms.Panel();
            this.linkLblInfoValidation = new CommonUtils.AutoLinkLabel();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.lblFindApp = new System.Windows.Forms.Label();
            this.listViewApps = new CommonUtils.VirtualListView();
            this.columnName = new System.Windows.Forms.ColumnHeader((int)(resources.GetObject("listViewApps.Columns")));
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.columnPublisher = new System.Windows.Forms.ColumnHeader();
            this.columnUnauthorized = new System.Windows.Forms.ColumnHeader();
            this.contextMenuInventory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniAddApp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniConfigureApp = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRemoveApp = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panelMoreInfo = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.commonTaskNewScheduledScan = new LandetroAppFramework.UI.ActionLinkLabel();
            this.pageHeaderApplications = new gfiappframeworkex.PageHeaderEx();
            this.navCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.commonTaskAddApplication = new LandetroAppFramework.UI.ActionLinkLabel();
            this.commonTaskGoToAutoUninstall = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.actionAppsInventory = new LandetroAppFramework.UI.ActionLinkLabel();
            this.helpAutoUninstallApplications = new LandetroAppFramework.UI.ActionLinkLabel();
            this.contextMenuNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniAddANewApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.mniValidateApplicationsForAutoUninstall = new System.Windows.Forms.ToolStripMenuItem();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.panelContentMain.SuspendLayout();
            this.contextMenuInventory.SuspendLayout();
            this.panelMoreInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.contextMenuNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.Controls.Add(this.navCommonTasks);
            this.navigationControl.Controls.Add(this.navActions);
            this.navigationControl.Controls.Add(this.navHelp);
            this.navigationControl.Controls.SetChildIndex(this.navHelp, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.navActions, 0);
            this.navigationControl.Controls.SetChildIndex(this.navCommonTasks, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.Controls.Add(this.panelContentMain);
            this.panelPageContent.Controls.Add(this.pageHeaderApplications);
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            this.panelPageContent.Resize += new System.EventHandler(this.panelPageContent_Resize);
            // 
            // panelPlaceHolder
            // 
            resources.ApplyResources(this.panelPlaceHolder, "panelPlaceHolder");
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, "splitter");
            // 
            // navActions
            // 
            this.navActions.ActionsList.Add(this.actionConfigure);
            this.navActions.ActionsList.Add(this.actionRemove);
            this.navActions.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navActions, "navActions");
            this.navActions.Name = "navActions";
            // 
            // actionConfigure
            // 
            resources.ApplyResources(this.actionConfigure, "actionConfigure");
            this.actionConfigure.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionConfigure.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionConfigure.Name = "actionConfigure";
            this.actionConfigure.StartsGroup = false;
            this.actionConfigure.TabStop = true;
            this.actionConfigure.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionConfigure.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionConfigure_LinkClicked);
            // 
            // actionRemove
            // 
            resources.ApplyResources(this.actionRemove, "actionRemove");
            this.actionRemove.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionRemove.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionRemove.Name = "actionRemove";
            this.actionRemove.StartsGroup = false;
            this.actionRemove.TabStop = true;
            this.actionRemove.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionRemove_LinkClicked);
            // 
            // panelContentMain
            // 
            this.panelContentMain.Controls.Add(this.linkLblInfoValidation);
            this.panelContentMain.Controls.Add(this.btnConfigure);
            this.panelContentMain.Controls.Add(this.btnFind);
            this.panelContentMain.Controls.Add(this.textBoxFind);
            this.panelContentMain.Controls.Add(this.lblFindApp);
            this.panelContentMain.Controls.Add(this.listViewApps);
            this.panelContentMain.Controls.Add(this.btnRemove);
            this.panelContentMain.Controls.Add(this.btnAdd);
            this.panelContentMain.Controls.Add(this.panelMoreInfo);
            resources.ApplyResources(this.panelContentMain, "panelContentMain");
            this.panelContentMain.Name = "panelContentMain";
            // 
            // linkLblInfoValidation
            // 
            resources.ApplyResources(this.linkLblInfoValidation, "linkLblInfoValidation");
            this.linkLblInfoValidation.AutoEllipsis = true;
            this.linkLblInfoValidation.Name = "linkLblInfoValidation";
            this.linkLblInfoValidation.TabStop = true;
            this.linkLblInfoValidation.UseCompatibleTextRendering = true;
            this.linkLblInfoValidation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblInfoValidation_LinkClicked);
            // 
            // btnConfigure
            // 
            resources.ApplyResources(this.btnConfigure, "btnConfigure");
            this.btnConfigure.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFind.Name = "btnFind";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // textBoxFind
            // 
            resources.ApplyResources(this.textBoxFind, "textBoxFind");
            this.textBoxFind.MaximumSize = new System.Drawing.Size(130, 0);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
            this.textBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFind_KeyDown);
            // 
            // lblFindApp
            // 
            resources.ApplyResources(this.lblFindApp, "lblFindApp");
            this.lblFindApp.Name = "lblFindApp";
            // 
            // listViewApps
            // 
            resources.ApplyResources(this.listViewApps, "listViewApps");
            this.listViewApps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnVersion,
            this.columnPublisher,
            this.columnUnauthorized});
            this.listViewApps.ContextMenuStrip = this.contextMenuInventory;
            this.listViewApps.FullRowSelect = true;
            this.listViewApps.MultiSelect = false;
            this.listViewApps.Name = "listViewApps";
            this.listViewApps.SmallImageList = this.imageListMain;
            this.listViewApps.UseCompatibleStateImageBehavior = false;
            this.listViewApps.View = System.Windows.Forms.View.Details;
            this.listViewApps.VirtualMode = true;
            this.listViewApps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewApps_KeyDown);
            this.listViewApps.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewApps_MouseDoubleClick);
            this.listViewApps.QueryItemImage += new CommonUtils.QueryItemImageHandler(this.listViewApps_QueryItemImage);
            this.listViewApps.QueryItemText += new CommonUtils.QueryItemTextHandler(this.listViewApps_QueryItemText);
            this.listViewApps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewApps_MouseDown);
            this.listViewApps.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewApps_ColumnClick);
            this.listViewApps.SelectedIndexChanged += new System.EventHandler(this.listViewApps_SelectedIndexChanged);
            this.listViewApps.QueryItemFontStyle += new CommonUtils.QueryItemFontStyleHandler(this.listViewApps_QueryItemFontStyle);
            this.listViewApps.QueryItemColor += new CommonUtils.QueryItemColorHandler(this.listViewApps_QueryItemColor);
            this.listViewApps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listViewApps_MouseMove);
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // columnVersion
            // 
            resources.ApplyResources(this.columnVersion, "columnVersion");
            // 
            // columnPublisher
            // 
            resources.ApplyResources(this.columnPublisher, "columnPublisher");
            // 
            // columnUnauthorized
            // 
            resources.ApplyResources(this.columnUnauthorized, "columnUnauthorized");
            // 
            // contextMenuInventory
            // 
            this.contextMenuInventory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniAddApp,
            this.toolStripMenuItem1,
            this.mniConfigureApp,
            this.mniRemoveApp});
            this.contextMenuInventory.Name = "contextMenuInventory";
            resources.ApplyResources(this.contextMenuInventory, "contextMenuInventory");
            this.contextMenuInventory.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuInventory_Opening);
            // 
            // mniAddApp
            // 
            this.mniAddApp.Name = "mniAddApp";
            resources.ApplyResources(this.mniAddApp, "mniAddApp");
            this.mniAddApp.Click += new System.EventHandler(this.mniAddApp_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mniConfigureApp
            // 
            this.mniConfigureApp.Name = "mniConfigureApp";
            resources.ApplyResources(this.mniConfigureApp, "mniConfigureApp");
            this.mniConfigureApp.Click += new System.EventHandler(this.mniConfigureApp_Click);
            // 
            // mniRemoveApp
            // 
            this.mniRemoveApp.Name = "mniRemoveApp";
            resources.ApplyResources(this.mniRemoveApp, "mniRemoveApp");
            this.mniRemoveApp.Click += new System.EventHandler(this.mniRemoveApp_Click);
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "7_16x16_16m.ico");
            this.imageListMain.Images.SetKeyName(1, "10_16x16_16m.ico");
            this.imageListMain.Images.SetKeyName(2, "upArrow.ico");
            this.imageListMain.Images.SetKeyName(3, "downArrow.ico");
            this.imageListMain.Images.SetKeyName(4, "Select Profiles.bmp");
            this.imageListMain.Images.SetKeyName(5, "Select Profiles Pushed.bmp");
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelMoreInfo
            // 
            resources.ApplyResources(this.panelMoreInfo, "panelMoreInfo");
            this.panelMoreInfo.BackColor = System.Drawing.SystemColors.Info;
            this.panelMoreInfo.Controls.Add(this.labelInfo);
            this.panelMoreInfo.Controls.Add(this.pictureBoxInfo);
            this.panelMoreInfo.Name = "panelMoreInfo";
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.ErrorImage = null;
            this.pictureBoxInfo.Image = global::AppsInventory.Properties.Resources.GenericInfo_16x16;
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.InitialImage = null;
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            // 
            // commonTaskNewScheduledScan
            // 
            resources.ApplyResources(this.commonTaskNewScheduledScan, "commonTaskNewScheduledScan");
            this.commonTaskNewScheduledScan.Name = "commonTaskNewScheduledScan";
            this.commonTaskNewScheduledScan.StartsGroup = false;
            // 
            // pageHeaderApplications
            // 
            this.pageHeaderApplications.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pageHeaderApplications, "pageHeaderApplications");
            this.pageHeaderApplications.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pageHeaderApplications.ImageMain = global::AppsInventory.Properties.Resources.ApplicationsInventory48x48;
            this.pageHeaderApplications.MinimumSize = new System.Drawing.Size(100, 50);
            this.pageHeaderApplications.Name = "pageHeaderApplications";
            this.pageHeaderApplications.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pageHeaderApplications.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            // 
            // navCommonTasks
            // 
            this.navCommonTasks.ActionsList.Add(this.commonTaskAddApplication);
            this.navCommonTasks.ActionsList.Add(this.commonTaskGoToAutoUninstall);
            this.navCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navCommonTasks, "navCommonTasks");
            this.navCommonTasks.Name = "navCommonTasks";
            // 
            // commonTaskAddApplication
            // 
            resources.ApplyResources(this.commonTaskAddApplication, "commonTaskAddApplication");
            this.commonTaskAddApplication.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.commonTaskAddApplication.LinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskAddApplication.Name = "commonTaskAddApplication";
            this.commonTaskAddApplication.StartsGroup = false;
            this.commonTaskAddApplication.TabStop = true;
            this.commonTaskAddApplication.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskAddApplication.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.commonTaskAddApplication_LinkClicked);
            // 
            // commonTaskGoToAutoUninstall
            // 
            resources.ApplyResources(this.commonTaskGoToAutoUninstall, "commonTaskGoToAutoUninstall");
            this.commonTaskGoToAutoUninstall.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.commonTaskGoToAutoUninstall.LinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskGoToAutoUninstall.Name = "commonTaskGoToAutoUninstall";
            this.commonTaskGoToAutoUninstall.StartsGroup = false;
            this.commonTaskGoToAutoUninstall.TabStop = true;
            this.commonTaskGoToAutoUninstall.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskGoToAutoUninstall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabel1_LinkClicked);
            // 
            // navHelp
            // 
            this.navHelp.ActionsList.Add(this.actionAppsInventory);
            this.navHelp.ActionsList.Add(this.helpAutoUninstallApplications);
            this.navHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navHelp, "navHelp");
            this.navHelp.Image = ((System.Drawing.Image)(resources.GetObject("navHelp.Image")));
            this.navHelp.Name = "navHelp";
            // 
            // actionAppsInventory
            // 
            resources.ApplyResources(this.actionAppsInventory, "actionAppsInventory");
            this.actionAppsInventory.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionAppsInventory.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionAppsInventory.Name = "actionAppsInventory";
            this.actionAppsInventory.StartsGroup = false;
            this.actionAppsInventory.TabStop = true;
            this.actionAppsInventory.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionAppsInventory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionAppsInventory_LinkClicked);
            // 
            // helpAutoUninstallApplications
            // 
            resources.ApplyResources(this.helpAutoUninstallApplications, "helpAutoUninstallApplications");
            this.helpAutoUninstallApplications.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpAutoUninstallApplications.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoUninstallApplications.Name = "helpAutoUninstallApplications";
            this.helpAutoUninstallApplications.StartsGroup = false;
            this.helpAutoUninstallApplications.TabStop = true;
            this.helpAutoUninstallApplications.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoUninstallApplications.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpAutoUninstallApplications_LinkClicked);
            // 
            // contextMenuNode
            // 
            this.contextMenuNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniAddANewApplication,
            this.mniValidateApplicationsForAutoUninstall});
            this.contextMenuNode.Name = "contextMenuNode";
            resources.ApplyResources(this.contextMenuNode, "contextMenuNode");
            this.contextMenuNode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuNode_Opening);
            // 
            // mniAddANewApplication
            // 
            this.mniAddANewApplication.Name = "mniAddANewApplication";
            resources.ApplyResources(this.mniAddANewApplication, "mniAddANewApplication");
            this.mniAddANewApplication.Click += new System.EventHandler(this.mniAddANewApplication_Click);
            // 
            // mniValidateApplicationsForAutoUninstall
            // 
            this.mniValidateApplicationsForAutoUninstall.Name = "mniValidateApplicationsForAutoUninstall";
            resources.ApplyResources(this.mniValidateApplicationsForAutoUninstall, "mniValidateApplicationsForAutoUninstall");
            this.mniValidateApplicationsForAutoUninstall.Click += new System.EventHandler(this.mniValidateApplicationsForAutoUninstall_Click);
            // 
            // CAppApproval
            // 
            this.Caption = "Scheduled Scans Operations";
            this.ID = "idOperationsDeploy";
            this.Name = "CAppApproval";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelContentMain.ResumeLayout(false);
            this.panelContentMain.PerformLayout();
            this.contextMenuInventory.ResumeLayout(false);
            this.panelMoreInfo.ResumeLayout(false);
            this.panelMoreInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.contextMenuNode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent runs first because every later step touches controls it creates.
        /// FixChineseStrings then fits the search box next to its label, the page background gets
        /// contextMenuNode (the list keeps contextMenuInventory), InitialDBCheck loads data, and
        /// the sort column header gets the ascending arrow in slot 2.
        /// </summary>
        public CAppApproval()
        {
            InitializeComponent();
            GFILog.InitializeLogging(Commons.MODULE_NAME, "configtools");
            FixChineseStrings();
            ListViewUtils.Initialize(listViewApps, imageListMain);
            ContextMenuStrip = contextMenuNode;
            InitialDBCheck();
            ListViewUtils.SetHeaderImage(listViewApps.Columns[(int)sortColumn], 2);
        }

        /// <summary>
        /// Lays out the bottom controls for the edition on every page selection. The lite edition
        /// hides the auto-uninstall links, menu item, info panel and validation link, and uses the
        /// space they free. Example: panel height 400, panelMoreInfo.Top 340 and listViewApps.Top
        /// 10 give reducedSize 60, buttons at 311 and list height 295 in the full edition, and
        /// buttons at 371 and list height 355 in lite.
        /// </summary>
        private void SetLayoutAccordingToEdition()
        {
            bool isLite = false;
            // isLite starts false and is passed by reference for the licensing call to set.
            Licensing.IsLiteFlagOn(ref isLite);
            // Height of the strip from the info panel's top to the panel's bottom. The info panel
            // is not moved here, so this value stays the same on repeated calls.
            int reducedSize = panelContentMain.Height - panelMoreInfo.Top;

            int btnBottomReducedY = panelContentMain.Height - reducedSize - 29;
            int btnBottomY = panelContentMain.Height - 29;

            int reducedDataGridSize = panelContentMain.Height - listViewApps.Top - reducedSize - 35;
            int dataGridSize = panelContentMain.Height - listViewApps.Top - 35;


            if (isLite)
            {
                commonTaskGoToAutoUninstall.Visible = false;
                helpAutoUninstallApplications.Visible = false;

                panelMoreInfo.Visible = false;
                linkLblInfoValidation.Visible = false;

                lblFindApp.Top = btnBottomY;
                textBoxFind.Top = btnBottomY;
                btnFind.Top = btnBottomY;

                btnAdd.Top = btnBottomY;
                btnConfigure.Top = btnBottomY;
                btnRemove.Top = btnBottomY;

                listViewApps.Height = dataGridSize;

                mniValidateApplicationsForAutoUninstall.Visible = false;
            }
            else
            {
                commonTaskGoToAutoUninstall.Visible = true;
                helpAutoUninstallApplications.Visible = true;

                panelMoreInfo.Visible = true;
                linkLblInfoValidation.Visible = true;

                lblFindApp.Top = btnBottomReducedY;
                textBoxFind.Top = btnBottomReducedY;
                btnFind.Top = btnBottomReducedY;

                btnAdd.Top = btnBottomReducedY;
                btnConfigure.Top = btnBottomReducedY;
                btnRemove.Top = btnBottomReducedY;

                listViewApps.Height = reducedDataGridSize;

                mniValidateApplicationsForAutoUninstall.Visible = true;
            }
        }

        /// <summary>
        /// Orders rows by iind first, highest numeric value first, and returns that result
        /// unchanged so the groups keep their order in either sort direction. Inside a group it
        /// compares the chosen column, then breaks ties by version when sorting by name, or by name
        /// otherwise. Example by name, ascending: "Alpha" 1.0 against "Alpha" 2.0 ties on name, the
        /// versions give -1, and descending makes it 1. Versions compare as strings, so "10.0"
        /// sorts before "9.0".
        /// </summary>
        private int ComparerForApps(TAppItem app1, TAppItem app2)
        {
            int result = 0;
            try
            {
                result = ((int)app2.iind).CompareTo((int)app1.iind);
                if (result != 0)
                {
                    return result;
                }

                switch (sortColumn)
                {
                    case ColumnsIndices.Name:
                        result = app1.name.CompareTo(app2.name);
                        break;

                    case ColumnsIndices.Version:
                        result = app1.version.CompareTo(app2.version);
                        break;

                    case ColumnsIndices.Publisher:
                        result = app1.publisher.CompareTo(app2.publisher);
                        break;

                    case ColumnsIndices.Unauthorized:
                        result = Commons.GetStringFromSL(app1.unauthorizedList).CompareTo(Commons.GetStringFromSL(app2.unauthorizedList));
                        break;
                }

                if (result == 0)
                {
                    if (sortColumn == ColumnsIndices.Name)
                    {
                        result = app1.version.CompareTo(app2.version);
                    }
                    else
                    {
                        result = app1.name.CompareTo(app2.name);
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }

            if (sortCriteriaIsAscending)
            {
                return result;
            }
            else
            {
                return result * (-1);
            }
        }
        /// <summary>
        /// Reloads the page for the methods "Refresh" and "Refresh2", or for "from framework" when
        /// the first argument is a string that contains "Refresh" anywhere. It returns null on
        /// every path.
        /// </summary>
        public override object OnRequest(string senderId, string method, params object[] list)
        {
            try
            {
                GFILog.LogInfo("Received request method \"{0}\" from module \"{1}\"", method, senderId);
                if (method == "Refresh" || method == "Refresh2")
                {
                    InitialDBCheck();
                }
                else if (method == "from framework" && list.Length > 0 && list[0] is string)
                {
                    string data = list[0] as string;
                    GFILog.LogInfo("Received request \"{0}\" contains an XML: \"{1}\"", method, data);
                    if (data.Contains("Refresh"))
                    {
                        InitialDBCheck();
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
            return null;
        }

        /// <summary>
        /// Clears the status bar and reapplies the edition layout every time the page is selected,
        /// before the base class handles selection.
        /// </summary>
        public override void OnSelect()
        {
            Framework.SetStatusBar("", -1, false);
            SetLayoutAccordingToEdition();
            base.OnSelect();
        }

        /// <summary>
        /// The order of these steps matters. Scan rows are loaded first so that configured entries
        /// can merge onto them. Profiles are loaded before configured entries because entries whose
        /// profile is not in listProfs are skipped. Sorting comes before inheritance, and
        /// inheritance does not reorder rows. VirtualListSize is set only after the list is final,
        /// so the view never asks for a missing row. Each loader catches its own errors, so later
        /// steps still run on partial data.
        /// </summary>
        private void InitialDBCheck()
        {
            try
            {
                GFILog.LogInfo("Initial db check...");
                listApps.Clear();
                listProfs.Clear();
                LoadScanResultsApps();
                LoadProfiles();
                GetUnauthorizedAppsFromDatabase();
                listApps.Sort(ComparerForApps);
                ParseListForMatchers();
                listViewApps.VirtualListSize = listApps.Count;
                listViewApps.Invalidate();
                System.Threading.Thread.Sleep(150);
                SelectAppToBeSelected();
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Selects and scrolls to the row equal to appToBeSelected, or to row 0 when there is none
        /// or it is no longer present. It does nothing on an empty list. The field is not cleared
        /// here, so the same row is sought again on later rebuilds until a caller changes it.
        /// </summary>
        private void SelectAppToBeSelected()
        {
            try
            {
                if (listApps.Count > 0)
                {
                    int idx = -1;
                    if (appToBeSelected != null)
                    {
                        idx = listApps.IndexOf(appToBeSelected);
                    }

                    if (idx == -1)
                    {
                        idx = 0;
                    }

                    if (idx < listApps.Count)
                    {
                        listViewApps.Select();
                        listViewApps.SelectItem(idx, true);
                        listViewApps.EnsureVisible(idx);
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Reads the scan query into a disconnected DataSet, which is why the connection can close
        /// before the rows are walked. Every row becomes a DetectedApps item; a database null turns
        /// into an empty string through DBNull.ToString.
        /// </summary>
        private void LoadScanResultsApps()
        {
            try
            {
                StatisticsUI.GenericDbConnection sqlWrap = new StatisticsUI.GenericDbConnection();
                sqlWrap.Connect();
                System.Data.DataSet queryDataSet = sqlWrap.GetDataSet(Commons.APP_DB_QUERY);
                System.Data.DataTable queryTable = queryDataSet.Tables[0];
                TAppItem app;
                sqlWrap.Close();
                foreach (System.Data.DataRow appRow in queryTable.Rows)
                {
                    app = new TAppItem();
                    app.name = appRow["AppName"].ToString();
                    app.version = appRow["AppVersion"].ToString();
                    app.publisher = appRow["AppPublisher"].ToString();
                    app.iind = IconsIndices.DetectedApps;
                    listApps.Add(app);
                }
                GFILog.LogInfo("There are {0} applications found in scan results.", queryTable.Rows.Count);
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }
        /// <summary>
        /// Walks the profiles with GetFirst and GetNext until the name comes back null. A profile
        /// is kept only when its ENUM_INST_APPS value is "1". It becomes ListsAuthorized when its
        /// APP_AUTH_OPT value is anything but "0"; otherwise it keeps whatever list type the
        /// TDbProfile constructor gives it. SetProfile must run before each read, because the Get
        /// calls read the profile that is currently set.
        /// </summary>
        private void LoadProfiles()
        {
            try
            {
                ProfileConfig proConfig = new ProfileConfigClass();
                OptionConfig optConfig = new OptionConfigClass();
                OperationConfig opConfig = new OperationConfigClass();

                opConfig.ConnectToSnapshot("");
                optConfig.ConnectToSnapshot("");
                proConfig.ConnectToSnapshot("");
                string profileName = null;
                proConfig.GetFirst(ref profileName);
                string value;
                TDbProfile profile;

                while (profileName != null)
                {
                    opConfig.SetProfile(profileName, 0);
                    opConfig.GetEnabled(Commons.ENUM_INST_APPS, out value);
                    if (value == "1")
                    {
                        optConfig.SetProfile(profileName, 0);
                        optConfig.GetString(Commons.APP_AUTH_OPT, out value);
                        profile = new TDbProfile(profileName);
                        if (value != "0")
                        {
                            profile.appsType = ApplicationsListType.ListsAuthorized;
                        }
                        listProfs.Add(profile);
                    }
                    proConfig.GetNext(ref profileName);
                }
                GFILog.LogInfo("A total of {0} profile were loaded that perform checks for applications.", listProfs.Count);
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Walks every configured application entry and merges it into listApps under the entry's
        /// profile, skipping profiles not in listProfs. An entry with no row of the same name,
        /// publisher and version becomes a new PofileApps row; a detected row that matches is
        /// promoted and marked merged. Example: scan row "Foo" 1.0 from "Pub" plus a configured
        /// entry under unauthorized-type profile P turns that row into a merged PofileApps row with
        /// unauthorizedList [P].
        /// </summary>
        private void GetUnauthorizedAppsFromDatabase()
        {
            try
            {
                appsConfig.ConnectToSnapshot("");
                appsConfig.SetProfile("");
                string appName;
                appsConfig.GetFirst(out appName);
                while (appName != null)
                {
                    string pub;
                    appsConfig.GetCurrentApplicationPublisher(out pub);
                    string ver;
                    appsConfig.GetCurrentApplicationVersion(out ver);
                    string profileName;
                    appsConfig.GetCurrentApplicationProfile(out profileName);
                    int profIdx = listProfs.IndexOf(new TDbProfile(profileName));
                    if (profIdx == -1)
                    {
                        // The cursor must advance before continue; otherwise the loop would read
                        // the same entry forever.
                        appsConfig.GetNext(out appName);
                        continue;
                    }
                    TAppItem app = new TAppItem();
                    app.name = appName;
                    app.publisher = pub;
                    app.version = ver;
                    int appIdx = listApps.IndexOf(app);
                    if (appIdx == -1)
                    {
                        // The profile's list type decides which list the name goes into: profiles
                        // of the unauthorized type name applications to block, and the others name
                        // applications to allow.
                        if (listProfs[profIdx].appsType == ApplicationsListType.ListsUnauthorized)
                        {
                            app.unauthorizedList.Add(profileName);
                        }
                        else
                        {
                            app.authorizedList.Add(profileName);
                        }
                        app.iind = IconsIndices.PofileApps;
                        listApps.Add(app);
                    }
                    else
                    {
                        if (listApps[appIdx].iind == IconsIndices.DetectedApps)
                        {
                            listApps[appIdx].iind = IconsIndices.PofileApps;
                            listApps[appIdx].merged = true;
                        }
                        if (listProfs[profIdx].appsType == ApplicationsListType.ListsUnauthorized)
                        {
                            if (!listApps[appIdx].unauthorizedList.Contains(profileName))
                            {
                                listApps[appIdx].unauthorizedList.Add(profileName);
                            }
                        }
                        else
                        {
                            listApps[appIdx].authorizedList.Add(profileName);
                        }
                    }
                    appsConfig.GetNext(out appName);
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Runs UpdateMatchingApplicationsFor for each profile row, which pushes that row's
        /// profiles onto the detected and merged rows it matches. Repainting is optional because
        /// InitialDBCheck invalidates the whole view afterwards and uses the overload that passes
        /// false.
        /// </summary>
        private void ParseListForMatchers(bool repaintItems)
        {
            try
            {
                List<int> itemsToNetBePainted = null;
                foreach (TAppItem profileApp in listApps)
                {
                    if (profileApp.iind == IconsIndices.PofileApps)
                    {
                        itemsToNetBePainted = UpdateMatchingApplicationsFor(repaintItems, profileApp);
                    }
                }
                if (repaintItems && itemsToNetBePainted != null)
                {
                    foreach (int index in itemsToNetBePainted)
                    {
                        listViewApps.RepaintItem(index, true);
                    }
                    listViewApps.Update();
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void ParseListForMatchers()
        {
            ParseListForMatchers(false);
        }

        /// <summary>
        /// Forwards with profileWasUnchecked false, which skips the obsolete-inheritance pass.
        /// </summary>
        private List<int> UpdateMatchingApplicationsFor(bool repaintItems, TAppItem app)
        {
            return UpdateMatchingApplicationsFor(repaintItems, app, false);
        }

        /// <summary>
        /// For each detected row, and each merged row other than app: when app matches the row,
        /// app's unauthorized profiles are added to it and app's authorized profiles are struck
        /// from its unauthorized list. When app does not match, each authorized-type profile of app
        /// not yet applied is added to the row as unauthorized. That profile is flagged as applied
        /// only after the whole pass, so every row is visited once for it. Net result for
        /// authorized profile P: a row ends up carrying P only when no authorized entry for P
        /// matches it, whichever entry runs first.
        /// </summary>
        private List<int> UpdateMatchingApplicationsFor(bool repaintItems, TAppItem app, bool profileWasUnchecked)
        {
            List<int> itemIndexesToNetBePainted = new List<int>();
            List<int> profileIndexesToNetBeDeactivated = new List<int>();
            try
            {
                for (int scanApp = 0; scanApp < listApps.Count; scanApp++)
                {
                    if (listApps[scanApp].iind == IconsIndices.DetectedApps || (listApps[scanApp].merged && listApps[scanApp] != app))
                    {
                        bool isModified = false;
                        if (app.IsMatcherFor(listApps[scanApp]))
                        {
                            //this is a matcher, must inherit the not_allowed list
                            foreach (string prof in app.unauthorizedList)
                            {
                                if (!listApps[scanApp].unauthorizedList.Contains(prof))
                                {
                                    isModified = true;
                                    listApps[scanApp].unauthorizedList.Add(prof);
                                }
                            }
                            //must remove bad inheritance
                            foreach (string prof in app.authorizedList)
                            {
                                listApps[scanApp].unauthorizedList.Remove(prof);
                            }
                            if (profileWasUnchecked)
                            {
                                // Replaces, rather than combines with, any isModified set by the
                                // additions above.
                                isModified = CheckForObsoleteIheritance(app, scanApp);
                            }
                        }
                        else
                        {
                            foreach (string prof in app.authorizedList)
                            {
                                // Profiles in an authorizedList came through the listProfs filter
                                // in GetUnauthorizedAppsFromDatabase, so this lookup finds them.
                                int profIdx = listProfs.IndexOf(new TDbProfile(prof));
                                if (!listProfs[profIdx].appliedToApplications)
                                {
                                    profileIndexesToNetBeDeactivated.Add(profIdx);
                                    if (!listApps[scanApp].unauthorizedList.Contains(prof))
                                    {
                                        isModified = true;
                                        listApps[scanApp].unauthorizedList.Add(prof);
                                    }
                                }
                            }
                        }
                        if (repaintItems)
                        {
                            if (isModified && !itemIndexesToNetBePainted.Contains(scanApp))
                            {
                                itemIndexesToNetBePainted.Add(scanApp);
                            }
                        }
                    }
                }
                // listProfs is rebuilt on each InitialDBCheck, so these flags last for one rebuild
                // only.
                foreach (int profIdx in profileIndexesToNetBeDeactivated)
                {
                    listProfs[profIdx].appliedToApplications = true;
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
            return itemIndexesToNetBePainted;
        }

        /// <summary>
        /// For each profile on the matched row that profileApp does not list as unauthorized,
        /// decides whether the row still inherits it from elsewhere, and removes it when nothing
        /// else keeps it. A detected row keeps the profile if another matching profile row lists it
        /// as unauthorized. A merged row keeps it if appsConfig holds an exact entry for that
        /// profile with the other matcher's name, version and publisher. For an authorized-type
        /// profile, a non-matching row that authorizes it also keeps it.
        /// </summary>
        private bool CheckForObsoleteIheritance(TAppItem profileApp, int matchingAppIdx)
        {
            bool isModified = false;
            try
            {
                List<int> matchingList = null;
                List<int> notMatchingList = null;
                bool inherits;
                foreach (string profileName in listApps[matchingAppIdx].unauthorizedList)
                {
                    if (!profileApp.unauthorizedList.Contains(profileName))
                    {
                        matchingList = new List<int>();
                        notMatchingList = new List<int>();
                        GetMatchersAndNotMatchersFor(listApps[matchingAppIdx], ref matchingList, ref notMatchingList);
                        inherits = true;
                        foreach (int matcherInApps in matchingList)
                        {
                            if (listApps[matcherInApps] != profileApp)
                            {
                                //if (app is taken from database)
                                //    search app in other matchings
                                //else 
                                //    search app profiles
                                if (listApps[matchingAppIdx].iind == IconsIndices.DetectedApps)
                                {
                                    if (listApps[matcherInApps].unauthorizedList.Contains(profileName))
                                    {
                                        inherits = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (appsConfig.ExistsApplication(
                                        profileName,
                                        listApps[matcherInApps].name,
                                        listApps[matcherInApps].version,
                                        listApps[matcherInApps].publisher,
                                        (int)IncludesOptions.inoExact) == 1)
                                    {
                                        inherits = false;
                                        break;
                                    }
                                }
                            }
                        }
                        if (inherits && listProfs[listProfs.IndexOf(new TDbProfile(profileName))].appsType == ApplicationsListType.ListsAuthorized)
                        {
                            foreach (int notMatchInApps in notMatchingList)
                            {
                                if (listApps[notMatchInApps].authorizedList.Contains(profileName))
                                {
                                    inherits = false;
                                    break;
                                }
                            }
                        }
                        if (inherits)
                        {
                            isModified = true;
                            listApps[matchingAppIdx].unauthorizedList.Remove(profileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }

            return isModified;
        }

        /// <summary>
        /// Returns the first other profile row that matches app and names profile in the list that
        /// fits the profile's type: the unauthorized list for unauthorized-type profiles, the
        /// authorized list otherwise. It returns null when none qualifies or the profile is not
        /// loaded. Rows are searched in the current sort order, so the row returned can change when
        /// the user re-sorts.
        /// </summary>
        public TAppItem GetMatcherForAppAndProfile(TAppItem app, string profile)
        {
            TAppItem matcherApp = null;
            try
            {
                List<int> matchingList = new List<int>();
                List<int> notMatchingList = new List<int>();
                GetMatchersAndNotMatchersFor(app, ref matchingList, ref notMatchingList);

                int profileIdx = listProfs.IndexOf(new TDbProfile(profile));
                bool isProfileForRemoval;
                if (profileIdx != -1)
                {
                    isProfileForRemoval = (listProfs[profileIdx].appsType == ApplicationsListType.ListsUnauthorized);
                }
                else
                {
                    GFILog.LogError("Failed to find profile {0} in db list", profile);
                    return matcherApp;
                }

                foreach (int matcher in matchingList)
                {
                    if ((listApps[matcher] != app))
                    {
                        if (isProfileForRemoval)
                        {
                            if (listApps[matcher].unauthorizedList.Contains(profile))
                            {
                                matcherApp = listApps[matcher];
                                break;
                            }

                        }
                        else
                        {
                            if (listApps[matcher].authorizedList.Contains(profile))
                            {
                                matcherApp = listApps[matcher];
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
            return matcherApp;
        }

        /// <summary>
        /// Splits the profile rows by IsMatcherFor against app. app itself lands in one of the
        /// lists when it is a profile row, which is why callers skip it by reference. Indices are
        /// appended to the caller's lists, which must be non-null and are not cleared first.
        /// </summary>
        private void GetMatchersAndNotMatchersFor(TAppItem app, ref List<int> matchersList, ref List<int> notMatchersList)
        {
            try
            {
                for (int idx = 0; idx < listApps.Count; idx++)
                {
                    TAppItem profileApp = listApps[idx];
                    if (profileApp.iind == IconsIndices.PofileApps)
                    {
                        if (profileApp.IsMatcherFor(app))
                        {
                            matchersList.Add(idx);
                        }
                        else
                        {
                            notMatchersList.Add(idx);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Finds detected or merged rows, other than app, that app covers: publisher contains,
        /// version starts with, and name contains app's values, all compared in upper case.
        /// Example: app "viewer", "3", "tools" matches "Photo Viewer Plus", "3.2.1", "Imaging
        /// Tools", but not the same row at version "13.0", because StartsWith("3") fails.
        /// </summary>
        public List<int> GetMatchingFor(TAppItem app)
        {
            List<int> matchingList = new List<int>();
            try
            {
                for (int i = 0; i < listApps.Count; i++)
                {
                    TAppItem scanApp = listApps[i];
                    if (scanApp != app)
                    {
                        if (scanApp.iind == IconsIndices.DetectedApps || scanApp.merged)
                        {
                            if (scanApp.publisher.ToUpper().Contains(app.publisher.ToUpper()) &&
                                scanApp.version.ToUpper().StartsWith(app.version.ToUpper()) &&
                                scanApp.name.ToUpper().Contains(app.name.ToUpper()))
                            {
                                matchingList.Add(i);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
            return matchingList;
        }

        /// <summary>
        /// Exact complement of GetMatchingFor over the same candidate rows: a row fails if any one
        /// of the three tests fails.
        /// </summary>
        private List<int> GetNotMatchingFor(TAppItem app)
        {
            List<int> notMatchingList = new List<int>();
            try
            {
                for (int i = 0; i < listApps.Count; i++)
                {
                    TAppItem scanApp = listApps[i];
                    if (scanApp != app)
                    {
                        if (scanApp.iind == IconsIndices.DetectedApps || scanApp.merged)
                        {
                            if (!scanApp.publisher.ToUpper().Contains(app.publisher.ToUpper()) ||
                                !scanApp.version.ToUpper().StartsWith(app.version.ToUpper()) ||
                                !scanApp.name.ToUpper().Contains(app.name.ToUpper()))
                            {
                                notMatchingList.Add(i);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
            return notMatchingList;
        }

        /// <summary>
        /// Unlike GetMatchingFor, this compares case-sensitively, looks only at DetectedApps rows
        /// so merged rows are left out, and does not exclude app itself.
        /// </summary>
        private void GetMatchingAndNotMatchingFor(TAppItem app, ref List<int> matchingList, ref List<int> notMatchingList)
        {
            try
            {
                for (int i = 0; i < listApps.Count; i++)
                {
                    TAppItem scanApp = listApps[i];
                    if (scanApp.iind == IconsIndices.DetectedApps)
                    {
                        if (scanApp.publisher.Contains(app.publisher) && scanApp.version.StartsWith(app.version) && scanApp.name.Contains(app.name))
                        {
                            matchingList.Add(i);
                        }
                        else
                        {
                            notMatchingList.Add(i);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Clicking the sorted column flips the direction; clicking another column sorts by it
        /// ascending. The selected row's values are copied before sorting because sorting moves
        /// rows to new indices, and SelectAppToBeSelected then finds the row again. Refresh makes
        /// the virtual view query every row again in its new order.
        /// </summary>
        private void listViewApps_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == (int)sortColumn)
            {
                sortCriteriaIsAscending = !sortCriteriaIsAscending;
            }
            else
            {
                sortColumn = (ColumnsIndices)e.Column;
                sortCriteriaIsAscending = true;
            }
            //Determine if clicked column is already the column that is being sorted.

            ListViewUtils.ClearHeaderImages(listViewApps);
            if (sortCriteriaIsAscending)
            {
                ListViewUtils.SetHeaderImage(listViewApps.Columns[e.Column], 2);
            }
            else
            {
                ListViewUtils.SetHeaderImage(listViewApps.Columns[e.Column], 3);
            }

            if (listViewApps.SelectedIndices.Count > 0)
            {
                int idx = listViewApps.SelectedIndices[0];
                appToBeSelected = new TAppItem();
                appToBeSelected.name = listApps[idx].name;
                appToBeSelected.publisher = listApps[idx].publisher;
                appToBeSelected.version = listApps[idx].version;
            }
            else
            {
                appToBeSelected = null;
            }
            listApps.Sort(ComparerForApps);
            listViewApps.Refresh();
            SelectAppToBeSelected();
        }

        /// <summary>
        /// Supplies each cell's text from the row's fields. The Unauthorized cell joins the profile
        /// names, or shows the IDS_Empty text when the join is empty. text is set on every path,
        /// including the catch, as an out parameter must be; a request for a row beyond the list
        /// lands in the catch.
        /// </summary>
        private void listViewApps_QueryItemText(int item, int subItem, out string text)
        {
            try
            {
                string names;
                ColumnsIndices subListColumn = (ColumnsIndices)subItem;
                switch (subListColumn)
                {
                    case ColumnsIndices.Name:
                        text = listApps[item].name;
                        break;
                    case ColumnsIndices.Version:
                        text = listApps[item].version;
                        break;
                    case ColumnsIndices.Publisher:
                        text = listApps[item].publisher;
                        break;
                    case ColumnsIndices.Unauthorized:
                        names = Commons.GetStringFromSL(listApps[item].unauthorizedList);
                        if (names == "")
                        {
                            names = Properties.Resources.IDS_Empty;
                        }
                        text = names;
                        break;
                    default:
                        text = "";
                        GFILog.LogError("Text was requested for an inexistent cell: [{0};{1}", item, subItem);
                        break;
                }
            }
            catch (Exception e)
            {
                text = "";
                GFILog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}", e.Message, item, subItem, listApps.Count);
            }
        }

        /// <summary>
        /// Only the Name column gets an icon, chosen by the row's numeric iind; every other column
        /// gets -1.
        /// </summary>
        private void listViewApps_QueryItemImage(int item, int subItem, out int imageIndex)
        {
            imageIndex = -1;
            try
            {
                ColumnsIndices subListColumn = (ColumnsIndices)subItem;
                if (subListColumn == ColumnsIndices.Name)
                {
                    imageIndex = ((int)listApps[item].iind);
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void listViewApps_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        /// <summary>
        /// Configure is enabled for any selected row, but Remove only for PofileApps rows, since
        /// RemoveSelectedApp ignores other rows. lastFindIndex follows the selection, so the next
        /// search starts below whatever the user clicked.
        /// </summary>
        private void SelectionChanged()
        {
            try
            {
                if (listViewApps.SelectedIndices.Count == 0)
                {
                    btnRemove.Enabled = false;
                    btnConfigure.Enabled = false;
                    actionRemove.Enabled = false;
                    actionConfigure.Enabled = false;
                    lastFindIndex = -1;
                }
                else
                {
                    btnConfigure.Enabled = true;
                    actionConfigure.Enabled = true;
                    int indexFor = listViewApps.GetNextSelectedItem(-1);
                    lastFindIndex = indexFor;
                    if (listApps[indexFor].iind == IconsIndices.PofileApps)
                    {
                        btnRemove.Enabled = true;
                        actionRemove.Enabled = true;
                    }
                    else
                    {
                        btnRemove.Enabled = false;
                        actionRemove.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Formats the module name and the given id into the MOD_COMM_XML template and sends it to
        /// MODULE_ID.
        /// </summary>
        private void ModuleComm(string modCommID)
        {
            String s = String.Format(Commons.MOD_COMM_XML, Commons.MODULE_NAME, modCommID);
            Framework.SendRequest(Commons.MODULE_ID, modCommID, "NOT_USED", true, s);
        }

        /// <summary>
        /// Profile rows are dark blue in all four columns and return early, so the gray rule for an
        /// empty Unauthorized cell applies only to other rows. subItem 3 is columnUnauthorized, the
        /// fourth column added in InitializeComponent.
        /// </summary>
        private void listViewApps_QueryItemColor(int idx, int subItem, out Color textColor, out Color textBackground)
        {
            textBackground = Color.White;
            textColor = Color.Black;
            try
            {
                if (listApps[idx].iind == IconsIndices.PofileApps)
                {
                    switch ((ColumnsIndices)subItem)
                    {
                        case ColumnsIndices.Name:
                        case ColumnsIndices.Version:
                        case ColumnsIndices.Publisher:
                        case ColumnsIndices.Unauthorized:
                            textColor = Color.DarkBlue;
                            return;
                        default:
                            break;
                    }
                }

                if (subItem == 3 && listApps[idx].unauthorizedList.Count == 0)
                {
                    textColor = Color.DarkGray;
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// A press on an Unauthorized cell opens the configure wizard for that row at once, which
        /// matches the hand cursor that MouseMove shows there.
        /// </summary>
        private void listViewApps_MouseDown(object sender, MouseEventArgs e)
        {
            bool isEmptyArea;
            int hitSubItemIdx;
            int hitIndex = listViewApps.HitTest(e.X, e.Y, out isEmptyArea, out hitSubItemIdx);
            if (hitSubItemIdx == (int)ColumnsIndices.Unauthorized)
            {
                ConfigureApp(hitIndex);
            }
            else
            {
                openedProfilesForItem = -1;
            }
        }

        /// <summary>
        /// The wizard receives this page and the live listApps entry. appToBeSelected is set before
        /// the dialog opens so that the rebuild reselects the same application. Any result other
        /// than Cancel reloads everything from the database and configuration, after which the
        /// object given to the wizard is no longer in listApps.
        /// </summary>
        private void ConfigureApp(int index)
        {
            try
            {
                ConfigureAppWizard wiz = new ConfigureAppWizard();

                wiz.parent = this;
                wiz.app = listApps[index];

                //Force the configured app to be selected when refreshing the view.
                appToBeSelected = new TAppItem();
                appToBeSelected.name = listApps[index].name;
                appToBeSelected.publisher = listApps[index].publisher;
                appToBeSelected.version = listApps[index].version;

                DialogResult dResult = wiz.ShowDialog();
                if (dResult != DialogResult.Cancel)
                {
                    listViewApps.Cursor = Cursors.WaitCursor;
                    InitialDBCheck();
                    listViewApps.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Profile rows are bold in the first three columns. Unlike the color handler there is no
        /// early return, so an empty Unauthorized cell is italic on every row, profile rows
        /// included.
        /// </summary>
        private void listViewApps_QueryItemFontStyle(int idx, int subItem, out FontStyle fontStyle)
        {
            fontStyle = FontStyle.Regular;
            try
            {
                if (listApps[idx].iind == IconsIndices.PofileApps)
                {
                    switch ((ColumnsIndices)subItem)
                    {
                        case ColumnsIndices.Name:
                        case ColumnsIndices.Version:
                        case ColumnsIndices.Publisher:
                            fontStyle = FontStyle.Bold;
                            break;
                        case ColumnsIndices.Unauthorized:
                            break;
                        default:
                            break;
                    }
                }

                if (subItem == 3 && listApps[idx].unauthorizedList.Count == 0)
                {
                    fontStyle = FontStyle.Italic;
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Shows a hand over Unauthorized cells to mark them as clickable; everywhere else the
        /// cursor is the default.
        /// </summary>
        private void listViewApps_MouseMove(object sender, MouseEventArgs e)
        {
            bool isEmptyArea;
            int hitSubItemIdx;
            listViewApps.HitTest(e.X, e.Y, out isEmptyArea, out hitSubItemIdx);
            if (hitSubItemIdx == (int)ColumnsIndices.Unauthorized)
            {
                listViewApps.Cursor = Cursors.Hand;
            }
            else
            {
                listViewApps.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Records the profile on the row at openedProfilesForItem, promotes the row to PofileApps
        /// and writes a configuration entry with the row's values. It neither repaints nor re-runs
        /// inheritance, so matching rows change only on the next rebuild.
        /// </summary>
        private void AppApplicationAsUnauthorizedToProfile(string ckProfile)
        {
            try
            {
                listApps[openedProfilesForItem].unauthorizedList.Add(ckProfile);
                listApps[openedProfilesForItem].iind = IconsIndices.PofileApps;
                appsConfig.AddApplicationByProfile(listApps[openedProfilesForItem].name, ckProfile);
                appsConfig.SetCurrentApplicationPublisher(listApps[openedProfilesForItem].publisher);
                appsConfig.SetCurrentApplicationVersion(listApps[openedProfilesForItem].version);
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        /// <summary>
        /// Same steps as the unauthorized variant, but the profile goes into authorizedList.
        /// </summary>
        private void AppApplicationAsAuthorizedToProfile(string ckProfile)
        {
            try
            {
                listApps[openedProfilesForItem].authorizedList.Add(ckProfile);
                listApps[openedProfilesForItem].iind = IconsIndices.PofileApps;
                appsConfig.AddApplicationByProfile(listApps[openedProfilesForItem].name, ckProfile);
                appsConfig.SetCurrentApplicationPublisher(listApps[openedProfilesForItem].publisher);
                appsConfig.SetCurrentApplicationVersion(listApps[openedProfilesForItem].version);
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }
        /// <summary>
        /// Asks the idAutoUninstallValidation page to refresh after this page has changed
        /// configuration; errors are only logged.
        /// </summary>
        public void SendRefreshMessage()
        {
            try
            {
                Framework.SendRequest(ID, "idAutoUninstallValidation", "Refresh", false, null);
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddNewApp();
        }

        /// <summary>
        /// On OK, writes an exact entry for each profile the wizard chose, skipping profiles where
        /// ExistsApplication reports one already. It reloads only if something was written and
        /// otherwise warns that nothing could be added. Example: chosen profiles P1 and P2, where
        /// P1 already has the entry, adds only P2 and reloads. Either way the validation page is
        /// told to refresh. The catch restores the cursor, which InitialDBCheck may have left as a
        /// wait cursor.
        /// </summary>
        private void AddNewApp()
        {
            try
            {
                GFILog.LogInfo("Add was clicked");

                AppInventoryWizard wiz = new AppInventoryWizard();

                wiz.parent = this;
                DialogResult dResult = wiz.ShowDialog(this);

                if (dResult == DialogResult.OK)
                {
                    GFILog.LogInfo("Add wiz ended with OK");

                    //Select the app to be added during reinitialization of list.
                    appToBeSelected = new TAppItem();
                    appToBeSelected.name = wiz.appName;
                    appToBeSelected.publisher = wiz.appPublisher;
                    appToBeSelected.version = wiz.appVersion;

                    bool found = false;
                    foreach (string prof in wiz.listUnauthroizedOnProfiles)
                    {
                        if (appsConfig.ExistsApplication(prof, wiz.appName, wiz.appVersion, wiz.appPublisher, (int)IncludesOptions.inoExact) == 0)
                        {
                            found = true;
                            appsConfig.AddApplicationByProfile(wiz.appName, prof);
                            appsConfig.SetCurrentApplicationVersion(wiz.appVersion);
                            appsConfig.SetCurrentApplicationPublisher(wiz.appPublisher);
                        }
                    }

                    if (found)
                    {
                        listViewApps.Cursor = Cursors.WaitCursor;
                        InitialDBCheck();
                        listViewApps.Cursor = Cursors.Default;
                    }
                    else
                    {
                        TAppItem newApp = new TAppItem();
                        newApp.name = wiz.appName;
                        newApp.version = wiz.appVersion;
                        newApp.publisher = wiz.appPublisher;
                        MessageBox.Show(
                            String.Format(Properties.Resources.IDS_MessageCantAdd, newApp.GetApplicationString()),
                            Commons.DialogCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    SendRefreshMessage();
                }
            }
            catch (Exception e)
            {
                listViewApps.Cursor = Cursors.Default;
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedApp();
        }

        /// <summary>
        /// Works only on PofileApps rows and asks for confirmation first. It then previews which
        /// matching detected rows would change, and Cancel in that preview aborts. Configuration
        /// entries are deleted by name, version and publisher only when the row lists some profile.
        /// The in-memory lists are cleared and the page is rebuilt; appToBeSelected is cleared
        /// first, so selection falls back to row 0.
        /// </summary>
        private void RemoveSelectedApp()
        {
            try
            {
                int indexFor = listViewApps.GetNextSelectedItem(-1);
                if (listApps[indexFor].iind != IconsIndices.PofileApps)
                {
                    return;
                }
                DialogResult dResult = MessageBox.Show(
                    Properties.Resources.IDS_MessageSureRemove,
                    Commons.DialogCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                    );
                if (dResult == DialogResult.Yes)
                {
                    //the selected app will be a completely new entry, must deselect the based on the old one.
                    appToBeSelected = null;

                    List<TCompareAppItem> affectedApps = new List<TCompareAppItem>();
                    int effectsCount = GetAffectedApplications(listApps[indexFor], ref affectedApps);
                    if (effectsCount > 0)
                    {
                        RemoveEffects removeEffs = new RemoveEffects();
                        removeEffs.affectedAppsList = affectedApps;
                        removeEffs.toRemoveApp = listApps[indexFor];
                        dResult = removeEffs.ShowDialog();
                        if (dResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    listViewApps.Cursor = Cursors.WaitCursor;
                    if (listApps[indexFor].unauthorizedList.Count > 0 || listApps[indexFor].authorizedList.Count > 0)
                    {
                        appsConfig.DeleteApplicationByValues(listApps[indexFor].name, listApps[indexFor].version, listApps[indexFor].publisher, "");
                    }
                    listApps[indexFor].unauthorizedList.Clear();
                    listApps[indexFor].authorizedList.Clear();
                    InitialDBCheck();
                    listViewApps.Cursor = Cursors.Default;
                    SendRefreshMessage();
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }
        /// <summary>
        /// A null newApp means the old entry is being deleted outright.
        /// </summary>
        public int GetAffectedApplications(TAppItem appToBeRemoved, ref List<TCompareAppItem> affectedApps)
        {
            return GetAffectedApplications(appToBeRemoved, null, ref affectedApps);
        }

        /// <summary>
        /// Previews how replacing oldApp with newApp, or deleting it when newApp is null, changes
        /// the unauthorized lists of the rows oldApp covers. For each such row, profiles dropped
        /// from oldApp's unauthorized list leave the row, and profiles dropped from its authorized
        /// list join the row. When newApp is given, profiles it adds to its unauthorized list join
        /// the row, and profiles it adds to its authorized list leave the row. Each change is
        /// skipped when another matching profile row still supplies it. The return value is
        /// affectedApps.Count, so it also counts items the caller had already put in the list.
        /// </summary>
        public int GetAffectedApplications(TAppItem oldApp, TAppItem newApp, ref List<TCompareAppItem> affectedApps)
        {
            int result = 0;
            try
            {
                List<int> matchingIndexes = GetMatchingFor(oldApp);
                foreach (int scannedMatcher in matchingIndexes)
                {
                    bool isModified = false;
                    TCompareAppItem compAppItem = new TCompareAppItem();
                    compAppItem.beforeUnauthorizedList.AddRange(listApps[scannedMatcher].unauthorizedList);
                    compAppItem.afterUnauthorizedList.AddRange(compAppItem.beforeUnauthorizedList);
                    List<int> matchersList = new List<int>();
                    List<int> notMatchersList = new List<int>();
                    GetMatchersAndNotMatchersFor(listApps[scannedMatcher], ref matchersList, ref notMatchersList);

                    foreach (string profile in compAppItem.beforeUnauthorizedList)
                    {
                        if (oldApp.unauthorizedList.Contains(profile))
                        {
                            if (newApp == null || !newApp.unauthorizedList.Contains(profile))
                            {
                                // Example: row R has [P1, P2], oldApp is being deleted and lists
                                // P1, and no other matcher lists P1, so R's after-list becomes
                                // [P2] and R is reported.
                                bool hasToBeRemoved = true;
                                foreach (int matchingIdx in matchersList)
                                {
                                    if (listApps[matchingIdx] != oldApp && listApps[matchingIdx].unauthorizedList.Contains(profile))
                                    {
                                        hasToBeRemoved = false;
                                        break;
                                    }
                                }
                                if (hasToBeRemoved)
                                {
                                    isModified = true;
                                    compAppItem.afterUnauthorizedList.Remove(profile);
                                }
                            }
                        }
                    }
                    //if newApp is null then we're deleting the app.
                    foreach (string profile in oldApp.authorizedList)
                    {
                        if (newApp == null || !newApp.authorizedList.Contains(profile))
                        {
                            bool hasToBeAdded = true;
                            foreach (int matchingIdx in matchersList)
                            {
                                if (listApps[matchingIdx] != oldApp && listApps[matchingIdx].authorizedList.Contains(profile))
                                {
                                    hasToBeAdded = false;
                                    break;
                                }
                            }
                            if (hasToBeAdded)
                            {
                                isModified = true;
                                compAppItem.afterUnauthorizedList.Add(profile);
                            }
                        }
                    }

                    if (newApp != null)
                    {
                        foreach (string profile in newApp.unauthorizedList)
                        {
                            if (!oldApp.unauthorizedList.Contains(profile))
                            {
                                bool hasToBeAdded = true;
                                foreach (int matchingIdx in matchersList)
                                {
                                    if (listApps[matchingIdx] != newApp && listApps[matchingIdx].unauthorizedList.Contains(profile))
                                    {
                                        hasToBeAdded = false;
                                        break;
                                    }
                                }
                                if (hasToBeAdded)
                                {
                                    isModified = true;
                                    compAppItem.afterUnauthorizedList.Add(profile);
                                }
                            }
                        }
                        foreach (string profile in newApp.authorizedList)
                        {
                            if (!oldApp.authorizedList.Contains(profile))
                            {
                                bool hasToBeRemoved = true;
                                foreach (int matchingIdx in matchersList)
                                {
                                    if (listApps[matchingIdx] != newApp && listApps[matchingIdx].authorizedList.Contains(profile))
                                    {
                                        hasToBeRemoved = false;
                                        break;
                                    }
                                }
                                if (hasToBeRemoved)
                                {
                                    isModified = true;
                                    compAppItem.afterUnauthorizedList.Remove(profile);
                                }
                            }
                        }
                    }

                    if (isModified)
                    {
                        compAppItem.name = listApps[scannedMatcher].name;
                        compAppItem.version = listApps[scannedMatcher].version;
                        compAppItem.publisher = listApps[scannedMatcher].publisher;
                        affectedApps.Add(compAppItem);
                    }

                }

                result = affectedApps.Count;
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
            return result;
        }

        /// <summary>
        /// Opens the auto-uninstall validation page through the framework.
        /// </summary>
        private void linkLblInfoValidation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Framework.SendRequest(ID, "idAutoUninstallValidation", "NOT_USED", true, null);
        }

        private void actionRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RemoveSelectedApp();
        }

        private void commonTaskAddApplication_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddNewApp();
        }

        private void actionLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ViewApplicationsForAutoUninstall();
        }

        /// <summary>
        /// Same request the validation link sends, used by the common-task link and the node
        /// context menu.
        /// </summary>
        private void ViewApplicationsForAutoUninstall()
        {
            Framework.SendRequest(ID, "idAutoUninstallValidation", "NOT USED", true, null);
        }

        private void helpAutoUninstallApplications_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_1);
        }

        private void mniAddANewApplication_Click(object sender, EventArgs e)
        {
            AddNewApp();
        }

        private void mniValidateApplicationsForAutoUninstall_Click(object sender, EventArgs e)
        {
            ViewApplicationsForAutoUninstall();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            FindText();
        }

        /// <summary>
        /// Case-insensitive substring search on names, starting at the row after lastFindIndex and
        /// wrapping to the top at most once. Example: ten rows, lastFindIndex 7, hits at rows 2 and
        /// 5: rows 8 and 9 miss, the loop restarts at 0 with once set, and row 2 is found. Starting
        /// from -1 sets once at the outset, so a single pass runs. On a miss, the index and the
        /// button text reset before the message appears.
        /// </summary>
        private void FindText()
        {
            try
            {
                btnFind.Text = Properties.Resources.IDS_BtnFind_FindNext;
                int idx = lastFindIndex + 1;
                bool once = false;
                if (idx == 0)
                {
                    once = true;
                }

                bool found = true;
                do
                {

                    if (found == false)
                    {
                        once = true;
                        idx = 0;
                    }
                    found = false;
                    for (int i = idx; i < listApps.Count; i++)
                    {
                        if (listApps[i].name.ToUpper().Contains(textBoxFind.Text.ToUpper()))
                        {
                            found = true;
                            lastFindIndex = i;
                            break;
                        }
                    }
                }
                while (!found && !once);
                if (found)
                {
                    // Selecting the hit raises SelectionChanged, which sets lastFindIndex to the
                    // same row.
                    listViewApps.Select();
                    listViewApps.SelectItem(lastFindIndex, true);
                    listViewApps.EnsureVisible(lastFindIndex);
                }
                else
                {
                    lastFindIndex = -1;
                    btnFind.Text = Properties.Resources.IDS_BtnFind_Go;
                    MessageBox.Show(Properties.Resources.IDS_Message_NotFound, Commons.DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            ConfigureSelectedApp();
        }

        /// <summary>
        /// Nothing happens when no row is selected, since GetNextSelectedItem then returns -1.
        /// </summary>
        private void ConfigureSelectedApp()
        {
            try
            {
                int indexFor = listViewApps.GetNextSelectedItem(-1);
                if (indexFor != -1)
                {
                    ConfigureApp(indexFor);
                }
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void actionConfigure_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ConfigureSelectedApp();
        }

        /// <summary>
        /// New text turns the button back to Go and empty text disables it; lastFindIndex is kept,
        /// so the next search still continues below the last hit.
        /// </summary>
        private void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            if (textBoxFind.Text.Length > 0)
            {
                btnFind.Text = Properties.Resources.IDS_BtnFind_Go;
                btnFind.Enabled = true;
            }
            else
            {
                btnFind.Enabled = false;
            }
        }

        private void mniAddApp_Click(object sender, EventArgs e)
        {
            AddNewApp();
        }

        private void mniConfigureApp_Click(object sender, EventArgs e)
        {
            ConfigureSelectedApp();
        }

        private void mniRemoveApp_Click(object sender, EventArgs e)
        {
            RemoveSelectedApp();
        }

        /// <summary>
        /// Mirrors the button states that SelectionChanged maintains, so the menu offers only what
        /// the buttons allow.
        /// </summary>
        private void contextMenuInventory_Opening(object sender, CancelEventArgs e)
        {
            mniConfigureApp.Enabled = btnConfigure.Enabled;
            mniRemoveApp.Enabled = btnRemove.Enabled;
        }

        /// <summary>
        /// Enter runs the search; Handled stops the key from being processed further.
        /// </summary>
        private void textBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                FindText();
            }
        }

        /// <summary>
        /// Enter or Space configures the selected row, and F3 repeats the search from the last hit.
        /// </summary>
        private void listViewApps_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                ConfigureSelectedApp();
            }

            if (e.KeyCode == Keys.F3)
            {
                e.Handled = true;
                FindText();
            }
        }

        private void listViewApps_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ConfigureSelectedApp();
        }

        /// <summary>
        /// Keeps the find button 8 pixels right of the text box and level with it whenever the
        /// content panel resizes.
        /// </summary>
        private void panelPageContent_Resize(object sender, EventArgs e)
        {
            btnFind.Left = textBoxFind.Left + textBoxFind.Width + 8;
            btnFind.Top = textBoxFind.Top;
        }

        private void actionAppsInventory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_3);
        }

        /// <summary>
        /// Places the text box 5 pixels past the label's width, measured from the label's width
        /// alone and not its Left, then narrows the box by the same shift so its right edge stays
        /// put. Example: box at 60 and 130 wide with an 80-pixel label moves to 85 and becomes 105
        /// wide.
        /// </summary>
        private void FixChineseStrings()
        {
            try
            {
                int initLeft = textBoxFind.Left;
                textBoxFind.Left = lblFindApp.Width + 5;
                int diffLength = textBoxFind.Left - initLeft;
                textBoxFind.Width -= diffLength;
            }
            catch (Exception e)
            {
                GFILog.LogError("Exception caught: {0}", e.Message);
            }
        }

        private void contextMenuNode_Opening(object sender, CancelEventArgs e)
        {

        }
    }
}
