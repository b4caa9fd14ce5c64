/*
 * Runs the wizard that exports the chosen configurations into a package, imports a package back,
 * copies from another installation's folder, or loads the factory defaults. The pages gather a
 * location, and the check boxes of the tree record what is chosen. DoExport walks the checked
 * group nodes and has the native engine write the operations items. It then writes the other
 * groups' files and two serialized summaries into a temp folder and packs that folder. An import
 * from another installation copies its files into the temp folder under their package names and
 * runs the package import on them. The silent import does this with every node checked and then
 * starts the scheduled-scans service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CommonUtils;
using CRMIMODULELib;
using NorveRio;

namespace configieui
{
	/// <summary>
	/// The import and export wizard: its construction, the location and configuration pages, the
	/// trees of what can be exported or imported, the export itself, the import from another
	/// installation and the silent import.
	/// </summary>
	public partial class DImportExportWizard : System.Windows.Forms.Form
	{
		#region Import engine (impexop.dll) and user32
		/// <summary>
		/// DoExport calls InitializeImpex, ImpexOne and FinalizeImpex in that order: open the store
		/// and an XML file in a mode, move the items one at a time, then save. A return of 0 from
		/// the int calls counts as success.
		/// </summary>
		[DllImport("impexop.dll", CharSet = CharSet.Unicode)]
		private static extern int InitializeImpex(string strOperationsProfiles, string strXMLFile, int nOpenMode);

		/// <summary>
		/// The returned bits are read by ImpexOneRetunMessage, and nConflictMode says what to do
		/// when the name already exists.
		/// </summary>
		[DllImport("impexop.dll", CharSet = CharSet.Unicode)]
		private static extern long ImpexOne(string strItem, string strItemGroup, string strNewName, int nOperation, int nItemType, int nConflictMode);

		[DllImport("impexop.dll")]
		private static extern int FinalizeImpex(int nOperation);

		/// <summary>
		/// Writes every operations item of the store to strXMLFile. LoadOperationsProfiles uses
		/// this to read this installation's items as XML.
		/// </summary>
		[DllImport("impexop.dll", CharSet = CharSet.Unicode)]
		private static extern int ExportAll(string strOperationsProfiles, string strXMLFile);

		/// <summary>
		/// 100 packs the other files of the package's folder into the package; 101 unpacks it
		/// into its folder.
		/// </summary>
		[DllImport("impexop.dll", CharSet = CharSet.Unicode)]
		private static extern int DoFile(string strFile, int nOperation);

		[DllImport("impexop.dll", CharSet = CharSet.Unicode)]
		private static extern int ChangeDBBackend(IntPtr hApplication, IntPtr hLabel, string strSource, string strUserName, string strPassword, int nSqlWinAuth, int nDataBaseType, int nMode);

		[DllImport("impexop.dll", CharSet = CharSet.Unicode)]
		private static extern int GenerateNewID(StringBuilder strID);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, string lParam);
		#endregion

		#region Constants
		/// <summary>
		/// These are indexes into the tree's image list. The tree code also uses bare indexes (1 to
		/// 3, 6 to 8, 11 and 12) for nodes that have no constant.
		/// </summary>
		private const int c_nPortsTrojanImageIndex = 10;
		private const int c_nScheduledScansImageIndex = 13;
		private const int c_nComputerProfilesImageIndex = 14;
		private const int c_nComputerProfilesItemImageIndex = 15;
		private const int c_nApplicationAutoUninstallImageIndex = 17;
		private const int c_nPatchAutoDownloadImageIndex = 18;
		private const int c_nPatchAutoDeploymentImageIndex = 19;
		private const int c_nOptionsImageIndex = 20;
		private const int c_nDatabaseBackendImageIndex = 21;
		private const int c_nAlertingOptionsImageIndex = 22;
		private const int c_nScheduleScanOptionsImageIndex = 23;
		private const int c_nInternalSettingsImageIndex = 24;
		private const int c_nPatchRepositoryImageIndex = 25;

		/// <summary>
		/// ImpexOne result bits: the item was written, it was dropped because its name exists in
		/// the target (or an item it holds does), or it is not in the source.
		/// </summary>
		private const long IDN_IMPEX_WRITTEN = 0x1;
		private const long IDN_IMPEX_DROPED = 0x2;
		private const long IDN_IMPEX_ODROPED = 0x4;
		private const long IDN_IMPEX_NOTFOUND = 0x8;

		/// <summary>
		/// DoExport uses this to pack. ValidateSelectLocationPage passes the unpack operation as a
		/// literal.
		/// </summary>
		private const int c_nPack = 100;

		/// <summary>The service that runs the scheduled scans; it reads the configuration as it starts.</summary>
		private const string c_strAttendantService = "LNSSAttendantService";

		/// <summary>The internal settings: the engine's settings file in the data folder.</summary>
		private static readonly string[] c_strInternalSettingsFiles = { "settings.xml" };

		/// <summary>
		/// An installation's configuration files, and the names the import reads them under (those
		/// of an exported package).
		/// </summary>
		private static readonly string[,] c_strInstallationFiles = {
			{ "operationsprofiles.xml", "operationsprofiles.xml" },
			{ "filters.xml", "toolcfg_filters.xml" },
			{ "computerprofiles.xml", "toolcfg_computer_profiles.xml" },
			{ "schedulescans.xml", "toolcfg_schedulescan.xml" },
			{ "autoremediation.xml", "toolcfg_autoremediation.xml" },
			{ "database.xml", "toolcfg_database.xml" },
			{ "patchautodownload.xml", "toolcfg_patchautodownload.mdb" },
			{ "settings.xml", "settings.xml" } };
		#endregion

		#region State
		private string dummyNodeText = "...";
		/// <summary>Separator lines of a configuration list, which are not items.</summary>
		private string lineIdString = "^-+$";

		private string g_strBrandingShortName = "";
		private string g_strBrandingLongName = "";
		/// <summary>The install language: an export is imported only in the same one.</summary>
		private int g_nLanguage = 1033;

		/// <summary>
		/// The caller's windows for a silent import, set by DoImportSilentMode.
		/// </summary>
		private IntPtr hImportApplication = IntPtr.Zero;
		private IntPtr hImportButton = IntPtr.Zero;
		private IntPtr hImportLabel = IntPtr.Zero;
		/// <summary>
		/// Filled in the Load handler, once the form and the status label have windows.
		/// </summary>
		private IntPtr AppHandle = IntPtr.Zero;
		private IntPtr labelHandle = IntPtr.Zero;
		/// <summary>
		/// Reset to 0 at the start of each silent import.
		/// </summary>
		private int nCurrentProgress = 0;
		private int statusProgress = 0;
		private bool applyToAll = false;
		private bool bSilentImport = false;
		private ActionType action = ActionType.NoneAction;

		/// <summary>
		/// The group nodes of the configurations tree. The export tests each one with
		/// TreeNodeChecked. The single-setting nodes below are tested for null before their Checked
		/// is read.
		/// </summary>
		private TreeNode parentNodeScanningProfiles;
		private TreeNode parentNodeVulnerabilitiesProfiles;
		private TreeNode parentNodePortsProfiles;
		private TreeNode parentNodeFilteringReports;
		private TreeNode parentNodeScheduledScans;
		private TreeNode parentNodeComputerProfiles;
		private TreeNode parentNodeComputerGroups;
		private TreeNode parentNodeAutoRemediateSettings;
		private TreeNode parentNodeOptions;
		private TreeNode nodeApplicationAutoUninstallSetings;
		private TreeNode nodePatchAutoDownloadSettings;
		private TreeNode nodePatchAutoUninstallSetings;
		private TreeNode nodeDatabaseBackend;
		private TreeNode nodePatchRepository;
		private TreeNode nodeAlertingOptions;
		private TreeNode nodeScheduleScanOptions;
		private TreeNode nodeInternalSettings;

		/// <summary>
		/// The export summaries of the operations and list groups. AddExportedGroup copies each
		/// one's Tag from the matching tree node and adds it only when it is Visible.
		/// </summary>
		private ConfigNode ConfigNodeScanningProfiles;
		private ConfigNode ConfigNodeVulnerabilitiesProfiles;
		private ConfigNode ConfigNodePortsProfiles;
		private ConfigNode ConfigNodeFilteringReports;
		private ConfigNode ConfigNodeScheduledScans;
		private ConfigNode ConfigNodeComputerProfiles;
		#endregion

		/// <summary>
		/// strLocation is the file or folder the wizard starts with; empty to let the user choose.
		/// </summary>
		public DImportExportWizard(string strLocation)
		{
			// This must run first, because edSelectLocation does not exist before it.
			InitializeComponent();
			g_strBrandingShortName = LsapiDotnet.BrandingLsapi.LoadBrandingString(6);
			g_strBrandingLongName = LsapiDotnet.BrandingLsapi.LoadBrandingString(4);
			int.TryParse(LsapiDotnet.BrandingLsapi.LoadBrandingString(26), out g_nLanguage);
			this.edSelectLocation.Text = strLocation;
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null when the designer created no components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void DImportExportWizard_Load(object sender, EventArgs e)
		{
			// Taken on Load, after the form's window exists. Reading Handle earlier would force
			// the window to be created.
			AppHandle = this.Handle;
			labelHandle = this.lblStatus.Handle;
		}

		#region Pages
		private void wizardPageWelcome_CloseFromNext(object sender, CommonUtils.Wizard.PageEventArgs e)
		{
			// Factory settings skip the location page too. The defaults file is loaded into a
			// cleared tree, and the wizard jumps straight to the status page.
			if (this.rbImportFactorySettings.Checked)
			{
				// The factory settings are imported whole, without the configurations page.
				this.treeView.Nodes.Clear();
				// Clears the temp folder before loading, as the silent import does.
				DeleteTempFolder("Languard_Temp");
				string strDefaults = Application.StartupPath + @"\Data\defaultSettings.cfg";
				// Without the defaults file the user stays on the welcome page with a warning.
				if (!File.Exists(strDefaults))
				{
					MsgBox.Show(this, Properties.Resources.ErrorImport, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Page = this.wizardPageWelcome;
					return;
				}
				foreach (TreeNode node in LoadImportConfigurations(strDefaults, 0))
				{
					this.treeView.Nodes.Add(node);
				}
				// Every node is checked, because nothing can be chosen in this mode.
				CheckAll(this.treeView, true);
				this.headerStatus.Title = Properties.Resources.ImportFromFileTitle;
				this.headerStatus.Description = Properties.Resources.ImportFromFileStatusDescription;
				this.headerStatus.Image = Properties.Resources.Import1;
				e.Page = this.wizardPageStatus;
				return;
			}

			// Only the header changes with the choice; the same location page serves export and
			// both kinds of file import.
			if (this.rbExport.Checked)
			{
				this.headerSelectLocation.Title = Properties.Resources.ExportTitle;
				this.headerSelectLocation.Image = Properties.Resources.Export1;
			}
			else
			{
				// Any import that is not from a file gets the other-installation title.
				this.headerSelectLocation.Title = this.rbImportFromFile.Checked ? Properties.Resources.ImportFromFileTitle : Properties.Resources.ImportFromAnotherInstanceTitle;
				this.headerSelectLocation.Image = Properties.Resources.Import1;
			}
			e.Page = this.wizardPageSelectLocation;
		}

		private void wizardPageSelectLocation_CloseFromBack(object sender, CommonUtils.Wizard.PageEventArgs e)
		{
			e.Page = this.wizardPageWelcome;
		}

		/// <summary>
		/// An export needs a file name in a folder that exists; an import from a file, a package
		/// that unpacks; an import from another installation, its folder. Otherwise the user is told.
		/// </summary>
		private bool ValidateSelectLocationPage()
		{
			string strLocation = this.edSelectLocation.Text.Trim();
			bool bValid = false;
			try
			{
				if (this.rbExport.Checked)
				{
					// Only the folder has to exist, not the file. For example, out\cfg.pkg is
					// valid when out exists, after GetFullPath resolves it against the current
					// directory. A malformed path throws, and the catch below treats it as
					// invalid.
					bValid = strLocation != "" && Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(strLocation)));
				}
				else if (this.rbImportFromFile.Checked)
				{
					// The package is copied into a fresh temp folder and unpacked there as a
					// trial. It is valid only when the unpack returns 0 and yields
					// export_configuration.xml. The folder is then deleted.
					if (File.Exists(strLocation))
					{
						string dirTemp = CreateTempFolder("Languard_Temp");
						string strCopy = dirTemp + @"\" + Path.GetFileName(strLocation);
						File.Copy(strLocation, strCopy, true);
						bValid = DoFile(strCopy, 101) == 0 && File.Exists(dirTemp + @"\export_configuration.xml");
						DeleteTempFolder("Languard_Temp");
					}
				}
				else if (this.rbImportFromAnotherInstance.Checked)
				{
					string strNormalized = "";
					// Only whether a folder qualifies matters here, so the normalized path is
					// dropped.
					bValid = CheckValidImportFolder(strLocation, ref strNormalized);
				}
			}
			catch (Exception ex)
			{
				LANDETROLog.LogError("ValidateSelectLocationPage>>" + ex.Message);
			}

			if (!bValid)
			{
				MsgBox.Show(this, this.rbExport.Checked ? Properties.Resources.ErrorExport : Properties.Resources.ErrorImport, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return bValid;
		}

		/// <summary>Something must be chosen.</summary>
		private bool ValidateConfigurationsPage()
		{
			return TreeNodeChecked();
		}
		#endregion

		#region Trees
		/// <summary>
		/// An installation's configuration folder: the folder given or its Data folder, where its
		/// operations profiles are.
		/// </summary>
		private bool CheckValidImportFolder(string strFolder, ref string strNormalized)
		{
			// The folder itself is tried before its Data subfolder, so a folder holding the files
			// directly wins. Example: for D:\Old, with the files only in D:\Old\Data,
			// strNormalized becomes D:\Old\Data, with no trailing separator, ready for appending a
			// file name.
			foreach (string strCandidate in new string[] { strFolder, strFolder + @"\Data" })
			{
				if (File.Exists(strCandidate + @"\operationsprofiles.mdb") || File.Exists(strCandidate + @"\profiles.xml"))
				{
					strNormalized = Path.GetFullPath(strCandidate).TrimEnd('\\', '/');
					return true;
				}
			}
			return false;
		}

		/// <summary>Adds the children of an exported group, and theirs, under the tree node.</summary>
		private void CreateTreeViewFromConfigFile(ConfigNode configNode, ref TreeNode treeNode)
		{
			foreach (ConfigNode child in configNode.Children)
			{
				TreeNode node = new TreeNode(child.Name);
				// A node's Tag is the child's own Tag when that is non-empty, and its Category
				// otherwise.
				node.Tag = (child.Tag != null && child.Tag != "") ? child.Tag : child.Category;
				node.ImageIndex = child.ImageIndex;
				node.SelectedImageIndex = child.ImageIndex;
				// The node's whole subtree is built before the node is added to its parent.
				CreateTreeViewFromConfigFile(child, ref node);
				treeNode.Nodes.Add(node);
			}
		}

		private void GetImportObjects(string strSource, int task)
		{
			foreach (TreeNode node in LoadImportConfigurations(strSource, task))
			{
				this.treeView.Nodes.Add(node);
			}
		}

		/// <summary>
		/// The operations items (profiles, vulnerabilities, ports) of this installation, or of the
		/// other installation's folder.
		/// </summary>
		private XmlDocument LoadOperationsProfiles(string strAlternativeSource)
		{
			XmlDocument doc = new XmlDocument();
			// A non-empty source is read from its operationsprofiles.xml. An empty source means
			// this installation: ExportAll writes its items to a temp file, which is deleted after
			// loading.
			string strXML = strAlternativeSource + @"\operationsprofiles.xml";
			if (strAlternativeSource == "")
			{
				strXML = Path.GetTempFileName();
				ExportAll(GetOperationsProfilesPath(), strXML);
			}
			// With no file, an empty operationsprofiles root is created, so callers get a
			// DocumentElement whose SelectNodes finds nothing.
			if (File.Exists(strXML))
			{
				doc.Load(strXML);
			}
			else
			{
				doc.AppendChild(doc.CreateElement("operationsprofiles"));
			}
			// Only the temp file is deleted; the other installation's file is left in place.
			if (strAlternativeSource == "")
			{
				File.Delete(strXML);
			}
			return doc;
		}

		/// <summary>The child node with this text, added where there is none.</summary>
		private TreeNode GroupNode(TreeNode parentNode, string text, int imageIndex)
		{
			// Matching is by exact text. Example: two profiles with category Audit give one Audit
			// node with two children, while audit would make a second node.
			foreach (TreeNode node in parentNode.Nodes)
			{
				if (node.Text == text)
				{
					return node;
				}
			}
			return AddTreeNode(parentNode, text, text, imageIndex);
		}

		/// <summary>The scanning profiles, under their categories.</summary>
		private void AddScanningProfiles(TreeNode parentNode, string strAlternativeSource)
		{
			// Each of the three operations groups reloads the document, so for this installation
			// ExportAll runs once per group.
			foreach (XmlElement profile in LoadOperationsProfiles(strAlternativeSource).DocumentElement.SelectNodes("profile"))
			{
				// Profile nodes get a null Tag, unlike vulnerability and port nodes.
				AddTreeNode(GroupNode(parentNode, profile.GetAttribute("category"), 1), profile.GetAttribute("name"), null, 1);
			}
		}

		/// <summary>The vulnerabilities, under their groups; each carries its group in Tag.</summary>
		private void AddVulnerabilitiesProfile(TreeNode parentNode, string strAlternativeSource)
		{
			foreach (XmlElement vulnerability in LoadOperationsProfiles(strAlternativeSource).DocumentElement.SelectNodes("vulnerability"))
			{
				string strGroup = vulnerability.GetAttribute("group");
				AddTreeNode(GroupNode(parentNode, strGroup, 2), vulnerability.GetAttribute("name"), strGroup, 3);
			}
		}

		/// <summary>The TCP and the UDP ports, under their categories; each carries its protocol in Tag.</summary>
		private void AddPortsProfile(TreeNode parentNode, string strAlternativeSource)
		{
			XmlNodeList ports = LoadOperationsProfiles(strAlternativeSource).DocumentElement.SelectNodes("port");
			// With no ports, not even the TCP and UDP nodes are created.
			if (ports.Count == 0)
			{
				return;
			}
			TreeNode tcpNode = AddTreeNode(parentNode, Properties.Resources.TCPPort, "TCP", 7);
			TreeNode udpNode = AddTreeNode(parentNode, Properties.Resources.UDPPort, "UDP", 8);
			foreach (XmlElement port in ports)
			{
				string strProtocol = port.GetAttribute("group");
				// Any group other than exactly UDP is filed under TCP with TCP's image. Example:
				// udp or an empty group goes to TCP.
				TreeNode protocolNode = strProtocol == "UDP" ? udpNode : tcpNode;
				AddTreeNode(GroupNode(protocolNode, port.GetAttribute("category"), 6), port.GetAttribute("name"), strProtocol, strProtocol == "UDP" ? 8 : 7);
			}
		}

		/// <summary>The results filtering reports, under their categories.</summary>
		private void AddResultsFilteringReports(TreeNode parentNode, string strAlternativeSource)
		{
			string[] categories = { Properties.Resources.FilterCategoryDefaults, Properties.Resources.FilterCategoryVulnerabilities, Properties.Resources.FilterCategoryCompliance };
			FiltersConfig filters = new FiltersConfigClass();
			if (strAlternativeSource != "")
			{
				// Without another source, the filters object stays on its own storage.
				filters.UseAlternateStorage(strAlternativeSource + @"\filters.xml");
			}
			string strFilter = "";
			int exists;
			// The loop ends when the next name is null or empty. MoveToFilter selects each name,
			// so CurFilterCategory refers to that filter.
			filters.MoveToFirstFilter(ref strFilter);
			while (strFilter != null && strFilter != "")
			{
				filters.MoveToFilter(strFilter, out exists);
				// The category is clamped into the range of the three captions: -1 gives the
				// defaults caption and 5 gives the compliance caption.
				int nCategory = Math.Max(0, Math.Min(filters.CurFilterCategory, categories.Length - 1));
				AddTreeNode(GroupNode(parentNode, categories[nCategory], 11), strFilter, null, 12);
				filters.MoveNextFilter(ref strFilter);
			}
		}

		/// <summary>The scheduled scans by target; each carries its id in Tag.</summary>
		private void AddScheduledScansProfile(TreeNode parentNode, string strAlternativeSource)
		{
			ScheduleScanConfig scans = new ScheduleScanConfigClass();
			if (strAlternativeSource != "")
			{
				scans.UseAlternateStorage(strAlternativeSource + @"\schedulescans.xml");
			}
			string strTarget;
			uint nId;
			scans.GetFirst(out strTarget, out nId);
			// The loop ends on a null target. The numeric id goes into Tag as decimal text.
			while (strTarget != null)
			{
				AddTreeNode(parentNode, strTarget, nId.ToString(), c_nScheduledScansImageIndex);
				scans.GetNext(out strTarget, out nId);
			}
		}

		private void AddComputerProfiles(TreeNode parentNode, string strAlternativeSource)
		{
			ComputerProfileConfig profiles = new ComputerProfileConfigClass();
			if (strAlternativeSource != "")
			{
				profiles.UseAlternativeStorage(strAlternativeSource + @"\computerprofiles.xml");
			}
			string strComputer;
			profiles.GetFirst(out strComputer);
			// The loop ends on a null name. Computer profiles have no category level and no Tag.
			while (strComputer != null)
			{
				AddTreeNode(parentNode, strComputer, null, c_nComputerProfilesItemImageIndex);
				profiles.GetNext(out strComputer);
			}
		}
		#endregion

		#region Export
		/// <summary>
		/// Writes the chosen configurations into the package strFile: the operations items
		/// (exported.xml), the other groups' files, their credentials (lnss.dta and
		/// LNSS_USPWStorage.xml) and the summary that the import builds its tree from
		/// (export_configuration.xml).
		/// </summary>
		private bool DoExport(string strFile)
		{
			LANDETROLog.LogInfo("DoExport>>");
			try
			{
				// DoFile packs every other file of the package's folder, so the folder is
				// recreated empty to keep earlier runs' files out of the package.
				DeleteTempFolder("Languard_Temp");
				string dirTemp = CreateTempFolder("Languard_Temp");
				// These files are shared between groups. The schedule file takes scheduled scans,
				// alerting and schedule options; the auto-remediation file takes both uninstall
				// settings; lnss.dta takes several groups' credentials. uspwStorage gathers
				// credentials across them and is serialized once at the end.
				string strDtaFile = dirTemp + @"\lnss.dta";
				string strScheduleFile = dirTemp + @"\toolcfg_schedulescan.xml";
				string strAutoRemediationFile = dirTemp + @"\toolcfg_autoremediation.xml";
				UserPasswordStorage uspwStorage = new UserPasswordStorage();
				EIConfiguration configuration = new EIConfiguration();
				configuration.Language = g_nLanguage;
				bool bResult = true;

				// Progress is reported in four steps, at 0, 30, 60 and 90. Only the first step
				// carries a caption.
				this.backgroundWorker.ReportProgress(0, new StatusNotification(Properties.Resources.ExportTitle));
				List<string> profiles = TreeNodeChecked(parentNodeScanningProfiles) ? GenerateExportListScanningProfiles(parentNodeScanningProfiles) : new List<string>();
				List<VulnerabilityExport> vulnerabilities = TreeNodeChecked(parentNodeVulnerabilitiesProfiles) ? GenerateExportListVulnerabilities(parentNodeVulnerabilitiesProfiles) : new List<VulnerabilityExport>();
				List<PortExport> ports = TreeNodeChecked(parentNodePortsProfiles) ? GenerateExportListPort(parentNodePortsProfiles) : new List<PortExport>();
				// The engine is opened only when at least one operations item is chosen. All three
				// kinds then go through one session that writes exported.xml, each item under its
				// own name and with drop-on-conflict.
				if (profiles.Count + vulnerabilities.Count + ports.Count > 0)
				{
					bResult &= InitializeImpex(GetOperationsProfilesPath(), dirTemp + @"\exported.xml", (int)resImpexOpenModeValues.resImpexXmlOpenForWrite) == 0;
					foreach (string strProfile in profiles)
					{
						ImpexOne(strProfile, "", strProfile, (int)resImpexOpsValues.resImpexExport, (int)resImpexItemsValues.resImpexScanningProfiles, (int)resImpexConflictModeValues.resImpexDropOnConflict);
					}
					foreach (VulnerabilityExport vulnerability in vulnerabilities)
					{
						ImpexOne(vulnerability.strVulnerabilityName, vulnerability.strVulnerabilityCategory, vulnerability.strVulnerabilityName, (int)resImpexOpsValues.resImpexExport, (int)resImpexItemsValues.resImpexVulnerabilities, (int)resImpexConflictModeValues.resImpexDropOnConflict);
					}
					foreach (PortExport port in ports)
					{
						ImpexOne(port.strPortName, port.strPortCategory, port.strPortName, (int)resImpexOpsValues.resImpexExport, (int)resImpexItemsValues.resImpexPorts, (int)resImpexConflictModeValues.resImpexDropOnConflict);
					}
					bResult &= FinalizeImpex((int)resImpexOpsValues.resImpexExport) == 0;
					// A group's summary is added only when its list has items, so a checked group
					// that yields nothing is left out of export_configuration.xml.
					AddExportedGroup(configuration, ConfigNodeScanningProfiles, parentNodeScanningProfiles, profiles.Count > 0);
					AddExportedGroup(configuration, ConfigNodeVulnerabilitiesProfiles, parentNodeVulnerabilitiesProfiles, vulnerabilities.Count > 0);
					AddExportedGroup(configuration, ConfigNodePortsProfiles, parentNodePortsProfiles, ports.Count > 0);
				}
				this.backgroundWorker.ReportProgress(30, new StatusNotification(""));

				// For these three groups the summary is added whenever the group is checked,
				// whatever its writer produced.
				if (TreeNodeChecked(parentNodeFilteringReports))
				{
					GenerateExportListFilteringReports(parentNodeFilteringReports, dirTemp + @"\toolcfg_filters.xml");
					AddExportedGroup(configuration, ConfigNodeFilteringReports, parentNodeFilteringReports, true);
				}
				if (TreeNodeChecked(parentNodeComputerProfiles))
				{
					bResult &= GenerateExportListComputerProfiles(parentNodeComputerProfiles, dirTemp + @"\toolcfg_computer_profiles.xml", strDtaFile);
					AddExportedGroup(configuration, ConfigNodeComputerProfiles, parentNodeComputerProfiles, true);
				}
				if (TreeNodeChecked(parentNodeScheduledScans))
				{
					bResult &= ExportScheduledScans(parentNodeScheduledScans, strScheduleFile, strDtaFile, ref uspwStorage);
					AddExportedGroup(configuration, ConfigNodeScheduledScans, parentNodeScheduledScans, true);
				}
				this.backgroundWorker.ReportProgress(60, new StatusNotification(""));

				// Single settings get no ConfigNode of their own here. They reach the summary
				// through their group nodes, by the two-argument AddExportedGroup below.
				if (nodeApplicationAutoUninstallSetings != null && nodeApplicationAutoUninstallSetings.Checked)
				{
					bResult &= ExportApplicationAutoUninstall(strAutoRemediationFile);
				}
				if (nodePatchAutoUninstallSetings != null && nodePatchAutoUninstallSetings.Checked)
				{
					bResult &= ExportPatchesAutoUninstall(strAutoRemediationFile);
				}
				if (nodePatchAutoDownloadSettings != null && nodePatchAutoDownloadSettings.Checked)
				{
					bResult &= ExportPatchAutoDownloadSettings(dirTemp + @"\PatchAutoDownloadSettings.xml");
				}
				if (nodeDatabaseBackend != null && nodeDatabaseBackend.Checked)
				{
					bResult &= ExportDBBackend(dirTemp + @"\toolcfg_database.xml", strDtaFile, ref uspwStorage);
				}
				if (nodeAlertingOptions != null && nodeAlertingOptions.Checked)
				{
					bResult &= ExportAlertingOptions(strScheduleFile, strDtaFile, ref uspwStorage);
				}
				if (nodeScheduleScanOptions != null && nodeScheduleScanOptions.Checked)
				{
					bResult &= ExportScheduleScanOptions(strScheduleFile);
				}
				if (nodeInternalSettings != null && nodeInternalSettings.Checked)
				{
					// The internal settings are copied unchanged from the Data folder beside the
					// program.
					bResult &= CopyInternalSettingsFiles(Application.StartupPath + @"\Data", dirTemp, 0);
				}
				// These two summaries are built from the tree, not from stored ConfigNodes, and
				// list only the checked settings.
				AddExportedGroup(configuration, parentNodeAutoRemediateSettings);
				AddExportedGroup(configuration, parentNodeOptions);
				this.backgroundWorker.ReportProgress(90, new StatusNotification(""));

				// The credential store is written even when it is empty. Both files go into the
				// temp folder that is packed next.
				XmlSerializer uspwSerializer = new XmlSerializer(typeof(UserPasswordStorage));
				using (FileStream stream = new FileStream(dirTemp + @"\LNSS_USPWStorage.xml", FileMode.Create))
				{
					uspwSerializer.Serialize(stream, uspwStorage);
				}
				XmlSerializer configurationSerializer = new XmlSerializer(typeof(EIConfiguration));
				using (FileStream stream = new FileStream(dirTemp + @"\export_configuration.xml", FileMode.Create))
				{
					configurationSerializer.Serialize(stream, configuration);
				}

				// The package is built inside the temp folder under the target's name, so DoFile
				// packs its siblings into it. It is then copied to the chosen location,
				// overwriting any file already there.
				string strPackage = dirTemp + @"\" + Path.GetFileName(strFile);
				bResult &= DoFile(strPackage, c_nPack) == 0;
				File.Copy(strPackage, strFile, true);
				LANDETROLog.LogInfo("DoExport<<");
				return bResult;
			}
			catch (Exception ex)
			{
				// Any exception aborts the export with false, and the temp folder is left as it
				// is.
				LANDETROLog.LogError("DoExport>>" + ex.Message);
				return false;
			}
		}

		/// <summary>Adds an exported group's summary, tagged as its tree node is.</summary>
		private void AddExportedGroup(EIConfiguration configuration, ConfigNode configNode, TreeNode treeNode, bool bExported)
		{
			// The ConfigNode itself is changed: its Tag becomes the tree node's current Tag before
			// it is added to the summary.
			if (bExported && configNode != null && configNode.Visible)
			{
				configNode.Tag = treeNode.Tag.ToString();
				configuration.Nodes.Add(configNode);
			}
		}

		/// <summary>Adds a group of settings with the settings chosen in it.</summary>
		private void AddExportedGroup(EIConfiguration configuration, TreeNode treeNode)
		{
			// A group with nothing checked adds nothing. Otherwise only its checked direct
			// children are listed, without deeper levels.
			if (treeNode == null || !TreeNodeChecked(treeNode))
			{
				return;
			}
			ConfigNode group = new ConfigNode { Name = treeNode.Text, Tag = treeNode.Tag.ToString(), ImageIndex = treeNode.ImageIndex, Visible = true };
			foreach (TreeNode node in treeNode.Nodes)
			{
				if (node.Checked)
				{
					group.Children.Add(new ConfigNode { Name = node.Text, Tag = node.Tag.ToString(), ImageIndex = node.ImageIndex, Visible = true });
				}
			}
			configuration.Nodes.Add(group);
		}

		/// <summary>
		/// Copies the internal settings files there are in the source folder into the destination.
		/// </summary>
		private bool CopyInternalSettingsFiles(string strSourceFolder, string strDestFolder, int task)
		{
			try
			{
				foreach (string strFile in c_strInternalSettingsFiles)
				{
					// A missing file is skipped without error, and an existing copy in the
					// destination is overwritten.
					if (File.Exists(strSourceFolder + @"\" + strFile))
					{
						File.Copy(strSourceFolder + @"\" + strFile, strDestFolder + @"\" + strFile, true);
					}
				}
			}
			catch (Exception ex)
			{
				LANDETROLog.LogError("CopyInternalSettingsFiles>>" + ex.Message);
				// The first failed copy returns false and stops the remaining copies.
				return false;
			}
			return true;
		}
		#endregion

		#region Import
		/// <summary>
		/// Imports the chosen configurations of another installation: its files are read under
		/// the names of an exported package.
		/// </summary>
		private bool DoImportOtherInstance(string strSource, int task, bool bSilent)
		{
			bool bResult = false;
			string strNormalized = "";
			try
			{
				// Both checks must pass. Otherwise nothing is copied and false is returned.
				if (CheckValidImportFolder(strSource, ref strNormalized) && GetMainNodes())
				{
					string dirTemp = CreateTempFolder("Languard_Temp");
					// Each installation file that exists is copied under its package name (column
					// 1), so filters.xml becomes toolcfg_filters.xml. DoImportFromFile then reads
					// the folder like an unpacked package. Files that are absent are skipped.
					for (int i = 0; i < c_strInstallationFiles.GetLength(0); i++)
					{
						if (File.Exists(strNormalized + @"\" + c_strInstallationFiles[i, 0]))
						{
							File.Copy(strNormalized + @"\" + c_strInstallationFiles[i, 0], dirTemp + @"\" + c_strInstallationFiles[i, 1], true);
						}
					}
					bResult = DoImportFromFile(dirTemp, task, bSilent);
					// Progress is set to 100 whatever DoImportFromFile returned.
					SetImportProgress(bSilent, 100, Properties.Resources.ConfigurationsImported);
				}
			}
			catch (Exception ex)
			{
				LANDETROLog.LogError("DoImportOtherInstance>>" + ex.Message);
			}
			// The service is started even after a failed or thrown import.
			StartService();
			return bResult;
		}

		/// <summary>
		/// Imports everything in the source (a package, or another installation's folder) without
		/// asking: a conflict keeps the existing item. The progress and its captions go to the
		/// caller's windows.
		/// </summary>
		public void DoImportSilentMode(IntPtr hApplication, IntPtr hLabel, IntPtr hReturn, IntPtr hButton, string strSource)
		{
			bSilentImport = true;
			hImportApplication = hApplication;
			hImportLabel = hLabel;
			hImportButton = hButton;
			nCurrentProgress = 0;
			// An existing folder is taken as another installation (task 1), and anything else as a
			// package (task 0).
			int task = Directory.Exists(strSource) ? 1 : 0;
			// The temp folder is cleared before the tree is loaded, because the package branch
			// below imports from that same folder.
			DeleteTempFolder("Languard_Temp");
			foreach (TreeNode node in LoadImportConfigurations(strSource, task))
			{
				this.treeView.Nodes.Add(node);
			}
			// Every node is checked, since nothing is asked in silent mode.
			CheckAll(this.treeView, true);
			if (task == 1)
			{
				DoImportOtherInstance(strSource, task, true);
			}
			else if (GetMainNodes())
			{
				DoImportFromFile(GetTempFolderPath() + "Languard_Temp", task, true);
				// The other-installation branch starts the service inside DoImportOtherInstance,
				// so only the package branch needs this call.
				StartService();
			}
			// The temp folder is deleted at the end of both branches.
			DeleteTempFolder("Languard_Temp");
		}

		/// <summary>Starts the scheduled-scans service, which reads the imported configuration as it starts.</summary>
		private void StartService()
		{
			try
			{
				using (ServiceController service = new ServiceController(c_strAttendantService))
				{
					// Only a stopped service is started, without waiting for it to run. A running
					// or pending one is left alone, and errors such as a missing service are
					// logged rather than thrown.
					if (service.Status == ServiceControllerStatus.Stopped)
					{
						service.Start();
					}
				}
			}
			catch (Exception ex)
			{
				LANDETROLog.LogError("StartService>>" + ex.Message);
			}
		}

		/// <summary>False only where the import engine failed; msg tells what happened to the item.</summary>
		private bool ImpexOneRetunMessage(long retVal, ref string msg)
		{
			// The bits are tested in order: written, then dropped, then not found. Example: 0x5
			// (written plus object dropped) reads as imported, 0x6 as existing, and 0 as an engine
			// error that returns false.
			if ((retVal & IDN_IMPEX_WRITTEN) != 0)
			{
				msg = "Item imported.";
			}
			else if ((retVal & (IDN_IMPEX_DROPED | IDN_IMPEX_ODROPED)) != 0)
			{
				msg = "Item exists: not imported.";
			}
			else if ((retVal & IDN_IMPEX_NOTFOUND) != 0)
			{
				msg = "Item not found in the source.";
			}
			else
			{
				msg = "Import engine error " + retVal + ".";
				return false;
			}
			return true;
		}

		private string ImpexInitializeRetunMessage(int nRes)
		{
			// Example: 0 gives the ready text, and 3 gives the can't-read text with (3) appended.
			return nRes == 0 ? "Import engine ready." : "The configuration file can't be read (" + nRes + ").";
		}

		private string ImpexFinalizeRetunMessage(int nRes)
		{
			return nRes == 0 ? "Configurations saved." : "The configurations can't be saved (" + nRes + ").";
		}
		#endregion

		#region Designer fields
		/// <summary>
		/// Holds the designer's disposable components, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ImageList imageListStates;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.ComponentModel.BackgroundWorker backgroundWorkerBuildTree;
		private CommonUtils.Wizard.Wizard wizard;
		private CommonUtils.Wizard.WizardPage wizardPageWelcome;
		private CommonUtils.Wizard.WizardPage wizardPageSelectLocation;
		private CommonUtils.Wizard.WizardPage wizardPageConfigurations;
		private CommonUtils.Wizard.WizardPage wizardPageStatus;
		private CommonUtils.Wizard.Header headerWelcome;
		private CommonUtils.Wizard.Header headerSelectLocation;
		private CommonUtils.Wizard.Header headerConfigurations;
		private CommonUtils.Wizard.Header headerStatus;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.Label lblExportDescription;
		private System.Windows.Forms.Label lblExportFromFileDescription;
		private System.Windows.Forms.Label lblImportFromAnotherInstanceDescription;
		private System.Windows.Forms.Label lblImportFactorySettingsDescription;
		private System.Windows.Forms.Label lblSelectLocation;
		private System.Windows.Forms.Label lblConfigurations;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.RadioButton rbExport;
		private System.Windows.Forms.RadioButton rbImportFromFile;
		private System.Windows.Forms.RadioButton rbImportFromAnotherInstance;
		private System.Windows.Forms.RadioButton rbImportFactorySettings;
		private System.Windows.Forms.ProgressBar progressBarStatus;
		/// <summary>
		/// Its check boxes decide what the export writes and what the import reads.
		/// </summary>
		private CommonUtils.CheckTreeView treeView;
		private System.Windows.Forms.TreeView treeViewBuildingTree;
		private System.Windows.Forms.Button btnBrowseLocation;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnClearAll;
		private System.Windows.Forms.TextBox edSelectLocation;
		#endregion
	}
}
