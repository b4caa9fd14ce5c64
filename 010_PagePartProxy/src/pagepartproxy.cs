/*
 * Hosts a native plugin window inside a page of the application framework and relays traffic both
 * ways. OnSelect or OnRequest loads the plugin on first use, keeps its window handle in m_hForm
 * and sizes that window to panelPageContent. The plugin sends private window messages to this
 * control's handle, and WndProc turns them into framework requests, status bar text and menu
 * states. Framework requests arrive in OnRequest, and most of them become XML strings passed to
 * ModuleCommToPlugin. GenerateActionsList asks the plugin for four XML action lists and rebuilds
 * the side panels and context menu from them; clicking an entry sends its id back to the plugin as
 * XML.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using LandetroAppFramework.UI_Controls;
using LsapiDotnet;
using NorveRio;
using QuickStartDialog;
using configieui;
using System.Threading;

namespace PagePartProxy
{
	/// <summary>
	/// Summary description for PagePartProxy.
	/// </summary>
	[PagePart]
	public class PagePartProxy : PageControl 
	{
		#region Window Messages
		/// <summary>
		/// WM_KEYDOWN and WM_COMMAND are the standard Win32 values. The public values from 1037 up
		/// lie above WM_USER (1024) and form this control's private protocol with the plugin, which
		/// sends them to the handle given as hMessageTarget in LoadTool.
		/// </summary>
		private const int WM_KEYDOWN = 256;
		private const int WM_COMMAND = 273;
		public const int WM_SETSTATUSBARTEXT = 1037;
		public const int WM_MODULECOMM = 1038;
		public const int WM_UPDATETOOLBAR = 1039;
		public const int WM_BROADCAST_SCANSTATE_TO_EXECUTIVE_REPORTS = 1042;
		public const int WM_PROFILESUPDATE = 1043;
		public const int WM_SCAN_STATUS = 1044;
		public const int WM_UPDATETOOLBAR_ITEM = 1045;
		public const int WM_REFRESH_MESSAGE = 1046;
		public const int WM_REFRESH_LICENSING_DATA = 1047;
		/// <summary>
		/// Standard HtmlHelp command; actionHelp_LinkClicked uses it to open a help file at a topic
		/// or at its default page.
		/// </summary>
		private const int HH_DISPLAY_TOPIC = 0;
		#endregion

		#region Delphi Interface
		/// <summary>
		/// Called with panelPageContent's handle as parent and this control's handle as message
		/// target, so the plugin's messages reach WndProc. The returned handle is kept in m_hForm,
		/// sized with SetWindowPos and treated as not loaded while it is zero.
		/// </summary>
		[DllImport("dproxy.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		static extern IntPtr LoadTool(IntPtr hParent, IntPtr hMessageTarget, string p_strLibrary, string p_strPluginID);
		/// <summary>
		/// Used only for idSecurityScanner, with the same parent and target as LoadTool, each time
		/// that page is selected or receives SetToolParent.
		/// </summary>
		[DllImport("dproxy.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		static extern IntPtr SetToolParent(IntPtr hParent, IntPtr hMessageTarget, string p_strLibrary);
		/// <summary>
		/// Every outbound call to the plugin goes through this one XML string. It carries no
		/// library name, so the target module is named inside the XML itself.
		/// </summary>
		[DllImport("dproxy.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		static extern void ModuleCommToPlugin(string p_strXML);
		/// <summary>
		/// Returns a pointer to an XML string for one action section. GenerateActionsList asks for
		/// types 1, 2, 0 and 3 and fills actnavCommonTasks, actnavRemediate, actnavActions and
		/// actnavHelp respectively.
		/// </summary>
		[DllImport("dproxy.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		static extern IntPtr GetActions(int p_actionsType, string p_strLibrary);
		[DllImport("user32.dll")]
		static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll", CharSet=CharSet.Unicode)] 
		static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        static extern IntPtr SetFocus(IntPtr hWnd);


	    /// <summary>
	    /// Window handle of the loaded plugin. Zero means not loaded yet, and WndProc skips status
	    /// bar and toolbar work while it is zero.
	    /// </summary>
	    private IntPtr m_hForm = new IntPtr(0);

        // Named Pipe Communication...
        [DllImport("kernel32.dll")]
        static extern bool CallNamedPipe(
            string lpNamedPipeName,
            byte[] lpInBuffer,
            UInt32 nInBufferSize,
            [Out] byte[] lpOutBuffer,
            UInt32 nOutBufferSize,
            out UInt32 lpBytesRead,
            UInt32 nTimeOut
            );


        // Html Help/Sample Viewer Pages...
        [DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
        public static extern int HtmlHelp(IntPtr hwndCaller, [MarshalAs(UnmanagedType.LPTStr)] string pszFile, int uCommand,
            int dwData);

        /// <summary>
        /// Overload that takes the topic as a string. The int overload above is used when the topic
        /// part of a help tag is empty.
        /// </summary>
        [DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
        public static extern int HtmlHelp(IntPtr hwndCaller, [MarshalAs(UnmanagedType.LPTStr)] string pszFile, int uCommand,
            string dwData);

        // Values for ShowWindow
		public const int SW_MAXIMIZE = 3;
		/// <summary>
		/// actionHelp_LinkClicked passes the window handle that HtmlHelp returns to this method
		/// with SW_MAXIMIZE.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		#endregion
		
		#region Overhidden Messages
		/// <summary>
		/// Handles the plugin's private messages, then always passes the message on to
		/// base.WndProc, whether or not it was handled here. String payloads are read from LParam
		/// as string pointers, so the sender's buffer must stay valid while this method runs.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m) 
		{
		string strBuff;
		System.Xml.XmlDocument xDoc ;
		XmlNode calNode;
		string strLibrary;
		bool bBackground;
	
		switch ( m.Msg )
			{
				case WM_SETSTATUSBARTEXT:
				{
					// Status text is shown only for the active page whose plugin is loaded, so a
					// hidden page cannot overwrite the status bar of the selected one.
					if (m_hForm.ToInt32() != 0 && this.isActive)
						{
						strBuff = Marshal.PtrToStringAuto(m.LParam);
						// The low byte of WParam selects a status bar slot; the value 0xFF instead
						// marks LParam's text as a progress number. For example, WParam 0xFF with
						// text "42" sets progress to 42, "abc" fails to parse and is ignored, and
						// "150" lies outside -1..100 and is dropped.
						if (0xFF == (byte)m.WParam.ToInt32())
						{
                            // 255 means that this is a progress update
                            try
                            {
                                int prg = int.Parse(strBuff);
                                if (prg >= -1 & prg <= 100) Framework.SetStatusBar("", prg, false);
                            }
                            catch (Exception)
                            {
                            }
						}
						else
						{
                            // Any other low byte, such as 1, sets the text of that slot.
                            Framework.SetStatusBarEx(strBuff, (byte)m.WParam.ToInt32());
						}
						}
				}
					break;
					
				// Relays a plugin's call to another module. LParam holds an XML document whose
				// first call element names the target in its module attribute, and the whole text
				// is forwarded unchanged.
				case WM_MODULECOMM:
				{
					strBuff = Marshal.PtrToStringAuto(m.LParam);
					
					xDoc = new XmlDocument();
					// With no resolver, external entities and DTDs in the plugin's text are not
					// fetched while parsing.
					xDoc.XmlResolver = null;
					xDoc.LoadXml(strBuff);

					calNode = xDoc.SelectSingleNode("//call");
					if (calNode != null)
					{
						strLibrary = "";
						if (calNode.Attributes.GetNamedItem("module") != null)
						{
							strLibrary = calNode.Attributes.GetNamedItem("module").Value;
						}
						// bBackground is true unless run_in_background is exactly "1". For
						// example, run_in_background="1" gives false, and a missing attribute or
						// "0" gives true.
						bBackground = (calNode.Attributes.GetNamedItem("run_in_background") == null ||
							calNode.Attributes.GetNamedItem("run_in_background").Value != "1");
						
						if (strLibrary != "") 
						{
							// The plugin calls itself SecurityScannerUI, while its page is
							// registered as idSecurityScanner; this maps the plugin name back to
							// the page ID, the reverse of the mapping used when sending to the
							// plugin.
							if (strLibrary == "SecurityScannerUI")
								strLibrary = "idSecurityScanner";
							Framework.SendRequest(ID, strLibrary, "from framework", bBackground, true, strBuff);
						}
					}
				}			
				break;

				// The side panels are rebuilt only for the visible page, but the UpdateCredentials
				// broadcast goes out whenever a plugin is loaded. OnRequest answers that method
				// before its tool-loading step, so the broadcast loads no plugin.
				case WM_UPDATETOOLBAR:
				{
					if (m_hForm.ToInt32() != 0)
						{
						if (this.isActive)
							{
							GenerateActionsList(ResolveDLLName(ID));				
							}
						Framework.BroadcastRequest(ID, "UpdateCredentials");
						}
				}
				break;
				
				case WM_UPDATETOOLBAR_ITEM:
				{
				// WParam carries the action id and LParam the enabled flag, where zero means
				// disabled.
				if (m_hForm.ToInt32() != 0 && this.isActive) UpdateToolbarItem(m.WParam.ToInt32(), m.LParam.ToInt32());
				}
				break;

				// Sends the plugin's scan state text to five report pages, each with the same
				// method name and XML. OnRequest returns at once for that method, so a proxy
				// receiving it does not pass it to its own plugin.
				case WM_BROADCAST_SCANSTATE_TO_EXECUTIVE_REPORTS:
				{
					GFILog.LogInfo("WM_BROADCAST_SCANSTATE_TO_EXECUTIVE_REPORTS");
					string xmlExtra = Marshal.PtrToStringAuto(m.LParam);
					Framework.SendRequest(ID, "ExecutiveReport_NetworkVulnerabilitySummary", "BroadcastFromDelphiPlugin", false, false, xmlExtra);
					Framework.SendRequest(ID, "ExecutiveReport_VulnerableHostsBasedOnVulnerabilityLevel", "BroadcastFromDelphiPlugin", false, false, xmlExtra);
					Framework.SendRequest(ID, "ExecutiveReport_NetworkPatchingStatus", "BroadcastFromDelphiPlugin", false, false, xmlExtra);
					Framework.SendRequest(ID, "ExecutiveReport_SoftwareAudit", "BroadcastFromDelphiPlugin", false, false, xmlExtra);
					Framework.SendRequest(ID, "ExecutiveReport_OperatingSystemAndServicePackDistribution", "BroadcastFromDelphiPlugin", false, false, xmlExtra);
				}
				break;
				
				// After profiles change, tells the three profile pages to reload their lists, then
				// sends the scanner page a ProfileChanged call wrapped as a module call.
				case WM_PROFILESUPDATE:
				{
					Framework.SendRequest(ID, "idScanProfiles_Complete", "UpdateProfilesList", false, false);
					Framework.SendRequest(ID, "idScanProfiles_Vulnerability", "UpdateProfilesList", false, false);
					Framework.SendRequest(ID, "idScanProfiles_NSAudit", "UpdateProfilesList", false, false);

					string strCall = "<module><call caller=\"OptionsUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ProfileChanged\" broadcast=\"0\"/></module>";
					Framework.SendRequest(ID, "idSecurityScanner", "from framework", false, false, strCall);
				}
				break;

				case WM_SCAN_STATUS:
				{
				// WParam 1 means no scan is running: the three scan-starting menu items are
				// enabled and bScanRunning becomes false. Any other WParam disables them and marks
				// a scan as running. LParam 1 on its own enables the save item.
				Framework.SetMenuItemState("menuNewScan", m.WParam.ToInt32() == 1, true);
				Framework.SetMenuItemState("menuLoadFromDatabase", m.WParam.ToInt32() == 1, true);
				Framework.SetMenuItemState("menuLoadFromXML", m.WParam.ToInt32() == 1, true);
				Framework.SetMenuItemState("menuSaveScan", m.LParam.ToInt32() == 1, true);
				bScanRunning = (m.WParam.ToInt32() != 1);
				}
				break;

				// Sends a Refresh request with no payload to each listed page; no reply is read.
				case WM_REFRESH_MESSAGE:
				{
				GFILog.LogInfo("WM_REFRESH_MESSAGE received");
				Framework.SendRequest(ID, "idOperationsUpdates", "Refresh", false, false);
				Framework.SendRequest(ID, "idRemediationDeployment", "Refresh", false, false);
				Framework.SendRequest(ID, "idScanProfiles_Complete", "Refresh", false, false);
				Framework.SendRequest(ID, "idScanProfiles_Vulnerability", "Refresh", false, false);
				Framework.SendRequest(ID, "idScanProfiles_NSAudit", "Refresh", false, false);
				Framework.SendRequest(ID, "idRemediationDeployment", "Refresh", false, false);
				Framework.SendRequest(ID, "idAnalyzeUI", "Refresh", false, false);
				Framework.SendRequest(ID, "idAppsInventory", "Refresh", false, false);
				Framework.SendRequest(ID, "idStatusStatistics", "Refresh", false, false);
				}
				break;
				
				case WM_REFRESH_LICENSING_DATA:
				{
				GFILog.LogInfo("WM_REFRESH_LICENSING_DATA received");
				// Forwards the licensing XML to every page, then re-reads the lite flag and sets
				// five menu items from it. With the flag on, both arguments are false; with it
				// off, both are true. The main title is refreshed after the menus.
				string sXML = Marshal.PtrToStringAuto(m.LParam);
				Framework.BroadcastRequest(ID, "from framework", sXML);
				// Check license flag now
				bool fIsLite = false;
				Licensing.IsLiteFlagOn(ref fIsLite);
				Framework.SetMenuItemState("menuPatchManagement", !fIsLite, !fIsLite);
				Framework.SetMenuItemState("menuApplicationManagement", !fIsLite, !fIsLite);
				Framework.SetMenuItemState("menuRemoteDesktopConnections", !fIsLite, !fIsLite);
				Framework.SetMenuItemState("menuAutouninstallValidation", !fIsLite, !fIsLite);
				Framework.SetMenuItemState("menuAutoremediationPatches", !fIsLite, !fIsLite);
				Framework.RefreshMainFormTitle();
				}
				break;
			}
		base.WndProc(ref m);		
		}
		#endregion

		#region Public Interface
		/// <summary>
		/// InitializeComponent must run first, because it creates the panels whose titles are set
		/// below. The localized titles then replace the designer's English defaults.
		/// </summary>
		public PagePartProxy()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			GFILog.InitializeLogging("PagePartProxy", "framework");

			LoadStringsLsapi lsapiLoader = new LoadStringsLsapi();
			lsapiLoader.Initialize("pagepartproxy");
			actnavHelp.Title = lsapiLoader.LoadStringFromLSAPI("IDS_Help");
			actnavActions.Title = lsapiLoader.LoadStringFromLSAPI("IDS_Actions");
			actnavCommonTasks.Title = lsapiLoader.LoadStringFromLSAPI("IDS_CommonTasks");
			actnavRemediate.Title = lsapiLoader.LoadStringFromLSAPI("IDS_Remediate");
		}
		
		/// <summary>
		/// Dispatches a framework request by method name, checking in a fixed order. The plugin is
		/// loaded here if no page selection has loaded it yet, so the early UpdateCredentials exit
		/// is the only path that never loads it. Most recognized methods return inside their own
		/// branch. A call with exactly one argument that reaches the end is forwarded to the plugin
		/// as raw XML.
		/// </summary>
		public override object OnRequest(string senderId, string method, params object[] list)
		{
		if (method == "UpdateCredentials")
			{
			return null;
			}
		GFILog.LogInfo(">> OnRequest ID: {0}, method: {1}", ID, method);

		// BUG: Application stopped responding, this is the fix;
		if (m_hForm.ToInt32() == 0)
			{
			GFILog.LogInfo("    tool not loaded, loading tool...");
			// Same lazy loading as OnSelect: the plugin is parented to panelPageContent and
			// messages this control, and the caption becomes the page ID.
			m_hForm = LoadTool(panelPageContent.Handle, this.Handle, ResolveDLLName(ID), ID);
			this.Caption = ID;
			}
		
		// REGION TOOL PARENT DYNAMIC RETARGETING
		if (method == "SetToolParent")
			{
            // Only the scanner plugin is re-parented. It is then switched to a view with the same
            // fixed SwitchScannerView call that OnSelect sends.
            if (ID == "idSecurityScanner")
                {
				SetToolParent(panelPageContent.Handle, this.Handle, ResolveDLLName(ID));
								
				string xmlStr = "<module name=\"Framework\"><call module=\"SecurityScannerUI\" method=\"SwitchScannerView\" caller=\"Framework\" run_in_background=\"1\" broadcast=\"0\">";
				xmlStr += "<params><param name=\"ScannerView\" ID=\"1\" value=\"2\" type=\"2\"/></params></call></module>";
				ModuleCommToPlugin(xmlStr);
				}
			
			// The panels are rebuilt and the plugin resized for every page ID, not only for the
			// scanner.
			GenerateActionsList(ResolveDLLName(ID));
			
            // With SWP_NOZORDER, HWND_TOP is ignored and only position and size change, so the
            // plugin fills panelPageContent from its origin.
            SetWindowPos(m_hForm, HWND_TOP, 0, 0, this.panelPageContent.Width, this.panelPageContent.Height, SWP_NOZORDER);
			return null;
			}
		
		// METHOD GetDelphiModuleHandle
		if (method == "GetDelphiModuleHandle")
			{
			// Returns the handle boxed as an IntPtr; the load step above has already run by this
			// point.
			return m_hForm;
			}
		
		// Focus grabbing
		if (m_hForm.ToInt32() != 0 && isActive) SetFocus(m_hForm);

        // REGION APPLICATION AVAILABLE METHODS

		// Select Action
		if ((method == "select"))
			{
			// SecurityScanner specific operations
			if (ID == "idSecurityScanner")
				{
				// Each scanner command here sends a fixed action id to SecurityScannerUI. The list
				// must hold exactly one element, and that element must be a string for the cast to
				// succeed.
				if (list.Length == 1 && (string) list[0] == "newScan")
					{
					// New Scan 
					string strLibrary = ID;
					// strLibrary is overwritten with the plugin's module name. The XML has the
					// same shape that action_LinkClicked builds for panel clicks.
					strLibrary = "SecurityScannerUI";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"3\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				
				if (list.Length == 1 && (string) list[0] == "loadFromDB")
					{
					// Load scan fromDB
					string strLibrary = ID;
					strLibrary = "SecurityScannerUI";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"11\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				
				if (list.Length == 1 && (string) list[0] == "loadFromXML")
					{
					// Load scan from XML
					string strLibrary = ID;
					strLibrary = "SecurityScannerUI";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"12\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				
				if (list.Length == 1 && (string) list[0] == "saveScan")
					{
					// Save scan
					string strLibrary = ID;
					strLibrary = "SecurityScannerUI";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"2\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				
				// Shows the quick start dialog modally with this page's framework, so the request
				// returns only after the dialog closes.
				if (list.Length == 1 && (string) list[0] == "initWizard")
					{
					// Init wizard
					QuickStartDialog.DQuickStart fQuickStart = new QuickStartDialog.DQuickStart();
					fQuickStart.Framework = this.Framework;
					fQuickStart.ShowDialog();
					}
				
				if (list.Length == 1 && (string) list[0] == "impexWizard")
					{
					// ImEx wizard
					configieui.DImportExportWizard fImExWizard = new DImportExportWizard("");
					fImExWizard.ShowDialog();
					// After the import/export wizard closes, the refresh signal goes out through
					// the named pipe on a separate thread.
					SendRefreshSignal();
					}
				}

			// ScheduleScan specific operations
			if (ID == "ScheduleScanUI")
				{
					if (list.Length == 1 && (string) list[0] == "newScheduledScan")
					{
					// The scheduling, version and program update pages use their own page ID as
					// the module name, unlike the scanner page.
					string strLibrary = ID;
					strLibrary = "ScheduleScanUI";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"2\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				}
			// Check for updates specific operations
			if (ID == "LNSSVersion")
				{
					if (list.Length == 1 && (string) list[0] == "checkUpdates")
					{
					string strLibrary = ID;
					strLibrary = "LNSSVersion";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"1\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				}
			// Program updates specific operations
			if (ID == "ProgramUpdatesUI")
				{
					if (list.Length == 1 && (string) list[0] == "checkUpdates")
					{
					string strLibrary = ID;
					strLibrary = "ProgramUpdatesUI";
					string strBuff;
					strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"2\"/></module>";
					ModuleCommToPlugin(strBuff);
					}
				}
			// Every select request returns null here, whether or not a command matched.
			return null;
			}

		// Method GenerateActionList
		if (method == "ReGenerateActionsList")
			{
			// The Tag caches inside GenerateActionsList mean a panel changes only if the plugin's
			// list for it changed.
			GenerateActionsList(ResolveDLLName(ID));
			return null;
			}

		// Method QuickScan
	    if (method == "QuickScan")
		    {
		    string strLibrary = ID;
		    strLibrary = "SecurityScannerUI";
		    string strBuff;
		    // QuickScan sends a method call rather than an action id.
		    strBuff = "<module><call module=\"" + strLibrary + "\" method=\"QuickScan\"/></module>";
            ModuleCommToPlugin(strBuff);
			}


        // Method SystemColorChanged
        if (method == "SystemColorChanged")
            {
            string strLibrary = ID;
            // Only the scanner page's module name differs from its page ID, as in the click
            // handlers.
            if (ID == "idSecurityScanner") strLibrary = "SecurityScannerUI";
            string strBuff;
            strBuff = "<module><call module=\"" + strLibrary + "\" method=\"SystemColorChanged\"/></module>";
            ModuleCommToPlugin(strBuff);
            }
		// Method BroadcastFromDelphiPlugin
		if (method == "BroadcastFromDelphiPlugin")
			{
			return null;
			}
		// Method HelpRequestFromDelphi
		// Request fires custom message
		if (list != null && (list.Length == 1 && ID == "idSecurityScanner"))
			{
			System.Xml.XmlDocument xDoc;
			xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			xDoc.LoadXml((string) list[0]);
			System.Xml.XmlNode calNode = xDoc.SelectSingleNode("//call");
            if (calNode != null && calNode.Attributes.GetNamedItem("method") != null && calNode.Attributes.GetNamedItem("method").Value == "DisplayQuickConfigDialog")
                {
                QuickStartDialog.DQuickStart fQuickStart = new QuickStartDialog.DQuickStart();
                fQuickStart.Framework = Framework;
                fQuickStart.ShowDialog();
                return null;
                }
			}

		// Handle form close
		if (method == "CanClose" && ID == "idSecurityScanner")
			{
			// Closing is allowed unless a scan is running and the user answers No.
			bool bOkClose = true;
			GenerateActionsList(ResolveDLLName(ID));
			// bScanRunning is static, so it reflects the last WM_SCAN_STATUS that any instance
			// received.
			if (bScanRunning == true)
				{
				LoadStringsLsapi lsapiLoader = new LoadStringsLsapi();
				lsapiLoader.Initialize("MainApp");
				// The dialog has no owner window. Its caption comes from a branding string, and
				// its text comes from the MainApp string set rather than this page's set.
				if (MessageBox.Show((IWin32Window) null, lsapiLoader.LoadStringFromLSAPI("IDS_OP_IN_PROGRESS"), BrandingLsapi.LoadBrandingString(4), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
					bOkClose = false;
					}
				}
			// okay to close, notify childs
			if (bOkClose == true)
				{
				// Once closing is agreed, five deployment pages get an ApplicationIsClosing call,
				// each addressed both by the request target and by the module attribute.
				string strCall = "<module><call module=\"deploypatchesui\" method=\"ApplicationIsClosing\"/></module>";
				Framework.SendRequest(ID, "deploypatchesui", "from framework", false, false, strCall);
				strCall = "<module><call module=\"deployspsui\" method=\"ApplicationIsClosing\"/></module>";
				Framework.SendRequest(ID, "deployspsui", "from framework", false, false, strCall);
				strCall = "<module><call module=\"uninstpatchesui\" method=\"ApplicationIsClosing\"/></module>";
				Framework.SendRequest(ID, "uninstpatchesui", "from framework", false, false, strCall);
				strCall = "<module><call module=\"uninstspsui\" method=\"ApplicationIsClosing\"/></module>";
				Framework.SendRequest(ID, "uninstspsui", "from framework", false, false, strCall);
				strCall = "<module><call module=\"uninstappsui\" method=\"ApplicationIsClosing\"/></module>";
				Framework.SendRequest(ID, "uninstappsui", "from framework", false, false, strCall);
				}
			// Only the scanner page answers CanClose, with a boxed bool; on other pages that
			// method goes on to the checks below.
			return bOkClose;
			}
		
		// Methods direct to plugin
		if ((list != null && list.Length == 1))
			{
			// The single argument is taken to be a complete XML call for the plugin and passed
			// through as is. Calls with no arguments or several arguments do nothing here.
			GFILog.LogInfo("Parameter available, calling ModuleCommToPlugin");
			string iMethod = (string) list[0];
			ModuleCommToPlugin(iMethod);
			}

		// Return null
		return null;
		}
		#endregion
		
		#region Overriden methods
		// Handler - OnSelect(), this one happens on the main thread
		public override void OnSelect()
        {
        // Runs each time the page is shown. It marks the page active, clears progress and the
        // first three status slots, loads the plugin if needed, forces all panels to rebuild and
        // fits the plugin to the panel.
        GFILog.LogInfo(">> OnSelect {0}", ID);
        isActive = true;

        Framework.SetStatusBar("", -1, false);
        Framework.SetStatusBarEx("", 0);
        Framework.SetStatusBarEx("", 1);
        Framework.SetStatusBarEx("", 2);

        // BUG: Application stopped responding, this is the fix;
        if (m_hForm.ToInt32() == 0)
            {
            GFILog.LogInfo("    tool not loaded, loading tool...");
            m_hForm = LoadTool(panelPageContent.Handle, this.Handle, ResolveDLLName(ID), ID);
            this.Caption = ID;
            }

        // REGION TOOL PARENT DYNAMIC RETARGETING
        if (ID == "idSecurityScanner")
            {
            SetToolParent(panelPageContent.Handle, this.Handle, ResolveDLLName(ID));

            string xmlStr = "<module name=\"Framework\"><call module=\"SecurityScannerUI\" method=\"SwitchScannerView\" caller=\"Framework\" run_in_background=\"1\" broadcast=\"0\">";
            xmlStr += "<params><param name=\"ScannerView\" ID=\"1\" value=\"2\" type=\"2\"/></params></call></module>";
            ModuleCommToPlugin(xmlStr);
            }

        // Clearing the cached list strings makes GenerateActionsList rebuild all four panels on
        // this selection, even if the plugin's lists have not changed.
        actnavActions.Tag = "";
        actnavCommonTasks.Tag = "";
        actnavHelp.Tag = "";
        actnavRemediate.Tag = "";
        GenerateActionsList(ResolveDLLName(ID));
        SetWindowPos(m_hForm, HWND_TOP, 0, 0, this.panelPageContent.Width, this.panelPageContent.Height, SWP_NOZORDER);
        
        // notify some plugins
        try
            {
            // Only these two page IDs receive this extra message after selection. A failure is
            // logged as a warning and does not stop the selection.
            if (ID == "EnumerateComputersUI" || ID == "EnumerateUsersUI")
                {
                SendMessage(m_hForm, 0x04D5, IntPtr.Zero, IntPtr.Zero);
                }
            }
        catch (Exception ex)
            {
            GFILog.LogWarning("Exception at 0x0400 + 213 " + ex.Message);
            }

        GFILog.LogInfo("<< OnSelect {0}", ID);
        }

		// Handler - OnLeave, this one happens on the main thread
		public override void OnLeave()
		{
		// Clearing isActive stops status bar and toolbar updates from this page's plugin, and
		// stops OnRequest from moving focus to it.
		isActive = false;
		}
		#endregion		

		#region Page Events
		private void panelPageContent_Resize(object sender, System.EventArgs e)
		{
		// Keeps the plugin window the same size as the panel on every resize. Before loading,
		// m_hForm is zero and there is no window to resize.
		SetWindowPos(m_hForm, HWND_TOP, 0, 0, this.panelPageContent.Width, this.panelPageContent.Height, SWP_NOZORDER);
		}
		#endregion

		#region Private implementation
		/// <summary>
		/// Standard Win32 SetWindowPos flags and insert-after handles; this code passes
		/// SWP_NOZORDER together with HWND_TOP.
		/// </summary>
		private static readonly uint SWP_NOSIZE = 0x0001;
		private static readonly uint SWP_NOMOVE = 0x0002;
		private static readonly uint SWP_NOZORDER = 0x0004;
		private static readonly uint SWP_NOREDRAW = 0x0008;
		private static readonly uint SWP_NOACTIVATE = 0x0010;
		private static readonly uint SWP_FRAMECHANGED = 0x0020;  /* The frame changed: send WM_NCCALCSIZE */
		private static readonly uint SWP_SHOWWINDOW = 0x0040;
		private static readonly uint SWP_HIDEWINDOW = 0x0080;
		private static readonly uint SWP_NOCOPYBITS = 0x0100;
		private static readonly uint SWP_NOOWNERZORDER = 0x0200;  /* Don't do owner Z ordering */
		private static readonly uint SWP_NOSENDCHANGING = 0x0400;  /* Don't send WM_WINDOWPOSCHANGING */
		private static readonly uint SWP_DRAWFRAME = SWP_FRAMECHANGED;
		private static readonly uint SWP_NOREPOSITION = SWP_NOOWNERZORDER;
		private static readonly uint SWP_DEFERERASE = 0x2000;
		private static readonly uint SWP_ASYNCWINDOWPOS = 0x4000;
		private static readonly IntPtr HWND_BOTTOM = (IntPtr) 1;
		private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
		private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
		private static readonly IntPtr HWND_TOP = new IntPtr(0);

		/// <summary>
		/// Rebuilds the four side panels from the plugin's lists in the order Common Tasks,
		/// Remediate, Actions, Help. Each panel's Tag caches the last XML string, so a panel is
		/// rebuilt only when its string changes. An empty string, or a panel left with no links,
		/// collapses the panel to height zero. All the work sits inside one try, so an exception is
		/// logged and the later sections keep their previous state.
		/// </summary>
		private void GenerateActionsList(string strLibrary)
		{
		try
			{
			string strList;
			// A zero pointer gives null here, and the Length check then throws into the catch
			// below.
			strList = Marshal.PtrToStringAuto(GetActions(1, strLibrary));
			if (strList.Length > 0)
				{
				// String.Compare with a null Tag reports a difference, so the first call always
				// builds the panel.
				if (0 != String.Compare(strList, (string) actnavCommonTasks.Tag))
					{
					actnavCommonTasks.Tag = strList;
					actnavCommonTasks.ActionsList.Clear();
					// Only this section also fills the control's context menu, so right-click
					// offers the same entries as Common Tasks.
					contextMenuStrip1.Items.Clear();
					System.Xml.XmlDocument xDoc;
					xDoc = new XmlDocument();
					xDoc.XmlResolver = null;
					GFILog.LogInfo(strList);
					xDoc.LoadXml(strList);
					XmlNodeList menuNodes = xDoc.SelectNodes("//Menu");
					int iCounter = 0;
					foreach (XmlNode xmlButtonNode in menuNodes)
						{
                        // A group start adds a separator only after at least one entry, and the
                        // separator counts as a row for the height. Example: entries A, B
                        // (startsGroup="1") and C give a separator before B and an iCounter of 4.
                        if (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
                            xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1" && iCounter > 0)
                            {
                            contextMenuStrip1.Items.Add(new ToolStripSeparator());
                            iCounter++;
                            }

						ActionLinkLabel actLink = new ActionLinkLabel();
						// Every Menu node needs caption and id attributes; if either is missing,
						// the rebuild throws into the catch.
						actLink.Text = xmlButtonNode.Attributes.GetNamedItem("caption").Value;
						actLink.Tag	 = xmlButtonNode.Attributes.GetNamedItem("id").Value;
						actLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.action_LinkClicked);
						// A missing enabled attribute means enabled; when the attribute is
						// present, only "1" enables the entry.
						actLink.Enabled = (xmlButtonNode.Attributes.GetNamedItem("enabled") == null ||
							xmlButtonNode.Attributes.GetNamedItem("enabled").Value == "1");
						actLink.StartsGroup = (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1");
						ToolStripMenuItem stripMenuItem = new ToolStripMenuItem();
						stripMenuItem.Text = actLink.Text;
						stripMenuItem.Tag = actLink.Tag;
						stripMenuItem.Enabled = actLink.Enabled;
						stripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
						contextMenuStrip1.Items.Add(stripMenuItem);
						actnavCommonTasks.ActionsList.Add(actLink);
						iCounter++;
						}
					actnavCommonTasks.Height = ComputeActNavPanelHeight(iCounter);
					}
				}
			else
				{
				actnavCommonTasks.Height = 0;
				}

			// A list with no Menu nodes gets height 30 from ComputeActNavPanelHeight(0) above;
			// this check resets it to zero.
			if (actnavCommonTasks.ActionsList.Count <= 0)
				{
				actnavCommonTasks.Height = 0;
				}

			strList = Marshal.PtrToStringAuto(GetActions(2, strLibrary));
			if (strList.Length > 0)
				{
				if (0 != String.Compare(strList, (string) actnavRemediate.Tag))
					{
					actnavRemediate.Tag = strList;
					actnavRemediate.ActionsList.Clear();
					System.Xml.XmlDocument xDoc;
					xDoc = new XmlDocument();
					xDoc.XmlResolver = null;
					GFILog.LogInfo(strList);
					xDoc.LoadXml(strList);
					XmlNodeList sectionButtons = xDoc.SelectNodes("//Button");
					int iCounter = 0;
					foreach (XmlNode xmlButtonNode in sectionButtons)
						{
						// Unlike Common Tasks, no separator control is added here; the counter
						// increase only reserves height for the gap.
						if (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1" && iCounter > 0)
							{
							// Add separator empty link
							iCounter++;
							}

						ActionLinkLabel actLink = new ActionLinkLabel();
						actLink.Text = xmlButtonNode.Attributes.GetNamedItem("caption").Value;
						actLink.Tag	 = xmlButtonNode.Attributes.GetNamedItem("id").Value;
						actLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.action_LinkClicked);
						actLink.Enabled =  (xmlButtonNode.Attributes.GetNamedItem("enabled") == null ||
							xmlButtonNode.Attributes.GetNamedItem("enabled").Value == "1");
						actLink.StartsGroup = (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1");
						actnavRemediate.ActionsList.Add(actLink);
						iCounter++;
						}
					actnavRemediate.Height = ComputeActNavPanelHeight(iCounter);
					}
				}
			else
				{
				actnavRemediate.Height = 0;
				}

			if (actnavRemediate.ActionsList.Count <= 0)
				{
				actnavRemediate.Height = 0;
				}

			strList = Marshal.PtrToStringAuto(GetActions(0, strLibrary));
			if (strList.Length > 0)
				{
				// Same steps as Remediate, built from Button nodes, but the XML is not logged.
				if (0 != String.Compare(strList, (string) actnavActions.Tag))
					{
					actnavActions.Tag = strList;
					actnavActions.ActionsList.Clear();
					System.Xml.XmlDocument xDoc;
					xDoc = new XmlDocument();
					xDoc.XmlResolver = null;
					xDoc.LoadXml(strList);
					XmlNodeList sectionButtons = xDoc.SelectNodes("//Button");
					int iCounter = 0;
					foreach (XmlNode xmlButtonNode in sectionButtons)
						{
						if (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1" && iCounter > 0)
							{
							// Add separator empty link
                            iCounter++;
							}

						ActionLinkLabel actLink = new ActionLinkLabel();
						actLink.Text = xmlButtonNode.Attributes.GetNamedItem("caption").Value;
						actLink.Tag	 = xmlButtonNode.Attributes.GetNamedItem("id").Value;
						actLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.action_LinkClicked);
						actLink.Enabled = (xmlButtonNode.Attributes.GetNamedItem("enabled") == null ||
							xmlButtonNode.Attributes.GetNamedItem("enabled").Value == "1");
						actLink.StartsGroup = (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1");
						actnavActions.ActionsList.Add(actLink);
						iCounter++;
						}
					actnavActions.Height = ComputeActNavPanelHeight(iCounter);
					}
				}
			else
				{
				actnavActions.Height = 0;
				}

			if (actnavActions.ActionsList.Count <= 0)
				{
				actnavActions.Height = 0;
				}

			strList = Marshal.PtrToStringAuto(GetActions(3, strLibrary));
			if (strList.Length > 0)
				{
				if (0 != String.Compare(strList, (string) actnavHelp.Tag))
					{
					actnavHelp.Tag = strList;
					actnavHelp.ActionsList.Clear();
					System.Xml.XmlDocument xDoc;
					xDoc = new XmlDocument();
					xDoc.XmlResolver = null;
					GFILog.LogInfo(strList);
					xDoc.LoadXml(strList);
					XmlNodeList menuNodes = xDoc.SelectNodes("//Menu");
					int iCounter = 0;
					foreach (XmlNode xmlButtonNode in menuNodes)
						{
						if (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1" && iCounter > 0)
							{
							// Add separator empty link
							iCounter++;
							}

						ActionLinkLabel actLink = new ActionLinkLabel();
						actLink.Text = xmlButtonNode.Attributes.GetNamedItem("caption").Value;
						// Help links store the hint attribute instead of an id, because
						// actionHelp_LinkClicked reads a target and topic pair from it; every help
						// node must have a hint.
						actLink.Tag	 = xmlButtonNode.Attributes.GetNamedItem("hint").Value;
						actLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionHelp_LinkClicked);
						actLink.Enabled = (xmlButtonNode.Attributes.GetNamedItem("enabled") == null ||
							xmlButtonNode.Attributes.GetNamedItem("enabled").Value == "1");
						actLink.StartsGroup = (xmlButtonNode.Attributes.GetNamedItem("startsGroup") != null &&
							xmlButtonNode.Attributes.GetNamedItem("startsGroup").Value == "1");
						actnavHelp.ActionsList.Add(actLink);
						iCounter++;
						}
					actnavHelp.Height = ComputeActNavPanelHeight(iCounter);
					}
				}
			else
				{
				actnavHelp.Height = 0;
				}

			if (actnavHelp.ActionsList.Count <= 0)
				{
				actnavHelp.Height = 0;
				}
				
			}
		catch (System.Exception ex)
			{
			GFILog.LogError("Exception: " + ex.Message);
			}
		}

		/// <summary>
		/// Enables or disables the first link whose Tag equals the given id, searching Actions,
		/// then Common Tasks, then Remediate, and stops at the first match. The ID parameter here
		/// shadows the page's ID property. Help links never match, because their tags are hint
		/// strings. Example: ID 7 with Enabled 0 disables the link tagged "7".
		/// </summary>
		private void UpdateToolbarItem(int ID, int Enabled)
		{
		// search all panels to update the state
		if (actnavActions.ActionsList.Count > 0)
			{
			foreach (ActionLinkLabel actLink in actnavActions.ActionsList)
				{
				if ((string)actLink.Tag == ID.ToString())
					{
					actLink.Enabled = !(Enabled == 0);
					return;
					}
				}
			}
		
		if (actnavCommonTasks.ActionsList.Count > 0)
			{
			foreach (ActionLinkLabel actLink in actnavCommonTasks.ActionsList)
				{
				if ((string)actLink.Tag == ID.ToString())
					{
					actLink.Enabled = !(Enabled == 0);
					return;
					}
				}
			}

		if (actnavRemediate.ActionsList.Count > 0)
			{
			foreach (ActionLinkLabel actLink in actnavRemediate.ActionsList)
				{
				if ((string)actLink.Tag == ID.ToString())
					{
					actLink.Enabled = !(Enabled == 0);
					return;
					}
				}
			}
		}

		/// <summary>
		/// Maps a row count to a panel height: 30 plus 16 per row by default, with separate
		/// formulas for one to four rows. Examples: 3 rows give 40 + 51 = 91, 4 rows give 50 + 68 =
		/// 118, 5 rows give 30 + 80 = 110, and 0 rows give 30.
		/// </summary>
		private int ComputeActNavPanelHeight(int Counter)
		{
		int fHeight = 30 + (Counter * 16);
		switch (Counter)
			{
			case 1: fHeight = 50 + (Counter * 17); break;
			case 2: fHeight = 50 + (Counter * 17); break;
			case 3: fHeight = 40 + (Counter * 17); break;
			case 4: fHeight = 50 + (Counter * 17); break;
			default:
			break;
			}
		return fHeight;
		}

		/// <summary>
		/// Maps a page ID to the library file that LoadTool, SetToolParent and GetActions receive.
		/// Several report and link IDs share one file, and an unknown ID yields an empty string,
		/// which is passed on unchanged.
		/// </summary>
		private string ResolveDLLName(string strID)
		{
		if (strID == "patchdeploymentui") return ("patchdeploymentui.dll");
		else if (strID == "custompatchesui") return ("custompatchesui.dll");
		else if (strID == "uninstappsui") return ("uninstappsui.dll");
		else if (strID == "idSecurityScanner") return ("securityscannerui.dll");
		else if (strID == "deploypatchesui") return ("deploypatchesui.dll");
		else if (strID == "deployspsui") return ("deployspsui.dll");
		else if (strID == "uninstpatchesui") return ("uninstpatchesui.dll");
		else if (strID == "uninstspsui") return ("uninstspsui.dll");
        else if (strID == "ScanProfilesUI" || strID == "idScanningProfiles") return ("scanningprofilesui.dll");
        else if (strID == "ScheduleScanUI") return ("schedulescanui.dll");
		else if (strID == "ComputerProfilesUI") return ("computerprofilesui.dll");
		else if (strID == "PatchAutodownloadUI") return ("patchautodownloadui.dll");
		else if (strID == "AlerterOptionsUI") return ("alerteroptions.dll");
		else if (strID == "ParameterFilesUI") return ("parameterfilesui.dll");
		else if (strID == "MaintenanceUI") return ("maintenance.dll");
		else if (strID == "ProgramUpdatesUI") return ("programupdates.dll");
		else if (strID == "DNSLookUpUI") return ("dnslookupui.dll");
		else if (strID == "TraceRouteUI") return ("tracerouteui.dll");
		else if (strID == "WhoIsClientUI") return ("whoisclientui.dll");
		else if (strID == "EnumerateComputersUI") return ("enumeratecomputersui.dll");
		else if (strID == "EnumerateUsersUI") return ("userstoolui.dll");
		else if (strID == "SNMPAuditUI") return ("snmpauditui.dll");
		else if (strID == "SNMPWALK_UI") return ("snmpwalkui.dll");
		else if (strID == "SQLAuditUI") return ("sqlauditui.dll");
		else if (strID == "Reports_ResultsFiltering") return ("scanfiltersui.dll");
		else if (strID == "Reports_CompleteScans") return ("scanfiltersui.dll");
		else if (strID == "Reports_VulnerabilityAssessment") return ("scanfiltersui.dll");
		else if (strID == "Reports_PatchManagement") return ("scanfiltersui.dll");
		else if (strID == "Reports_NetworkAndSoftwareAudit") return ("scanfiltersui.dll");
		else if (strID == "ReportingUI_ReportPack") return ("lnssxplore.dll");
		else if (strID == "ReportingUI_ReportCenter") return ("lnssxplore.dll");
		else if (strID == "compareui") return ("compareui.dll");
		else if (strID == "LNSSVersion") return ("lnssversion.dll");
        else if (strID == "LNSSLicense") return ("lnsslicense.dll");
		else if (strID == "IELinksUI_0") return ("lnssxplore.dll");
		else if (strID == "IELinksUI_1") return ("lnssxplore.dll");
		else if (strID == "IELinksUI_2") return ("lnssxplore.dll");
		else if (strID == "IELinksUI_3") return ("lnssxplore.dll");
		else if (strID == "IELinksUI_4") return ("lnssxplore.dll");
		else if (strID == "IELinksUI_5") return ("lnssxplore.dll");
		else if (strID == "IELinksUI_6") return ("lnssxplore.dll");
		else if (strID == "deploytppatches") return ("deploytppatchesui.dll");
		
		return ("");	// All the others return empty
		}

		/// <summary>
		/// Sends the clicked link's Tag to the plugin as an action id, addressed by module name.
		/// The scanner page and the five Reports_ pages use module names that differ from their
		/// page IDs; every other page uses its ID. Example: on Reports_CompleteScans, Tag "5" sends
		/// an action with id 5 to Scan_FiltersUI.
		/// </summary>
		private void action_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		string strLibrary = ID;
		if (ID == "idSecurityScanner") strLibrary = "SecurityScannerUI";
		if ((ID == "Reports_ResultsFiltering") | (ID == "Reports_CompleteScans") | (ID == "Reports_VulnerabilityAssessment") |
			(ID == "Reports_PatchManagement") | (ID == "Reports_NetworkAndSoftwareAudit")) strLibrary = "Scan_FiltersUI";
		
		string strBuff;
		strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"" + ((ActionLinkLabel) sender).Tag + "\"/></module>";
		ModuleCommToPlugin(strBuff);
		}

		private void actionHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		// The Tag holds a "target|topic" pair, and only a split into exactly two parts is acted
		// on. "HTTP|address" starts the address through the shell. Anything else treats the first
		// part as a help file path and opens it at the topic, or at its default page when the
		// topic is empty. Example: "guide.chm|" opens guide.chm with no topic, and "a|b|c" does
		// nothing.
		string s = (string)((ActionLinkLabel)sender).Tag;
		string[] vTags = s.Split('|');
		if (vTags.Length == 2)
			{
				// Open External Website
				if (vTags[0] == "HTTP")
					{
					if (vTags[1] != "")
						{
						System.Diagnostics.Process.Start(vTags[1]);
						}
					}
				else
					{
					int retValue = 0;
					string HelpFile="";
					HelpFile = vTags[0];
					
					// A missing help file leaves retValue at zero, so nothing is shown or
					// maximized.
					if (File.Exists(HelpFile))
						{
						if (vTags[1] != "")
							{
							retValue = HtmlHelp(this.Handle, HelpFile, HH_DISPLAY_TOPIC, vTags[1]);
							}
						else
							{
							retValue = HtmlHelp(this.Handle, HelpFile, HH_DISPLAY_TOPIC, 0);
							}
						}
					// A positive return value is the help window's handle, which is then
					// maximized.
					if (retValue > 0)
						ShowWindow((System.IntPtr) retValue, SW_MAXIMIZE);
					}
			}
		}

	/// <summary>
	/// Keys pressed without Ctrl are marked as input keys, so WinForms does not use arrows or Tab
	/// to move focus and the keys reach the hosted plugin; Ctrl combinations keep their normal
	/// handling.
	/// </summary>
	private void panelPageContent_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
		// Prevent Keyboard down to be trapped, to prevent down arrow keyboard action to ignored
		if (e.Control == false) e.IsInputKey = true;
		}

        /// <summary>
        /// Sends one TNamedPipeBuffer, with nSignal set to 2, to the application's main pipe and
        /// returns without reading the reply or the result. The structure is copied into a byte
        /// array through temporary unmanaged memory, which is freed before the call. The 1 ms
        /// timeout means the call waits almost no time for a free pipe instance.
        /// </summary>
        public static void PipeThread()
        {
        TNamedPipeBuffer nBuffer=new TNamedPipeBuffer();
        nBuffer.nSignal=2;
        byte[] lpInBuffer = new byte[Marshal.SizeOf(nBuffer)];
        byte[] lpOutBuffer = new byte[Marshal.SizeOf(nBuffer)];

        IntPtr           lpStruct = Marshal.AllocHGlobal(Marshal.SizeOf(nBuffer));
        Marshal.StructureToPtr(nBuffer, lpStruct, true);
        Marshal.Copy(lpStruct, lpInBuffer, 0, Marshal.SizeOf(nBuffer));
        Marshal.FreeHGlobal(lpStruct);
        uint BytesCopied=0;
        // The pipe name is \\.\pipe\ followed by three branding strings joined as
        // first_second.third, then "_main".
        string APP_PIPE_ENTRY="\\\\.\\pipe\\";
        APP_PIPE_ENTRY+=BrandingLsapi.LoadBrandingString(6);
        APP_PIPE_ENTRY+="_"+BrandingLsapi.LoadBrandingString(8);
        APP_PIPE_ENTRY+="."+BrandingLsapi.LoadBrandingString(9);
        APP_PIPE_ENTRY+="_main";
        CallNamedPipe(APP_PIPE_ENTRY,lpInBuffer,(uint)Marshal.SizeOf(nBuffer),lpOutBuffer,(uint)Marshal.SizeOf(nBuffer),out BytesCopied,1);
        }

        private void SendRefreshSignal()
        {
        // Running PipeThread on a new thread keeps the pipe call off the UI thread after the
        // wizard closes; the thread is neither joined nor tracked.
        Thread pipeThread = new Thread(new ThreadStart(PipeThread));
        pipeThread.Start();
        }

		/// <summary>
		/// Context menu twin of action_LinkClicked: it uses the same module name mapping and XML,
		/// taking the id from the menu item's Tag, which was copied from its link.
		/// </summary>
		private void ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		string strLibrary = ID;
		if (ID == "idSecurityScanner") 
			strLibrary = "SecurityScannerUI";
		if ((ID == "Reports_ResultsFiltering") | (ID == "Reports_CompleteScans") | (ID == "Reports_VulnerabilityAssessment") |
			(ID == "Reports_PatchManagement") | (ID == "Reports_NetworkAndSoftwareAudit")) 
			strLibrary = "Scan_FiltersUI";
		
		string strBuff = "<module><call module=\"" + strLibrary + "\"/><action id=\"" + ((ToolStripMenuItem) sender).Tag + "\"/></module>";
		ModuleCommToPlugin(strBuff);
		}

		#endregion

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Filled from GetActions type 0 with Button nodes.
		/// </summary>
		private LandetroAppFramework.UI.ActionsNavigationPanel actnavActions;
		/// <summary>
		/// Filled from GetActions type 1 with Menu nodes, and mirrored into contextMenuStrip1.
		/// </summary>
		private LandetroAppFramework.UI.ActionsNavigationPanel actnavCommonTasks;
		/// <summary>
		/// Filled from GetActions type 2 with Button nodes.
		/// </summary>
		private LandetroAppFramework.UI.ActionsNavigationPanel actnavRemediate;
		/// <summary>
		/// Filled from GetActions type 3. It is the extended panel type, carries an image, and its
		/// links hold help targets instead of ids.
		/// </summary>
		private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx actnavHelp;
		/// <summary>
		/// Rebuilt together with actnavCommonTasks and set as this control's ContextMenuStrip.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on a Dispose() call, not when the finalizer
			// calls this method.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PagePartProxy));
			this.actnavCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
			this.actnavActions = new LandetroAppFramework.UI.ActionsNavigationPanel();
			this.actnavRemediate = new LandetroAppFramework.UI.ActionsNavigationPanel();
			this.actnavHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.navigationControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// navigationControl
			// 
			this.navigationControl.Controls.Add(this.actnavCommonTasks);
			this.navigationControl.Controls.Add(this.actnavRemediate);
			this.navigationControl.Controls.Add(this.actnavActions);
			this.navigationControl.Controls.Add(this.actnavHelp);
			this.navigationControl.Size = new System.Drawing.Size(232, 528);
			this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
			this.navigationControl.Controls.SetChildIndex(this.actnavHelp, 0);
			this.navigationControl.Controls.SetChildIndex(this.actnavActions, 0);
			this.navigationControl.Controls.SetChildIndex(this.actnavRemediate, 0);
			this.navigationControl.Controls.SetChildIndex(this.actnavCommonTasks, 0);
			// 
			// panelPageContent
			// 
			this.panelPageContent.Size = new System.Drawing.Size(408, 528);
			this.panelPageContent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelPageContent_PreviewKeyDown);
			this.panelPageContent.Resize += new System.EventHandler(this.panelPageContent_Resize);
			// 
			// splitter
			// 
			this.splitter.Size = new System.Drawing.Size(3, 528);
			// 
			// actnavCommonTasks
			// 
            this.actnavCommonTasks.BackColor = SystemColors.Window;
            this.actnavCommonTasks.Dock = System.Windows.Forms.DockStyle.Top;
			this.actnavCommonTasks.Location = new System.Drawing.Point(0, 377);
			this.actnavCommonTasks.Name = "actnavCommonTasks";
			this.actnavCommonTasks.Size = new System.Drawing.Size(232, 123);
			this.actnavCommonTasks.TabIndex = 1;
			this.actnavCommonTasks.Title = "Common Tasks:";
			// 
			// actnavActions
			// 
             this.actnavActions.BackColor = SystemColors.Window;
            this.actnavActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.actnavActions.Location = new System.Drawing.Point(0, 131);
			this.actnavActions.Name = "actnavActions";
			this.actnavActions.Size = new System.Drawing.Size(232, 123);
			this.actnavActions.TabIndex = 3;
			this.actnavActions.Title = "Actions:";
			// 
			// actnavRemediate
			// 
                 this.actnavRemediate.BackColor = SystemColors.Window;
            this.actnavRemediate.Dock = System.Windows.Forms.DockStyle.Top;
			this.actnavRemediate.Location = new System.Drawing.Point(0, 254);
			this.actnavRemediate.Name = "actnavRemediate";
			this.actnavRemediate.Size = new System.Drawing.Size(232, 123);
			this.actnavRemediate.TabIndex = 2;
			this.actnavRemediate.Title = "Remediate:";
			// 
			// actnavHelp
			// 
			this.actnavHelp.BackColor = System.Drawing.SystemColors.Window;
			this.actnavHelp.Dock = System.Windows.Forms.DockStyle.Top;
			this.actnavHelp.Image = ((System.Drawing.Image)(resources.GetObject("actnavHelp.Image")));
			this.actnavHelp.Location = new System.Drawing.Point(0, 8);
			this.actnavHelp.Name = "actnavHelp";
			this.actnavHelp.Size = new System.Drawing.Size(232, 123);
			this.actnavHelp.TabIndex = 4;
			this.actnavHelp.Title = "Help:";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// PagePartProxy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Name = "PagePartProxy";
			this.Size = new System.Drawing.Size(643, 528);
			this.Controls.SetChildIndex(this.navigationControl, 0);
			this.Controls.SetChildIndex(this.splitter, 0);
			this.Controls.SetChildIndex(this.panelPageContent, 0);
			this.navigationControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
        /// <summary>
        /// Static, so one flag is shared by every instance of this page: WM_SCAN_STATUS on any
        /// instance sets it, and CanClose on the scanner page reads it.
        /// </summary>
        static bool bScanRunning = false;
	}//end of class


}//end of namespace
