/*
 * Runs a two-page wizard that edits which profiles list one application, held in app, as
 * unauthorized or authorized. The caller must set parent and app before the form loads. Page 1
 * shows a checked list of parent.listProfs with app's unauthorized profiles pre-checked, and
 * initialListState records which ones. Leaving page 1 turns the checks into curApp and sets
 * removeApplication. Page 2 asks parent for the applications that would be affected and lists
 * them, with an option to make their current state permanent. Leaving page 2 writes the result
 * through an ApplicationsConfig object and asks parent to refresh.
 */
using System;
using System.Windows.Forms;
using NorveRio;

namespace AppsInventory
{
    /*
     * This class contains the methods and properties exposed
     * to other forms in order to use the AppInventory Monitor
     * to "Configure one application" from "Client application approval (Server side)"
     */
    public partial class ConfigureAppWizard : Form
    {
        /// <summary>
        /// Only builds the controls; AppInvetoryWizard_Load reads parent and app, so both must be
        /// assigned before the form is shown.
        /// </summary>
        public ConfigureAppWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the profile list in the same order as parent.listProfs, so later code can use a
        /// list index as an index into parent.listProfs.
        /// </summary>
        private void AppInvetoryWizard_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets "Next" button as disabled by default
                this.wizardAddApp.btnNext.Enabled = false;

                // rest of the form
                this.labelConfigApp.Text += app.GetApplicationString();
                // For each profile, the returned item index is recorded in initialListState when
                // the profile is already in app.unauthorizedList; ItemCheck later compares against
                // that starting state.
                foreach (TDbProfile prof in parent.listProfs)
                {
                    int idx = ckListUnauthorized.Items.Add(prof.profileName);
                    if (app.unauthorizedList.Contains(prof.profileName))
                    {
                        ckListUnauthorized.SetItemChecked(idx, true);
                        initialListState.Add(idx);
                    }
                    // Only for merged applications is a matcher looked up per profile; profiles
                    // without a matcher keep their plain name.
                    if (app.iind == IconsIndices.ConfigAppMerged || app.merged)
                    {
                        TAppItem matcher = parent.GetMatcherForAppAndProfile(app, prof.profileName);
                        if (matcher != null)
                        {
                            // ItemCheck treats any entry whose text contains
                            // IDS_IheritedTextToFind as inherited and refuses to toggle it once the
                            // list is loaded. This format string must keep that text. Replacing
                            // the item can clear its check, so the check is set again.
                            ckListUnauthorized.Items[idx] = string.Format(Properties.Resources.IDS_IheritedProfile, prof.profileName, matcher.GetApplicationString());
                            ckListUnauthorized.SetItemChecked(idx, initialListState.Contains(idx));
                        }
                    }
                }

