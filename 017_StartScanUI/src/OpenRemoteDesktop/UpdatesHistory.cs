/*
 * Drives the scan start page: it sends XML call requests to a scanner module through the
 * framework, switches between the setup, progress and summary panels as a scan starts and ends,
 * and fills the target, profile and credential controls from configuration objects.
 * CallSecurityScannerUI maps a numeric action to one request, and the button and link handlers
 * call it with fixed numbers. StartScan hides pages 1 and 3 and shows the progress page. EndScan
 * shows the summary page, brings the links back and reloads targets and profiles through
 * GetDefaultValues. LoadCredentials fills the credential controls, and SetControlsState keeps them
 * consistent with the logon type, which the logon change handler saves first.
 */
namespace OpenRemoteDesktop
{
    using GfiAppFramework;
    using GfiAppFramework.Db;
    using GfiAppFramework.UI;
    using Microsoft.Win32;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml.Xsl;
    using CRMIMODULELib;

    public partial class UpdatesHistory : PageControl
    {
        /// <summary>
        /// Builds an XML request for the action number and sends it through Framework.SendRequest
        /// with the caller "StartScanUI". Most cases target "idSecurityScanner" and name the method
        /// twice, once in the XML call attribute and once as the method argument, so both must
        /// change together. A number with no matching case sends nothing. Any exception from
        /// building or sending is logged with a "CallSecurityScannerUI&lt;&lt;" prefix and
        /// swallowed, so callers get no failure signal.
        /// </summary>
        private void CallSecurityScannerUI(int nAction)
        {
            try
            {
                string strLocalParams;
                switch (nAction)
                {
                    case 1:
                        strLocalParams = "";
                        // Actions 1 to 7 carry no params element; each request is only the
                        // module/call wrapper with run_in_background set to 1.
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"QuickScanStartScanUI\">";
                        strLocalParams += "</call></module>";
                        // As used throughout, the arguments are caller, target module id, method
                        // name, then two flags. Here the flags are false and true, while actions
                        // 17 and 21 pass true with an empty method name.
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "QuickScanStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 2:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"StopScanStartScanUI\">";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "StopScanStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 3:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ScheduleScanStartScanUI\">";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ScheduleScanStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 4:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"LoadResultsDBStartScanUI\">";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "LoadResultsDBStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 5:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"LoadResultsXMLStartScanUI\">";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "LoadResultsXMLStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 6:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"SaveResultsXMLStartScanUI\">";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "SaveResultsXMLStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 7:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ExportComputerFileStartScanUI\">";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ExportComputerFileStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 8:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeTargetStartScanUI\">";
                        // SecurityElement.Escape turns quotes, ampersands and angle brackets in
                        // the combo text into XML entities, so they cannot end the attribute value
                        // early; for example a target typed as a"b is sent as a&quot;b.
                        strLocalParams += "<params><param name=\"Target\" ID=\"1\" value=\"" + System.Security.SecurityElement.Escape(this.cmbTarget.Text) + "\" type=\"1\"/>";
                        strLocalParams += "</params></call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeTargetStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 9:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeProfileStartScanUI\">";
                        // The profile change sends the combo text as the single "Profile" param
                        // with ID 1.
                        strLocalParams += "<params><param name=\"Profile\" ID=\"1\" value=\"" + System.Security.SecurityElement.Escape(this.cmbProfile.Text) + "\" type=\"1\"/>";
                        strLocalParams += "</params></call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeProfileStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 24:
                        strLocalParams = "";
                        // Same request as action 9, but the value comes from the strDefaultProfile
                        // field instead of the combo text, so the default profile can be sent
                        // whatever the combo shows.
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeProfileStartScanUI\">";
                        strLocalParams += "<params><param name=\"Profile\" ID=\"1\" value=\"" + System.Security.SecurityElement.Escape(this.strDefaultProfile) + "\" type=\"1\"/>";
                        strLocalParams += "</params></call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeProfileStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 10:
                        strLocalParams = "";
                        // Actions 10, 11, 15 and 16 send no params; the receiving side must read
                        // the new value some other way, and for the logon type,
                        // cbUsing_SelectedIndexChanged saves it to password storage before
                        // calling.
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeLogOnTypeStartScanUI\">";
                        strLocalParams += "</call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeLogOnTypeStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 11:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeUserNameStartScanUI\">";
                        strLocalParams += "</call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeUserNameStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 12:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangePasswordStartScanUI\">";
                        // Action 12 sends the password text and action 14 the private key file
                        // path, both under the param name "KeyValue"; only the method name tells
                        // them apart.
                        strLocalParams += "<params><param name=\"KeyValue\" ID=\"1\" value=\"" + System.Security.SecurityElement.Escape(edPassword.Text) + "\" type=\"1\"/>";
                        strLocalParams += "</params></call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangePasswordStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 14:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangePrivateKeyFileStartScanUI\">";
                        strLocalParams += "<params><param name=\"KeyValue\" ID=\"1\" value=\"" + System.Security.SecurityElement.Escape(edPrivateKeyFile.Text) + "\" type=\"1\"/>";
                        strLocalParams += "</params></call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangePrivateKeyFileStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 15:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeRememberCredentialsStartScanUI\">";
                        strLocalParams += "</call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeRememberCredentialsStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 16:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"ChangeUseComputerProfilesStartScanUI\">";
                        strLocalParams += "</call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "ChangeUseComputerProfilesStartScanUI", false, true, new object[] { strLocalParams });
                        break;

                    // Action 13 is listed after 16, which has no effect, since a switch matches
                    // case labels by value and not by position.
                    case 13:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"StartScanStartScanUI\">";
                        strLocalParams += "</call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "StartScanStartScanUI", false, true, new object[] { strLocalParams });
                        break;
                    case 17:
                        strLocalParams = "";
                        // Action 17 sends an empty payload and an empty method name with the first
                        // flag true, unlike the XML-bearing calls.
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "", true, true, new object[] { strLocalParams });
                        break;
                    case 18:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"LocalHostScan\">";
                        // Actions 18 to 20 differ only in the method name. Each sends the selected
                        // profile as param ID 2 and the hostname "localhost" as param ID 1, with
                        // the profile written first.
                        strLocalParams += string.Format("<params><param name=\"profile\" ID=\"2\" value=\"{0}\" type=\"1\"/>", System.Security.SecurityElement.Escape(this.cmbProfile.Text));
                        strLocalParams += "<param name=\"hostname\" ID=\"1\" value=\"localhost\" type=\"1\"/></params>";
                        strLocalParams += "</call></module>";

                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "LocalHostScan", false, true, new object[] { strLocalParams });
                        break;
                    case 19:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"CompleteNetworkScan\">";
                        strLocalParams += string.Format("<params><param name=\"profile\" ID=\"2\" value=\"{0}\" type=\"1\"/>", System.Security.SecurityElement.Escape(this.cmbProfile.Text));
                        strLocalParams += "<param name=\"hostname\" ID=\"1\" value=\"localhost\" type=\"1\"/></params>";
                        strLocalParams += "</call></module>";
                        
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "CompleteNetworkScan", false, true, new object[] { strLocalParams });
                        break;
                    case 20:
                        strLocalParams = "";
                        strLocalParams = "<module><call caller=\"StartScanUI\" module=\"SecurityScannerUI\" run_in_background=\"1\" method=\"CustomScan\">";
                        strLocalParams += string.Format("<params><param name=\"profile\" ID=\"2\" value=\"{0}\" type=\"1\"/>", System.Security.SecurityElement.Escape(this.cmbProfile.Text));
                        strLocalParams += "<param name=\"hostname\" ID=\"1\" value=\"localhost\" type=\"1\"/></params>";
                        strLocalParams += "</call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "CustomScan", false, true, new object[] { strLocalParams });
                        break;
                    case 21:
                        // Action 21 addresses "deploypatchesui" instead of the scanner module,
                        // with an empty method and an empty payload.
                        base.Framework.SendRequest("StartScanUI", "deploypatchesui", "", true, true, new object[] { "" });
                        break;
                    case 22:
                        strLocalParams = "";
                        // Action 22 is the only call with caller "SecurityScannerUI" and
                        // run_in_background 0, and it includes an empty params element.
                        strLocalParams = "<module><call caller=\"SecurityScannerUI\" module=\"SecurityScannerUI\" run_in_background=\"0\" method=\"DisplayQuickConfigDialog\"><params></params></call></module>";
                        base.Framework.SendRequest("StartScanUI", "idSecurityScanner", "DisplayQuickConfigDialog", false, true, new object[] { strLocalParams });
                        break;
                    case 23:
                        strLocalParams = "";

