/*
 * Runs the start-scan page of the scanner UI. Requests from other modules reach OnRequest as one
 * XML string, and the method attribute of its call element chooses which labels, combo boxes,
 * checkboxes and panels to update. User actions go out through CallSecurityScannerUI as hand-built
 * XML requests, mostly to idSecurityScanner. A ScanStatus request with status 1 stores the scan
 * type and profile in fields and runs StartScan, which resets progress, locks the action links and
 * switches to the second panel. OnRequest, CallSecurityScannerUI and StartScan each catch and log
 * their own exceptions.
 */
namespace StartScanUI
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows.Forms;

	using LandetroAppFramework;
	using LandetroAppFramework.UI;


	using CRMIMODULELib;

	using XmlDocument = System.Xml.XmlDocument;
	using XmlNode = System.Xml.XmlNode;
	using SecurityElement = System.Security.SecurityElement;

	/// <summary>
	/// Pagepart implementation of StartScanUI
	/// </summary>
	public partial class StartScanUI : PageControl
	{
		override public object OnRequest(string senderId, string method, params object[] list)
		{
			try
			{
				// Any other argument shape, such as zero items, two items or one non-string item,
				// is ignored without logging, and null is returned.
				if (list.Length == 1 && list[0] != null && list[0] is string)
				{
					XmlDocument xmlDoc     = new XmlDocument();
					string buffer          = "";
					// Malformed XML throws here. A missing call or params node, or too few param
					// children, makes a later dereference throw instead. Every such exception is
					// caught and logged below, and the rest of the handler is skipped.
					xmlDoc.LoadXml(list[0].ToString());
					XmlNode module         = xmlDoc.DocumentElement;
					XmlNode call           = module.SelectSingleNode("call");
					buffer                 = call.Attributes.GetNamedItem("method").Value;
					XmlNode param          = module.SelectSingleNode("call/params");

					// The if/else chain compares the method name exactly and is case-sensitive. A
					// name that no branch matches does nothing.
					if (buffer == "ScanStatus")
					{
						// Status "1" starts a scan, status "0" only refreshes the statistics page,
						// and any other value is ignored.
						string nStatus     = param.ChildNodes[0].Attributes.GetNamedItem("value").Value;
						if (nStatus == "1")
						{
							// The scan type and profile are kept in fields so they outlast this
							// request. Target, credentials and estimated time are only passed
							// through to StartScan.
							m_strScanType  = param.ChildNodes[1].Attributes.GetNamedItem("value").Value;
							m_strProfile   = param.ChildNodes[2].Attributes.GetNamedItem("value").Value;
							// Reads params 3 to 5 in order: target, log-on type code and estimated
							// time. StartScan maps the log-on code "0" to "3" to a label text.
							StartScan(m_strScanType, m_strProfile, param.ChildNodes[3].Attributes.GetNamedItem("value").Value, param.ChildNodes[4].Attributes.GetNamedItem("value").Value, param.ChildNodes[5].Attributes.GetNamedItem("value").Value);
						}
						else if (nStatus == "0")
						{
							CallSecurityScannerUI(ACTION_REFRESH_STATISTIC);
						}
					}
					else if (buffer == "ScanSummary")
					{
						// The summary carries 17 values, read from param children 0 to 16 and
						// passed to EndScan in that order. If fewer than 17 children arrive, the
						// call throws before EndScan runs.
						EndScan(param.ChildNodes[0].Attributes.GetNamedItem("value").Value, param.ChildNodes[1].Attributes.GetNamedItem("value").Value, param.ChildNodes[2].Attributes.GetNamedItem("value").Value, param.ChildNodes[3].Attributes.GetNamedItem("value").Value, param.ChildNodes[4].Attributes.GetNamedItem("value").Value, param.ChildNodes[5].Attributes.GetNamedItem("value").Value, param.ChildNodes[6].Attributes.GetNamedItem("value").Value, param.ChildNodes[7].Attributes.GetNamedItem("value").Value, param.ChildNodes[8].Attributes.GetNamedItem("value").Value, param.ChildNodes[9].Attributes.GetNamedItem("value").Value, param.ChildNodes[10].Attributes.GetNamedItem("value").Value, param.ChildNodes[11].Attributes.GetNamedItem("value").Value, param.ChildNodes[12].Attributes.GetNamedItem("value").Value, param.ChildNodes[13].Attributes.GetNamedItem("value").Value, param.ChildNodes[14].Attributes.GetNamedItem("value").Value, param.ChildNodes[15].Attributes.GetNamedItem("value").Value, param.ChildNodes[16].Attributes.GetNamedItem("value").Value );
					}
					else if (buffer == "ChangeEstimatedTime")
					{
						// The estimated time is shown exactly as received, with no parsing or
						// formatting.
						lblEstimatedScanTimeValue.Text = param.ChildNodes[0].Attributes.GetNamedItem("value").Value;
					}
					else if (buffer == "ChangeTarget")
					{
						// Loaded is held false only while the control is set. Change events raised
						// synchronously by this assignment therefore see Loaded as false.
						Loaded = false;
						cmbTarget.Text = param.ChildNodes[0].Attributes.GetNamedItem("value").Value;
						Loaded = true;
					}
					else if (buffer == "ChangeProfile")
					{
						Loaded = false;
						// IndexOf returns -1 when the profile name is not in the list.
						// SelectedIndex = -1 then clears the selection instead of throwing.
						cmbProfile.SelectedIndex = cmbProfile.Items.IndexOf(param.ChildNodes[0].Attributes.GetNamedItem("value").Value);
						Loaded = true;
					}
					else if (buffer == "ChangeLogOnType")
					{
						Loaded = false;
						// The value must be a numeric index into cbUsing's items. Non-numeric text
						// throws FormatException, and an out-of-range index throws
						// ArgumentOutOfRangeException; both are logged.
						cbUsing.SelectedIndex = Convert.ToInt32(param.ChildNodes[0].Attributes.GetNamedItem("value").Value);
						Loaded = true;
					}
					else if (buffer == "ChangeUserName")
					{
						Loaded = false;
						// This branch ignores the request's params and reloads the user name from
						// the "User" option in the configuration snapshot.
						OptionConfig cfg = new OptionConfigClass();
						cfg.ConnectToSnapshot("");
						string value;
						cfg.GetString("User", out value); 
						edUsername.Text = value;
						Loaded = true;
					}
					else if (buffer == "ChangePassword")
					{
						Loaded = false;
						edPassword.Text = param.ChildNodes[0].Attributes.GetNamedItem("value").Value;
						Loaded = true;
					}
					else if (buffer == "ChangePrivateKeyFile")
					{
						Loaded = false;
						edPrivateKeyFile.Text = param.ChildNodes[0].Attributes.GetNamedItem("value").Value;
						Loaded = true;
					}
					else if (buffer == "ChangeRememberCredentials")
					{
						Loaded = false;
						// The checkbox follows the stored "SaveCredentials" option, not the
						// request. A value of 1 checks it and any other value unchecks it.
						OptionConfig cfg = new OptionConfigClass();
						cfg.ConnectToSnapshot("");
						int value = 0;
						cfg.GetInteger("SaveCredentials", out value); 
						if (value == 1)
						{
							cbRememberCredentials.Checked = true;
						}
						else
						{
							cbRememberCredentials.Checked = false;
						}
						Loaded = true;
					}
					else if (buffer == "ChangeUseComputerProfiles")
					{
						Loaded = false;
						OptionConfig cfg = new OptionConfigClass();
						cfg.ConnectToSnapshot("");
						int value = 0;
						cfg.GetInteger("UIScanUseGlbCredentials", out value);
						// The mapping is inverted. "UIScanUseGlbCredentials" = 1 leaves
						// cbUseComputerProfiles unchecked, and any other value, 0 for example,
						// checks it.
						if (value == 1)
						{
							cbUseComputerProfiles.Checked = false;
						}
						else
						{
							cbUseComputerProfiles.Checked = true;
						}
						Loaded = true;
					}
					else if (buffer == "ChangeScanProgress")
					{
						// The three params are converted to integers in order and passed to
						// ChangescanProgress. A value such as "12" becomes 12, while non-numeric
						// text throws and is logged.
						ChangescanProgress(Convert.ToInt32(param.ChildNodes[0].Attributes.GetNamedItem("value").Value), Convert.ToInt32(param.ChildNodes[1].Attributes.GetNamedItem("value").Value), Convert.ToInt32(param.ChildNodes[2].Attributes.GetNamedItem("value").Value));

					}
					else if (buffer == "ChangeProgressPosition")
					{
						// Only the first argument is known here, so -1 is passed for the other
						// two.
						ChangescanProgress(Convert.ToInt32(param.ChildNodes[0].Attributes.GetNamedItem("value").Value), -1, -1);

					}
					else if (buffer == "ScanTarget")
					{
						Loaded = false;
						// The resource string is used as a format pattern with the count as {0}.
						// StartScan first shows the same label with "0", and this request replaces
						// it.
						lblTargetComputersValue.Text = string.Format(Properties.Resources.IDS_ComputersToScan, param.ChildNodes[0].Attributes.GetNamedItem("value").Value);
						Loaded = true;
					}
					else if (buffer == "StopedByUser")
					{
						// A stop request only puts the page into a stopping state: every stop
						// control and the scan button are disabled until the page is set up again.
						btnStopScan.Text = Properties.Resources.IDS_ScanStopping;
						lblStopScan.Text = Properties.Resources.IDS_ScanStopping;
						lblStopScan.Enabled = false;
						imgStopScan.Enabled = false;
						pnlStopScan.Enabled = false;
						btnStopScan.Enabled = false;
						btnScan.Enabled = false;
						CallSecurityScannerUI(ACTION_REFRESH_STATISTIC);
					}
					else if (buffer == "ChangeProcessedItems")
					{
						// The count is formatted into the ProcessedItems resource and wrapped in
						// parentheses. StartScan writes the same pattern with 0.
						lblProgressItems.Text = "(" + string.Format(Properties.Resources.ProcessedItems, param.ChildNodes[0].Attributes.GetNamedItem("value").Value) + ")";
					}
					else if (buffer == "NewScan")
					{
						// Hides the progress and result panels and brings the first panel to the
						// front, so the page shows its start view again.
						panelPage2.Visible = false;
						panelPage3.Visible = false;
						panelPage1.Visible = true;
						panelPage1.BringToFront();
					}
					else if (buffer == "StartScanUIHandle")
					{
						string Request = "";
						// Replies with this control's window handle in the Target param. Reading
						// Handle forces the window handle to be created if it does not exist yet.
						Request = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"StartScanUIHandle\">";
						Request += "<params><param name=\"Target\" ID=\"1\" value=\"" + this.Handle + "\" type=\"1\"/>";
						Request += "</params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "StartScanUIHandle", false, true, Request);
					}
					else if (buffer == "ChangeDefaultProfileStartScanUI")
					{
						// The default profile name comes from the scanner configuration, not from
						// the request.
						IScannerConfig cfg = new ScannerConfigClass();
						string buff = "";
						cfg.GetOption("DefaultProfile", ref buff);
						string description = "";
						description = GetProfileDescription(buff);
						// When the profile has no description, the label falls back to the
						// IDS_DefaultQuickScanProfile pattern with the profile name as {0}.
						if (description == null || description == "")
                        {
							lblQuickScanDescription.Caption = string.Format(Properties.Resources.IDS_DefaultQuickScanProfile,buff);
						}
						else
						{
							lblQuickScanDescription.Caption = description;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// Only the message is logged, behind an "OnRequest<<" prefix. The exception does
				// not reach the sender.
				NorveRio.LANDETROLog.LogError("OnRequest<<" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Clears the status bar before the base selection logic runs, then calls CheckVersion once
		/// the page is selected.
		/// </summary>
		override public void OnSelect()
		{
			Framework.SetStatusBar("", -1, false);	

			base.OnSelect();
			CheckVersion();
		}

		/// <summary>
		/// A click on the launch label sends the quick-scan request through the shared dispatcher.
		/// </summary>
		private void lblLaunchScan_Click(object sender, System.EventArgs e)
		{
			CallSecurityScannerUI(ACTION_QUICK_SCAN);
		}

		private void lblScheduleScan_Click(object sender, System.EventArgs e)
		{
			CallSecurityScannerUI(ACTION_SCHEDULE);
		}

		/// <summary>
		/// Translates an ACTION_ code into one framework request. Most codes wrap a method name in
		/// a module/call XML envelope sent to idSecurityScanner, and that name is repeated as
		/// SendRequest's third argument. A code that no case matches sends nothing.
		/// </summary>
		private void CallSecurityScannerUI(int nAction)
		{
			try
			{
				switch (nAction)
				{
				case ACTION_QUICK_SCAN :
					{
						string Request1 = "";
						// These action requests carry no params element. They only name the
						// method, with caller StartScanUI and run_in_background set to 1.
						Request1 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"QuickScanStartScanUI\">";
						Request1 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "QuickScanStartScanUI", false, true, Request1);
						break;
					}
				case ACTION_OPEN_STOP :
					{
						string Request2 = "";
						Request2 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"StopScanStartScanUI\">";
						Request2 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "StopScanStartScanUI", false, true, Request2);
						break;
					}
				case ACTION_SCHEDULE :
					{
						string Request3 = "";
						Request3 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ScheduleScanStartScanUI\">";
						Request3 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ScheduleScanStartScanUI", false, true, Request3);
						break;
					}
				case ACTION_LOAD_SCAN_RESULTS_DB :
					{
						string Request4 = "";
						Request4 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"LoadResultsDBStartScanUI\">";
						Request4 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "LoadResultsDBStartScanUI", false, true, Request4);
						break;
					}
				case ACTION_LOAD_SCAN_RESULTS_XML :
					{
						string Request5 = "";
						Request5 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"LoadResultsXMLStartScanUI\">";
						Request5 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "LoadResultsXMLStartScanUI", false, true, Request5);
						break;
					}
				case ACTION_SAVE_SCAN_RESULTS_XML :
					{
						string Request6 = "";
						Request6 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"SaveResultsXMLStartScanUI\">";
						Request6 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "SaveResultsXMLStartScanUI", false, true, Request6);
						break;
					}
				case ACTION_EXPORT_COMPUTERS :
					{
						string Request7 = "";
						Request7 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ExportComputerFileStartScanUI\">";
						Request7 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ExportComputerFileStartScanUI", false, true, Request7);
						break;
					}
				case ACTION_CHANGE_TARGET :
					{
						string Request8 = "";
						Request8 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeTargetStartScanUI\">";
						// SecurityElement.Escape makes user text safe inside the quoted attribute.
						// For example, a<b & "c" becomes a&lt;b &amp; &quot;c&quot;.
						Request8 += "<params><param name=\"Target\" ID=\"1\" value=\"" + SecurityElement.Escape(this.cmbTarget.Text) + "\" type=\"1\"/>";
						Request8 += "</params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeTargetStartScanUI", false, true, Request8);
						break;
					}
				case ACTION_CHANGE_PROFILE :
					{
						string Request9 = "";
						Request9 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeProfileStartScanUI\">";
						Request9 += "<params><param name=\"Profile\" ID=\"1\" value=\"" + SecurityElement.Escape(this.cmbProfile.Text) + "\" type=\"1\"/>";
						Request9 += "</params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeProfileStartScanUI", false, true, Request9);
						break;
					}
				case ACTION_CHANGE_LOGON_TYPE :
					{
						string Request10 = "";
						Request10 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeLogOnTypeStartScanUI\">";
						Request10 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeLogOnTypeStartScanUI", false, true, Request10);
						break;
					}
				case ACTION_CHANGE_USER_NAME :
					{
						string Request11 = "";
						Request11 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeUserNameStartScanUI\">";
						Request11 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeUserNameStartScanUI", false, true, Request11);
						break;
					}
				case ACTION_CHANGE_PASSWORD :
					{
						string Request12 = "";
						Request12 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangePasswordStartScanUI\">";
						Request12 += "<params><param name=\"KeyValue\" ID=\"1\" value=\"" + SecurityElement.Escape(this.edPassword.Text) + "\" type=\"1\"/>";
						Request12 += "</params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangePasswordStartScanUI", false, true, Request12);
						break;
					}
				case ACTION_CHANGE_PRIVATE_KEY_FILE:
					{
						string Request14 = "";
						Request14 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangePrivateKeyFileStartScanUI\">";
						Request14 += "<params><param name=\"KeyValue\" ID=\"1\" value=\"" + SecurityElement.Escape(this.edPrivateKeyFile.Text) + "\" type=\"1\"/>";
						Request14 += "</params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangePrivateKeyFileStartScanUI", false, true, Request14);
						break;
					}
				case ACTION_CHANGE_REMEMBER_CREDENTIALS :
					{
						string Request15 = "";
						Request15 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeRememberCredentialsStartScanUI\">";
						Request15 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeRememberCredentialsStartScanUI", false, true, Request15);
						break;
					}
				case ACTION_CHANGE_USE_COMPUTER_PROFILES:
					{
						string Request16 = "";
						Request16 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeUseComputerProfilesStartScanUI\">";
						Request16 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeUseComputerProfilesStartScanUI", false, true, Request16);
						break;
					}
				case ACTION_START_SCAN :
					{
						string Request13 = "";
						Request13 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"StartScanStartScanUI\">";
						Request13 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "StartScanStartScanUI", false, true, Request13);
						break;
					}
				case ACTION_OPEN_START :
					// Unlike the other cases, this one passes an empty method, true as the fourth
					// argument and no XML payload.
					Framework.SendRequest("StartScanUI", "idSecurityScanner", "", true, true, null);
					break;
				case ACTION_LOCALHOST :
					{
						string Request18 = "";
						Request18 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"LocalHostScan\">";
						// The profile attribute is written empty and the hostname is fixed to
						// localhost. The network and custom scan cases below build the same
						// params.
						Request18 += string.Format("<params><param name=\"profile\" ID=\"2\" value=\"{0}\" type=\"1\"/>", "");
						Request18 += "<param name=\"hostname\" ID=\"1\" value=\"localhost\" type=\"1\"/></params>";
						Request18 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "LocalHostScan", false, true, Request18);
					}
					break;
				case ACTION_NETWORK :
					{
						string Request19 = "";
						Request19 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"CompleteNetworkScan\">";
						Request19 += string.Format("<params><param name=\"profile\" ID=\"2\" value=\"{0}\" type=\"1\"/>", "");
						Request19 += "<param name=\"hostname\" ID=\"1\" value=\"localhost\" type=\"1\"/></params>";
						Request19 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "CompleteNetworkScan", false, true, Request19);
					}
					break;
				case ACTION_CUSTOM :
					{
						string Request20 = "";
						Request20 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"CustomScan\">";
						Request20 += string.Format("<params><param name=\"profile\" ID=\"2\" value=\"{0}\" type=\"1\"/>", "");
						Request20 += "<param name=\"hostname\" ID=\"1\" value=\"localhost\" type=\"1\"/></params>";
						Request20 += "</call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "CustomScan", false, true, Request20);
					}
					break;
				case ACTION_CHANGE_APPROVED_STATE :
					{
						// Addressed to the deploypatchesui module rather than idSecurityScanner,
						// with no payload.
						Framework.SendRequest("StartScanUI", "deploypatchesui", "", true, true, null);
						break;
					}
				case ACTION_NEW_SCAN_HELP:
					{
						var request = "";
						// This request and the two new-layout requests below name
						// SecurityScannerUI as caller and set run_in_background to 0, unlike the
						// others.
						request = "<module><call caller=\"SecurityScannerUI\" module=\"SecurityScannerUI\" run_in_background=\"0\" method=\"DisplayQuickConfigDialog\"><params></params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "DisplayQuickConfigDialog", false, true, request);
					}
					break;
				case ACTION_REFRESH_STATISTIC :
					{
						// Goes to idStatusStatistics with no payload. ScanStatus 0 and
						// StopedByUser also reach this case.
						Framework.SendRequest("StartScanUI", "idStatusStatistics", "RefreshStatisticsUI", false, true, null);
					}
					break;
				case ACTION_CHANGE_PROFILE_QUICK_SCAN:
					{
						string Request8 = "";
						Request8 = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeProfileStartScanUI\">";
						// Same method as ACTION_CHANGE_PROFILE, but the profile comes from the
						// strDefaultProfile field rather than from cmbProfile.Text.
						Request8 += "<params><param name=\"Profile\" ID=\"1\" value=\""+SecurityElement.Escape(strDefaultProfile)+"\" type=\"1\"/>";
						Request8 += "</params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeProfileStartScanUI", false, true, Request8);
					}
					break;
				case ACTION_QUICK_SCAN_NEW_LAYOUT:
					{
						string Request = "";
						Request = "<module><call caller=\"SecurityScannerUI\" module=\"SecurityScannerUI\" run_in_background=\"0\" method=\"QuickScanNewLayout\"><params></params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "QuickScanNewLayout", false, true, Request);
						break;
					}
				case ACTION_FULL_SCAN_NEW_LAYOUT:
					{
						string Request = "";
						Request = "<module><call caller=\"SecurityScannerUI\" module=\"SecurityScannerUI\" run_in_background=\"0\" method=\"FullScanNewLayout\"><params></params></call></module>";
						Framework.SendRequest("StartScanUI", "idSecurityScanner", "FullScanNewLayout", false, true, Request);
						break;
					}
				}
			}
			catch(System.Exception ex)
			{
				NorveRio.LANDETROLog.LogError("CallSecurityScannerUI<<" + ex.Message);
			}
		}

		/// <summary>
		/// Puts the page into its running-scan state. It resets progress and labels, locks the
		/// action links, rebuilds the help list and then shows the second panel. The caller
		/// supplies all five values as strings taken from the ScanStatus params.
		/// </summary>
		private void StartScan(string strScanType, string strScanProfile, string strScanTarget, string strCredentials, string strEstimatedTime)
		{
			try
			{
				// Zeroes all three progress values before anything else, so earlier numbers from a
				// previous scan are not left on screen.
				ChangescanProgress(0, 0, 0);
				lblStopScan.Text = Properties.Resources.IDS_btnStop;
				lblStopScan.Enabled = true;
				imgStopScan.Enabled = true;
				btnStopScan.Text = Properties.Resources.IDS_btnStop;
				btnStopScan.Enabled = true;
				pnlStopScan.Enabled = true;
				// The stop controls are re-enabled here because a StopedByUser request disables
				// them for a running scan.
				btnScan.Enabled = true;
				(actionLinkLoadSavedScanDB as Control).Enabled = false;
				(actionLinkModifyDefaultSettings as Control).Enabled = false;
				(actionLinkLoadSavedScanXML as Control).Enabled = false;
				(actionLinkSaveScanResultsXML as Control).Visible = false;
				(actionLinkModifyDefaultSettings as Control).Top = ( actionLinkSaveScanResultsXML as Control).Top;
				(actionLinkExportComputersFile as Control).Visible = false;
				(actionLinkAnalyze as Control).Visible = false;
				(actionLinkRemediate as Control).Visible = false;
				(actionLinkRemediate as Control).Tag = -1;
				(actionsNavigationPanel1 as Control).Visible = false;
				(actionsNavigationPanelExHelp.ActionsList as Collection<ActionLinkLabel>).Remove(actionLinkLabelFAQ);
				(actionsNavigationPanelExHelp.ActionsList as Collection<ActionLinkLabel>).Remove(actionLinkLabelWhatAudit);
				(actionsNavigationPanelExHelp.ActionsList as Collection<ActionLinkLabel>).Add(actionLinkLabelWhatAudit);
				// Both help links are removed and then appended, so each appears exactly once, at
				// the end of the list, with WhatAudit before FAQ. Remove does nothing if a link is
				// absent.
				actionLinkLabelWhatAudit.Visible = true;
				(actionsNavigationPanelExHelp.ActionsList as Collection<ActionLinkLabel>).Add(actionLinkLabelFAQ);
				// RefreshList rebuilds the panel from the changed ActionsList, and Refresh then
				// repaints it.
				actionsNavigationPanelExHelp.RefreshList();
				actionsNavigationPanelExHelp.Refresh();

				// The completion text and image are set now, and the stopped-by-user indicators
				// are hidden, so no state left over from a previous scan remains.
				lblScanCompleted.Text = Properties.Resources.ScanCompleted;
				imgScanCompleted.Visible = true;
				pnlStopByUser.Visible = false;
				imgStopedByUser.Visible = false;
				lblProgressItems.Text = "(" + string.Format(Properties.Resources.ProcessedItems, 0) + ")";
				SetEnableState(false);
				// An empty scan type is shown as the ScanTypeCustom resource text.
				if (strScanType != "")
				{
					lblScanTypeValue.Text = strScanType;
				}
				else
				{
					lblScanTypeValue.Text = Properties.Resources.ScanTypeCustom;
				}
				// Ampersands are doubled because a label would otherwise treat & as a mnemonic
				// marker. For example, "A&B" is stored as "A&&B" and displays as "A&B".
				lblScanProfilesValue.Text = strScanProfile.Replace("&", "&&");
				lblTargetComputersValue.Text = string.Format(Properties.Resources.IDS_ComputersToScan, "0");
				// Codes "0" to "3" map to current user, alternative, null session and security
				// certificate. Any other code leaves the label's previous text unchanged.
				switch(strCredentials)
				{
					case "0":
						lblCredentialsValue.Text = Properties.Resources.LogOnTypeCurrentlyUser;
						break;
					case "1":
						lblCredentialsValue.Text = Properties.Resources.LogOnTypeAlternative;
						break;
					case "2":
						lblCredentialsValue.Text = Properties.Resources.LogOnTypeNullSession;
						break;
					case "3":
						lblCredentialsValue.Text = Properties.Resources.LogOnTypeSecurityCertificate;
						break;
				}
				progressBarMin.Value = 0;
				lblEstimatedScanTimeValue.Text = strEstimatedTime;
				// The panels are switched last, so the second panel appears only after all of its
				// labels have been filled.
				panelPage1.Visible = false;
				panelPage3.Visible = false;
				panelPage2.Visible = true;
				panelPage2.BringToFront();
	
			}
			catch(System.Exception ex)
			{
				// A failure partway through leaves the controls set so far and skips the panel
				// switch. Only the message is logged.
				NorveRio.LANDETROLog.LogError("StartScan<<" + ex.Message);
			}
		}
	}
}
