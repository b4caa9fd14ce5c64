/*
 * Lists the scheduled scans that can auto-uninstall validated applications and lets the user
 * choose what to do next. On Load, InitialDbCheck reads the application snapshot and groups the
 * entries of listAllValidApps by profile. It then keeps each scheduled scan that has
 * auto-uninstall turned on and uses one of those profiles. The kept scans are stored in
 * listSchedScans, which the virtual list view reads cell by cell through the query handlers, and
 * column clicks re-sort that list in place. The dialog records the user's choice in ssIdToOpen
 * before closing, so the caller reads it after the form is gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utils;
using CommonUtils;
using NorveRio;
using StatisticsUI;

using CRMIMODULELib;

namespace AutoUninstallValidation
{
	public class ApplicabaleScheduleScans : System.Windows.Forms.Form
	{
        /// <summary>
        /// Column the scan list is sorted by; it works together with sortCriteriaIsAscending and is
        /// read by ComparerForSScans.
        /// </summary>
        SSColumnsIndices sortColumn = SSColumnsIndices.Target;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel headerPage2;
        private System.Windows.Forms.PictureBox pictureHeaderPage2;
        private System.Windows.Forms.Label labelHeaderPage2Desc;
        private System.Windows.Forms.Label labelHeaderPage2Title;
        private System.Windows.Forms.Label label1;
		private CommonUtils.VirtualListView listViewSchedScans;
		private System.Windows.Forms.ColumnHeader columnTarget;
		private System.Windows.Forms.ColumnHeader columnProfile;
		private System.Windows.Forms.ColumnHeader columnApps;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel linkLabelHelp;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Button btnNewSS;
		private System.Windows.Forms.Label labelNoSS;
		private System.Windows.Forms.Button btnOpenSS;
		private System.Windows.Forms.ImageList imageListSS;
		private System.Windows.Forms.ToolStripMenuItem mniEditSS;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mniCreateSS;
		private System.Windows.Forms.ToolStripMenuItem mniViewAllSS;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ColumnHeader columnDescription;
		private System.Windows.Forms.Button btnViewAll;

		/// <summary>
		/// The caller must fill this before the form loads, because InitialDbCheck only keeps
		/// applications it finds in this list, and profile entries store indices into it.
		/// </summary>
		public List<TValidatedApp> listAllValidApps = new List<TValidatedApp>();
		public List<TProfile> listProfiles = new List<TProfile>();
		public List<TSchedScans> listSchedScans = new List<TSchedScans>();
		/// <summary>
		/// Result for the caller: -1 means nothing was chosen, -2 means create a new scan, -3 means
		/// view all scans, and any other value is the id of the scan to open.
		/// </summary>
		public int ssIdToOpen = -1;
		private ToolStripMenuItem mniClose;
		private ContextMenuStrip contextMenuStripSS;

		public ApplicabaleScheduleScans()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Shows the ascending arrow on the initial sort column so the header matches the
            // default sort state.
            CommonUtils.ListViewUtils.SetHeaderImage(listViewSchedScans.Columns[(int)sortColumn], (int)IconsIndices.saCriteriaIsAscending);
		}

        void InitialDbCheck()
        {
            // An empty string is contained in every string, so with this overload every kept scan
            // is counted; the count is then ignored.
            InitialDbCheck("");
        }

        /// <summary>
        /// Fills listProfiles and listSchedScans and returns how many kept scans mention
        /// appOnWhichToCount in their applications text. Any exception is logged, and the count
        /// reached so far is returned.
        /// </summary>
        public int InitialDbCheck(string appOnWhichToCount)
		{
			int iReturn = 0;
			try
			{
                CRMIMODULELib.IApplicationsConfig appCon = new CRMIMODULELib.ApplicationsConfig();

				appCon.ConnectToSnapshot("");
				appCon.SetProfile("");

				string appName;
				int profilesCount = 0;
				// One instance is reused for every snapshot entry, because it only serves as a
				// lookup key for IndexOf and is never stored.
				TValidatedApp valApp = new TValidatedApp();
				for(appCon.GetFirst(out appName); appName != null; appCon.GetNext(out appName))
				{
					string appPublisher;
					string appVer;
					appCon.GetCurrentApplicationPublisher(out appPublisher);
					appCon.GetCurrentApplicationVersion(out appVer);
					valApp.name = appName;
					valApp.publisher = appPublisher;
					valApp.version = appVer;
					// The match goes through TValidatedApp.Equals, which compares names loosely
					// but requires the publisher and version to be equal.
					int indInListAllValidApps = listAllValidApps.IndexOf(valApp);
					if(indInListAllValidApps != -1)
					{
						string appProfile;
						appCon.GetCurrentApplicationProfile(out appProfile);
						TProfile profile = new TProfile();
						profile.name = appProfile;
						int ind = listProfiles.IndexOf(profile);
						// A new profile starts with this first application index; a known profile
						// only gains indices it does not already hold, so each index appears once
						// per profile.
						if(ind == -1)
						{
							profile.appsIndicies.Add(indInListAllValidApps);
							listProfiles.Add(profile);
							profilesCount++;
						}
						else
						{
							if(listProfiles[ind].appsIndicies.IndexOf(indInListAllValidApps) == -1)
								listProfiles[ind].appsIndicies.Add(indInListAllValidApps);
						}
					}
				}
				
				LANDETROLog.LogInfo("There are a total of {0} profile(s) which have unauthorized and validated applications", profilesCount);

                CRMIMODULELib.IScheduleScanConfig scanCon = new CRMIMODULELib.ScheduleScanConfig();
				int sSCount = 0;
				TProfile prof = new TProfile();
				uint id;
				string retString = null;
				string prcStr = null;
				string profileName = null;
				// Second pass: the same appName variable now receives the target of each scheduled
				// scan.
				for(scanCon.GetFirst(out appName, out id); appName != null; scanCon.GetNext(out appName, out id))
				{
					// check if the SS has autouninstall applications
					scanCon.GetComputerValue(id, "autouninstall_applications", ref retString);
					scanCon.GetComputerValue(id, "profile", ref profileName);
					scanCon.GetComputerValue(id, "enabled", ref prcStr);
                    string strDesc;
                    scanCon.GetDataValue( id, "Description", "text", out strDesc );
					prof.name = profileName;
					int indOfProfile = listProfiles.IndexOf(prof);
					// A scan is kept only if its auto-uninstall flag reads "1" and its profile was
					// found holding a validated application in the first pass.
					if(retString == "1" && indOfProfile != -1)
					{
						TSchedScans sSc = new TSchedScans();

						sSc.scanTarget = appName;
						sSc.profile = profileName;
						// The applications text is built from the profile's indices, so scans that
						// share a profile show the same text.
						sSc.apps = GetStringFromAppsIndicesList(listProfiles[indOfProfile].appsIndicies);
						sSc.description = strDesc;
						sSc.id = id;
						if(prcStr == "1")
							sSc.state = true;
						else
							sSc.state = false;
						listSchedScans.Add(sSc);
						sSCount ++;
						// This is a substring test on the joined text, so searching for "Foo" also
						// counts a scan that lists "Foo Pro".
						if(sSc.apps.Contains(appOnWhichToCount))
							iReturn++;
					}
				}
				LANDETROLog.LogInfo("There are a total of {0} scheduled scans which may unauthorized and validated applications", sSCount);

				if(sSCount == 0)
					labelNoSS.Visible = true;
				else
					labelNoSS.Visible = false;

				// Sorting before VirtualListSize is set means the first paint already shows the
				// current order.
				listSchedScans.Sort(ComparerForSScans);

				// The virtual list holds no items of its own; this size tells it how many rows to
				// request from the query handlers.
				listViewSchedScans.VirtualListSize = listSchedScans.Count;
			}
			catch(Exception exc)
			{
				LANDETROLog.LogError("Exception caught: {0}", exc.Message);
			}

			return iReturn;
		}

		/// <summary>
		/// Joins the display strings of the listed applications with ", ", so indices [0, 2] give
		/// "A (...), C (...)". Indices outside listAllValidApps are logged and skipped.
		/// </summary>
		string GetStringFromAppsIndicesList(List<int> appsIndices)
		{
			string sReturn = "";

			try
			{
				string applicationString;
				int cnt = 0;
				foreach(int ind in appsIndices)
				{
					if(ind < 0 || ind >=listAllValidApps.Count)
					{
						LANDETROLog.LogError("Index {0} was out of bounds, for list with cont {1}", ind, listAllValidApps.Count);
						continue;
					}


					string name = listAllValidApps[ind].name;
					string ver = listAllValidApps[ind].version;
					string pub = listAllValidApps[ind].publisher;

					applicationString = GetAppAsOneString(name, ver, pub);

					cnt++;
					if(cnt < appsIndices.Count)
						applicationString += ", ";
					sReturn += applicationString;
				}
			}
			catch(Exception exc)
			{
				LANDETROLog.LogError("Exception caught: {0}", exc.Message);
			}

			return sReturn;
		}

		/// <summary>
		/// Appends a bracketed part built from the IDS_Version and IDS_Publisher format strings.
		/// When both values are empty, the bare name is returned; when only one is set, no comma is
		/// added.
		/// </summary>
		public static string GetAppAsOneString(string appName, string appVer, string appPub)
		{
			string appFinalString = appName;
			if(appPub != "" || appVer != "")
			{
				appFinalString +=" (";
				bool bAppVersionSet = false;
				if(appVer != "")
				{
					string appVersionString = AutoUninstallValidation.Properties.Resources.IDS_Version;
					appFinalString += String.Format(appVersionString, appVer);
					bAppVersionSet = true;
				}
				if(appPub != "")
				{
					if(bAppVersionSet)
						appFinalString += ", ";
					string appPublisherString = AutoUninstallValidation.Properties.Resources.IDS_Publisher;
					appFinalString += String.Format(appPublisherString, appPub);
				}
				appFinalString += ")";
			}

			return appFinalString;
		}

		/// <summary>
		/// Compares on the current sort column and breaks ties by profile when sorting by target,
		/// or by target otherwise. For example, two scans with target "PC1" and profiles "A" and
		/// "B" put "A" first when ascending. Descending order negates the result, and an exception
		/// is logged and leaves the pair treated as equal.
		/// </summary>
		int ComparerForSScans(TSchedScans ss1, TSchedScans ss2)
		{
			int retCode = 0;
			try
			{
				switch(sortColumn)
				{
				case SSColumnsIndices.Target:
					retCode = ss1.scanTarget.CompareTo(ss2.scanTarget);
					break;
				case SSColumnsIndices.Profile:
					retCode = ss1.profile.CompareTo(ss2.profile);
					break;
				case SSColumnsIndices.Applications:
					retCode = ss1.apps.CompareTo(ss2.apps);
					break;
				case SSColumnsIndices.Description:
					retCode = ss1.description.CompareTo(ss2.description);
					break;
				}

				if(retCode == 0)
				{
					switch(sortColumn)
				{
                    case SSColumnsIndices.Target:
						retCode = ss1.profile.CompareTo(ss2.profile);
						break;
					default:
						retCode = ss1.scanTarget.CompareTo(ss2.scanTarget);
						break;
				}
				}
			}
			catch(Exception exc)
			{
				LANDETROLog.LogError("Exception caught: {0}", exc.Message);
			}


			if(sortCriteriaIsAscending)
				return retCode;
			else
				return retCode * -1;
		}

		/// <summary>
		/// Defaults to ascending, which matches the arrow set in the constructor.
		/// </summary>
		bool sortCriteriaIsAscending = true;
		
		private void listViewSchedScans_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Clicking the current column flips the direction; clicking a different column makes
			// it the sort column and starts ascending.
			if(e.Column == (int)sortColumn)
				sortCriteriaIsAscending = !sortCriteriaIsAscending;
			else
			{
				sortColumn = (SSColumnsIndices)e.Column;
				sortCriteriaIsAscending = true;
			}
			
            CommonUtils.ListViewUtils.ClearHeaderImages(listViewSchedScans);
			if(sortCriteriaIsAscending)
				CommonUtils.ListViewUtils.SetHeaderImage(listViewSchedScans.Columns[e.Column], (int)IconsIndices.saCriteriaIsAscending);
			else
				CommonUtils.ListViewUtils.SetHeaderImage(listViewSchedScans.Columns[e.Column], (int)IconsIndices.saCriteriaIsDescending);

			// The list is re-sorted in place, and Refresh makes the view query its cells again,
			// since the view has no items it could reorder itself.
			listSchedScans.Sort(ComparerForSScans);
			listViewSchedScans.Refresh();
		}

		/// <summary>
		/// Also wired to the tooltip query, so each cell's tooltip is its full text. Unknown
		/// columns and any exception yield an empty string, because text is an out parameter that
		/// must be assigned.
		/// </summary>
		private void listViewSchedScans_QueryItemText(int item, int subItem, out string text)
		{
			try
			{
				SSColumnsIndices tmpSubItem = (SSColumnsIndices) subItem;
				switch(tmpSubItem)
				{
				case SSColumnsIndices.Target:
					text = listSchedScans[item].scanTarget;
					break;
				case SSColumnsIndices.Profile:
					text = listSchedScans[item].profile;
					break;
				case SSColumnsIndices.Applications:
					text = listSchedScans[item].apps;
					break;
				case SSColumnsIndices.Description:
					text = listSchedScans[item].description;
					break;
				default:
					text = "";
					LANDETROLog.LogError("Text was requested for an inexistent cell: [{0};{1}", item, subItem);
					break;
				}
			}
			catch(Exception exc)
			{
				text = "";
				LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}",
					exc.Message, item, subItem, listSchedScans.Count);
			}
		}

		private void btnNewSS_Click(object sender, System.EventArgs e)
		{
			CreateNewSS();
		}

		private void CreateNewSS()
		{
			// -2 tells the caller to create a new scan once this dialog has closed.
			ssIdToOpen = -2;
            
            Close();
		}		
		private void ApplicabaleScheduleScans_Load(object sender, System.EventArgs e)
		{
			// Runs the loading with the empty application filter, after the designer has built the
			// list view.
			InitialDbCheck();	
		}

		private void btnOpenSS_Click(object sender, System.EventArgs e)
		{
			OpenSS();
		}

		private void OpenSS()
		{
			try
			{
				// Starting from -1 returns the first selected row; MultiSelect is off, so at most
				// one row can be selected.
				int index = listViewSchedScans.GetNextSelectedItem(-1);
				if(index != -1)
				{
					// The row index maps directly into listSchedScans, because the view shows that
					// list in its current sorted order.
					ssIdToOpen = (int)listSchedScans[index].id;
					Close();
				}
			}
			catch(Exception exc)
			{
				LANDETROLog.LogError("Exception caught: {0}", exc.Message);
			}
		}

		private void listViewSchedScans_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the open button usable only while a row is selected; through
			// contextMenuStripSS_Opening, the edit menu item follows the same rule.
			if(listViewSchedScans.SelectedIndices.Count > 0)
				btnOpenSS.Enabled = true;
			else
				btnOpenSS.Enabled = false;
		}

		/// <summary>
		/// The target column shows an enabled or disabled icon based on the scan's state, the
		/// applications column shows a fixed icon, and other columns show none (-1).
		/// </summary>
		private void listViewSchedScans_QueryItemImage(int item, int subItem, out int imageIndex)
		{
			imageIndex = -1;
			try
			{
				SSColumnsIndices tmpSubItem = (SSColumnsIndices) subItem;
				switch(tmpSubItem)
				{
				case SSColumnsIndices.Target:
					{
						if(listSchedScans[item].state)
							imageIndex = (int)IconsIndices.saStateEnabled;
						else
							imageIndex = (int)IconsIndices.saStateDisabled;
					}
					break;
				case SSColumnsIndices.Applications:
					imageIndex = (int)IconsIndices.saGreenCircle;
					break;
				}
			}
			catch(Exception exc)
			{
				LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}",
					exc.Message, item, subItem, listSchedScans.Count);
			}
		}

		private void mniEditSS_Click(object sender, System.EventArgs e)
		{
			OpenSS();
		}

		private void mniCreateSS_Click(object sender, System.EventArgs e)
		{
			CreateNewSS();
		}

		private void mniClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void mniViewAllSS_Click(object sender, System.EventArgs e)
		{
			ViewAllScans();
		}

		private void ViewAllScans()
		{
			// -3 tells the caller to show all scans instead of opening one.
			ssIdToOpen = -3;

			Close();
		}

		private void contextMenuStripSS_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copies the open button's state, so editing from the menu also needs a selected row.
			mniEditSS.Enabled = btnOpenSS.Enabled;
		}

		private void btnViewAll_Click(object sender, System.EventArgs e)
		{
			ViewAllScans();
		}

		private void linkLabelHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpLauncher.Launch(this, AutoUninstallValidation.Properties.Resources.IDS_HelpTopicID_3);
		}
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicabaleScheduleScans));
			this.headerPage2 = new System.Windows.Forms.Panel();
			this.pictureHeaderPage2 = new System.Windows.Forms.PictureBox();
			this.labelHeaderPage2Desc = new System.Windows.Forms.Label();
			this.labelHeaderPage2Title = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.listViewSchedScans = new CommonUtils.VirtualListView();
			this.columnTarget = new System.Windows.Forms.ColumnHeader();
			this.columnProfile = new System.Windows.Forms.ColumnHeader();
			this.columnApps = new System.Windows.Forms.ColumnHeader();
			this.columnDescription = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripSS = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mniEditSS = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mniCreateSS = new System.Windows.Forms.ToolStripMenuItem();
			this.mniViewAllSS = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mniClose = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListSS = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
			this.btnOk = new System.Windows.Forms.Button();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.btnNewSS = new System.Windows.Forms.Button();
			this.labelNoSS = new System.Windows.Forms.Label();
			this.btnOpenSS = new System.Windows.Forms.Button();
			this.btnViewAll = new System.Windows.Forms.Button();
			this.headerPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureHeaderPage2)).BeginInit();
			this.contextMenuStripSS.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPage2
			// 
			resources.ApplyResources(this.headerPage2, "headerPage2");
			this.headerPage2.BackgroundImage = global::AutoUninstallValidation.Properties.Resources._555x66_TopBar;
			this.headerPage2.Controls.Add(this.pictureHeaderPage2);
			this.headerPage2.Controls.Add(this.labelHeaderPage2Desc);
			this.headerPage2.Controls.Add(this.labelHeaderPage2Title);
			this.headerPage2.Name = "headerPage2";
			// 
			// pictureHeaderPage2
			// 
			resources.ApplyResources(this.pictureHeaderPage2, "pictureHeaderPage2");
			this.pictureHeaderPage2.BackColor = System.Drawing.Color.Transparent;
			this.pictureHeaderPage2.Image = global::AutoUninstallValidation.Properties.Resources.ScheduledScan48x48;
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
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// listViewSchedScans
			// 
			resources.ApplyResources(this.listViewSchedScans, "listViewSchedScans");
			this.listViewSchedScans.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTarget,
            this.columnProfile,
            this.columnApps,
            this.columnDescription});
			this.listViewSchedScans.ContextMenuStrip = this.contextMenuStripSS;
			this.listViewSchedScans.FullRowSelect = true;
			this.listViewSchedScans.MultiSelect = false;
			this.listViewSchedScans.Name = "listViewSchedScans";
			this.listViewSchedScans.ShowItemToolTips = true;
			this.listViewSchedScans.SmallImageList = this.imageListSS;
			this.listViewSchedScans.UseCompatibleStateImageBehavior = false;
			this.listViewSchedScans.View = System.Windows.Forms.View.Details;
			this.listViewSchedScans.VirtualMode = true;
			this.listViewSchedScans.QueryItemToolTip += new CommonUtils.QueryItemToolTipHandler(this.listViewSchedScans_QueryItemText);
			this.listViewSchedScans.QueryItemImage += new CommonUtils.QueryItemImageHandler(this.listViewSchedScans_QueryItemImage);
			this.listViewSchedScans.QueryItemText += new CommonUtils.QueryItemTextHandler(this.listViewSchedScans_QueryItemText);
			this.listViewSchedScans.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewSchedScans_ColumnClick);
			this.listViewSchedScans.SelectedIndexChanged += new System.EventHandler(this.listViewSchedScans_SelectedIndexChanged);
			// 
			// columnTarget
			// 
			resources.ApplyResources(this.columnTarget, "columnTarget");
			// 
			// columnProfile
			// 
			resources.ApplyResources(this.columnProfile, "columnProfile");
			// 
			// columnApps
			// 
			resources.ApplyResources(this.columnApps, "columnApps");
			// 
			// columnDescription
			// 
			resources.ApplyResources(this.columnDescription, "columnDescription");
			// 
			// contextMenuStripSS
			// 
			this.contextMenuStripSS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniEditSS,
            this.toolStripMenuItem1,
            this.mniCreateSS,
            this.mniViewAllSS,
            this.toolStripMenuItem2,
            this.mniClose});
			this.contextMenuStripSS.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStripSS, "contextMenuStripSS");
			this.contextMenuStripSS.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSS_Opening);
			// 
			// mniEditSS
			// 
			this.mniEditSS.Name = "mniEditSS";
			resources.ApplyResources(this.mniEditSS, "mniEditSS");
			this.mniEditSS.Click += new System.EventHandler(this.mniEditSS_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// mniCreateSS
			// 
			this.mniCreateSS.Name = "mniCreateSS";
			resources.ApplyResources(this.mniCreateSS, "mniCreateSS");
			this.mniCreateSS.Click += new System.EventHandler(this.mniCreateSS_Click);
			// 
			// mniViewAllSS
			// 
			this.mniViewAllSS.Name = "mniViewAllSS";
			resources.ApplyResources(this.mniViewAllSS, "mniViewAllSS");
			this.mniViewAllSS.Click += new System.EventHandler(this.mniViewAllSS_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// mniClose
			// 
			this.mniClose.Name = "mniClose";
			resources.ApplyResources(this.mniClose, "mniClose");
			this.mniClose.Click += new System.EventHandler(this.mniClose_Click);
			// 
			// imageListSS
			// 
			this.imageListSS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSS.ImageStream")));
			this.imageListSS.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSS.Images.SetKeyName(0, "1_16x16_16m.ico");
			this.imageListSS.Images.SetKeyName(1, "3_16x16_16m.ico");
			this.imageListSS.Images.SetKeyName(2, "App Uninstall 16x16.ico");
			this.imageListSS.Images.SetKeyName(3, "upArrow.ico");
			this.imageListSS.Images.SetKeyName(4, "downArrow.ico");
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.linkLabelHelp);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Name = "panel1";
			// 
			// linkLabelHelp
			// 
			resources.ApplyResources(this.linkLabelHelp, "linkLabelHelp");
			this.linkLabelHelp.Name = "linkLabelHelp";
			this.linkLabelHelp.TabStop = true;
			this.linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// splitter2
			// 
			this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splitter2, "splitter2");
			this.splitter2.Name = "splitter2";
			this.splitter2.TabStop = false;
			// 
			// btnNewSS
			// 
			resources.ApplyResources(this.btnNewSS, "btnNewSS");
			this.btnNewSS.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNewSS.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.btnNewSS.Name = "btnNewSS";
			this.btnNewSS.UseVisualStyleBackColor = true;
			this.btnNewSS.Click += new System.EventHandler(this.btnNewSS_Click);
			// 
			// labelNoSS
			// 
			this.labelNoSS.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.labelNoSS, "labelNoSS");
			this.labelNoSS.Name = "labelNoSS";
			// 
			// btnOpenSS
			// 
			resources.ApplyResources(this.btnOpenSS, "btnOpenSS");
			this.btnOpenSS.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOpenSS.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnOpenSS.Name = "btnOpenSS";
			this.btnOpenSS.UseVisualStyleBackColor = true;
			this.btnOpenSS.Click += new System.EventHandler(this.btnOpenSS_Click);
			// 
			// btnViewAll
			// 
			resources.ApplyResources(this.btnViewAll, "btnViewAll");
			this.btnViewAll.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnViewAll.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnViewAll.Name = "btnViewAll";
			this.btnViewAll.UseVisualStyleBackColor = true;
			this.btnViewAll.Click += new System.EventHandler(this.btnViewAll_Click);
			// 
			// ApplicabaleScheduleScans
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.btnViewAll);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.labelNoSS);
			this.Controls.Add(this.btnOpenSS);
			this.Controls.Add(this.listViewSchedScans);
			this.Controls.Add(this.btnNewSS);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.headerPage2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicabaleScheduleScans";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ApplicabaleScheduleScans_Load);
			this.headerPage2.ResumeLayout(false);
			this.headerPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureHeaderPage2)).EndInit();
			this.contextMenuStripSS.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
