/*
 * Hosts a native tool window, loaded through dproxy.dll, inside this page's content panel and
 * relays traffic between that window and the application framework. The native side posts custom
 * window messages carrying XML or text pointers, which WndProc turns into framework requests.
 * Framework requests reach OnRequest, which passes XML back to the plugin through
 * ModuleCommToPlugin. The side panels are rebuilt from XML menus the library returns, and the
 * credential controls read and write COM option stores. m_hForm is the shared state: it stays zero
 * until LoadTool has run, and both Load and OnRequest load the tool lazily so that either may run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using CRMIMODULELib;
using DQuickStart = QuickStartDialog.DQuickStart;
using DImportExportWizard = configieui.DImportExportWizard;

namespace Proxy
{
	/// <summary>
	/// One page class serves several page IDs; ResolveDLLName maps the current ID to the library
	/// the tool and its action menus come from.
	/// </summary>
	[LandetroAppFramework.Page]
	public class UserControl1 : PageControl
	{
		//for SetWindowPos
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOZORDER = 0x0004;
		private const int SWP_NOREDRAW = 0x0008;
		private const int SWP_NOACTIVATE = 0x0010;
		private const int SWP_FRAMECHANGED = 0x0020;  /* The frame changed: send WM_NCCALCSIZE */

		private const int SWP_SHOWWINDOW = 0x40;
		private const int SWP_HIDEWINDOW = 0x80;
		private const int SWP_NOCOPYBITS = 0x100;
		private const int SWP_NOOWNERZORDER = 0x200;  /* Don't do owner Z ordering */
		private const int SWP_NOSENDCHANGING = 0x0400;  /* Don't send WM_WINDOWPOSCHANGING */

		private const int SWP_DRAWFRAME = SWP_FRAMECHANGED;
		private const int SWP_NOREPOSITION = SWP_NOOWNERZORDER;

		private const int SWP_DEFERERASE = 0x2000;
		private const int SWP_ASYNCWINDOWPOS = 0x4000;

		/// <summary>
		/// Each SetWindowPos call below passes SWP_NOZORDER, so Win32 ignores this insert-after
		/// handle.
		/// </summary>
		private static readonly IntPtr HWND_TOP = new IntPtr(0);
		private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

		//messages handled
		public const int WM_SETSTATUSBARTEXT = 0x0400 + 13;
		/// <summary>
		/// Each value is WM_USER (0x0400) plus an offset; the native tool sends them to this
		/// control's handle, which LoadTool receives as its message target.
		/// </summary>
		public const int WM_MODULECOMM = 0x0400 + 14;
		public const int WM_UPDATETOOLBAR = 0x0400 + 15;
		public const int WM_BROADCAST_SCANSTATE_TO_EXECUTIVE_REPORTS = 0x0400 +18;
		public const int WM_PROFILESUPDATE = 0x0400 + 19;

		private const int WM_SIZE = 0x0005;

		/// <summary>
		/// Window handle returned by LoadTool; zero means the tool is not loaded yet, and the
		/// resize and toolbar paths do nothing until it is set.
		/// </summary>
		private IntPtr	m_hForm;
		private ImageList imageList1;
		private ActionsNavigationPanel actionsNavigationPanel1;
		private ActionsNavigationPanel actnavCommonTasks;
		private NavigationPanel pnlCredentials;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbUserName;
		private System.Windows.Forms.ComboBox cbUsing;
		private System.Windows.Forms.TextBox edPassword;
		private System.Windows.Forms.Label lbPassword;
		private System.Windows.Forms.TextBox edUsername;
		private System.Windows.Forms.CheckBox ckUseComputerProfiles;
		private System.Windows.Forms.CheckBox ckSaveCredentials;

		public static int nCount = 0;

		#region REFERENCIES TO DELPHI

		/// <summary>
		/// Creates the tool as a child of panelPageContent; the returned handle is then sized to
		/// fill that panel.
		/// </summary>
		[DllImport("dproxy.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern IntPtr LoadTool(IntPtr hParent, IntPtr hMessageTarget, string p_strLibrary, string p_strPluginID);

		[DllImport("dproxy.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern IntPtr SetToolParent(IntPtr hParent, IntPtr hMessageTarget, string p_strLibrary);

		/// <summary>
		/// Passes an XML command string to the loaded plugin; every outbound command in this class
		/// goes through here.
		/// </summary>
		[DllImport("dproxy.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern void ModuleCommToPlugin(string p_strXML);

		/// <summary>
		/// The returned pointer is read with PtrToStringAuto; type 1 yields Menu items for Common
		/// Tasks, type 0 yields Button items for Actions.
		/// </summary>
		[DllImport("dproxy.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern IntPtr GetActions(int p_actionsType, string p_strLibrary);

		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
			int X, int Y, int cx, int cy, uint uFlags);

		[DllImport("user32")]
		public static extern int InvalidateRgn(IntPtr hwnd, IntPtr hRgn, bool bErase);

		[DllImport("user32.dll")]
		public static extern bool UpdateWindow(IntPtr wnd);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

		#endregion

		//Return true if we send it to a module and the message is handled
		private bool HandleSpecialMessages(string strXML)
		{
			// Returns true only when a SecurityScannerUI call was forwarded for a profile of
			// category 1 to 4, or when the quick-config dialog was shown. WndProc falls back to
			// generic routing on false.
			bool bResult = false;
			XmlDocument xd = new XmlDocument();
			xd.XmlResolver = null;
			xd.LoadXml(strXML);
			XmlNode n = xd.SelectSingleNode("//call");
			if (null != n)
			{
				//get the module name
				string strModule = "";
				if (null != n.Attributes.GetNamedItem("module"))
					strModule = n.Attributes.GetNamedItem("module").Value;

				//for the security scanner look up the category of the scan profile to run
				if (strModule == "SecurityScannerUI")
				{
					// The profile lookup runs only for exactly two params whose first is
					// name="profile" with a value; any other count takes the ShowQuickConfig
					// branch below.
					XmlNodeList n2 = n.SelectNodes("params/param");
					if (n2.Count == 2)
					{

						if (null != n2.Item(0).Attributes.GetNamedItem("name") && "profile" == n2.Item(0).Attributes.GetNamedItem("name").Value)
						{
							if (null != n2.Item(0).Attributes.GetNamedItem("value"))
							{
								string strProfileToRun = n2.Item(0).Attributes.GetNamedItem("value").Value;

								// see if it is for the vulnerability assessment profile
								string strSnapShotID = "";
								// Walks the snapshot ids from GetFirst through GetNext, stopping
								// on the first id equal to the requested profile or when the id
								// comes back null.
								ProfileConfig hscanProfiles = new CRMIMODULELib.ProfileConfigClass();
								hscanProfiles.ConnectToSnapshot("");
								hscanProfiles.GetFirst(ref strSnapShotID);
								while (null != strSnapShotID)
								{
									if (strSnapShotID == strProfileToRun)
									{
										int nProfileCat = 0;
										// Categories 1 to 4 are forwarded identically, as a
										// broadcast to idSecurityScanner with the original XML;
										// any other value leaves the result false.
										hscanProfiles.GetProfileCategoryID(out nProfileCat);
										//SCAN_TYPE_INCOMPLETE 1
										//SCAN_TYPE_CUSTOM	2
										//SCAN_TYPE_COMPLETE 3
										//SCAN_TYPE_DISCOVERY 4
										switch (nProfileCat)
										{
											case 1:
												//Send a broadcast message
												Framework.SendRequest(
													this.ID,
													"idSecurityScanner",
													"from framework",
													true,
													true,
													strXML);
												bResult = true;
												break;
											case 2:
												//Send a broadcast message
												Framework.SendRequest(
													this.ID,
													"idSecurityScanner",
													"from framework",
													true,
													true,
													strXML);
												bResult = true;
												break;
											case 3:
												//Send a broadcast message
												Framework.SendRequest(
													this.ID,
													"idSecurityScanner",
													"from framework",
													true,
													true,
													strXML);
												bResult = true;
												break;
											case 4:
												//Send a broadcast message
												Framework.SendRequest(
													this.ID,
													"idSecurityScanner",
													"from framework",
													true,
													true,
													strXML);
												bResult = true;
												break;
										}
										// Leaves the walk after the matching profile so
										// DisconnectSnapshot runs next.
										break;
									}
									hscanProfiles.GetNext(ref strSnapShotID);
								}
								hscanProfiles.DisconnectSnapshot();

							}
						}
					}
					else
					{
						XmlNode c = xd.SelectSingleNode("//call");
						if (null != c)
						{
							//get the method name
							if (null != c.Attributes.GetNamedItem("method") && c.Attributes.GetNamedItem("method").Value == "ShowQuickConfig")
							{
								DQuickStart Wizard = new QuickStartDialog.DQuickStart();
								Wizard.Framework = Framework;
								bResult = true;
								Wizard.ShowDialog();
							}
						}
					}
				}
			}

			return bResult;
		}
		
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_SETSTATUSBARTEXT:
					{
						//Message from the Security Scanner delphi module
						string strText = Marshal.PtrToStringAuto(m.LParam);
						// LParam points to the status text and WParam carries a small value
						// truncated to a byte for SetStatusBarEx.
						Framework.SetStatusBarEx(strText, (byte)(int)m.WParam);
					}
					break;

				case WM_MODULECOMM:
					{
						//Message from the Security Scanner delphi module
						string strText = Marshal.PtrToStringAuto(m.LParam);

						//see if something must be done for the message that comes from this dll
						bool bMessageHandled = HandleSpecialMessages(strText);

						// Messages not consumed by HandleSpecialMessages are parsed again and
						// routed by their module attribute.
						if (false == bMessageHandled)	//let the framework resolve the recipent of the message
						{

							XmlDocument xd = new XmlDocument();
							xd.XmlResolver = null;
							xd.LoadXml(strText);
							XmlNode n = xd.SelectSingleNode("//call");
							if (null != n)
							{
								//get the module name
								string strModule = "";
								if (null != n.Attributes.GetNamedItem("module"))
									strModule = n.Attributes.GetNamedItem("module").Value;

								// True unless run_in_background is exactly "1"; for example
								// run_in_background="1" gives false, and an absent attribute gives
								// true.
								bool bSendInBackground = null == n.Attributes.GetNamedItem("run_in_background") ||
									n.Attributes.GetNamedItem("run_in_background").Value != "1";


								//call the new method of the framework in broadcast mode
								//Security Scanner, Network Software Audit and Vilnerability assessment are all in the security scanner dll, so we send the message to the security scanner module
								if (strModule != "")
								{
									// The scanner UI name is translated to the framework page ID
									// idSecurityScanner; a call with an empty module sends
									// nothing.
									if (strModule == "SecurityScannerUI")
										strModule = "idSecurityScanner";

									Framework.SendRequest(
										this.ID,
										strModule,
										"from framework",
										bSendInBackground,                       // broadcastable
										true,                        // return a result
										strText 
										);										
								}
							}
						}
					}
					break;

				case WM_UPDATETOOLBAR:
					{
						// Skipped until the tool exists; actions are rebuilt only while the page
						// is selected, but the UpdateCredentials broadcast always goes out, and
						// OnRequest handles it by reloading the credential controls.
						if (0 != m_hForm.ToInt32())
						{
							if( isActive) GenerateActionsList(this.ResolveDLLName(ID));
							Framework.BroadcastRequest(ID,"UpdateCredentials");
						}
					}
					break;

				case WM_BROADCAST_SCANSTATE_TO_EXECUTIVE_REPORTS:
				{

					string strXML = Marshal.PtrToStringAuto(m.LParam);
					// The same XML is pushed to five report pages with both flags false, the
					// pattern this file's comments describe as broadcast without waiting.
					Framework.SendRequest(ID, "ExecutiveReport_NetworkVulnerabilitySummary", "BroadcastFromDelphiPlugin", false, false, strXML);	//send broadcasting, but not waited
					Framework.SendRequest(ID, "ExecutiveReport_VulnerableHostsBasedOnVulnerabilityLevel", "BroadcastFromDelphiPlugin", false, false, strXML);	//send broadcasting, but not waited
					Framework.SendRequest(ID, "ExecutiveReport_NetworkPatchingStatus", "BroadcastFromDelphiPlugin", false, false, strXML);						//send broadcasting, but not waited
					Framework.SendRequest(ID, "ExecutiveReport_SoftwareAudit", "BroadcastFromDelphiPlugin", false, false,  strXML);									//send broadcasting, but not waited
					Framework.SendRequest(ID, "ExecutiveReport_OperatingSystemAndServicePackDistribution", "BroadcastFromDelphiPlugin", false, false, strXML);	//send broadcasting, but not waited

				}
				break;

				case WM_PROFILESUPDATE:
				{
					// Each scan-profile page is asked to refresh its list; no payload is passed.
					Framework.SendRequest(ID, "idScanProfiles_Complete", "UpdateProfilesList", false, false);
					Framework.SendRequest(ID, "idScanProfiles_Vulnerability", "UpdateProfilesList", false, false);
					Framework.SendRequest(ID, "idScanProfiles_NSAudit", "UpdateProfilesList", false, false);
				}
				break;
			}


			// Every message, handled above or not, still reaches the base window procedure.
			base.WndProc(ref m);
		}
		
	
		//respond to method call
		public override object OnRequest(string senderId, string method, params object[] list)
		{
			// Loads the tool on first request if Load has not yet done so, so commands below have
			// a plugin to reach.
			if (0 == m_hForm.ToInt32())
				m_hForm = LoadTool(panelPageContent.Handle, this.Handle, this.ResolveDLLName(ID), ID);

			if (method == "UpdateCredentials")
			{
				LoadCredentials();
				SetControlsState();

				return null;
			}

			else 
				if (method == "select")
				{
					// Each select option sends a fixed action id to SecurityScannerUI: newScan 3,
					// saveScan 2, loadFromDB 11, loadFromXML 12; the two wizard options open modal
					// dialogs instead. Other page IDs do nothing here.
					if (ID == "idSecurityScanner")
					{
						if (list.Length == 1 && (string)list[0] == "newScan")
						{
							string strModuleToCall;
							strModuleToCall = ID;
							strModuleToCall = "SecurityScannerUI";

							string stringToSend =
								"<module><call module=\"" + strModuleToCall + "\"/><action id=\"3\"/></module>";
							ModuleCommToPlugin(stringToSend);
						}
						if (list.Length == 1 && (string)list[0] == "loadFromDB")
						{
							string strModuleToCall;
							strModuleToCall = ID;
							strModuleToCall = "SecurityScannerUI";

							string stringToSend =
								"<module><call module=\"" + strModuleToCall + "\"/><action id=\"11\"/></module>";
							ModuleCommToPlugin(stringToSend);
						}
						if (list.Length == 1 && (string)list[0] == "loadFromXML")
						{
							string strModuleToCall;
							strModuleToCall = ID;
							strModuleToCall = "SecurityScannerUI";

							string stringToSend =
								"<module><call module=\"" + strModuleToCall + "\"/><action id=\"12\"/></module>";
							ModuleCommToPlugin(stringToSend);
						}
						if (list.Length == 1 && (string)list[0] == "saveScan")
						{
							string strModuleToCall;
							strModuleToCall = ID;
							strModuleToCall = "SecurityScannerUI";

							string stringToSend =
								"<module><call module=\"" + strModuleToCall + "\"/><action id=\"2\"/></module>";
							ModuleCommToPlugin(stringToSend);
						}
						if (list.Length == 1 && (string)list[0] == "initWizard")
						{
							DQuickStart Wizard = new DQuickStart();
							Wizard.Framework = Framework;
							Wizard.ShowDialog();
						}
						if (list.Length == 1 && (string)list[0] == "impexWizard")
						{
							DImportExportWizard Wizard = new DImportExportWizard("");
							Wizard.ShowDialog();
						}
					}

					return null;
				}
				else
					if (method == "ReGenerateActionsList")
					{
						//Called by the Vulnerability Scanner if the profile that is run is of "Vulnerability Assessment" profile, in this case the actions are other so we must update them
						GenerateActionsList(ResolveDLLName(ID));
						return null;
					}
					else
						if (method == "StartScan")	//It comes from the send message after a scan is started from the ConfigII later
						{
							// After HandleSpecialMessages, the one-argument rule at the end of
							// this method also forwards the same XML to the plugin.
							if (list.Length == 1)
							{
								string strXML = (string)list[0];
								HandleSpecialMessages(strXML);
							}
						}

			// QuickScan always targets SecurityScannerUI whatever this page's ID is.
			if (method == "QuickScan")
			{
				string strModuleToCall;
				strModuleToCall = ID;
				strModuleToCall = "SecurityScannerUI";

				string stringToSend =
					@"<module><call module=""" + strModuleToCall + @""" method=""QuickScan""/></module>";
				ModuleCommToPlugin(stringToSend);

			}

			if (method == "SystemColorChanged")
			{
				string strModuleToCall;
				strModuleToCall = ID;
				// Only idSecurityScanner is renamed; other pages send their own ID as the module
				// name.
				if (ID == "idSecurityScanner" )
					strModuleToCall = "SecurityScannerUI";

				string stringToSend =
					"<module><call module=\"" + strModuleToCall + "\" method=\"SystemColorChanged\"/></module>";
				
				ModuleCommToPlugin(stringToSend);

			}

			// Requests other than BroadcastFromDelphiPlugin that reach here with exactly one
			// argument pass it to the plugin as XML; it must be a string or the cast throws.
			if (method == "BroadcastFromDelphiPlugin")
			{
				return null;
			}
			else
			if (list.Length == 1)
				{
					string strXML = (string)list[0];
					ModuleCommToPlugin(strXML);
				}

			return null;
		}

		public override void OnSelect()
		{
			// The active flag gates action rebuilding in WM_UPDATETOOLBAR; OnLeave clears it.
			isActive = true;
			LoadCredentials();
			SetControlsState();
			GenerateActionsList(this.ResolveDLLName(ID));
			Framework.SetStatusBar("", -1, false);

		}

		public override void OnLeave()
		{
			isActive = false;
		}

		private System.ComponentModel.IContainer components = null;

		public UserControl1()
		{
			InitializeComponent();
		}

		private void UserControl1_Load(object sender, EventArgs e)
		{
			// Same lazy load as OnRequest; after it the caption, action panels and window size are
			// set up.
			if (0 == m_hForm.ToInt32())
				m_hForm = LoadTool(panelPageContent.Handle, this.Handle, this.ResolveDLLName(ID), ID);

			this.Caption = ID;
			GenerateActionsList(this.ResolveDLLName(ID));
			
			//align the form to take up the whole pagecontent panel
			SetWindowPos(m_hForm, HWND_TOP, 0, 0, panelPageContent.Width, panelPageContent.Height, SWP_NOZORDER | SWP_FRAMECHANGED | SWP_SHOWWINDOW | SWP_NOCOPYBITS);

			// Assigning these controls can raise their change handlers, which write the same
			// values back to the stores.
			LoadCredentials();
			SetControlsState();
		}

		private void panelPageContent_Resize(object sender, EventArgs e)
		{
			//align the form to take up the whole pagecontent panel
			if (0 != m_hForm.ToInt32())
			{
				// Keeps the native window filling the panel; invalidating and updating forces an
				// immediate repaint at the new size.
				SetWindowPos(m_hForm, HWND_TOP, 0, 0, panelPageContent.Width, panelPageContent.Height, SWP_NOZORDER | SWP_FRAMECHANGED | SWP_SHOWWINDOW | SWP_NOCOPYBITS);
				InvalidateRgn(m_hForm, IntPtr.Zero, false);
				UpdateWindow(m_hForm);
			}
		}

		private void GenerateActionsList(string strLibrary)
		{
			// Both panels are emptied and hidden first so that a library with no menus leaves them
			// hidden.
			actnavCommonTasks.ActionsList.Clear();
			actionsNavigationPanel1.ActionsList.Clear();
			actnavCommonTasks.Visible = false;
			actionsNavigationPanel1.Visible = false;
			actnavCommonTasks.ActionsList.Clear();
			// Each Menu node must carry startsGroup, caption and id attributes; they are read
			// without a null check.
			string strMenusXML = Marshal.PtrToStringAuto(GetActions(1, strLibrary));

			if (strMenusXML.Length > 0)
			{
				XmlDocument xd = new XmlDocument();
				xd.XmlResolver = null;
				xd.LoadXml(strMenusXML);
				XmlNodeList n = xd.SelectNodes("//Menu");
				int count = 0;
				foreach (XmlNode node in n)
				{

					// A group start inserts an empty label as a separator, which also counts
					// toward the panel height.
					if (node.Attributes.GetNamedItem("startsGroup").Value == "1")
					{
						ActionLinkLabel v = new ActionLinkLabel();
						v.Text = "";
						actnavCommonTasks.ActionsList.Add(v);
						count++;
					}

					ActionLinkLabel v2 = new ActionLinkLabel();
					v2.Text = node.Attributes.GetNamedItem("caption").Value;
					v2.Tag = node.Attributes.GetNamedItem("id").Value;
					v2.LinkClicked += new LinkLabelLinkClickedEventHandler(action_LinkClicked);

					// An item is disabled only when enabled is present and not "1"; a missing
					// attribute leaves it enabled.
					v2.Enabled = !(null != node.Attributes.GetNamedItem("enabled") && node.Attributes.GetNamedItem("enabled").Value != "1");

					actnavCommonTasks.ActionsList.Add(v2);
					count++;
				}

				// Height is 30 plus 21 per label; for example, three menus with one group start
				// give count 4 and height 30 + 84 = 114.
				actnavCommonTasks.Height = 30 + (3 * 7 * count);
			}

			if (this.actnavCommonTasks.ActionsList.Count > 0)
			{
				actnavCommonTasks.Visible = true;
			}
			else
			{
				// An empty panel is hidden but kept in the navigation control, so later calls
				// that fill it again can show it.
				actnavCommonTasks.Visible = false;
			}



			actionsNavigationPanel1.ActionsList.Clear();
			// Same build as above for Button nodes into the Actions panel.
			strMenusXML = Marshal.PtrToStringAuto(GetActions(0, strLibrary));

			if (strMenusXML.Length > 0)
			{
				XmlDocument xd = new XmlDocument();
				xd.XmlResolver = null;
				xd.LoadXml(strMenusXML);
				XmlNodeList n = xd.SelectNodes("//Button");
				int count = 0;
				foreach (XmlNode node in n)
				{

					if (node.Attributes.GetNamedItem("startsGroup").Value == "1")
					{
						ActionLinkLabel v = new ActionLinkLabel();
						v.Text = "";
						actionsNavigationPanel1.ActionsList.Add(v);
						count++;
					}

					ActionLinkLabel v2 = new ActionLinkLabel();
					v2.Text = node.Attributes.GetNamedItem("caption").Value;
					v2.Tag = node.Attributes.GetNamedItem("id").Value;
					v2.LinkClicked += new LinkLabelLinkClickedEventHandler(action_LinkClicked);

					v2.Enabled = !(null != node.Attributes.GetNamedItem("enabled") && node.Attributes.GetNamedItem("enabled").Value != "1");

					actionsNavigationPanel1.ActionsList.Add(v2);
					count++;
				}

				actionsNavigationPanel1.Height = 30 + (3 * 7 * count);
			}

			if (this.actionsNavigationPanel1.ActionsList.Count > 0)
			{
				actionsNavigationPanel1.Visible = true;
			}
			else
			{
				actionsNavigationPanel1.Visible = false;
			}

		}

		private void action_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string strModuleToCall;
			strModuleToCall = ID;
			// The three scanner-family pages share one plugin module; the link's Tag holds the id
			// from the menu XML, so Tag "5" sends action id="5".
			if (ID == "idSecurityScanner" || ID == "idVulnerabilityAssessment" || ID == "idNetworkSoftwareAudit")
				strModuleToCall = "SecurityScannerUI";

			string stringToSend =
				@"<module><call module=""" + strModuleToCall + @"""/><action id=""" + ((ActionLinkLabel)sender).Tag + @"""/></module>";

			ModuleCommToPlugin(stringToSend);

		}

		#region Enumerators and Dictionaries

		private string ResolveDLLName(string strID)
		{
			// Unknown IDs resolve to an empty library name, which is still passed to LoadTool and
			// GetActions.
			switch (strID)
			{
				case "idSecurityScanner": return "securityscannerui.dll";
				case "idVulnerabilityAssessment": return "securityscannerui.dll";
				case "idNetworkSoftwareAudit": return "securityscannerui.dll";
				case "OptionsUI": return "optionsui.dll";
				case "idResultsComparison": return "compareui.dll";
			}
			return "";
		}
		#endregion

		private void LoadCredentials()
		{
			PasswordStorageConfig hPWStorageConfig = new PasswordStorageConfigClass();
			// The same key string is used in every Connect and SaveUpdates call on the password
			// store in this class.
			hPWStorageConfig.Connect("7C5B7940-3BC4-4888-A8E4-F948A163BD20");

			// The stored logon type is used directly as the combo index, so it must lie within the
			// four designer items.
			cbUsing.SelectedIndex = hPWStorageConfig.LogonType;

			OptionConfig optionConfig = new OptionConfigClass();
			optionConfig.ConnectToSnapshot("");

			string strUsername;
			optionConfig.GetString("User", out strUsername);

			string strPassword;
			optionConfig.GetString("Password", out strPassword);
			string strDecryptedPassword;
			// The stored password value is passed through Get and the result shown in the password
			// box.
			hPWStorageConfig.Get(strPassword, out strDecryptedPassword);
			edUsername.Text = strUsername;
			edPassword.Text = strDecryptedPassword;

			string varSaveCredentials;
			optionConfig.GetString("SaveCredentials", out varSaveCredentials);
			ckSaveCredentials.Checked = varSaveCredentials == "1";

			int nUIScanUseGlbCredentials;
			optionConfig.GetInteger("UIScanUseGlbCredentials", out nUIScanUseGlbCredentials);
			// The checkbox is shown checked when the stored integer is 0;
			// ckUseComputerProfiles_CheckedChanged writes the same inverted mapping.
			this.ckUseComputerProfiles.Checked = nUIScanUseGlbCredentials == 0;

			optionConfig.DisconnectSnapshot();
		}

		/// <summary>
		/// Username, password and save-credentials are editable only for index 1 (Alternative
		/// credentials) or 3 (A private key file).
		/// </summary>
		private void SetControlsState()
		{
			//Alternate or SSH private key
			if ((cbUsing.SelectedIndex == 1) || (cbUsing.SelectedIndex == 3))
			{
				this.edUsername.Enabled = true;
				this.lbUserName.Enabled = true;
				this.edPassword.Enabled = true;
				this.lbPassword.Enabled = true;
				this.ckSaveCredentials.Enabled = true;
			}
			else
			{
				this.edUsername.Enabled = false;
				this.lbUserName.Enabled = false;
				this.edPassword.Enabled = false;
				this.lbPassword.Enabled = false;
				this.ckSaveCredentials.Enabled = false;
			}
		}

		private void cbUsing_SelectedIndexChanged(object sender, EventArgs e)
		{
			PasswordStorageConfig hPWStorageConfig = new PasswordStorageConfigClass();
			hPWStorageConfig.Connect("7C5B7940-3BC4-4888-A8E4-F948A163BD20");

			// The new logon type is saved before the controls are re-enabled to match it.
			hPWStorageConfig.LogonType = cbUsing.SelectedIndex;

			hPWStorageConfig.SaveUpdates("7C5B7940-3BC4-4888-A8E4-F948A163BD20");

			SetControlsState();
		}

		private void edUsername_TextChanged(object sender, EventArgs e)
		{
			OptionConfig optionConfig = new OptionConfigClass();
			optionConfig.ConnectToSnapshot("");
			optionConfig.SetString("User", edUsername.Text);
			optionConfig.DisconnectSnapshot();
		}

		private void edPassword_TextChanged(object sender, EventArgs e)
		{
			OptionConfig optionConfig = new OptionConfigClass();
			optionConfig.ConnectToSnapshot("");

			string strPassword;
			// The current stored value is read first because Modify takes both the existing and
			// the new password.
			optionConfig.GetString("Password", out strPassword);

			optionConfig.DisconnectSnapshot();

			PasswordStorageConfig hPWStorageConfig = new PasswordStorageConfigClass();
			hPWStorageConfig.Connect("7C5B7940-3BC4-4888-A8E4-F948A163BD20");

			// Runs on every text change, so each keystroke updates and saves the password store.
			hPWStorageConfig.Modify(strPassword, edPassword.Text);

			hPWStorageConfig.SaveUpdates("7C5B7940-3BC4-4888-A8E4-F948A163BD20");
		}

		private void ckSaveCredentials_CheckedChanged(object sender, EventArgs e)
		{
			// Stores "1" or "0", the same strings LoadCredentials compares against.
			OptionConfig optionConfig = new OptionConfigClass();
			optionConfig.ConnectToSnapshot("");
			if (ckSaveCredentials.Checked)
				optionConfig.SetString("SaveCredentials", "1");
			else
				optionConfig.SetString("SaveCredentials", "0");

			optionConfig.DisconnectSnapshot();
		}

		private void ckUseComputerProfiles_CheckedChanged(object sender, EventArgs e)
		{
			// Checked stores 0 and unchecked stores 1, matching the inverted read in
			// LoadCredentials.
			OptionConfig optionConfig = new OptionConfigClass();
			optionConfig.ConnectToSnapshot("");

			if (ckUseComputerProfiles.Checked)
				optionConfig.SetInteger("UIScanUseGlbCredentials", 0);
			else
				optionConfig.SetInteger("UIScanUseGlbCredentials", 1);

			optionConfig.DisconnectSnapshot();
		}

		private void panelPageContent_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			// Marks every key as an input key so the panel receives keys such as arrows and Tab
			// instead of having them used for focus navigation.
			e.IsInputKey = true;
		}

		protected override void Dispose( bool disposing )
		{
			// Only the designer component container is disposed here.
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl1));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.actionsNavigationPanel1 = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actnavCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.pnlCredentials = new LandetroAppFramework.UI.NavigationPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbUsing = new System.Windows.Forms.ComboBox();
            this.ckUseComputerProfiles = new System.Windows.Forms.CheckBox();
            this.ckSaveCredentials = new System.Windows.Forms.CheckBox();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.edUsername = new System.Windows.Forms.TextBox();
            this.lbUserName = new System.Windows.Forms.Label();
            this.navigationControl.SuspendLayout();
            this.pnlCredentials.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.Controls.Add(this.actionsNavigationPanel1);
            this.navigationControl.Controls.Add(this.actnavCommonTasks);
            this.navigationControl.Controls.Add(this.pnlCredentials);
            this.navigationControl.Size = new System.Drawing.Size(260, 470);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.pnlCredentials, 0);
            this.navigationControl.Controls.SetChildIndex(this.actnavCommonTasks, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionsNavigationPanel1, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.Location = new System.Drawing.Point(263, 0);
            this.panelPageContent.Size = new System.Drawing.Size(430, 470);
            this.panelPageContent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelPageContent_PreviewKeyDown);
            this.panelPageContent.Resize += new System.EventHandler(this.panelPageContent_Resize);
            // 
            // panelPlaceHolder
            // 
            this.panelPlaceHolder.Size = new System.Drawing.Size(260, 8);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(260, 0);
            this.splitter.Size = new System.Drawing.Size(3, 470);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1transparent_16x16_16m.ico");
            this.imageList1.Images.SetKeyName(1, "13_16x16_16m.ico");
            this.imageList1.Images.SetKeyName(2, "_12_16x16_16m.ico");
            this.imageList1.Images.SetKeyName(3, "_13_16x16_16m.ico");
            // 
            // actionsNavigationPanel1
            // 
            this.actionsNavigationPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.actionsNavigationPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsNavigationPanel1.Location = new System.Drawing.Point(0, 335);
            this.actionsNavigationPanel1.Name = "actionsNavigationPanel1";
            this.actionsNavigationPanel1.Size = new System.Drawing.Size(260, 123);
            this.actionsNavigationPanel1.TabIndex = 2;
            this.actionsNavigationPanel1.Title = "Actions:";
            // 
            // actnavCommonTasks
            // 
            this.actnavCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            this.actnavCommonTasks.Dock = System.Windows.Forms.DockStyle.Top;
            this.actnavCommonTasks.Location = new System.Drawing.Point(0, 211);
            this.actnavCommonTasks.Name = "actnavCommonTasks";
            this.actnavCommonTasks.Size = new System.Drawing.Size(260, 124);
            this.actnavCommonTasks.TabIndex = 1;
            this.actnavCommonTasks.Title = "Common Tasks:";
            // 
            // pnlCredentials
            // 
            this.pnlCredentials.BackColor = System.Drawing.SystemColors.Window;
            this.pnlCredentials.Controls.Add(this.label1);
            this.pnlCredentials.Controls.Add(this.cbUsing);
            this.pnlCredentials.Controls.Add(this.ckUseComputerProfiles);
            this.pnlCredentials.Controls.Add(this.ckSaveCredentials);
            this.pnlCredentials.Controls.Add(this.edPassword);
            this.pnlCredentials.Controls.Add(this.lbPassword);
            this.pnlCredentials.Controls.Add(this.edUsername);
            this.pnlCredentials.Controls.Add(this.lbUserName);
            this.pnlCredentials.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCredentials.Location = new System.Drawing.Point(0, 8);
            this.pnlCredentials.Name = "pnlCredentials";
            this.pnlCredentials.Size = new System.Drawing.Size(260, 203);
            this.pnlCredentials.TabIndex = 3;
            this.pnlCredentials.Title = "Credentials:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Authenticate using:";
            // 
            // cbUsing
            // 
            this.cbUsing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsing.FormattingEnabled = true;
            this.cbUsing.Items.AddRange(new object[] {
            "Currently logged on user",
            "Alternative credentials",
            "A null session",
            "A private key file"});
            this.cbUsing.Location = new System.Drawing.Point(34, 44);
            this.cbUsing.Name = "cbUsing";
            this.cbUsing.Size = new System.Drawing.Size(173, 21);
            this.cbUsing.TabIndex = 6;
            this.cbUsing.SelectedIndexChanged += new System.EventHandler(this.cbUsing_SelectedIndexChanged);
            // 
            // ckUseComputerProfiles
            // 
            this.ckUseComputerProfiles.AutoSize = true;
            this.ckUseComputerProfiles.Location = new System.Drawing.Point(15, 172);
            this.ckUseComputerProfiles.Name = "ckUseComputerProfiles";
            this.ckUseComputerProfiles.Size = new System.Drawing.Size(128, 17);
            this.ckUseComputerProfiles.TabIndex = 12;
            this.ckUseComputerProfiles.Text = "Use computer profiles";
            this.ckUseComputerProfiles.UseVisualStyleBackColor = true;
            this.ckUseComputerProfiles.CheckedChanged += new System.EventHandler(this.ckUseComputerProfiles_CheckedChanged);
            // 
            // ckSaveCredentials
            // 
            this.ckSaveCredentials.AutoSize = true;
            this.ckSaveCredentials.Location = new System.Drawing.Point(15, 149);
            this.ckSaveCredentials.Name = "ckSaveCredentials";
            this.ckSaveCredentials.Size = new System.Drawing.Size(131, 17);
            this.ckSaveCredentials.TabIndex = 11;
            this.ckSaveCredentials.Text = "Remember credentials";
            this.ckSaveCredentials.UseVisualStyleBackColor = true;
            this.ckSaveCredentials.CheckedChanged += new System.EventHandler(this.ckSaveCredentials_CheckedChanged);
            // 
            // edPassword
            // 
            this.edPassword.BackColor = System.Drawing.Color.White;
            this.edPassword.Location = new System.Drawing.Point(34, 123);
            this.edPassword.Name = "edPassword";
            this.edPassword.PasswordChar = '*';
            this.edPassword.Size = new System.Drawing.Size(173, 20);
            this.edPassword.TabIndex = 10;
            this.edPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(31, 107);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(56, 13);
            this.lbPassword.TabIndex = 9;
            this.lbPassword.Text = "Password:";
            // 
            // edUsername
            // 
            this.edUsername.BackColor = System.Drawing.Color.White;
            this.edUsername.Location = new System.Drawing.Point(34, 84);
            this.edUsername.Name = "edUsername";
            this.edUsername.Size = new System.Drawing.Size(173, 20);
            this.edUsername.TabIndex = 8;
            this.edUsername.TextChanged += new System.EventHandler(this.edUsername_TextChanged);
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Location = new System.Drawing.Point(31, 68);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(58, 13);
            this.lbUserName.TabIndex = 7;
            this.lbUserName.Text = "Username:";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(693, 470);
            this.SplitterPosition = 260;
            this.Load += new System.EventHandler(this.UserControl1_Load);
            this.navigationControl.ResumeLayout(false);
            this.pnlCredentials.ResumeLayout(false);
            this.pnlCredentials.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
