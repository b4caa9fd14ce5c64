/*
 * Builds, inspects and imports the check-box tree of configuration categories for the
 * import/export wizard. BuildStandardTree creates the top-level category nodes and stores each one
 * in a form field, dropping any category that ends up with no children. LoadImportConfigurations
 * either unpacks a compressed configuration file and deserializes its XML, or reads a folder and
 * builds the standard tree from it. GetMainNodes later binds those same fields to whatever nodes
 * are in treeView, matching by tag or by caption, and recursive helpers read or set check state
 * across the tree. The import helpers copy alerting and internal settings from a source into the
 * live configuration, and OnConfirmationCallback asks once per item whether to override it, or
 * once for all items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace configieui
{
	public partial class DImportExportWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns a fresh list of top-level category nodes that are not yet attached to treeView,
		/// so the caller adds them. Each category is created, stored in its field, filled by its
		/// Add... helper from strAlternativeSource, and kept only if the helper added children.
		/// Otherwise the field is set to null, so later users of these fields must check for null.
		/// The Tag strings set here are what GetMainNodes matches on. addDummyChilds is not read
		/// here. Any exception is logged, and the nodes gathered up to that point are returned.
		/// </summary>
		private List<TreeNode> BuildStandardTree(bool addDummyChilds, string strAlternativeSource) 
		{
			List<TreeNode> nodes = new List<TreeNode>();

			try 
			{
				NorveRio.LANDETROLog.LogInfo(">>");				

				// Add Scanning profiles
				parentNodeScanningProfiles = new TreeNode();
				parentNodeScanningProfiles.Text = configieui.Properties.Resources.ScanningProfiles;
				parentNodeScanningProfiles.ImageIndex = 0;
				parentNodeScanningProfiles.SelectedImageIndex = 0;
				parentNodeScanningProfiles.Checked = false;
				AddScanningProfiles(parentNodeScanningProfiles, strAlternativeSource  );

				// Example: if AddScanningProfiles adds nothing, Nodes.Count is 0, the field
				// becomes null and the category is missing from the returned list.
				if (parentNodeScanningProfiles.Nodes.Count == 0) 
				{
					parentNodeScanningProfiles = null;
				}
				else 
				{					
					parentNodeScanningProfiles.Tag = "ClassID_parentNodeScanningProfiles";
					nodes.Add(parentNodeScanningProfiles);
				}
				
				// Add Vulnerabilities profile
				parentNodeVulnerabilitiesProfiles = new TreeNode();
				parentNodeVulnerabilitiesProfiles.Text = configieui.Properties.Resources.VulnerabilitiesDefinitions;
				parentNodeVulnerabilitiesProfiles.ImageIndex = 2;
				parentNodeVulnerabilitiesProfiles.SelectedImageIndex = 2;
				parentNodeVulnerabilitiesProfiles.Checked = false;
				AddVulnerabilitiesProfile(parentNodeVulnerabilitiesProfiles, strAlternativeSource );

				if (parentNodeVulnerabilitiesProfiles.Nodes.Count == 0) 
				{				
					parentNodeVulnerabilitiesProfiles = null;
				}
				else 
				{					
					parentNodeVulnerabilitiesProfiles.Tag = "ClassID_parentNodeVulnerabilitiesProfiles";
					nodes.Add(parentNodeVulnerabilitiesProfiles);
				}
				
				// Add Ports profiles
				parentNodePortsProfiles = new TreeNode();
				parentNodePortsProfiles.Text = configieui.Properties.Resources.Ports;
				parentNodePortsProfiles.ImageIndex = 6;
				parentNodePortsProfiles.SelectedImageIndex = 6;
				parentNodePortsProfiles.Checked = false;
				AddPortsProfile(parentNodePortsProfiles, strAlternativeSource );

				if (parentNodePortsProfiles.Nodes.Count == 0) 
				{					
					parentNodePortsProfiles = null;
				}
				else 
				{					
					parentNodePortsProfiles.Tag = "ClassID_parentNodePortsProfiles";
					nodes.Add(parentNodePortsProfiles);
				}		


				//parent for reporting filter 
				parentNodeFilteringReports = new TreeNode();
				parentNodeFilteringReports.Text = configieui.Properties.Resources.ResultsFilteringReports;
				parentNodeFilteringReports.ImageIndex = 11;
				parentNodeFilteringReports.SelectedImageIndex = 11;
				parentNodeFilteringReports.Checked = false;
				AddResultsFilteringReports(parentNodeFilteringReports, strAlternativeSource );

				if (parentNodeFilteringReports.Nodes.Count == 0) 
				{					
					parentNodeFilteringReports = null;
				}
				else 
				{					
					parentNodeFilteringReports.Tag = "ClassID_parentNodeFilteringReports";
					nodes.Add(parentNodeFilteringReports);
				}		

								
				

				// Add Scheduled Scans 
				parentNodeScheduledScans = new TreeNode();
				parentNodeScheduledScans.Text = configieui.Properties.Resources.ScheduledScans;
				parentNodeScheduledScans.ImageIndex = c_nScheduledScansImageIndex;
				parentNodeScheduledScans.SelectedImageIndex = c_nScheduledScansImageIndex;
				parentNodeScheduledScans.Checked = false;
				AddScheduledScansProfile(parentNodeScheduledScans,strAlternativeSource );

				if (parentNodeScheduledScans.Nodes.Count == 0) 
				{					
					parentNodeScheduledScans = null;
				}
				else 
				{					
					parentNodeScheduledScans.Tag = "ClassID_parentNodeScheduledScans";
					nodes.Add(parentNodeScheduledScans);
				}								
				
				// build computer profiles
				parentNodeComputerProfiles = new TreeNode();
				parentNodeComputerProfiles.Text = configieui.Properties.Resources.ComputerProfiles;
				parentNodeComputerProfiles.ImageIndex = c_nComputerProfilesImageIndex;
				parentNodeComputerProfiles.SelectedImageIndex = c_nComputerProfilesImageIndex;
				parentNodeComputerProfiles.Checked = false;
				AddComputerProfiles(parentNodeComputerProfiles, strAlternativeSource );

				if (parentNodeComputerProfiles.Nodes.Count == 0) 
				{					
					parentNodeComputerProfiles = null;
				}
				else 
				{
					parentNodeComputerProfiles.Tag = "ClassID_parentNodeComputerProfiles";
					nodes.Add(parentNodeComputerProfiles);
				}							

				// The auto-remediation category exists only outside the lite edition. Its three
				// children are always added, so this parent is added without a child-count check.
				if (!IsLiteVersion()) 
				{
					// Auto Remeditiate settings
					parentNodeAutoRemediateSettings = new TreeNode();
					parentNodeAutoRemediateSettings.Text = configieui.Properties.Resources.NodeAutoRemediateSettings;
					parentNodeAutoRemediateSettings.ImageIndex = 16;
					parentNodeAutoRemediateSettings.SelectedImageIndex = 16;
					parentNodeAutoRemediateSettings.Checked = false;

					nodeApplicationAutoUninstallSetings = 
						AddTreeNode(parentNodeAutoRemediateSettings,
						configieui.Properties.Resources.AutoApplicationUninstall,
						null, c_nApplicationAutoUninstallImageIndex);
					// This tag string ends with a space, so GetMainNodes finds this node through
					// its caption rather than its tag.
					nodeApplicationAutoUninstallSetings.Tag = "ClassID_nodeApplicationAutoUninstallSetings ";

					nodePatchAutoDownloadSettings = 
						AddTreeNode(parentNodeAutoRemediateSettings,
						configieui.Properties.Resources.PatchAutodownloadSettings,
						null, c_nPatchAutoDownloadImageIndex);
					nodePatchAutoDownloadSettings.Tag = "ClassID_nodePatchAutoDownloadSettings";

					nodePatchAutoUninstallSetings = 
						AddTreeNode(parentNodeAutoRemediateSettings,
						configieui.Properties.Resources.AutoPatchUninstall,
						null, c_nPatchAutoDeploymentImageIndex);
					nodePatchAutoUninstallSetings.Tag = "ClassID_nodePatchAutoUninstallSetings";

					parentNodeAutoRemediateSettings.Tag = "ClassID_parentNodeAutoRemediateSettings";

					nodes.Add(parentNodeAutoRemediateSettings);
				}


				// build options
				parentNodeOptions = new TreeNode();
				parentNodeOptions.Text = configieui.Properties.Resources.Options;
				parentNodeOptions.ImageIndex = c_nOptionsImageIndex;
				parentNodeOptions.SelectedImageIndex = c_nOptionsImageIndex;
				parentNodeOptions.Checked = false;
				

				nodeDatabaseBackend = 
					AddTreeNode(parentNodeOptions,
					configieui.Properties.Resources.DatabaseBackend,
					null, c_nDatabaseBackendImageIndex);
				nodeDatabaseBackend.Tag = "ClassID_nodeDatabaseBackend";

				// The patch repository node appears only when an alternative source is given,
				// meaning non-null and non-empty. With a null source, & still evaluates both
				// comparisons, but neither of them throws.
				if (strAlternativeSource != null & strAlternativeSource != "")
				{
					nodePatchRepository = 
						AddTreeNode(parentNodeOptions,
						configieui.Properties.Resources.PatchRepository,
						null, c_nPatchRepositoryImageIndex);
					nodePatchRepository.Tag = "ClassID_nodePatchRepository";
				}
				
				
				nodeAlertingOptions = 
					AddTreeNode(parentNodeOptions,
					configieui.Properties.Resources.AlertingOptions,
					null, c_nAlertingOptionsImageIndex);
				nodeAlertingOptions.Tag = "ClassID_nodeAlertingOptions";

				nodeScheduleScanOptions = 
					AddTreeNode(parentNodeOptions,
					configieui.Properties.Resources.ScheduleScanOptions,
					null, c_nScheduleScanOptionsImageIndex);
				nodeScheduleScanOptions.Tag = "ClassID_nodeScheduleScanOptions";	

				nodeInternalSettings = AddTreeNode(parentNodeOptions,
					configieui.Properties.Resources.InternalSettings,
					null, c_nInternalSettingsImageIndex);
				nodeInternalSettings.Tag = "ClassID_nodeInternalSettings";

				parentNodeOptions.Tag = "ClassID_parentNodeOptions";
				nodes.Add(parentNodeOptions);

				NorveRio.LANDETROLog.LogInfo("<<");				
			} 
			catch (Exception e) 
			{
				NorveRio.LANDETROLog.LogError("Exception: {0}", e.Message);	
			}

			return(nodes);
		}

		/// <summary>
		/// task 0 treats strSourcePath as a compressed configuration file and task 1 treats it as a
		/// folder. Any other task value, or task 1 with a folder that doesn't exist, yields an
		/// empty list.
		/// </summary>
		private List<TreeNode> LoadImportConfigurations(string strSourcePath, int task)
		{
			List<TreeNode> nodes = new List<TreeNode>();
			if (!Directory.Exists(strSourcePath) && task==1)
			{				
				return nodes;
			}
			if (task == 0)   // process configuration file (.cab)
			{

				// The archive is copied into the temp folder and unpacked there, so
				// export_configuration.xml is read from that folder. File.Copy doesn't overwrite,
				// so a file of the same name already in the temp folder makes it throw.
				string dirTemp = CreateTempFolder("Languard_Temp");
				GetOperationsProfilesPath();

				string filepath = Path.GetFileName(strSourcePath);
				filepath = dirTemp +   @"\" + filepath;

				File.Copy(strSourcePath,filepath);
				//Decompressing
				DoFile(filepath, 101);
				// The copied archive is deleted once DoFile returns, leaving only the unpacked
				// content in the temp folder.
				File.Delete(filepath);

				nodes = CreateConfigurationFromXML(dirTemp + @"\export_configuration.xml");
																	
				
			}
			else if (task == 1)  // configuration from operationsprofiles 
			{
				string normalizedSourcePath = "";
				// CheckValidImportFolder fills normalizedSourcePath, and the folder is read only
				// when it accepts the path.
				if (CheckValidImportFolder(strSourcePath, ref normalizedSourcePath))
				{

					try
					{
						// If the folder holds the database, it is exported to XML beside it first.
						// A failure in that export is ignored and the tree is still built from the
						// folder.
						if (File.Exists(normalizedSourcePath+"\\operationsprofiles.mdb"))
						{
							ExportAll(normalizedSourcePath + "\\operationsprofiles.mdb", normalizedSourcePath + "\\operationsprofiles.xml");	
						}
					}
					catch (System.Exception) 
					{
						
					}

					// The normalized folder becomes the alternative source, so when it is
					// non-empty the Add... helpers read from it and the patch repository node is
					// added.
					nodes = BuildStandardTree(true, normalizedSourcePath);
				}				
			}

			return nodes;
		}

		/// <summary>
		/// Passes the trimmed text of edSelectLocation and the task to GetImportObjects, then
		/// returns a new, empty list.
		/// </summary>
		private List<TreeNode> BuildImportConfigurationsTree(int task) 
		{
			NorveRio.LANDETROLog.LogInfo(">>");								
			List<TreeNode> nodes = new List<TreeNode>();
			GetImportObjects(edSelectLocation.Text.Trim(), task);			

			NorveRio.LANDETROLog.LogInfo("<<");				
			return nodes;			
		}

		/// <summary>
		/// Detaches each listed node from its parent or from treeView. The list itself is not
		/// changed, so the same nodes can be added again later.
		/// </summary>
		private void RemoveNodes(List<TreeNode> nodes)
		{
			for (int z = 0; z < nodes.Count; z++)
			{				
				nodes[z].Remove();
			}
		}

		#region TreeNode Built
		/// <summary>
		/// Adds a node under parentNode, or at the root of treeView when parentNode is null, and
		/// sets its tag and image. Its check state follows the parent: checked only when a parent
		/// exists and is checked. Root nodes therefore start unchecked.
		/// </summary>
		private TreeNode AddTreeNode(TreeNode parentNode, string text, object tag, int imageIndex) 
		{	
			TreeNode node = null;

			if (parentNode == null) 
			{
				node = treeView.Nodes.Add(text);
			} 
			else 
			{
				node = parentNode.Nodes.Add(text);
			}	

			node.Tag = tag;
			node.ImageIndex = imageIndex;
			node.SelectedImageIndex = imageIndex;
			node.StateImageIndex = 0;

			if (node.Checked != (parentNode != null && parentNode.Checked))
			{
				node.Checked = (parentNode != null && parentNode.Checked);
			}	

			return node;
		}
	
		/// <summary>
		/// Can add one placeholder child carrying dummyNodeText and an empty tag, so the node shows
		/// an expand mark before its real children exist.
		/// </summary>
		private TreeNode AddTreeNode(TreeNode parentNode, string text, object tag, int imageIndex, bool addDummyChild) 
		{		
			TreeNode node = AddTreeNode(parentNode, text, tag, imageIndex) ;
			if (addDummyChild) 
			{				
				AddTreeNode(node, dummyNodeText, "", 0) ;
			}
			return node ;
		}

		private TreeNode AddTreeNode(string text, object tag, int imageIndex) 
		{
			return AddTreeNode(null, text, tag, imageIndex); 
		}

		private TreeNode AddTreeNode(string text, object tag, int imageIndex, bool addDummyChild) 
		{
			return AddTreeNode(null, text, tag, imageIndex, addDummyChild);
		}

		#endregion
		/// <summary>
		/// Shows DConfirmation modally, with bMerge and bRename enabling its merge and auto-rename
		/// buttons, and returns its extended result plus the apply-to-all flag. When called from
		/// another thread, it runs itself again on the form's thread through Invoke.
		/// </summary>
		public ActionType ShowConfirmation(IWin32Window owner, string infoMessage, string questionMessage, bool bMerge, bool bRename, out bool applyToAll)
		{
			// Asked from the import worker: the dialog is shown on the wizard's own thread, as
			// Mono's windows live on one thread only.
			if (this.InvokeRequired)
			{
				// C# lambdas can't use an out parameter, so the flag goes through this local and
				// is copied to applyToAll after Invoke returns.
				bool all = false;
				ActionType answer = (ActionType)this.Invoke((Func<ActionType>)(() => ShowConfirmation(owner, infoMessage, questionMessage, bMerge, bRename, out all)));
				applyToAll = all;
				return answer;
			}

			DConfirmation confirmation = new DConfirmation();

			confirmation.InfoMessage = infoMessage;
			confirmation.QuestionMessage = questionMessage;
			confirmation.btnMerge.Enabled = bMerge;
			confirmation.btnAutoRename.Enabled = bRename;
			confirmation.ShowDialog( owner );
			applyToAll = confirmation.ApplyToAll;
			return confirmation.DialogResultEx; 
		}

		/// <summary>
		/// Pass true while the tree is being built: the treeViewBuildingTree placeholder replaces
		/// treeView, and select/clear all are disabled. Pass false to restore.
		/// </summary>
		private void DisableForBuildingTree(bool disable)
		{
			bool enable = !disable;

			treeView.Visible = enable;
			treeViewBuildingTree.Visible = disable;

			btnSelectAll.Enabled = enable;
			btnClearAll.Enabled = enable;
		}
	
		private int GetImageIndex(string id)
		{
			int nRetVal = 0;			
			return nRetVal;
		}

		/// <summary>
		/// Returns true when id doesn't match the lineIdString pattern. A new Regex is built on
		/// every call.
		/// </summary>
		private bool CanAddItem(string id) 
		{
			Regex R = new Regex(lineIdString); 
			return(!R.Match(id).Success);
		}
	
		private void LoadTLConfigurtionNodes(TreeNode node, bool addDummy) 
		{
				
		}

		private void LoadTLConfigurtionNodes(TreeNode node, int imageIndex, bool addDummy) 
		{
			
		}

		private void LoadTLConfigurtionNodes(TreeNode node, int imageIndex, bool addDummy, bool check) 
		{
			
		}


		private void LoadConfigurationNodes(TreeNode node) 
		{
			
		}

		/// <summary>
		/// Returns true as soon as any node anywhere in treeView is checked.
		/// </summary>
		private bool TreeNodeChecked() 
		{
			for (int i = 0; i < treeView.Nodes.Count; i++) 
			{
				
				if (TreeNodeChecked(treeView.Nodes[i]))
					return true;
			}	
			return false;
		}

		/// <summary>
		/// Depth-first. A checked node returns true at once without visiting its children, and null
		/// yields false.
		/// </summary>
		private bool TreeNodeChecked(TreeNode node) 
		{		
			if (node == null) 
				return false;

			if (node.Checked == true)
				return true;
				
			if (node.Nodes == null) 
				return false;

			for (int i = 0; i < node.Nodes.Count; i++) 
			{
				if (TreeNodeChecked(node.Nodes[i])) 
					return true;
			}
			return false;
		}
	
		/// <summary>
		/// Adds the number of checked leaves below node to nCount, which is not reset, so the
		/// caller sets its start value. Nodes with children are only descended into and never
		/// counted. Example: leaves A checked and B unchecked, plus a group C holding checked D,
		/// add 2 even if C itself is checked.
		/// </summary>
		private void GetSelectedSubnodesCount(TreeNode node, ref int nCount) 
		{		
			for (int i = 0; i < node.Nodes.Count; i++) 
			{		
				if (node.Nodes[i].Nodes.Count > 0) 
				{
					GetSelectedSubnodesCount(node.Nodes[i], ref nCount);
				}
				else if (TreeNodeChecked(node.Nodes[i]))
				{	
					nCount++;
				}
			}
		}

		/// <summary>
		/// Matches captions case-insensitively among direct children only, and returns true if any
		/// matching child is checked. The loop keeps going after a match. strNodeCaption must not
		/// be null.
		/// </summary>
		private bool TreeNodeChecked(TreeNode ParentNode, string strNodeCaption) 
		{		
			bool found = false;
			
			if (ParentNode == null) 
			{
				found = false;
			}
			else 
			{
					
				for (int j = 0; j < ParentNode.Nodes.Count ; j++) 
				{
					if (ParentNode.Nodes[j].Text.ToUpper() == strNodeCaption.ToUpper() 
						& ParentNode.Nodes[j].Checked == true)
					{										
						found = true;
					}
				}
				
			}
			
			return found;
		}

		/// <summary>
		/// Only leaves get the new state. Intermediate nodes and currentNode keep their own Checked
		/// value.
		/// </summary>
		private void CheckNode(TreeNode currentNode, bool check) 
		{			
			for (int i = 0; i < currentNode.Nodes.Count; i++) 
			{
				if (currentNode.Nodes[i].Nodes.Count > 0) 
				{
					CheckNode(currentNode.Nodes[i], check);
				} 
				else if (currentNode.Nodes[i].Checked != check) 
				{
					currentNode.Nodes[i].Checked = check;
				}
			}
		}
	
		/// <summary>
		/// Applies CheckNode to each root, so a root without children is left as it is.
		/// </summary>
		private void CheckAll(CommonUtils.CheckTreeView tvSource, bool check) 
		{
			for (int i = 0; i < tvSource.Nodes.Count; i++) 
			{
				CheckNode(tvSource.Nodes[i], check);
			}
		}
	

		/// <summary>
		/// Turns a dotted id into a '&gt;'-joined path of names by looking up each growing prefix.
		/// Example: "a.b.c" looks up "a", "a.b" and "a.b.c" and gives
		/// name(a)&gt;name(a.b)&gt;name(a.b.c). An empty id causes a single lookup of "".
		/// Exceptions are logged and the text built so far is returned.
		/// </summary>
		private string BuildConfigItemName(string id) 
		{
			StringBuilder itemName = new StringBuilder() ;

			try
			{
				// 1. Find check item name
				int pos = id.IndexOf(".");
				string subId  = pos < 0 ? id : id.Substring(0, pos);
				string remainingId = pos < 0 ? "" : id.Substring(pos + 1, id.Length - pos - 1);

				itemName.AppendFormat("{0}", GetConfigItemName(subId));

				// Each pass appends the next segment to subId and shortens remainingId. Empty
				// segments still count: "a..b" looks up "a", "a." and "a..b".
				while (remainingId.Length > 0) 
				{
					pos = remainingId.IndexOf(".");
					subId = String.Format("{0}.{1}", subId, pos < 0 ? remainingId : remainingId.Substring(0, pos));

					itemName.AppendFormat(">{0}", GetConfigItemName(subId));

					remainingId = pos < 0 ? "" : remainingId.Substring(pos + 1, remainingId.Length - pos - 1);
				}
			}
			catch (Exception e) 
			{
				NorveRio.LANDETROLog.LogError("Exception: {0}", e.Message);	
			}

			return (itemName.ToString());
		}

		private string GetConfigItemName(string id) 
		{
			return "";
		}

		/// <summary>
		/// Asks only while applyToAll is false, and the answer is stored in action. Once the user
		/// picks apply-to-all, every later call returns that stored action without asking again.
		/// Merge and rename are not offered here.
		/// </summary>
		private ActionType OnConfirmationCallback(string name) 
		{
			if (!applyToAll) 
			{				
				string infoMessage     = String.Format(configieui.Properties.Resources.ConfigOverrideInfo,g_strBrandingShortName, BuildConfigItemName(name));
				string questionMessage = configieui.Properties.Resources.ConfigOverrideQuestion;
																				
				action = ShowConfirmation(this, infoMessage, questionMessage, false, false, out applyToAll);
			}
			return action;
		}

		private void OnSetTreeNodeTag(TreeNode node, Object tag) 
		{
			node.Tag = tag;
		}
		/// <summary>
		/// Returns "0" for type 0 and "1" for every other type. strSource is not read.
		/// </summary>
		private string GetMergeObjects(string strSource, int nType) 
		{
			if (nType == 0)
				return "0";
			else
				return "1";
		}

		#region From Configuration from already read XML file

		/// <summary>
		/// Deserializes an EIConfiguration and turns each top-level entry into a node whose
		/// children are filled by CreateTreeViewFromConfigFile. If the file's language differs from
		/// g_nLanguage, an error is shown and the list stays empty. A failure on one entry is
		/// logged and skips only that entry.
		/// </summary>
		private List<TreeNode> CreateConfigurationFromXML(string strXMLPath) 		
		{
			List<TreeNode> nodes = new List<TreeNode>();

			EIConfiguration rootNode = new EIConfiguration(); 
			System.Xml.Serialization.XmlSerializer SerializerObj = new System.Xml.Serialization.XmlSerializer(typeof(EIConfiguration)); 
			
			FileStream FileStreamObj = new FileStream(strXMLPath, FileMode.Open); 

			rootNode    = (EIConfiguration) SerializerObj.Deserialize(FileStreamObj);
			if (rootNode.Language != g_nLanguage) 
			{
				MessageBox.Show(configieui.Properties.Resources.IDS_LanguageError
					, g_strBrandingLongName, MessageBoxButtons.OK, MessageBoxIcon.Error); 
				
			}
			else 
			{
				for (int i=0; i<rootNode.Nodes.Count; i++)
				{            
					try 
					{
						// skip to add main node if this is lite version
						// or the node name is AutoRemediateSettings(Tag=ClassID_parentNodeAutoRemediateSettings)
						if (IsLiteVersion()
							&& ( 
							rootNode.Nodes[i].Tag == "ClassID_parentNodeAutoRemediateSettings".ToUpper() 
							|| rootNode.Nodes[i].Name == configieui.Properties.Resources.AutoRemediateSettings
							)
							) 
						{
							continue ;
						}

						TreeNode newNode = new TreeNode();	
						newNode.Text = rootNode.Nodes[i].Name;
						// A null or empty Tag falls back to the entry's Category.
						if (rootNode.Nodes[i].Tag != null && rootNode.Nodes[i].Tag != "")						
							newNode.Tag = rootNode.Nodes[i].Tag;
						else
							newNode.Tag = rootNode.Nodes[i].Category;
						newNode.ImageIndex = rootNode.Nodes[i].ImageIndex;
						newNode.SelectedImageIndex = rootNode.Nodes[i].ImageIndex;

						CreateTreeViewFromConfigFile(rootNode.Nodes[i], ref newNode);

						nodes.Add(newNode);
					}
					catch (Exception e)
					{
                        NorveRio.LANDETROLog.LogError("CreateConfigurationFromXML>>" + e.Message);
					}
				}					
			}
			// The stream is closed only after all entries are processed, so the file stays open
			// during tree creation.
			FileStreamObj.Close();

			return nodes;
		}

		#endregion
		/// <summary>
		/// Binds the category fields to the nodes now in treeView, matching the upper-cased Tag
		/// against the ClassID string or the Text against the localized caption. This lets both
		/// built and XML-loaded trees be found. Fields without a match keep their earlier values. A
		/// node whose Tag is null throws, which is logged and returns false, and fields bound
		/// before that point stay set.
		/// </summary>
		private bool GetMainNodes() 
		{
			NorveRio.LANDETROLog.LogInfo("GetMainNodes>>");								

			
			try
			{
				for (int i = 0; i < treeView.Nodes.Count; i ++) 
				{
					if (treeView.Nodes[i].Tag.ToString().ToUpper() == "ClassID_parentNodeScanningProfiles".ToUpper()
					|| treeView.Nodes[i].Text == configieui.Properties.Resources.ScanningProfiles)
					{
						parentNodeScanningProfiles  = treeView.Nodes[i];
					}
					if (treeView.Nodes[i].Tag.ToString().ToUpper() == "ClassID_parentNodeVulnerabilitiesProfiles".ToUpper()
					|| treeView.Nodes[i].Text == configieui.Properties.Resources.VulnerabilitiesDefinitions)
					{
						parentNodeVulnerabilitiesProfiles = treeView.Nodes[i] ;
					}
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodePortsProfiles".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.Ports)
					{
						parentNodePortsProfiles = treeView.Nodes[i] ;
					}	
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodeFilteringReports".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.ResultsFilteringReports)
					{
						parentNodeFilteringReports = treeView.Nodes[i] ;
					}	
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodeScheduledScans".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.ScheduledScans)
					{
						parentNodeScheduledScans = treeView.Nodes[i] ;
					}	
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodeComputerProfiles".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.ComputerProfiles)
					{
						parentNodeComputerProfiles = treeView.Nodes[i] ;
					}	
					// Computer groups are matched here, although BuildStandardTree never creates
					// that category.
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodeComputerGroups".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.ComputerGroups)
					{
						parentNodeComputerGroups = treeView.Nodes[i] ;
					}	
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodeAutoRemediateSettings".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.AutoRemediateSettings)
					{						
						parentNodeAutoRemediateSettings = treeView.Nodes[i] ;
						// The children of the auto-remediation and options nodes are bound the
						// same way, by tag or caption, one level deep.
						for (int j = 0; j < parentNodeAutoRemediateSettings.Nodes.Count; j ++)
						{
							if (parentNodeAutoRemediateSettings.Nodes[j].Tag.ToString().ToUpper()  == "ClassID_nodePatchAutoUninstallSetings".ToUpper()
								|| parentNodeAutoRemediateSettings.Nodes[j].Text == configieui.Properties.Resources.AutoPatchUninstall)
							{
								nodePatchAutoUninstallSetings = parentNodeAutoRemediateSettings.Nodes[j];
							}
							if (parentNodeAutoRemediateSettings.Nodes[j].Tag.ToString().ToUpper()  == "ClassID_nodeApplicationAutoUninstallSetings".ToUpper()
								|| parentNodeAutoRemediateSettings.Nodes[j].Text == configieui.Properties.Resources.AutoApplicationUninstall)
							{
								nodeApplicationAutoUninstallSetings = parentNodeAutoRemediateSettings.Nodes[j];
							}
							if (parentNodeAutoRemediateSettings.Nodes[j].Tag.ToString().ToUpper()  == "ClassID_nodePatchAutoDownloadSettings".ToUpper()
								|| parentNodeAutoRemediateSettings.Nodes[j].Text == configieui.Properties.Resources.PatchAutodownloadSettings)
							{
								nodePatchAutoDownloadSettings = parentNodeAutoRemediateSettings.Nodes[j];
							}
						}
					}	
					if (treeView.Nodes[i].Tag.ToString().ToUpper()  == "ClassID_parentNodeOptions".ToUpper()
						|| treeView.Nodes[i].Text == configieui.Properties.Resources.Options)
					{
						parentNodeOptions = treeView.Nodes[i] ;
						for (int j = 0; j < parentNodeOptions.Nodes.Count; j ++)
						{
							if (parentNodeOptions.Nodes[j].Tag.ToString().ToUpper()  == "ClassID_nodeDatabaseBackend".ToUpper()
								|| parentNodeOptions.Nodes[j].Text == configieui.Properties.Resources.DatabaseBackend)
							{
								nodeDatabaseBackend = parentNodeOptions.Nodes[j] ;
							}
							if (parentNodeOptions.Nodes[j].Tag.ToString().ToUpper() == "ClassID_nodeAlertingOptions".ToUpper()
								|| parentNodeOptions.Nodes[j].Text == configieui.Properties.Resources.AlertingOptions)
							{
								nodeAlertingOptions = parentNodeOptions.Nodes[j] ;
							}
							if (parentNodeOptions.Nodes[j].Tag.ToString().ToUpper() == "ClassID_nodeScheduleScanOptions".ToUpper()
								|| parentNodeOptions.Nodes[j].Text == configieui.Properties.Resources.ScheduleScanOptions)
							{
								nodeScheduleScanOptions = parentNodeOptions.Nodes[j] ;
							}
							if (parentNodeOptions.Nodes[j].Tag.ToString().ToUpper() == "ClassID_nodeInternalSettings".ToUpper()
								|| parentNodeOptions.Nodes[j].Text == configieui.Properties.Resources.InternalSettings)
							{
								nodeInternalSettings = parentNodeOptions.Nodes[j] ;
							}
						}
					}
				}
			} 
			catch (Exception e) 
			{
                NorveRio.LANDETROLog.LogError("GetMainNodes>>" + e.Message);
				return false;
			}

			NorveRio.LANDETROLog.LogInfo("GetMainNodes<<");	
			return true;
		}
		
		/// <summary>
		/// Copies internal settings files from the source to the destination folder in mode 0. A
		/// failure is logged rather than thrown. nTask is not read.
		/// </summary>
		private bool ImportInternalSettings(string strSourceFolder, string strDestFolder, int nTask) 
		{
			try
			{
				CopyInternalSettingsFiles(strSourceFolder, strDestFolder, 0); 
			}
			catch(System.Exception Exc)
			{
				NorveRio.LANDETROLog.LogError(Exc.Message);
			}
			return false;
		}
		/// <summary>
		/// Copies the mail and result-storage settings from the source configuration into the live
		/// one, then reads the mail user and password from a password storage opened on strDtaFile
		/// with DtaStorageKey. Any exception is logged and returns false.
		/// </summary>
		private bool ImportAlertingOptions(string strSourceFile, string strDtaFile, int task) 
		{		
			NorveRio.LANDETROLog.LogInfo("ImportAlertingOptions>>");								
			try 
			{
				CRMIMODULELib.ScheduleScanConfig targetConfig = new CRMIMODULELib.ScheduleScanConfigClass();				
				CRMIMODULELib.ScheduleScanConfig srcConfig = new CRMIMODULELib.ScheduleScanConfigClass();					
				
				// Only srcConfig is redirected to strSourceFile, so targetConfig works on the
				// default storage.
				srcConfig.UseAlternateStorage( strSourceFile);					
				targetConfig.MailTo = srcConfig.MailTo;
				targetConfig.MailCc = srcConfig.MailCc;
				targetConfig.MailFrom = srcConfig.MailFrom;
				targetConfig.MailPort = srcConfig.MailPort;
				targetConfig.MailServer = srcConfig.MailServer;			
				targetConfig.MailAuthentication = srcConfig.MailAuthentication;					
				targetConfig.MailWinStartup = srcConfig.MailWinStartup;					
				targetConfig.SaveResults = srcConfig.SaveResults;					
				targetConfig.MaxCountSaved = srcConfig.MaxCountSaved;
				targetConfig.HtmlStorageDirectory = srcConfig.HtmlStorageDirectory;
				targetConfig.StorageDirectory = srcConfig.StorageDirectory;
							
				string sUserName = "", sPassword = "" , sMailUser ="",sMailPass="";
				XmlSerializer mySerializer = new XmlSerializer(typeof(UserPasswordStorage));			
				// The user/password mapping file is looked for in the same temp folder that
				// LoadImportConfigurations unpacks archives into.
				string dirTemp = CreateTempFolder("Languard_Temp");
				if ( System.IO.File.Exists(dirTemp +  @"\LNSS_USPWStorage.xml") )
				{
                    Stream sourceFile = File.OpenRead(dirTemp + @"\LNSS_USPWStorage.xml");
                    System.Xml.XmlReader myXmlReaderSource = XmlReader.Create(sourceFile,
                        new XmlReaderSettings { ValidationType = ValidationType.None });


					UserPasswordStorage myAssemblySrc;
					myAssemblySrc = (UserPasswordStorage)mySerializer.Deserialize(myXmlReaderSource);
					// If several AlertingOptions categories exist, the last one wins, and only the
					// first item of that category is used.
					for (int i=0; i< myAssemblySrc.Items.Count; i++) 
					{
						// Storage (opened with DtaStorageKey)
						//			 <UserPasswordStorage>
						//				<Category ID="DE4B1648-7EFF-4e71-A2F7-87D1AA17086E" Name="AlertingOptions">
						//				<Username ID="DE4B1648-7EFF-4e71-A2F7-87D1AA17086E">C94F0C7B-F3AE-45fe-AF51-F4F81F5BB689</Username>
						//				<Password ID="C94F0C7B-F3AE-45fe-AF51-F4F81F5BB689">2b65c094-7d30-4149-9429-1b8b2d7ff6f8</Password>
						if ( myAssemblySrc.Items[i].Category == "AlertingOptions")
						{
							sUserName = myAssemblySrc.Items[i].Items[0].UserName;
							sPassword = myAssemblySrc.Items[i].Items[0].Password;												
						}
					}										
					sourceFile.Close();
				}
				else
				{
					// Without the mapping file, these fixed identifiers are used as the storage
					// keys instead.
					sUserName = "DE4B1648-7EFF-4e71-A2F7-87D1AA17086E";
					sPassword = "C94F0C7B-F3AE-45fe-AF51-F4F81F5BB689";
				}
				

				// The two identifiers are keys. Get looks each one up in the opened storage and
				// gives back the stored mail user name and password.
				CRMIMODULELib.PasswordStorageConfig storageConfig = new CRMIMODULELib.PasswordStorageConfigClass();
				storageConfig.UseAlternateStorage( strDtaFile, DtaStorageKey ) ;
				storageConfig.Connect(DtaStorageKey);
				storageConfig.Get(sUserName, out sMailUser);
				storageConfig.Get(sPassword, out sMailPass);
			
				targetConfig.MailUser = sMailUser;
				targetConfig.MailPassword = sMailPass;
				
				// Everything assigned to targetConfig above is saved together here, after the
				// credentials have been resolved.
				targetConfig.SaveUpdates();
			} 
			catch (Exception e) 
			{
                NorveRio.LANDETROLog.LogError("ImportAlertingOptions>>" + e.Message);
				return false;
			}
			
			NorveRio.LANDETROLog.LogInfo("ImportAlertingOptions<");								
			return true;
		}		
	}	
}
