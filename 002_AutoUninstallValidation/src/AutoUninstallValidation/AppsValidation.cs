/*
 * Builds a page that lists installed applications from scan results and lets the user mark each
 * one as validated, using a virtual list view backed by listApps. InitialDBCheck rebuilds listApps
 * in three steps: it reads applications from the applications config, keeps the scan-result rows
 * that match one of them and attaches the computers they are installed on, then drops entries with
 * no computers. GetValidationStatus then applies each entry's validation state from the
 * autoremediation config, and the list is sorted with ComparerForApps, which follows sortColumn
 * and sortCriteriaIsAscending. The Query* callbacks read listApps by row index, so every sort or
 * rebuild has to be followed by a refresh, an invalidate or a new VirtualListSize. Validation
 * passes the selected row to the native ProcessData, may ask another module to open a remote
 * connection, then rereads the status and can offer the scheduled-scan dialogs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using LandetroAppFramework.UI_Controls;
using NorveRio;
using AutoUninstallValidation.Properties;
using StatisticsUI;
using LsapiDotnet;
using CommonUtils;
using Utils;
using gfiappframeworkex;

namespace AutoUninstallValidation
{
    /// <summary>
    /// Page part that owns the application list, its sort state and every validation and navigation
    /// handler. Navigation goes through Framework requests to other modules by their IDs.
    /// </summary>
    [PagePart]
    public class AppsValidation : PageControl
    {
        /// <summary>
        /// Container that owns the two context menus, the image list and the timer, because they
        /// are created with it in InitializeComponent. Dispose releases them through it.
        /// </summary>
        private IContainer components;
        private LandetroAppFramework.UI.ActionsNavigationPanel navActions;
        private LandetroAppFramework.UI.ActionLinkLabel actionValidate;
        private System.Windows.Forms.Panel panelContentMain;
        private System.Windows.Forms.Timer timerListViewShiftSelect;
        private System.Windows.Forms.ImageList imageListMain;
        private gfiappframeworkex.PageHeaderEx pageHeaderApplications;
        private System.Windows.Forms.Button btnValidate;
        private CommonUtils.VirtualListView listViewApps;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.ColumnHeader columnPublisher;
        private System.Windows.Forms.ColumnHeader columnInstalledOn;
        private System.Windows.Forms.Panel panelStep1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RichTextBox rtbStep1Descr1;
        private System.Windows.Forms.Panel panelMoreInfo;
        private System.Windows.Forms.Panel panelMoreInfoTitle;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.LinkLabel linkLetLANDETROKnow;
        private System.Windows.Forms.ContextMenuStrip contextMenuAppValidation;
        private System.Windows.Forms.ToolStripMenuItem mniValidated;
        private System.Windows.Forms.ToolStripMenuItem mniApplicationInventory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniManageSS;
        private LandetroAppFramework.UI.ActionsNavigationPanel navCommonTasks;
        private LandetroAppFramework.UI.ActionLinkLabel ctManageSS;
        private LandetroAppFramework.UI.ActionLinkLabel ctAppsInventory;
        private LandetroAppFramework.UI.ActionLinkLabel ctViewAllSs;
        private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx navHelp;
        private LandetroAppFramework.UI.ActionLinkLabel helpAutoUninstallApplications;
        private LandetroAppFramework.UI.ActionLinkLabel helpValidateApplications_TopicID;
        private System.Windows.Forms.ToolStripMenuItem mniAllSS;
        private System.Windows.Forms.ContextMenuStrip contextMenuNode;
        private System.Windows.Forms.ToolStripMenuItem mniManageApplicableSS;
        private System.Windows.Forms.ToolStripMenuItem mniViewAppsInventory;
        private System.Windows.Forms.ToolStripMenuItem mniViewAllScheduledScans;
        private System.Windows.Forms.RichTextBox step2Descr;
        private System.Windows.Forms.Button btnManageSS;
        private CommonUtils.AutoLinkLabel linkLblInfoValidation;
        /// <summary>
        /// Backing store for the virtual list view: row N of listViewApps shows listApps[N].
        /// Entries are reference objects, so status and host changes made through an index are seen
        /// by later paints.
        /// </summary>
        private System.Collections.Generic.List<TAppItem> listApps = new List<TAppItem>();
        private TAppItem appToBeFound = new TAppItem();
        /// <summary>
        /// Replaced with a fresh instance on every GetValidationStatus call, so each status read
        /// starts from a newly created config object.
        /// </summary>
        private CRMIMODULELib.AutoremediationConfig autoRMD = new CRMIMODULELib.AutoremediationConfigClass();
             
       
        /// <summary>
        /// Sets up logging, controls and RTF texts, then loads the data. Everything runs inside one
        /// try, so a failure at any step is only logged and leaves the page partly initialised.
        /// </summary>
        public AppsValidation()
        {
            try
            {
                // Logging is initialised before anything else, so failures in the later steps can
                // be written to the log.
                NorveRio.LANDETROLog.InitializeLogging(Commons.MODULE_NAME, "configtools");
                NorveRio.LANDETROLog.LogInfo("First log");

                InitializeComponent();


                // Page-level menu for right clicks outside the list. listViewApps has its own
                // contextMenuAppValidation.
                ContextMenuStrip = contextMenuNode;

                // The header description template takes the branded solution name as its only
                // argument.
                this.pageHeaderApplications.Description = string.Format(Properties.Resources.IDS_PageHeaderDescription, BrandingLsapi.LoadBrandingString(BrandingLsapi.BrandingInfo.BRI_SOLUTION_NAME));

                NorveRio.LANDETROLog.LogInfo("Components initialized");


                rtbStep1Descr1.Rtf = Properties.Resources.IDS_Step1Description2;
                step2Descr.Rtf = Properties.Resources.IDS_Step2Description;


                // The read-only rich text boxes act as labels, so their text caret is hidden.
                Win32Utils.HideCaret(rtbStep1Descr1.Handle);
                Win32Utils.HideCaret(step2Descr.Handle);

                ListViewUtils.Initialize(listViewApps, imageListMain);
                // The first load sorts by the default sortColumn value. sortCriteriaIsAscending
                // starts false, so that sort is descending, and the descending header arrow set
                // next matches it.
                InitialDBCheck();
                ListViewUtils.SetHeaderImage(listViewApps.Columns[(int)sortColumn], Commons.IIND_DESCENDING);
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }
        }

        /// <summary>
        /// Disposes the components container, and with it the menus, image list and timer it owns,
        /// before the base class disposes the rest.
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
        /// Creates and lays out every child control from the page resources and wires their events.
        /// The three items of contextMenuNode reuse the click handlers of the list's menu items,
        /// and actionValidate's click goes to actionApprove_LinkClicked, which validates the
        /// selected app.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppsValidation));
            this.navActions = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionValidate = new LandetroAppFramework.UI.ActionLinkLabel();
            this.panelContentMain = new System.Windows.Forms.Panel();
            this.linkLetLANDETROKnow = new System.Windows.Forms.LinkLabel();
            this.btnManageSS = new System.Windows.Forms.Button();
            this.listViewApps = new CommonUtils.VirtualListView();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.columnPublisher = new System.Windows.Forms.ColumnHeader();
            this.columnInstalledOn = new System.Windows.Forms.ColumnHeader();
            this.contextMenuAppValidation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniManageSS = new System.Windows.Forms.ToolStripMenuItem();
            this.mniApplicationInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.mniAllSS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniValidated = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.step2Descr = new System.Windows.Forms.RichTextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelMoreInfo = new System.Windows.Forms.Panel();
            this.linkLblInfoValidation = new CommonUtils.AutoLinkLabel();
            this.panelMoreInfoTitle = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.btnValidate = new System.Windows.Forms.Button();
            this.panelStep1 = new System.Windows.Forms.Panel();
            this.rtbStep1Descr1 = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timerListViewShiftSelect = new System.Windows.Forms.Timer(this.components);
            this.pageHeaderApplications = new gfiappframeworkex.PageHeaderEx();
            this.navCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.ctManageSS = new LandetroAppFramework.UI.ActionLinkLabel();
            this.ctAppsInventory = new LandetroAppFramework.UI.ActionLinkLabel();
            this.ctViewAllSs = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.helpAutoUninstallApplications = new LandetroAppFramework.UI.ActionLinkLabel();
            this.helpValidateApplications_TopicID = new LandetroAppFramework.UI.ActionLinkLabel();
            this.contextMenuNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniManageApplicableSS = new System.Windows.Forms.ToolStripMenuItem();
            this.mniViewAppsInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.mniViewAllScheduledScans = new System.Windows.Forms.ToolStripMenuItem();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.panelContentMain.SuspendLayout();
            this.contextMenuAppValidation.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelMoreInfo.SuspendLayout();
            this.panelMoreInfoTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.panelStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.navActions.ActionsList.Add(this.actionValidate);
            this.navActions.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navActions, "navActions");
            this.navActions.Name = "navActions";
            // 
            // actionValidate
            // 
            resources.ApplyResources(this.actionValidate, "actionValidate");
            this.actionValidate.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionValidate.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionValidate.Name = "actionValidate";
            this.actionValidate.StartsGroup = false;
            this.actionValidate.TabStop = true;
            this.actionValidate.Tag = 0;
            this.actionValidate.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionValidate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionApprove_LinkClicked);
            // 
            // panelContentMain
            // 
            this.panelContentMain.Controls.Add(this.linkLetLANDETROKnow);
            this.panelContentMain.Controls.Add(this.btnManageSS);
            this.panelContentMain.Controls.Add(this.listViewApps);
            this.panelContentMain.Controls.Add(this.panel1);
            this.panelContentMain.Controls.Add(this.panelMoreInfo);
            this.panelContentMain.Controls.Add(this.btnValidate);
            this.panelContentMain.Controls.Add(this.panelStep1);
            resources.ApplyResources(this.panelContentMain, "panelContentMain");
            this.panelContentMain.Name = "panelContentMain";
            // 
            // linkLetLANDETROKnow
            // 
            resources.ApplyResources(this.linkLetLANDETROKnow, "linkLetLANDETROKnow");
            this.linkLetLANDETROKnow.Name = "linkLetLANDETROKnow";
            this.linkLetLANDETROKnow.TabStop = true;
            this.linkLetLANDETROKnow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLetLANDETROKnow_LinkClicked);
            // 
            // btnManageSS
            // 
            resources.ApplyResources(this.btnManageSS, "btnManageSS");
            this.btnManageSS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnManageSS.Name = "btnManageSS";
            this.btnManageSS.UseVisualStyleBackColor = true;
            this.btnManageSS.Click += new System.EventHandler(this.btnManageSS_Click);
            // 
            // listViewApps
            // 
            resources.ApplyResources(this.listViewApps, "listViewApps");
            this.listViewApps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStatus,
            this.columnName,
            this.columnVersion,
            this.columnPublisher,
            this.columnInstalledOn});
            this.listViewApps.ContextMenuStrip = this.contextMenuAppValidation;
            this.listViewApps.FullRowSelect = true;
            this.listViewApps.MultiSelect = false;
            this.listViewApps.Name = "listViewApps";
            this.listViewApps.ShowItemToolTips = true;
            this.listViewApps.SmallImageList = this.imageListMain;
            this.listViewApps.UseCompatibleStateImageBehavior = false;
            this.listViewApps.View = System.Windows.Forms.View.Details;
            this.listViewApps.VirtualMode = true;
            this.listViewApps.QueryItemToolTip += new CommonUtils.QueryItemToolTipHandler(this.listViewApps_QueryItemToolTip);
            this.listViewApps.QueryItemImage += new CommonUtils.QueryItemImageHandler(this.listViewApps_QueryItemImage);
            this.listViewApps.QueryItemText += new CommonUtils.QueryItemTextHandler(this.listViewApps_QueryItemText);
            this.listViewApps.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewApps_ColumnClick);
            this.listViewApps.SelectedIndexChanged += new System.EventHandler(this.listViewApps_SelectedIndexChanged);
            this.listViewApps.QueryItemFontStyle += new CommonUtils.QueryItemFontStyleHandler(this.listViewApps_QueryItemFontStyle);
            this.listViewApps.DoubleClick += new System.EventHandler(this.listViewApps_DoubleClick);
            this.listViewApps.QueryItemColor += new CommonUtils.QueryItemColorHandler(this.listViewApps_QueryItemColor);
            // 
            // columnStatus
            // 
            resources.ApplyResources(this.columnStatus, "columnStatus");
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
            // columnInstalledOn
            // 
            resources.ApplyResources(this.columnInstalledOn, "columnInstalledOn");
            // 
            // contextMenuAppValidation
            // 
            this.contextMenuAppValidation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniManageSS,
            this.mniApplicationInventory,
            this.mniAllSS,
            this.toolStripSeparator1,
            this.mniValidated});
            this.contextMenuAppValidation.Name = "contextMenuAppValidation";
            resources.ApplyResources(this.contextMenuAppValidation, "contextMenuAppValidation");
            this.contextMenuAppValidation.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAppValidation_Opening);
            // 
            // mniManageSS
            // 
            this.mniManageSS.Name = "mniManageSS";
            resources.ApplyResources(this.mniManageSS, "mniManageSS");
            this.mniManageSS.Click += new System.EventHandler(this.mniManageSS_Click);
            // 
            // mniApplicationInventory
            // 
            this.mniApplicationInventory.Name = "mniApplicationInventory";
            resources.ApplyResources(this.mniApplicationInventory, "mniApplicationInventory");
            this.mniApplicationInventory.Click += new System.EventHandler(this.mniApplicationInventory_Click);
            // 
            // mniAllSS
            // 
            this.mniAllSS.Name = "mniAllSS";
            resources.ApplyResources(this.mniAllSS, "mniAllSS");
            this.mniAllSS.Click += new System.EventHandler(this.mniAllSS_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mniValidated
            // 
            this.mniValidated.Name = "mniValidated";
            resources.ApplyResources(this.mniValidated, "mniValidated");
            this.mniValidated.Click += new System.EventHandler(this.mniValidated_Click);
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "7_16x16_16m.ico");
            this.imageListMain.Images.SetKeyName(1, "10_16x16_16m.ico");
            this.imageListMain.Images.SetKeyName(2, "upArrow.ico");
            this.imageListMain.Images.SetKeyName(3, "downArrow.ico");
            this.imageListMain.Images.SetKeyName(4, "10_16x16_16m.ico");
            this.imageListMain.Images.SetKeyName(5, "Exclamation 1.ico");
            this.imageListMain.Images.SetKeyName(6, "7_16x16_16m.ico");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.step2Descr);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Name = "panel1";
            // 
            // step2Descr
            // 
            resources.ApplyResources(this.step2Descr, "step2Descr");
            this.step2Descr.BackColor = System.Drawing.SystemColors.Window;
            this.step2Descr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.step2Descr.Cursor = System.Windows.Forms.Cursors.Default;
            this.step2Descr.Name = "step2Descr";
            this.step2Descr.ReadOnly = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = global::AutoUninstallValidation.Properties.Resources.glass_numbers_2_green;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panelMoreInfo
            // 
            resources.ApplyResources(this.panelMoreInfo, "panelMoreInfo");
            this.panelMoreInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelMoreInfo.Controls.Add(this.linkLblInfoValidation);
            this.panelMoreInfo.Controls.Add(this.panelMoreInfoTitle);
            this.panelMoreInfo.Name = "panelMoreInfo";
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
            // panelMoreInfoTitle
            // 
            resources.ApplyResources(this.panelMoreInfoTitle, "panelMoreInfoTitle");
            this.panelMoreInfoTitle.BackColor = System.Drawing.SystemColors.Info;
            this.panelMoreInfoTitle.Controls.Add(this.labelInfo);
            this.panelMoreInfoTitle.Controls.Add(this.pictureBoxInfo);
            this.panelMoreInfoTitle.Name = "panelMoreInfoTitle";
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.ErrorImage = null;
            this.pictureBoxInfo.Image = global::AutoUninstallValidation.Properties.Resources.GenericInfo_16x16;
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.InitialImage = null;
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            // 
            // btnValidate
            // 
            resources.ApplyResources(this.btnValidate, "btnValidate");
            this.btnValidate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // panelStep1
            // 
            resources.ApplyResources(this.panelStep1, "panelStep1");
            this.panelStep1.BackColor = System.Drawing.Color.Transparent;
            this.panelStep1.Controls.Add(this.rtbStep1Descr1);
            this.panelStep1.Controls.Add(this.pictureBox1);
            this.panelStep1.Name = "panelStep1";
            // 
            // rtbStep1Descr1
            // 
            resources.ApplyResources(this.rtbStep1Descr1, "rtbStep1Descr1");
            this.rtbStep1Descr1.BackColor = System.Drawing.SystemColors.Window;
            this.rtbStep1Descr1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbStep1Descr1.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtbStep1Descr1.Name = "rtbStep1Descr1";
            this.rtbStep1Descr1.ReadOnly = true;
            this.rtbStep1Descr1.SelectionChanged += new System.EventHandler(this.richTextBox_ActAsLabel);
            this.rtbStep1Descr1.Enter += new System.EventHandler(this.richTextBox_ActAsLabel);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::AutoUninstallValidation.Properties.Resources.glass_numbers_1_green;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // timerListViewShiftSelect
            // 
            this.timerListViewShiftSelect.Interval = 1000;
            this.timerListViewShiftSelect.Tick += new System.EventHandler(this.timerListViewShiftSelect_Tick);
            // 
            // pageHeaderApplications
            // 
            this.pageHeaderApplications.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pageHeaderApplications, "pageHeaderApplications");
            this.pageHeaderApplications.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pageHeaderApplications.ImageMain = global::AutoUninstallValidation.Properties.Resources.AppAutoUninstall48x48;
            this.pageHeaderApplications.MinimumSize = new System.Drawing.Size(100, 50);
            this.pageHeaderApplications.Name = "pageHeaderApplications";
            this.pageHeaderApplications.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pageHeaderApplications.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            // 
            // navCommonTasks
            // 
            this.navCommonTasks.ActionsList.Add(this.ctManageSS);
            this.navCommonTasks.ActionsList.Add(this.ctAppsInventory);
            this.navCommonTasks.ActionsList.Add(this.ctViewAllSs);
            this.navCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navCommonTasks, "navCommonTasks");
            this.navCommonTasks.Name = "navCommonTasks";
            // 
            // ctManageSS
            // 
            resources.ApplyResources(this.ctManageSS, "ctManageSS");
            this.ctManageSS.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctManageSS.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctManageSS.Name = "ctManageSS";
            this.ctManageSS.StartsGroup = false;
            this.ctManageSS.TabStop = true;
            this.ctManageSS.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctManageSS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctManageSS_LinkClicked);
            // 
            // ctAppsInventory
            // 
            resources.ApplyResources(this.ctAppsInventory, "ctAppsInventory");
            this.ctAppsInventory.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctAppsInventory.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctAppsInventory.Name = "ctAppsInventory";
            this.ctAppsInventory.StartsGroup = false;
            this.ctAppsInventory.TabStop = true;
            this.ctAppsInventory.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctAppsInventory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctAppsInventory_LinkClicked);
            // 
            // ctViewAllSs
            // 
            resources.ApplyResources(this.ctViewAllSs, "ctViewAllSs");
            this.ctViewAllSs.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctViewAllSs.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctViewAllSs.Name = "ctViewAllSs";
            this.ctViewAllSs.StartsGroup = false;
            this.ctViewAllSs.TabStop = true;
            this.ctViewAllSs.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctViewAllSs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctViewAllSs_LinkClicked);
            // 
            // navHelp
            // 
            this.navHelp.ActionsList.Add(this.helpAutoUninstallApplications);
            this.navHelp.ActionsList.Add(this.helpValidateApplications_TopicID);
            this.navHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navHelp, "navHelp");
            this.navHelp.Image = ((System.Drawing.Image)(resources.GetObject("navHelp.Image")));
            this.navHelp.Name = "navHelp";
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
            // helpValidateApplications_TopicID
            // 
            resources.ApplyResources(this.helpValidateApplications_TopicID, "helpValidateApplications_TopicID");
            this.helpValidateApplications_TopicID.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpValidateApplications_TopicID.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpValidateApplications_TopicID.Name = "helpValidateApplications_TopicID";
            this.helpValidateApplications_TopicID.StartsGroup = false;
            this.helpValidateApplications_TopicID.TabStop = true;
            this.helpValidateApplications_TopicID.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpValidateApplications_TopicID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpValidateApplications_TopicID_LinkClicked);
            // 
            // contextMenuNode
            // 
            this.contextMenuNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniManageApplicableSS,
            this.mniViewAppsInventory,
            this.mniViewAllScheduledScans});
            this.contextMenuNode.Name = "contextMenuNode";
            resources.ApplyResources(this.contextMenuNode, "contextMenuNode");
            // 
            // mniManageApplicableSS
            // 
            this.mniManageApplicableSS.Name = "mniManageApplicableSS";
            resources.ApplyResources(this.mniManageApplicableSS, "mniManageApplicableSS");
            this.mniManageApplicableSS.Click += new System.EventHandler(this.mniManageSS_Click);
            // 
            // mniViewAppsInventory
            // 
            this.mniViewAppsInventory.Name = "mniViewAppsInventory";
            resources.ApplyResources(this.mniViewAppsInventory, "mniViewAppsInventory");
            this.mniViewAppsInventory.Click += new System.EventHandler(this.mniApplicationInventory_Click);
            // 
            // mniViewAllScheduledScans
            // 
            this.mniViewAllScheduledScans.Name = "mniViewAllScheduledScans";
            resources.ApplyResources(this.mniViewAllScheduledScans, "mniViewAllScheduledScans");
            this.mniViewAllScheduledScans.Click += new System.EventHandler(this.mniAllSS_Click);
            // 
            // AppsValidation
            // 
            this.Caption = "Scheduled Scans Operations";
            this.ID = "idOperationsDeploy";
            this.Name = "AppsValidation";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelContentMain.ResumeLayout(false);
            this.contextMenuAppValidation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelMoreInfo.ResumeLayout(false);
            this.panelMoreInfoTitle.ResumeLayout(false);
            this.panelMoreInfoTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.panelStep1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuNode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Native validation routine. It receives the app's name, version and publisher as UTF-16
        /// strings and writes a UTF-16 result into a caller-allocated buffer. ValidateApp reads
        /// that result as a computer name, where empty means none.
        /// </summary>
        [DllImport("appvalidationui.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void ProcessData(string p_strAppName, string p_strAppVersion, string p_strAppPublisher, IntPtr p_strResult);

       
        /// <summary>
        /// Sort state shared by ComparerForApps, the column-click handler and the constructor.
        /// Clicking the same column flips the direction, and clicking another column resets it to
        /// ascending.
        /// </summary>
        private bool sortCriteriaIsAscending;
        private ColumnsIndices sortColumn;
        /// <summary>
        /// Comparison used by List.Sort. It compares by the active column, breaks ties by name (or
        /// by version when sorting by name), then negates the result for a descending sort.
        /// </summary>
        private int ComparerForApps(TAppItem app1, TAppItem app2)
        {
            int iReturnValue = 0;
            try
            {
                switch (sortColumn)
                {
                    case ColumnsIndices.Status:
                        iReturnValue = app1.status.CompareTo(app2.status);
                        break;

                    case ColumnsIndices.Name:
                        iReturnValue = app1.name.CompareTo(app2.name);
                        break;

                    case ColumnsIndices.Version:
                        iReturnValue = app1.version.CompareTo(app2.version);
                        break;

                    case ColumnsIndices.Publisher:
                        iReturnValue = app1.publisher.CompareTo(app2.publisher);
                        break;

                    case ColumnsIndices.InstalledOn:
                        // Computers are ordered by how many hosts an app is installed on, not by
                        // their names. For example, 3 hosts against 5 compares as -1.
                        iReturnValue = app1.InstalledOn.Count.CompareTo(app2.InstalledOn.Count);
                        break;
                }

                // If we had a match, lets sort by secondary
                if (iReturnValue == 0)
                {
                    // Ties on the name column fall back to version, so the same product in two
                    // versions gets a stable order. Every other column falls back to name.
                    if (sortColumn == ColumnsIndices.Name)
                    {
                        iReturnValue = app1.version.CompareTo(app2.version);
                    }
                    else
                    {
                        iReturnValue = app1.name.CompareTo(app2.name);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // If a comparison throws, the exception is logged and whatever value had been
                // reached, possibly 0, is still used for the sort.
                LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }

            // Determine if big number or small number is planned to be first
            if (sortCriteriaIsAscending) return iReturnValue;
            // Negation reverses the order. For example, a name comparison of -1 becomes 1, so that
            // item sorts after the other one when descending.
            return iReturnValue * -1;
        }

        /// <summary>
        /// Framework entry point for requests from other modules. A "Refresh" method, or a "from
        /// framework" call whose first argument is a string containing "Refresh", reloads the whole
        /// list. Every request returns null.
        /// </summary>
        public override object OnRequest(string senderId, string method, params object[] list)
        {
            LANDETROLog.LogInfo("Recevied request \"{0}\" from {1}", method, senderId);
            if (method == "Refresh")
            {
                InitialDBCheck();
            }
            else if (method == "from framework" && list.Length > 0 && list[0] is string)
            {
                string str = list[0] as string;
                if (str.Contains("Refresh"))
                    InitialDBCheck();
            }

            return null;
        }

        public override void OnSelect()
        {
            // The status bar is cleared whenever the page is selected, so text left by another
            // page does not stay visible here.
            Framework.SetStatusBar("", LandetroAppFramework.MsgBoxIcon.mbiNone, false);
            base.OnSelect();
        }

        /// <summary>
        /// Rebuilds listApps from scratch, then applies the validation status, sorts the list and
        /// resizes the virtual list. Any exception ends the rebuild before VirtualListSize is
        /// updated, so the view keeps its old row count.
        /// </summary>
        private void InitialDBCheck()
        {
            try
            {
                // Clearing first means a refresh never keeps hosts or statuses from the previous
                // load.
                listApps.Clear();
                //Determine if the application is present in any profile, we are going to add it to the list any way, since we need to validate it 
                //in those scannings that have been created in the past where a temporary file was not yet used.            
                CRMIMODULELib.ApplicationsConfig appConfig = new CRMIMODULELib.ApplicationsConfigClass();
                appConfig.ConnectToSnapshot("");
                appConfig.SetProfile("");

                string app;
                string version;
                string publisher;
                int countAppsInProfile = 0;

                // The config is read as a cursor: GetFirst, then GetNext until the name comes back
                // null. Publisher and version are read for the current entry before moving on.
                appConfig.GetFirst(out app);
                TAppItem appToAdd;
                int IDxOfApp;
                while (app != null)
                {

                    appConfig.GetCurrentApplicationPublisher(out publisher);
                    appConfig.GetCurrentApplicationVersion(out version);

                    appToAdd = new TAppItem();
                    appToAdd.name = app;
                    appToAdd.publisher = publisher;
                    appToAdd.version = version;

                    // An entry already present, by the list's equality test, is skipped, so an app
                    // listed in several profiles appears once.
                    IDxOfApp = listApps.IndexOf(appToAdd);
                    if (IDxOfApp == -1)
                    {
                        listApps.Add(appToAdd);
                    }               
                    // The counter includes skipped duplicates. The next phase uses it as a bound,
                    // so it is always at least the number of profile entries actually added.
                    ++countAppsInProfile;

                    appConfig.GetNext(out app);
                }

               

               
                NorveRio.LANDETROLog.LogInfo("There are a total of {0} unauthoriez applications found in scanning profiles", countAppsInProfile);

                int iTotalAppsAddedToScanList = countAppsInProfile;
                GenericDbConnection dbConn = new GenericDbConnection();
                dbConn.Connect();
                // The first table of the scan-results query lists the applications found in scans.
                // Each row is checked against the profile entries below.
                System.Data.DataSet tmpDS = dbConn.GetDataSet(Commons.APP_DB_QUERY);
                System.Data.DataTable appTable = tmpDS.Tables[0];
                countAppsInProfile = appTable.Rows.Count;
                NorveRio.LANDETROLog.LogInfo("There are a total of {0} applications in scan results", countAppsInProfile);

                TAppItem currApp;
                foreach(System.Data.DataRow rw in appTable.Rows ) 
                {
                    currApp = new TAppItem();
                    currApp.name        = rw["AppName"].ToString();
                    currApp.version     = rw["AppVersion"].ToString();
                    currApp.publisher   = rw["AppPublisher"].ToString();

 
                    //Check if those applications exists in any profile
                    bool bIsTheCurrentApp = false;
                    int IdxCurrApp = 0;
                    foreach(TAppItem itm in listApps) 
                    {
                        // The scan is capped at the number of profile rows read. Profile entries
                        // were added first, so all of them lie inside that range.
                        if (IdxCurrApp == iTotalAppsAddedToScanList) break;

                        // IsMatcherFor decides whether this scan row belongs to a profile entry.
                        // Rows matching none are dropped without being added.
                        if (itm.IsMatcherFor(currApp))
                        {
                            bIsTheCurrentApp = true;
                            break;
                        }

                        IdxCurrApp++;
                    }  
  
                    // Exact lookup, separate from the matcher test. A row can match a profile
                    // entry without being equal to it, and then IdxCurrApp stays -1.
                    IdxCurrApp = listApps.IndexOf(currApp);
                    
                    if (bIsTheCurrentApp)
                    {
                        //Lets make sure we are getting the actual values fomrthe database, casue the prior query may yield chnaged values
                        if (IdxCurrApp != -1)
                        {
                            // When an equal entry exists, the stored object is used, so the hosts
                            // below are added to the entry already in listApps instead of to a
                            // copy.
                            currApp = listApps[IdxCurrApp];
                        }

                        // The connection is given both the Access-style and the SQL Server-style
                        // host query. Each is built by FixQueryStringForNulls with that dialect's
                        // empty-literal form.
                        DataSet tmpDS2 = dbConn.GetDataSet(FixQueryStringForNulls(Commons.APP_InstalledOn_MDBQUERY, currApp, false), FixQueryStringForNulls(Commons.APP_InstalledOn_SQLQUERY, currApp, true));
                        DataTable IOTable = tmpDS2.Tables[0];
                        countAppsInProfile = IOTable.Rows.Count;                  
                        NorveRio.LANDETROLog.LogInfo("There are a total of {0} computers on which application {1}, (Ver: {2}, Publisher: {3})", countAppsInProfile, currApp.name, currApp.version, currApp.publisher);

                        string strComputer;
                        foreach (DataRow ioRow in IOTable.Rows)
                        {
                            strComputer = ioRow["HostName"].ToString();
                            // A row with an empty host name is listed by its IP instead.
                            if (strComputer == "") strComputer = ioRow["IP"].ToString();

                            currApp.InstalledOn.Add(strComputer);
                        }

                        // A matched row with no equal entry is appended with the values read from
                        // the database, next to the profile entry it matched.
                        if (IdxCurrApp == -1)
                        {
                            listApps.Add(currApp);
                        }                      
                    }                    
                }
                dbConn.Close();

                /**
                  * We have to remove those apps that are present only in profiles, we need to add them because we do not know how
                  * the scanning was configured and we need to validate them but as we couldnt find any result for them in ssmaster or autiginal or whatever
                  * they are not needed anymore
                  * **/
                List<int> appsIDxToRemove = new List<int>();
                // Collects the indexes of entries that ended up with no hosts. They are removed in
                // reverse below, so earlier removals do not shift the indexes still to be removed.
                // With indexes [1, 3], index 3 is removed before 1; in forward order, removing 1
                // first would move the old item 4 into slot 3 and delete it instead.
                int idxCurrApp = 0;
                foreach (TAppItem itm in listApps) 
                {
                    if (itm.InstalledOn.Count == 0)
                    {
                        NorveRio.LANDETROLog.LogInfo("Unauthorized application {0} (Ver: {1}, Publisher: {2}) is not installed on any computer. Ignore it!", itm.name, itm.version, itm.publisher);
                        appsIDxToRemove.Add(idxCurrApp);
                    }
                    idxCurrApp++;
                }
                NorveRio.LANDETROLog.LogInfo("There are a total of {0} applications which are only present in profiles.", appsIDxToRemove.Count);

                for (int i = appsIDxToRemove.Count - 1; i >= 0; i--)
                {
                    listApps.RemoveAt(appsIDxToRemove[i]);
                }


                // Status is applied after the pruning. Entries that GetValidationStatus appends
                // have no hosts, but they stay in the list.
                GetValidationStatus();
                
                // The sort must come before the size update and invalidate, because the view reads
                // rows by position in listApps.
                listApps.Sort(ComparerForApps);
                listViewApps.VirtualListSize = listApps.Count;
                listViewApps.Invalidate();
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }


        }

        /// <summary>
        /// Reads every application in the autoremediation config and copies its validation flag
        /// onto the matching listApps entry. Config apps missing from the list are appended with
        /// that status. List entries the config does not name keep the status they were created
        /// with. No try block here, so exceptions reach the caller.
        /// </summary>
        private void GetValidationStatus()
        {

            string version, publisher, app;
            // currApp is only a lookup key for IndexOf and is never stored, so one instance can be
            // overwritten on every pass.
            TAppItem currApp = new TAppItem();
            
            int bReadStatus;

            autoRMD = new CRMIMODULELib.AutoremediationConfigClass();                      

            autoRMD.GetFirstApplication(out app);
            while (app != null)
            {
                
                // A flag of 1 means validated, and any other value is treated as failed.
                autoRMD.GetValidationStatus(out bReadStatus);              
                autoRMD.GetCurrentApplicationPublisher(out publisher);
                // Null publisher or version becomes empty, so the lookup key has the same form as
                // the list entries.
                if (publisher == null) publisher = "";
                autoRMD.GetCurrentApplicationVersion(out version);
                if (version == null) version = "";

                currApp.name      = app;
                currApp.publisher = publisher;
                currApp.version   = version;

                int idxCurrApp = listApps.IndexOf(currApp);
                if (idxCurrApp == -1)
                {
                    LANDETROLog.LogWarning("{0}(Ver: {1}, Publisher: {2}, Validated: {3}) application exists in the XML but not in scan results!", app, version, publisher, bReadStatus);
                    
                    TAppItem itm = new TAppItem();;
                    itm.name = app; 
                    itm.publisher = publisher; 
                    itm.version = version;                    
                    
                    if (bReadStatus == 1)
                    {
                        itm.status = ValidationStaus.Validated;                        
                    }
                    else
                    {
                        itm.status = ValidationStaus.Failed;                        
                    }
                    // The icon index shown in the Status column is derived from the status. It has
                    // to be refreshed whenever the status changes, or the icon falls out of step.
                    itm.iind = Commons.GetIIndFromVS(itm.status);
                    
                    listApps.Add(itm);
                }
                else
                {
                    if (bReadStatus == 1)
                    {
                        listApps[idxCurrApp].status = ValidationStaus.Validated;                       
                    }
                    else
                    {
                        listApps[idxCurrApp].status = ValidationStaus.Failed;                       
                    }

                    listApps[idxCurrApp].iind = Commons.GetIIndFromVS(listApps[idxCurrApp].status);
                }

               

                autoRMD.GetNextApplication(out app);
            }        

        }

        /// <summary>
        /// Fills a query template's {0}, {1} and {2} with the escaped name, version and publisher,
        /// then turns empty-string comparisons into NULL tests. Returns an empty string if
        /// formatting throws.
        /// </summary>
        private string FixQueryStringForNulls(string query, TAppItem app, bool isSQLServer)
        {
            string sQueryToReturn = "";
            try
            {
                // A null value is formatted as empty, so a null field also ends up as an empty
                // literal and is turned into Is Null below.
                sQueryToReturn = String.Format(query, EscapeSqlLiteral(app.name), EscapeSqlLiteral(app.version), EscapeSqlLiteral(app.publisher));

                if (isSQLServer)
                {
                    // SQL Server literals carry the N prefix. For example, a template fragment
                    // =N'{2}' with an empty publisher yields =N'', which becomes Is Null. The
                    // other dialect matches ='' in the same way.
                    sQueryToReturn = sQueryToReturn.Replace("=N''", "Is Null");
                }
                else
                {
                    sQueryToReturn = sQueryToReturn.Replace("=''", "Is Null");
                }
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);            	
            }

            return sQueryToReturn;          

        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal. For example, it's
        /// becomes it''s. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Clicking the sorted column flips the direction; clicking any other column makes it the
        /// sort column, ascending. The data is then resorted and repainted.
        /// </summary>
        private void listViewApps_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Invert sort order if we've already sorted on this column
            if (e.Column == (int)sortColumn)
            {
                sortCriteriaIsAscending = !sortCriteriaIsAscending;
            }
            else
            {
                // Otherwise refresh and sort cases in ascending.
                sortColumn = (ColumnsIndices)e.Column;
                sortCriteriaIsAscending = true;
            }

            // Clear icons
            ListViewUtils.ClearHeaderImages(listViewApps);
            // Images 2 and 3 of imageListMain are the up and down arrows, matching the new
            // direction.
            if (sortCriteriaIsAscending)
                ListViewUtils.SetHeaderImage(listViewApps.Columns[e.Column], 2);
            else
                ListViewUtils.SetHeaderImage(listViewApps.Columns[e.Column], 3);

            listApps.Sort(ComparerForApps);
            listViewApps.Refresh();
        }
        /// <summary>
        /// Virtual-mode text provider. It maps the column index straight onto ColumnsIndices, which
        /// relies on the columns keeping the order in which InitializeComponent adds them.
        /// </summary>
        private void listViewApps_QueryItemText(int item, int subItem, out string text)
        {

            try
            {
                ColumnsIndices currCol = (ColumnsIndices)subItem;
                switch (currCol)
                {
                    case ColumnsIndices.Status:
                        text = Commons.GetStringFromVS(listApps[item].status);
                        break;

                    case ColumnsIndices.Name:
                        text = listApps[item].name;
                        break;

                    case ColumnsIndices.Version:
                        text = listApps[item].version;
                        break;

                    case ColumnsIndices.Publisher:
                        text = listApps[item].publisher;
                        break;

                    case ColumnsIndices.InstalledOn:
                        // The host list is turned into one display string by
                        // Commons.GetStringFromSL.
                        string sReturnValue = Commons.GetStringFromSL(listApps[item].InstalledOn);
                        text = sReturnValue;
                        break;

                    default: //This is more like a fail safe , this line should never be reached
                        text = "";
                        NorveRio.LANDETROLog.LogError("Text was requested for an inexistent cell: [{0};{1}", item, subItem);
                        break;

                }
            }
            catch (System.Exception exc)
            {
                // A bad row or column index, such as a row past the end of listApps after a failed
                // rebuild, shows empty text instead of throwing into the list control.
                text = "";
                NorveRio.LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}", exc.Message, item, subItem, listApps.Count);
            }
        }

        /// <summary>
        /// Only the Status column gets an icon, taken from the entry's iind as an index into
        /// imageListMain.
        /// </summary>
        private void listViewApps_QueryItemImage(int item, int subItem, out int imageIndex)
        {
            // -1 means no image, and it is also what a failed lookup leaves behind.
            imageIndex = -1;

            try
            {
               
                ColumnsIndices currCol = (ColumnsIndices)subItem;
                if (currCol == ColumnsIndices.Status)
                {
                    imageIndex = (int)listApps[item].iind;
                }
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }
        }

        private void listViewApps_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SelectionChanged();
        }

       
        
        
        /// <summary>
        /// Enables Validate only when one row is selected and that app is not yet validated. The
        /// action link copies the button's state, and the context menu and double-click later read
        /// that same button state.
        /// </summary>
        private void SelectionChanged()
        {
            // A new selection happened, make some updates

            try
            {
                if (listViewApps.SelectedIndices.Count == 0)
                {
                    btnValidate.Enabled = false;
                }
                else
                {
                    // MultiSelect is off, so the first selected index is the only one.
                    int appIdx = listViewApps.GetNextSelectedItem(-1);
                    if (listApps[appIdx].status != ValidationStaus.Validated)
                    {
                        btnValidate.Enabled = true;
                    }
                    else
                    {
                        btnValidate.Enabled = false;
                    } 
                }

                actionValidate.Enabled = this.btnValidate.Enabled;
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }

        }

        /// <summary>
        /// Wraps a request in the Commons.MOD_COMM_XML envelope, with this module's name, the
        /// target module ID, the method and extra parameters, and sends it to that module.
        /// </summary>
        private void ModuleComm(string modCommID, string method, string otherParams) 
        {
            string strToSend = String.Format(Commons.MOD_COMM_XML, Commons.MODULE_NAME, modCommID, method, otherParams);
            Framework.SendRequest(Commons.MODULE_ID, modCommID, method, true, strToSend);
        }

        /// <summary>
        /// Runs the same enable and disable logic as a selection change, so button state can be
        /// refreshed without a list event.
        /// </summary>
        private void timerListViewShiftSelect_Tick(object sender, System.EventArgs e)
        {
            SelectionChanged();
        }

 
        /// <summary>
        /// Every cell is drawn in black on white.
        /// </summary>
        private void listViewApps_QueryItemColor(int idx, int subItem, out Color textColor, out Color textBackground)
        {
            textBackground = Color.White;
            textColor = Color.Black;
        }

        private void listViewApps_QueryItemFontStyle(int idx, int subItem, out FontStyle fontStyle)
        {
            fontStyle = FontStyle.Regular;
        }

        /// <summary>
        /// Wired to the step-one rich text box's Enter and SelectionChanged events: focus goes
        /// straight back to the list, so the box cannot be focused or have text selected.
        /// </summary>
        private void richTextBox_ActAsLabel(object sender, EventArgs e)
        {
            ActiveControl = listViewApps;
            listViewApps.Focus();
        }

        /// <summary>
        /// Tooltips show the same text as the cells, with the same fallback to empty text on a bad
        /// index.
        /// </summary>
        private void listViewApps_QueryItemToolTip(int item, int subItem, out string text)
        {

            try
            {
                ColumnsIndices currCol = (ColumnsIndices)subItem;
                switch (currCol)
                {
                    case ColumnsIndices.Status:
                        text = Commons.GetStringFromVS(listApps[item].status);
                        break;

                    case ColumnsIndices.Name:
                        text = listApps[item].name;
                        break;

                    case ColumnsIndices.Version:
                        text = listApps[item].version;
                        break;

                    case ColumnsIndices.Publisher:
                        text = listApps[item].publisher;
                        break;

                    case ColumnsIndices.InstalledOn:
                        string sReturnValue = Commons.GetStringFromSL(listApps[item].InstalledOn);
                        text = sReturnValue;
                        break;

                    default: //This is more like a fail safe , this line should never be reached                        
                        text = "";
                        NorveRio.LANDETROLog.LogError("Text was requested for an inexistent cell: [{0};{1}", item, subItem);                        
                        break;
                }
            }
            catch (System.Exception exc)
            {               
                text = "";
                NorveRio.LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}", exc.Message, item, subItem, listApps.Count);
            }

        }
        private void btnValidate_Click(object sender, System.EventArgs e)
        {
            ValidateApp();
        }

        /// <summary>
        /// Validates the selected app through the native ProcessData and opens a remote connection
        /// when a computer name comes back. It then rereads the status and, once the app is
        /// validated with no connection opened, offers the scheduled-scan dialog. Any exception is
        /// logged and the rest is skipped.
        /// </summary>
        private void ValidateApp()
        {
            try
            {
                int appIdx = listViewApps.GetNextSelectedItem(-1);
                NorveRio.LANDETROLog.LogInfo("Validating application {0} (Ver: {1}, Publisher: {2})", listApps[appIdx].name, listApps[appIdx].version, listApps[appIdx].publisher);

                string currApp = listApps[appIdx].name;
                string currVer = listApps[appIdx].version;
                string currPublisher = listApps[appIdx].publisher;
                // 512 bytes hold 256 UTF-16 characters, including the terminator, for the native
                // result. The buffer is read as a Unicode string and freed straight after.
                IntPtr strResult = Marshal.AllocHGlobal(512);
                ProcessData(currApp, currVer, currPublisher, strResult);
                String strValue = Marshal.PtrToStringUni(strResult);
                Marshal.FreeHGlobal(strResult);

                // A non-empty result is a computer to connect to. It is sent to the remote desktop
                // module inside the Commons.MOD_COMM_XML_RDParams parameters.
                if (strValue != "")
                {
                    NorveRio.LANDETROLog.LogInfo("Opening remote desktop for computer: {0}", strValue);
                    ModuleComm("idRemoteDesktopConnections", "OpenRemoteConnection", String.Format(Commons.MOD_COMM_XML_RDParams, strValue));
                }
               
                //Refresh CRM autoremediation config file validation status
                GetValidationStatus();
                // Only this row is repainted, and the list is not resorted, so the row stays where
                // it is even if its new status would sort elsewhere.
                listViewApps.RepaintItem(appIdx, false);
                // Once validated, validation is disabled for the row, matching the rule in
                // SelectionChanged.
                if (listApps[appIdx].iind == IconsIndices.vsValidated)
                {
                    btnValidate.Enabled = false;
                    actionValidate.Enabled = false;
                }

                // The scheduled-scan prompt appears only when no remote connection was opened and
                // the app is now validated.
                if (strValue == "" && listApps[appIdx].iind == IconsIndices.vsValidated)
                {
                    ShowAfterValidationMB(appIdx);
                }
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }
        }

        /// <summary>
        /// Counts the scheduled scans that will uninstall the newly validated app and asks whether
        /// to manage them. The dialog object here is only used for that count and is never shown;
        /// Yes opens a new one through ManageScheduledScans.
        /// </summary>
        private void ShowAfterValidationMB(int appIdx)
        {
            try
            {
                ApplicabaleScheduleScans dlg = new ApplicabaleScheduleScans();

                //Getting all validated apps
                TValidatedApp appToAdd;
                // The dialog needs the full set of validated apps, not only the current one,
                // before InitialDbCheck runs.
                foreach (TAppItem itm in listApps)
                {
                    if (itm.status == ValidationStaus.Validated)
                    {
                        appToAdd = new TValidatedApp();
                        appToAdd.name = itm.name;
                        appToAdd.publisher = itm.publisher;
                        appToAdd.version = itm.version;

                        dlg.listAllValidApps.Add(appToAdd);
                    }
                }

                string sValidatedApp = ApplicabaleScheduleScans.GetAppAsOneString(listApps[appIdx].name, listApps[appIdx].version, listApps[appIdx].publisher);
                // InitialDbCheck returns how many scheduled scans match the app string, and that
                // count picks which message is shown.
                int nMatchingSS = dlg.InitialDbCheck(sValidatedApp);


                DialogResult result;
                if (nMatchingSS > 0)
                {
                    result = MessageBox.Show(String.Format(Properties.Resources.IDS_Msg_SSThatWillUninstApp, sValidatedApp, nMatchingSS), Commons.DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    result = MessageBox.Show(String.Format(Properties.Resources.IDS_Msg_NoSSWillUninstApp, sValidatedApp), Commons.DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }


                if(result == DialogResult.Yes)
                {
                    ManageScheduledScans();
                }
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }
        }

        private void rtbStep2_SelectionChanged(object sender, EventArgs e)
        {
            ActiveControl = listViewApps;
            listViewApps.Focus();
        }

        private void rtbStep2_Enter(object sender, EventArgs e)
        {
            ActiveControl = listViewApps;
            listViewApps.Focus();
        }

        private void btnManageSS_Click(object sender, EventArgs e)
        {
            ManageScheduledScans();
        }

        /// <summary>
        /// Shows the scheduled-scan dialog with every validated app, then acts on dlg.ssIdToOpen.
        /// Any other value, such as -1, does nothing.
        /// </summary>
        private void ManageScheduledScans()
        {
            try
            {
                ApplicabaleScheduleScans dlg = new ApplicabaleScheduleScans();

                //Getting all validated apps
                TValidatedApp appToAdd;
                foreach (TAppItem itm in listApps)
                {
                    if (itm.status == ValidationStaus.Validated)
                    {
                        appToAdd = new TValidatedApp();
                        appToAdd.name = itm.name;
                        appToAdd.publisher = itm.publisher;
                        appToAdd.version = itm.version;

                        dlg.listAllValidApps.Add(appToAdd);
                    }
                }

                // ssIdToOpen is read only after ShowDialog returns, so it reflects the user's
                // choice in the dialog.
                dlg.ShowDialog();

                string strValue;

				if (dlg.ssIdToOpen == -3) // View all scheduled scans
				{					
					ModuleComm("ScheduleScanUI", "NOT_USED", "");
				}
				else if(dlg.ssIdToOpen == -2) // New scheduled scan for uninstalling applications
				{					
					ModuleComm("ScheduleScanUI", "ShowNewSSForUninstApps", "");
				}
				else if (dlg.ssIdToOpen > -1 )
                {
                    // Request envelope for opening one scheduled scan. {0} is used for both the
                    // module name and the caller, {1} is the target module, {2} the method and {3}
                    // the scan ID, sent as an integer parameter.
                    strValue = "<module name=\"{0}\" ID=\"1\"><call caller=\"{0}\" module=\"{1}\" run_in_background=\"0\" method=\"{2}\" broadcast=\"0\"><params><param name=\"SSId\" ID=\"1\" value=\"{3}\" type=\"2\"/></params></call></module>";
                    strValue = string.Format(strValue, ID, "ScheduleScanUI", "OpenSS", dlg.ssIdToOpen);

                    NorveRio.LANDETROLog.LogInfo("Sending request to module {0}, param: {1}", "ScheduleScanUI", strValue);
                    Framework.SendRequest(ID, "ScheduleScanUI", "NOT_USED", true, strValue);
                }
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);
            }
        }

        private void linkLblInfoValidation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowApplicationInventory();
        }

        private void linkLblInfoMoreManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Not available in BETA!");
        }

        /// <summary>
        /// Opens the default handler for a mail URI built from the AppsValidationFeedback option.
        /// The subject and body come from resources, with the branded company and solution names
        /// filled into the body.
        /// </summary>
        private void linkLetLANDETROKnow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                CRMIMODULELib.InternalConfig iConfig = new CRMIMODULELib.InternalConfigClass();

                string strEmailToUse;
                // The configured option supplies the start of the URI, and the subject and body
                // query parts are appended to it.
                iConfig.GetUpdateOption("AppsValidationFeedback", out strEmailToUse);


                
                process.StartInfo.FileName = strEmailToUse + "?subject=" + Properties.Resources.IDS_MailToLetUsKnow_Subject + "&body=" + String.Format(Properties.Resources.IDS_MailToLetUsKnow_Body,
                    BrandingLsapi.LoadBrandingString(BrandingLsapi.BrandingInfo.BRI_COMPANY_NAME), BrandingLsapi.LoadBrandingString(BrandingLsapi.BrandingInfo.BRI_SOLUTION_NAME));

                // Shell execute lets the system resolve the URI to its registered handler instead
                // of starting it as an executable.
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
            catch (System.Exception exc)
            {
                NorveRio.LANDETROLog.LogError("Exception caught: {0}", exc.Message);            	
            }
        }

        /// <summary>
        /// Double-click validates only when the button is enabled, so it follows the same rule as
        /// SelectionChanged.
        /// </summary>
        private void listViewApps_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.btnValidate.Enabled)
            {
                ValidateApp();
            }
        }

        private void mniApplicationInventory_Click(object sender, EventArgs e)
        {
            ShowApplicationInventory();
        }

        /// <summary>
        /// Asks the inventory module to show itself. No payload is sent.
        /// </summary>
        private void ShowApplicationInventory()
        {
            Framework.SendRequest(ID, "idAppsInventory", "NOT USED", true, null);
        }

        private void mniValidated_Click(object sender, EventArgs e)
        {
            ValidateApp();
        }

        /// <summary>
        /// The menu item copies the button's state each time the menu opens, so it always reflects
        /// the current selection.
        /// </summary>
        private void contextMenuAppValidation_Opening(object sender, CancelEventArgs e)
        {
            this.mniValidated.Enabled = this.btnValidate.Enabled;
        }

        private void actionApprove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ValidateApp();
        }

        private void mniManageSS_Click(object sender, EventArgs e)
        {
            ManageScheduledScans();
        }

        private void ctManageSS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ManageScheduledScans();
        }

        private void ctAppsInventory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowApplicationInventory();
        }

        private void ctViewAllSs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ViewAllScheuledScans();
        }

        /// <summary>
        /// Sends an empty-parameter request to the scheduled-scan module, the same request as the
        /// view-all choice in ManageScheduledScans.
        /// </summary>
        private void ViewAllScheuledScans()
        {
            ModuleComm("ScheduleScanUI", "NOT_USED", "");
        }

        /// <summary>
        /// Each help link opens a different topic ID taken from resources.
        /// </summary>
        private void helpAutoUninstallApplications_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_1);
        }

        private void helpValidateApplications_TopicID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_2);
        }

        private void mniAllSS_Click(object sender, EventArgs e)
        {
            ViewAllScheuledScans();
        }

       
    }
}
