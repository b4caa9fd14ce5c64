//
// AppInventoryWizard.cs
//

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorveRio;
using CommonUtils.Wizard;
using CommonUtils;
using Utils;
using DotNetLib.Windows.Forms;

namespace AppsInventory
{
	/// <summary>
	/// Description of AppInventoryWizard.
	/// </summary>
	public partial class AppInventoryWizard : Form
	{
        /// <summary>
        /// Supplies GetMatchingFor and listApps for page 4, so it must be set before that page is
        /// shown; if it is null, the resulting exception is caught and only logged, leaving the
        /// affected list unfilled.
        /// </summary>
        public CAppApproval parent;
        /// <summary>
        /// Filled in wizardPage5_CloseFromNext with the checked profile names; it is only appended
        /// to here, never cleared.
        /// </summary>
        public List<string> listUnauthroizedOnProfiles = new List<string>();

        /// <summary>
        /// Results for the caller, copied from the text boxes as typed (untrimmed) when the summary
        /// page is closed with Next.
        /// </summary>
        public string appName = "";
        public string appVersion = "", appPublisher = "";
       
		public AppInventoryWizard()
		{
			InitializeComponent();
		}

        #region Form manipulation

        ////
        // AppInventoryWizard setup
        private void AppInvetoryWizard_Load(object sender, EventArgs e)
        {
            // Any exception ends the profile walk early; profiles already added to the checklist
            // stay, and the error is only logged.
            try
            {
                LANDETROLog.LogInfo("Add wizard loading...");
                CRMIMODULELib.ProfileConfig oProfConf = new CRMIMODULELib.ProfileConfigClass();
                CRMIMODULELib.OperationConfig oOpConf = new CRMIMODULELib.OperationConfigClass();
                // Both configuration objects are connected before any profile or setting is read
                // from them.
                oOpConf.ConnectToSnapshot("");
                oProfConf.ConnectToSnapshot("");
                string sProf = null;

                // GetFirst writes the first profile name through the ref argument; a null result
                // means there are no profiles and the loop body never runs.
                oProfConf.GetFirst(ref sProf);
                while (sProf != null)
                {
                    // The operation configuration must be pointed at the current profile before
                    // GetEnabled, so the setting read belongs to this profile.
                    oOpConf.SetProfile(sProf, 0);

                    string sInput;
                    oOpConf.GetEnabled("EnumerateInstalledApps", out sInput);
                    // Only the exact string "1" counts as enabled; any other value, including
                    // null, leaves the profile out of the checklist.
                    if (sInput == "1")
                        ckListUnauthorized.Items.Add(sProf);
                    oProfConf.GetNext(ref sProf);
                }
                LANDETROLog.LogInfo("Add wizard loading ended");
            }
            catch (Exception oE)
            {
                LANDETROLog.LogError("Exception caught: {0}", oE.Message);
            }
        }
        #endregion

        #region Receive events

        ////
        // Show App Summary
        private void wizardPage5_ShowFromNext(object sender, EventArgs e)
        {
            // Builds the summary HTML by replacing placeholder tokens in a resource template, then
            // swapping each optional field's style token for a value or empty style.
            try
            {
                List<string> unauthorizedL = new List<string>();

                foreach (string item in ckListUnauthorized.CheckedItems)
                {
                    unauthorizedL.Add(item);
                }
                // With no profile checked the Next button is disabled and a warning shown, but the
                // summary is still rendered below with the empty placeholder for profiles.
                if (unauthorizedL.Count == 0)
                {
                    wizardAddApp.btnNext.Enabled = false;
                    MessageBox.Show(Properties.Resources.IDS_MessageNoProfile, Commons.DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                string sHtml = Properties.Resources.IDS_AppSummary;
                // The name is substituted without an empty check because page 2 refuses a blank or
                // whitespace-only name.
                sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepAppName, textBoxAppName.Text);
                // The affected count is the number of top-level rows built on page 4, for example
                // 2 when two existing applications would gain a profile.
                sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepAffected, tlvAffected.Items.Count.ToString());
                // Version and publisher follow the same pattern: a typed value gets ValueStyle, an
                // empty field gets IDS_EmptyValue and EmptyStyle.
                if (textBoxVersion.Text != "")
                {
                    sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepVersion, textBoxVersion.Text);
                    sHtml = sHtml.Replace(SummaryCssStyles.NoStyleVer.ToString(), SummaryCssStyles.ValueStyle.ToString());
                }
                else
                {
                    sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepVersion, Properties.Resources.IDS_EmptyValue);
                    sHtml = sHtml.Replace(SummaryCssStyles.NoStyleVer.ToString(), SummaryCssStyles.EmptyStyle.ToString());
                }

