/*
 * Copies saved configuration from exported files into the live configuration: the database
 * backend, scheduled scans, and the application and patch auto-uninstall lists. Each import pairs
 * two config objects of the same kind. The first is pointed at an exported file with
 * UseAlternateStorage; the second is a fresh object on the live store. Values are read from the
 * first and written to the second one by one. Credentials are stored as identifiers, and the real
 * user names and passwords are looked up in an exported .dta password store opened with
 * DtaStorageKey before they are written. ImportScheduleScans walks the checked tree nodes and
 * hands each schedule to AddScheduleScan, which creates a live entry and fills it through
 * SetScheduleScanProperties. SetImportProgress reports progress either by window messages in
 * silent mode or through the background worker.
 */
using System.Windows.Forms;

namespace configieui
{
    public partial class DImportExportWizard : System.Windows.Forms.Form
    {
        #region Private members and subroutines for imports

        /// <summary>
        /// Returns true only when retVal ends at 1. That happens when ChangeDBBackend returns 1, or
        /// when a file database is chosen but its .mdb file is missing. Any exception returns false
        /// before the final save.
        /// </summary>
        private bool ImportDBbackend(string strXMLPath, string strDtaFile, int task, bool bSilent)
        {
            // Stays 0 unless ChangeDBBackend or the missing-file branch sets it; only the value 1
            // counts as success.
            int retVal = 0;
            CRMIMODULELib.DbConfig xmlDBConf = new CRMIMODULELib.DbConfigClass();
            bool bImport = false;

            CRMIMODULELib.DbConfig dtaDBConf = new CRMIMODULELib.DbConfigClass();

            UserPasswordStorageItem UserPasswordItemToSet = new UserPasswordStorageItem();

            try
            {
                // The Db pair holds storage identifiers; the DtaDb pair receives the values those
                // identifiers resolve to in the .dta store.
                string strUserNameDb = "";
                string strPasswordDb = "";
                string strUserNameDtaDb = "";
                string strPasswordDtaDb = "";

                System.Xml.Serialization.XmlSerializer reader =
                new System.Xml.Serialization.XmlSerializer(typeof(UserPasswordStorage));

                // The identifier file is looked up in the folder returned by CreateTempFolder.
                string strTempDir = CreateTempFolder("Languard_Temp");
                // If the storage file exists, the database identifiers come from it; otherwise the
                // fixed identifiers below are used as lookup keys.
                if (System.IO.File.Exists(strTempDir + "\\LNSS_USPWStorage.xml"))
                {
                    System.IO.FileStream file =
                        new System.IO.FileStream(strTempDir + "\\LNSS_USPWStorage.xml", System.IO.FileMode.Open);
                    System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(file);
                    // With DTD processing prohibited, a storage file containing a DTD makes
                    // Deserialize throw, which lands in the catch and returns false.
                    xmlReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    xmlReader.XmlResolver = null;

                    UserPasswordStorage storage =
                        (UserPasswordStorage)reader.Deserialize(xmlReader);

                    int i;
                    // Every item in the "Database" category overwrites the pair, so the last
                    // matching item wins, and only its first entry is used.
                    for (i = 0; i < storage.Items.Count; i++)
                    {
                        if (storage.Items[i].Category == "Database")
                        {
                            strUserNameDb = storage.Items[i].Items[0].UserName;
                            strPasswordDb = storage.Items[i].Items[0].Password;
                        }
                    }

                    file.Close();
                }
                else
                {
                    strUserNameDb = "EA330DF3-6CBD-458e-9219-A785DBC38577";
                    strPasswordDb = "4F60EBA5-9D1E-43bf-8A95-A27C2B094057";
                }

                //use xml alternate storage
                xmlDBConf.UseAlternateStorage(strXMLPath);

                //for new XML import: import xml file same as it is
                dtaDBConf.SqlServer = xmlDBConf.SqlServer;
                // Server, authentication mode and database type are taken as they stand in the
                // exported file, with no checks.
                dtaDBConf.SqlWinAuth = xmlDBConf.SqlWinAuth;
                dtaDBConf.DataBaseType = xmlDBConf.DataBaseType;

                string val;
                // Each compaction and retention setting is copied by name through the shared val;
                // values pass through unchanged.
                xmlDBConf.GetPropertyValue("LastCompact", out val);
                dtaDBConf.SetPropertyValue("LastCompact", val);
                xmlDBConf.GetPropertyValue("NextCompact", out val);
                dtaDBConf.SetPropertyValue("NextCompact", val);
                xmlDBConf.GetPropertyValue("CompactEvery", out val);
                dtaDBConf.SetPropertyValue("CompactEvery", val);
                xmlDBConf.GetPropertyValue("CompactEveryUnit", out val);
                dtaDBConf.SetPropertyValue("CompactEveryUnit", val);
                xmlDBConf.GetPropertyValue("RunOnce", out val);
                dtaDBConf.SetPropertyValue("RunOnce", val);
                xmlDBConf.GetPropertyValue("RemoveOlderScans", out val);
                dtaDBConf.SetPropertyValue("RemoveOlderScans", val);
                xmlDBConf.GetPropertyValue("RemoveOlderThen", out val);
                dtaDBConf.SetPropertyValue("RemoveOlderThen", val);
                xmlDBConf.GetPropertyValue("RemoveOlderThenUnit", out val);
                dtaDBConf.SetPropertyValue("RemoveOlderThenUnit", val);
                xmlDBConf.GetPropertyValue("ScansKeepOnlyLast", out val);
                dtaDBConf.SetPropertyValue("ScansKeepOnlyLast", val);


                //get password manager to get passwords for db
                CRMIMODULELib.PasswordStorageConfig pswMan = new CRMIMODULELib.PasswordStorageConfigClass();
                // The password store must be pointed at the exported .dta file and connected with
                // the same DtaStorageKey before any Get call.
                pswMan.UseAlternateStorage(strDtaFile, DtaStorageKey);
                pswMan.Connect(DtaStorageKey);
                // Get maps each stored identifier to the value kept in the .dta store; these
                // resolved values are what get written and passed on.
                pswMan.Get(strUserNameDb, out strUserNameDtaDb);
                pswMan.Get(strPasswordDb, out strPasswordDtaDb);

                // Credentials and copied settings are saved here, before the backend switch, so
                // this save happens whether or not the switch later succeeds.
                dtaDBConf.SetData1(DtaStorageKey, strUserNameDtaDb);
                dtaDBConf.SetData2(DtaStorageKey, strPasswordDtaDb);
                dtaDBConf.SaveUpdates(DtaStorageKey);


                // Type 1 is handled as a server backend addressed by SqlServer; any other type is
                // handled as a file database located by an .mdb path.
                if (dtaDBConf.DataBaseType == 1)
                {
                    //get sql server for import

                    if (bSilent)
                    {
                        // Silent mode passes hImportApplication with a zero label handle and a
                        // final argument of 1; interactive mode passes AppHandle and labelHandle
                        // with 0.
                        System.IntPtr handleNull = new System.IntPtr(0);
                        retVal = ChangeDBBackend(hImportApplication, handleNull, xmlDBConf.SqlServer, strUserNameDtaDb, strPasswordDtaDb, xmlDBConf.SqlWinAuth, xmlDBConf.DataBaseType, 1);
                    }
                    else
                    {
                        retVal = ChangeDBBackend(AppHandle, labelHandle, xmlDBConf.SqlServer, strUserNameDtaDb, strPasswordDtaDb, xmlDBConf.SqlWinAuth, xmlDBConf.DataBaseType, 0);
                    }
                }
                else
                {
                    // Destination used when the imported database file is copied into the Data
                    // folder under the startup path; the copy overwrites an existing file.
                    string strTestScanDB = System.Windows.Forms.Application.StartupPath + "\\Data\\scanresults.mdb";

                    string strMdbPath = "";
                    // When the exported MdbPath is empty or equals the live one, the file is taken
                    // from beside the XML. For example, C:\exp\db.xml gives
                    // C:\exp\scanresults.mdb. Otherwise the exported path is used as it stands.
                    if (xmlDBConf.MdbPath == "" || xmlDBConf.MdbPath == dtaDBConf.MdbPath)
                        strMdbPath = System.IO.Path.GetDirectoryName(strXMLPath) + "\\scanresults.mdb";
                    else
                        strMdbPath = xmlDBConf.MdbPath;

                    // Both the backend switch and the copy happen only when the chosen .mdb file
                    // exists.
                    if (System.IO.File.Exists(strMdbPath))
                    {
                        if (bSilent)
                        {
                            System.IntPtr handleNull = new System.IntPtr(0);
                            retVal = ChangeDBBackend(hImportApplication, handleNull, strMdbPath, strUserNameDtaDb, strPasswordDtaDb, xmlDBConf.SqlWinAuth, xmlDBConf.DataBaseType, 1);
                            if (xmlDBConf.MdbPath == "" || xmlDBConf.MdbPath == dtaDBConf.MdbPath)
                            {
                                System.IO.File.Copy(strMdbPath, strTestScanDB, true);
                            }
                            else
                            {
                                dtaDBConf.MdbPath = xmlDBConf.MdbPath;
                            }
                        }
                        else
                        {
                            retVal = ChangeDBBackend(AppHandle, labelHandle, strMdbPath, strUserNameDtaDb, strPasswordDtaDb, xmlDBConf.SqlWinAuth, xmlDBConf.DataBaseType, 0);
                            // The interactive branch copies the file in the same case but never
                            // changes the live MdbPath.
                            if (xmlDBConf.MdbPath == "" || xmlDBConf.MdbPath == dtaDBConf.MdbPath)
                            {
                                System.IO.File.Copy(strMdbPath, strTestScanDB, true);
                            }
                        }
                    }
                    else
                        retVal = 1;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the XML read, the COM calls or the file copy ends here with
                // false, and the second save is skipped.
                NorveRio.LANDETROLog.LogError("ExportDBBackend error>>" + ex.Message);
                return false;
            }

            if (retVal == 1)
            {
                dtaDBConf.SaveUpdates(DtaStorageKey);
            }

            bImport = (retVal == 1);

            return bImport;
        }

        /// <summary>
        /// Copies every setting of schedule ScheduleID in the exported file onto live entry
        /// nTempImportID. Credentials are resolved through the .dta store at strDtaFile. The logon
        /// type is written early, then overwritten at the end depending on whether a user name
        /// resolves.
        /// </summary>
        private void SetScheduleScanProperties(
            CRMIMODULELib.ScheduleScanConfig confDB, CRMIMODULELib.ScheduleScanConfig confFile,
            uint ScheduleID, uint nTempImportID, string strDtaFile)
        {
            // strValue is reset before each ref read, so a read that leaves it untouched writes an
            // empty value rather than the previous setting.
            string strValue = "";
            confFile.GetComputerValue(ScheduleID, "enabled", ref strValue);
            confDB.SetComputerValue(nTempImportID, "enabled", strValue);

            strValue = "";
            confFile.GetComputerValue(ScheduleID, "autodeploy_patches", ref strValue);
            confDB.SetComputerValue(nTempImportID, "autodeploy_patches", strValue);

            strValue = "";
            confFile.GetComputerValue(ScheduleID, "autodeploy_SP", ref strValue);
            confDB.SetComputerValue(nTempImportID, "autodeploy_SP", strValue);

            strValue = "";
            confFile.GetComputerValue(ScheduleID, "autouninstall_applications", ref strValue);
            confDB.SetComputerValue(nTempImportID, "autouninstall_applications", strValue);

            strValue = "";
            confFile.GetComputerValue(ScheduleID, "profile", ref strValue);
            // The profile name goes through ConvertScanningProfileName before it is stored in the
            // live entry.
            strValue = ConvertScanningProfileName(strValue);
            confDB.SetComputerValue(nTempImportID, "profile", strValue);

            string strStartUpType = "";
            // The logon type read is isolated; if it throws, strStartUpType stays empty and is
            // later replaced by "1" or "0".
            try
            {
                confFile.GetComputerValue(ScheduleID, "logontype", ref strStartUpType);
                confDB.SetComputerValue(nTempImportID, "logontype", strStartUpType);
            }
            catch { }

            strValue = "";
            confFile.GetComputerValue(ScheduleID, "computer_profiles_enabled", ref strValue);
            confDB.SetComputerValue(nTempImportID, "computer_profiles_enabled", strValue);

            strValue = "";
            confFile.GetComputerValue(ScheduleID, "scan_all", ref strValue);
            confDB.SetComputerValue(nTempImportID, "scan_all", strValue);

            strValue = "";
            // These reads use out parameters, so each call assigns strValue itself and needs no
            // reset.
            confFile.GetDataValue(ScheduleID, "Last_scan", "date", out strValue);
            confDB.SetDataValue(nTempImportID, "Last_scan", "date", strValue);
            confFile.GetDataValue(ScheduleID, "Next_scan", "date", out strValue);
            confDB.SetDataValue(nTempImportID, "Next_scan", "date", strValue);
            confFile.GetDataValue(ScheduleID, "LastCheck", "date", out strValue);
            confDB.SetDataValue(nTempImportID, "LastCheck", "date", strValue);
            confFile.GetDataValue(ScheduleID, "Forced_scan", "value", out strValue);
            confDB.SetDataValue(nTempImportID, "Forced_scan", "value", strValue);

            // The interval time and the run-once flag are two attributes of the same "Interval"
            // item and are copied separately.
            confFile.GetDataValue(ScheduleID, "Interval", "time", out strValue);
            confDB.SetDataValue(nTempImportID, "Interval", "time", strValue);
            confFile.GetDataValue(ScheduleID, "Interval", "runOnce", out strValue);
            confDB.SetDataValue(nTempImportID, "Interval", "runOnce", strValue);

            confFile.GetDataValue(ScheduleID, "Description", "text", out strValue);
            confDB.SetDataValue(nTempImportID, "Description", "text", strValue);

            confFile.GetDataValue(ScheduleID, "Description", "text", out strValue);
            confDB.SetDataValue(nTempImportID, "Description", "text", strValue);

            strValue = "";
            // Deployment options are copied by name; each Get assigns strValue through its out
            // parameter.
            confFile.GetDeploymentOption(ScheduleID, "WarnUser", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "WarnUser", strValue);

            confFile.GetDeploymentOption(ScheduleID, "StopServices", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "StopServices", strValue);

            confFile.GetDeploymentOption(ScheduleID, "ServicesList", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "ServicesList", strValue);

            confFile.GetDeploymentOption(ScheduleID, "CustomShare", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "CustomShare", strValue);

            confFile.GetDeploymentOption(ScheduleID, "RebootAndShutdown", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "RebootAndShutdown", strValue);

            confFile.GetDeploymentOption(ScheduleID, "DeleteFiles", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "DeleteFiles", strValue);

            confFile.GetDeploymentOption(ScheduleID, "ThreadCount", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "ThreadCount", strValue);

            confFile.GetDeploymentOption(ScheduleID, "Timeout", out strValue);
            confDB.SetDeploymentOption(nTempImportID, "Timeout", strValue);

            // guid3 and guid4 hold identifiers, not the deployment credentials; they are resolved
            // and written at the end of the method.
            string strDeploymentUserName = "";
            confFile.GetDeploymentOption(ScheduleID, "guid3", out strDeploymentUserName);
            string strDeploymentPassword = "";
            confFile.GetDeploymentOption(ScheduleID, "guid4", out strDeploymentPassword);

            string strUserName = "";
            confFile.GetData1Id(ScheduleID, out strUserName);
            string strPassword = "";
            confFile.GetData2Id(ScheduleID, out strPassword);

            // All recurrence variants are copied whatever the recurrence type is, so the live
            // entry carries daily, weekly and both monthly forms.
            int dwReccurenceType = 0;
            confFile.GetRecurrenceType(ScheduleID, out dwReccurenceType);
            confDB.SetRecurrenceType(nTempImportID, dwReccurenceType);

            int nDailyRecurrencePeriodDay = 0;
            confFile.GetDailyRecurrencePeriodDay(ScheduleID, out nDailyRecurrencePeriodDay);
            confDB.SetDailyRecurrencePeriodDay(nTempImportID, nDailyRecurrencePeriodDay);

            int lpWeekDayMask = 0;
            string lpWeek = "";
            confFile.GetWeeklyRecurrence(ScheduleID, out lpWeekDayMask, out lpWeek);
            confDB.SetWeeklyRecurrence(nTempImportID, lpWeekDayMask, lpWeek);

            int nMonth = 0;
            int nXDayOfMonth = 0;
            // Get returns the day before the month, and Set takes them in the same order.
            confFile.GetMonthlyRecurrenceExactDay(ScheduleID, out nXDayOfMonth, out nMonth);
            confDB.SetMonthlyRecurrenceExactDay(nTempImportID, nXDayOfMonth, nMonth);

            int dwOrdinal = 0;
            int dwWeekDay = 0;
            int dwMonth_1 = 0;
            confFile.GetMonthlyRecurrenceOrdinalDay(ScheduleID, out dwOrdinal, out dwWeekDay, out dwMonth_1);
            confDB.SetMonthlyRecurrenceOrdinalDay(nTempImportID, dwOrdinal, dwWeekDay, dwMonth_1);

            CRMIMODULELib.PasswordStorageConfig pswd = new CRMIMODULELib.PasswordStorageConfigClass();

            // The store is opened on strDtaFile; ImportScheduleScans passes lnss.dta from the
            // export folder.
            CRMIMODULELib.PasswordStorageConfig psw = new CRMIMODULELib.PasswordStorageConfigClass();
            psw.UseAlternateStorage(strDtaFile, DtaStorageKey);
            psw.Connect(DtaStorageKey);
            string strUN = "";
            psw.Get(strUserName, out strUN);
            // A user name that resolves non-empty keeps the file's logon type, or "1" if none was
            // read, and is stored as Data1. Otherwise the logon type becomes "0" and no
            // credentials are written.
            if (strUN != null && strUN != "")
            {
                if (strStartUpType != null && strStartUpType != "")
                {
                    confDB.SetComputerValue(nTempImportID, "logontype", strStartUpType);
                }
                else
                {
                    confDB.SetComputerValue(nTempImportID, "logontype", "1");
                }

                confDB.SetData1("", nTempImportID, strUN);
                string strPS = "";
                psw.Get(strPassword, out strPS);
                // The password is stored only when it also resolves to a non-empty value.
                if (strPS != null && strPS != "")
                {
                    confDB.SetData2("", nTempImportID, strPS);
                }
            }
            else
            {
                confDB.SetComputerValue(nTempImportID, "logontype", "0");
            }

            // Deployment credentials are written whether or not they resolve, so an unresolved
            // identifier writes whatever Get returns.
            string strDeploymentUN = "";
            psw.Get(strDeploymentUserName, out strDeploymentUN);
            confDB.SetDeploymentOption(nTempImportID, "guid3", strDeploymentUN);
            string strDeploymentPS = "";
            psw.Get(strDeploymentPassword, out strDeploymentPS);
            confDB.SetDeploymentOption(nTempImportID, "guid4", strDeploymentPS);
        }

        /// <summary>
        /// Creates a live schedule entry named strCommonTarget and fills it from schedule
        /// ScheduleID. Weekly (0) and daily (1) schedules are added only when the exact-match call
        /// returns 3 or less. Types 2, 3 and 4 are added without that check, and any other type
        /// adds nothing. Exceptions are logged and swallowed.
        /// </summary>
        private void AddScheduleScan(
            CRMIMODULELib.ScheduleScanConfig confDB, CRMIMODULELib.ScheduleScanConfig confFile,
            int nTempType, uint ScheduleID, uint nTempImportID, string strStartDateTime, string strCommonTarget, string strDtaFile)
        {
            NorveRio.LANDETROLog.LogInfo("AddScheduleScan>>");

            int retVal;
            object vExactDate = new object();
            // An empty ID array is passed to the weekly match call.
            uint[] computerIDs = new uint[0];

            try
            {
                switch (nTempType)
                {
                    case 0:
                        //RT_WEEKLY
                        retVal = 0;
                        if (retVal == 0)
                        {
                            // retVal is overwritten by the match result; a value above 3 skips
                            // this schedule without logging.
                            confDB.ExactMatchWeekDayRecurrence(strStartDateTime, null, computerIDs, out retVal, out vExactDate);
                            if (retVal <= 3)
                            {
                                string strImportID = "";
                                // AddComputer replaces the caller's nTempImportID with the new
                                // entry's ID, and MoveToId selects that entry before its
                                // properties are written.
                                confDB.AddComputer(strCommonTarget, out nTempImportID);
                                confDB.MoveToId(nTempImportID, out strImportID);
                                SetScheduleScanProperties(confDB, confFile, ScheduleID, nTempImportID, strDtaFile);
                            }
                        }
                        break;
                    case 1:
                        //RT_DAILY
                        int dwImportFlags = 0;
                        retVal = 0;
                        if (retVal == 0)
                        {
                            // The daily match passes flags 0 and two null arguments.
                            confDB.ExactMatchDailyRecurrence(strStartDateTime, null, null, dwImportFlags, out retVal, out vExactDate);
                            if (retVal <= 3)
                            {
                                string strImportID = "";
                                confDB.AddComputer(strCommonTarget, out nTempImportID);
                                confDB.MoveToId(nTempImportID, out strImportID);
                                SetScheduleScanProperties(confDB, confFile, ScheduleID, nTempImportID, strDtaFile);
                            }
                        }
                        break;
                    case 2:
                        //RT_RUNONCE

                        retVal = 0;
                        // For run-once, anytime and at-startup schedules this condition always
                        // holds, so the entry is always added.
                        if (retVal == 0 && retVal <= 3)
                        {
                            string strImportID = "";
                            confDB.AddComputer(strCommonTarget, out nTempImportID);
                            confDB.MoveToId(nTempImportID, out strImportID);
                            SetScheduleScanProperties(confDB, confFile, ScheduleID, nTempImportID, strDtaFile);
                        }
                        break;
                    case 3:
                        //RT_ANYTIME

                        retVal = 0;
                        if (retVal == 0 && retVal <= 3)
                        {
                            string strImportID = "";
                            confDB.AddComputer(strCommonTarget, out nTempImportID);
                            confDB.MoveToId(nTempImportID, out strImportID);
                            SetScheduleScanProperties(confDB, confFile, ScheduleID, nTempImportID, strDtaFile);
                        }
                        break;
                    case 4:
                        //RT_AT_STARTUP
                        retVal = 0;
                        if (retVal == 0 && retVal <= 3)
                        {
                            string strImportID = "";
                            confDB.AddComputer(strCommonTarget, out nTempImportID);
                            confDB.MoveToId(nTempImportID, out strImportID);
                            SetScheduleScanProperties(confDB, confFile, ScheduleID, nTempImportID, strDtaFile);
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                NorveRio.LANDETROLog.LogError("AddScheduleScan>>" + ex.Message);
            }
            NorveRio.LANDETROLog.LogInfo("AddScheduleScan<<");
        }

        /// <summary>
        /// Returns false only when toolcfg_schedulescan.xml is missing from strXMLPath. Otherwise
        /// it returns true, even when parentNodeScheduledScans is null or an exception stops the
        /// loop. Credentials are resolved from lnss.dta in strXMLPath.
        /// </summary>
        private bool ImportScheduleScans(TreeNode ParentNode, string strXMLPath, int nImportType, string strDtaFile)
        {
            NorveRio.LANDETROLog.LogInfo("ImportScheduleScans>>");

            try
            {
                if (!System.IO.File.Exists(strXMLPath + "\\toolcfg_schedulescan.xml"))
                {
                    NorveRio.LANDETROLog.LogInfo("ImportScheduleScans file not found:" + strXMLPath + "\\toolcfg_schedulescan.xml");

                    return false;
                }

                if (parentNodeScheduledScans != null)
                {
                    CRMIMODULELib.ScheduleScanConfig confDB = new CRMIMODULELib.ScheduleScanConfigClass();

                    CRMIMODULELib.ScheduleScanConfig confFile = new CRMIMODULELib.ScheduleScanConfigClass();
                    confFile.UseAlternateStorage(strXMLPath + "\\toolcfg_schedulescan.xml");
                    string strScheduleName = "";
                    uint nScheduleID = 0;
                    // Positions the exported file's cursor on its first schedule before any node
                    // is processed.
                    confFile.GetFirst(out strScheduleName, out nScheduleID);
                    confFile.MoveToId(nScheduleID, out strScheduleName);

                    int RecType = 0;
                    string strStartDateTime = "";
                    string strCommonTarget = "";
                    object vExactDate = new object();
                    uint nTempImportID = 0;

                    // Import selected
                    if (nImportType == 0)
                    {
                        for (int i = 0; i < ParentNode.Nodes.Count; i++)
                        {
                            if (TreeNodeChecked(ParentNode.Nodes[i]))
                            {
                                // Import type 0 expects each node's Tag to hold the numeric
                                // schedule ID; a non-numeric tag throws and skips the remaining
                                // nodes.
                                nTempImportID = System.Convert.ToUInt32(ParentNode.Nodes[i].Tag.ToString());

                                confFile.MoveToId(nTempImportID, out strScheduleName);
                                confFile.GetDataValue(nTempImportID, "Next_scan", "date", out strStartDateTime);
                                confFile.GetComputerValue(nTempImportID, "name", ref strCommonTarget);
                                confFile.GetRecurrenceType(nTempImportID, out RecType);

                                // The same ID is passed as source and target; AddScheduleScan
                                // replaces the target with the newly added entry's ID.
                                AddScheduleScan(confDB, confFile, RecType, nTempImportID, nTempImportID, strStartDateTime, strCommonTarget, strXMLPath + "\\lnss.dta");
                            }
                        }
                    }
                    // Import selected from another file
                    else if (nImportType == 1)
                    {
                        for (int i = 0; i < ParentNode.Nodes.Count; i++)
                        {
                            if (TreeNodeChecked(ParentNode.Nodes[i]))
                            {
                                // Import type 1 locates the schedule by the node's text; when no
                                // name matches, ID 0 is used for the reads below.
                                nTempImportID = MoveScheduleScanByName(ParentNode.Nodes[i].Text, ref confFile);

                                confFile.GetDataValue(nTempImportID, "Next_scan", "date", out strStartDateTime);
                                confFile.GetComputerValue(nTempImportID, "name", ref strCommonTarget);
                                confFile.GetRecurrenceType(nTempImportID, out RecType);

                                AddScheduleScan(confDB, confFile, RecType, nTempImportID, nTempImportID, strStartDateTime, strCommonTarget, strXMLPath + "\\lnss.dta");
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception here ends processing of the remaining nodes, yet the method still
                // reports true.
                NorveRio.LANDETROLog.LogError("ImportScheduleScans>>" + ex.Message);
            }

            NorveRio.LANDETROLog.LogInfo("ImportScheduleScans<<");

            return true;
        }

        /// <summary>
        /// Walks the exported application list with a cursor, reading version, publisher and
        /// validation status at each position, and adds each entry to the live list. A null or
        /// empty name ends the walk, and SaveConfig runs once at the end. On an exception it
        /// returns false before saving.
        /// </summary>
        private bool ImportApplicationAutoUninstall(string strFileDest)
        {
            NorveRio.LANDETROLog.LogInfo("ImportApplicationAutoUninstall>>");

            try
            {
                CRMIMODULELib.AutoremediationConfig xmlAutoRemediationConf = new CRMIMODULELib.AutoremediationConfigClass();
                CRMIMODULELib.AutoremediationConfig dtaAutoRemediationConf = new CRMIMODULELib.AutoremediationConfigClass();

                xmlAutoRemediationConf.UseAlternateStorage(strFileDest);
                string strAutoUninstall = "";
                xmlAutoRemediationConf.GetFirstApplication(out strAutoUninstall);

                // The detail getters read the current cursor position, so they must run before
                // GetNextApplication advances it.
                while (strAutoUninstall != null && strAutoUninstall != "")
                {
                    string strVersion = "";
                    string strPublisher = "";
                    int nValidationStatus = 0;
                    xmlAutoRemediationConf.GetCurrentApplicationVersion(out strVersion);
                    xmlAutoRemediationConf.GetCurrentApplicationPublisher(out strPublisher);
                    xmlAutoRemediationConf.GetValidationStatus(out nValidationStatus);
                    dtaAutoRemediationConf.AddApplication(strAutoUninstall, strVersion, strPublisher, nValidationStatus);
                    xmlAutoRemediationConf.GetNextApplication(out strAutoUninstall);
                }

                dtaAutoRemediationConf.SaveConfig();
            }
            catch (System.Exception ex)
            {
                NorveRio.LANDETROLog.LogError("ImportApplicationAutoUninstall>>" + ex.Message);

                return false;
            }

            NorveRio.LANDETROLog.LogInfo("ImportApplicationAutoUninstall<<");

            return true;
        }

        /// <summary>
        /// Copies three patch-approval and e-mail properties, then every patch name from the
        /// exported file, and saves once. An exception returns false before SaveConfig runs.
        /// </summary>
        private bool ImportPatchesAutoUninstall(string strFileDest)
        {
            NorveRio.LANDETROLog.LogInfo("ImportPatchesAutoUninstall>>");

            try
            {
                CRMIMODULELib.AutoremediationConfig xmlAutoRemediationConf = new CRMIMODULELib.AutoremediationConfigClass();
                CRMIMODULELib.AutoremediationConfig dtaAutoRemediationConf = new CRMIMODULELib.AutoremediationConfigClass();

                xmlAutoRemediationConf.UseAlternateStorage(strFileDest);
                string strAutoUninstall = "";
                string strProperty = "";

                xmlAutoRemediationConf.GetProperty("EmailOnNewPatches", out strProperty);
                dtaAutoRemediationConf.SetProperty("EmailOnNewPatches", strProperty);

                xmlAutoRemediationConf.GetProperty("AutoApprovePatches", out strProperty);
                dtaAutoRemediationConf.SetProperty("AutoApprovePatches", strProperty);

                xmlAutoRemediationConf.GetProperty("AutoApproveServicePacks", out strProperty);
                dtaAutoRemediationConf.SetProperty("AutoApproveServicePacks", strProperty);

                xmlAutoRemediationConf.GetFirstPatch(out strAutoUninstall);

                // A null or empty patch name ends the walk.
                while (strAutoUninstall != null && strAutoUninstall != "")
                {
                    dtaAutoRemediationConf.AddPatch(strAutoUninstall);
                    xmlAutoRemediationConf.GetNextPatch(out strAutoUninstall);
                }

                dtaAutoRemediationConf.SaveConfig();
            }
            catch (System.Exception ex)
            {
                NorveRio.LANDETROLog.LogError("ImportPatchesAutoUninstall>>" + ex.Message);
                return false;
            }

            NorveRio.LANDETROLog.LogInfo("ImportPatchesAutoUninstall<<");

            return true;
        }

        /// <summary>
        /// Scans schedules from the first one and returns the ID of the first whose name matches
        /// exactly, leaving confFile's cursor on it. Only a null name ends the scan; with no match
        /// it returns 0.
        /// </summary>
        private uint MoveScheduleScanByName(string strScheduleName, ref CRMIMODULELib.ScheduleScanConfig confFile)
        {
            string strTempScheduleName = "";
            uint nTempScheduleID = 0;
            confFile.GetFirst(out strTempScheduleName, out nTempScheduleID);
            while (strTempScheduleName != null)
            {
                if (strTempScheduleName == strScheduleName)
                {
                    return nTempScheduleID;
                }
                confFile.GetNext(out strTempScheduleName, out nTempScheduleID);
            }
            return 0;
        }

        /// <summary>
        /// In silent mode, sends one advance message per step from nCurrentProgress up to
        /// nProgress. For example, 20 to 25 sends five messages and, with a caption, sets the label
        /// five times. If nProgress is not above the current value, nothing is sent. Otherwise the
        /// value and caption go to the background worker.
        /// </summary>
        private void SetImportProgress(bool bSilent, int nProgress, string strCaption)
        {
            if (bSilent)
            {
                for (int nCount = nCurrentProgress; nCount < nProgress; nCount++)
                {
                    // custom message: advance import progress
                    SendMessage(hImportButton, 1029u, 0, null);
                    // A null or empty caption leaves the label text unchanged.
                    if (strCaption != null && strCaption != "")
                    {
                        // WM_SETTEXT
                        SendMessage(hImportLabel, 12u, 0, strCaption);
                    }
                }

                // Recorded so the next call advances only by the difference; this assignment also
                // lowers the stored value when nProgress is smaller.
                nCurrentProgress = nProgress;
            }
            else
            {
                // ReportProgress raises ProgressChanged with the caption wrapped in a
                // StatusNotification; it throws if the worker does not report progress.
                backgroundWorker.ReportProgress(nProgress,
                                                new StatusNotification(strCaption));
            }
        }

        #endregion
    }
}
