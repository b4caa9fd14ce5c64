/*
 * Handles the events of the scan page's controls: text, combo and checkbox changes, key presses,
 * button and link clicks, paints, resizes, and focus or mouse moves. Many handlers pass an integer
 * action code to CallSecurityScannerUI, either a named ACTION_ constant or a raw number, and those
 * tied to editable settings do so only once the Loaded flag is set. Three settings are first
 * written through a CRMIMODULELib option snapshot, which is opened before each write and closed
 * after it. The profile and logon-type combos keep their last accepted values in g_strProfileName
 * and g_strLogOnType, and restore them whenever the typed text matches no list item. The rest is
 * visual: three page panels switched by visibility, gradient title bars repainted on resize, and
 * two groups of four panels whose highlight is marked by a MainColor border.
 */
using System;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using StartScanUI;
using StartScanUI.ControlsExtends;
using NorveRio;
using LANDETROSharedReporting;
using System.Resources;
using System.Drawing;
using StartScanUI.Controls;


namespace OpenRemoteDesktop
{
    public partial class UpdatesHistory : PageControl
    {
        /// <summary>
        /// Stores the typed user name in the option snapshot on every change. The write comes
        /// before the Loaded check, so text set while the page is still loading is also stored;
        /// only the CallSecurityScannerUI notification waits for Loaded. Any exception from the
        /// option object or the notification is logged with the method name as prefix and is not
        /// rethrown.
        /// </summary>
        private void edUsername_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A new option config object is created for each keystroke, and connect, set and
                // disconnect run on it in that order.
                CRMIMODULELib.IOptionConfig pOptions = new CRMIMODULELib.OptionConfigClass();
                pOptions.ConnectToSnapshot("");
                pOptions.SetString("User", edUsername.Text);
                pOptions.DisconnectSnapshot();
                if (!Loaded)
                    return;
                CallSecurityScannerUI((int)ACTION_CHANGE_USER_NAME);
            }
            catch (Exception Ex)
            {
                LANDETROLog.LogError("edUsername_TextChanged<<" + Ex.Message);
            }
        }

        /// <summary>
        /// Unlike the user name, the password is not written to the option snapshot here. The
        /// handler only forwards ACTION_CHANGE_PASSWORD, and only after the page has loaded.
        /// </summary>
        private void edPassword_TextChanged(object sender, EventArgs e)
        {
            if (!Loaded)
                return;
            CallSecurityScannerUI((int)ACTION_CHANGE_PASSWORD);
        }

        private void cmbTarget_TextChanged(object sender, EventArgs e)
        {
            //NOTE: This event should only be handled after the page has been loaded completely,
            //  otherwise it might change the value of cmbTarget
            if(!Loaded)
                return;
            // The raw code 8 is passed as it is, with no named constant.
            CallSecurityScannerUI(8);
        }

        /// <summary>
        /// Pressing Return in the target box does the same as clicking the scan button, after first
        /// settling the profile and logon-type combos. Any other key is ignored.
        /// </summary>
        private void cmbTarget_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Each combo text is accepted only if it exactly matches one of its items;
                // otherwise the combo is reset to the last accepted value. Example: typing "Def"
                // into cmbProfile whose items hold "Default" is not a match, so the box reverts to
                // g_strProfileName before the scan action is sent.
                if (cmbProfile.Items.Contains(cmbProfile.Text))
                    g_strProfileName = cmbProfile.Text;
                else
                    cmbProfile.Text = g_strProfileName;
                if (cbUsing.Items.Contains(cbUsing.Text))
                    g_strLogOnType = cbUsing.Text;
                else
                    cbUsing.Text = g_strLogOnType;
                // This dispatch is the same as in btnScan_Click, so change both together. The
                // button is disabled before the action is sent, and nothing in this handler
                // enables it again.
                btnScan.Enabled = false;
                if (btnScan.Text == "&Scan")
                    CallSecurityScannerUI((int)ACTION_START_SCAN);
                else
                    CallSecurityScannerUI(2);
            }
        }
        /// <summary>
        /// Reports a selection change with raw code 9. Selection changes made while Loaded is false
        /// are not reported.
        /// </summary>
        private void cmbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (!Loaded)
                return;
            CallSecurityScannerUI(9);
        }

        /// <summary>
        /// The caption picks the action. The exact text "&amp;Scan", including the mnemonic
        /// ampersand, sends ACTION_START_SCAN, and any other caption sends code 2. The comparison
        /// is exact and case-sensitive, so a changed caption falls through to code 2. The button is
        /// disabled first, so a second click can't send another action until something re-enables
        /// it.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            btnScan.Enabled = false;
            if (btnScan.Text == "&Scan")
                CallSecurityScannerUI((int)ACTION_START_SCAN);
            else
                CallSecurityScannerUI(2);
        }

        /// <summary>
        /// Moves progressBarMin forward only, then refreshes the two computer-count labels. The bar
        /// changes only when all of these hold: nProgress is positive, nProgress is above the
        /// current Value, and Value lies in [Minimum, Maximum). A smaller progress value, or a bar
        /// already at Maximum, leaves the bar as it is.
        /// </summary>
        private void ChangescanProgress(int nProgress, int nScannedComp, int nTotalComp)
        {
            if(nProgress>0 && nProgress>progressBarMin.Value
                && progressBarMin.Value>=progressBarMin.Minimum && progressBarMin.Value<progressBarMin.Maximum)
            {
                // Clamps the target so Value never goes past Maximum, which the ProgressBar would
                // reject. Example: with Maximum 100, Value 90 and nProgress 130, the target
                // becomes 100 and the loop runs ten times.
                if(nProgress>progressBarMin.Maximum)
                    nProgress=progressBarMin.Maximum;
                // Value rises one unit per pass, so the bar takes every value between the old and
                // the new position. Going from 40 to 55 takes fifteen assignments.
                while(progressBarMin.Value<nProgress)
                    progressBarMin.Value+=1;
            }
            // A negative count leaves its label unchanged. Zero or more is inserted as text into
            // the resource format string.
            if(nTotalComp>=0)
                lblRespondedComputers.Text=String.Format(StartScanUI.Properties.Resources.RespondedComputers,nTotalComp.ToString());
            if(nScannedComp>=0)
                lblScannedComputers.Text=String.Format(StartScanUI.Properties.Resources.ScannedComputers,nScannedComp.ToString());
        }

        /// <summary>
        /// Only forwards the change after load. The key file path is not written to the option
        /// snapshot here.
        /// </summary>
        private void edPrivateKeyFile_TextChanged(object sender, EventArgs e)
        {
            if (!Loaded)
                return;
            CallSecurityScannerUI((int)ACTION_CHANGE_PRIVATE_KEY_FILE);
        }

        /// <summary>
        /// Writes SaveCredentials as 1 when checked and 0 when not. As in edUsername_TextChanged,
        /// the write comes before the Loaded check, so the state set during load is stored too.
        /// Errors are logged with the method name as prefix and then swallowed.
        /// </summary>
        private void cbRememberCredentials_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CRMIMODULELib.IOptionConfig pOptions = new CRMIMODULELib.OptionConfigClass();
                pOptions.ConnectToSnapshot("");
                if (cbRememberCredentials.Checked)
                    pOptions.SetInteger("SaveCredentials", 1);
                else
                    pOptions.SetInteger("SaveCredentials", 0);
                pOptions.DisconnectSnapshot();
                if (!Loaded)
                    return;
                CallSecurityScannerUI((int)ACTION_CHANGE_REMEMBER_CREDENTIALS);
            }
            catch (Exception Ex)
            {
                LANDETROLog.LogError("cbRememberCredentials_CheckedChanged<<" + Ex.Message);
            }
        }

        /// <summary>
        /// The mapping is inverted: checked stores UIScanUseGlbCredentials as 0 and unchecked
        /// stores 1, so the stored option is always the opposite of the checkbox. The
        /// write-then-check-Loaded order and the error handling match
        /// cbRememberCredentials_CheckedChanged.
        /// </summary>
        private void cbUseComputerProfiles_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CRMIMODULELib.IOptionConfig pOptions = new CRMIMODULELib.OptionConfigClass();
                pOptions.ConnectToSnapshot("");
                if (cbUseComputerProfiles.Checked)
                    pOptions.SetInteger("UIScanUseGlbCredentials", 0);
                else
                    pOptions.SetInteger("UIScanUseGlbCredentials", 1);
                pOptions.DisconnectSnapshot();
                if (!Loaded)
                    return;
                CallSecurityScannerUI((int)ACTION_CHANGE_USE_COMPUTER_PROFILES);
            }
            catch (Exception Ex)
            {
                LANDETROLog.LogError("cbUseComputerProfiles_CheckedChanged<<" + Ex.Message);
            }
        }
        /// <summary>
        /// Opens ComputerProfilesUI through a framework request instead of an action code. There is
        /// no Loaded check.
        /// </summary>
        private void lblEditProfiles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Framework.SendRequest("StartScanUI", "ComputerProfilesUI", "", true, true);
        }

        /// <summary>
        /// A click on the caption acts like a click on whichever image is showing: imgOpenQuickScan
        /// when it is visible, otherwise imgCloseQuickScan. Both get the caption's sender and event
        /// args.
        /// </summary>
        private void pnlQuickScanCaption_Click(object sender, EventArgs e)
        {
            if(imgOpenQuickScan.Visible)
                imgOpenQuickScan_Click(sender, e);
            else
                imgCloseQuickScan_Click(sender, e);
        }

        /// <summary>
        /// This label, imgAnalyze_Click and actionLinkAnalyze_LinkClicked all send
        /// ACTION_ANALYZE_TAB, so keep them aligned if that action changes.
        /// </summary>
        private void lblAnalyze_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_ANALYZE_TAB);
        }

        private void imgAnalyze_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_ANALYZE_TAB);
        }

        /// <summary>
        /// g_strLogOnType changes only when the text exactly matches an item. Partial typing keeps
        /// the last accepted value, which cbUsing_Leave and cmbTarget_KeyUp put back if the text is
        /// left unmatched.
        /// </summary>
        private void cbUsing_TextChanged(object sender, EventArgs e)
        {
            foreach (string strItem in cbUsing.Items)
            {
                if (strItem.StartsWith(cbUsing.Text))
                    break;
            }
            if (cbUsing.Items.Contains(cbUsing.Text))
                g_strLogOnType = cbUsing.Text;
        }

        /// <summary>
        /// When focus leaves, unmatched text is replaced by the last accepted logon type, so the
        /// box never keeps a value that is not in its list.
        /// </summary>
        private void cbUsing_Leave(object sender, EventArgs e)
        {
            if (cbUsing.Items.Contains(cbUsing.Text))
                g_strLogOnType = cbUsing.Text;
            else
                cbUsing.Text = g_strLogOnType;
        }

        /// <summary>
        /// Selects the whole text on entry so that typing replaces it instead of appending, which
        /// makes it easy to type an exact item.
        /// </summary>
        private void cbUsing_Enter(object sender, EventArgs e)
        {
            cbUsing.SelectAll();
        }

        /// <summary>
        /// Mirrors cbUsing_TextChanged, with g_strProfileName as the last accepted profile.
        /// </summary>
        private void cmbProfile_TextChanged(object sender, EventArgs e)
        {
            foreach (string strItem in cmbProfile.Items)
            {
                if (strItem.StartsWith(cmbProfile.Text))
                    break;
            }
            if (cmbProfile.Items.Contains(cmbProfile.Text))
                g_strProfileName = cmbProfile.Text;
        }

        /// <summary>
        /// Mirrors cbUsing_Leave: unmatched profile text is reset to g_strProfileName.
        /// </summary>
        private void cmbProfile_Leave(object sender, EventArgs e)
        {
            if (cmbProfile.Items.Contains(cmbProfile.Text))
                g_strProfileName = cmbProfile.Text;
            else
                cmbProfile.Text = g_strProfileName;
        }

        private void cmbProfile_Enter(object sender, EventArgs e)
        {
            cmbProfile.SelectAll();
        }

        /// <summary>
        /// Sends raw code 4, then moves focus back to this page once CallSecurityScannerUI returns.
        /// </summary>
        private void actionLinkLoadSavedScanDB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI(4);
            Focus();
        }

        /// <summary>
        /// Same steps as the database link, with raw code 5.
        /// </summary>
        private void actionLinkLoadSavedScanXML_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI(5);
            Focus();
        }

        /// <summary>
        /// Sends raw code 3, the same as lblLaunchScheduleScan_Click, and does not change focus.
        /// </summary>
        private void actionLinkScheduleScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI(3);
        }
		
		/// <summary>
		/// Sends ACTION_SCAN_LOCAL directly, without the default-profile refresh that
		/// lblLaunchLocalScan_Click does first.
		/// </summary>
		private void actionLinkLocalComputerScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_SCAN_LOCAL);
        }

        private void actionLinkCompleteNetworkScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_SCAN_NETWORK);
        }

        private void actionLinkCustomScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_SCAN_CUSTOM);
        }

        private void actionLinkAnalyze_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_ANALYZE_TAB);
        }

        private void actionLinkRemediate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_REMEDIATE_TAB);
        }

        /// <summary>
        /// Reads DefaultProfile from a new scanner config into the strDefaultProfile field through
        /// the ref argument. It then sends ACTION_CHANGE_DEFAULT_PROFILE before ACTION_SCAN_LOCAL,
        /// so the field is filled before either action goes out; keep that order. There is no
        /// try/catch here, so an exception from the config object leaves the click handler and
        /// neither action is sent.
        /// </summary>
        private void lblLaunchLocalScan_Click(object sender, EventArgs e)
        {
            CRMIMODULELib.IScannerConfig pOptions = new CRMIMODULELib.ScannerConfigClass();
            pOptions.GetOption("DefaultProfile", ref strDefaultProfile);
            CallSecurityScannerUI((int)ACTION_CHANGE_DEFAULT_PROFILE);
            CallSecurityScannerUI((int)ACTION_SCAN_LOCAL);
        }

        /// <summary>
        /// Same sequence as lblLaunchLocalScan_Click, but it ends with ACTION_SCAN_NETWORK.
        /// </summary>
        private void lblLaunchNetworkScan_Click(object sender, EventArgs e)
        {
            CRMIMODULELib.IScannerConfig pOptions = new CRMIMODULELib.ScannerConfigClass();
            pOptions.GetOption("DefaultProfile", ref strDefaultProfile);
            CallSecurityScannerUI((int)ACTION_CHANGE_DEFAULT_PROFILE);
            CallSecurityScannerUI((int)ACTION_SCAN_NETWORK);
        }

        /// <summary>
        /// The custom and schedule labels send their action with no profile refresh.
        /// </summary>
        private void lblLaunchCustomScan_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_SCAN_CUSTOM);
        }

        private void lblLaunchScheduleScan_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI(3);
        }

        /// <summary>
        /// Sends ACTION_CURRENT_SETTINGS, as do actionLinkModifyDefaultSettings_LinkClicked and
        /// customPanelProgressChangeSettings_Click.
        /// </summary>
        private void lblCurrentConfigurationLocal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_CURRENT_SETTINGS);
        }

        private void lblRemediate_Click(object sender, EventArgs e)
        {
             CallSecurityScannerUI((int)ACTION_REMEDIATE_TAB);
        }

        /// <summary>
        /// Shows only panelPage1 by hiding the other two pages and raising page 1 to the top of its
        /// parent's z-order. No action code is sent, unlike customPanelProgressNewScan_Click.
        /// </summary>
        private void lblNewScan_Click(object sender, EventArgs e)
        {
            panelPage2.Visible = false;
            panelPage3.Visible = false;
            panelPage1.Visible = true;
            panelPage1.BringToFront();
        }

        /// <summary>
        /// Fills a rectangle the size of the panel with a horizontal gradient, running from
        /// MainColor at the left to white at the right. The gradient spans the panel's width, so
        /// its look depends on the size, which is why pnlScanTitle_Resize repaints the panel.
        /// </summary>
        private void pnlScanTitle_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(pnlScanTitle.Left, pnlScanTitle.Top,
                                                        pnlScanTitle.Width, pnlScanTitle.Height);
            System.Drawing.Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, MainColor,
                                                                                        System.Drawing.Color.White,
                                                                                        System.Drawing.Drawing2D.LinearGradientMode.
                                                                                            Horizontal);
            e.Graphics.FillRectangle(br, rect);
        }

        /// <summary>
        /// Refresh invalidates and repaints the whole panel at once after a size change, so the
        /// gradient is redrawn across the new width and not only over newly exposed strips.
        /// </summary>
        private void pnlScanTitle_Resize(object sender, EventArgs e)
        {
            pnlScanTitle.Refresh();
        }

        private void pnlQuickScanCaption_Resize(object sender, EventArgs e)
        {
            pnlQuickScanCaption.Refresh();
        }

        /// <summary>
        /// Repaints the whole bordered panel after each size change. The other borderedPanelEx
        /// resize handlers below follow the same pattern for their own panel.
        /// </summary>
        private void borderedPanelEx5_Resize(object sender, EventArgs e)
        {
            borderedPanelEx5.Refresh();
        }

        private void borderedPanelEx6_Resize(object sender, EventArgs e)
        {
            borderedPanelEx6.Refresh();
        }

        private void borderedPanelEx7_Resize(object sender, EventArgs e)
        {
            borderedPanelEx7.Refresh();
        }

        private void borderedPanelEx3_Resize(object sender, EventArgs e)
        {
            borderedPanelEx3.Refresh();
        }

        private void borderedPanelEx4_Resize(object sender, EventArgs e)
        {
            borderedPanelEx4.Refresh();
        }

        private void borderedPanelEx8_Resize(object sender, EventArgs e)
        {
            borderedPanelEx8.Refresh();
        }
                
        /// <summary>
        /// Draws the same gradient as pnlScanTitle_Paint for the second page's title bar.
        /// </summary>
        private void plnTitlePage2_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(plnTitlePage2.Left, plnTitlePage2.Top,
                                                        plnTitlePage2.Width, plnTitlePage2.Height);
            System.Drawing.Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, MainColor,
                                                                                        System.Drawing.Color.White,
                                                                                        System.Drawing.Drawing2D.LinearGradientMode.
                                                                                            Horizontal);
            e.Graphics.FillRectangle(br, rect);
        }

        /// <summary>
        /// Draws the same gradient for the third page's title bar.
        /// </summary>
        private void pnlTitlePage3_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(pnlTitlePage3.Left, pnlTitlePage3.Top,
                                                        pnlTitlePage3.Width, pnlTitlePage3.Height);
            System.Drawing.Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, MainColor,
                                                                                        System.Drawing.Color.White,
                                                                                        System.Drawing.Drawing2D.LinearGradientMode.
                                                                                            Horizontal);
            e.Graphics.FillRectangle(br, rect);
        }

        /// <summary>
        /// The two page title bars are refreshed on resize for the same reason as pnlScanTitle.
        /// </summary>
        private void pnlTitlePage3_Resize(object sender, EventArgs e)
        {
            pnlTitlePage3.Refresh();
        }

        private void plnTitlePage2_Resize(object sender, EventArgs e)
        {
            plnTitlePage2.Refresh();
        }

        /// <summary>
        /// Another way to send ACTION_CURRENT_SETTINGS.
        /// </summary>
        private void actionLinkModifyDefaultSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_CURRENT_SETTINGS);
        }

        /// <summary>
        /// Hover highlighting for the four scan-choice panels works as one group. The hovered panel
        /// gets a MainColor border and the (242, 242, 237) second back color, and the other three
        /// are reset to white. A border already equal to MainColor marks the panel as highlighted,
        /// so entering it again skips all four Refresh calls. The MouseEnter handlers for the other
        /// three panels repeat this with their own panel highlighted, so all four must list the
        /// same group.
        /// </summary>
        private void CustomPanelScanLocal_MouseEnter(object sender, EventArgs e)
        {
            if ((CustomPanelScanLocal.BorderColor != MainColor))
            {
                CustomPanelScanLocal.BorderColor = MainColor;
                CustomPanelScanLocal.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                CustomPanelScanLocal.Refresh();

                customPanelEntireNetwork.BorderColor = System.Drawing.Color.White;
                customPanelEntireNetwork.BackColor2 = System.Drawing.Color.White;
                customPanelEntireNetwork.Refresh();

                customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                customPanelLaunchCustomScan.Refresh();

                customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                customPanelSetupScheduleScan.Refresh();

            }
        }

        /// <summary>
        /// When the pointer enters panel3, all four scan-choice panels are reset to white without
        /// any check, which clears whatever hover highlight was set.
        /// </summary>
        private void panel3_MouseEnter(object sender, EventArgs e)
        {
            CustomPanelScanLocal.BorderColor = System.Drawing.Color.White;
            CustomPanelScanLocal.BackColor2 = System.Drawing.Color.White;
            CustomPanelScanLocal.Refresh();

            customPanelEntireNetwork.BorderColor = System.Drawing.Color.White;
            customPanelEntireNetwork.BackColor2 = System.Drawing.Color.White;
            customPanelEntireNetwork.Refresh();

            customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
            customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
            customPanelLaunchCustomScan.Refresh();

            customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
            customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
            customPanelSetupScheduleScan.Refresh();
        }

        /// <summary>
        /// Group switch with customPanelEntireNetwork highlighted and the other three reset.
        /// </summary>
        private void customPanelEntireNetwork_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelEntireNetwork.BorderColor != MainColor))
            {
                customPanelEntireNetwork.BorderColor = MainColor;
                customPanelEntireNetwork.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelEntireNetwork.Refresh();

                CustomPanelScanLocal.BorderColor = System.Drawing.Color.White;
                CustomPanelScanLocal.BackColor2 = System.Drawing.Color.White;
                CustomPanelScanLocal.Refresh();

                customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                customPanelLaunchCustomScan.Refresh();

                customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                customPanelSetupScheduleScan.Refresh();
            }
        }

        /// <summary>
        /// Group switch with customPanelLaunchCustomScan highlighted.
        /// </summary>
        private void customPanelLaunchCustomScan_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelLaunchCustomScan.BorderColor != MainColor))
            {
                customPanelLaunchCustomScan.BorderColor = MainColor;
                customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelLaunchCustomScan.Refresh();

                CustomPanelScanLocal.BorderColor = System.Drawing.Color.White;
                CustomPanelScanLocal.BackColor2 = System.Drawing.Color.White;
                CustomPanelScanLocal.Refresh();

                customPanelEntireNetwork.BorderColor = System.Drawing.Color.White;
                customPanelEntireNetwork.BackColor2 = System.Drawing.Color.White;
                customPanelEntireNetwork.Refresh();
                
                customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                customPanelSetupScheduleScan.Refresh();
            }
        }

        /// <summary>
        /// Group switch with customPanelSetupScheduleScan highlighted.
        /// </summary>
        private void customPanelSetupScheduleScan_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelSetupScheduleScan.BorderColor != MainColor))
            {
                customPanelSetupScheduleScan.BorderColor = MainColor;
                customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelSetupScheduleScan.Refresh();

                CustomPanelScanLocal.BorderColor = System.Drawing.Color.White;
                CustomPanelScanLocal.BackColor2 = System.Drawing.Color.White;
                CustomPanelScanLocal.Refresh();

                customPanelEntireNetwork.BorderColor = System.Drawing.Color.White;
                customPanelEntireNetwork.BackColor2 = System.Drawing.Color.White;
                customPanelEntireNetwork.Refresh();

                customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                customPanelLaunchCustomScan.Refresh();
            }
        }

        /// <summary>
        /// The page-1 focus handlers differ from the hover ones: they highlight only their own
        /// panel and leave the other three as they are. The matching Leave handler resets that one
        /// panel to white.
        /// </summary>
        private void button1_Enter(object sender, EventArgs e)
        {
            if ((CustomPanelScanLocal.BorderColor != MainColor))
            {
                CustomPanelScanLocal.BorderColor = MainColor;
                CustomPanelScanLocal.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                CustomPanelScanLocal.Refresh();
            }
        }

        /// <summary>
        /// Same single-panel highlight as button1_Enter, run when focus enters the panel itself.
        /// </summary>
        private void CustomPanelScanLocal_Enter(object sender, EventArgs e)
        {
            if ((CustomPanelScanLocal.BorderColor != MainColor))
            {
                CustomPanelScanLocal.BorderColor = MainColor;
                CustomPanelScanLocal.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                CustomPanelScanLocal.Refresh();
            }           
        }

        private void btnScanThisComputer_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_SCAN_LOCAL);
        }        

        /// <summary>
        /// Highlights only customPanelEntireNetwork. btnScanEntireNetwork_Leave resets it.
        /// </summary>
        private void btnScanEntireNetwork_Enter(object sender, EventArgs e)
        {
            if ((customPanelEntireNetwork.BorderColor != MainColor))
            {
                customPanelEntireNetwork.BorderColor = MainColor;
                customPanelEntireNetwork.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelEntireNetwork.Refresh();
            }
        }

        /// <summary>
        /// Resets the panel to white as soon as focus leaves, even if the pointer is still over it.
        /// </summary>
        private void btnScanThisComputer_Leave(object sender, EventArgs e)
        {
            CustomPanelScanLocal.BorderColor = System.Drawing.Color.White;
            CustomPanelScanLocal.BackColor2 = System.Drawing.Color.White;
            CustomPanelScanLocal.Refresh();
        }

        private void btnScanEntireNetwork_Leave(object sender, EventArgs e)
        {
            customPanelEntireNetwork.BorderColor = System.Drawing.Color.White;
            customPanelEntireNetwork.BackColor2 = System.Drawing.Color.White;
            customPanelEntireNetwork.Refresh();
        }

        /// <summary>
        /// Focus highlight for the custom-scan panel, cleared again in btnLaunchCustomScan_Leave.
        /// </summary>
        private void btnLaunchCustomScan_Enter(object sender, EventArgs e)
        {
            if ((customPanelLaunchCustomScan.BorderColor != MainColor))
            {
                customPanelLaunchCustomScan.BorderColor = MainColor;
                customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelLaunchCustomScan.Refresh();
            } 
        }

        private void btnLaunchCustomScan_Leave(object sender, EventArgs e)
        {
            customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
            customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
            customPanelLaunchCustomScan.Refresh();            
        }

        /// <summary>
        /// Focus highlight for the schedule panel, cleared again in btnSetUpScheduleScan_Leave.
        /// </summary>
        private void btnSetUpScheduleScan_Enter(object sender, EventArgs e)
        {
            if ((customPanelSetupScheduleScan.BorderColor != MainColor))
            {
                customPanelSetupScheduleScan.BorderColor = MainColor;
                customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelSetupScheduleScan.Refresh();
            }  
        }

        private void btnSetUpScheduleScan_Leave(object sender, EventArgs e)
        {
            customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
            customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
            customPanelSetupScheduleScan.Refresh();
        }

        /// <summary>
        /// Each help link calls Utils.HelpLauncher.Launch with this page and the topic ID field
        /// named in the call.
        /// </summary>
        private void actionLinkLabelPerformingAudit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, IDS_PerformingAnAudit_TopicID);
        }

        private void actionLinkLabelWhatAudit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, IDS_AuditOperations_TopicID);
        }

        private void lblHelpMeChoose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, IDS_HelpMeChoose_TopicID);
        }

        /// <summary>
        /// The four panels on the progress page use the same group scheme as the scan-choice
        /// panels. The hovered panel gets the MainColor border and the highlight back color, the
        /// others turn white, and nothing happens if it is already highlighted. The panel names
        /// keep the "Analize" spelling as they stand.
        /// </summary>
        private void customPanelProgressAnalize_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelProgressAnalize.BorderColor != MainColor))
            {
                customPanelProgressAnalize.BorderColor = MainColor;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        private void customPanelProgressRemediate_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelProgressRemediate.BorderColor != MainColor))
            {
                customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = MainColor;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        private void customPanelProgressNewScan_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelProgressNewScan.BorderColor != MainColor))
            {
                customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = MainColor;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        private void customPanelProgressChangeSettings_MouseEnter(object sender, EventArgs e)
        {
            if ((customPanelProgressChangeSettings.BorderColor != MainColor))
            {
                customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = MainColor;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelProgressChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Clears the whole progress group on entry, as panel3_MouseEnter does for the scan-choice
        /// group.
        /// </summary>
        private void panelPage2_MouseEnter(object sender, EventArgs e)
        {
            customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
            customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
            customPanelProgressAnalize.Refresh();

            customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
            customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
            customPanelProgressRemediate.Refresh();

            customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
            customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
            customPanelProgressNewScan.Refresh();

            customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
            customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
            customPanelProgressChangeSettings.Refresh();
        }

        /// <summary>
        /// Sends raw code 2, the same code btnScan_Click sends when its caption is not "&amp;Scan",
        /// then calls SetEnableState(true). Page 1 is brought back only when panelPage3 is visible;
        /// otherwise the current page stays.
        /// </summary>
        private void customPanelProgressNewScan_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI(2);
            SetEnableState(true);
            if ((panelPage3.Visible))
            {
                panelPage2.Visible = false;
                panelPage3.Visible = false;
                panelPage1.Visible = true;
                panelPage1.BringToFront();
            }
        }

        private void customPanelProgressChangeSettings_Click(object sender, EventArgs e)
        {
            CallSecurityScannerUI((int)ACTION_CURRENT_SETTINGS);
        }        

        /// <summary>
        /// Unlike the focus handlers on page 1, the progress focus handlers switch the whole group.
        /// They clear the other three panels exactly as customPanelProgressAnalize_MouseEnter does.
        /// </summary>
        private void btnProgressAnalize_Enter(object sender, EventArgs e)
        {
            if ((customPanelProgressAnalize.BorderColor != MainColor))
            {
                customPanelProgressAnalize.BorderColor = MainColor;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// The same group switch with the remediate panel highlighted, matching
        /// customPanelProgressRemediate_MouseEnter.
        /// </summary>
        private void btnProgressRemediate_Enter(object sender, EventArgs e)
        {
            if ((customPanelProgressRemediate.BorderColor != MainColor))
            {
                customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = MainColor;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

    }

}
