/*
 * Copies settings between the live configuration, which is read through COM config objects on
 * default storage, and configuration files on disk. Each export method creates a reader on default
 * storage and a second instance that UseAlternateStorage points at the destination file, copies
 * values field by field, then commits them. User names, passwords and Data1–Data4 values go into a
 * separate password store file opened with DtaStorageKey, and only the ids it returns are
 * recorded. ImportUpdateSettings copies in the other direction. Failures are logged through
 * LANDETROLog and reported as a false result, not thrown.
 */
using System;
using System.Windows.Forms;

using NorveRio;
using CRMIMODULELib;

using System.Threading;
using System.ServiceProcess;

namespace configieui
{
    public partial class DImportExportWizard : Form
    {
        /// <summary>
        /// Key passed both when opening an alternate password store and when connecting or saving
        /// it; every export and import of the credential file uses this same value.
        /// </summary>
        private const string DtaStorageKey = "<PASSWORD_STORAGE_KEY>";

        /// <summary>
        /// Copies the mail and result-storage settings into the file at strFileDest. The mail user
        /// and password go into the password store at strDtaFile, and an "AlertingOptions" category
        /// holding their ids is appended to lstUPList. An exception returns false. Any step
        /// finished before the throw stays done; for example, the password store can already be
        /// saved while the config file is not.
        /// </summary>
        private bool ExportAlertingOptions(string strFileDest,
            string strDtaFile, ref UserPasswordStorage lstUPList)
        {
            bool blnResult = true;
            try
            {

                // pScanConfig is never redirected, so it reads the live settings. pExScanConfig is
                // pointed at strFileDest before any value is written to it.
                ScheduleScanConfig pScanConfig = new ScheduleScanConfigClass();
                ScheduleScanConfig pExScanConfig = new ScheduleScanConfigClass();
                UserPasswordStorageItem itemUP = new UserPasswordStorageItem();
                pExScanConfig.UseAlternateStorage(strFileDest);

                pExScanConfig.MailTo = pScanConfig.MailTo;
                pExScanConfig.MailCc = pScanConfig.MailCc;
                pExScanConfig.MailFrom = pScanConfig.MailFrom;
                pExScanConfig.MailPort = pScanConfig.MailPort;
                pExScanConfig.MailServer = pScanConfig.MailServer;
                pExScanConfig.MailAuthentication = pScanConfig.MailAuthentication;
                pExScanConfig.MailWinStartup = pScanConfig.MailWinStartup;
                pExScanConfig.SaveResults = pScanConfig.SaveResults;
                pExScanConfig.MaxCountSaved = pScanConfig.MaxCountSaved;
                pExScanConfig.HtmlStorageDirectory = pScanConfig.HtmlStorageDirectory;
                pExScanConfig.StorageDirectory = pScanConfig.StorageDirectory;

                // The mail credentials are not copied into the exported scan config. They are
                // stored in the password store below, and only their ids travel in lstUPList.
                string strUser = pScanConfig.MailUser;
                string strPass = pScanConfig.MailPassword;
                PasswordStorageConfig pDTA = new PasswordStorageConfigClass();
                // The store is pointed at strDtaFile before Connect, so the connection and the
                // later Add calls work on that file. The same key is used for opening, connecting
                // and saving.
                pDTA.UseAlternateStorage(strDtaFile, DtaStorageKey);
                pDTA.Connect(DtaStorageKey);
                string strPassId = "";
                // Add returns an id for each stored value. The password is added before the user,
                // but each id has its own variable, so the order does not swap UserName and
                // Password.
                pDTA.Add(strPass, out strPassId);
                string strUserId = "";
                pDTA.Add(strUser, out strUserId);
                // Commits both new entries to strDtaFile before the ids are handed to lstUPList.
                pDTA.SaveUpdates(DtaStorageKey);

                itemUP = new UserPasswordStorageItem();
                itemUP.Category = "AlertingOptions";
                itemUP.UserName = strUserId;
                itemUP.Password = strPassId;
                UserPasswordStorageCategory cat = new UserPasswordStorageCategory();
                cat.Category = "AlertingOptions";
                cat.Items.Add(itemUP);
                // lstUPList is only appended to. Each call adds a new category, so calling this
                // twice leaves two "AlertingOptions" categories, each with its own pair of ids.
                lstUPList.Items.Add(cat);

                // The destination scan config is committed last, after the password store has been
                // saved.
                pExScanConfig.SaveUpdates();
            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ExportAlertingOptions>>" + e.Message);
                blnResult = false;
            }

            return blnResult;
        }


