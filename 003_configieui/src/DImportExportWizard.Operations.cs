/*
 * Imports and exports the wizard's configuration categories. On import, DoImport sends a task code
 * to DoImportConfigurations, which calls DoImportFromFile. That method works through the category
 * nodes in a fixed order, passes files from the source folder to per-category importers and
 * reports progress as a percentage. The export helpers turn the checked leaves of a category tree
 * into a list and rebuild the matching ConfigNode field of the form. The filter and
 * computer-profile exports write their files straight to the given destinations. The temp-folder
 * helpers all work under the system temp path.
 */
using CRMIMODULELib;
using NorveRio;
using configieui.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace configieui
{
    public partial class DImportExportWizard : Form
    {
        /// <summary>
        /// Runs each selected import in a fixed order: vulnerabilities, ports, scanning profiles,
        /// filters, computer profiles, scheduled scans, then the single settings nodes. Each step
        /// reports a start and an end percentage, and the values rise from 0 to 100. An exception
        /// in any step skips all later steps and returns false. A failed copy of the internal
        /// settings also returns false, and it does so without writing the closing log entry.
        /// </summary>
        private bool DoImportFromFile(string strSourceFolder, int task, bool bSilent)
        {
            LANDETROLog.LogInfo("DoImportFromFile>>", new object[0]);
            try
            {
                // The tree categories are tested with TreeNodeChecked on their parent node. The
                // single settings nodes further down are tested with their own Checked flag.
                if ((this.parentNodeVulnerabilitiesProfiles != null) && this.TreeNodeChecked(this.parentNodeVulnerabilitiesProfiles))
                {
                    this.SetImportProgress(bSilent, 0, Resources.ImportingVulnerabilities);
                    // exported.xml takes priority over operationsprofiles.xml. If neither file
                    // exists, nothing is imported, but the "imported" progress message is still
                    // reported.
                    if (File.Exists(strSourceFolder + @"\exported.xml"))
                    {
                        this.ImportVulnerabilities(strSourceFolder + @"\exported.xml", task, bSilent);
                    }
                    else if (File.Exists(strSourceFolder + @"\operationsprofiles.xml"))
                    {
                        this.ImportVulnerabilities(strSourceFolder + @"\operationsprofiles.xml", task, bSilent);
                    }
                    this.SetImportProgress(bSilent, 20, Resources.ImportedVulnerabilities);
                }
                if ((this.parentNodePortsProfiles != null) && this.TreeNodeChecked(this.parentNodePortsProfiles))
                {
                    // 0x15 is 21, one step past the 20 that the vulnerabilities step ends on.
                    this.SetImportProgress(bSilent, 0x15, Resources.ImportingPorts);
                    if (File.Exists(strSourceFolder + @"\exported.xml"))
                    {
                        this.ImportPorts(strSourceFolder + @"\exported.xml", task, bSilent);
                    }
                    else if (File.Exists(strSourceFolder + @"\operationsprofiles.xml"))
                    {
                        this.ImportPorts(strSourceFolder + @"\operationsprofiles.xml", task, bSilent);
                    }
                    this.SetImportProgress(bSilent, 30, Resources.ImportedPorts);
                }
                // Unlike the two steps above, this step reports success or failure from the
                // importer's result. If neither source file exists, no end message is reported at
                // all.
                if ((this.parentNodeScanningProfiles != null) && this.TreeNodeChecked(this.parentNodeScanningProfiles))
                {
                    // 0x1f is 31.
                    this.SetImportProgress(bSilent, 0x1f, Resources.ImportingScanningProfiles);
                    if (File.Exists(strSourceFolder + @"\exported.xml"))
                    {
                        if (this.ImportScanningProfiles(strSourceFolder + @"\exported.xml", task, bSilent))
                        {
                            this.SetImportProgress(bSilent, 40, Resources.ImportedScanningProfiles);
                        }
                        else
                        {
                            this.SetImportProgress(bSilent, 40, Resources.ImportedScanningProfilesFaild);
                        }
                    }
                    else if (File.Exists(strSourceFolder + @"\operationsprofiles.xml"))
                    {
                        if (this.ImportScanningProfiles(strSourceFolder + @"\operationsprofiles.xml", task, bSilent))
                        {
                            this.SetImportProgress(bSilent, 40, Resources.ImportedScanningProfiles);
                        }
                        else
                        {
                            this.SetImportProgress(bSilent, 40, Resources.ImportedScanningProfilesFaild);
                        }
                    }
                }
                if ((this.parentNodeFilteringReports != null) && this.TreeNodeChecked(this.parentNodeFilteringReports))
                {
                    // 0x29 is 41. The filters file is passed without an existence check, so the
                    // importer decides what a missing file means.
                    this.SetImportProgress(bSilent, 0x29, Resources.ImportingFilteringReports);
                    this.ImportFilteringReports(strSourceFolder + @"\toolcfg_filters.xml", task, bSilent);
                    this.SetImportProgress(bSilent, 50, Resources.ImportedFilteringReports);
                }
                if ((this.parentNodeComputerProfiles != null) && this.TreeNodeChecked(this.parentNodeComputerProfiles))
                {
                    // 0x33 is 51. Profiles and their passwords come from two files: the XML for
                    // the profile values and lnss.dta for the stored passwords.
                    this.SetImportProgress(bSilent, 0x33, Resources.ImportingComputerProfiles);
                    this.ImportComputerProfiles(strSourceFolder + @"\toolcfg_computer_profiles.xml", strSourceFolder + @"\lnss.dta", task, bSilent);
                    this.SetImportProgress(bSilent, 60, Resources.ImportedComputerProfiles);
                }
                if ((this.parentNodeScheduledScans != null) && this.TreeNodeChecked(this.parentNodeScheduledScans))
                {
                    // 0x3d is 61. This importer receives the tree node and the whole folder rather
                    // than a file path. It is always given 0 and an empty string, whatever the
                    // task is.
                    this.SetImportProgress(bSilent, 0x3d, Resources.ImportingScheduledScans);
                    this.ImportScheduleScans(this.parentNodeScheduledScans, strSourceFolder, 0, "");
                    this.SetImportProgress(bSilent, 70, Resources.ImportedScheduledScans);
                }
                if ((this.nodeApplicationAutoUninstallSetings != null) && this.nodeApplicationAutoUninstallSetings.Checked)
                {
                    // 0x47 is 71 and 0x48 is 72. The application and patch auto-uninstall steps
                    // read the same toolcfg_autoremediation.xml file.
                    this.SetImportProgress(bSilent, 0x47, Resources.ImportingApplicationsAutoUninstall);
                    this.ImportApplicationAutoUninstall(strSourceFolder + @"\toolcfg_autoremediation.xml");
                    this.SetImportProgress(bSilent, 0x48, Resources.ImportedApplicationsAutoUninstall);
                }
                if ((this.nodePatchAutoUninstallSetings != null) && this.nodePatchAutoUninstallSetings.Checked)
                {
                    // 0x48 is 72 and 0x4b is 75, so this step starts at the value the previous
                    // step ended on.
                    this.SetImportProgress(bSilent, 0x48, Resources.ImportingPatchesAutoUninstall);
                    this.ImportPatchesAutoUninstall(strSourceFolder + @"\toolcfg_autoremediation.xml");
                    this.SetImportProgress(bSilent, 0x4b, Resources.ImportedPatchesAutoUninstall);
                }
                if ((this.nodeDatabaseBackend != null) && this.nodeDatabaseBackend.Checked)
                {
                    // 0x4c is 76. The database settings come from toolcfg_database.xml, with
                    // credentials from lnss.dta.
                    this.SetImportProgress(bSilent, 0x4c, Resources.ImportingDatabaseBackend);
                    if (this.ImportDBbackend(strSourceFolder + @"\toolcfg_database.xml", strSourceFolder + @"\lnss.dta", task, bSilent))
                    {
                        this.SetImportProgress(bSilent, 80, Resources.ImportedDatabaseBackend);
                    }
                    else
                    {
                        this.SetImportProgress(bSilent, 80, Resources.ImportedDatabaseBackendFaild);
                    }
                }
                if ((this.nodeAlertingOptions != null) && this.nodeAlertingOptions.Checked)
                {
                    // 0x51 is 81 and 0x55 is 85. The alerting options are read from the
                    // schedule-scan XML file, which the next step reads as well.
                    this.SetImportProgress(bSilent, 0x51, Resources.ImportingAlertingOptions);
                    if (this.ImportAlertingOptions(strSourceFolder + @"\toolcfg_schedulescan.xml", strSourceFolder + @"\lnss.dta", task))
                    {
                        this.SetImportProgress(bSilent, 0x55, Resources.ImportedAlertingOptions);
                    }
                    else
                    {
                        this.SetImportProgress(bSilent, 0x55, Resources.ImportedAlertingOptionsFaild);
                    }
                }
                if ((this.nodeScheduleScanOptions != null) && this.nodeScheduleScanOptions.Checked)
                {
                    // 0x56 is 86 and 0x57 is 87.
                    this.SetImportProgress(bSilent, 0x56, Resources.ImportingScheduleScanOptions);
                    this.ImportScheduleScanOptions(strSourceFolder + @"\toolcfg_schedulescan.xml");
                    this.SetImportProgress(bSilent, 0x57, Resources.ImportedScheduleScanOptions);
                }
                if ((this.nodePatchAutoDownloadSettings != null) && this.nodePatchAutoDownloadSettings.Checked)
                {
                    this.SetImportProgress(bSilent, 0x58, Resources.ImportingPatchAutodownloadSettings);
                    // Task 0 reads the XML form of the settings. Any other task reads the .mdb
                    // file from the source folder.
                    if (task == 0)
                    {
                        this.ImportPatchAutoDownloadSettings(strSourceFolder + @"\PatchAutoDownloadSettings.xml", task, bSilent);
                    }
                    else
                    {
                        this.ImportPatchAutoDownloadSettings(strSourceFolder + @"\toolcfg_patchautodownload.mdb", task, bSilent);
                    }
                    this.SetImportProgress(bSilent, 90, Resources.ImportedPatchAutodownloadSettings);
                }
                // The patch repository is imported only when task is 1. For other tasks this node
                // is skipped even if it is checked.
                if (((task == 1) && (this.nodePatchRepository != null)) && this.nodePatchRepository.Checked)
                {
                    // 0x5b is 91 and 0x5f is 95.
                    this.SetImportProgress(bSilent, 0x5b, Resources.ImportingPatchRepository);
                    this.ImportPatchRepository(strSourceFolder);
                    this.SetImportProgress(bSilent, 0x5f, Resources.ImportingPatchRepository);
                }
                if ((this.nodeInternalSettings != null) && this.nodeInternalSettings.Checked)
                {
                    this.SetImportProgress(bSilent, 0x60, Resources.ImportingInternalSettings);
                    // Copies the internal settings into the Data folder under the application's
                    // startup path. On failure the method returns false at once, without reporting
                    // the 100% step.
                    if (!this.CopyInternalSettingsFiles(strSourceFolder, Application.StartupPath + @"\Data", 1))
                    {
                        return false;
                    }
                    this.SetImportProgress(bSilent, 100, Resources.ImportedInternalSettings);
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed. The caller sees only false, not what
                // failed.
                LANDETROLog.LogError("DoImportFromFile>>" + exception.Message, new object[0]);
                return false;
            }
            LANDETROLog.LogInfo("DoImportFromFile<<", new object[0]);
            return true;
        }

        /// <summary>
        /// The source parameter is not read here. Task 0 imports from a fixed folder under the temp
        /// path, and any other task only rebuilds the configuration list.
        /// </summary>
        private bool DoImportConfigurations(string source, int task)
        {
            bool flag = false;
            LANDETROLog.LogInfo(">>", new object[0]);
            try
            {
                LANDETROLog.LogInfo("Building configurations list...", new object[0]);
                // The whole import depends on GetMainNodes. If it returns false, the method
                // returns false without reporting progress.
                if (this.GetMainNodes())
                {
                    if (task == 0)
                    {
                        // Path.GetTempPath ends with a separator. With a temp path of C:\Temp\,
                        // the folder becomes C:\Temp\Languard_Temp.
                        string strSourceFolder = this.GetTempFolderPath() + "Languard_Temp";
                        // The result of DoImportFromFile is not used. The flag below is set once
                        // GetMainNodes has succeeded, even if a step inside the import failed.
                        this.DoImportFromFile(strSourceFolder, task, false);
                    }
                    LANDETROLog.LogInfo("Done.", new object[0]);
                    // Reports 100% with a completion notice through the background worker. This
                    // call assumes the method runs on that worker.
                    this.backgroundWorker.ReportProgress(100, new StatusNotification(Resources.ConfigurationsImported));
                    flag = true;
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError(exception.Message, new object[0]);
            }
            // The service is started after both success and a caught exception, because this call
            // sits outside the try block.
            this.StartService();
            LANDETROLog.LogInfo("<<", new object[0]);
            return flag;
        }

        /// <summary>
        /// Task 0 imports this installation's exported configurations, task 2 the factory
        /// settings (a package unpacked like an exported file), and task 1 imports from another
        /// instance. Any other task value returns false without doing anything.
        /// </summary>
        private bool DoImport(string source, int task, bool bSilent)
        {
            if (task == 0 || task == 2)
            {
                return this.DoImportConfigurations(source, 0);
            }
            // The && short-circuits, so DoImportOtherInstance runs only for task 1.
            return ((task == 1) && this.DoImportOtherInstance(source, task, bSilent));
        }

        /// <summary>
        /// Returns the system temp folder. The result ends with a separator, so callers add a
        /// folder name straight onto it.
        /// </summary>
        private string GetTempFolderPath()
        {
            return Path.GetTempPath();
        }

        private string GetOperationsProfilesPath()
        {
            // The path is built from the executable's folder, not from the current directory.
            return (Application.StartupPath + @"\Data\operationsprofiles.mdb");
        }

        /// <summary>
        /// Returns the full path of the folder, or an empty string after showing the error in a
        /// message box. CreateDirectory does not fail when the folder already exists. Callers must
        /// test for the empty result before using the path.
        /// </summary>
        private string CreateTempFolder(string strFolder)
        {
            string tempFolderPath = this.GetTempFolderPath();
            try
            {
                Directory.CreateDirectory(tempFolderPath + strFolder);
            }
            catch (Exception exception)
            {
                MessageBox.Show("The process failed: " + exception.ToString());
                return "";
            }
            return (tempFolderPath + strFolder);
        }

        /// <summary>
        /// Returns true when the folder is absent or has been deleted with all its contents.
        /// </summary>
        private bool DeleteTempFolder(string strFolder)
        {
            string tempFolderPath = this.GetTempFolderPath();
            if (Directory.Exists(tempFolderPath + strFolder))
            {
                try
                {
                    Directory.Delete(tempFolderPath + strFolder, true);
                }
                catch (Exception exception)
                {
                    LANDETROLog.LogError("DeleteTempFolder>>" + exception.Message, new object[0]);
                    // If the recursive delete fails, it tries to delete the files at the top level
                    // of the folder one by one. Subfolders are not touched.
                    foreach (string str2 in Directory.GetFiles(tempFolderPath + strFolder))
                    {
                        try
                        {
                            File.Delete(str2);
                        }
                        catch (Exception exception2)
                        {
                            LANDETROLog.LogError("DeleteTempFolder>>" + exception2.Message, new object[0]);
                        }
                    }
                    // Returns false even if every file in the fallback loop was deleted, because
                    // the folder itself may still be there.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts only checked leaves. The Checked state of a node that has children is ignored.
        /// The count is added to CheckedCount, which is never reset here, so the caller must set it
        /// to zero first. Example: two children, one a group with 3 leaves of which 2 are checked
        /// and one a checked leaf, give 3.
        /// </summary>
        private void GetCheckedCountRecursive(TreeNode Parent, ref int CheckedCount)
        {
            if (Parent.Nodes.Count > 0)
            {
                for (int i = 0; i < Parent.Nodes.Count; i++)
                {
                    TreeNode node = Parent.Nodes[i];
                    if (node.Nodes.Count > 0)
                    {
                        this.GetCheckedCountRecursive(node, ref CheckedCount);
                    }
                    else if (node.Checked)
                    {
                        CheckedCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds ConfigNodePortsProfiles on every call, even when nothing is checked. The tree
        /// must be protocol, then category, then port. A category is kept only if one of its ports
        /// is checked, and a protocol only if one of its categories was kept.
        /// </summary>
        private List<PortExport> GenerateExportListPort(TreeNode PortNode)
        {
            List<PortExport> list = new List<PortExport>();
            this.ConfigNodePortsProfiles = new ConfigNode();
            this.ConfigNodePortsProfiles.ImageIndex = PortNode.ImageIndex;
            this.ConfigNodePortsProfiles.Name = PortNode.Text;
            if (this.TreeNodeChecked(PortNode))
            {
                // Assumes the first child is the TCP branch and the second the UDP branch. A ports
                // node with fewer than two children would throw here.
                TreeNode tcpNode = PortNode.Nodes[0];
                TreeNode udpNode = PortNode.Nodes[1];
                ConfigNode tcpConfigNode = new ConfigNode {
                    Name = Resources.TCPPort,
                    ImageIndex = tcpNode.ImageIndex
                };
                for (int i = 0; i < tcpNode.Nodes.Count; i++)
                {
                    ConfigNode item = new ConfigNode();
                    item.Name = tcpNode.Nodes[i].Text;
                    item.ImageIndex = tcpNode.Nodes[i].ImageIndex;
                    if (tcpNode.Nodes[i].Nodes.Count > 0)
                    {
                        for (int j = 0; j < tcpNode.Nodes[i].Nodes.Count; j++)
                        {
                            if (tcpNode.Nodes[i].Nodes[j].Checked)
                            {
                                PortExport export = new PortExport();
                                export.strPortName = tcpNode.Nodes[i].Nodes[j].Text;
                                // The export record uses the literal "TCP". The ConfigNode below
                                // uses the TCPPort resource string, so the two category values can
                                // differ.
                                export.strPortCategory = "TCP";
                                list.Add(export);
                                ConfigNode child = new ConfigNode();
                                child.Name = tcpNode.Nodes[i].Nodes[j].Text;
                                child.Category = Resources.TCPPort;
                                child.Visible = true;
                                child.ImageIndex = tcpNode.Nodes[i].Nodes[j].ImageIndex;
                                item.Visible = true;
                                item.Children.Add(child);
                            }
                        }
                    }
                    // Visible is used as the marker for "has checked content". Only categories
                    // that have at least one checked port are attached.
                    if (item.Visible)
                    {
                        tcpConfigNode.Visible = true;
                        tcpConfigNode.Children.Add(item);
                    }
                }
                ConfigNode udpConfigNode = new ConfigNode
                {
                    Name = Resources.UDPPort,
                    ImageIndex = udpNode.ImageIndex
                };
                for (int i = 0; i < udpNode.Nodes.Count; i++)
                {
                    ConfigNode categoryNode = new ConfigNode();
                    categoryNode.Name = udpNode.Nodes[i].Text;
                    categoryNode.ImageIndex = udpNode.Nodes[i].ImageIndex;
                    if (udpNode.Nodes[i].Nodes.Count > 0)
                    {
                        for (int k = 0; k < udpNode.Nodes[i].Nodes.Count; k++)
                        {
                            if (udpNode.Nodes[i].Nodes[k].Checked)
                            {
                                PortExport udpExport = new PortExport();
                                udpExport.strPortName = udpNode.Nodes[i].Nodes[k].Text;
                                // Same as the TCP branch: the literal "UDP" goes into the export
                                // record and the resource string goes into the ConfigNode.
                                udpExport.strPortCategory = "UDP";
                                list.Add(udpExport);
                                ConfigNode portConfigNode = new ConfigNode();
                                portConfigNode.Name = udpNode.Nodes[i].Nodes[k].Text;
                                portConfigNode.Category = Resources.UDPPort;
                                portConfigNode.Visible = true;
                                portConfigNode.ImageIndex = udpNode.Nodes[i].Nodes[k].ImageIndex;
                                categoryNode.Visible = true;
                                categoryNode.Children.Add(portConfigNode);
                            }
                        }
                    }
                    if (categoryNode.Visible)
                    {
                        udpConfigNode.Visible = true;
                        udpConfigNode.Children.Add(categoryNode);
                    }
                }
                // TCP is attached before UDP, so when both have checked ports the summary lists
                // TCP first.
                if (tcpConfigNode.Visible)
                {
                    this.ConfigNodePortsProfiles.Visible = true;
                    this.ConfigNodePortsProfiles.Children.Add(tcpConfigNode);
                }
                if (udpConfigNode.Visible)
                {
                    this.ConfigNodePortsProfiles.Visible = true;
                    this.ConfigNodePortsProfiles.Children.Add(udpConfigNode);
                }
            }
            return list;
        }

        /// <summary>
        /// Reads a two-level tree of categories and vulnerabilities and returns one record per
        /// checked vulnerability. It rebuilds ConfigNodeVulnerabilitiesProfiles as it goes. The
        /// root node's own check state is not tested.
        /// </summary>
        private List<VulnerabilityExport> GenerateExportListVulnerabilities(TreeNode PortNode)
        {
            List<VulnerabilityExport> list = new List<VulnerabilityExport>();
            this.ConfigNodeVulnerabilitiesProfiles = new ConfigNode();
            this.ConfigNodeVulnerabilitiesProfiles.Name = PortNode.Text;
            this.ConfigNodeVulnerabilitiesProfiles.ImageIndex = PortNode.ImageIndex;
            for (int i = 0; i < PortNode.Nodes.Count; i++)
            {
                ConfigNode child = new ConfigNode {
                    Name = PortNode.Nodes[i].Text,
                    ImageIndex = PortNode.Nodes[i].ImageIndex
                };
                for (int j = 0; j < PortNode.Nodes[i].Nodes.Count; j++)
                {
                    if (PortNode.Nodes[i].Nodes[j].Checked)
                    {
                        VulnerabilityExport export = new VulnerabilityExport();
                        export.strVulnerabilityName = PortNode.Nodes[i].Nodes[j].Text;
                        // The category is taken from the leaf's Tag, not from the text of its
                        // parent, so every checked leaf needs a non-null Tag.
                        export.strVulnerabilityCategory = PortNode.Nodes[i].Nodes[j].Tag.ToString();
                        list.Add(export);
                        ConfigNode node2 = new ConfigNode {
                            Name = export.strVulnerabilityName,
                            Category = export.strVulnerabilityCategory,
                            ImageIndex = PortNode.Nodes[i].Nodes[j].ImageIndex,
                            Visible = true
                        };
                        child.Visible = true;
                        child.Children.Add(node2);
                    }
                }
                // Categories with no checked vulnerability stay invisible and are left out of the
                // summary.
                if (child.Visible)
                {
                    this.ConfigNodeVulnerabilitiesProfiles.Visible = true;
                    this.ConfigNodeVulnerabilitiesProfiles.Children.Add(child);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns only the names of the checked profiles and rebuilds ConfigNodeScanningProfiles.
        /// The root is named from the ScanningProfiles resource, not from the tree text.
        /// </summary>
        private List<string> GenerateExportListScanningProfiles(TreeNode PortNode)
        {
            List<string> list = new List<string>();
            this.ConfigNodeScanningProfiles = new ConfigNode();
            this.ConfigNodeScanningProfiles.ImageIndex = PortNode.ImageIndex;
            this.ConfigNodeScanningProfiles.Name = Resources.ScanningProfiles;
            for (int i = 0; i < PortNode.Nodes.Count; i++)
            {
                ConfigNode child = new ConfigNode();
                child.Name = PortNode.Nodes[i].Text;
                child.ImageIndex = PortNode.Nodes[i].ImageIndex;
                for (int j = 0; j < PortNode.Nodes[i].Nodes.Count; j++)
                {
                    if (PortNode.Nodes[i].Nodes[j].Checked)
                    {
                        list.Add(PortNode.Nodes[i].Nodes[j].Text);
                        ConfigNode node2 = new ConfigNode {
                            Name = PortNode.Nodes[i].Nodes[j].Text,
                            Visible = true,
                            ImageIndex = PortNode.Nodes[i].Nodes[j].ImageIndex
                        };
                        child.Children.Add(node2);
                        child.Visible = true;
                    }
                }
                if (child.Visible)
                {
                    this.ConfigNodeScanningProfiles.Visible = true;
                    this.ConfigNodeScanningProfiles.Children.Add(child);
                }
            }
            return list;
        }
        /// <summary>
        /// Copies each checked filter, with its queries and its checked report items, from the
        /// default filter storage into the file at strFileDest. All changes are written in one
        /// SaveUpdates call at the end.
        /// </summary>
        private void GenerateExportListFilteringReports(TreeNode FiltersNode, string strFileDest)
        {
            FiltersConfigClass sourceFilters = new FiltersConfigClass();
            FiltersConfigClass destFilters = new FiltersConfigClass();
            this.ConfigNodeFilteringReports = new ConfigNode();
            this.ConfigNodeFilteringReports.Name = FiltersNode.Text;
            this.ConfigNodeFilteringReports.ImageIndex = FiltersNode.ImageIndex;
            string bstr = "";
            int queryIndex = 0;
            // The destination is switched to the given file before any filter is added, so the new
            // entries go to that file and not to the default storage.
            destFilters.UseAlternateStorage(strFileDest);
            for (int i = 0; i < FiltersNode.Nodes.Count; i++)
            {
                ConfigNode child = new ConfigNode();
                child.Name = FiltersNode.Nodes[i].Text;
                child.ImageIndex = FiltersNode.Nodes[i].ImageIndex;
                for (int j = 0; j < FiltersNode.Nodes[i].Nodes.Count; j++)
                {
                    if (FiltersNode.Nodes[i].Nodes[j].Checked)
                    {
                        // Finds the source filter by the displayed text. The query index it
                        // returns is not used.
                        sourceFilters.MoveToFilter(FiltersNode.Nodes[i].Nodes[j].Text, out queryIndex);
                        // AddFilter runs before the Cur* values are copied, and the same is done
                        // for each query below.
                        destFilters.AddFilter();
                        destFilters.CurFilterCategory = sourceFilters.CurFilterCategory;
                        destFilters.CurFilterDescription = sourceFilters.CurFilterDescription;
                        destFilters.CurFilterName = sourceFilters.CurFilterName;
                        ConfigNode filterNode = new ConfigNode {
                            Name = FiltersNode.Nodes[i].Nodes[j].Text,
                            ImageIndex = FiltersNode.Nodes[i].Nodes[j].ImageIndex,
                            Visible = true
                        };
                        child.Children.Add(filterNode);
                        child.Visible = true;
                        string queryName = "";
                        // MoveFirstQuery and MoveNextQuery return null after the last query. A
                        // filter with no queries skips the loop.
                        for (queryName = sourceFilters.MoveFirstQuery(); queryName != null; queryName = sourceFilters.MoveNextQuery())
                        {
                            destFilters.AddQuery();
                            destFilters.CurQueryCondition = sourceFilters.CurQueryCondition;
                            destFilters.CurQueryName = sourceFilters.CurQueryName;
                            destFilters.CurQueryOperator = sourceFilters.CurQueryOperator;
                            destFilters.CurQueryStringCondition = sourceFilters.CurQueryStringCondition;
                            destFilters.CurQueryValue = sourceFilters.CurQueryValue;
                        }
                        // Report items are walked in the same way, with null ending the loop. Each
                        // item is marked as checked (1) in the destination filter.
                        sourceFilters.MoveFirstReportItem(out bstr);
                        while (bstr != null)
                        {
                            destFilters.set_ItemChecked(bstr, 1);
                            sourceFilters.MoveNextReportItem(out bstr);
                        }
                    }
                }
                if (child.Visible)
                {
                    this.ConfigNodeFilteringReports.Visible = true;
                    this.ConfigNodeFilteringReports.Children.Add(child);
                }
            }
            // Runs even when no filter was checked. In that case it saves a destination with no
            // added filters.
            destFilters.SaveUpdates();
        }
        /// <summary>
        /// Copies each checked computer's logon type, user name, password and enabled flag into a
        /// new profile file. The passwords are written to a separate storage file. Only the direct
        /// children of the node are examined. Returns false, and writes neither file, if any step
        /// throws.
        /// </summary>
        private bool GenerateExportListComputerProfiles(TreeNode ComputerProfilesNode, string strFileDest, string strDtaFile)
        {
            try
            {
                ComputerProfileConfigClass sourceProfiles = new ComputerProfileConfigClass();
                ComputerProfileConfigClass destProfiles = new ComputerProfileConfigClass();
                this.ConfigNodeComputerProfiles = new ConfigNode();
                this.ConfigNodeComputerProfiles.Name = ComputerProfilesNode.Text;
                this.ConfigNodeComputerProfiles.ImageIndex = ComputerProfilesNode.ImageIndex;
                destProfiles.UseAlternativeStorage(strFileDest);
                PasswordStorageConfigClass sourcePasswords = new PasswordStorageConfigClass();
                PasswordStorageConfigClass destPasswords = new PasswordStorageConfigClass();
                // Both password stores use the same DtaStorageKey, both to connect and to save.
                // The destination is pointed at strDtaFile before it connects.
                destPasswords.UseAlternateStorage(strDtaFile, DtaStorageKey);
                destPasswords.Connect(DtaStorageKey);
                sourcePasswords.Connect(DtaStorageKey);
                for (int i = 0; i < ComputerProfilesNode.Nodes.Count; i++)
                {
                    if (ComputerProfilesNode.Nodes[i].Checked)
                    {
                        destProfiles.AddComputer(ComputerProfilesNode.Nodes[i].Text);
                        string logonType = "";
                        ConfigNode computerNode = new ConfigNode();
                        computerNode.Name = ComputerProfilesNode.Nodes[i].Text;
                        computerNode.ImageIndex = ComputerProfilesNode.Nodes[i].ImageIndex;
                        computerNode.Visible = true;
                        this.ConfigNodeComputerProfiles.Children.Add(computerNode);
                        this.ConfigNodeComputerProfiles.Visible = true;
                        string comp_username = "";
                        sourceProfiles.GetComputerValue(computerNode.Name, "Logon", "Username", out comp_username);
                        string comp_password = "";
                        // The profile's Password value is an ID into the password store, not the
                        // password itself.
                        sourceProfiles.GetComputerValue(computerNode.Name, "Logon", "Password", out comp_password);
                        sourceProfiles.GetComputerValue(ComputerProfilesNode.Nodes[i].Text, "Logon", "type", out logonType);
                        destProfiles.SetComputerValue(ComputerProfilesNode.Nodes[i].Text, "Logon", "type", logonType);
                        string pszID = "";
                        string pszText = "";
                        // Resolves that ID to the text in the source store and adds the text to
                        // the destination store. The store returns a new ID, and that ID is
                        // written into the exported profile instead of the source ID.
                        sourcePasswords.Get(comp_password, out pszText);
                        destPasswords.Add(pszText, out pszID);
                        destProfiles.SetComputerValue(ComputerProfilesNode.Nodes[i].Text, "Logon", "Username", comp_username);
                        destProfiles.SetComputerValue(ComputerProfilesNode.Nodes[i].Text, "Logon", "Password", pszID);
                        string enabled = "";
                        sourceProfiles.GetComputerValue(ComputerProfilesNode.Nodes[i].Text, "computer", "enabled", out enabled);
                        destProfiles.SetComputerValue(ComputerProfilesNode.Nodes[i].Text, "computer", "enabled", enabled);
                        new UserPasswordStorageItem();
                    }
                }
                // The profiles are saved before the passwords. An exception between the two saves
                // leaves the profile file written without its password file.
                destProfiles.SaveUpdates();
                destPasswords.SaveUpdates(DtaStorageKey);
                return true;
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("GenerateExportListComputerProfiles error>>" + exception.Message, new object[0]);
                return false;
            }
        }

        /// <summary>
        /// Adds the Tag of each fully checked group and does not descend into it. A group that is
        /// unchecked but passes TreeNodeChecked is searched further down. New entries are appended
        /// to the caller's list.
        /// </summary>
        private void GenerateRecursiveComputerGroups(TreeNode ParentNode, ref List<string> lstGroups)
        {
            for (int i = 0; i < ParentNode.Nodes.Count; i++)
            {
                if (ParentNode.Nodes[i].Checked)
                {
                    lstGroups.Add(ParentNode.Nodes[i].Tag.ToString());
                }
                else if (this.TreeNodeChecked(ParentNode.Nodes[i]))
                {
                    this.GenerateRecursiveComputerGroups(ParentNode.Nodes[i], ref lstGroups);
                }
            }
        }

        /// <summary>
        /// Copies the checked part of the group tree into DestNode. A checked group becomes a child
        /// and its subtree is copied under it. For an unchecked group that passes TreeNodeChecked,
        /// its children are attached straight to DestNode, so that level drops out of the copy.
        /// </summary>
        private void GenerateExportComputerGroupList(TreeNode SourceNode, ref ConfigNode DestNode)
        {
            if (SourceNode.Checked)
            {
                // Each checked group needs a non-null Tag, which is stored as the node's Category.
                ConfigNode child = new ConfigNode {
                    Name = SourceNode.Text,
                    Category = SourceNode.Tag.ToString(),
                    ImageIndex = SourceNode.ImageIndex
                };
                DestNode.Children.Add(child);
                if (SourceNode.Nodes.Count > 0)
                {
                    for (int j = 0; j < SourceNode.Nodes.Count; j++)
                    {
                        this.GenerateExportComputerGroupList(SourceNode.Nodes[j], ref child);
                    }
                }
            }
            else if (this.TreeNodeChecked(SourceNode) && (SourceNode.Nodes.Count > 0))
            {
                // DestNode itself is passed down, not a new node, which is why the unchecked level
                // is skipped in the result.
                for (int i = 0; i < SourceNode.Nodes.Count; i++)
                {
                    this.GenerateExportComputerGroupList(SourceNode.Nodes[i], ref DestNode);
                }
            }
        }

        /// <summary>
        /// Reads the current patch auto-download options and writes them as XML to strXMLPath.
        /// Returns false on any exception and logs it at info level.
        /// </summary>
        private bool ExportPatchAutoDownloadSettings(string strXMLPath)
        {
            try
            {
                PatchAutodownloadConfigClass autodownloadConfig = new PatchAutodownloadConfigClass();
                // Copies each option property one by one into the serializable settings object.
                PatchAutoDownloadSettings settings = new PatchAutoDownloadSettings {
                    EnablePatchAutodownload = autodownloadConfig.Option_EnablePatchAutodownload,
                    PatchesToDownload = autodownloadConfig.Option_PatchesToDownload,
                    PatchRepository = autodownloadConfig.Option_PatchRepository,
                    Threads = autodownloadConfig.Option_Threads,
                    UseWsusFiles = autodownloadConfig.Option_UseWsusFiles,
                    WsusContentPath = autodownloadConfig.Option_WsusContentPath,
                    Timeframe = autodownloadConfig.Option_Timeframe,
                    DowloadedPatchesInQueue = autodownloadConfig.Option_DowloadedPatchesInQueue,
                    QueueModified = autodownloadConfig.Option_QueueModified,
                    pmFileVersions = autodownloadConfig.Option_pmFileVersions
                };
                // XmlSerializer needs PatchAutoDownloadSettings to be a public type with a
                // parameterless constructor, and it writes only the public fields and properties.
                XmlSerializer serializer = new XmlSerializer(typeof(PatchAutoDownloadSettings));
                // FileMode.Create truncates an existing file, so no old content remains after the
                // new XML.
                FileStream stream = new FileStream(strXMLPath, System.IO.FileMode.Create);
                serializer.Serialize(stream, settings);
                stream.Close();
            }
            catch (Exception exception)
            {
                // Failures are logged at info level, not error level, unlike the other methods
                // here.
                LANDETROLog.LogInfo("ExportPatchAutoDownloadSettings>>" + exception.Message, new object[0]);
                return false;
            }
            return true;
        }
    }
}
