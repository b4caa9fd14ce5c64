/*
 * Dialog that shows which applications change which profiles list them as unauthorized when an
 * application is removed, and can write that change to configuration. The caller fills toRemoveApp
 * and affectedAppsList before the form loads. Load puts the application string in the title, and
 * LoadList draws one tree row per affected application. When the make-permanent box is checked, OK
 * walks the same list and adds each application to every profile whose listing differs between
 * before and after. Checking the box empties the tree, and unchecking rebuilds it from the list,
 * which stays untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DotNetLib.Windows.Forms;
using CommonUtils.Wizard;

namespace AppsInventory
{
    public partial class RemoveEffects : Form
    {
        /// <summary>
        /// Read only in Load, for the title suffix, so it must be set before the form is shown.
        /// </summary>
        public TAppItem toRemoveApp = new TAppItem();
        /// <summary>
        /// Source for both the tree and the permanent write. Neither LoadList nor clearing the tree
        /// changes it, so unchecking the box can redraw the view.
        /// </summary>
        public List<TCompareAppItem> affectedAppsList = new List<TCompareAppItem>();

        public RemoveEffects()
        {
            InitializeComponent();      
        }

        private void RemoveEffects_Load(object sender, EventArgs e)
        {
            this.Text += toRemoveApp.GetApplicationString();

            LoadList();
        }

        private void LoadList()
        {
            try
            {
                NorveRio.GFILog.LogInfo("There are {0} applications affected by current removal.", affectedAppsList.Count);
                // Column headings come from resources and replace the designer's fixed texts each
                // time the list is built.
                tlvAffected.Columns[0].Text = AppsInventory.Properties.Resources.IDS_Header_Application;
                tlvAffected.Columns[1].Text = AppsInventory.Properties.Resources.IDS_Header_Before;
                tlvAffected.Columns[2].Text = AppsInventory.Properties.Resources.IDS_Header_After;

                // The inner try/finally pairs EndUpdate with this BeginUpdate even when building a
                // row throws. The outer catch then only logs.
                tlvAffected.BeginUpdate();
                tlvAffected.Items.Clear();
                tlvAffected.ShowTreeLines = true;
                tlvAffected.ShowPlusMinus = true;
                tlvAffected.ShowRootTreeLines = true;

                try
                {
                    int inx = 0;

                    foreach (TCompareAppItem oneitem in affectedAppsList)
                    {
                        ContainerListViewItem appsItem = tlvAffected.Items.Add(oneitem.name, 0, 0);
                        appsItem.Tag = inx;

                        // Version and publisher become child rows tagged -1, each added only when
                        // non-empty, so an item with neither has no children.
                        if (oneitem.version != "")
                        {
                            ContainerListViewItem version = new ContainerListViewItem();
                            version.Text = string.Format(AppsInventory.Properties.Resources.IDS_Version, oneitem.version);
                            version.Tag = -1;
                            appsItem.Items.Add(version);
                        }

                        if (oneitem.publisher != "")
                        {
                            ContainerListViewItem publisher = new ContainerListViewItem();
                            publisher.Text = string.Format(AppsInventory.Properties.Resources.IDS_Publisher, oneitem.publisher);
                            publisher.Tag = -1;
                            appsItem.Items.Add(publisher);
                        }

                        // An empty profile list shows the literal "none". For example, before []
                        // and after [P1] shows "none" and "P1".
                        string before = Commons.GetStringFromSL(oneitem.beforeUnauthorizedList);
                        if (before == "")
                            before = "none";
                        appsItem.SubItems[1].Text = before;

                        string after = Commons.GetStringFromSL(oneitem.afterUnauthorizedList);
                        if (after == "")
                            after = "none";
                        appsItem.SubItems[2].Text = after;
                    }

                }
                finally
                {
                    tlvAffected.EndUpdate();

                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // When unchecked, nothing is written. The button's DialogResult still closes the
                // dialog with OK.
                if (ckMakePermanent.Checked)
                {
                    NorveRio.GFILog.LogInfo("The user choosed to make current state permanent. Setting {0} applications.", affectedAppsList.Count);
                    CRMIMODULELib.ApplicationsConfig appsconfig = new CRMIMODULELib.ApplicationsConfigClass();
                    appsconfig.ConnectToSnapshot("");
                    appsconfig.SetProfile("");

                    // Only profiles found in one list and not the other are touched. Before
                    // [P1,P2] and after [P2,P3] adds the application to P1 (logged as
                    // unauthorized) and P3 (logged as authorized), and leaves P2 alone.
                    foreach (TCompareAppItem oneApp in affectedAppsList)
                    {
                        foreach (string beforeStr in oneApp.beforeUnauthorizedList)
                        {
                            if (!oneApp.afterUnauthorizedList.Contains(beforeStr))
                            {
                                NorveRio.GFILog.LogInfo("Adding application {0} (Version: {1}, Publisher: {2}) to profile {3} as unauthorized", oneApp.name, oneApp.version, oneApp.publisher, beforeStr);
                                appsconfig.AddApplicationByProfile(oneApp.name, beforeStr);
                                // The version and publisher setters run right after each add, once
                                // per added profile.
                                appsconfig.SetCurrentApplicationVersion(oneApp.version);
                                appsconfig.SetCurrentApplicationPublisher(oneApp.publisher);
                            }
                        }

                        foreach (string afterStr in oneApp.afterUnauthorizedList)
                        {
                            if (!oneApp.beforeUnauthorizedList.Contains(afterStr))
                            {
                                NorveRio.GFILog.LogInfo("Adding application {0} (Version: {1}, Publisher: {2}) to profile {3} as authorized", oneApp.name, oneApp.version, oneApp.publisher, afterStr);
                                appsconfig.AddApplicationByProfile(oneApp.name, afterStr);
                                appsconfig.SetCurrentApplicationVersion(oneApp.version);
                                appsconfig.SetCurrentApplicationPublisher(oneApp.publisher);
                            }
                        }
                    }

                    // Reached only when no call above throws. An exception skips it and is only
                    // logged.
                    appsconfig.DisconnectSnapshot();
                }
            }
            catch (Exception ex)
            {

                NorveRio.GFILog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the caller sees Cancel.
            this.Close();
        }

        private void ckMakePermanent_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the tree is emptied and the empty-list label shows in its place. When
            // unchecked, LoadList rebuilds the rows and also resets the headings and tree-line
            // settings.
            if (ckMakePermanent.Checked)
            {
                tlvAffected.Items.Clear();
                lblNoAffectedApplications.Visible = true;
            }
            else
            {
                LoadList();
                lblNoAffectedApplications.Visible = false;
            }
        }

        private void linkTellMeMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_2);
        }
    }
}