                if (textBoxPublisher.Text != "")
                {
                    sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepPublisher, textBoxPublisher.Text);
                    sHtml = sHtml.Replace(SummaryCssStyles.NoStylePub.ToString(), SummaryCssStyles.ValueStyle.ToString());
                }
                else
                {
                    sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepPublisher, Properties.Resources.IDS_EmptyValue);
                    sHtml = sHtml.Replace(SummaryCssStyles.NoStylePub.ToString(), SummaryCssStyles.EmptyStyle.ToString());
                }

                if (unauthorizedL.Count != 0)
                {
                    sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepUnauth, Commons.GetStringFromSL(unauthorizedL));
                    sHtml = sHtml.Replace(SummaryCssStyles.NoStyleUath.ToString(), SummaryCssStyles.ValueStyle.ToString());
                }
                else
                {
                    sHtml = sHtml.Replace(Properties.Resources.IDS_ToRepUnauth, Properties.Resources.IDS_EmptyValue);
                    sHtml = sHtml.Replace(SummaryCssStyles.NoStyleUath.ToString(), SummaryCssStyles.EmptyStyle.ToString());
                }
                // Replaces the whole displayed document, so revisiting this page redraws the
                // summary from current input.
                wbAppSummary.DocumentText = sHtml;
            }
            catch (Exception oE)
            {
                LANDETROLog.LogError("Exception caught: {0}", oE.Message);
            }
        }

        ////
        // Close page AppName - check if Name is not empty
        private void wizardPage2_CloseFromNext(object sender, PageEventArgs e)
        {
            // Trim makes a whitespace-only name count as empty; setting e.Page back to this page
            // keeps the wizard from moving on.
            if (textBoxAppName.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.IDS_MessageNoApp, Commons.DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxAppName.Focus();
                e.Page = wizardPage2;
            }
        }

        private void richTextBoxPage5_Enter(object sender, EventArgs e)
        {
        }

        //Keep the summary screen at top in Step5.
        private void richTextBoxPage5_SelectionChanged(object sender, EventArgs e)
        {
            // Moves focus off the summary onto the body label whenever the selection changes.
            this.ActiveControl = labelPage5Body;  
            labelPage5Body.Focus();
        }

        ////
        // Close page summary - set parameter for new/modify item
        private void wizardPage5_CloseFromNext(object sender, PageEventArgs e)
        {
            // Read by the caller after the dialog closes with OK.
            appName = textBoxAppName.Text;
            appVersion = textBoxVersion.Text;
            appPublisher = textBoxPublisher.Text;

            foreach (string item in ckListUnauthorized.CheckedItems)
            {
                listUnauthroizedOnProfiles.Add(item);
            }
            // Setting DialogResult closes the modal form and tells the caller the fields above are
            // valid.
            DialogResult = DialogResult.OK;
        }

        ////
        // Show page AppName - focus on the empty field
        private void wizardPage2_ShowFromNext(object sender, EventArgs e)
        {
            // Puts the caret in the name box when this page is reached with Next.
            textBoxAppName.Select();
        }

        ////
        // Close page unauthorized profiles - focus on the list
        private void wizardPage3_CloseFromNext(object sender, PageEventArgs e)
        {
            try
            {
                // Selects the first profile only when the list has items, since setting
                // SelectedIndex to 0 on an empty list would throw.
                ckListUnauthorized.Select();
                if (ckListUnauthorized.Items.Count > 0)
                    ckListUnauthorized.SelectedIndex = 0;
            }
            catch (Exception oE)
            {
                LANDETROLog.LogError("Exception caught: {0}", oE.Message);
            }
        }
        private void wizardPage4_ShowFromNext(object sender, EventArgs e)
        {
            try
            {
                // Column headers are reset from resources on every visit to this page.
                tlvAffected.Columns[0].Text = Properties.Resources.IDS_Header_Application;
                tlvAffected.Columns[1].Text = Properties.Resources.IDS_Header_Before;
                tlvAffected.Columns[2].Text = Properties.Resources.IDS_Header_After;
                TAppItem newApp = new TAppItem();
                newApp.name = textBoxAppName.Text;
                newApp.version = textBoxVersion.Text;
                newApp.publisher = textBoxPublisher.Text;
                foreach (string item in ckListUnauthorized.CheckedItems)
                {
                    newApp.unauthorizedList.Add(item);
                }

                // GetMatchingFor returns indices into parent.listApps; each one is checked below
                // for profiles it would newly gain.
                List<int> mlist = parent.GetMatchingFor(newApp);
                List<TCompareAppItem> listItems = new List<TCompareAppItem>();

                foreach (int key in mlist)
                {
                    bool diff = false;
                    TCompareAppItem diffApp = new TCompareAppItem();

                    //check list unauthorized            
                    foreach (string item in newApp.unauthorizedList)
                    {
                        if (!parent.listApps[key].unauthorizedList.Contains(item))
                        {
                            diffApp.afterUnauthorizedList.Add(item);
                            diff = true;
                        }
                    }
                    if (diff)
                    {
                        //only adding affected machines
                        diffApp.name = parent.listApps[key].name;
                        diffApp.version = parent.listApps[key].version;
                        diffApp.publisher = parent.listApps[key].publisher;
                        // The before list is the existing application's own list; the after list
                        // is the new profiles followed by the existing ones.
                        diffApp.beforeUnauthorizedList = parent.listApps[key].unauthorizedList;

                        // For example, existing [A] and checked [A, B] give before [A] and after
                        // [B, A].
                        diffApp.afterUnauthorizedList.AddRange(diffApp.beforeUnauthorizedList);
                        listItems.Add(diffApp);

                    }
                }

                // Updates are batched and EndUpdate runs in finally so drawing resumes even on
                // error; Clear lets revisits rebuild instead of duplicating rows.
                tlvAffected.BeginUpdate();
                tlvAffected.Items.Clear();
                tlvAffected.ShowTreeLines = true;
                tlvAffected.ShowPlusMinus = true;
                tlvAffected.ShowRootTreeLines = true;
                try
                {
                    int pos = 0;
                    foreach (TCompareAppItem item in listItems)
                    {
                        // A top-level row's Tag is its position in listItems, while version and
                        // publisher child rows carry Tag -1 to tell them apart.
                        ContainerListViewItem litem = tlvAffected.Items.Add(item.name, 0, ContainerListViewItem.ExpandedState.Collapsed);
                        litem.Tag = pos;
                        
                        //VERSION AND PUBLISHER
                        if (item.version != "")
                        {
                            ContainerListViewItem version = new ContainerListViewItem();
                            version.Text = String.Format(Properties.Resources.IDS_Version, item.version);
                            version.Tag = -1;
                            litem.Items.Add(version);
                        }
                        if (item.publisher != "")
                        {
                            ContainerListViewItem publisher = new ContainerListViewItem();
                            publisher.Text = String.Format(Properties.Resources.IDS_Publisher, item.publisher);
                            publisher.Tag = -1;
                            litem.Items.Add(publisher);
                        }

                        string s1 = Commons.GetStringFromSL(item.beforeUnauthorizedList);
                        // An empty before list shows IDS_None; the after list is never empty
                        // because a row exists only when a profile was added.
                        if (s1 == "")
                        {
                            s1 = Properties.Resources.IDS_None;
                        }
                        
                        litem.SubItems[1].Text = s1;
                        string s2 = Commons.GetStringFromSL(item.afterUnauthorizedList);
                        litem.SubItems[2].Text = s2;
                        pos++;
                    }

                    // The "no affected applications" label shows only when no row was added.
                    if (pos == 0)
                        lblNoAffectedApplications.Visible = true;
                    else
                        lblNoAffectedApplications.Visible = false;
                }                
                finally
                {
                    tlvAffected.EndUpdate();
                }
            }
            catch (Exception oE)
            {
                LANDETROLog.LogError("Exception caught: {0}", oE.Message);
            }
        }
        private void linkTellMeMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic for this wizard with the form as owner.
            HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_2);
        }

        private void tlvAffected_MouseMove(object sender, MouseEventArgs e)
        {
        }
         
        #endregion

    }
}