                        // Action 23 sends an empty payload to "idStatusStatistics" with the method
                        // "RefreshStatisticsUI".
                        base.Framework.SendRequest("StartScanUI", "idStatusStatistics", "RefreshStatisticsUI", false, true, new object[] { strLocalParams });
                        break;
                }
            }
            catch (Exception exc)
            {
                NorveRio.GFILog.LogError("CallSecurityScannerUI<<" + exc.Message);
                return;
            }
        }

        /// <summary>
        /// Puts the page into its in-progress state and fills the progress labels from the passed
        /// strings. The steps run in this order: zero the progress display, disable or hide the
        /// result links, hide pages 1 and 3, disable inputs through SetEnableState(false), then
        /// show page 2 and bring it to the front. EndScan reverses most of these steps, so a
        /// control changed here usually needs the matching change there. Exceptions are logged and
        /// swallowed, which can leave the page partly switched.
        /// </summary>
        private void StartScan(string strScanType, string strScanProfile, string strScanTarget, string strCredentials, string strEstimatedTime)
        {
            try
            {
                // Zeroes the progress display through ChangescanProgress before any other control
                // changes.
                ChangescanProgress(0, 0, 0);
                btnStopScan.Enabled = true;
                btnScan.Enabled = true;
                actionLinkLoadSavedScanDB.Enabled = false;
                actionLinkModifyDefaultSettings.Enabled = false;
                actionLinkLoadSavedScanXML.Enabled = false;
                actionLinkSaveScanResultsXML.Visible = false;
                // Moves the settings link up into the slot of the hidden save link; EndScan puts
                // it back at Top 70.
                actionLinkModifyDefaultSettings.Top = actionLinkSaveScanResultsXML.Top;
                actionLinkExportComputersFile.Visible = false;
                actionLinkAnalyze.Visible = false;
                actionLinkRemediate.Visible = false;
                actionsNavigationPanel1.Visible = false;
                actionLinkLabelWhatAudit.Visible = true;

                // Resets to the completed label and image, so a "stopped by user" state from the
                // previous scan does not show during a new one.
                lblScanCompleted.Text = StartScanUI.Properties.Resources.ScanCompleted;
                imgScanCompleted.Visible = true;
                pnlStopByUser.Visible = false;
                imgStopedByUser.Visible = false;
                // The bracketed item count starts at 0 from the ProcessedItems format resource;
                // EndScan resets it to the same text.
                lblProgressItems.Text = "(" + string.Format(StartScanUI.Properties.Resources.ProcessedItems, 0) + ")";
                panelPage1.Visible = false;
                panelPage3.Visible = false;
                SetEnableState(false);
                // An empty scan type falls back to the literal caption "Custom scan".
                if (strScanType != "")
                {
                    this.lblScanTypeValue.Text = strScanType;
                }
                else
                {
                    this.lblScanTypeValue.Text = "Custom scan";
                }
                this.lblScanProfilesValue.Text = strScanProfile;
                // Credential codes "0" to "3" map to fixed English captions. Any other string,
                // null included, leaves the previous caption in place.
                switch (strCredentials)
                {
                    case "0":
                        this.lblCredentialsValue.Text = "Currently logged on user";
                        break;
                    case "1":
                        this.lblCredentialsValue.Text = "Alternative credentials";
                        break;
                    case "2":
                        this.lblCredentialsValue.Text = "Null session";
                        break;
                    case "3":
                        this.lblCredentialsValue.Text = "Security certificate";
                        break;
                }
                this.progressBarMin.Value = 0;
                // The estimated time is shown exactly as passed, with no parsing.
                this.lblEstimatedScanTimeValue.Text = strEstimatedTime;
                this.panelPage2.Visible = true;
                this.panelPage2.BringToFront();
            }
            catch (Exception exc)
            {
                NorveRio.GFILog.LogError("StartScan<<" + exc.Message);
                return;
            }

        }

        /// <summary>
        /// Switches to the summary page (page 3) and fills it from strings sent by the scanner:
        /// type, profile, duration, computer count, average level and its caption, three left/right
        /// result pairs, update and vulnerability counts, processed items and whether the scan
        /// finished. Every value is shown as given, except nAverageLevel and strScanEnded, which
        /// choose images and states.
        /// </summary>
        private void EndScan(string strScanType, string strProfile, string strScanDuration, string strComputersScanned, string nAverageLevel,  string strAverageLevelCaption, string strResultL1, string strResultR1, string strResultL2, string strResultR2, string strResultL3, string strResultR3, string strMissingSecurityUpdates, string strOtherVulnerabilities, string nProcessedItems, string strScanEnded)
        {
            try
            {
                // When the bar is below 100 and inside its range, it steps up one unit at a time
                // to 100 before the reset below, so it passes through full; for example, a Value
                // of 40 runs 60 increments.
                if (100 > progressBarMin.Value && progressBarMin.Value >= progressBarMin.Minimum && progressBarMin.Value < progressBarMin.Maximum)
                    while (progressBarMin.Value < 100)
                        this.progressBarMin.Value += 1;
                actionLinkLabelWhatAudit.Visible = true;
                panelPage1.Visible = false;
                panelPage2.Visible = false;
                panelPage3.Visible = true;
                panelPage3.BringToFront();
                // The bar goes back to 0 after the page switch, so the next StartScan begins from
                // empty.
                this.progressBarMin.Value = 0;
                this.lblScanTypeSummaryValue.Text = strScanType;
                this.lblScanProfilesSummaryValue.Text = strProfile;
                this.lblScanSummaryDuration.Text = strScanDuration;
                this.lblScanSummaryComputersScanedValue.Text = strComputersScanned;
                #region averageVulLevel
                // All ten level images and the N/A image are hidden, and the level images move
                // onto the N/A image's position, so whichever one the switch shows appears in the
                // same spot.
                this.imgVulnLevel_1.Visible = false;
                this.imgVulnLevel_1.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_2.Visible = false;
                this.imgVulnLevel_2.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_3.Visible = false;
                this.imgVulnLevel_3.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_4.Visible = false;
                this.imgVulnLevel_4.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_5.Visible = false;
                this.imgVulnLevel_5.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_6.Visible = false;
                this.imgVulnLevel_6.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_7.Visible = false;
                this.imgVulnLevel_7.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_8.Visible = false;
                this.imgVulnLevel_8.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_9.Visible = false;
                this.imgVulnLevel_9.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_10.Visible = false;
                this.imgVulnLevel_10.Location = imgVulnLevel_NA.Location;
                this.imgVulnLevel_NA.Visible = false;
                // "0" shows the N/A image with black caption text; "1" to "4" use green, "5" to
                // "7" blue and "8" to "10" red. For example, "6" shows imgVulnLevel_6 with a blue
                // caption. Any other string leaves every level image hidden and the caption color
                // unchanged.
                switch (nAverageLevel)
                {
                    case "0":
                        this.imgVulnLevel_NA.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Black;
                        break;
                    case "1":
                        this.imgVulnLevel_1.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Green;
                        break;
                    case "2":
                        this.imgVulnLevel_2.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Green;
                        break;
                    case "3":
                        this.imgVulnLevel_3.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Green;
                        break;
                    case "4":
                        this.imgVulnLevel_4.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Green;
                        break;
                    case "5":
                        this.imgVulnLevel_5.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Blue;
                        break;
                    case "6":
                        this.imgVulnLevel_6.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Blue;
                        break;
                    case "7":
                        this.imgVulnLevel_7.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Blue;
                        break;
                    case "8":
                        this.imgVulnLevel_8.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Red;
                        break;
                    case "9":
                        this.imgVulnLevel_9.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Red;
                        break;
                    case "10":
                        this.imgVulnLevel_10.Visible = true;
                        this.lblAverageLevel.ForeColor = Color.Red;
                        break;
                }
                // The caption text comes separately from the level, so the number and its wording
                // are not checked against each other.
                this.lblAverageLevel.Text = strAverageLevelCaption;
                #endregion
                this.lblMissingSecurityUpdates.Text = strMissingSecurityUpdates;
                this.lblOtherVulnerabilities.Text = strOtherVulnerabilities;
                this.lblL1.Text = strResultL1;
                this.lblR1.Text = strResultR1;
                this.lblL2.Text = strResultL2;
                this.lblR2.Text = strResultR2;
                this.lblL3.Text = strResultL3;
                this.lblR3.Text = strResultR3;


                // Restores the links that StartScan disabled or hid, and puts the settings link
                // back at Top 70.
                actionLinkLoadSavedScanDB.Enabled = true;
                actionLinkModifyDefaultSettings.Enabled = true;
                actionLinkLoadSavedScanXML.Enabled = true;
                actionLinkSaveScanResultsXML.Visible = true;
                actionLinkModifyDefaultSettings.Top = 70;
                actionLinkExportComputersFile.Visible = true;
                actionLinkAnalyze.Visible = true;
                actionLinkRemediate.Visible = true;
                actionsNavigationPanel1.Visible = true;

                // Reloads the target list and profiles from configuration before
                // SetEnableState(true) enables the inputs again.
                GetDefaultValues();
                SetEnableState(true);
                // The in-progress counter goes back to 0, while lblProcessedItems gets the final
                // count from nProcessedItems.
                this.lblProgressItems.Text = "(" + string.Format(StartScanUI.Properties.Resources.ProcessedItems, 0) + ")";
                this.lblProcessedItems.Text = string.Format(StartScanUI.Properties.Resources.ProcessedItems, nProcessedItems);
                btnScan.Enabled = true;

                // Only "1" counts as finished. Any other value, null included, shows the
                // stopped-by-user text and image. pnlStopByUser is hidden only in the finished
                // branch.
                if (strScanEnded == "1")
                {
                    this.lblScanCompleted.Text = StartScanUI.Properties.Resources.ScanCompleted;
                    this.pnlStopByUser.Visible = false;
                    this.imgScanCompleted.Visible = true;
                    this.imgStopedByUser.Visible = false;
                }
                else
                {
                    this.lblScanCompleted.Text = StartScanUI.Properties.Resources.StoppedByUser;
                    this.imgStopedByUser.Visible = true;
                    this.imgScanCompleted.Visible = false;
                }
            }
            catch (Exception exc)
            {
                NorveRio.GFILog.LogError("EndScan<<" + exc.Message);
                return;
            }
        }
        /// <summary>
        /// The stop button sends action 2.
        /// </summary>
        private void btnStopScan_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI(2);
        }
        /// <summary>
        /// Sends action 6 to save the results as XML.
        /// </summary>
        private void actionLinkSaveScanResultsXML_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI(6);
        }

        /// <summary>
        /// Sends action 7 to export the computers file.
        /// </summary>
        private void actionLinkExportComputersFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI(7);
        }

        /// <summary>
        /// Collapses the quick scan panel to its caption height plus one pixel and swaps the open
        /// and close images, so only one of them shows at a time.
        /// </summary>
        private void imgCloseQuickScan_Click(object sender, EventArgs e)
        {
            imgOpenQuickScan.Visible = true;
            pnlQuickScanMain.Height = pnlQuickScanCaption.Size.Height + 1; ;
            imgCloseQuickScan.Visible = false;
        }

        /// <summary>
        /// Expands the panel back to c_nQuickScanPanelHeigh and swaps the images the other way.
        /// </summary>
        private void imgOpenQuickScan_Click(object sender, EventArgs e)
        {
            imgOpenQuickScan.Visible = false;
            pnlQuickScanMain.Height = c_nQuickScanPanelHeigh;
            imgCloseQuickScan.Visible = true;
        }

        /// <summary>
        /// Reads the stored logon type and credentials into the credential controls. The logon type
        /// comes from the password storage object after Connect. The user name, stored password
        /// value and two integer flags come from an option snapshot, and the password value passes
        /// through pss.Get before display. The snapshot is disconnected only when no exception
        /// occurs; a failure is logged and the disconnect is skipped.
        /// </summary>
        private void LoadCredentials()
        {
            try
            {
                CRMIMODULELib.PasswordStorageConfig pss = new CRMIMODULELib.PasswordStorageConfigClass();
                // The same identifier string is used by cbUsing_SelectedIndexChanged for Connect
                // and SaveUpdates, so the three uses must stay identical.
                pss.Connect("7C5B7940-3BC4-4888-A8E4-F948A163BD20");

                // The logon type is used directly as the combo index, so the order of the combo
                // items must match the stored type numbers.
                cbUsing.SelectedIndex = pss.LogonType;

                CRMIMODULELib.OptionConfig cfg = new CRMIMODULELib.OptionConfigClass();
                cfg.ConnectToSnapshot("");

                string u, p, sp;
                int nRememberCredentials = 0, nUseComputerProfiles = 0;
                cfg.GetString("User", out u);
                cfg.GetString("Password", out p);
                // pss.Get turns the stored value p into sp, which the password or key-file box
                // then shows.
                pss.Get(p, out sp);
                cfg.GetInteger("SaveCredentials", out nRememberCredentials);
                cfg.GetInteger("UIScanUseGlbCredentials", out nUseComputerProfiles); 

                // Only a stored value of 1 checks the remember-credentials box.
                if (nRememberCredentials == 1)
                    cbRememberCredentials.Checked = true;
                else
                    cbRememberCredentials.Checked = false;

                if (nUseComputerProfiles == 1)
                    cbUseComputerProfiles.Checked = false;
                else
                    cbUseComputerProfiles.Checked = true;
                
                edUsername.Text = u;
                // sp goes to the password box for logon type 1 and to the key-file box for type 3;
                // other types leave both boxes as they were.
                if (pss.LogonType == 1)
                    edPassword.Text = sp;
                else if (pss.LogonType == 3)
                    edPrivateKeyFile.Text = sp;

                cfg.DisconnectSnapshot();
            }
            catch (Exception exc)
            {
                NorveRio.GFILog.LogError("LoadCredentials<<" + exc.Message);
                return;
            }

        }

        /// <summary>
        /// Refills cmbTarget from the scanner configuration by calling GetFirstScanTarget, then
        /// GetNextScanTarget until the key comes back empty or null. It then sets the combo text to
        /// LastScanTarget, which need not be one of the listed items. If an exception occurs, it is
        /// logged and any items added before it stay in the list.
        /// </summary>
        private void GetScanTargerValues()
        {
            CRMIMODULELib.ScannerConfig cfg;
            string strKey = "";
            try
            {
                cfg = new CRMIMODULELib.ScannerConfigClass();
                cmbTarget.Items.Clear();

                cfg.GetFirstScanTarget(ref strKey);
                while (strKey != "" && strKey != null)
                {
                    cmbTarget.Items.Add(strKey);
                    // The key is cleared before each GetNextScanTarget, so a call that leaves the
                    // ref unassigned ends the loop instead of adding the same entry again.
                    strKey = "";
                    cfg.GetNextScanTarget(ref strKey);
                }
                cmbTarget.Text = cfg.LastScanTarget;
            }
            catch (Exception exc)
            {
                NorveRio.GFILog.LogError("GetScanTargerValues<<" + exc.Message);
                return;
            }
        }


        /// <summary>
        /// Fills cmbProfile from a profile configuration snapshot and selects the active profile.
        /// Enumeration stops on an empty or null key. The variable i keeps the index of the entry
        /// equal to the active profile, and if nothing matches, index 0 is selected. With an empty
        /// list, setting SelectedIndex to 0 throws ArgumentOutOfRangeException, which is caught and
        /// logged, and DisconnectSnapshot is then skipped.
        /// </summary>
        private void GetProfiles()
        {
            CRMIMODULELib.ProfileConfig cfg;
            string strKey = "", strActiveProfile = null;

            try
            {
                cfg = new CRMIMODULELib.ProfileConfigClass();
                cfg.ConnectToSnapshot("");

                cfg.GetActiveProfile(ref strActiveProfile);

                cfg.GetFirst(ref strKey);

                int i = 0;
                cmbProfile.Items.Clear();
                while (strKey != "" && strKey != null)
                {
                    int index = cmbProfile.Items.Add(strKey);
                    // For example, with profiles A, B and C and B active, Add returns 1 for B, so
                    // i becomes 1 and B is selected.
                    if (strKey == strActiveProfile)
                        i = index;
                    cfg.GetNext(ref strKey);
                }
                cmbProfile.SelectedIndex = i;
                cfg.DisconnectSnapshot();
            }
            catch (Exception exc)
            {
                NorveRio.GFILog.LogError("GetProfiles<<" + exc.Message);
                return;
            }

        }
        
        /// <summary>
        /// Targets load before profiles. Each method catches and logs its own exceptions, so a
        /// failure in one does not stop the other.
        /// </summary>
        private void GetDefaultValues()
        {
            GetScanTargerValues();
            GetProfiles();
        }

        /// <summary>
        /// Enables and shows the credential fields for the selected logon index. Index 1 uses the
        /// password box. Index 3 uses the key-file box and the browse button. Any other index
        /// disables the user name, password, key-file box and browse button without changing which
        /// box is visible.
        /// </summary>
        private void SetControlsState()
        {
            if (this.cbUsing.SelectedIndex == 1)
            {
                edUsername.Enabled = true;
                edPassword.Enabled = true;
                btnOpenFile.Enabled = false;
                edPrivateKeyFile.Visible = false;
                edPassword.Visible = true;
            }
            else if (this.cbUsing.SelectedIndex == 3)
            {
                edUsername.Enabled = true;
                edPassword.Enabled = true;
                this.btnOpenFile.Enabled = true;
                edPrivateKeyFile.Visible = true;
                edPassword.Visible = false;
            }
            else
            {
                edUsername.Enabled = false;
                edPassword.Enabled = false;
                edPrivateKeyFile.Enabled = false;
                btnOpenFile.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the new index to password storage as the logon type, then refreshes the controls.
        /// The scanner module is told of the change only once the page's Loaded flag is set, so
        /// selections made while the page is being filled send no request.
        /// </summary>
        private void cbUsing_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CRMIMODULELib.PasswordStorageConfig pss = new CRMIMODULELib.PasswordStorageConfigClass();
                pss.Connect("7C5B7940-3BC4-4888-A8E4-F948A163BD20");

                // The stored type is the combo index itself, matching how LoadCredentials reads
                // LogonType back into SelectedIndex.
                pss.LogonType = cbUsing.SelectedIndex;
                pss.SaveUpdates("7C5B7940-3BC4-4888-A8E4-F948A163BD20");
                this.SetControlsState();
                if (this.Loaded)
                {
                    CallSecurityScannerUI(ACTION_CHANGE_LOGON_TYPE);
                }
            }
            catch (Exception exc)
            {
                // A failure to connect or save is only logged; the combo keeps the new selection
                // even if storage did not take it.
                NorveRio.GFILog.LogError("cbUsing_SelectedIndexChanged<<" + exc.Message);
                return;
            }
        }
    }
}
