/*
 * Imports the scanning profiles, vulnerabilities and ports that are checked in the wizard's tree
 * views from a previously exported XML file. It also copies filters from one FiltersConfig COM
 * connection to another, translating old filter item names on the way. Each import method first
 * reads an optional exceptions text file into a lowercase list and opens an impex session with
 * InitializeImpex. It then calls ImpexOne for every checked node that is not excepted, using
 * drop-on-conflict mode. When the result reports a drop, it asks the user, or applies a fixed
 * choice when silent, whether to re-import with skip or rename mode, and it closes the session
 * with FinalizeImpex at the end. ImportFilter relies on ConvertFilterItem and
 * GetFilterItemCategory to rename each report item and to pick the new filter's category, while
 * CheckFilter looks up an existing filter by name without regard to case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CRMIMODULELib;
using NorveRio;

namespace configieui
{
    /// <summary>
    /// Partial class of DImportExportWizard.
    /// This class is an interface between the standards classes (configieui.dll) and the
    /// new implementations of impexop.dll & ImportExportWizard.dll.
    /// </summary>
    public partial class DImportExportWizard
    {
        #region Standard Import Implementations.
        /// <summary>
        /// Import Scanning Profiles from a previously exported xml File
        /// </summary>
        /// <param name="strXMLFile"></param>
        /// <param name="task"></param>
        /// <param name="bSilent"></param>
        /// <returns></returns>
        private bool ImportScanningProfiles( String strXMLFile,
            int task,
            bool bSilent)
        {
            LANDETROLog.LogInfo("ImportScanningProfiles>>");

            try
            {
                // Create list of excepted scanning profiles
                List<string> exceptedScanningProfiles = new List<string>();
                // The exceptions file sits under Data\Exceptions below the application's startup
                // folder, and each of its lines names one scanning profile to leave out of the
                // import. Both the line and the node text are lowercased, so the match ignores
                // case but must otherwise be exact. Lines are not trimmed, so a stray trailing
                // space makes a line match nothing.
                string scanningProfilesExceptionsFile = Application.StartupPath + "\\Data\\Exceptions\\scanning_profiles_exceptions_im.txt";

                // A missing file leaves the list empty, so every checked profile is imported. An
                // error while opening or reading the file is caught by the handler at the end of
                // the method, which then returns false. An empty line adds an empty string to the
                // list.
                if (File.Exists(scanningProfilesExceptionsFile))
                {
                    StreamReader fileItem = File.OpenText(scanningProfilesExceptionsFile);
                    string line = null;
                    while ((line = fileItem.ReadLine()) != null)
                    {
                        exceptedScanningProfiles.Add(line.ToLower());
                    }
                    fileItem.Close();
                }

                // SkipAll and nActionType live outside the loops on purpose. Once the dialog
                // reports skip-all through its out parameter, or the call is silent, every later
                // conflict reuses the last chosen action without asking again.
                bool SkipAll = false;
                int nSub = 0;
                int nCount = 0;
                ActionType nActionType = ActionType.KeepExisting;

                // GetSelectedSubnodesCount fills nSub for the scanning-profiles root. It is used
                // only to scale the progress position and has no effect on which items are
                // imported.
                GetSelectedSubnodesCount(parentNodeScanningProfiles, ref nSub);
                // Both operands are int, so the division truncates before the decimal conversion,
                // and Floor changes nothing further. The result is how many imported items advance
                // progress by one step; for example, if nSub is three times
                // c_nPortsTrojanImageIndex, nModulo is 3.
                int nModulo = Convert.ToInt32(Math.Floor(Convert.ToDecimal(nSub / c_nPortsTrojanImageIndex)));

                // When fewer items are selected than c_nPortsTrojanImageIndex, the integer
                // quotient is 0. Forcing it to 1 avoids a division by zero inside the loop and
                // makes every imported item advance progress by one.
                if (nModulo == 0)
                {
                    nModulo = 1;
                }

                int nParentProg = 0;
                string strOpsPath = this.GetOperationsProfilesPath();


                // InitializeImpex opens the session that every later ImpexOne call and the closing
                // FinalizeImpex rely on, so it must run before the loop. The XML file is opened in
                // read re-open mode. A non-zero code means failure, and the method then returns
                // before any item is touched.
                int nRes = InitializeImpex(strOpsPath, strXMLFile,
                    (int) resImpexOpenModeValues.resImpexXmlReOpenForRead);
                String strResult = this.ImpexInitializeRetunMessage(nRes);

                LANDETROLog.LogInfo(strResult);

                if (nRes != 0)
                {
                    LANDETROLog.LogError("ImportScanningProfiles<<" + strResult);
                    return false;
                }

                // The tree under parentNodeScanningProfiles has two levels. Each first-level node
                // is a group whose text is passed as the item group, and its children are the
                // profiles themselves; only the children are imported.
                for (int i = 0; i < parentNodeScanningProfiles.Nodes.Count; i++)
                {
                    for (int j = 0; j < parentNodeScanningProfiles.Nodes[i].Nodes.Count; j++)
                    {
                        // Unchecked profiles are skipped and do not count toward progress.
                        if (!(parentNodeScanningProfiles.Nodes[i].Nodes[j].Checked))
                        {
                            continue;
                        }

                        // Excepted profiles are skipped before nCount is incremented, so they
                        // neither get imported nor advance progress.
                        if (exceptedScanningProfiles.Contains(parentNodeScanningProfiles.Nodes[i].Nodes[j].Text.ToLower()))
                        {
                            continue;
                        }

                        nCount++;

                        // Progress is reported only when the integer quotient nCount / nModulo
                        // grows, so the bar moves once per nModulo imported items. With nModulo 3,
                        // items 1 and 2 give 0 and report nothing, while item 3 gives 1 and
                        // reports 1.
                        if (nParentProg < Convert.ToInt32(Math.Floor(Convert.ToDecimal(nCount / nModulo))))
                        {
                            nParentProg = Convert.ToInt32(Math.Floor(Convert.ToDecimal(nCount / nModulo)));

                            // The reported value is capped at c_nPortsTrojanImageIndex, which
                            // keeps scanning-profile progress between 0 and that constant. The
                            // vulnerability import then reports values offset by the same
                            // constant.
                            if (nParentProg > c_nPortsTrojanImageIndex)
                            {
                                // In silent mode progress goes straight to SetImportProgress.
                                // Otherwise it goes through the background worker's ReportProgress
                                // with a StatusNotification carrying the status text, which raises
                                // the worker's ProgressChanged event.
                                if (bSilent)
                                {
                                    SetImportProgress(true,
                                            c_nPortsTrojanImageIndex,
                                            configieui.Properties.Resources.ImportingScanningProfiles);
                                }
                                else
                                {
                                    this.backgroundWorker.ReportProgress(
                                        c_nPortsTrojanImageIndex,
                                        new StatusNotification(configieui.Properties.Resources.ImportingScanningProfiles));
                                }
                            }
                            else
                            {
                                if (bSilent)
                                {
                                    SetImportProgress(true,
                                            nParentProg,
                                            configieui.Properties.Resources.ImportingScanningProfiles);
                                }
                                else
                                {
                                    this.backgroundWorker.ReportProgress(
                                        nParentProg,
                                        new StatusNotification(configieui.Properties.Resources.ImportingScanningProfiles));
                                }
                            }
                        }

                        // The profile text serves both as the source item name and as the target
                        // name, and the group is the parent node's text. A plain import therefore
                        // keeps the profile's name.
                        string strItem = parentNodeScanningProfiles.Nodes[i].Nodes[j].Text;
                        string strItemGroup = parentNodeScanningProfiles.Nodes[i].Text;
                        string strItemNewName = parentNodeScanningProfiles.Nodes[i].Nodes[j].Text;

                        // The first attempt uses drop-on-conflict mode, so a profile that already
                        // exists is not overwritten. The returned value carries flag bits,
                        // including IDN_IMPEX_DROPED, that report what happened.
                        long retVal = ImpexOne(strItem, strItemGroup, strItemNewName,
                            (int) resImpexOpsValues.resImpexImport,
                            (int) resImpexItemsValues.resImpexScanningProfiles,
                            (int)resImpexConflictModeValues.resImpexDropOnConflict);
                        String strRetMsgImpexOne = "";

                        // ImpexOneRetunMessage turns the code into a log message and returns false
                        // on failure. A failure ends the import at once, so FinalizeImpex is not
                        // reached on this path.
                        if (!this.ImpexOneRetunMessage(retVal, ref strRetMsgImpexOne))
                        {
                            LANDETROLog.LogError(strRetMsgImpexOne);
                            return false;
                        }

                        // Only IDN_IMPEX_DROPED is tested for scanning profiles. Conflicts are
                        // acted on only when task is not 1; with task 1 a dropped profile stays as
                        // the first call left it.
                        if ((retVal & DImportExportWizard.IDN_IMPEX_DROPED) != 0 && task != 1)
                        {
                            // Silent runs never show a dialog. SkipAll is set and the action is
                            // KeepExisting, so every dropped profile is left unchanged.
                            if (bSilent)
                            {
                                SkipAll = true;
                                nActionType = ActionType.KeepExisting;
                            }

                            // The dialog text is the AlreadyExistsScanningProfile resource
                            // formatted with the branding short name, followed by the profile name
                            // and a period. ShowConfirmation returns the chosen action and sets
                            // SkipAll through its out parameter for the rest of the loop.
                            if (!SkipAll)
                            {
                                string msg = string.Format(configieui.Properties.Resources.AlreadyExistsScanningProfile, g_strBrandingShortName)
                                    + parentNodeScanningProfiles.Nodes[i].Nodes[j].Text + ".";
                                string override_item = configieui.Properties.Resources.Override;
                                nActionType = ShowConfirmation(this, msg, override_item, false, true, out SkipAll);
                            }

                            switch (nActionType)
                            {
                                // AddNew re-imports the same name and group with skip-on-conflict
                                // mode. The result replaces retVal and is checked like the first
                                // call, so a failure here also ends the import.
                                case ActionType.AddNew:
                                    {
                                        retVal = ImpexOne(parentNodeScanningProfiles.Nodes[i].Nodes[j].Text,
                                            parentNodeScanningProfiles.Nodes[i].Text,
                                            parentNodeScanningProfiles.Nodes[i].Nodes[j].Text,
                                            (int)resImpexOpsValues.resImpexImport,
                                            (int)resImpexItemsValues.resImpexScanningProfiles,
                                            (int)resImpexConflictModeValues.resImpexSkipOnConflict);

                                        strRetMsgImpexOne = "";

                                        if (this.ImpexOneRetunMessage(retVal, ref strRetMsgImpexOne) == false)
                                        {
                                            LANDETROLog.LogError(strRetMsgImpexOne);
                                            return false;
                                        }

                                        break;
                                    }
                                // KeepExisting makes no further call, so the existing profile
                                // stays as it was.
                                case ActionType.KeepExisting:
                                    {
                                        break;
                                    }
                                // Rename re-imports the profile under its original name with
                                // "_New_1" appended, in rename-on-conflict mode. For example, a
                                // profile named "Full Scan" is imported as "Full Scan_New_1".
                                case ActionType.Rename:
                                    {
                                        retVal = ImpexOne(parentNodeScanningProfiles.Nodes[i].Nodes[j].Text,
                                            parentNodeScanningProfiles.Nodes[i].Text,
                                            parentNodeScanningProfiles.Nodes[i].Nodes[j].Text + "_New_1",
                                            (int)resImpexOpsValues.resImpexImport,
                                            (int)resImpexItemsValues.resImpexScanningProfiles,
                                            (int)resImpexConflictModeValues.resImpexRenameOnConflict);

                                        strRetMsgImpexOne = "";

                                        if (this.ImpexOneRetunMessage(retVal, ref strRetMsgImpexOne) == false)
                                        {
                                            LANDETROLog.LogError(strRetMsgImpexOne);
                                            return false;
                                        }

                                        break;
                                    }
                                // Any other action, Merge included, makes no further call for
                                // scanning profiles.
                                default:
                                    {
                                        break;
                                    }
                            }
                        }


                        // This logs the message from the last result check for this node. After a
                        // conflict that is the message for the re-import, or for the first call
                        // when the action was KeepExisting.
                        LANDETROLog.LogInfo(strRetMsgImpexOne);
                    }
                }

                // FinalizeImpex closes the session opened by InitializeImpex. A non-zero code
                // makes the whole import return false even when every item call succeeded.
                int res = FinalizeImpex((int)resImpexOpsValues.resImpexImport);
                String strResultFin = this.ImpexFinalizeRetunMessage(res);
                LANDETROLog.LogInfo(strResultFin);

                if (res != 0)
                {
                    LANDETROLog.LogInfo("ImportScanningProfiles<< Error on ImpexFinalize" + strResultFin);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while reading the exceptions file, walking the tree or
                // calling the impex methods is logged here and turned into a false return.
                // FinalizeImpex is not called on this path.
                LANDETROLog.LogError("ImportVulnerabilities>>" + ex.Message);
                return false;
            }

            LANDETROLog.LogInfo("ImportScanningProfiles<<");
            return true;
        }

        /// <summary>
        /// Import vulnerabilities from a previously exported xml file.
        /// </summary>
        /// <param name="strXMLFile"></param>
        /// <param name="task"></param>
        /// <param name="bSilent"></param>
        /// <returns></returns>
        private bool ImportVulnerabilities(String strXMLFile,
            int task,
            bool bSilent)
        {
            LANDETROLog.LogInfo("ImportVulnerabilities>>");

            try
            {
                // Create list of excepted vulnerabilities
                List<string> exceptedVulnerabilities = new List<string>();
                // Same exceptions-file pattern as for scanning profiles, here listing
                // vulnerability names. They are matched case-insensitively against the node text,
                // and a missing file leaves the list empty.
                string vulnerabilitiesExceptionsFile = Application.StartupPath + "\\Data\\Exceptions\\vulnerabilities_exceptions_im.txt";

                if (File.Exists(vulnerabilitiesExceptionsFile))
                {
                    StreamReader fileItem = File.OpenText(vulnerabilitiesExceptionsFile);
                    string line = null;
                    while ((line = fileItem.ReadLine()) != null)
                    {
                        exceptedVulnerabilities.Add(line.ToLower());
                    }
                    fileItem.Close();
                }

                // SkipAll and nActionType persist across all nodes, so a skip-all answer or silent
                // mode fixes the action for every later conflict.
                bool SkipAll = false;
                ActionType nActionType = ActionType.KeepExisting;
                string strOpsPath = this.GetOperationsProfilesPath();

                // Unlike the scanning-profile import, the session is opened here before the
                // progress scaling is computed. A non-zero code returns false before any item is
                // processed.
                int nRes = InitializeImpex(strOpsPath, strXMLFile,
                    (int) resImpexOpenModeValues.resImpexXmlReOpenForRead);
                String strResult = this.ImpexInitializeRetunMessage(nRes);

                LANDETROLog.LogInfo(strResult);

                if (nRes != 0)
                {
                    LANDETROLog.LogInfo("ImportVulnerabilities<<ImpexInitializeRetunMessage " + strResult);
                    return false;
                }

                bool bRetVal = false;
                long lngRetVal = 0;
                String strRetMsgImpexOne = "";
                int nSub = 0;
                int nCount = 0;

                GetSelectedSubnodesCount(parentNodeVulnerabilitiesProfiles, ref nSub);
                // The divisor here is c_nOptionsImageIndex. As before, integer division truncates,
                // so the result is how many imported vulnerabilities advance progress by one step.
                int nModulo = Convert.ToInt32(Math.Floor(Convert.ToDecimal(nSub / c_nOptionsImageIndex)));

                // A zero quotient, which happens when fewer items than c_nOptionsImageIndex are
                // selected, is forced to 1. This avoids dividing by zero and makes each item
                // advance progress by one.
                if (nModulo == 0)
                {
                    nModulo = 1;
                }

                int nParentProg = 0;

                // The vulnerabilities tree also has two levels, but the group argument for each
                // item comes from the child node's Tag rather than from the parent's text.
                for (int i = 0; i < parentNodeVulnerabilitiesProfiles.Nodes.Count; i++)
                {
                    for (int j = 0; j < parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes.Count; j++)
                    {
                        if (!(parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Checked))
                        {
                            continue;
                        }

                        if (exceptedVulnerabilities.Contains(parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text.ToLower()))
                        {
                            continue;
                        }

                        nCount++;

                        // The progress position is c_nPortsTrojanImageIndex + nParentProg, so it
                        // starts where the capped scanning-profile progress stops. It is still
                        // reported only when nCount / nModulo grows, and no cap is applied here.
                        if (nParentProg < Convert.ToInt32(Math.Floor(Convert.ToDecimal(nCount / nModulo))))
                        {
                            nParentProg = Convert.ToInt32(Math.Floor(Convert.ToDecimal(nCount / nModulo)));

                            if (bSilent)
                            {
                                SetImportProgress(true,
                                        c_nPortsTrojanImageIndex + nParentProg,
                                        configieui.Properties.Resources.ImportingVulnerabilities);
                            }
                            else
                            {
                                backgroundWorker.ReportProgress(
                                    c_nPortsTrojanImageIndex + nParentProg,
                                    new StatusNotification(configieui.Properties.Resources.ImportingVulnerabilities));
                            }
                        }

                        // The first attempt uses drop-on-conflict mode with the node text as both
                        // source and target name. If a node's Tag is null, Tag.ToString() throws a
                        // NullReferenceException, which the catch at the end of the method turns
                        // into a false return.
                        lngRetVal = ImpexOne(
                            parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text,
                            parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Tag.ToString(),
                            parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text,
                            (int) resImpexOpsValues.resImpexImport,
                            (int) resImpexItemsValues.resImpexVulnerabilities,
                            (int)resImpexConflictModeValues.resImpexDropOnConflict);
                        // strRetMsgImpexOne is declared outside the loops and passed by reference,
                        // so it is rewritten by each result check. A false result ends the import
                        // without calling FinalizeImpex.
                        bRetVal = this.ImpexOneRetunMessage(lngRetVal, ref strRetMsgImpexOne);

                        if (bRetVal == false)
                        {
                            LANDETROLog.LogError(strRetMsgImpexOne);
                            return false;
                        }

                        // Here a conflict is recognised when either IDN_IMPEX_DROPED or
                        // IDN_IMPEX_ODROPED is set in the returned value.
                        if ((lngRetVal & DImportExportWizard.IDN_IMPEX_DROPED) != 0 || (lngRetVal & DImportExportWizard.IDN_IMPEX_ODROPED) != 0)
                        {
                            // With task 1 conflicts are not acted on, and the vulnerability stays
                            // as the first call left it.
                            if (task != 1)
                            {
                                // In silent mode no dialog is shown. SkipAll is set and
                                // KeepExisting is applied to every conflict.
                                if (bSilent)
                                {
                                    SkipAll = true;
                                    nActionType = ActionType.KeepExisting;
                                }

                                // The dialog message is the formatted AlreadyExistsVulnerability
                                // resource followed by the vulnerability name and a period. The
                                // answer and the skip-all flag carry over to later conflicts.
                                if (!SkipAll)
                                {
                                    string msg = string.Format(configieui.Properties.Resources.AlreadyExistsVulnerability,
                                        g_strBrandingShortName) + parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text + ".";
                                    string override_item = configieui.Properties.Resources.Override;
                                    nActionType = ShowConfirmation(this, msg, override_item,
                                        false, true, out SkipAll);
                                }

                                switch (nActionType)
                                {
                                    // AddNew repeats the import with skip-on-conflict mode. The
                                    // message string is reset first, and a failed result check
                                    // ends the import.
                                    case ActionType.AddNew:
                                        {
                                            lngRetVal = ImpexOne(parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text,
                                                parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Tag.ToString(),
                                                parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text,
                                                (int)resImpexOpsValues.resImpexImport,
                                                (int)resImpexItemsValues.resImpexVulnerabilities,
                                                (int)resImpexConflictModeValues.resImpexSkipOnConflict);
                                            strRetMsgImpexOne = "";
                                            bRetVal = this.ImpexOneRetunMessage(lngRetVal, ref strRetMsgImpexOne);

                                            if (bRetVal == false)
                                            {
                                                LANDETROLog.LogError(strRetMsgImpexOne);
                                                return false;
                                            }

                                            break;
                                        }
                                    case ActionType.KeepExisting:
                                        {
                                            break;
                                        }
                                    // Rename imports under the node text with "(1)" appended
                                    // directly, with no space, in rename-on-conflict mode; for
                                    // example, "Example" becomes "Example(1)".
                                    case ActionType.Rename:
                                        {
                                            lngRetVal = ImpexOne(parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text,
                                                parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Tag.ToString(),
                                                parentNodeVulnerabilitiesProfiles.Nodes[i].Nodes[j].Text + "(1)",
                                                (int)resImpexOpsValues.resImpexImport,
                                                (int)resImpexItemsValues.resImpexVulnerabilities,
                                                (int)resImpexConflictModeValues.resImpexRenameOnConflict);
                                            strRetMsgImpexOne = "";
                                            bRetVal = this.ImpexOneRetunMessage(lngRetVal, ref strRetMsgImpexOne);

                                            if (bRetVal == false)
                                            {
                                                LANDETROLog.LogError(strRetMsgImpexOne);
                                                return false;
                                            }

                                            break;
                                        }
                                    // Any other action, Merge included, makes no further call for
                                    // vulnerabilities.
                                    default:
                                        {
                                            break;
                                        }
                                }
                            }
                        }

                        // This logs the message from the latest result check for this node: the
                        // re-import's message after AddNew or Rename, otherwise the first call's
                        // message.
                        LANDETROLog.LogInfo(strRetMsgImpexOne);
                    }
                }

                // The session is closed once after all nodes. A non-zero code makes the method
                // return false.
                int res = FinalizeImpex((int)resImpexOpsValues.resImpexImport); 
                String strResultFin = this.ImpexFinalizeRetunMessage(res);
                LANDETROLog.LogInfo(strResultFin);

                if (res != 0)
                {
                    LANDETROLog.LogInfo("<<Error on ImpexFinalize" + strResultFin);
                    return false;
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("ImportVulnerabilities>>" + ex.Message);
                return false;
            }

            LANDETROLog.LogInfo("ImportVulnerabilities<<");
            return true;
        }

        /// <summary>
        /// Import Ports from a previously exported xml file
        /// </summary>
        /// <param name="strXMLFile"></param>
        /// <param name="task"></param>
        /// <param name="bSilent"></param>
        /// <returns></returns>
        private bool ImportPorts(String strXMLFile,
            int task,
            bool bSilent)
        {
            LANDETROLog.LogInfo("ImportPorts>>");

            try
            {
                // Create list of excepted ports
                List<string> exceptedPorts = new List<string>();
                // Same exceptions-file pattern again, here listing port names that are skipped
                // case-insensitively. A missing file excludes nothing.
                string portsExceptionsFile = Application.StartupPath + "\\Data\\Exceptions\\ports_exceptions_im.txt";

                if (File.Exists(portsExceptionsFile))
                {
                    StreamReader fileItem = File.OpenText(portsExceptionsFile);
                    string line = null;
                    while ((line = fileItem.ReadLine()) != null)
                    {
                        exceptedPorts.Add(line.ToLower());
                    }
                    fileItem.Close();
                }

                // SkipAll and nActionType persist across every port node, just as in the other two
                // imports.
                bool SkipAll = false;
                ActionType nActionType = ActionType.KeepExisting;
                string strOpsPath = this.GetOperationsProfilesPath();

                // The session must open successfully before any ImpexOne call. On a non-zero code
                // the method logs the message and returns false.
                int nRes = InitializeImpex(strOpsPath, strXMLFile,
                    (int)resImpexOpenModeValues.resImpexXmlReOpenForRead);
                string strResult = this.ImpexInitializeRetunMessage(nRes);

                LANDETROLog.LogInfo(strResult);

                if (nRes != 0)
                {
                    LANDETROLog.LogError("ImportPorts<<" + strResult);
                    return false;
                }

                bool bRetVal = false;
                long lngRetVal = 0;
                string strRetMsgImpexOne = "";

                // Port nodes sit three levels below the root: group, then subgroup, then the ports
                // themselves. Only the third level is checked and imported, and this method
                // reports no progress.
                for (int i = 0; i < parentNodePortsProfiles.Nodes.Count; i++)
                {
                    TreeNode nodeI = parentNodePortsProfiles.Nodes[i];

                    for (int j = 0; j < nodeI.Nodes.Count; j++)
                    {
                        TreeNode nodeJ = nodeI.Nodes[j];

                        for (int k = 0; k < nodeJ.Nodes.Count; k++)
                        {
                            TreeNode nodeK = nodeJ.Nodes[k];

                            if (!nodeK.Checked)
                            {
                                continue;
                            }

                            // A port whose lowercased text appears in the exceptions list is
                            // skipped even when it is checked.
                            if (exceptedPorts.Contains(nodeK.Text.ToLower()))
                            {
                                continue;
                            }

                            // The group argument is the port node's Tag converted to a string, and
                            // a null Tag throws into the catch below. Drop-on-conflict mode leaves
                            // existing ports untouched on the first attempt.
                            lngRetVal = ImpexOne(
                                nodeK.Text,
                                nodeK.Tag.ToString(),
                                nodeK.Text,
                                (int)resImpexOpsValues.resImpexImport,
                                (int)resImpexItemsValues.resImpexPorts,
                                (int)resImpexConflictModeValues.resImpexDropOnConflict);
                            // The shared message string is overwritten by each check. A false
                            // result ends the method without calling FinalizeImpex.
                            bRetVal = this.ImpexOneRetunMessage(lngRetVal, ref strRetMsgImpexOne);

                            if (bRetVal == false)
                            {
                                LANDETROLog.LogError(strRetMsgImpexOne);
                                return false;
                            }

                            // OPERATE ON DUPLICATE ELEMENTS
                            if ((lngRetVal & DImportExportWizard.IDN_IMPEX_DROPED) != 0 || (lngRetVal & DImportExportWizard.IDN_IMPEX_ODROPED) != 0)
                            {
                                // Duplicates are acted on only when task is not 1. When either
                                // drop flag is set and task is 1, the port stays as the first call
                                // left it.
                                if (task != 1)
                                {
                                    // Unlike the scanning-profile and vulnerability imports,
                                    // silent mode here chooses Merge. Silent runs therefore
                                    // re-import duplicate ports instead of keeping the existing
                                    // ones.
                                    if (bSilent)
                                    {
                                        SkipAll = true;
                                        nActionType = ActionType.Merge;
                                    }

                                    // The dialog is shown only while SkipAll is false. Its message
                                    // is the formatted AlreadyExistsPort resource followed by the
                                    // port text and a period.
                                    if (!SkipAll)
                                    {
                                        string msg = string.Format(configieui.Properties.Resources.AlreadyExistsPort, g_strBrandingShortName)
                                            + nodeK.Text + ".";
                                        string override_item = configieui.Properties.Resources.Override;
                                        nActionType = ShowConfirmation(this, msg, override_item,
                                            false, true, out SkipAll);
                                    }

                                    switch (nActionType)
                                    {
                                        // AddNew re-imports the port under the same name with
                                        // skip-on-conflict mode, and a failed result check ends
                                        // the import.
                                        case ActionType.AddNew:
                                            {
                                                lngRetVal = ImpexOne(nodeK.Text,
                                                    nodeK.Tag.ToString(),
                                                    nodeK.Text,
                                                    (int)resImpexOpsValues.resImpexImport,
                                                    (int)resImpexItemsValues.resImpexPorts,
                                                    (int)resImpexConflictModeValues.resImpexSkipOnConflict);

                                                strRetMsgImpexOne = "";

                                                if (this.ImpexOneRetunMessage(lngRetVal, ref strRetMsgImpexOne) == false)
                                                {
                                                    LANDETROLog.LogError(strRetMsgImpexOne);
                                                    return false;
                                                }

                                                break;
                                            }
                                        case ActionType.KeepExisting:
                                            {
                                                break;
                                            }
                                        // Merge re-imports the port under its unchanged name, but
                                        // in rename-on-conflict mode. How the clash is resolved is
                                        // left to ImpexOne.
                                        case ActionType.Merge:
                                            {
                                                lngRetVal = ImpexOne(nodeK.Text,
                                                    nodeK.Tag.ToString(),
                                                    nodeK.Text,
                                                    (int)resImpexOpsValues.resImpexImport,
                                                    (int)resImpexItemsValues.resImpexPorts,
                                                    (int)resImpexConflictModeValues.resImpexRenameOnConflict);

                                                strRetMsgImpexOne = "";

                                                if (this.ImpexOneRetunMessage(lngRetVal, ref strRetMsgImpexOne) == false)
                                                {
                                                    LANDETROLog.LogError(strRetMsgImpexOne);
                                                    return false;
                                                }

                                                break;
                                            }
                                        // Rename, and any action other than AddNew, KeepExisting
                                        // and Merge, makes no further call for ports.
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                }
                            }

                            // This logs the latest result message for the port: the re-import's
                            // message when one was made, otherwise the first call's.
                            LANDETROLog.LogInfo(strRetMsgImpexOne);
                        }
                    }
                }

                // FinalizeImpex closes the session. A non-zero code makes the import return false
                // even though every port call succeeded.
                int res = FinalizeImpex((int)resImpexOpsValues.resImpexImport);
                String strResultFin = this.ImpexFinalizeRetunMessage(res); 
                LANDETROLog.LogInfo(strResultFin);

                if (res != 0)
                {
                    LANDETROLog.LogInfo("<<Error on ImpexFinalize" + strResultFin);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a null Tag or from reading the exceptions file,
                // is logged and turned into a false return without closing the session.
                LANDETROLog.LogError("ImportPorts: " + ex.Message);
                return false;
            }

            LANDETROLog.LogInfo("ImportPorts<<");
            return true;
        }
        #endregion

        #region Filter Implementation
        // The following are the old MBSA representation for filter items.
        // This two methods try to incorporate the old MBSA filter  implementation
        // with the newer one.

        /// <summary>
        /// Take an old fliter item name and return a new implementation equivalent.
        /// </summary>
        /// <param name="strOldFilterItem"></param>
        /// <returns></returns>
        private String ConvertFilterItem(String strOldFilterItem)
        {
            // Each test is an exact, case-sensitive string comparison, and the first match
            // returns. An input must therefore match a literal character for character:
            // "insTCPPorts" gives "cxvgEditorRowTcpPorts", but "instcpports" falls through
            // unchanged.
            if (strOldFilterItem == "insTCPPorts")
            {
                return "cxvgEditorRowTcpPorts";
            }

            if (strOldFilterItem == "insUDPPOrts")
            {
                return "cxvgEditorRowUdpPorts";
            }

            if (strOldFilterItem == "insNetBios")
            {
                return "cxvgEditorRowNetbiosNames";
            }

            if (strOldFilterItem == "insComputer")
            {
                return "cxvgEditorRowComputers";
            }

            if (strOldFilterItem == "insShares")
            {
                return "cxvgEditorRowShares";
            }

            if (strOldFilterItem == "insGroups")
            {
                return "cxvgEditorRowGroups";
            }

            if (strOldFilterItem == "insSessions")
            {
                return "cxvgEditorRowSessions";
            }

            if (strOldFilterItem == "insUsers")
            {
                return "cxvgEditorRowUsers";
            }

            if (strOldFilterItem == "insServices")
            {
                return "cxvgEditorRowServices";
            }

            if (strOldFilterItem == "insNetworkDevices")
            {
                return "cxvgEditorRowNetworkDevices";
            }

            if (strOldFilterItem == "insProcesses")
            {
                return "cxvgEditorRowProcesses";
            }

            if (strOldFilterItem == "insLocalDrives")
            {
                return "cxvgEditorRowLocalDrives";
            }

            if (strOldFilterItem == "insRemoteTOD")
            {
                return "cxvgEditorRowRemoteTOD";
            }

            if (strOldFilterItem == "insPassword")
            {
                return "cxvgEditorRowPasswordPolicy";
            }

            if (strOldFilterItem == "insRegistry")
            {
                return "cxvgEditorRowRegistry";
            }

            if (strOldFilterItem == "insInstalled")
            {
                return "cxvgEditorRowInstalledPatches";
            }

            if (strOldFilterItem == "insSecurity")
            {
                return "cxvgEditorRowSecurityAuditPolicy";
            }

            if (strOldFilterItem == "insAlerts")
            {
                // insAlerts, like insPasscan further down, maps to an empty string.
                // GetFilterItemCategory puts an empty name in the defaults category, and
                // ImportFilter still passes it to set_ItemChecked.
                return "";
            }

            if (strOldFilterItem == "insSNMP")
            {
                return "cxvgEditorRowSnmp";
            }

            if (strOldFilterItem == "insDomains")
            {
                return "cxvgEditorRowTrustedDomains";
            }

            if (strOldFilterItem == "insHigh")
            {
                return "cxvgEditorRowHighSecurityVulnerabilities";
            }

            if (strOldFilterItem == "insMedium")
            {
                return "cxvgEditorRowMediumSecurityVulnerabilities";
            }

            if (strOldFilterItem == "insLow")
            {
                return "cxvgEditorRowLowSecurityVulnerabilities";
            }

            if (strOldFilterItem == "insInfo")
            {
                return "cxvgEditorRowInformation";
            }

            if (strOldFilterItem == "insBack")
            {
                return "cxvgEditorRowHighBackdoors";
            }

            if (strOldFilterItem == "insMissingsp")
            {
                return "cxvgEditorRowMissingServicePacks";
            }

            if (strOldFilterItem == "insMissingPatches")
            {
                return "cxvgEditorRowMissingPatches";
            }

            if (strOldFilterItem == "insPasscan")
            {
                return "";
            }

            // The High_, Medium_ and Low_ prefixes select the matching severity rows. Returned
            // names must match GetFilterItemCategory's lists exactly; for example, the High
            // miscellaneous row uses "Misc" while Medium and Low use "Miscellaneous", and both
            // methods agree on this.
            if (strOldFilterItem == "High_insCGI")
            {
                return "cxvgEditorRowHighCgiAbuses";
            }

            if (strOldFilterItem == "High_insDNSVul")
            {
                return "cxvgEditorRowHighDnsVulnerabilities";
            }

            if (strOldFilterItem == "High_insFTP")
            {
                return "cxvgEditorRowHighFtpVulnerabilities";
            }

            if (strOldFilterItem == "High_insMail")
            {
                return "cxvgEditorRowHighMailVulnerabilities";
            }

            if (strOldFilterItem == "High_insMiscellaneous")
            {
                return "cxvgEditorRowHighMiscVulnerabilities";
            }

            if (strOldFilterItem == "High_insReg")
            {
                return "cxvgEditorRowHighRegistryVulnerabilities";
            }

            if (strOldFilterItem == "High_insRPC")
            {
                return "cxvgEditorRowHighRpcVulnerabilities";
            }

            if (strOldFilterItem == "High_insService")
            {
                return "cxvgEditorRowHighServiceVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insCGI")
            {
                return "cxvgEditorRowMediumCgiAbuses";
            }

            if (strOldFilterItem == "Medium_insDNSVul")
            {
                return "cxvgEditorRowMediumDnsVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insFTP")
            {
                return "cxvgEditorRowMediumFtpVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insMail")
            {
                return "cxvgEditorRowMediumMailVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insMiscellaneous")
            {
                return "cxvgEditorRowMediumMiscellaneousVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insReg")
            {
                return "cxvgEditorRowMediumRegistryVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insRPC")
            {
                return "cxvgEditorRowMediumRpcVulnerabilities";
            }

            if (strOldFilterItem == "Medium_insService")
            {
                return "cxvgEditorRowMediumServiceVulnerabilities";
            }

            if (strOldFilterItem == "Low_insCGI")
            {
                return "cxvgEditorRowLowCgiAbuses";
            }

            if (strOldFilterItem == "Low_insDNSVul")
            {
                return "cxvgEditorRowLowDnsVulnerabilities";
            }

            if (strOldFilterItem == "Low_insFTP")
            {
                return "cxvgEditorRowLowFtpVulnerabilities";
            }

            if (strOldFilterItem == "Low_insMail")
            {
                return "cxvgEditorRowLowMailVulnerabilities";
            }

            if (strOldFilterItem == "Low_insMiscellaneous")
            {
                return "cxvgEditorRowLowMiscellaneousVulnerabilities";
            }

            if (strOldFilterItem == "Low_insReg")
            {
                return "cxvgEditorRowLowRegistryVulnerabilities";
            }

            if (strOldFilterItem == "Low_insRPC")
            {
                return "cxvgEditorRowLowRpcVulnerabilities";
            }

            if (strOldFilterItem == "Low_insService")
            {
                return "cxvgEditorRowLowServiceVulnerabilities";
            }

            // The header-table flag converts to a row that GetFilterItemCategory places in the
            // defaults category, not in compliance or vulnerabilities.
            if (strOldFilterItem == "insShowTableHeader")
            {
                return "cxvgEditorRowShowHeaderTable";
            }

            if (strOldFilterItem == "High_insBlacklistedUSB")
            {
                return "cxvgEditorRowHighBlacklistedUsbDevices";
            }

            if (strOldFilterItem == "High_insBlacklistedWireless")
            {
                return "cxvgEditorRowHighBlacklistedNetworkDevices";
            }

            if (strOldFilterItem == "insUsbDevices")
            {
                return "cxvgEditorRowUsbDevices";
            }

            if (strOldFilterItem == "insNetworkPhysical")
            {
                return "cxvgEditorRowPhysical";
            }

            if (strOldFilterItem == "insNetworkSoftwareEnumerated")
            {
                return "cxvgEditorRowSoftwareEnumerated";
            }

            if (strOldFilterItem == "insNetworkVirtual")
            {
                return "cxvgEditorRowVirtual";
            }

            if (strOldFilterItem == "insNetworkWireless")
            {
                return "cxvgEditorRowWireless";
            }

            if (strOldFilterItem == "insUsersLoggedIn")
            {
                return "cxvgEditorRowLoggedOnUsers";
            }

            // Names without a mapping, including names already in the new form, come back
            // unchanged. Because no output equals any matched input, converting a name twice gives
            // the same result as converting it once.
            return strOldFilterItem;
        }

        /// <summary>
        /// Get filter item category from new filter item.
        /// </summary>
        /// <param name="strItemName"></param>
        /// <returns></returns>
        private int GetFilterItemCategory(String strItemName)
        {
            // Classification is an exact, case-sensitive match against three fixed lists, checked
            // in order: defaults, then vulnerabilities, then compliance. The returned value is the
            // resFiltersCategories member cast to int.
            if (strItemName == "cxvgEditorRowShowHeaderTable"
                || strItemName == "cxvgEditorRowVulnLevel"
                || strItemName == "cxvgEditorRowAutoRemediateDeployments"
                || strItemName == "cxvgEditorRowScanErrors"
                )
            {
                return (int)resFiltersCategories.resfcDefaults;
            }
            else
            if (strItemName == "cxvgEditorRowMissingServicePacks"
                || strItemName == "cxvgEditorRowMissingPatches"
                || strItemName == "cxvgEditorRowCriticalMissingPatches"
                || strItemName == "cxvgEditorRowHighMissingPatches"
                || strItemName == "cxvgEditorRowModerateMissingPatches"
                || strItemName == "cxvgEditorRowLowMissingPatches"
                || strItemName == "cxvgEditorRowHighSecurityVulnerabilities"
                || strItemName == "cxvgEditorRowHighBackdoors"
                || strItemName == "cxvgEditorRowHighDnsVulnerabilities"
                || strItemName == "cxvgEditorRowHighFtpVulnerabilities"
                || strItemName == "cxvgEditorRowHighMailVulnerabilities"
                || strItemName == "cxvgEditorRowHighMiscVulnerabilities"
                || strItemName == "cxvgEditorRowHighRegistryVulnerabilities"
                || strItemName == "cxvgEditorRowHighRootkitVulnerabilities"
                || strItemName == "cxvgEditorRowHighRpcVulnerabilities"
                || strItemName == "cxvgEditorRowHighServiceVulnerabilities"
                || strItemName == "cxvgEditorRowHighSoftwareVulnerabilities"
                || strItemName == "cxvgEditorRowHighWebVulnerabilities"
                || strItemName == "cxvgEditorRowHighUnauthorizedApplications"
                || strItemName == "cxvgEditorRowHighSecProdsAlerts"
                || strItemName == "cxvgEditorRowHighBlacklistedUsbDevices"
                || strItemName == "cxvgEditorRowHighBlacklistedNetworkDevices"
                || strItemName == "cxvgEditorRowMediumSecurityVulnerabilities"
                || strItemName == "cxvgEditorRowMediumDnsVulnerabilities"
                || strItemName == "cxvgEditorRowMediumFtpVulnerabilities"
                || strItemName == "cxvgEditorRowMediumMailVulnerabilities"
                || strItemName == "cxvgEditorRowMediumMiscellaneousVulnerabilities"
                || strItemName == "cxvgEditorRowMediumRegistryVulnerabilities"
                || strItemName == "cxvgEditorRowMediumRootkitVulnerabilities"
                || strItemName == "cxvgEditorRowMediumRpcVulnerabilities"
                || strItemName == "cxvgEditorRowMediumServiceVulnerabilities"
                || strItemName == "cxvgEditorRowMediumSoftwareVulnerabilities"
                || strItemName == "cxvgEditorRowMediumWebVulnerabilities"
                || strItemName == "cxvgEditorRowLowSecurityVulnerabilities"
                || strItemName == "cxvgEditorRowLowDnsVulnerabilities"
                || strItemName == "cxvgEditorRowLowFtpVulnerabilities"
                || strItemName == "cxvgEditorRowLowMailVulnerabilities"
                || strItemName == "cxvgEditorRowLowMiscellaneousVulnerabilities"
                || strItemName == "cxvgEditorRowLowRegistryVulnerabilities"
                || strItemName == "cxvgEditorRowLowRootkitVulnerabilities"
                || strItemName == "cxvgEditorRowLowRpcVulnerabilities"
                || strItemName == "cxvgEditorRowLowServiceVulnerabilities"
                || strItemName == "cxvgEditorRowLowSoftwareVulnerabilities"
                || strItemName == "cxvgEditorRowLowWebVulnerabilities"
                || strItemName == "cxvgEditorRowInformation"

                )
            {
                // Every severity row, whether a missing-patch, backdoor, rootkit, software or web
                // row, and the information row lands here; for example, "insHigh" converts to
                // "cxvgEditorRowHighSecurityVulnerabilities" and returns resfcVulnerabilities.
                return (int)resFiltersCategories.resfcVulnerabilities;
            }
            else
            if (strItemName == "cxvgEditorRowInstalledPatches"
                || strItemName == "cxvgEditorRowPortsCategory"
                || strItemName == "cxvgEditorRowTcpPorts"
                || strItemName == "cxvgEditorRowUdpPorts"
                || strItemName == "cxvgEditorRowHardwareCategory"
                || strItemName == "cxvgEditorRowUsbDevices"
                || strItemName == "cxvgEditorRowNetworkDevices"
                || strItemName == "cxvgEditorRowPhysical"
                || strItemName == "cxvgEditorRowVirtual"
                || strItemName == "cxvgEditorRowWireless"
                || strItemName == "cxvgEditorRowSoftwareEnumerated"
                || strItemName == "cxvgEditorRowLocalDrives"
                || strItemName == "cxvgEditorRowProcessors"
                || strItemName == "cxvgEditorRowMotherboard"
                || strItemName == "cxvgEditorRowMemory"
                || strItemName == "cxvgEditorRowStorageDevices"
                || strItemName == "cxvgEditorRowDisplayAdapters"
                || strItemName == "cxvgEditorRowOtherDevices"
                || strItemName == "cxvgEditorRowSoftwareCategory"
                || strItemName == "cxvgEditorRowAppsInstalled"
                || strItemName == "cxvgEditorRowOSDataCategory"
                || strItemName == "cxvgEditorRowComputers"
                || strItemName == "cxvgEditorRowNetbiosNames"
                || strItemName == "cxvgEditorRowGroups"
                || strItemName == "cxvgEditorRowUsers"
                || strItemName == "cxvgEditorRowLoggedOnUsers"
                || strItemName == "cxvgEditorRowTrustedDomains"
                || strItemName == "cxvgEditorRowSessions"
                || strItemName == "cxvgEditorRowShares"
                || strItemName == "cxvgEditorRowServices"
                || strItemName == "cxvgEditorRowProcesses"
                || strItemName == "cxvgEditorRowRemoteTOD"
                || strItemName == "cxvgEditorRowPasswordPolicy"
                || strItemName == "cxvgEditorRowSecurityAuditPolicy"
                || strItemName == "cxvgEditorRowRegistry"
                || strItemName == "cxvgEditorRowSnmp"
                )
            {
                // Inventory rows such as ports, hardware, software and operating-system data
                // return the compliance category; for example, "insTCPPorts" converts to
                // "cxvgEditorRowTcpPorts" and lands here.
                return (int)resFiltersCategories.resfcCompliance;
            }

            // Any name found in none of the lists, including an empty string or an unconverted old
            // name, falls back to the defaults category. For example, "insAlerts" converts to ""
            // and ends up here.
            return (int)resFiltersCategories.resfcDefaults;
        }

        /// <summary>
        /// Imports an existing filter to the current filters production file.
        /// </summary>
        /// <param name="fltFile">
        /// COM Object: filters conection object defined in the filter file (The
        /// filter to be imported).
        /// </param>
        /// <param name="fltDatabase">
        /// COM Object: filters conection object defined in the current filters
        /// production file (The destination of the imported filter).
        /// </param>
        /// <param name="strFilterName">
        /// The name of the filter to import in the filters file.
        /// </param>
        /// <param name="strNewFilterName">
        /// The name of the new imported filter when it exists in the filters
        /// production file.
        /// </param>
        /// <param name="categoryList">
        /// reference to a categories list of already imported items.
        /// </param>
        private void ImportFilter(CRMIMODULELib.FiltersConfig fltFile,
            CRMIMODULELib.FiltersConfig fltDatabase,
            string strFilterName,
            string strNewFilterName,
            ref List<int> categoryList)
        {
            int nConflictMode;
            string strItemName = "";
            // This positions the source connection on the named filter. Every Cur… property read
            // from fltFile afterwards refers to that filter and its current query.
            fltFile.MoveToFilter(strFilterName, out nConflictMode);

            // AddFilter makes a new filter current on the destination, and the name and
            // description set next apply to it, so it has to come first. strNewFilterName can
            // differ from strFilterName when the caller has resolved a name clash.
            fltDatabase.AddFilter();
            fltDatabase.CurFilterName = strNewFilterName;
            fltDatabase.CurFilterDescription = fltFile.CurFilterDescription;

            // Import queries
            string strQueryName = "";
            // Queries are copied one by one. MoveFirstQuery and MoveNextQuery return null once no
            // query remains, and for each query AddQuery creates a destination query that receives
            // the source's condition, name, operator, string condition and value.
            strQueryName = fltFile.MoveFirstQuery();
            while (strQueryName != null)
            {
                fltDatabase.AddQuery();
                fltDatabase.CurQueryCondition = fltFile.CurQueryCondition;
                fltDatabase.CurQueryName = fltFile.CurQueryName;
                fltDatabase.CurQueryOperator = fltFile.CurQueryOperator;
                fltDatabase.CurQueryStringCondition = fltFile.CurQueryStringCondition;
                fltDatabase.CurQueryValue = fltFile.CurQueryValue;

                strQueryName = fltFile.MoveNextQuery();
            }

            // import Items
            fltFile.MoveFirstReportItem(out strItemName);
            // Report items are walked until the out name comes back null. Each old name is
            // converted, its category is recorded once in categoryList, and the converted item is
            // marked checked in the destination filter.
            while (strItemName != null)
            {
                // Find each item category
                int nCategory = GetFilterItemCategory(ConvertFilterItem(strItemName));
                // categoryList belongs to the caller and is only ever appended to. If the caller
                // reuses the same list, categories from earlier calls also count when the category
                // is chosen below.
                if (!categoryList.Contains(nCategory))
                {
                    categoryList.Add(nCategory);
                }

                // Convert the item and add it to the new filter.
                strItemName = ConvertFilterItem(strItemName);
                // The converted name replaces the old one before set_ItemChecked, which marks the
                // item with the value 1. The next MoveNextReportItem then overwrites strItemName
                // with the next old name.
                fltDatabase.set_ItemChecked(strItemName, 1);
                fltFile.MoveNextReportItem(out strItemName);
            }

            // try to get a category otherwise more than one category is needed.
            if (fltFile.CurFilterCategory != (int)resFiltersCategories.resfcDefaults)
            {
                // A non-default category stored on the source filter takes priority and is copied
                // as it stands, whatever categories its items belong to.
                fltDatabase.CurFilterCategory = fltFile.CurFilterCategory;
            }
            else
            if (categoryList.Count > 1)
            {
                // When the source category is defaults and the items span more than one category,
                // the filter stays in defaults. For example, items insTCPPorts (compliance) and
                // insHigh (vulnerabilities) give two entries and therefore defaults.
                fltDatabase.CurFilterCategory = (int)resFiltersCategories.resfcDefaults;
            }
            else
            {
                // With exactly one category collected, the filter takes that category; for
                // example, a filter holding only insUsers becomes compliance. If the list is empty
                // because the filter had no items and the caller passed an empty list, indexing
                // [0] throws ArgumentOutOfRangeException to the caller.
                fltDatabase.CurFilterCategory = categoryList[0];
            }

            // Save the new filter.
            fltDatabase.SaveUpdates();
        }

        /// <summary>
        /// Check a filter already exists in the filters production file.
        /// </summary>
        /// <param name="fltDatabase">
        /// COM Object: already connected object to the filters production file.
        /// </param>
        /// <param name="strCheckFilter">
        /// the name of the filter to check
        /// </param>
        /// <returns>
        /// The stored name of the filter if it already exists in the filters
        /// production file; otherwise the name that was checked.
        /// </returns>
        private String CheckFilter(CRMIMODULELib.FiltersConfig fltDatabase,
            String strCheckFilter)
        {
            string strItem = "";
            // This walks every filter on the destination connection from the first.
            // MoveToFirstFilter and MoveNextFilter write the current name into strItem, and a null
            // or empty name ends the walk.
            fltDatabase.MoveToFirstFilter(ref strItem);
            while (strItem != null && strItem != "")
            {
                // Both sides are lowercased, so names that differ only in case count as the same
                // filter. The stored spelling is returned; for example, checking "weekly scan"
                // against a stored "Weekly Scan" returns "Weekly Scan".
                if (strItem.ToLower() == strCheckFilter.ToLower())
                {
                    return strItem;
                }

                fltDatabase.MoveNextFilter(ref strItem); 
            }

            // With no match the checked name is returned unchanged. When a stored name matches
            // with identical case, the result also equals the input, so the return value alone
            // does not show whether the filter exists.
            return strCheckFilter;
        }
        #endregion
    }
}
