/*
 * Shows the patches and service packs read from a per-language database file in a virtual list
 * view, and lets the user approve or unapprove them. Each change is saved through an
 * AutoremediationConfigClass object, keyed by title plus "_" plus supersede index. The constructor
 * picks the database from an XML list of supported languages and the OS install language, then
 * InitialDBCheck reads the auto-approve settings, sets up the info panel and starts a
 * BackgroundWorker. LoadPatches queues items under lockQueue on the worker thread, and each
 * progress report moves them into listPatches on the UI thread and calls UpdateUI. A language
 * change, a framework Refresh request and an OK from the options dialog all go through
 * RefreshList, which restarts the whole cycle.
 */
namespace RemediationDeployment
{
    using CommonUtils;
    using CRMIMODULELib;
    using NorveRio;
    using LandetroAppFramework;
    using LandetroAppFramework.UI;
    using LandetroAppFramework.UI_Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Utils;

    [PagePart]
    public class CPatchApproval : PageControl
    {
        /// <summary>
        /// The order matters. Controls must exist before GetLanguagesSupported fills cmbLanguages,
        /// currentLanguage must be set before InitialDBCheck starts the worker that reads it, and
        /// initializing is cleared last so the language handler ignores everything before that
        /// point.
        /// </summary>
        public CPatchApproval()
        {
            this.InitializeComponent();
            LANDETROLog.InitializeLogging("PatchApproval", "configtools");
            this.ContextMenuStrip = this.contextMenuNode;
            ListViewUtils.Initialize(this.listViewPatches, this.imageListMain);
            lock (lockLanguage)
            {
                // Holds the full path of the chosen database file, or "" when no listed file
                // exists; InitialDBCheck treats "" as no database.
                currentLanguage = this.GetLanguagesSupported();
            }

            LANDETROLog.LogInfo("Constructor - Calling initial db check");
            this.InitialDBCheck();
            // sortColumn starts at 4, the date posted column, and sortCriteriaIsAscending defaults
            // to false, so the header arrow starts as descending to match the first sort.
            ListViewUtils.SetHeaderImage(listViewPatches.Columns[sortColumn], Commons.IIND_DESCENDING);
            // Lays the find controls out in a row with 6 pixel gaps; for example a label at Left
            // 10 with Width 40 puts the text box at 56.
            textBoxFind.Left = lblFind.Left + lblFind.Width + 6;
            btnFind.Left = textBoxFind.Left + textBoxFind.Width + 6;
            initializing = false;
        }