        /// <summary>
        /// For each checked child of ScheduleScan, whose Tag holds the live scan id, this creates a
        /// new computer entry in strFileDest. It copies that scan's computer values, data values,
        /// deployment options and recurrence into the entry. Data1–Data4 go to the password store
        /// and only their ids are set on the entry. It also rebuilds ConfigNodeScheduledScans with
        /// one child per exported scan.
        /// </summary>
        private bool ExportScheduledScans(TreeNode ScheduleScan,
            string strFileDest, string strDtaFile, ref UserPasswordStorage lstUPList)
        {
            bool blnResult = true;
            try
            {
                ScheduleScanConfig pScanConfig = new ScheduleScanConfigClass();
                ScheduleScanConfig pExScanConfig = new ScheduleScanConfigClass();
                // The form field is replaced on every call, so nodes from an earlier export are
                // dropped. Visible is set to true only inside the loop, which means only when at
                // least one child is checked.
                ConfigNodeScheduledScans = new ConfigNode();
                ConfigNodeScheduledScans.Name = ScheduleScan.Text;
                ConfigNodeScheduledScans.ImageIndex = ScheduleScan.ImageIndex;
                string strGuid = "";
                uint nId = 0;
                // Positions the source enumeration at its first entry. The strGuid and nId it
                // returns are overwritten in the loop for each checked node.
                pScanConfig.GetFirst(out strGuid, out nId);
                pExScanConfig.UseAlternateStorage(strFileDest);

                UserPasswordStorageCategory cat = new UserPasswordStorageCategory();
                cat.Category = "Scheduled Scans";

                // A single connection to the password store serves every scan in the loop. Its
                // additions are saved once, after the loop.
                PasswordStorageConfig pDTA = new PasswordStorageConfigClass();
                pDTA.UseAlternateStorage(strDtaFile, DtaStorageKey);
                pDTA.Connect(DtaStorageKey);

                // Only direct children are visited. If none are checked, the destination file and
                // password store are still saved with nothing new in them.
                for (int i = 0; i < ScheduleScan.Nodes.Count; i++)
                {
                    //export only ones checked
                    if (ScheduleScan.Nodes[i].Checked)
                    {
                        // Tag must hold a decimal unsigned integer as text; for example, "12"
                        // becomes 12. A null Tag, non-numeric text or a negative number throws,
                        // and the catch below then ends the whole export with false. Scans already
                        // saved by the SaveUpdates calls inside the loop stay in the file.
                        nId = Convert.ToUInt32(ScheduleScan.Nodes[i].Tag.ToString());

                        // Makes nId the current source entry before its values are read.
                        pScanConfig.MoveToId(nId, out strGuid);
                        uint pIdOut = 0;
                        string strOut = "";

                        // AddComputer creates the destination entry named after the node text and
                        // returns its new id. Every write below uses pIdOut, not nId, and n.Tag
                        // records pIdOut.
                        pExScanConfig.AddComputer(ScheduleScan.Nodes[i].Text, out pIdOut);
                        pExScanConfig.MoveToId(pIdOut, out strOut);

                        // strPropValue is passed by ref and reused for each property. If a getter
                        // leaves it unassigned, the previous property's value is what the next
                        // setter writes.
                        string strPropValue = "";
                        pScanConfig.GetComputerValue(nId, "enabled", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "enabled", strPropValue);
                        pScanConfig.GetComputerValue(nId, "autodeploy_patches", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "autodeploy_patches", strPropValue);
                        pScanConfig.GetComputerValue(nId, "autodeploy_SP", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "autodeploy_SP", strPropValue);
                        pScanConfig.GetComputerValue(nId, "autouninstall_applications", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "autouninstall_applications", strPropValue);
                        pScanConfig.GetComputerValue(nId, "profile", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "profile", strPropValue);
                        pScanConfig.GetComputerValue(nId, "logontype", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "logontype", strPropValue);
                        pScanConfig.GetComputerValue(nId, "computer_profiles_enabled", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "computer_profiles_enabled", strPropValue);
                        pScanConfig.GetComputerValue(nId, "scan_all", ref strPropValue);
                        pExScanConfig.SetComputerValue(pIdOut, "scan_all", strPropValue);
                        
                        // Dates are copied as stored strings, so the exported Last_scan and
                        // Next_scan match the live ones exactly.
                        pScanConfig.GetDataValue(nId, "Last_scan", "date", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "Last_scan", "date", strPropValue);
                        
                        pScanConfig.GetDataValue(nId, "Next_scan", "date", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "Next_scan", "date", strPropValue);

                        pScanConfig.GetDataValue(nId, "LastCheck", "date", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "LastCheck", "date", strPropValue);
                        
                        pScanConfig.GetDataValue(nId, "Forced_scan", "value", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "Forced_scan", "value", strPropValue);
                        
                        pScanConfig.GetDataValue(nId, "Interval", "time", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "Interval", "time", strPropValue);
                        
                        pScanConfig.GetDataValue(nId, "Interval", "runOnce", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "Interval", "runOnce", strPropValue);
                        
                        pScanConfig.GetDataValue(nId, "Description", "text", out strPropValue);
                        pExScanConfig.SetDataValue(pIdOut, "Description", "text", strPropValue);
                        
                        // Deployment options are copied one name at a time as strings. A name
                        // missing from this list is not exported.
                        pScanConfig.GetDeploymentOption(nId, "WarnUser", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "WarnUser", strPropValue);

                        pScanConfig.GetDeploymentOption(nId, "StopServices", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "StopServices", strPropValue);
                        
                        pScanConfig.GetDeploymentOption(nId, "ServicesList", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "ServicesList", strPropValue);

                        pScanConfig.GetDeploymentOption(nId, "CustomShare", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "CustomShare", strPropValue);
                        
                        pScanConfig.GetDeploymentOption(nId, "RebootAndShutdown", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "RebootAndShutdown", strPropValue);

                        pScanConfig.GetDeploymentOption(nId, "DeleteFiles", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "DeleteFiles", strPropValue);
                        
                        pScanConfig.GetDeploymentOption(nId, "ThreadCount", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "ThreadCount", strPropValue);
                        
                        pScanConfig.GetDeploymentOption(nId, "Timeout", out strPropValue);
                        pExScanConfig.SetDeploymentOption(pIdOut, "Timeout", strPropValue);

                        string strUser = "";
                        pScanConfig.GetDeploymentOption(nId, "guid3", out strUser);
                        string strPass = "";
                        pScanConfig.GetDeploymentOption(nId, "guid4", out strPass);


                        // One day variable is reused for the recurrence type, the weekly mask and
                        // the daily, monthly exact and monthly ordinal recurrences, each read fully
                        // before it is written.
                        int intDay = 0;
                        int intMonth = 0;
                        int intOrdDay = 0;
                        string strWeek = "";
                        // The recurrence type is copied, and then every recurrence form is copied
                        // regardless of that type. As a result, the settings of inactive forms are
                        // carried across too.
                        pScanConfig.GetRecurrenceType(nId, out intDay);
                        pExScanConfig.SetRecurrenceType(pIdOut, intDay);
                        pScanConfig.GetWeeklyRecurrence(nId, out intDay, out strWeek);
                        pExScanConfig.SetWeeklyRecurrence(pIdOut, intDay, strWeek);
                        pScanConfig.GetDailyRecurrencePeriodDay(nId, out intDay);
                        pExScanConfig.SetDailyRecurrencePeriodDay(pIdOut, intDay);

                        pScanConfig.GetMonthlyRecurrenceExactDay(nId, out intDay, out intMonth);
                        pExScanConfig.SetMonthlyRecurrenceExactDay(pIdOut, intDay, intMonth);

                        pScanConfig.GetMonthlyRecurrenceOrdinalDay(nId, out intDay, out intMonth, out intOrdDay);
                        pExScanConfig.SetMonthlyRecurrenceOrdinalDay(pIdOut, intDay, intMonth, intOrdDay);


                        // Data1 and Data2 take an empty first argument and are filled by ref,
                        // while Data3 and Data4 use out. Each value has its own variable, so the
                        // read order 1, 3, 4, 2 does not matter.
                        string strOut1 = "";
                        pScanConfig.GetData1("", nId, ref strOut1);
                        string strOut3 = "";
                        pScanConfig.GetData3(nId, out strOut3);
                        string strOut4 = "";
                        pScanConfig.GetData4(nId, out strOut4);
                        string strOut2 = "";
                        pScanConfig.GetData2("", nId, ref strOut2);

                        string strData1Id = "";
                        string strData2Id = "";
                        string strData3Id = "";
                        string strData4Id = "";
                        // Each of the four values goes into the password store. Only the returned
                        // ids are set on the destination entry, so the exported scan config holds
                        // ids rather than values.
                        pDTA.Add(strOut1, out strData1Id);
                        pDTA.Add(strOut2, out strData2Id);
                        pExScanConfig.SetData1Id(pIdOut, strData1Id);
                        // Each SaveUpdates commits the destination file right away. Scans finished
                        // before a later exception therefore remain in strFileDest.
                        pExScanConfig.SaveUpdates();
                        pExScanConfig.SetData2Id(pIdOut, strData2Id);
                        pExScanConfig.SaveUpdates();


                        pDTA.Add(strOut3, out strData3Id);
                        pDTA.Add(strOut4, out strData4Id);
                        pExScanConfig.SetData3(pIdOut, strData3Id);
                        pExScanConfig.SaveUpdates();
                        pExScanConfig.SetData4(pIdOut, strData4Id);
                        pExScanConfig.SaveUpdates();

                        // The tree child mirrors the exported scan. Its Tag is the new destination
                        // id as text; for example, if AddComputer returned 1, Tag is "1".
                        ConfigNode n = new ConfigNode();
                        n.Name = ScheduleScan.Nodes[i].Text;
                        n.ImageIndex = ScheduleScan.Nodes[i].ImageIndex;
                        n.Visible = true;
                        n.Category = "Schedule Scans";
                        n.Tag = pIdOut.ToString();

                        ConfigNodeScheduledScans.Children.Add(n);
                        ConfigNodeScheduledScans.Visible = true;
                    }
                }

                // Password store entries added in the loop reach strDtaFile only here, after every
                // checked scan has been processed.
                pDTA.SaveUpdates(DtaStorageKey);
                pExScanConfig.SaveUpdates();
            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ExportScheduledScans>>" + e.Message);
                blnResult = false;
            }


            return blnResult;
        }


