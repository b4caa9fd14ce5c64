/*
 * Hosts remote desktop sessions as tabs beside a list of scanned computers, and switches whether
 * those computers accept remote desktop connections. Framework requests arrive in OnRequest as XML
 * and either open a connection or fill the list from the scan database for a session. Every way of
 * connecting (dialog, double-click, Enter or request) goes through CreateNewConnection, which adds
 * a tab or reselects one keyed by machine name; tab 0 is the computer list, which disconnect-all
 * leaves in place. Enabling or disabling a computer gets credentials from a matching computer
 * profile or the default logon, then writes fDenyTSConnections in its remote registry. The remote
 * status link's Tag, set on selection, tells RemoteStatusAction which way to switch.
 */
using System;
using System.Net;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using LandetroAppFramework;
using LandetroAppFramework.UI;

using CRMIMODULELib;
using System.IO;
using System.Data.OleDb;
using System.Data;
using Microsoft.Win32;
using OpenRemoteDesktop.Properties;

namespace OpenRemoteDesktop
{
    [PagePartAttribute]
    public partial class UpdatesHistory : PageControl
    {
        /// <summary>
        /// Passed as the key when fetching the scan database connection string and when connecting
        /// the password store that decodes stored passwords.
        /// </summary>
        private const string GUID_KEY = "7C5B7940-3BC4-4888-A8E4-F948A163BD20";
        private const int WM_USER = 1024;
        /// <summary>
        /// A private window message number: WM_USER is 1024, so this is 1030.
        /// </summary>
        private const int WM_CLOSE_TAB = WM_USER + 6;

        /// <summary>
        /// Filled in the constructor from the branding library; the short name is the caption of
        /// the message boxes raised in the remote status, double-click and Enter paths.
        /// </summary>
        public string g_strBrandingLongName;
        public string g_strBrandingShortName;

        /// <summary>
        /// Managed copy of the Win32 NETRESOURCE structure passed by reference to
        /// WNetAddConnection2; the field order and the wide-string marshaling of the four names
        /// must match the native layout, so the fields must not be reordered.
        /// </summary>
        internal struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpLocalName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpRemoteName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpComment;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpProvider;
        }