        /// <summary>
        /// Sorts by the clicked column and breaks ties with fixed keys: by BID when sorting
        /// approval, otherwise by approval and then by severity (unless severity is the sort
        /// column). Severity compares patch2 to patch1, so its numeric order is reversed before
        /// direction is applied. The final sign flip for descending also flips the tie-breakers.
        /// Example: sorting column 3 with equal Q numbers, an unapproved item against an approved
        /// one gives false.CompareTo(true) = -1, so unapproved comes first when ascending and last
        /// when descending.
        /// </summary>
        private int ComparerForPatches(TPatchItem patch1, TPatchItem patch2)
        {
            int result = 0;
            try
            {
                switch (sortColumn)
                {
                    case 0:
                        result = (patch1.approved).CompareTo(patch2.approved);
                        break;
                    case 1:
                        result = (patch1.bid).CompareTo(patch2.bid);
                        break;
                    case 2:
                        result = (patch2.severity).CompareTo(patch1.severity);
                        break;
                    case 3:
                        result = (patch1.qNumber).CompareTo(patch2.qNumber);
                        break;
                    case 4:
                        // datePosted is kept as text, so this orders dates by string comparison,
                        // not by calendar value.
                        result = (patch1.datePosted).CompareTo(patch2.datePosted);
                        break;
                    case 5:
                        result = (patch1.title).CompareTo(patch2.title);
                        break;
                }
                if (result == 0)
                {
                    if (sortColumn == 0)
                    {
                        result = (patch1.bid).CompareTo(patch2.bid);
                    }
                    else
                    {
                        result = (patch1.approved).CompareTo(patch2.approved);
                        if (result == 0)
                        {
                            if (sortColumn != 2)
                            {
                                result = (patch2.severity).CompareTo(patch1.severity);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If a comparison throws, the error is logged and whatever result was reached so
                // far is used, so the sort still finishes.
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            if (this.sortCriteriaIsAscending)
            {
                return result;
            }
            return (-1 * result);
        }


        /// <summary>
        /// Entry point for module-to-module messages. A "from framework" call whose first argument
        /// is a string can ask about unapproved items, and "Refresh" or "Refresh2" reloads the
        /// list. Exceptions are logged and the return value is always null.
        /// </summary>
        public override object OnRequest(string senderId, string method, params object[] list)
        {
            LANDETROLog.LogInfo("Received request \"{0}\" from module \"{1}\"", method, senderId);
            try
            {
                if ((method == "from framework") && ((list.Length > 0) && (list[0] is string)))
                {
                    string str = list[0] as string;
                    LANDETROLog.LogInfo("Received request \"{0}\" contains an XML: \"{1}\"", method, str);
                    // A plain substring test on the payload; the XML is not parsed.
                    if (str.Contains("CheckUnapproved"))
                    {
                        // Reports unapproved items only when at least one unapproved item was seen
                        // in the last load and at least one kind is still approved by hand. The
                        // same rule is used in backgroundWorkerLoadPatches_RunWorkerCompleted.
                        if (atLeastOneUnapproved && (!autoApprovePatches || !autoApproveSPs))
                        {
                            string xml = "<module name=\"{0}\" ID=\"1\"><call caller=\"{0}\" module=\"{1}\" run_in_background=\"0\" method=\"AtLeastOneUnapproved\" broadcast=\"0\"></call></module>";
                            // {0} becomes this page's ID, set in InitializeComponent, and {1} the
                            // target module name.
                            xml = string.Format(xml, ID, "ScheduleScanUI");
                            LANDETROLog.LogInfo("There is at least one unapproved patch. Sending request \"{0}\" to module \"{1}\"", xml, "ScheduleScanUI");
                            base.Framework.SendRequest(ID, "ScheduleScanUI", "NOT_USED", false, new object[] { xml });
                        }
                        else
                        {
                            LANDETROLog.LogInfo("All patches are approved");
                        }
                    }
                }
                else if ((method == "Refresh") || (method == "Refresh2"))
                {
                    LANDETROLog.LogInfo("Refresh request received, Refreshing...");
                    this.RefreshList();
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
            return null;
        }

        public override void OnSelect()
        {
            base.Framework.SetStatusBar("", -1, false);
            base.OnSelect();
        }

        /// <summary>
        /// Rebuilds the page state from the current settings and database choice. It creates a
        /// fresh config object, so stored approvals and the two auto-approve flags are read again.
        /// It then picks one of four label layouts, stops any running load, and either starts the
        /// worker or updates the UI right away for an empty list.
        /// </summary>
        private void InitialDBCheck()
        {
            try
            {
                LANDETROLog.LogInfo("Initial db check");
                this.autoRMD = null;
                // Each call gets a new config object, so a change saved by the options dialog is
                // seen on refresh.
                this.autoRMD = new AutoremediationConfigClass();
                string str;
                this.autoRMD.GetProperty("AutoApprovePatches", out str);
                // Only the exact string "1" turns the flag on; any other value means manual
                // approval for that kind.
                this.autoApprovePatches = str == "1";
                this.autoRMD.GetProperty("AutoApproveServicePacks", out str);
                this.autoApproveSPs = str == "1";
                this.lblAutoApproveInfo.Text = "";
                this.lblChooseLanguage.Enabled = true;
                this.linkManualApprove.Visible = false;
                this.lblAutoApproveInfo.Visible = true;
                this.lblLinkAutoApprove.Visible = true;
                this.cmbLanguages.Enabled = true;
                // Decides below whether a load is started at all.
                bool enabled = true;

                string currentLanguage2;
                lock (lockLanguage)
                {
                    currentLanguage2 = this.currentLanguage;
                }
                // An empty path means GetLanguagesSupported found no existing database file, so
                // the list and language controls are disabled and nothing is loaded.
                if (string.IsNullOrEmpty(currentLanguage2))
                {
                    LANDETROLog.LogWarning("There is no patch databases");
                    this.lblAutoApproveInfo.Text = Properties.Resources.IDS_NoDb;
                    this.lblLinkAutoApprove.TaggedText = "";
                    this.lblChooseLanguage.Enabled = false;
                    this.cmbLanguages.Enabled = false;
                    enabled = false;
                    this.listViewPatches.Enabled = false;
                }
                else if (this.autoApprovePatches && this.autoApproveSPs)
                {
                    LANDETROLog.LogInfo("Both patches and service packs are approved automatically");
                    this.lblAutoApproveInfo.Text = Properties.Resources.IDS_AutoApprovePatchesAndSPs;
                    this.lblLinkAutoApprove.TaggedText = Properties.Resources.IDS_LinkDesc_AutoApproveAll;
                    this.lblChooseLanguage.Enabled = false;
                    this.cmbLanguages.Enabled = false;
                    enabled = false;
                    this.listViewPatches.Enabled = false;
                }
                else
                {
                    this.listViewPatches.Enabled = true;
                    if (this.autoApprovePatches)
                    {
                        LANDETROLog.LogInfo("Only service packs are loaded. Patches are approved automatically");
                        this.lblAutoApproveInfo.Text = Properties.Resources.IDS_AutoApprovePatches;
                        this.lblLinkAutoApprove.TaggedText = Properties.Resources.IDS_LinkDesc_AutoApprovePatches;
                    }
                    else if (this.autoApproveSPs)
                    {
                        LANDETROLog.LogInfo("Only patches are loaded. Service packs are approved automatically");
                        this.lblAutoApproveInfo.Text = Properties.Resources.IDS_AutoApproveSPs;
                        this.lblLinkAutoApprove.TaggedText = Properties.Resources.IDS_LinkDesc_AutoApproveSPs;
                    }
                    else
                    {
                        LANDETROLog.LogInfo("Loading all patches and service packs");
                        this.lblAutoApproveInfo.Visible = false;
                        this.lblLinkAutoApprove.Visible = false;
                        this.linkManualApprove.Visible = true;
                    }
                }

                LANDETROLog.LogInfo("Checking worker state...");
                // A load from the previous settings or language may still be running and must end
                // before a new one starts.
                if (this.backgroundWorkerLoadPatches.IsBusy)
                {
                    LANDETROLog.LogInfo("Worker is busy. Canceling current job...");
                    this.stopLoading = true;
                    this.backgroundWorkerLoadPatches.CancelAsync();
                    // IsBusy turns false only when the completion callback runs on the UI thread.
                    // Blocking here without DoEvents would keep that callback from ever running,
                    // so the message loop is pumped until the worker finishes.
                    while (this.backgroundWorkerLoadPatches.IsBusy)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    this.stopLoading = false;
                    // Cleared after the wait because progress events handled inside DoEvents can
                    // still add rows from the cancelled load.
                    this.listViewPatches.VirtualListSize = 0;
                    this.listPatches.Clear();
                    lock (lockQueue)
                    {
                        this.queuePatches.Clear();
                    }
                    LANDETROLog.LogInfo("Job cancelled.");
                }
                LANDETROLog.LogInfo("No current worker running (LV state: {0})...", listViewPatches.Enabled);
                // Reset before the next load, which sets it again as rows are read.
                this.atLeastOneUnapproved = false;
                if (enabled)
                {
                    LANDETROLog.LogInfo("Starting worker for loading patches...");
                    this.backgroundWorkerLoadPatches.RunWorkerAsync();
                }
                else
                {
                    LANDETROLog.LogInfo("Worker not needed. Clearing list and updating UI...");
                    // No load will report progress, so the empty state is applied directly;
                    // UpdateUI sees zero patches and an idle worker and disables the list
                    // controls.
                    this.patchCount = 0;
                    this.UpdateUI(100);
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Applies a progress report to the controls, where progress is a percentage and 100 marks
        /// LoadPatches' final report. There are three states: nothing loaded with the worker idle,
        /// loading (with progress shown below 100, hidden at 100), and idle with rows. Approve and
        /// remove links stay off while loading; they come back through SelectionChanged.
        /// </summary>
        private void UpdateUI(int progress)
        {
            try
            {
                // patchCount is 0 both before a load finishes and after an empty one; IsBusy tells
                // the two apart.
                if ((this.patchCount == 0) && !this.backgroundWorkerLoadPatches.IsBusy)
                {
                    LANDETROLog.LogInfo("No patches, worker finished");
                    this.listViewPatches.Enabled = false;
                    this.progressBarLoading.Visible = false;
                    this.lblLoading.Visible = false;
                    this.textBoxFind.Enabled = false;
                    this.lblFind.Enabled = false;
                    this.btnShowBid.Enabled = false;
                    this.actionApprove.Enabled = false;
                    this.actionRemoveApproval.Enabled = false;
                    this.actionShowBid.Enabled = false;
                }
                else if (this.backgroundWorkerLoadPatches.IsBusy)
                {
                    if (progress != 100)
                    {
                        this.progressBarLoading.Visible = true;
                        this.progressBarLoading.Value = progress;
                        this.lblLoading.Visible = true;
                        this.textBoxFind.Enabled = false;
                        this.lblFind.Enabled = false;
                        this.btnShowBid.Enabled = false;
                    }
                    else
                    {
                        this.progressBarLoading.Visible = false;
                        this.lblLoading.Visible = false;
                        this.textBoxFind.Enabled = true;
                        this.lblFind.Enabled = true;
                    }
                    this.actionApprove.Enabled = false;
                    this.actionRemoveApproval.Enabled = false;
                    this.actionShowBid.Enabled = false;
                }
                else
                {
                    LANDETROLog.LogInfo("There are patches, worker finished");
                    this.progressBarLoading.Visible = false;
                    this.lblLoading.Visible = false;
                    // Selects the first row when the list is ready.
                    this.listViewPatches.SelectItem(0, true);
                    this.listViewPatches.Enabled = true;
                    this.textBoxFind.Enabled = true;
                    this.lblFind.Enabled = true;
                }
                // The virtual size follows the rows already in listPatches. patchCount is set
                // only at the end of LoadPatches, so during loading it stays at the previous value.
                this.listViewPatches.VirtualListSize = this.listPatches.Count;
                // The full sort runs only on the final report, so rows from earlier batches show
                // in load order until then.
                if (progress == 100)
                {
                    this.listViewPatches.BeginUpdate();
                    LANDETROLog.LogInfo("Updating UI when everything has finished loading. {0} patches", this.patchCount);
                    this.listPatches.Sort(new Comparison<TPatchItem>(this.ComparerForPatches));
                    // LoadPatches sets patchCount before sending 100, so this reflects the
                    // completed count.
                    this.listViewPatches.Enabled = this.patchCount > 0;
                    this.listViewPatches.Invalidate();
                    this.listViewPatches.Update();
                    this.listViewPatches.Refresh();
                    this.listViewPatches.EndUpdate();
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It picks the query that matches the auto-approve flags, reads
        /// all rows with the Jet OLE DB provider from the file in currentLanguage, and turns each
        /// row into a TPatchItem queued for the UI thread. It reports progress every 50 rows and
        /// stops early on cancellation. Example: 120 rows give reports of 41 and 83 and then a
        /// final 100.
        /// </summary>
        private void LoadPatches()
        {
            int num = 0;
            try
            {
                LANDETROLog.LogInfo("Loading patches...");
                string patchAndSpQuery = Commons.PATCH_AND_SP_QUERY;
                // Patches approved automatically means only service packs need approval here, and
                // the reverse in the next branch.
                if (this.autoApprovePatches)
                {
                    LANDETROLog.LogInfo("Only loading service packs...");
                    patchAndSpQuery = Commons.SP_QUERY;
                }
                else if (this.autoApproveSPs)
                {
                    LANDETROLog.LogInfo("Only loading patches...");
                    patchAndSpQuery = Commons.PATCH_QUERY;
                }
                else if (!this.autoApproveSPs && !this.autoApproveSPs)
                {
                    LANDETROLog.LogInfo("Loading all patches and service packs...");
                }
                else
                {
                    LANDETROLog.LogWarning("Nor patches or service packs must be loaded. Exiting...");
                    return;
                }
                string connectionString;
                lock (lockLanguage)
                {
                    // currentLanguage holds the full file path, read under the lock because
                    // RefreshList writes it on the UI thread.
                    connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", this.currentLanguage);
                }

                OleDbConnection connection = new OleDbConnection(connectionString);
                connection.Open();
                DataSet dataSet = new DataSet();
                OleDbDataAdapter adapter = new OleDbDataAdapter(patchAndSpQuery, connection);
                adapter.Fill(dataSet);
                connection.Close();
                // The query's result set is the first table in the DataSet.
                DataTable table = dataSet.Tables[0];
                int count = table.Rows.Count;
                LANDETROLog.LogInfo("Loading {0} items...", count);
                foreach (DataRow row in table.Rows)
                {
                    TPatchItem item = new TPatchItem();
                    item.bid = row["BID"].ToString();
                    // Rows without a BID get the localized placeholder text before display and
                    // search.
                    if (item.bid == Commons.BID_NA)
                    {
                        item.bid = Properties.Resources.IDS_BID_NA;
                    }
                    string str2 = row["Severity"].ToString();
                    // The high severity value is folded into critical before mapping, so both end
                    // up with the same severity and icon.
                    if (str2 == Commons.OSVRT_HIGH)
                    {
                        str2 = Commons.OSVRT_CRITICAL;
                    }
                    // Important and missing share the critical icon but keep distinct severity
                    // values, which ComparerForPatches and the label text use. An unknown value is
                    // only logged, so severity and iind stay as TPatchItem sets them.
                    if (str2 == Commons.OSVRT_CRITICAL)
                    {
                        item.severity = Commons.QSEVERITY_CRITICAL;
                        item.iind = Commons.IIND_CRITICAL;
                    }
                    else if (str2 == Commons.OSVRT_IMPORTANT)
                    {
                        item.severity = Commons.QSEVERITY_IMPORTANT;
                        item.iind = Commons.IIND_CRITICAL;
                    }
                    else if (str2 == Commons.OSVRT_MISSING)
                    {
                        item.severity = Commons.QSEVERITY_MISSING;
                        item.iind = Commons.IIND_CRITICAL;
                    }
                    else if (str2 == Commons.OSVRT_MODERATE)
                    {
                        item.severity = Commons.QSEVERITY_MODERATE;
                        item.iind = Commons.IIND_MODERATE;
                    }
                    else if (str2 == Commons.OSVRT_LOW)
                    {
                        item.severity = Commons.QSEVERITY_LOW;
                        item.iind = Commons.IIND_LOW;
                    }
                    else
                    {
                        LANDETROLog.LogError("Unknown severity: {0}", str2);
                    }
                    item.qNumber = row["QNumber"].ToString();
                    item.datePosted = row["DatePosted"].ToString();
                    item.title = row["Title"].ToString();
                    item.superSedIndex = row["supersedindex"].ToString();
                    // The approval state comes from the config object, using the same key format
                    // that SetApproval writes.
                    item.approved = this.IsApproved(item);
                    // Once set, this stays true for the rest of the load; InitialDBCheck resets it
                    // before the next one.
                    if (!this.atLeastOneUnapproved)
                    {
                        this.atLeastOneUnapproved = !item.approved;
                    }
                    // The UI thread drains this queue in
                    // backgroundWorkerLoadPatches_ProgressChanged, so both sides take the lock.
                    lock (lockQueue)
                    {
                        this.queuePatches.Enqueue(item);
                    }
                    num++;
                    if ((num % 50) == 0)
                    {
                        LANDETROLog.LogInfo("Loaded so far {0} items", num);
                        // Integer math; for 50 of 120 rows, 5000 / 120 = 41. count is at least 1
                        // inside this loop, so there is no division by zero.
                        int progressPercentage = (100 * num) / count;
                        this.backgroundWorkerLoadPatches.ReportProgress(progressPercentage);
                    }
                    // Checked after enqueueing, so the row just read is kept; stopLoading is set
                    // by InitialDBCheck alongside CancelAsync.
                    if (this.stopLoading || this.backgroundWorkerLoadPatches.CancellationPending)
                    {
                        LANDETROLog.LogInfo("Cancellation request detected. Exiting...");
                        break;
                    }
                }
                LANDETROLog.LogInfo("Loaded {0} items...", num);
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
            // Runs even after an exception or a cancellation, so the UI always gets a final 100
            // and patchCount equals the number of rows queued.
            this.patchCount = num;
            this.backgroundWorkerLoadPatches.ReportProgress(100);
            LANDETROLog.LogInfo("Patch count {0}...", this.patchCount);
        }

        /// <summary>
        /// Reads StartupPath\Data\PatchManagement\splanguagessupported.xml. Each entry whose first
        /// file exists goes into both listLanguges and cmbLanguages at the same position. The first
        /// existing entry is the default; an entry whose LangID matches the OS install language
        /// overrides it. Example: entries A (file missing), B (LangID "100"), C (LangID "200") with
        /// OS language 200 list B and C, select index 1 and return C's path. It returns "" when no
        /// file exists or loading fails.
        /// </summary>
        private string GetLanguagesSupported()
        {
            string str = "";
            try
            {
                string str2 = Application.StartupPath + @"\Data\PatchManagement\";
                SPLanguagesSupported supporteds = SPLanguagesSupported.Load(str2 + @"splanguagessupported.xml");
                int oSLanguage = this.GetOSLanguage();
                string str3 = "";
                int selectedIndex = -1;
                // Counts only entries whose file exists, so it equals the entry's index in the
                // combo box.
                int num3 = 0;
                foreach (SPLanguagesSupportedOSLanguage supported2 in supporteds.Items)
                {
                    if (System.IO.File.Exists(str2 + supported2.Files[0].file))
                    {
                        // This is a string comparison against the integer's decimal text, so a
                        // LangID written as "0100" would not match 100.
                        if (supported2.LangID == oSLanguage.ToString())
                        {
                            LANDETROLog.LogInfo("Os language found as {0}, and the mbd exists: {1}", supported2.UIDispName, supported2.Files[0].file);
                            str3 = str2 + supported2.Files[0].file;
                            selectedIndex = num3;
                        }
                        TLanguagesSupported item = new TLanguagesSupported();
                        item.language = supported2.UIDispName;
                        item.fileName = str2 + supported2.Files[0].file;
                        this.listLanguges.Add(item);
                        this.cmbLanguages.Items.Add(item.language);
                        if (str == "")
                        {
                            str = item.fileName;
                            // Setting SelectedIndex from code does not raise
                            // SelectionChangeCommitted, the event wired to the language handler,
                            // so this does not trigger a refresh.
                            this.cmbLanguages.SelectedIndex = 0;
                        }
                        num3++;
                    }
                }
                if (str3 != "")
                {
                    str = str3;
                    this.cmbLanguages.SelectedIndex = selectedIndex;
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
            return str;
        }

        /// <summary>
        /// Builds a row from listPatches in column order: approval, BID, severity, Q number, date
        /// posted and title. An index at or beyond the list count is logged and the item is left
        /// unset.
        /// </summary>
        private void listViewDownloads_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (e.ItemIndex >= this.listPatches.Count)
                {
                    LANDETROLog.LogError("List requested an exceeding index {0}. List count {1}", e.ItemIndex, this.listPatches.Count);
                }
                else
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = Commons.GetApprovalString(this.listPatches[e.ItemIndex].approved);
                    item.ImageIndex = this.listPatches[e.ItemIndex].iind;
                    item.SubItems.Add(this.listPatches[e.ItemIndex].bid);
                    item.SubItems.Add(this.listPatches[e.ItemIndex].severityString);
                    item.SubItems.Add(this.listPatches[e.ItemIndex].qNumber);
                    item.SubItems.Add(this.listPatches[e.ItemIndex].datePosted);
                    item.SubItems.Add(this.listPatches[e.ItemIndex].title);
                    e.Item = item;
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Clicking the current sort column flips the direction; a new column starts ascending. The
        /// header arrow is reset and the whole list is sorted again. During a load this sorts only
        /// the rows drained so far, and the final report sorts again.
        /// </summary>
        private void listViewDownloads_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == this.sortColumn)
            {
                this.sortCriteriaIsAscending = !this.sortCriteriaIsAscending;
            }
            else
            {
                this.sortColumn = e.Column;
                this.sortCriteriaIsAscending = true;
            }
            ListViewUtils.ClearHeaderImages(this.listViewPatches);
            if (this.sortCriteriaIsAscending)
            {
                ListViewUtils.SetHeaderImage(listViewPatches.Columns[e.Column], Commons.IIND_ASCENDING);
            }
            else
            {
                ListViewUtils.SetHeaderImage(listViewPatches.Columns[e.Column], Commons.IIND_DESCENDING);
            }
            this.listPatches.Sort(new Comparison<TPatchItem>(this.ComparerForPatches));
            this.listViewPatches.Refresh();
        }

        /// <summary>
        /// Supplies cell text by column index in the same order as RetrieveVirtualItem. An unknown
        /// column or an exception, such as an index past the list, yields "".
        /// </summary>
        private void listViewDownloads_QueryItemText(int item, int subItem, out string text)
        {
            try
            {
                switch (subItem)
                {
                    case 0:
                        text = Commons.GetApprovalString(this.listPatches[item].approved);
                        return;

                    case 1:
                        text = this.listPatches[item].bid;
                        if (text == Commons.BID_NA)
                        {
                            text = Properties.Resources.IDS_BID_NA;
                        }
                        break;

                    case 2:
                        text = this.listPatches[item].severityString;
                        return;

                    case 3:
                        text = this.listPatches[item].qNumber;
                        return;

                    case 4:
                        text = this.listPatches[item].datePosted;
                        return;

                    case 5:
                        text = this.listPatches[item].title;
                        return;

                    default:
                        text = "";
                        LANDETROLog.LogError("Text was requested for an inexistent cell: [{0};{1}", item, subItem);
                        return;
                }
            }
            catch (Exception exception)
            {
                text = "";
                LANDETROLog.LogError("Exception caught for (Item: {1}; Subitem{2}; List count: {3}) : {0}", exception.Message, item, subItem, this.listPatches.Count);
            }
        }

        /// <summary>
        /// Column 0 shows a checked or unchecked box from the approval flag, column 1 shows the
        /// severity icon chosen in LoadPatches, and -1 means no image.
        /// </summary>
        private void listViewDownloads_QueryItemImage(int item, int subItem, out int imageIndex)
        {
            if (subItem == 0)
            {
                imageIndex = listPatches[item].approved ? Commons.IIND_CHECKED : Commons.IIND_UNCHECKED;
            }
            else if (subItem == 1)
            {
                imageIndex = listPatches[item].iind;
            }
            else
            {
                imageIndex = -1;
            }
        }

        /// <summary>
        /// Gives every selected row the same approval. It walks the selection with
        /// GetNextSelectedItem from -1 until it returns -1, saving and repainting each row;
        /// SetApproval writes the config once per row. The approve and remove links are then set to
        /// match the uniform state.
        /// </summary>
        private void SetApprovalForSelected(bool bApprove)
        {
            try
            {
                int nextSelectedItem = listViewPatches.GetNextSelectedItem(-1);
                while (nextSelectedItem != -1)
                {
                    this.listPatches[nextSelectedItem].approved = bApprove;
                    this.SetApproval(this.listPatches[nextSelectedItem]);
                    this.listViewPatches.RepaintItem(nextSelectedItem, true);
                    nextSelectedItem = this.listViewPatches.GetNextSelectedItem(nextSelectedItem);
                }
                this.listViewPatches.Update();
                this.listViewPatches.Focus();
                if (bApprove)
                {
                    this.actionApprove.Enabled = false;
                    this.actionRemoveApproval.Enabled = true;
                }
                else
                {
                    this.actionRemoveApproval.Enabled = false;
                    this.actionApprove.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// With Shift held, a range selection raises this event many times. The recount is handed
        /// to timerListViewShiftSelect (interval 1000 ms), which stays on and recounts every second
        /// until a selection change without Shift turns it off.
        /// </summary>
        private void listViewDownloads_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Shift) != Keys.None)
            {
                if (!this.timerListViewShiftSelect.Enabled)
                {
                    this.timerListViewShiftSelect.Enabled = true;
                }
            }
            else
            {
                if (this.timerListViewShiftSelect.Enabled)
                {
                    this.timerListViewShiftSelect.Enabled = false;
                }
                this.SelectionChanged();
            }
        }

        /// <summary>
        /// Enables actions from the selection. Show BID needs exactly one row. An empty selection
        /// disables both approval actions and restarts Find at the top. Otherwise the first row
        /// sets approve and remove to opposite states, and later rows turn on the other one.
        /// Example: [approved, unapproved] first enables remove only, then the second enables
        /// approve, and the loop stops once both are on.
        /// </summary>
        private void SelectionChanged()
        {
            try
            {
                if (listViewPatches.SelectedIndices.Count == 1)
                {
                    this.actionShowBid.Enabled = true;
                }
                else
                {
                    this.actionShowBid.Enabled = false;
                }
                if (listViewPatches.SelectedIndices.Count == 0)
                {
                    this.actionApprove.Enabled = false;
                    this.actionRemoveApproval.Enabled = false;
                    this.lastFindIndex = -1;
                }
                else if (listViewPatches.SelectedIndices.Count >= 1)
                {
                    int current = listViewPatches.GetNextSelectedItem(-1);
                    // Find Next then continues from the first selected row.
                    this.lastFindIndex = current;
                    if (this.listPatches[current].approved)
                    {
                        this.actionApprove.Enabled = false;
                        this.actionRemoveApproval.Enabled = true;
                    }
                    else
                    {
                        this.actionApprove.Enabled = true;
                        this.actionRemoveApproval.Enabled = false;
                    }
                    current = listViewPatches.GetNextSelectedItem(current);
                    while (current != -1)
                    {
                        if (this.listPatches[current].approved)
                        {
                            this.actionRemoveApproval.Enabled = true;
                        }
                        else
                        {
                            this.actionApprove.Enabled = true;
                        }
                        if (this.actionApprove.Enabled && this.actionRemoveApproval.Enabled)
                        {
                            break;
                        }
                        current = listViewPatches.GetNextSelectedItem(current);
                    }
                }
                this.btnShowBid.Enabled = this.actionShowBid.Enabled;
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        private void ModuleComm(string modCommID)
        {
            string xml = string.Format(Commons.MOD_COMM_XML, Commons.MODULE_NAME, modCommID);
            base.Framework.SendRequest(Commons.MODULE_ID, modCommID, "NOT_USED", true, new object[] { xml });
        }

        private void commonTaskConfigurePatchAutodownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OpenAdvancedOptionsDialog();
        }

        /// <summary>
        /// Opens the options dialog modally with a back reference to this page; OK reloads
        /// everything, so changed auto-approve settings are read again.
        /// </summary>
        private void OpenAdvancedOptionsDialog()
        {
            try
            {
                DPatchApprovalOptions options = new DPatchApprovalOptions();
                options.parent = this;
                DialogResult result = options.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    LANDETROLog.LogInfo("Dialog result is OK, Refreshing...");
                    this.RefreshList();
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// The view size is set to 0 before the list is cleared, so the view does not ask for rows
        /// that are gone. The database path comes from the combo box's position in listLanguges,
        /// which GetLanguagesSupported filled in the same order.
        /// </summary>
        public void RefreshList()
        {
            this.listViewPatches.VirtualListSize = 0;
            this.listPatches.Clear();
            lock (lockLanguage)
            {
                this.currentLanguage = this.listLanguges[this.cmbLanguages.SelectedIndex].fileName;
            }

            LANDETROLog.LogInfo("RefreshList - Calling initial db check");
            this.InitialDBCheck();
        }

        private void timerListViewShiftSelect_Tick(object sender, EventArgs e)
        {
            this.SelectionChanged();
        }

        private void actionApprove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.SetApprovalForSelected(true);
        }

        private void actionRemoveApproval_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.SetApprovalForSelected(false);
        }

        /// <summary>
        /// Unapproved rows show their approval cell in dark gray; all other cells are black on
        /// white.
        /// </summary>
        private void listViewPatches_QueryItemColor(int idx, int subItem, out Color textColor, out Color textBackground)
        {
            if (subItem == 0)
            {
                if (this.listPatches[idx].approved)
                {
                    textColor = Color.Black;
                }
                else
                {
                    textColor = Color.DarkGray;
                }
            }
            else
            {
                textColor = Color.Black;
            }
            textBackground = Color.White;
        }

        /// <summary>
        /// Space toggles the selection as a group: if any selected row is unapproved all are
        /// approved, and if all are approved all are unapproved. With nothing selected, only the
        /// action links change. Enter opens the info for a single selected row.
        /// </summary>
        private void listViewPatches_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                bool bApprove = false;
                int nextSelectedItem = listViewPatches.GetNextSelectedItem(-1);
                while (nextSelectedItem != -1)
                {
                    bool flag2 = this.listPatches[nextSelectedItem].approved;
                    if (!flag2)
                    {
                        bApprove = true;
                        break;
                    }
                    nextSelectedItem = listViewPatches.GetNextSelectedItem(nextSelectedItem);
                }
                this.SetApprovalForSelected(bApprove);
            }
            else if (e.KeyCode == Keys.Return)
            {
                ShowInfoForSelected();
            }
        }

        /// <summary>
        /// A click on a row flips that row's approval at once and saves it. The action links are
        /// not recomputed here, and any exception is ignored.
        /// </summary>
        private void listViewPatches_MouseDown(object sender, MouseEventArgs e)
        {
            bool isOnItem;
            int step;
            int index = listViewPatches.HitTest(e.X, e.Y, out isOnItem, out step);
            if (isOnItem)
            {
                try
                {
                    this.listPatches[index].approved = !this.listPatches[index].approved;
                    this.SetApproval(listPatches[index]);
                    this.listViewPatches.RepaintItem(index, false);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Unapproved rows show their approval cell in italics; everything else is regular.
        /// </summary>
        private void listViewPatches_QueryItemFontStyle(int idx, int subItem, out FontStyle fontStyle)
        {
            if (subItem == 0)
            {
                if (this.listPatches[idx].approved)
                {
                    fontStyle = System.Drawing.FontStyle.Regular;
                    return;
                }
                fontStyle = System.Drawing.FontStyle.Italic;
            }
            else
            {
                fontStyle = System.Drawing.FontStyle.Regular;
            }
        }

        /// <summary>
        /// The config key is the title, "_" and the supersede index; for example "Update X" with
        /// index "3" gives "Update X_3". The config is saved after every add or remove, and nothing
        /// happens when autoRMD is null.
        /// </summary>
        private void SetApproval(TPatchItem patch)
        {
            if (this.autoRMD != null)
            {
                if (patch.approved)
                {
                    this.autoRMD.AddPatch(patch.title + "_" + patch.superSedIndex);
                }
                else
                {
                    this.autoRMD.RemovePatch(patch.title + "_" + patch.superSedIndex);
                }
                this.autoRMD.SaveConfig();
            }
        }

        /// <summary>
        /// Only a return value of 1 counts as approved, and a missing config object means
        /// unapproved. The key must be built exactly as in SetApproval.
        /// </summary>
        private bool IsApproved(TPatchItem patch)
        {
            if (this.autoRMD != null)
            {
                if (this.autoRMD.PatchApproved(patch.title + "_" + patch.superSedIndex) == 1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Works only with exactly one row selected. It passes just the file name of the current
        /// language database, for example "x.mdb" from a full path, along with the row's Q number
        /// and title.
        /// </summary>
        public void ShowInfoForSelected()
        {
            try
            {
                if (listViewPatches.SelectedIndices.Count == 1)
                {
                    TPatchItem item = this.listPatches[listViewPatches.GetNextSelectedItem(-1)];
                    string lang = Path.GetFileName(this.listLanguges[this.cmbLanguages.SelectedIndex].fileName);
                    Commons.DisplayPatchInfoExNoOwner(item.qNumber, item.title, lang);
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, so only a user's pick reaches it; initializing also
        /// blocks it until the constructor finishes.
        /// </summary>
        private void cmbLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                LANDETROLog.LogInfo("Selected language changed, Refreshing...");
                this.RefreshList();
            }
        }

        private void listViewPatches_DoubleClick(object sender, EventArgs e)
        {
            this.ShowInfoForSelected();
        }

        private void actionShowBid_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowInfoForSelected();
        }

        private void helpAutoDeployMsPatches_TopicID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            global::Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_1);
        }

        private void mniAdvancedOptions_Click(object sender, EventArgs e)
        {
            OpenAdvancedOptionsDialog();
        }

        private void btnShowBID_Click(object sender, EventArgs e)
        {
            ShowInfoForSelected();
        }

        private void btnManageSS_Click(object sender, EventArgs e)
        {
            ManageScheduledScans();
        }

        /// <summary>
        /// Shows the scheduled scan chooser and acts on its ssIdToOpen. -3 sends a plain request to
        /// ScheduleScanUI, -2 asks it for a new scan, and 0 or more opens that scan by ID. Any
        /// other value sends nothing.
        /// </summary>
        private void ManageScheduledScans()
        {
            try
            {
                AutoUninstallValidation.ApplicabaleScheduleScans scheduleScans = new AutoUninstallValidation.ApplicabaleScheduleScans();
                scheduleScans.ShowDialog();
                if (scheduleScans.ssIdToOpen == -3)
                {
                    ModuleComm("ScheduleScanUI", "NOT_USED", "");
                }
                else if (scheduleScans.ssIdToOpen == -2)
                {
                    //Open new ss
                    ModuleComm("ScheduleScanUI", "ShowNewSSForUninstApps", "");
                }
                else if (scheduleScans.ssIdToOpen > -1)
                {
                    string xml = "<module name=\"{0}\" ID=\"1\"><call caller=\"{0}\" module=\"{1}\" run_in_background=\"0\" method=\"{2}\" broadcast=\"0\"><params><param name=\"SSId\" ID=\"1\" value=\"{3}\" type=\"2\"/></params></call></module>";
                    // {0} is this page's ID, {1} the target module, {2} the method and {3} the
                    // scan ID; ID 5 becomes value="5".
                    xml = string.Format(xml, ID, "ScheduleScanUI", "OpenSS", scheduleScans.ssIdToOpen);
                    LANDETROLog.LogInfo("Sending request to module {0}, param: {1}", "ScheduleScanUI", xml);
                    base.Framework.SendRequest(ID, "ScheduleScanUI", "NOT_USED", true, new object[] { xml });
                }
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Fills Commons.MOD_COMM_XML_MC with the module name, target, method and extra parameter
        /// text, and sends it under that method name.
        /// </summary>
        private void ModuleComm(string modCommID, string method, string otherParams)
        {
            string xml = string.Format(Commons.MOD_COMM_XML_MC, Commons.MODULE_NAME, modCommID, method, otherParams);
            base.Framework.SendRequest(ID, modCommID, method, true, new object[] { xml });
        }

        /// <summary>
        /// Any edit resets the button to Find, so the next search is a fresh one; empty text
        /// disables it.
        /// </summary>
        private void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            if (textBoxFind.Text.Length > 0)
            {
                btnFind.Text = Properties.Resources.IDS_BtnFind_Find;
                btnFind.Enabled = true;
            }
            else
            {
                btnFind.Enabled = false;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            FindText();
        }

        /// <summary>
        /// A case-insensitive substring search over BID, title and Q number. It starts just after
        /// lastFindIndex and wraps to row 0 once. flag records that the search has covered from row
        /// 0, and notFirst doubles as the found marker. Example: lastFindIndex 7, ten rows, match
        /// only at 2. The first pass checks 8 and 9 and finds nothing, so a second pass from 0
        /// finds row 2. Starting at -1 runs a single pass from 0.
        /// </summary>
        private void FindText()
        {
            try
            {
                this.btnFind.Text = Properties.Resources.IDS_BtnFind_FindNext;
                int index = this.lastFindIndex + 1;
                bool flag = false;
                if (index == 0)
                {
                    flag = true;
                }
                bool notFirst = true;
                do
                {
                    if (!notFirst)
                    {
                        flag = true;
                        index = 0;
                    }
                    notFirst = false;
                    for (int i = index; i < listPatches.Count; i++)
                    {
                        string textToFind = textBoxFind.Text.ToUpper();
                        if (listPatches[i].bid.ToUpper().Contains(textToFind) || listPatches[i].title.ToUpper().Contains(textToFind) || listPatches[i].qNumber.ToUpper().Contains(textToFind))
                        {
                            notFirst = true;
                            // The previous match is deselected before lastFindIndex moves to the
                            // new one.
                            listViewPatches.SelectItem(lastFindIndex, false);
                            lastFindIndex = i;
                            break;
                        }
                    }
                }
                while (!notFirst && !flag);

                if (notFirst)
                {
                    //All good, select
                    listViewPatches.Select();
                    listViewPatches.SelectItem(lastFindIndex, true);
                    listViewPatches.EnsureVisible(lastFindIndex);
                }
                else
                {
                    //Not found
                    lastFindIndex = -1;
                    btnFind.Text = Properties.Resources.IDS_BtnFind_Find;
                    MessageBox.Show(Properties.Resources.IDS_Message_NotFound, Utils.DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
      
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Enter in the find box runs the search, and Handled stops the key from being processed
        /// further.
        /// </summary>
        private void textBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                FindText();
            }
        }

        /// <summary>
        /// The context menu copies the action links' enabled states each time it opens.
        /// </summary>
        private void contextMenuPatchDeployment_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mniApproveSelected.Enabled = this.actionApprove.Enabled;
            mniRemoveApproval.Enabled = this.actionRemoveApproval.Enabled;
            mniShowBID.Enabled = this.actionShowBid.Enabled;
        }

        private void mniApproveSelected_Click(object sender, EventArgs e)
        {
            SetApprovalForSelected(true);
        }

        private void mniRemoveApproval_Click(object sender, EventArgs e)
        {
            SetApprovalForSelected(false);
        }

        private void mniShowBID_Click(object sender, EventArgs e)
        {
            ShowInfoForSelected();
        }

        private void mniAdvanced_Click(object sender, EventArgs e)
        {
            OpenAdvancedOptionsDialog();
        }

        /// <summary>
        /// Reads InstallLanguage under HKLM\SYSTEM\CurrentControlSet\Control\Nls\Language and
        /// parses it as a decimal integer. Text that is not a decimal integer leaves 0. A missing
        /// key makes OpenSubKey return null, and the resulting exception is logged, so 0 is
        /// returned as well.
        /// </summary>
        private int GetOSLanguage()
        {
            int langCode = 0;
            try
            {
                string keyName = "SYSTEM\\CurrentControlSet\\Control\\Nls\\Language";
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey subKey = key.OpenSubKey(keyName, false);
                object value1 = subKey.GetValue("InstallLanguage");
                string str = value1.ToString();
                int.TryParse(str, out langCode);
                key.Close();
                subKey.Close();
                LANDETROLog.LogInfo("OS language code detected as: {0}", langCode);
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }

            return langCode;
        }

        private void linkManualApprove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenAdvancedOptionsDialog();
        }

        private void lblLinkAutoApprove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenAdvancedOptionsDialog();
        }

        /// <summary>
        /// Runs on a thread-pool thread; LoadPatches does all the work and reports progress itself.
        /// </summary>
        private void backgroundWorkerLoadPatches_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadPatches();
            LANDETROLog.LogInfo("Last worker log");
        }

        /// <summary>
        /// Runs on the UI thread for each report. It drains every queued item under lockQueue,
        /// fills in the localized severity text, appends the item to listPatches, then calls
        /// UpdateUI with the percentage. Missing severity gets empty text, and an unknown value is
        /// logged with its text left unchanged.
        /// </summary>
        private void backgroundWorkerLoadPatches_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                lock (lockQueue)
                {
                    while (queuePatches.Count > 0)
                    {
                        TPatchItem val = queuePatches.Dequeue();
                        if (val.severity == Commons.QSEVERITY_CRITICAL)
                        {
                            val.severityString = Properties.Resources.IDS_SVRT_Critical;
                        }
                        else if (val.severity == Commons.QSEVERITY_IMPORTANT)
                        {
                            val.severityString = Properties.Resources.IDS_SVRT_Important;
                        }
                        else if (val.severity == Commons.QSEVERITY_MISSING)
                        {
                            val.severityString = "";
                        }
                        else if (val.severity == Commons.QSEVERITY_MODERATE)
                        {
                            val.severityString = Properties.Resources.IDS_SVRT_Moderate;
                        }
                        else if (val.severity == Commons.QSEVERITY_LOW)
                        {
                            val.severityString = Properties.Resources.IDS_SVRT_Low;
                        }
                        else
                        {
                            LANDETROLog.LogError("Unknown severity: {0}", val.severity);
                        }

                        listPatches.Add(val);
                    }
                }

                UpdateUI(e.ProgressPercentage);
            }
            catch (Exception exception)
            {
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
        }

        /// <summary>
        /// Tells ScheduleScanUI whether unapproved items remain, with the state name used as the
        /// method. It also runs after a cancellation, for example during InitialDBCheck's DoEvents
        /// loop, when atLeastOneUnapproved still reflects the partial load.
        /// </summary>
        private void backgroundWorkerLoadPatches_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string state;
            if (this.atLeastOneUnapproved && (!this.autoApprovePatches || !this.autoApproveSPs))
            {
                state = "PatchApprovalState_UnapprovedPatches";
            }
            else
            {
                state = "PatchApprovalState_AllApproved";
            }
            string xml = string.Format(Commons.MOD_COMM_XML_SS, ID, "ScheduleScanUI", state);
            base.Framework.SendRequest(ID, "ScheduleScanUI", state, false, new object[] { xml });
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < 2500; i++)
            {
                System.Threading.Thread.Sleep(10);
                if (stopLoading || backgroundWorkerLoadPatches.CancellationPending)
                {
                    LANDETROLog.LogInfo("Cancellation request detected. Exiting...");
                    break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the timer, image list and context menus
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. The list runs in VirtualMode, so rows come from the
        /// Query and RetrieveVirtualItem handlers, and the language box uses
        /// SelectionChangeCommitted. The worker must allow progress reports and cancellation
        /// because LoadPatches calls ReportProgress and InitialDBCheck calls CancelAsync.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPatchApproval));
            this.panelPlaceHolder2 = new System.Windows.Forms.Panel();
            this.navActions = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.actionApprove = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionRemoveApproval = new LandetroAppFramework.UI.ActionLinkLabel();
            this.actionShowBid = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.commonTaskConfigureAdvacedOptions = new LandetroAppFramework.UI.ActionLinkLabel();
            this.panelContentMain = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.progressBarLoading = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listViewPatches = new CommonUtils.VirtualListView();
            this.columnApproval = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnBID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnSeverity = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnQNumber = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnDatePosted = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader(((int)(resources.GetObject("listViewPatches.Columns"))))));
            this.columnTitle = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuPatchDeployment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniApproveSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRemoveApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.mniShowBID = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.panelAutoApproveInfo = new System.Windows.Forms.Panel();
            this.lblLinkAutoApprove = new AutoLinkLabel();
            this.linkManualApprove = new AutoLinkLabel();
            this.lblAutoApproveInfo = new System.Windows.Forms.Label();
            this.btnShowBid = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.btnManageSS = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelStep1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStep1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblChooseLanguage = new System.Windows.Forms.Label();
            this.cmbLanguages = new System.Windows.Forms.ComboBox();
            this.commonTaskNewScheduledScan = new LandetroAppFramework.UI.ActionLinkLabel();
            this.timerListViewShiftSelect = new System.Windows.Forms.Timer(this.components);
            this.pageHeaderPatches = new gfiappframeworkex.PageHeaderEx();
            this.navHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.helpAutoDeployMsPatches = new LandetroAppFramework.UI.ActionLinkLabel();
            this.contextMenuNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniAdvancedOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerLoadPatches = new System.ComponentModel.BackgroundWorker();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.panelContentMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuPatchDeployment.SuspendLayout();
            this.panelAutoApproveInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.Controls.Add(this.navCommonTasks);
            this.navigationControl.Controls.Add(this.panelPlaceHolder2);
            this.navigationControl.Controls.Add(this.navActions);
            this.navigationControl.Controls.Add(this.navHelp);
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.Controls.SetChildIndex(this.navHelp, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.navActions, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder2, 0);
            this.navigationControl.Controls.SetChildIndex(this.navCommonTasks, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.Controls.Add(this.panelContentMain);
            this.panelPageContent.Controls.Add(this.pageHeaderPatches);
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            // 
            // panelPlaceHolder
            // 
            resources.ApplyResources(this.panelPlaceHolder, "panelPlaceHolder");
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, "splitter");
            // 
            // panelPlaceHolder2
            // 
            resources.ApplyResources(this.panelPlaceHolder2, "panelPlaceHolder2");
            this.panelPlaceHolder2.Name = "panelPlaceHolder2";
            // 
            // navActions
            // 
            this.navActions.ActionsList.Add(this.actionApprove);
            this.navActions.ActionsList.Add(this.actionRemoveApproval);
            this.navActions.ActionsList.Add(this.actionShowBid);
            this.navActions.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navActions, "navActions");
            this.navActions.Name = "navActions";
            // 
            // actionApprove
            // 
            resources.ApplyResources(this.actionApprove, "actionApprove");
            this.actionApprove.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionApprove.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionApprove.Name = "actionApprove";
            this.actionApprove.StartsGroup = false;
            this.actionApprove.TabStop = true;
            this.actionApprove.Tag = 0;
            this.actionApprove.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionApprove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionApprove_LinkClicked);
            // 
            // actionRemoveApproval
            // 
            resources.ApplyResources(this.actionRemoveApproval, "actionRemoveApproval");
            this.actionRemoveApproval.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionRemoveApproval.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionRemoveApproval.Name = "actionRemoveApproval";
            this.actionRemoveApproval.StartsGroup = false;
            this.actionRemoveApproval.TabStop = true;
            this.actionRemoveApproval.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionRemoveApproval.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionRemoveApproval_LinkClicked);
            // 
            // actionShowBid
            // 
            resources.ApplyResources(this.actionShowBid, "actionShowBid");
            this.actionShowBid.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionShowBid.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionShowBid.Name = "actionShowBid";
            this.actionShowBid.StartsGroup = true;
            this.actionShowBid.TabStop = true;
            this.actionShowBid.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionShowBid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionShowBid_LinkClicked);
            // 
            // navCommonTasks
            // 
            this.navCommonTasks.ActionsList.Add(this.commonTaskConfigureAdvacedOptions);
            this.navCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navCommonTasks, "navCommonTasks");
            this.navCommonTasks.Name = "navCommonTasks";
            // 
            // commonTaskConfigureAdvacedOptions
            // 
            resources.ApplyResources(this.commonTaskConfigureAdvacedOptions, "commonTaskConfigureAdvacedOptions");
            this.commonTaskConfigureAdvacedOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.commonTaskConfigureAdvacedOptions.LinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskConfigureAdvacedOptions.Name = "commonTaskConfigureAdvacedOptions";
            this.commonTaskConfigureAdvacedOptions.StartsGroup = false;
            this.commonTaskConfigureAdvacedOptions.TabStop = true;
            this.commonTaskConfigureAdvacedOptions.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.commonTaskConfigureAdvacedOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.commonTaskConfigurePatchAutodownload_LinkClicked);
            // 
            // panelContentMain
            // 
            this.panelContentMain.Controls.Add(this.lblLoading);
            this.panelContentMain.Controls.Add(this.progressBarLoading);
            this.panelContentMain.Controls.Add(this.panel2);
            this.panelContentMain.Controls.Add(this.panelAutoApproveInfo);
            this.panelContentMain.Controls.Add(this.btnShowBid);
            this.panelContentMain.Controls.Add(this.btnFind);
            this.panelContentMain.Controls.Add(this.textBoxFind);
            this.panelContentMain.Controls.Add(this.lblFind);
            this.panelContentMain.Controls.Add(this.btnManageSS);
            this.panelContentMain.Controls.Add(this.panel1);
            this.panelContentMain.Controls.Add(this.panelStep1);
            this.panelContentMain.Controls.Add(this.lblChooseLanguage);
            this.panelContentMain.Controls.Add(this.cmbLanguages);
            resources.ApplyResources(this.panelContentMain, "panelContentMain");
            this.panelContentMain.Name = "panelContentMain";
            // 
            // lblLoading
            // 
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.Name = "lblLoading";
            // 
            // progressBarLoading
            // 
            resources.ApplyResources(this.progressBarLoading, "progressBarLoading");
            this.progressBarLoading.Name = "progressBarLoading";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.listViewPatches);
            this.panel2.Name = "panel2";
            // 
            // listViewPatches
            // 
            this.listViewPatches.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewPatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnApproval,
            this.columnBID,
            this.columnSeverity,
            this.columnQNumber,
            this.columnDatePosted,
            this.columnTitle});
            this.listViewPatches.ContextMenuStrip = this.contextMenuPatchDeployment;
            resources.ApplyResources(this.listViewPatches, "listViewPatches");
            this.listViewPatches.FullRowSelect = true;
            this.listViewPatches.Name = "listViewPatches";
            this.listViewPatches.SmallImageList = this.imageListMain;
            this.listViewPatches.UseCompatibleStateImageBehavior = false;
            this.listViewPatches.View = System.Windows.Forms.View.Details;
            this.listViewPatches.VirtualMode = true;
            this.listViewPatches.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewPatches_KeyDown);
            this.listViewPatches.QueryItemImage += new CommonUtils.QueryItemImageHandler(this.listViewDownloads_QueryItemImage);
            this.listViewPatches.QueryItemText += new CommonUtils.QueryItemTextHandler(this.listViewDownloads_QueryItemText);
            this.listViewPatches.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewPatches_MouseDown);
            this.listViewPatches.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewDownloads_ColumnClick);
            this.listViewPatches.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewDownloads_RetrieveVirtualItem);
            this.listViewPatches.SelectedIndexChanged += new System.EventHandler(this.listViewDownloads_SelectedIndexChanged);
            this.listViewPatches.QueryItemFontStyle += new CommonUtils.QueryItemFontStyleHandler(this.listViewPatches_QueryItemFontStyle);
            this.listViewPatches.DoubleClick += new System.EventHandler(this.listViewPatches_DoubleClick);
            this.listViewPatches.QueryItemColor += new CommonUtils.QueryItemColorHandler(this.listViewPatches_QueryItemColor);
            // 
            // columnApproval
            // 
            resources.ApplyResources(this.columnApproval, "columnApproval");
            // 
            // columnBID
            // 
            resources.ApplyResources(this.columnBID, "columnBID");
            // 
            // columnSeverity
            // 
            resources.ApplyResources(this.columnSeverity, "columnSeverity");
            // 
            // columnQNumber
            // 
            resources.ApplyResources(this.columnQNumber, "columnQNumber");
            // 
            // columnDatePosted
            // 
            resources.ApplyResources(this.columnDatePosted, "columnDatePosted");
            // 
            // columnTitle
            // 
            resources.ApplyResources(this.columnTitle, "columnTitle");
            // 
            // contextMenuPatchDeployment
            // 
            this.contextMenuPatchDeployment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniApproveSelected,
            this.mniRemoveApproval,
            this.mniShowBID,
            this.toolStripMenuItem1,
            this.mniAdvanced});
            this.contextMenuPatchDeployment.Name = "contextMenuPatchDeployment";
            resources.ApplyResources(this.contextMenuPatchDeployment, "contextMenuPatchDeployment");
            this.contextMenuPatchDeployment.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPatchDeployment_Opening);
            // 
            // mniApproveSelected
            // 
            this.mniApproveSelected.Name = "mniApproveSelected";
            resources.ApplyResources(this.mniApproveSelected, "mniApproveSelected");
            this.mniApproveSelected.Click += new System.EventHandler(this.mniApproveSelected_Click);
            // 
            // mniRemoveApproval
            // 
            this.mniRemoveApproval.Name = "mniRemoveApproval";
            resources.ApplyResources(this.mniRemoveApproval, "mniRemoveApproval");
            this.mniRemoveApproval.Click += new System.EventHandler(this.mniRemoveApproval_Click);
            // 
            // mniShowBID
            // 
            this.mniShowBID.Name = "mniShowBID";
            resources.ApplyResources(this.mniShowBID, "mniShowBID");
            this.mniShowBID.Click += new System.EventHandler(this.mniShowBID_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mniAdvanced
            // 
            this.mniAdvanced.Name = "mniAdvanced";
            resources.ApplyResources(this.mniAdvanced, "mniAdvanced");
            this.mniAdvanced.Click += new System.EventHandler(this.mniAdvanced_Click);
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "Patch - Low Severity 16x16.ico");
            this.imageListMain.Images.SetKeyName(1, "Patch - Medium Severity 16x16.ico");
            this.imageListMain.Images.SetKeyName(2, "Patch - High Severity 16x16.ico");
            this.imageListMain.Images.SetKeyName(3, "upArrow.ico");
            this.imageListMain.Images.SetKeyName(4, "downArrow.ico");
            this.imageListMain.Images.SetKeyName(5, "stateUnchecked.ico");
            this.imageListMain.Images.SetKeyName(6, "stateChecked.ico");
            this.imageListMain.Images.SetKeyName(7, "stateIntermediar.ico");
            // 
            // panelAutoApproveInfo
            // 
            resources.ApplyResources(this.panelAutoApproveInfo, "panelAutoApproveInfo");
            this.panelAutoApproveInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.panelAutoApproveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAutoApproveInfo.Controls.Add(this.lblLinkAutoApprove);
            this.panelAutoApproveInfo.Controls.Add(this.linkManualApprove);
            this.panelAutoApproveInfo.Controls.Add(this.lblAutoApproveInfo);
            this.panelAutoApproveInfo.Name = "panelAutoApproveInfo";
            this.panelAutoApproveInfo.Tag = "26";
            // 
            // lblLinkAutoApprove
            // 
            resources.ApplyResources(this.lblLinkAutoApprove, "lblLinkAutoApprove");
            this.lblLinkAutoApprove.AutoEllipsis = true;
            this.lblLinkAutoApprove.Name = "lblLinkAutoApprove";
            this.lblLinkAutoApprove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkAutoApprove_LinkClicked);
            // 
            // linkManualApprove
            // 
            resources.ApplyResources(this.linkManualApprove, "linkManualApprove");
            this.linkManualApprove.AutoEllipsis = true;
            this.linkManualApprove.Name = "linkManualApprove";
            this.linkManualApprove.TabStop = true;
            this.linkManualApprove.UseCompatibleTextRendering = true;
            this.linkManualApprove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkManualApprove_LinkClicked);
            // 
            // lblAutoApproveInfo
            // 
            resources.ApplyResources(this.lblAutoApproveInfo, "lblAutoApproveInfo");
            this.lblAutoApproveInfo.AutoEllipsis = true;
            this.lblAutoApproveInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.lblAutoApproveInfo.Name = "lblAutoApproveInfo";
            // 
            // btnShowBid
            // 
            resources.ApplyResources(this.btnShowBid, "btnShowBid");
            this.btnShowBid.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowBid.Name = "btnShowBid";
            this.btnShowBid.UseVisualStyleBackColor = true;
            this.btnShowBid.Click += new System.EventHandler(this.btnShowBID_Click);
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFind.Name = "btnFind";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // textBoxFind
            // 
            resources.ApplyResources(this.textBoxFind, "textBoxFind");
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
            this.textBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFind_KeyDown);
            // 
            // lblFind
            // 
            resources.ApplyResources(this.lblFind, "lblFind");
            this.lblFind.Name = "lblFind";
            // 
            // btnManageSS
            // 
            resources.ApplyResources(this.btnManageSS, "btnManageSS");
            this.btnManageSS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnManageSS.Name = "btnManageSS";
            this.btnManageSS.UseVisualStyleBackColor = true;
            this.btnManageSS.Click += new System.EventHandler(this.btnManageSS_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Name = "panel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.AutoEllipsis = true;
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AutoEllipsis = true;
            this.label2.Name = "label2";
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = global::RemediationDeployment.Properties.Resources.glass_numbers_2_green;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panelStep1
            // 
            resources.ApplyResources(this.panelStep1, "panelStep1");
            this.panelStep1.BackColor = System.Drawing.Color.Transparent;
            this.panelStep1.Controls.Add(this.label3);
            this.panelStep1.Controls.Add(this.labelStep1);
            this.panelStep1.Controls.Add(this.pictureBox1);
            this.panelStep1.Name = "panelStep1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.AutoEllipsis = true;
            this.label3.Name = "label3";
            // 
            // labelStep1
            // 
            resources.ApplyResources(this.labelStep1, "labelStep1");
            this.labelStep1.AutoEllipsis = true;
            this.labelStep1.Name = "labelStep1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::RemediationDeployment.Properties.Resources.glass_numbers_1_green;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblChooseLanguage
            // 
            resources.ApplyResources(this.lblChooseLanguage, "lblChooseLanguage");
            this.lblChooseLanguage.Name = "lblChooseLanguage";
            // 
            // cmbLanguages
            // 
            this.cmbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguages.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLanguages, "cmbLanguages");
            this.cmbLanguages.Name = "cmbLanguages";
            this.cmbLanguages.SelectionChangeCommitted += new System.EventHandler(this.cmbLanguages_SelectedIndexChanged);
            // 
            // commonTaskNewScheduledScan
            // 
            resources.ApplyResources(this.commonTaskNewScheduledScan, "commonTaskNewScheduledScan");
            this.commonTaskNewScheduledScan.Name = "commonTaskNewScheduledScan";
            this.commonTaskNewScheduledScan.StartsGroup = false;
            // 
            // timerListViewShiftSelect
            // 
            this.timerListViewShiftSelect.Interval = 1000;
            this.timerListViewShiftSelect.Tick += new System.EventHandler(this.timerListViewShiftSelect_Tick);
            // 
            // pageHeaderPatches
            // 
            this.pageHeaderPatches.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pageHeaderPatches, "pageHeaderPatches");
            this.pageHeaderPatches.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pageHeaderPatches.ImageMain = global::RemediationDeployment.Properties.Resources.Patch_auto_deployment48x48;
            this.pageHeaderPatches.MinimumSize = new System.Drawing.Size(100, 50);
            this.pageHeaderPatches.Name = "pageHeaderPatches";
            this.pageHeaderPatches.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pageHeaderPatches.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            // 
            // navHelp
            // 
            this.navHelp.ActionsList.Add(this.helpAutoDeployMsPatches);
            this.navHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navHelp, "navHelp");
            this.navHelp.Image = ((System.Drawing.Image)(resources.GetObject("navHelp.Image")));
            this.navHelp.Name = "navHelp";
            // 
            // helpAutoDeployMsPatches
            // 
            resources.ApplyResources(this.helpAutoDeployMsPatches, "helpAutoDeployMsPatches");
            this.helpAutoDeployMsPatches.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpAutoDeployMsPatches.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoDeployMsPatches.Name = "helpAutoDeployMsPatches";
            this.helpAutoDeployMsPatches.StartsGroup = false;
            this.helpAutoDeployMsPatches.TabStop = true;
            this.helpAutoDeployMsPatches.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoDeployMsPatches.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpAutoDeployMsPatches_TopicID_LinkClicked);
            // 
            // contextMenuNode
            // 
            this.contextMenuNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniAdvancedOptions});
            this.contextMenuNode.Name = "contextMenuNode";
            resources.ApplyResources(this.contextMenuNode, "contextMenuNode");
            // 
            // mniAdvancedOptions
            // 
            this.mniAdvancedOptions.Name = "mniAdvancedOptions";
            resources.ApplyResources(this.mniAdvancedOptions, "mniAdvancedOptions");
            this.mniAdvancedOptions.Click += new System.EventHandler(this.mniAdvancedOptions_Click);
            // 
            // backgroundWorkerLoadPatches
            // 
            this.backgroundWorkerLoadPatches.WorkerReportsProgress = true;
            this.backgroundWorkerLoadPatches.WorkerSupportsCancellation = true;
            this.backgroundWorkerLoadPatches.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadPatches_DoWork);
            this.backgroundWorkerLoadPatches.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadPatches_RunWorkerCompleted);
            this.backgroundWorkerLoadPatches.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerLoadPatches_ProgressChanged);
            // 
            // CPatchApproval
            // 
            this.Caption = "Scheduled Scans Operations";
            this.ID = "idOperationsDeploy";
            this.Name = "CPatchApproval";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.panelContentMain.ResumeLayout(false);
            this.panelContentMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.contextMenuPatchDeployment.ResumeLayout(false);
            this.panelAutoApproveInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelStep1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuNode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rows shown by the virtual list, with positions equal to view item indexes; changed only
        /// on the UI thread.
        /// </summary>
        private List<TPatchItem> listPatches = new List<TPatchItem>();
        /// <summary>
        /// Handoff from the worker thread to the UI thread, always accessed under lockQueue.
        /// </summary>
        private Queue<TPatchItem> queuePatches = new Queue<TPatchItem>();
        /// <summary>
        /// Index into listViewPatches.Columns; 4 is the date posted column.
        /// </summary>
        private int sortColumn = 4;
        private bool sortCriteriaIsAscending;
        private object lockQueue = new object();
        private bool initializing = true;
        /// <summary>
        /// Index of the last match or selection used by Find; -1 means start at row 0.
        /// </summary>
        private int lastFindIndex = -1;
        /// <summary>
        /// Full path of the current language database, or "" when none exists; guarded by
        /// lockLanguage because LoadPatches reads it on the worker thread.
        /// </summary>
        private string currentLanguage = "";
        private object lockLanguage = new object();
        private object lockSettings = new object();
        /// <summary>
        /// Replaced on each InitialDBCheck. It is read by IsApproved on the worker thread and
        /// written through SetApproval on the UI thread.
        /// </summary>
        private AutoremediationConfig autoRMD = new AutoremediationConfigClass();
        /// <summary>
        /// Same order as cmbLanguages.Items, so the combo box's SelectedIndex picks the file path.
        /// </summary>
        private System.Collections.Generic.List<TLanguagesSupported> listLanguges = new System.Collections.Generic.List<TLanguagesSupported>();
        /// <summary>
        /// Set by LoadPatches on the worker thread and read on the UI thread after a load and in
        /// OnRequest.
        /// </summary>
        private bool atLeastOneUnapproved = false;
        /// <summary>
        /// Written on the UI thread in InitialDBCheck and read by LoadPatches on the worker thread,
        /// hence volatile, like the fields below.
        /// </summary>
        private volatile bool autoApprovePatches = false;
        private volatile bool autoApproveSPs = false;
        /// <summary>
        /// Rows loaded in the last completed or cancelled load; set only at the end of LoadPatches
        /// or to 0 when no load runs.
        /// </summary>
        private volatile int patchCount = 0;
        /// <summary>
        /// Set while InitialDBCheck waits for a cancelled load, checked by LoadPatches after each
        /// row.
        /// </summary>
        private volatile bool stopLoading = false;
        private System.Windows.Forms.Panel panelPlaceHolder2;
        private LandetroAppFramework.UI.ActionsNavigationPanel navActions;
        private LandetroAppFramework.UI.ActionLinkLabel actionApprove;
        private LandetroAppFramework.UI.ActionsNavigationPanel navCommonTasks;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskConfigureAdvacedOptions;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelContentMain;
        private LandetroAppFramework.UI.ActionLinkLabel commonTaskNewScheduledScan;
        private LandetroAppFramework.UI.ActionLinkLabel actionRemoveApproval;
        private System.Windows.Forms.Timer timerListViewShiftSelect;
        private System.Windows.Forms.ComboBox cmbLanguages;
        private System.Windows.Forms.Label lblChooseLanguage;
        private System.Windows.Forms.ImageList imageListMain;
        private LandetroAppFramework.UI.ActionLinkLabel actionShowBid;
        private gfiappframeworkex.PageHeaderEx pageHeaderPatches;
        private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx navHelp;
        private LandetroAppFramework.UI.ActionLinkLabel helpAutoDeployMsPatches;
        private System.Windows.Forms.ContextMenuStrip contextMenuNode;
        private System.Windows.Forms.ToolStripMenuItem mniAdvancedOptions;
        private System.Windows.Forms.Panel panelStep1;
        private System.Windows.Forms.Label labelStep1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnShowBid;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.Button btnManageSS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColumnHeader columnApproval;
        private System.Windows.Forms.ColumnHeader columnBID;
        private System.Windows.Forms.ColumnHeader columnSeverity;
        private System.Windows.Forms.ColumnHeader columnQNumber;
        private System.Windows.Forms.ColumnHeader columnDatePosted;
        private System.Windows.Forms.ColumnHeader columnTitle;
        private CommonUtils.VirtualListView listViewPatches;
        private System.Windows.Forms.ContextMenuStrip contextMenuPatchDeployment;
        private System.Windows.Forms.ToolStripMenuItem mniApproveSelected;
        private System.Windows.Forms.ToolStripMenuItem mniRemoveApproval;
        private System.Windows.Forms.ToolStripMenuItem mniShowBID;
        private System.Windows.Forms.ToolStripMenuItem mniAdvanced;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Panel panelAutoApproveInfo;
        private System.Windows.Forms.Label lblAutoApproveInfo;
        private System.Windows.Forms.Panel panel2;
        private AutoLinkLabel linkManualApprove;
        private AutoLinkLabel lblLinkAutoApprove;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadPatches;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ProgressBar progressBarLoading;
    }
}