        /// <summary>
        /// Copies the four result-output flags exactly as GetProperty returns them and commits the
        /// destination file once.
        /// </summary>
        private bool ExportScheduleScanOptions(string strFileDest)
        {
            bool blnResult = true;
            try
            {
                ScheduleScanConfig pScanConfig = new ScheduleScanConfigClass();
                ScheduleScanConfig pExScanConfig = new ScheduleScanConfigClass();
                pExScanConfig.UseAlternateStorage(strFileDest);

                pExScanConfig.SetProperty("SaveToXml",
                    pScanConfig.GetProperty("SaveToXml"));
                pExScanConfig.SetProperty("SaveToHtml",
                    pScanConfig.GetProperty("SaveToHtml"));
                pExScanConfig.SetProperty("SendFullScanResults",
                    pScanConfig.GetProperty("SendFullScanResults"));
                pExScanConfig.SetProperty("SendResultsComparison",
                    pScanConfig.GetProperty("SendResultsComparison"));

                pExScanConfig.SaveUpdates();
            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ExportScheduleScanOptions>>" + e.Message);
                blnResult = false;
            }

            return blnResult;
        }

        /// <summary>
        /// Walks the live auto-uninstall application list with a cursor and adds each application,
        /// with its version, publisher and validation status, to the configuration at strFileDest.
        /// An empty list still saves the destination. On exception the method returns false before
        /// the exit log line is written.
        /// </summary>
        private bool ExportApplicationAutoUninstall(string strFileDest)
        {
            LANDETROLog.LogInfo("ExportApplicationAutoUninstall>>");
            bool blnResult = true;
            try
            {
                AutoremediationConfig pAutoConfig = new AutoremediationConfigClass();
                AutoremediationConfig pExAutoConfig = new AutoremediationConfigClass();
                pExAutoConfig.UseAlternateStorage(strFileDest);

                string strOut = "";
                pAutoConfig.GetFirstApplication(out strOut);
                // The loop ends when the name comes back null or empty. A first empty name means
                // no applications are added.
                while (strOut != null && strOut != "")
                {
                    string strVer = "";
                    string strPub = "";
                    int pnValStatus = 0;
                    // These getters take no application argument and read whatever entry the
                    // cursor is on. They must run before GetNextApplication moves the cursor.
                    pAutoConfig.GetCurrentApplicationVersion(out strVer);
                    pAutoConfig.GetCurrentApplicationPublisher(out strPub);
                    pAutoConfig.GetValidationStatus(out pnValStatus);

                    pExAutoConfig.AddApplication(strOut, strVer, strPub, pnValStatus);
                    pAutoConfig.GetNextApplication(out strOut);
                }

                // Autoremediation configs are committed with SaveConfig, while the scan and
                // database configs use SaveUpdates.
                pExAutoConfig.SaveConfig();
            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ExportScheduleScanOptions>>" + e.Message);
                return false;
            }
            LANDETROLog.LogInfo("ExportApplicationAutoUninstall<<");
            return blnResult;
        }