                // Set last, so the SetItemChecked calls above reach ItemCheck with loaded false;
                // that skips the inherited-entry block and keeps Next disabled.
                loaded = true;
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Builds curApp from the checks: a checked profile of the unauthorized-list type goes to
        /// curApp.unauthorizedList, and an unchecked profile of the authorized-list type goes to
        /// curApp.authorizedList. Other combinations add nothing.
        /// </summary>
        private void wizardPage1_CloseFromNext(object sender, CommonUtils.Wizard.PageEventArgs e)
        {
            try
            {
                // Only name, version and publisher are copied; curApp's two lists are cleared and
                // refilled in place, not replaced.
                curApp.name = app.name;
                curApp.version = app.version;
                curApp.publisher = app.publisher;
                curApp.unauthorizedList.Clear();
                curApp.authorizedList.Clear();
                // Index i addresses both the check list and parent.listProfs, which relies on Load
                // having added items in listProfs order.
                for (int i = 0; i < parent.listProfs.Count; i++)
                {
                    bool selected = ckListUnauthorized.GetItemChecked(i);
                    if (selected && (parent.listProfs[i].appsType == ApplicationsListType.ListsUnauthorized))
                    {
                        curApp.unauthorizedList.Add(parent.listProfs[i].profileName);
                    }
                    else if (!selected && parent.listProfs[i].appsType == ApplicationsListType.ListsAuthorized)
                    {
                        curApp.authorizedList.Add(parent.listProfs[i].profileName);
                    }
                }

                removeApplication = false;
                bool noneSelected = true;
                // Uses the same test as the loop above, so noneSelected stays true exactly when
                // both curApp lists ended up empty.
                for (int i = 0; i < parent.listProfs.Count; i++)
                {
                    bool selected = ckListUnauthorized.GetItemChecked(i);
                    if (selected && (parent.listProfs[i].appsType == ApplicationsListType.ListsUnauthorized) ||
                       (!selected && parent.listProfs[i].appsType == ApplicationsListType.ListsAuthorized))
                    {
                        noneSelected = false;
                        break;
                    }
                }
                if (noneSelected)
                {
                    // With both lists empty, StateHasChanged decides; removeApplication ends up
                    // true only when it returns true.
                    noneSelected = StateHasChanged();
                }
                if (noneSelected)
                {
                    removeApplication = true;
                    // Only a profile application that is not merged asks for confirmation before
                    // removal.
                    if (app.iind == IconsIndices.PofileApps && !app.merged)
                    {
                        DialogResult result = MessageBox.Show(Properties.Resources.IDS_Message_ConfigurationWillRemove, Commons.DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.No)
                        {
                            // Answering No redirects the page change to wizardPage1;
                            // removeApplication keeps the value set just above.
                            e.Page = wizardPage1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }
        #region ClosingFromClick

        // Returns "true" if the state of the application has changed
        // "false" otherwise.
        private bool StateHasChanged()
        {
            // The == on the lists tests whether curApp and app hold the same list instances, not
            // whether the contents match. The result is false only when both pairs are the same
            // objects.
            bool changed = true;
            if ((curApp.unauthorizedList == app.unauthorizedList) && (curApp.authorizedList == app.authorizedList))
            {
                changed = false;
            }
            return changed;
        }
        
        /// <summary>
        /// Rebuilt on each forward arrival, because curApp and removeApplication may have changed
        /// on page 1.
        /// </summary>
        private void wizardPage2_ShowFromNext(object sender, EventArgs e)
        {
            LoadList();
        }
        
        private void LoadList()
        {
            try
            {
                tlvAffected.Columns[0].Text = Properties.Resources.IDS_Header_Application;
                tlvAffected.Columns[1].Text = Properties.Resources.IDS_Header_Before;
                tlvAffected.Columns[2].Text = Properties.Resources.IDS_Header_After;

                // Resets the page to its default look before choosing a path: the permanent option
                // is unchecked and hidden, and the panel is at full height.
                affectedAppsList.Clear();
                ckMakePermanent.Checked = false;
                ckMakePermanent.Visible = false;
                panelPage2.Height = 237;
                int numItems;
                if (removeApplication)
                {
                    // On the removal path, parent is asked which applications removing app would
                    // affect. If there are any and app is not already among AppsToDelete, the
                    // panel shrinks from 237 to 218 to make room for the permanent option.
                    numItems = parent.GetAffectedApplications(app, ref affectedAppsList);
                    if (numItems > 0 && app.iind != IconsIndices.AppsToDelete)
                    {
                        panelPage2.Height = 218;
                        ckMakePermanent.Visible = true;
                    }
                }
                else
                {
                    // On the update path, parent compares the old configuration in app with the
                    // new one in curApp.
                    numItems = parent.GetAffectedApplications(app, curApp, ref affectedAppsList);
                }
                LANDETROLog.LogInfo("There are {0} applications affected by current configuration.", numItems);

                // BeginUpdate is paired with EndUpdate in the inner finally, so the list repaints
                // even if filling it throws.
                tlvAffected.BeginUpdate();
                tlvAffected.Items.Clear();
                tlvAffected.ShowTreeLines = true;
                tlvAffected.ShowPlusMinus = true;
                tlvAffected.ShowRootTreeLines = true;

                int cont = 0;
                try
                {
                    // This loop variable hides the app field, so inside the loop app is the
                    // affected TCompareAppItem, not the application being configured.
                    foreach (TCompareAppItem app in affectedAppsList)
                    {
                        DotNetLib.Windows.Forms.ContainerListViewItem item = this.tlvAffected.Items.Add(app.name, (int)IconsIndices.ExclamationIcon, (int)IconsIndices.ExclamationIcon);
                        // Top-level rows carry their position in affectedAppsList, for example 0,
                        // 1 and 2 for three rows; the version and publisher child rows carry -1.
                        item.Tag = cont;
                        if (app.version != "")
                        {
                            DotNetLib.Windows.Forms.ContainerListViewItem hitem = new DotNetLib.Windows.Forms.ContainerListViewItem();
                            hitem.Text = String.Format(Properties.Resources.IDS_Version, app.version);
                            hitem.Tag = -1;
                            item.Items.Add(hitem);
                        }
                        if (app.publisher != "")
                        {
                            DotNetLib.Windows.Forms.ContainerListViewItem uitem = new DotNetLib.Windows.Forms.ContainerListViewItem();
                            uitem.Text = String.Format(Properties.Resources.IDS_Publisher, app.publisher);
                            uitem.Tag = -1;
                            item.Items.Add(uitem);
                        }

                        // An empty profile list is shown as "none" instead of a blank cell, in
                        // both the Before and After columns.
                        string strBefore = Commons.GetStringFromSL(app.beforeUnauthorizedList);
                        if (strBefore == "")
                        {
                            strBefore = "none";
                        }
                        item.SubItems[(int)CompareIndex.BeforeIindex].Text = strBefore;

                        string strAfter = Commons.GetStringFromSL(app.afterUnauthorizedList);
                        if (strAfter == "")
                        {
                            strAfter = "none";
                        }
                        item.SubItems[(int)CompareIndex.AfterIndex].Text = strAfter;
                        cont++;
                    }
                    // The empty-list label appears only when no affected application was added.
                    if (cont == 0)
                    {
                        lblNoAffectedApplications.Visible = true;
                    }
                    else
                    {
                        lblNoAffectedApplications.Visible = false;
                    }
                }
                finally
                {
                    this.tlvAffected.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Checking the box empties the preview and shows the empty-list label. Unchecking it
        /// rebuilds the preview through LoadList, whose own reset of Checked to false raises no
        /// event, since the box is already false.
        /// </summary>
        private void ckMakePermanent_CheckedChanged(object sender, EventArgs e)
        {
            if (ckMakePermanent.Checked)
            {
                tlvAffected.Items.Clear();
                lblNoAffectedApplications.Visible = true;
            }
            else
            {
                lblNoAffectedApplications.Visible = false;
                LoadList();
            }
        }

        private void linkTellMeMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_2);
        }

        /// <summary>
        /// If StateHasChanged reports no change, the dialog closes with Cancel and nothing is
        /// written or refreshed.
        /// </summary>
        private void wizardPage2_CloseFromNext(object sender, CommonUtils.Wizard.PageEventArgs e)
        {
            if (!StateHasChanged())
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            if (removeApplication)
            {
                RemoveApplication();
            }
            else
            {
                UpdateApplicationInDb();
                // After these assignments app and curApp share the same list instances. A later
                // StateHasChanged then returns false, and the Clear/Add calls on curApp's lists
                // also change app's.
                app.unauthorizedList = curApp.unauthorizedList;
                app.authorizedList = curApp.authorizedList;
            }
            // The refresh message is sent after either the removal or the update.
            parent.SendRefreshMessage();
        }

        // Saves in DB new unauthorized and authorized application lists.
        private void UpdateApplicationInDb()
        {
            // Each change to the lists is applied as its own add or delete call between
            // ConnectToSnapshot and DisconnectSnapshot.
            CRMIMODULELib.ApplicationsConfig appCfg = new CRMIMODULELib.ApplicationsConfigClass();
            appCfg.ConnectToSnapshot("");
            appCfg.SetProfile("");
            // Applies the difference between old and new lists. For example, if
            // app.unauthorizedList is {A, B} and curApp.unauthorizedList is {B, C}, the code adds
            // C and deletes A, and B is left untouched.
            foreach (string profile in curApp.unauthorizedList)
            {
                if (!app.unauthorizedList.Contains(profile))
                {
                    LANDETROLog.LogInfo("Adding application {0} (Version: {1}, Publisher: {2}) to profile {3} as unauthorized", app.name, app.version, app.publisher, profile);
                    // Each add is immediately followed by setting the version and publisher, so
                    // these three calls stay together in this order.
                    appCfg.AddApplicationByProfile(app.name, profile);
                    appCfg.SetCurrentApplicationVersion(app.version);
                    appCfg.SetCurrentApplicationPublisher(app.publisher);
                }
            }
            foreach (string profile in app.unauthorizedList)
            {
                if (!curApp.unauthorizedList.Contains(profile))
                {
                    LANDETROLog.LogInfo("Deleting unauthorized application {0} (Version: {1}, Publisher: {2}) from profile {3}", app.name, app.version, app.publisher, profile);
                    appCfg.DeleteApplicationByValues(app.name, app.version, app.publisher, profile);
                }
            }
            // The same add/delete difference is then applied to the authorized lists.
            foreach (string profile in curApp.authorizedList)
            {
                if (!app.authorizedList.Contains(profile))
                {
                    LANDETROLog.LogInfo("Adding application {0} (Version: {1}, Publisher: {2}) to profile {3} as authorized", app.name, app.version, app.publisher, profile);
                    appCfg.AddApplicationByProfile(app.name, profile);
                    appCfg.SetCurrentApplicationVersion(app.version);
                    appCfg.SetCurrentApplicationPublisher(app.publisher);
                }
            }
            foreach (string profile in app.authorizedList)
            {
                if (!curApp.authorizedList.Contains(profile))
                {
                    LANDETROLog.LogInfo("Deleting authorized application {0} (Version: {1}, Publisher: {2}) from profile {3}", app.name, app.version, app.publisher, profile);
                    appCfg.DeleteApplicationByValues(app.name, app.version, app.publisher, profile);
                }
            }
            appCfg.DisconnectSnapshot();
        }

        /// <summary>
        /// Exceptions are logged and swallowed here, so wizardPage2_CloseFromNext still sends the
        /// refresh message after a failure.
        /// </summary>
        private void RemoveApplication()
        {
            try
            {
                CRMIMODULELib.ApplicationsConfig appCfg = new CRMIMODULELib.ApplicationsConfigClass();
                appCfg.ConnectToSnapshot("");
                appCfg.SetProfile("");

                // Needs to be done BEFORE delete
                if (ckMakePermanent.Checked)
                {
                    LANDETROLog.LogInfo("The user choosed to make current state permanent. Setting {0} applications.", affectedAppsList.Count);
                    // For each affected application, adds the profiles that appear in only one of
                    // its before and after unauthorized lists. Profiles in both lists, or in
                    // neither, need no change.
                    foreach (TCompareAppItem app in affectedAppsList)
                    {
                        foreach (string profile in app.beforeUnauthorizedList)
                        {
                            if (!app.afterUnauthorizedList.Contains(profile))
                            {
                                LANDETROLog.LogInfo("Adding application {0} (Version: {1}, Publisher: {2}) to profile {3} as unauthorized", app.name, app.version, app.publisher, profile);
                                appCfg.AddApplicationByProfile(app.name, profile);
                                appCfg.SetCurrentApplicationVersion(app.version);
                                appCfg.SetCurrentApplicationPublisher(app.publisher);
                            }
                        }
                        foreach (string profile in app.afterUnauthorizedList)
                        {
                            if (!app.beforeUnauthorizedList.Contains(profile))
                            {
                                LANDETROLog.LogInfo("Adding application {0} (Version: {1}, Publisher: {2}) to profile {3} as authorized", app.name, app.version, app.publisher, profile);
                                appCfg.AddApplicationByProfile(app.name, profile);
                                appCfg.SetCurrentApplicationVersion(app.version);
                                appCfg.SetCurrentApplicationPublisher(app.publisher);
                            }
                        }
                    }
                }
                // The delete runs only if app had at least one profile in either of its lists.
                if (app.unauthorizedList.Count > 0 || app.authorizedList.Count > 0)
                {
                    appCfg.DeleteApplicationByValues(app.name, app.version, app.publisher, "");
                }

                appCfg.DisconnectSnapshot();
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedIndices still shows the old
        /// state. The clicked item is therefore judged by e.NewValue, and the loops below skip
        /// e.Index.
        /// </summary>
        private void ckListUnauthorized_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Items are strings, either plain profile names or the inherited-format text set
                // in Load.
                string author = (string)ckListUnauthorized.Items[e.Index];
                if (loaded && author.Contains(Properties.Resources.IDS_IheritedTextToFind))
                {
                    CommonUtils.MsgBox.Show(Properties.Resources.IDS_MessageCantModifyInherited, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Setting NewValue back to CurrentValue cancels the toggle, so an inherited
                    // entry keeps its state once loading is done.
                    e.NewValue = e.CurrentValue;
                    return;
                }

                // Changes in (autorised/no authorized selection)
                // Enables "Next" button as enabled if there are changes and disabled if not
                bool changed = false;
                if (loaded)
                {
                    // The clicked item counts as changed when its new state differs from its
                    // starting state in initialListState.
                    if (e.NewValue == CheckState.Checked)
                    {
                        if (!initialListState.Contains(e.Index))
                        {
                            changed = true;
                        }
                    }
                    else
                    {
                        if (initialListState.Contains(e.Index))
                        {
                            changed = true;
                        }
                    }

                    // Check possible states when this item was modified.
                    if (!changed)
                    {
                        // Finds any other item that is checked now but was not checked at the
                        // start.
                        foreach (int item in ckListUnauthorized.CheckedIndices)
                        {
                            if ((item != e.Index) && !initialListState.Contains(item))
                            {
                                changed = true;
                                break;
                            }
                        }
                    }
                    // Check possible states when a different item was changed 
                    // and this one has not been modified
                    if (!changed)
                    {
                        // Finds any other item that was checked at the start but is unchecked now.
                        // For example, with initialListState {0, 2}, unchecking 2 turns on Next;
                        // checking 2 again leaves {0, 2} checked with nothing new, so Next turns
                        // off.
                        foreach (int item in initialListState)
                        {
                            if ((item != e.Index) && !ckListUnauthorized.CheckedIndices.Contains(item))
                            {
                                changed = true;
                                break;
                            }
                        }
                    }
                }
                // Next is enabled only while the checks differ from the starting state, and is
                // always disabled before loaded is set.
                this.wizardAddApp.btnNext.Enabled = changed;
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }
    }
}
