/*
 * Shows, in a dialog, the scheduled scans that auto-deploy patches or service packs and use a
 * profile whose PMCheckSecurityPacks option is on, and reports the user's choice through
 * ssIdToOpen. On Load, InitialDbCheck calls LoadProfiles to fill listProfiles, walks every
 * configured scan, keeps the matching ones in listSchedScans, sorts them and sets the virtual list
 * size. The virtual list view holds no rows of its own; it asks the QueryItemText and
 * QueryItemImage handlers for each cell by index into listSchedScans, so that list and its order
 * decide what is drawn. Column clicks change sortColumn and sortCriteriaIsAscending, which
 * ComparerForSScans reads, and then re-sort the list in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUtils;
using NorveRio;
using System.Text;
using CRMIMODULELib;
 

namespace AutoUninstallValidation
{
    public partial class ApplicabaleScheduleScans : Form
    {
        /// <summary>
        /// Scans shown in the list, in display order; virtual row n is element n, so any change to
        /// it must be followed by resetting VirtualListSize or refreshing the view.
        /// </summary>
        public List<TSchedScans> listSchedScans = new List<TSchedScans>();
        /// <summary>
        /// Names of profiles whose PMCheckSecurityPacks option is "1"; a scan is listed only if its
        /// profile is found here.
        /// </summary>
        public List<String> listProfiles = new List<String>();
        /// <summary>
        /// Read after the form closes: -1 if closed without a choice, -2 to create a new scan, -3
        /// to view all scans, otherwise the configuration index of the chosen scan.
        /// </summary>
        public int ssIdToOpen = -1;
        /// <summary>
        /// Sort state shared by the column click handler and ComparerForSScans; it starts ascending
        /// on Target, matching the arrow the constructor sets.
        /// </summary>
        bool sortCriteriaIsAscending = true;
        RemediationDeployment.SSColumnsIndices sortColumn = RemediationDeployment.SSColumnsIndices.Target;
        public ApplicabaleScheduleScans()
        {
            InitializeComponent();
            // Image index 3 lines up with the up-arrow entry of imageListSS, marking the default
            // sort column.
            ListViewUtils.SetHeaderImage(listViewSchedScans.Columns[(int)sortColumn], (int)RemediationDeployment.Commons.IIND_ASCENDING);
        }

        /// <summary>
        /// Fills listSchedScans, then sets the no-scans label and the list size. Errors are logged
        /// rather than thrown, and the return value is 0 in every case.
        /// </summary>
        public int InitialDbCheck()
        {
            int ret = 0;
            try
            {
                // Profiles must be loaded first, because the filter below looks each scan's
                // profile up in listProfiles.
                LoadProfiles();
                CRMIMODULELib.ScheduleScanConfig scansConf = new ScheduleScanConfigClass();
                String scan = null;
                String deployPatches = null, deployServicePacks = null, profile = null, state = null;
                int ssCounter = 0;
                uint scansIndex;
               
                // The walk ends when a null scan name comes back; scansIndex identifies the
                // current scan for the value lookups and becomes its id.
                scansConf.GetFirst(out scan, out scansIndex);
                while (scan != null)
                {
                    
                    scansConf.GetComputerValue(scansIndex, "autodeploy_patches", ref deployPatches);
                    scansConf.GetComputerValue(scansIndex, "autodeploy_SP", ref deployServicePacks);
                    scansConf.GetComputerValue(scansIndex, "profile", ref profile);
                    scansConf.GetComputerValue(scansIndex, "enabled", ref state);
                    String description;
                    scansConf.GetDataValue(scansIndex, "Description", "text", out description);
                    // List IndexOf compares strings ordinally, so a profile name that differs only
                    // in case is not found and gives -1.
                    int profileIndex = listProfiles.IndexOf(profile);
                    // A scan is kept only if at least one auto-deploy flag is exactly "1" and its
                    // profile passed the filter; for example patches "1" and SPs "0" with a listed
                    // profile is kept, while both "0" is skipped whatever the profile.
                    if (deployPatches == "1" || deployServicePacks == "1")
                    {
                        if (profileIndex != -1)
                        {
                            TSchedScans ss = new TSchedScans();
                            ss.scanTarget = scan;
                            ss.profile = profile;
                            ss.deploys = GetDeploysString(deployPatches, deployServicePacks);
                            ss.description = description;
                            ss.id = scansIndex;
                            // Any value other than "1", null included, marks the scan disabled,
                            // which selects image 0 rather than 1 in the Target cell.
                            if (state == "1")
                            {
                                ss.state = true;
                            }
                            else
                            {
                                ss.state = false;
                            }
                            listSchedScans.Add(ss);
                           ssCounter++;
                        }
                    }                    
                    scansConf.GetNext(out scan, out scansIndex);
                }
                LANDETROLog.LogInfo("There are a total of {0} scheduled scans which may unauthorized and validated applications", ssCounter);
				// labelNoSS is shown only when no scan matched.
				if (ssCounter == 0)
				{
					labelNoSS.Visible = true;
				}
				else
				{
					labelNoSS.Visible = false;
				}
                // Sorting before the size is set means the first paint already follows the current
                // sort column.
                listSchedScans.Sort(ComparerForSScans);
			   listViewSchedScans.VirtualListSize = listSchedScans.Count;
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Appends every profile whose PMCheckSecurityPacks string option is "1"; the option reader
        /// is switched to each profile with SetProfile before the read. A failure part-way keeps
        /// the profiles gathered up to that point.
        /// </summary>
        private void LoadProfiles()
        {
            try
            {
                CRMIMODULELib.ProfileConfig conf; 
                conf = new CRMIMODULELib.ProfileConfigClass();
                CRMIMODULELib.OptionConfig oConf;
                oConf= new CRMIMODULELib.OptionConfigClass();
                oConf.ConnectToSnapshot("");
                conf.ConnectToSnapshot("");
                

                String profile = null;
                // Profiles are walked until GetNext sets the name to null.
                conf.GetFirst(ref profile);
                while (profile != null)
                {
                    oConf.SetProfile(profile, 0);
                    String value;
                    oConf.GetString("PMCheckSecurityPacks", out value);
                    if (value == "1")
                    {
                        listProfiles.Add(profile);
                    }
                    conf.GetNext(ref profile);
                }
                LANDETROLog.LogInfo("A total of {0} profile were found that perform checks for missin pathces.", listProfiles.Count);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Both flags "1" give the combined label, exactly one gives that label alone, and neither
        /// gives an empty string.
        /// </summary>
        private String GetDeploysString(String deployPatches, String deployServicePacks)
        {
            String result = "";
            try
            {
                if (deployPatches == "1" && deployServicePacks == "1")
                {
                    result = RemediationDeployment.Properties.Resources.IDS_ApprovedPatchesAndSPs;
                }
                else if (deployPatches == "1")
                {
                    result = RemediationDeployment.Properties.Resources.IDS_ApprovedPatches;
                }
                else if (deployServicePacks == "1")
                {
                    result = RemediationDeployment.Properties.Resources.IDS_ApprovedSPs;
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Orders two scans by the current column, breaking ties by profile when sorting by target
        /// and by target otherwise, then negates the whole result for descending. Example: targets
        /// "A" and "A", profiles "P1" and "P2", Target column: the primary compare is 0, the tie
        /// break is negative, so P1 comes first ascending and P2 first descending.
        /// </summary>
        private int ComparerForSScans(TSchedScans ss1, TSchedScans ss2)
        {
            int result = 0;
            try
            {
                switch (sortColumn)
                {
                    case RemediationDeployment.SSColumnsIndices.Target:
                        result = ss1.scanTarget.CompareTo(ss2.scanTarget);
                        break;
                    case RemediationDeployment.SSColumnsIndices.Profile:
                        result = ss1.profile.CompareTo(ss2.profile);
                        break;
                    case RemediationDeployment.SSColumnsIndices.Deploys:
                        result = ss1.deploys.CompareTo(ss2.deploys);
                        break;
                    case RemediationDeployment.SSColumnsIndices.Description:
                        result = ss1.description.CompareTo(ss2.description);
                        break;
                }
                if (result == 0)
                {
                    if (sortColumn == RemediationDeployment.SSColumnsIndices.Target)
                    {
                        result = ss1.profile.CompareTo(ss2.profile);
                    }
                    else
                    {
                        result = ss1.scanTarget.CompareTo(ss2.scanTarget);
                    }
                }

            }
            catch (Exception ex)
            {
                // A compare that throws, such as CompareTo on a null field, is logged, and the
                // pair keeps the result reached so far, 0 if the primary compare threw.
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }

            if (sortCriteriaIsAscending)
            {
                return result;
            }
            else
            {
                return result * -1;
            }
        }


        /// <summary>
        /// Clicking the active column flips direction; clicking another column makes it active and
        /// ascending. The arrow moves to the clicked header and the list is re-sorted; Refresh is
        /// needed because the virtual view does not see the reorder.
        /// </summary>
        private void listViewSchedScans_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == (int)sortColumn)
            {
                sortCriteriaIsAscending = !sortCriteriaIsAscending;
            }
            else
            {
                sortColumn = (RemediationDeployment.SSColumnsIndices)e.Column;
                sortCriteriaIsAscending = true;
            }
            ListViewUtils.ClearHeaderImages(listViewSchedScans);
            if (sortCriteriaIsAscending)
            {
                ListViewUtils.SetHeaderImage(listViewSchedScans.Columns[e.Column], (int)RemediationDeployment.Commons.IIND_ASCENDING);
            }
            else
            {
                ListViewUtils.SetHeaderImage(listViewSchedScans.Columns[e.Column], (int)RemediationDeployment.Commons.IIND_DESCENDING);
            }

            listSchedScans.Sort(ComparerForSScans);
            listViewSchedScans.Refresh();
        }

        /// <summary>
        /// Supplies cell text and, by the designer wiring, tooltips as well. subItem is cast to the
        /// column enum, so the designer's column order must match SSColumnsIndices; an out-of-range
        /// item index is caught and gives empty text.
        /// </summary>
        private void listViewSchedScans_QueryItemText(int item, int subItem, out string text)
        {
            try
            {
                RemediationDeployment.SSColumnsIndices colIndex = (RemediationDeployment.SSColumnsIndices)subItem;
                switch (colIndex)
                {
                    case RemediationDeployment.SSColumnsIndices.Target:
                        text = listSchedScans[item].scanTarget;
                        break;
                    case RemediationDeployment.SSColumnsIndices.Profile:
                        text = listSchedScans[item].profile;
                        break;
                    case RemediationDeployment.SSColumnsIndices.Deploys:
                        text = listSchedScans[item].deploys;
                        break;
                    case RemediationDeployment.SSColumnsIndices.Description:
                        text = listSchedScans[item].description;
                        break;
                    default:
                        text = "";
                        LANDETROLog.LogError("Text was requested for an inexistent cell: [{0};{1}", item , subItem);
                        break;
                }
            }
            catch (Exception ex)
            {
                text = "";
                LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}", ex.Message , item , subItem , listSchedScans.Count );
            }
        }

        private void btnNewSS_Click(object sender, EventArgs e)
        {
            CreateNewSS();
        }


        /// <summary>
        /// Sets -2 so the caller knows to create a scan, then closes the dialog.
        /// </summary>
        private void CreateNewSS()
        {
            ssIdToOpen = -2;
            Close();
        }

        private void ApplicabaleScheduleScans_Load(object sender, EventArgs e)
        {
            LANDETROLog.LogInfo("ApplicabaleScheduleScans_Load - Calling initial db check");
            // listSchedScans stays empty until the form loads.
            InitialDbCheck();
        }

        private void btnOpenSS_Click(object sender, EventArgs e)
        {
            OpenSS();
        }

        /// <summary>
        /// Takes the first selected row; -1 means none, so nothing happens and the form stays open.
        /// The chosen scan's uint configuration index is cast to int and handed back through
        /// ssIdToOpen.
        /// </summary>
        private void OpenSS()
        {
            try
            {
                int index = listViewSchedScans.GetNextSelectedItem(-1);
                if (index != -1)
                {
                    ssIdToOpen = (int)listSchedScans[index].id;
                    Close();
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Open is enabled only while a row is selected; the context menu copies this state into
        /// its Edit item when it opens.
        /// </summary>
        private void listViewSchedScans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewSchedScans.SelectedIndices.Count > 0)
            {
                btnOpenSS.Enabled = true; 
            }
            else
            {
                btnOpenSS.Enabled = false; 
            }

        }

        /// <summary>
        /// Only Target cells get an icon, 1 for enabled scans and 0 for disabled; every other
        /// column keeps -1, meaning no image.
        /// </summary>
        private void listViewSchedScans_QueryItemImage(int item, int subItem, out int imageIndex)
        {
            imageIndex = -1;
            try
            {
                RemediationDeployment.SSColumnsIndices colIndex = (RemediationDeployment.SSColumnsIndices)subItem;
                if (colIndex == RemediationDeployment.SSColumnsIndices.Target)
                {
                    if (listSchedScans[item].state == true)
                    {
                        imageIndex = 1;
                    }
                    else
                    {
                        imageIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}", ex.Message , item , subItem , listSchedScans.Count );
            }
        }

        private void mniEditSS_Click(object sender, EventArgs e)
        {
            OpenSS();
        }

        private void mniCreateSS_Click(object sender, EventArgs e)
        {
            CreateNewSS();
        }

        private void mniClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mniViewAllSS_Click(object sender, EventArgs e)
        {
            ViewAllScans();
        }

        /// <summary>
        /// Sets -3 so the caller shows all scheduled scans instead of this filtered list.
        /// </summary>
        private void ViewAllScans()
        {
            ssIdToOpen = -3;
            Close();
        }

        private void contextMenuStripSS_Opening(object sender, CancelEventArgs e)
        {
            mniEditSS.Enabled = btnOpenSS.Enabled;
        }

        private void btnViewAll_Click(object sender, EventArgs e)
        {
            ViewAllScans();
        }

        private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic whose ID is read from resources, passing this form.
            Utils.HelpLauncher.Launch(this, RemediationDeployment.Properties.Resources.IDS_HelpTopicID_3);
        }
    }
}