        /// <summary>
        /// Copies three patch-approval flags, then every patch in the live auto-uninstall patch
        /// list, into the configuration at strFileDest. On exception it returns false without the
        /// exit log line.
        /// </summary>
        private bool ExportPatchesAutoUninstall(string strFileDest)
        {
            LANDETROLog.LogInfo("ExportPatchesAutoUninstall>>");
            bool blnResult = true;
            try
            {
                AutoremediationConfig pAutoConfig = new AutoremediationConfigClass();
                AutoremediationConfig pExAutoConfig = new AutoremediationConfigClass();
                pExAutoConfig.UseAlternateStorage(strFileDest);

                string strOut = "";
                pAutoConfig.GetProperty("EmailOnNewPatches", out strOut);
                pExAutoConfig.SetProperty("EmailOnNewPatches", strOut);
                pAutoConfig.GetProperty("AutoApprovePatches", out strOut);
                pExAutoConfig.SetProperty("AutoApprovePatches", strOut);
                pAutoConfig.GetProperty("AutoApproveServicePacks", out strOut);
                pExAutoConfig.SetProperty("AutoApproveServicePacks", strOut);

                strOut = "";
                pAutoConfig.GetFirstPatch(out strOut);
                // Each patch string is added as returned. Enumeration stops at a null or empty
                // value, so an empty list adds nothing.
                while (strOut != null && strOut != "")
                {
                    pExAutoConfig.AddPatch(strOut);
                    pAutoConfig.GetNextPatch(out strOut);
                }

                pExAutoConfig.SaveConfig();
            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ExportPatchesAutoUninstall>>" + e.Message);
                return false;
            }
            LANDETROLog.LogInfo("ExportPatchesAutoUninstall<<");
            return blnResult;
        }