        /// <summary>
        /// RESOURCETYPE_ANY is zero and is written into all four numeric NETRESOURCE fields, not
        /// only dwType, before each connection attempt.
        /// </summary>
        const int RESOURCETYPE_ANY = 0;
        const int CONNECT_UPDATE_PROFILE = 0x00000001;
        const int CONNECT_INTERACTIVE = 0x00000008; 
        const int CONNECT_PROMPT = 0x00000010;

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Opens an authenticated connection to \\host with the given user and password; a return
        /// of zero means success, and the remote registry work only runs in that case.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Winapi)]
        private static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource,
            string lpPassword, string lpUsername, int dwFlags);

        /// <summary>
        /// Drops the \\host connection again; called with force set to true after each registry
        /// attempt, whether or not the connection was made.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Winapi)]
        private static extern int WNetCancelConnection2(string lpHostName, 
            int dwFlags, bool bForce);

        /// <summary>
        /// Attached to the computer list in the constructor; lvComputers_ColumnClick changes its
        /// column and order and then re-sorts.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Indexed in step with the tab pages: rdConnection_OnDisconnected removes the same index
        /// from this list and from the tab control, so the two have to stay aligned.
        /// </summary>
        public List<Machine> lstMachines = new List<Machine>();
        /// <summary>
        /// True while CreateNewConnection retries after registering the remote desktop control, so
        /// a second class-not-registered failure in the nested call does not run regsvr32 and
        /// recurse again.
        /// </summary>
        private bool m_bRegisterRetrying = false;

        public UpdatesHistory()
        {
            // Logging is set up first so failures in the rest of the constructor,
            // InitializeComponent included, can be logged.
            NorveRio.GFILog.InitializeLogging("OpenRemoteDesktop", "simpletools");

            NorveRio.GFILog.LogInfo("UpdatesHistory>>1");

            //load branding strings
            g_strBrandingLongName = LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.PRODUCTNAME_LONG);
            g_strBrandingShortName = LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.PRODUCTNAME_SHORT);

            // An exception from InitializeComponent is logged and swallowed, so construction
            // carries on to the lines below.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("UpdatesHistory error>>" + ex.Message);
            }

            NorveRio.GFILog.LogInfo("UpdatesHistory>>2");
            // Forces the control and its handle to be created now; CreateNewConnection later hands
            // this.Handle to each new tab page.
            CreateControl();

            //init list view
            CommonUtils.ListViewUtils.Initialize(lvComputers, imglstOperatingSystems);

            //Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            lvwColumnSorter = new ListViewColumnSorter();
            // Once assigned, the list view orders its items through this sorter;
            // lvComputers_ColumnClick only adjusts the sorter and calls Sort.
            this.lvComputers.ListViewItemSorter = lvwColumnSorter;
        }

        /// <summary>
        /// Handles a framework request whose single argument is an XML string. The root must hold a
        /// call element with a method attribute and a params child whose first child carries a
        /// value attribute, e.g. &lt;module&gt;&lt;call
        /// method="LoadComputers"&gt;&lt;params&gt;&lt;p
        /// value="S1"/&gt;&lt;/params&gt;&lt;/call&gt;&lt;/module&gt; loads the computers scanned
        /// in session S1. Any other shape or method does nothing, parse and lookup errors are
        /// logged, and the only return value is null.
        /// </summary>
        public override object OnRequest(string senderId, string method, params object[] list)
        {
            NorveRio.GFILog.LogInfo("OnRequest>> {0} {1}", senderId, method);

            // Requests with no argument, more than one, or a non-string one are ignored apart from
            // the log lines.
            if (list.Length == 1 && list[0] != null && list[0] is string)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(list[0].ToString());
                    XmlNode docElement = doc.DocumentElement;
                    XmlNode xnParams = null;
                    // SelectSingleNode is evaluated relative to the document element, so call has
                    // to be a direct child of the root.
                    if (docElement.SelectSingleNode("call/params") != null)
                    {
                        xnParams = docElement.SelectSingleNode("call/params");
                    }

                    XmlNode xnCall = null;
                    if (docElement.SelectSingleNode("call") != null)
                    {
                        xnCall = docElement.SelectSingleNode("call");
                    }

                    string strCall = "";
                    if (xnCall != null)
                    {
                        if (xnCall.Attributes.GetNamedItem("method") != null)
                            strCall = xnCall.Attributes.GetNamedItem("method").Value;
                    }

                    // OpenRemoteConnection treats the value as the machine name: credentials come
                    // from a computer profile of that name, else from the default logon, and null
                    // results become empty strings before connecting in true color with drives and
                    // printers shared.
                    if (strCall == "OpenRemoteConnection")
                    {
                        // A missing params element leaves xnParams null, so this line throws and
                        // the request ends in the logged catch.
                        string strProfileName = xnParams.ChildNodes[0].Attributes.GetNamedItem("value").Value;

                        string strUserName = "";
                        string strPassword = "";
                        GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                        if (strUserName == "")
                            GetDefaultCredetials(ref strUserName, ref strPassword);

                        if (strUserName == null) strUserName = "";
                        if (strPassword == null) strPassword = "";
                        this.CreateNewConnection(strProfileName, "", strUserName, strPassword, Machine.Colors.TrueColor, true, true);
                    }
                    else if (strCall == "LoadComputers")
                    {
                        // LoadComputers treats the value as a scan session id and refills the
                        // computer list from the database.
                        string strSessionID = xnParams.ChildNodes[0].Attributes.GetNamedItem("value").Value;
                        GetComputersDB(strSessionID);
                    }
                }
                catch (Exception e)
                {
                    NorveRio.GFILog.LogError("OnRequest<<" + e.Message);
                }
            }

            NorveRio.GFILog.LogInfo("OnRequest<<");
            return null;
        }

        public override void OnSelect()
        {
            // Resets the framework status bar text to empty before the base selection logic runs.
            Framework.SetStatusBar("", -1, false);
            base.OnSelect();
        }

        /// <summary>
        /// Opens a remote desktop tab for MachineName and returns true when a tab is added or an
        /// existing one reselected. The local computer, matched by name case-insensitively or by
        /// any local IP address, is refused with false. Errors are caught: a class-not-registered
        /// error with the control's DLL present triggers one silent regsvr32 and a retry, and a
        /// missing DLL swaps the tabs for a help page and returns false.
        /// </summary>
        private bool CreateNewConnection(string MachineName, string DomainName, string UserName, string Password, Machine.Colors ColorDepth, bool ShareDiskDrives, bool SharePrinters)
        {
            NorveRio.GFILog.LogInfo("CreateNewConnection>>");

            try
            {
                string strLocalName = SystemInformation.ComputerName.ToUpper();

                // Hides the browser that the failure path below may have shown on an earlier call.
                webBrowserRDCP.Visible = false;

                // Compared against the upper-cased local name, so "myhost" and "MYHOST" are both
                // refused.
                if (MachineName.ToUpper() == strLocalName)
                {
                    MessageBox.Show("You can not connect to local computer!");
                    return false;
                }

                IPAddress[] localIP = GetLocalIP();

                for (int iIndex = 0; iIndex < localIP.Length; iIndex++)
                {
                    if (MachineName == localIP[iIndex].ToString())
                    {
                        MessageBox.Show("You can not connect to local computer!");
                        return false;
                    }
                }

                if (this.tcOpenRemoteDesktop.Visible == false)
                {
                    this.tcOpenRemoteDesktop.Visible = true;
                }
                // Names and credentials are trimmed here, and a null user name or password becomes
                // empty, before the settings are handed to the tab page.
                Machine mc = new Machine();
                mc.RemoteDesktopConnectionName = MachineName.Trim();
                if (UserName == null) UserName = "";
                if (Password == null) Password = "";
                mc.UserName = UserName.Trim();
                mc.Password = Password.Trim();
                mc.MachineName = MachineName.Trim();
                mc.DomainName = DomainName.Trim();
                mc.ColorDepth = ColorDepth;
                mc.ShareDiskDrives = ShareDiskDrives;
                mc.SharePrinters = SharePrinters;

                RemoteDesktopControllerTabPage rdpTabPage = new RemoteDesktopControllerTabPage();
                rdpTabPage.MouseEnter += new EventHandler(tabPage1_MouseEnter);
                // The tab text is the trimmed machine name, and it is also the key used just below
                // to find a session that is already open.
                rdpTabPage.Text = mc.RemoteDesktopConnectionName;
                rdpTabPage.AppHandle = this.Handle;//used for closing the tab  

                // An open tab with the same text is reselected and the new page object is dropped
                // without connecting, so opening the same name twice reuses the first tab.
                foreach (TabPage tabPage in tcOpenRemoteDesktop.TabPages)
                    if (tabPage.Text == rdpTabPage.Text)
                    {
                        this.tcOpenRemoteDesktop.SelectTab(tabPage);  //if this one exists, then select them
                        return true;
                    }

                this.tcOpenRemoteDesktop.TabPages.Add(rdpTabPage);

                // Selected first: the page makes its client when it is first shown, and Connect
                // needs it.
                this.tcOpenRemoteDesktop.SelectTab(rdpTabPage);  //Makes the added tab page active in the TabControl

               rdpTabPage.Connect(mc);

                //enable disconnect
                this.commonTaskDisconnectAll.Enabled = true;
                this.disconnectAllToolStripMenuItem.Enabled = true;
                this.actionDisconnect.Enabled = true;
                this.disconnectToolStripMenuItem.Enabled = true;

            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogInfo("CreateNewConnection connection faild>>" + ex.Message);

                //mstscax.dll is not registered
                string strRDPFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
                strRDPFilePath += "\\mstscax.dll";

                if (File.Exists(strRDPFilePath))
                {
                    // Registration is tried only for a class-not-registered style message and only
                    // once per call chain; all tabs are cleared first, the computer list tab
                    // included, and regsvr32 runs silently and is waited on before the retry.
                    if (ex.Message.ToUpper().Contains("CLASS NOT") && !m_bRegisterRetrying)
                    {
                        tcOpenRemoteDesktop.TabPages.Clear();
                        Process proc = new Process();
                        proc.EnableRaisingEvents = false;
                        proc.StartInfo.FileName = "regsvr32";
                        proc.StartInfo.Arguments = @"/s " + strRDPFilePath;
                        proc.StartInfo.CreateNoWindow = false;
                        proc.Start();
                        proc.WaitForExit();

                        // The flag is set before the recursive call and reset in finally, so the
                        // nested call's own catch skips this branch even if it fails the same way.
                        m_bRegisterRetrying = true;
                        try
                        {
                            CreateNewConnection(MachineName, DomainName, UserName, Password, 
                                                ColorDepth, ShareDiskDrives, SharePrinters);
                        }
                        finally
                        {
                            m_bRegisterRetrying = false;
                        }
                    }
                }
                else
                {
                    // With no DLL present, an error naming the ActiveX client or a
                    // class-not-registered message hides the tabs and scan panel and shows a
                    // bundled help page; any other error only returns false.
                    if (ex.Message.ToUpper().Contains("AXMSTSCLIB.AXMSRDPCLIENT") ||
                        ex.Message.ToUpper().Contains("CLASS NOT"))
                    {
                        tcOpenRemoteDesktop.TabPages.Clear();
                        tcOpenRemoteDesktop.Visible = false;
                        pnlPerformScan.Visible = false;
                        webBrowserRDCP.Visible = true;
                        string strTemplate = "";
                        // The template path is the executable's folder plus a relative path: the
                        // module file name is cut from the full path, e.g. C:\Tools\App.exe
                        // becomes C:\Tools\, and Data\Templates\... is appended.
                        strTemplate = Process.GetCurrentProcess().MainModule.FileName;
                        strTemplate = strTemplate.Replace(Process.GetCurrentProcess().MainModule.ModuleName, "");
                        strTemplate += @"Data\Templates\template_remotedesktopclientnotinstalled.xml";
                        webBrowserRDCP.Navigate(strTemplate);
                    }

                    NorveRio.GFILog.LogInfo("CreateNewConnection<<");
                    return false;
                }
            }

            NorveRio.GFILog.LogInfo("CreateNewConnection<<");
            return true;
        }

        /// <summary>
        /// Gives keyboard focus to the page's remote desktop client whenever the mouse enters the
        /// tab, so typing goes to the remote session.
        /// </summary>
        private void tabPage1_MouseEnter(object sender, EventArgs e)
        {
            RemoteDesktopControllerTabPage rdpTabPage = sender as RemoteDesktopControllerTabPage;
            rdpTabPage.rdpc.Focus();
        }

        /// <summary>
        /// Expects the client's Tag to hold a boxed int that is both the index of its tab and the
        /// index of its Machine in lstMachines; both entries are removed by that index. When no tab
        /// page is left, the disconnect link, its menu item and the common disconnect-all link are
        /// turned off.
        /// </summary>
        private void rdConnection_OnDisconnected(object sender, AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEvent e)
        {
            int index = -1;
            if (sender is AxMSTSCLib.AxMsRdpClient4)
            {
                index = (int)(((AxMSTSCLib.AxMsRdpClient4)sender).Tag);
            }

            lstMachines.RemoveAt(index);
            tcOpenRemoteDesktop.TabPages.RemoveAt(index);

            if (tcOpenRemoteDesktop.TabPages.Count == 0)
            {
                this.actionDisconnect.Enabled = false;
                this.disconnectToolStripMenuItem.Enabled = false;
                this.commonTaskDisconnectAll.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the new connection dialog; its color combo is bound to the Machine.Colors values
        /// so SelectedItem can be cast back to that enum. On OK the scan panel is hidden and the
        /// tabs shown before connecting with the trimmed dialog fields.
        /// </summary>
        private void NewConnectionAction()
        {
            frmNewConnection myConnection = new frmNewConnection();
            myConnection.cmbColorDepth.DataSource = Enum.GetValues(typeof(Machine.Colors));
            if (myConnection.ShowDialog() == DialogResult.OK)
            {
                pnlPerformScan.Visible = false;
                tcOpenRemoteDesktop.Visible = true;
                CreateNewConnection(myConnection.txtMachineName.Text.Trim(), myConnection.txtDomainName.Text.Trim(), myConnection.txtUserName.Text.Trim(),
                    myConnection.txtPassword.Text.Trim(), (Machine.Colors)myConnection.cmbColorDepth.SelectedItem, myConnection.chkShareDiskDrives.Checked, myConnection.chkSharePrinters.Checked);
            }
        }

        /// <summary>
        /// Disconnects and removes every session tab, walking from the last index down to 1 so tab
        /// 0, the computer list, stays; with three tabs it handles index 2 and then 1. Going
        /// backwards keeps the lower indices valid as pages are removed. All four disconnect
        /// controls are then disabled, and if the computer list is empty the tabs give way to the
        /// scan panel.
        /// </summary>
        private void DisconnectAllAction()
        {
            try
            {
                int count = tcOpenRemoteDesktop.TabPages.Count;

                for (int i = count - 1; i > 0; i--)
                {
                    ((tcOpenRemoteDesktop.TabPages[i]) as RemoteDesktopControllerTabPage).Disconnect();

                    tcOpenRemoteDesktop.TabPages.Remove(tcOpenRemoteDesktop.TabPages[i]);
                }

                this.commonTaskDisconnectAll.Enabled = false;
                this.disconnectAllToolStripMenuItem.Enabled = false;
                this.actionDisconnect.Enabled = false;
                this.disconnectToolStripMenuItem.Enabled = false;


                if (lvComputers.Items.Count == 0)
                {
                    this.actionDisconnect.Enabled = false;
                    this.disconnectToolStripMenuItem.Enabled = false;
                    this.commonTaskDisconnectAll.Enabled = false;
                    this.disconnectAllToolStripMenuItem.Enabled = false;

                    tcOpenRemoteDesktop.Visible = false;
                    pnlPerformScan.Visible = true;
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("commonTaskDisconnectAll_LinkClicked<<" + ex.Message);
            }
        }

        private void commonTaskNewConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NewConnectionAction();
        }

        private void commonTaskDisconnectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisconnectAllAction();
        }

        private void actionDisconnect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisconnectSelectedTabAction();
        }

        /// <summary>
        /// Same flow as NewConnectionAction, reached from both new-connection labels on the scan
        /// prompt panels, with any exception logged instead of raised.
        /// </summary>
        private void lblNewConnection_Click(object sender, EventArgs e)
        {
            try
            {
                frmNewConnection myConnection = new frmNewConnection();
                myConnection.cmbColorDepth.DataSource = Enum.GetValues(typeof(Machine.Colors));
                if (myConnection.ShowDialog() == DialogResult.OK)
                {
                    pnlPerformScan.Visible = false;
                    tcOpenRemoteDesktop.Visible = true;
                    CreateNewConnection(myConnection.txtMachineName.Text.Trim(), myConnection.txtDomainName.Text.Trim(), myConnection.txtUserName.Text.Trim(),
                        myConnection.txtPassword.Text.Trim(), (Machine.Colors)myConnection.cmbColorDepth.SelectedItem, myConnection.chkShareDiskDrives.Checked, myConnection.chkSharePrinters.Checked);
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("lblNewConnection_Click<<" + ex.Message);
            }
        }

        /// <summary>
        /// Asks the framework to start the scan UI: the XML names this module as caller and
        /// StartScanUI as the target module with an empty method, and the same ids go in as
        /// SendRequest arguments. Both perform-scan labels are wired here.
        /// </summary>
        private void lblPerformScanNow_Click(object sender, EventArgs e)
        {
            try
            {
                string strXML = "";
                strXML = @"<module><call caller=""idRemoteDesktopConnections"" module=""StartScanUI"" run_in_background=""0"" method="""">";
                strXML += @"</call></module>";

                Framework.SendRequest("idRemoteDesktopConnections", "StartScanUI", "", true, true, strXML);
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("lblPerformScanNow_Click<<" + ex.Message);
            }
        }

        /// <summary>
        /// Fills the computer list from the scans of one session and returns how many rows were
        /// shown. The list is cleared first, so after a database error it stays empty or partly
        /// filled and the count so far is returned. Rows whose OS GetImageIndex does not recognise,
        /// and the row for this computer's own host name, are skipped.
        /// </summary>
        private int GetComputersDB(string strSessionID)
        {
            int iCount = 0;

            lvComputers.Items.Clear();

            try
            {
                DbConfig dbconfig = new DbConfigClass();
                string connectionString = dbconfig.GetConnectionString(GUID_KEY);

                OleDbConnection oleDbConn = new OleDbConnection(connectionString);
                OleDbDataAdapter da = new OleDbDataAdapter();
                DataSet ds = new DataSet();

                oleDbConn.Open();

                // Each scan of the session is joined to its registry rows whose entry mentions
                // DenyTerminalServerConnections; the left join keeps scans with no such entry,
                // leaving regentry null. The ? placeholder is positional for OleDb, so the
                // parameter name below has no effect, and a null session id is sent as an empty
                // string.
                string strQuerySQL = "select [s].[ip], [s].[os], [s].[hostname],[r].[regentry]  from ([scans] as [ss] INNER JOIN [scan] as [s]  " +
                                    "ON [ss].[scansid]=[s].[scansid])  " +
                                    "LEFT OUTER JOIN [registry] as [r] on ([s].[scanid]=[r].[scanid] and ([r].[regentry] like '%DenyTerminalServerConnections%'))  " +
                                    "WHERE [ss].[session]=?";
                OleDbCommand cmdQuery = new OleDbCommand(strQuerySQL, oleDbConn);
                cmdQuery.Parameters.AddWithValue("@session", strSessionID ?? "");
                da.SelectCommand = cmdQuery;
                da.Fill(ds);

                string strLocalName = SystemInformation.ComputerName.ToUpper();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ListViewItem item = new ListViewItem();

                    int imageIndex = GetImageIndex(dr["os"].ToString());

                    // GetImageIndex returns -1 for an unknown OS and never 0, so imageIndex > 0
                    // keeps only recognised systems; the host name test is case-insensitive
                    // because both sides are upper-cased.
                    if (imageIndex > 0 && strLocalName != dr["hostname"].ToString().ToUpper())
                    {
                        // Sub-items are added in column order: IP address as the item text, then
                        // host name, OS and, below, the remote status that the other handlers read
                        // as SubItems[3].
                        item.Text = dr["ip"].ToString();
                        item.SubItems.Add(dr["hostname"].ToString());
                        item.SubItems.Add(dr["os"].ToString());

                        item.ImageIndex = imageIndex;

                        int imageIndexEx = 0;
                        
                        // The status comes from the entry text: any 0 means enabled, else any 1
                        // means disabled, else (including the empty text of a null regentry) the
                        // row is shown as disabled too. A text ending in =0 shows as enabled, and
                        // one holding both digits also shows as enabled because 0 is tested first.
                        if (dr["regentry"].ToString().ToLower().Contains("0"))
                        {
                            imageIndexEx = 0;
                        }
                        else if (dr["regentry"].ToString().ToLower().Contains("1"))
                        {
                            imageIndexEx = 1;
                        }
                        else
                        { 
                           imageIndexEx = -1;
                        }
                        if (imageIndexEx == -1)
                        {
                            imageIndexEx = 01;
                        }

                        // Only the enabled and disabled resource strings are written to this
                        // column, and the selection, double-click and Enter handlers compare
                        // against exactly these strings.
                        if (imageIndexEx == 0)
                        {
                            item.SubItems.Add(Properties.Resources.IDS_RemoteEnabled);
                        }
                        else if (imageIndexEx == 1)
                        {
                            item.SubItems.Add(Properties.Resources.IDS_RemoteDisabled);
                        }
                        else
                        {
                            item.SubItems.Add(Properties.Resources.IDS_RemoteDisabled);
                        }
                        lvComputers.Items.Add(item);
                        iCount++;
                    }
                }
                oleDbConn.Close();

                // Either way the tabs replace the scan panel; with no rows the in-list prompt to
                // scan or connect is shown over the empty list.
                if (iCount > 0)
                {
                    pnlPerformScan.Visible = false;
                    tcOpenRemoteDesktop.Visible = true;
                    tcOpenRemoteDesktop.BringToFront();
                    pnlPerformScanLV.Visible = false;
                }
                else
                {
                    pnlPerformScan.Visible = false;
                    tcOpenRemoteDesktop.Visible = true;
                    tcOpenRemoteDesktop.BringToFront();
                    pnlPerformScanLV.Visible = true;
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("GetComputersDB<<" + ex.Message);
            }
            
            return iCount;
        }

        /// <summary>
        /// Maps an OS description to an image index in imglstOperatingSystems, testing the
        /// upper-cased text in a fixed order and returning the first hit, or -1 when nothing
        /// matches; a text that passes several tests gets the earliest one's index. "Microsoft
        /// Windows XP Professional" gives 4, and "Microsoft Windows 7 Professional" falls through
        /// every test to the last and gives 11. A null text throws inside the try, is logged, and
        /// also yields -1.
        /// </summary>
        private int GetImageIndex(string strOS)
        {
            try
            {
                if (strOS.ToUpper().Contains("WINDOWS") && strOS.ToUpper().Contains("2003"))
                    return 5; //'Windows Server 2003
                else if (strOS.ToUpper().Contains("WINDOWS XP"))
                    return 4;// 'Windows XP
                else if (strOS.ToUpper().Contains("WINDOWS") && strOS.ToUpper().Contains("2000"))
                    return 3; //Windows 2000
                else if (strOS.ToUpper().Contains("WINDOWS") && strOS.ToUpper().Contains("NT"))
                    return 6; //'Windows NT
                else if (strOS.ToUpper().Contains("WINDOWS ME"))
                    return 2; //'Windows ME
                else if (strOS.ToUpper().Contains("WINDOWS") && strOS.ToUpper().Contains("VISTA"))
                    return 7; //'Windows Vista
                else if (strOS.ToUpper().Contains("WINDOWS") && strOS.ToUpper().Contains("2008"))
                    return 8; //'Windows Server 2008
                else if (strOS.ToUpper().Contains("WINDOWS") && strOS.ToUpper().Contains(" 7"))
                    return 11; //'Windows 7
                
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("GetImageIndex<<" + ex.Message);
            }

            return -1;
        }

        /// <summary>
        /// Reads the default logon from the options snapshot, but only when the password store's
        /// LogonType is 1; otherwise both outputs become empty strings. The stored password is
        /// encoded and is decoded through the password store before it is handed back.
        /// </summary>
        private void GetDefaultCredetials(ref string strUserName, ref string strPassword)
        {
            NorveRio.GFILog.LogInfo("GetDefaultCredetials>>");
            try
            {
                OptionConfig oc = new OptionConfigClass();
                // The option values come from a snapshot connected here and released by
                // DisconnectSnapshot at the end of the try.
                oc.ConnectToSnapshot("");

                PasswordStorageConfig psc = new PasswordStorageConfigClass();
                psc.Connect(GUID_KEY);
                // LogonType 1 selects the stored default account; any other value yields empty
                // strings, which SetRemoteStatus answers by opening the registry without an
                // explicit network connection.
                if (psc.LogonType == 1)
                {
                    oc.GetString("User", out strUserName);

                    string strPasswordEncoded = "";
                    oc.GetString("Password", out strPasswordEncoded);

                    psc.Get(strPasswordEncoded, out strPassword);
                }
                else
                {
                    strUserName = "";
                    strPassword = "";
                }

                oc.DisconnectSnapshot();
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("GetDefaultCredetials<<" + ex.Message);
            }
            NorveRio.GFILog.LogInfo("GetDefaultCredetials<<");
        }

        private void GetCredentialsProfiles(string strProfileName, ref string strUserName, ref string strPassword)
        {
            try
            {
                ComputerProfileConfig cpc = new ComputerProfileConfigClass();

                string sectionStrIdx = "";

                PasswordStorageConfig psc = new PasswordStorageConfigClass();
                psc.Connect(GUID_KEY);

                cpc.GetFirst(out sectionStrIdx);

                // The first section is tested on its own because the loop below fetches the next
                // section before it tests.
                if (sectionStrIdx != null && sectionStrIdx.Trim().Length > 0 && sectionStrIdx.ToUpper() == strProfileName)
                {
                    cpc.GetComputerValue(strProfileName, "Logon", "Username", out strUserName);

                    string usernameTemp = "";
                    cpc.GetComputerValue(strProfileName, "Logon", "Password", out usernameTemp);

                    psc.Get(usernameTemp, out strPassword);

                    return;
                }

                while (sectionStrIdx != null && sectionStrIdx.Trim().Length > 0)
                {
                    cpc.GetNext(out sectionStrIdx);
                    if (sectionStrIdx != null && sectionStrIdx.Trim().Length > 0 && sectionStrIdx.ToUpper() == strProfileName)
                    {
                        cpc.GetComputerValue(strProfileName, "Logon", "Username", out strUserName);

                        string usernameTemp = "";
                        cpc.GetComputerValue(strProfileName, "Logon", "Password", out usernameTemp);

                        psc.Get(usernameTemp, out strPassword);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("GetCredentialsProfiles<<" + ex.Message);
            }
        }

        /// <summary>
        /// Connects to the focused computer, first offering to enable remote connections when its
        /// status column shows disabled. On success the row and the remote status link switch to
        /// enabled; on failure the error is shown and no tab opens. An enabled row connects
        /// straight away, reusing any credentials already fetched. Any other status text does
        /// nothing, and a missing focused item ends in a logged exception.
        /// </summary>
        private void lvComputers_DoubleClick(object sender, EventArgs e)
        {
            string strUserName = "";
            string strPassword = "";

            try
            {
                DialogResult result = DialogResult.No;
                // SubItems[3] is the status column written by GetComputersDB; only the exact
                // disabled resource text leads to the enable prompt.
                if (lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteDisabled ||
                    lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteDisabled)
                {
                    result = MessageBox.Show(string.Format(Properties.Resources.IDS_DisabledSelected, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        string strProfileName = lvComputers.FocusedItem.SubItems[0].Text;

                        GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                        if (string.IsNullOrEmpty(strUserName))
                            GetDefaultCredetials(ref strUserName, ref strPassword);

                        string strErrMsg = "";
                        int iRet = SetRemoteStatus(lvComputers.FocusedItem.Text, strUserName, strPassword, 0, ref strErrMsg);
                        // Value 0 clears fDenyTSConnections, enabling remote connections; a
                        // negative return means the write failed and strErrMsg says why.
                        if (iRet >= 0)
                        {
                            lvComputers.FocusedItem.SubItems[3].Text = Properties.Resources.IDS_RemoteEnabled;
                            actionLinkLabelRemoteStatus.Text = Properties.Resources.IDS_DisableRemoteConnection;
                            remoteStatusToolStripMenuItem.Text = actionLinkLabelRemoteStatus.Text;
                            actionLinkLabelRemoteStatus.Tag = 1;
                            MessageBox.Show(string.Format(Properties.Resources.IDS_EnableSuccessfully, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(strErrMsg, g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Resetting to No stops the connect step below from opening a tab to a
                            // machine that still refuses connections.
                            result = DialogResult.No;
                        }
                    }
                }
                else if (lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteEnabled)
                {
                    result = DialogResult.Yes;
                }

                // The machine passed on is the row's text, its IP address, which is also the name
                // the profile lookup uses; credentials are only fetched here if the enable step
                // has not already done so.
                if (result == DialogResult.Yes && lvComputers.FocusedItem != null)
                {
                    string strProfileName = lvComputers.FocusedItem.Text;

                    if (string.IsNullOrEmpty(strUserName))
                    {
                        GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                        if (string.IsNullOrEmpty(strUserName))
                            GetDefaultCredetials(ref strUserName, ref strPassword);
                    }

                    CreateNewConnection(strProfileName, "", strUserName, strPassword, Machine.Colors.TrueColor, true, true);
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("lvComputers_DoubleClick<<" + ex.Message);
            }
        }

        private void tcOpenRemoteDesktop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A TabCount of 1 or less means only the computer list is left, so all four disconnect
            // controls are turned off; higher counts leave them as they are.
            if (tcOpenRemoteDesktop.TabCount <= 1)
            {
                this.commonTaskDisconnectAll.Enabled = false;
                this.disconnectAllToolStripMenuItem.Enabled = false;
                this.actionDisconnect.Enabled = false;
                this.disconnectToolStripMenuItem.Enabled = false;
            }

            //Computer list page
            if (tcOpenRemoteDesktop.Visible == true && tcOpenRemoteDesktop.SelectedIndex == 0)
            {
                this.actionLinkLabelRemoteStatus.Visible = true;
                this.remoteStatusToolStripMenuItem.Visible = true;
            }
            else
            {
                this.actionLinkLabelRemoteStatus.Visible = false;
                this.remoteStatusToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Resolves the local host name to its address list; CreateNewConnection compares each
        /// entry's text with the requested machine name.
        /// </summary>
        private IPAddress[] GetLocalIP()
        {
            IPAddress[] myIP = Dns.GetHostByName(Dns.GetHostName()).AddressList;

            return myIP;
        }

        /// <summary>
        /// Returns the Terminal Server setting recorded by the scan for one host in one session:
        /// the first registry entry mentioning terminalserver that holds a digit gives 0 if its
        /// text contains a 0, else 1 for a 1; an entry with neither digit is passed over. No usable
        /// entry, or a database error, gives -1. Session and IP are bound as positional ?
        /// parameters, null becoming empty.
        /// </summary>
        private int GetRemoteStatusDB(string strSessionID, string strHostName)
        {
            try
            {
                DbConfig dbconfig = new DbConfigClass();
                string connectionString = dbconfig.GetConnectionString(GUID_KEY);

                OleDbConnection oleDbConn = new OleDbConnection(connectionString);
                OleDbDataAdapter da = new OleDbDataAdapter();
                DataSet ds = new DataSet();

                oleDbConn.Open();

                string strQuerySQL = "select [r].[regentry]" +
                            " from [scans] as [ss], [scan] as [s], [registry] as [r]" +
                            " where [ss].[scansid]=[s].[scansid] and [s].[scanid]=[r].[scanid] and [ss].[session]=? and [s].[ip]=?";

                OleDbCommand cmdQuery = new OleDbCommand(strQuerySQL, oleDbConn);
                cmdQuery.Parameters.AddWithValue("@session", strSessionID ?? "");
                cmdQuery.Parameters.AddWithValue("@ip", strHostName ?? "");
                da.SelectCommand = cmdQuery;
                da.Fill(ds);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Entries are tested case-insensitively, and 0 is checked before 1, so text
                    // holding both counts as 0.
                    if (dr["regentry"].ToString().ToLower().Contains("terminalserver"))
                    {
                        if (dr["regentry"].ToString().ToLower().Contains("0"))
                        {
                            return 0;
                        }
                        else
                        {
                            if (dr["regentry"].ToString().ToLower().Contains("1"))
                            {
                                return 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("GetRemoteStatusDB<<" + ex.Message);
            }

            return -1;
        }

        /// <summary>
        /// Reads fDenyTSConnections from the host's remote registry after opening an authenticated
        /// \\host connection with the given credentials. It returns the value read, or -1 when the
        /// connection fails, the key or value cannot be read, or the value is not an int. The
        /// network connection is cancelled at the end in every case.
        /// </summary>
        private int GetRemoteStatus(string strHostName, string strUserName, string strPassword)
        {

            NETRESOURCE nr = new NETRESOURCE();
            nr.dwScope = RESOURCETYPE_ANY;
            nr.dwType = RESOURCETYPE_ANY;
            nr.dwDisplayType = RESOURCETYPE_ANY;      
            nr.dwUsage = RESOURCETYPE_ANY;
            nr.lpLocalName = null;
            nr.lpRemoteName = @"\\"+strHostName;
            nr.lpComment = null;
            nr.lpProvider = null;

            int result = -1;
            // Unlike SetRemoteStatus, the connection is attempted even when the credentials are
            // empty.
            int retVal = WNetAddConnection2(ref nr, strPassword, strUserName, CONNECT_UPDATE_PROFILE);
            
            if (retVal == 0)
            {
                try
                {
                    RegistryKey remoteMachineKey;
                    remoteMachineKey = RegistryKey.OpenRemoteBaseKey(
                                                        Microsoft.Win32.RegistryHive.LocalMachine,
                                                        strHostName);

                    remoteMachineKey =
                        remoteMachineKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Terminal Server");

                    result = (int)remoteMachineKey.GetValue("fDenyTSConnections");
                }
                catch (Exception ex)
                {
                    NorveRio.GFILog.LogInfo("GetRemoteStatus<<" + ex.Message);
                }
            }

            // Cancelled with force even when the connection never succeeded, so no \\host
            // connection made here outlives the call.
            WNetCancelConnection2(nr.lpRemoteName, 0, true);

            return result;
        }

        /// <summary>
        /// Writes nValue into fDenyTSConnections on the host as a DWORD, where the callers pass 0
        /// to allow and 1 to refuse remote connections. Returns 0 on success, or -1 with
        /// strErrorMessage set to the exception text or, when the network connection fails, to the
        /// failed-to-connect text. The \\host connection is cancelled at the end either way.
        /// </summary>
        private int SetRemoteStatus(string strHostName, string strUserName, string strPassword, int nValue, 
                                    ref string strErrorMessage)
        {

            NETRESOURCE nr = new NETRESOURCE();
            nr.dwScope = RESOURCETYPE_ANY;
            nr.dwType = RESOURCETYPE_ANY;
            nr.dwDisplayType = RESOURCETYPE_ANY;
            nr.dwUsage = RESOURCETYPE_ANY;
            nr.lpLocalName = null;
            nr.lpRemoteName = @"\\" + strHostName;
            nr.lpComment = null;
            nr.lpProvider = null;

            int result = -1;

            int retVal = 0;

            // An explicit connection needs both values; otherwise retVal keeps its 0 and the
            // registry is opened under the current identity.
            if (!String.IsNullOrEmpty(strUserName) && !String.IsNullOrEmpty(strPassword))
            {
                retVal = WNetAddConnection2(ref nr, strPassword, strUserName, CONNECT_UPDATE_PROFILE);
            }

            if (retVal == 0)
            {
                try
                {
                    RegistryKey remoteMachineKey;
                    remoteMachineKey = RegistryKey.OpenRemoteBaseKey(
                                                        Microsoft.Win32.RegistryHive.LocalMachine,
                                                        strHostName);

                    // The key is opened writable; without true, SetValue would throw and the
                    // failure would come back through strErrorMessage.
                    remoteMachineKey =
                        remoteMachineKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Terminal Server", true);

                    remoteMachineKey.SetValue("fDenyTSConnections", nValue, RegistryValueKind.DWord);

                    // Result becomes 0 only once SetValue returns without throwing.
                    result = 0;
                }
                catch (Exception ex)
                {
                    strErrorMessage = ex.Message;
                    NorveRio.GFILog.LogInfo("SetRemoteStatus<<" + ex.Message);
                }
            }
            else
            {
                strErrorMessage = Properties.Resources.IDS_FailedToConnect;
            }

            WNetCancelConnection2(nr.lpRemoteName, 0, true);

            return result;
        }

        /// <summary>
        /// Sets up the remote status link for the focused row. Its Tag records the row's current
        /// state: 1 when it shows enabled, so the link offers to disable, 0 when it shows disabled,
        /// so the link offers to enable, and -1 with an empty disabled link and hidden menu item
        /// for other text or when nothing is focused. RemoteStatusAction decides its direction from
        /// this Tag.
        /// </summary>
        private void lvComputers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvComputers.FocusedItem != null)
            {
                if (lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteEnabled)
                {
                    actionLinkLabelRemoteStatus.Text = Properties.Resources.IDS_DisableRemoteConnection;
                    remoteStatusToolStripMenuItem.Text = actionLinkLabelRemoteStatus.Text;
                    actionLinkLabelRemoteStatus.Tag = 1;
                    actionLinkLabelRemoteStatus.Enabled = true;
                    remoteStatusToolStripMenuItem.Visible = true;
                }
                else
                {
                    if (lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteDisabled)
                    {
                        actionLinkLabelRemoteStatus.Text = Properties.Resources.IDS_EnableRemoteConnection;
                        remoteStatusToolStripMenuItem.Text = actionLinkLabelRemoteStatus.Text;
                        actionLinkLabelRemoteStatus.Tag = 0;
                        actionLinkLabelRemoteStatus.Enabled = true;
                        remoteStatusToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        actionLinkLabelRemoteStatus.Text = "";
                        actionLinkLabelRemoteStatus.Enabled = false;
                        actionLinkLabelRemoteStatus.Tag = -1;
                        remoteStatusToolStripMenuItem.Visible = false;
                    }
                }
            }
            else
            {
                actionLinkLabelRemoteStatus.Enabled = false;
                actionLinkLabelRemoteStatus.Text = "";
                actionLinkLabelRemoteStatus.Tag = -1;
                remoteStatusToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Clicking the sorted column again flips its order, and clicking another column sorts it
        /// ascending; the header shows image 9 for ascending and 10 for descending, the entries
        /// keyed upArrow.gif and downArrow.gif.
        /// </summary>
        private void lvComputers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clear header images
            CommonUtils.ListViewUtils.ClearHeaderImages(lvComputers);

            // Determine whether the column is the same as the last column clicked.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;

                    CommonUtils.ListViewUtils.SetHeaderImage(lvComputers.Columns[e.Column], 10);
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;

                    CommonUtils.ListViewUtils.SetHeaderImage(lvComputers.Columns[e.Column], 9);
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;

                CommonUtils.ListViewUtils.SetHeaderImage(lvComputers.Columns[e.Column], 9);
            }
            // Perform the sort with these new sort options.
            lvComputers.Sort();
        }

        /// <summary>
        /// Switches remote connections on the focused computer in the direction the link's Tag
        /// gives: "0" asks to enable and writes 0, "1" asks to disable and writes 1. After Yes it
        /// fetches profile or default credentials for the row and calls SetRemoteStatus; on success
        /// the status column, link text, menu text and Tag flip so the next click goes the other
        /// way. Tag -1 does nothing, and a failure shows SetRemoteStatus's error text.
        /// </summary>
        private void RemoteStatusAction()
        {
            if (actionLinkLabelRemoteStatus.Tag.ToString() == "0")
            {
                DialogResult result;
                result = MessageBox.Show(string.Format(Properties.Resources.IDS_AskEnableRemoteConnection, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    //we need to decode string and get credentials
                    string strProfileName = lvComputers.FocusedItem.SubItems[0].Text;
                    string strUserName = "";
                    string strPassword = "";
                    GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                    if (string.IsNullOrEmpty(strUserName))
                        GetDefaultCredetials(ref strUserName, ref strPassword);

                    string strErrMsg = "";
                    // The row's text, its IP address, is the host whose registry is written; 0
                    // here allows connections.
                    int iRet = SetRemoteStatus(lvComputers.FocusedItem.Text, strUserName, strPassword, 0, ref strErrMsg);
                    if (iRet >= 0)
                    {
                        lvComputers.FocusedItem.SubItems[3].Text = Properties.Resources.IDS_RemoteEnabled;
                        actionLinkLabelRemoteStatus.Text = Properties.Resources.IDS_DisableRemoteConnection;
                        remoteStatusToolStripMenuItem.Text = actionLinkLabelRemoteStatus.Text;
                        actionLinkLabelRemoteStatus.Tag = 1;
                        MessageBox.Show(string.Format(Properties.Resources.IDS_EnableSuccessfully, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(strErrMsg, g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                if (actionLinkLabelRemoteStatus.Tag.ToString() == "1")
                {
                    DialogResult result;
                    result = MessageBox.Show(string.Format(Properties.Resources.IDS_AskDisableRemoteConnection, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        string strProfileName = lvComputers.FocusedItem.SubItems[0].Text;
                        string strUserName = "";
                        string strPassword = "";
                        GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                        if (string.IsNullOrEmpty(strUserName))
                            GetDefaultCredetials(ref strUserName, ref strPassword);

                        string strErrMsg = "";
                        // Writing 1 sets fDenyTSConnections, so the host refuses remote
                        // connections from then on.
                        int iRet = SetRemoteStatus(lvComputers.FocusedItem.Text, strUserName, strPassword, 1, ref strErrMsg);
                        if (iRet >= 0)
                        {
                            lvComputers.FocusedItem.SubItems[3].Text = Properties.Resources.IDS_RemoteDisabled;
                            actionLinkLabelRemoteStatus.Text = Properties.Resources.IDS_EnableRemoteConnection;
                            remoteStatusToolStripMenuItem.Text = actionLinkLabelRemoteStatus.Text;
                            actionLinkLabelRemoteStatus.Tag = 0;
                            MessageBox.Show(string.Format(Properties.Resources.IDS_DisableSuccessfully, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(strErrMsg, g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void actionLinkLabelRemoteStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RemoteStatusAction();
        }

        private void newConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewConnectionAction();
        }

        private void disconnectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisconnectAllAction();
        }

        /// <summary>
        /// Disconnects the selected session tab and adjusts the controls by the returned code: 0
        /// turns off all four disconnect controls and swaps the tabs for the scan panel, 1 only
        /// turns them off, and other codes change nothing. An empty computer list forces the same
        /// swap as 0. With the computer list tab selected the cast gives null, and the resulting
        /// exception is logged.
        /// </summary>
        private void DisconnectSelectedTabAction()
        {
            try
            {
                int iRetVal = (tcOpenRemoteDesktop.SelectedTab as RemoteDesktopControllerTabPage).Disconnect();
                if (iRetVal == 0)
                {
                    this.actionDisconnect.Enabled = false;
                    this.disconnectToolStripMenuItem.Enabled = false;
                    this.commonTaskDisconnectAll.Enabled = false;
                    this.disconnectAllToolStripMenuItem.Enabled = false;

                    tcOpenRemoteDesktop.Visible = false;
                    pnlPerformScan.Visible = true;
                }
                else if (iRetVal == 1)
                {
                    this.actionDisconnect.Enabled = false;
                    this.disconnectToolStripMenuItem.Enabled = false;
                    this.commonTaskDisconnectAll.Enabled = false;
                    this.disconnectAllToolStripMenuItem.Enabled = false;
                }

                if (lvComputers.Items.Count == 0)
                {
                    this.actionDisconnect.Enabled = false;
                    this.disconnectToolStripMenuItem.Enabled = false;
                    this.commonTaskDisconnectAll.Enabled = false;
                    this.disconnectAllToolStripMenuItem.Enabled = false;

                    tcOpenRemoteDesktop.Visible = false;
                    pnlPerformScan.Visible = true;
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("actionDisconnect_LinkClicked<<" + ex.Message);
            }
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisconnectSelectedTabAction();
        }

        private void remoteStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoteStatusAction();
        }

        /// <summary>
        /// Enter on the list runs the same enable-then-connect flow as lvComputers_DoubleClick;
        /// other keys are ignored.
        /// </summary>
        private void lvComputers_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string strUserName = "";
                string strPassword = "";

                try
                {
                    DialogResult result = DialogResult.No;
                    if (lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteDisabled ||
                        lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteDisabled)
                    {
                        result = MessageBox.Show(string.Format(Properties.Resources.IDS_DisabledSelected, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            string strProfileName = lvComputers.FocusedItem.SubItems[0].Text;

                            GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                            if (string.IsNullOrEmpty(strUserName))
                                GetDefaultCredetials(ref strUserName, ref strPassword);

                            string strErrMsg = "";
                            int iRet = SetRemoteStatus(lvComputers.FocusedItem.Text, strUserName, strPassword, 0, ref strErrMsg);
                            if (iRet >= 0)
                            {
                                lvComputers.FocusedItem.SubItems[3].Text = Properties.Resources.IDS_RemoteEnabled;
                                actionLinkLabelRemoteStatus.Text = Properties.Resources.IDS_DisableRemoteConnection;
                                remoteStatusToolStripMenuItem.Text = actionLinkLabelRemoteStatus.Text;
                                actionLinkLabelRemoteStatus.Tag = 1;
                                MessageBox.Show(string.Format(Properties.Resources.IDS_EnableSuccessfully, lvComputers.FocusedItem.SubItems[1].Text), g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(strErrMsg, g_strBrandingShortName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                result = DialogResult.No;
                            }
                        }
                    }
                    else if (lvComputers.FocusedItem.SubItems[3].Text == Properties.Resources.IDS_RemoteEnabled)
                    {
                        result = DialogResult.Yes;
                    }

                    if (result == DialogResult.Yes && lvComputers.FocusedItem != null)
                    {
                        string strProfileName = lvComputers.FocusedItem.Text;

                        if (string.IsNullOrEmpty(strUserName))
                        {
                            GetCredentialsProfiles(strProfileName, ref strUserName, ref strPassword);
                            if (string.IsNullOrEmpty(strUserName))
                                GetDefaultCredetials(ref strUserName, ref strPassword);
                        }

                        CreateNewConnection(strProfileName, "", strUserName, strPassword, Machine.Colors.TrueColor, true, true);
                    }
                }
                catch (Exception ex)
                {
                    NorveRio.GFILog.LogError("lvComputers_KeyUp<<" + ex.Message);
                }
            }
        }
    }
}