        /// <summary>
        /// Copies the database connection fields and the compaction and retention properties into
        /// strFileDest. The database user and password go into the password store at strDtaFile,
        /// and a "Database" category with their ids is appended to lstUPList. The method returns
        /// true only when no exception occurs.
        /// </summary>
        private bool ExportDBBackend(string strFileDest, string strDtaFile,
            ref UserPasswordStorage lstUPList)
        {
            try
            {
                DbConfig pDbConfig = new DbConfigClass();
                DbConfig pEpDbConfig = new DbConfigClass();
                UserPasswordStorageItem itemUP = new UserPasswordStorageItem();
                pEpDbConfig.UseAlternateStorage(strFileDest);
                pEpDbConfig.MdbPath = pDbConfig.MdbPath;
                pEpDbConfig.SqlServer = pDbConfig.SqlServer;
                pEpDbConfig.SqlWinAuth = pDbConfig.SqlWinAuth;
                pEpDbConfig.DataBaseType = pDbConfig.DataBaseType;
                if (pDbConfig.DataBaseType == 1)
                    pDbConfig.GetConnectionString(DtaStorageKey);
                else
                    pDbConfig.GetConnectionString("");

                // Nine properties are copied by name as strings through one reused variable. Each
                // getter's out value replaces the previous one before the next setter runs.
                string strVal = "";
                pDbConfig.GetPropertyValue("LastCompact", out strVal);
                pEpDbConfig.SetPropertyValue("LastCompact", strVal);

                pDbConfig.GetPropertyValue("NextCompact", out strVal);
                pEpDbConfig.SetPropertyValue("NextCompact", strVal);

                pDbConfig.GetPropertyValue("CompactEvery", out strVal);
                pEpDbConfig.SetPropertyValue("CompactEvery", strVal);

                pDbConfig.GetPropertyValue("CompactEveryUnit", out strVal);
                pEpDbConfig.SetPropertyValue("CompactEveryUnit", strVal);

                pDbConfig.GetPropertyValue("RunOnce", out strVal);
                pEpDbConfig.SetPropertyValue("RunOnce", strVal);

                pDbConfig.GetPropertyValue("RemoveOlderScans", out strVal);
                pEpDbConfig.SetPropertyValue("RemoveOlderScans", strVal);

                pDbConfig.GetPropertyValue("RemoveOlderThen", out strVal);
                pEpDbConfig.SetPropertyValue("RemoveOlderThen", strVal);

                pDbConfig.GetPropertyValue("RemoveOlderThenUnit", out strVal);
                pEpDbConfig.SetPropertyValue("RemoveOlderThenUnit", strVal);

                pDbConfig.GetPropertyValue("ScansKeepOnlyLast", out strVal);
                pEpDbConfig.SetPropertyValue("ScansKeepOnlyLast", strVal);

                // The database user and password are fetched with the storage key. They are then
                // stored and referenced by id the same way ExportAlertingOptions handles mail
                // credentials.
                string strUser = pDbConfig.GetData1(DtaStorageKey);
                string strPass = pDbConfig.GetData2(DtaStorageKey);
                PasswordStorageConfig pDTA = new PasswordStorageConfigClass();
                pDTA.UseAlternateStorage(strDtaFile, DtaStorageKey);
                pDTA.Connect(DtaStorageKey);
                string strPassId = "";
                pDTA.Add(strPass, out strPassId);
                string strUserId = "";
                pDTA.Add(strUser, out strUserId);
                pDTA.SaveUpdates(DtaStorageKey);

                itemUP = new UserPasswordStorageItem();
                itemUP.Category = "Database";
                itemUP.UserName = strUserId;
                itemUP.Password = strPassId;
                UserPasswordStorageCategory cat = new UserPasswordStorageCategory();
                cat.Category = "Database";
                cat.Items.Add(itemUP);
                lstUPList.Items.Add(cat);
                // Unlike the scan config, which uses SaveUpdates with no arguments, the
                // destination database config is saved with the storage key.
                pEpDbConfig.SaveUpdates(DtaStorageKey);
            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ExportDBBackend error>>" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs in the opposite direction to the exports: pRUCCfg reads the file at strPathFrom and
        /// pEXUCCfg writes the live update settings. It copies URL, startup, download and
        /// recurrence settings, then per-package options. Package options are copied only for
        /// packages present in both lists, matched without regard to case; packages found only in
        /// the file are ignored.
        /// </summary>
        private bool ImportUpdateSettings(string strPathFrom)
        {
            try
            {
                UpdatesConfig pRUCCfg = new UpdatesConfigClass();
                UpdatesConfig pEXUCCfg = new UpdatesConfigClass();
                pRUCCfg.UseAlternateStorage(strPathFrom);

                pEXUCCfg.SetProperty("AlternativeUrl", pRUCCfg.GetProperty("AlternativeUrl"));
                pEXUCCfg.SetProperty("ManualAlternativeUrl", pRUCCfg.GetProperty("ManualAlternativeUrl"));
                pEXUCCfg.SetProperty("CheckForUpdatesAtStartup", pRUCCfg.GetProperty("CheckForUpdatesAtStartup"));
                pEXUCCfg.SetProperty("CheckForNewBuildsAtStartup", pRUCCfg.GetProperty("CheckForNewBuildsAtStartup"));
                pEXUCCfg.SetProperty("UseAlternativeUrl", pRUCCfg.GetProperty("UseAlternativeUrl"));
                pEXUCCfg.SetProperty("ManualUseAlternativeUrl", pRUCCfg.GetProperty("ManualUseAlternativeUrl"));
                pEXUCCfg.SetProperty("DownloadPath", pRUCCfg.GetProperty("DownloadPath"));
                // This property has its own try with an empty catch, so a failure on it alone does
                // not abort the import. Failures on the other properties go to the outer catch.
                try
                {
                    pEXUCCfg.SetProperty("AutoLanguageDownload",
                        pRUCCfg.GetProperty("AutoLanguageDownload"));
                }
                catch { }

                // As in the scan export, every recurrence form is copied regardless of the
                // recurrence type.
                string strOut = ""; pRUCCfg.GetRecurrenceText(out strOut);
                pEXUCCfg.SetRecurrenceText(strOut);
                int nOut = 0; pRUCCfg.GetRecurrenceType(out nOut);
                pEXUCCfg.SetRecurrenceType(nOut);
                pRUCCfg.GetRecurrenceDate(out strOut); pEXUCCfg.SetRecurrenceDate(strOut);
                pRUCCfg.GetRecurrenceTime(out strOut); pEXUCCfg.SetRecurrenceTime(strOut);
                pRUCCfg.GetDailyRecurrencePeriodDay(out nOut);
                pEXUCCfg.SetDailyRecurrencePeriodDay(nOut);
                pRUCCfg.GetWeeklyRecurrence(out nOut, out strOut);
                pEXUCCfg.SetWeeklyRecurrence(nOut, strOut);
                int pDay = 0; int pMonth = 0; int pOrdDay = 0;
                pRUCCfg.GetMonthlyRecurrenceExactDay(out pDay, out pMonth);
                pEXUCCfg.SetMonthlyRecurrenceExactDay(pDay, pMonth);
                pRUCCfg.GetMonthlyRecurrenceOrdinalDay(out pDay, out pMonth, out pOrdDay);
                pEXUCCfg.SetMonthlyRecurrenceOrdinalDay(pDay, pMonth, pOrdDay);


                string strPackId = "";

                pRUCCfg.GetFirstPackage(out strPackId);

                // For each source package, the destination list is enumerated again from its first
                // entry. For example, 3 source packages and 4 live packages make 12 comparisons.
                while (strPackId != null && strPackId != "")
                {
                    string strExPackId = "";
                    pEXUCCfg.GetFirstPackage(out strExPackId);

                    while (strExPackId != null && strExPackId != "")
                    {
                        // Matching ignores case, so "PackA" in the file matches "packa" in the
                        // live list. If the live list held a package id twice, both entries would
                        // receive the options.
                        if (strExPackId.ToLower() == strPackId.ToLower())
                        {
                            string strOption = "";
                            // GetPackageOption and SetPackageOption take no package id; they act
                            // on each side's current cursor entry. That is why they run only while
                            // both cursors sit on the matching package.
                            pRUCCfg.GetPackageOption("Update", out strOption);
                            pEXUCCfg.SetPackageOption("Update", strOption);
                            pRUCCfg.GetPackageOption("ManualUpdate", out strOption);
                            pEXUCCfg.SetPackageOption("ManualUpdate", strOption);
                        }

                        // Advances the destination cursor on every entry, matched or not, so the
                        // inner loop reaches a null or empty id and ends.
                        pEXUCCfg.GetNextPackage(out strExPackId);
                    }

                    pRUCCfg.GetNextPackage(out strPackId);
                }

                // The imported values are committed to the live configuration by this single call
                // at the end.
                pEXUCCfg.SaveUpdates();

            }
            catch (Exception e)
            {
                LANDETROLog.LogError("ImportUpdateSettings error:" + e.Message);
                return false;
            }

            return true;
        }
    }
}
