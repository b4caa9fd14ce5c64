/*
 * Drives the page transitions of an import/export wizard for configurations, choosing headers,
 * pages and work by which radio button is checked: export, import from file, import from another
 * instance, or factory settings. Leaving the location page starts backgroundWorkerBuildTree, which
 * loads a tree of configurations off the UI thread; its completion handler fills treeView and
 * re-enables the page. Showing the status page starts backgroundWorker, which runs DoExport or
 * DoImport and reports StatusNotification progress. On completion it shows a result message and
 * closes the form with DialogResult.OK. A temporary folder is deleted when leaving the location
 * page and again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using CommonUtils;
using NorveRio;

namespace configieui
{
	/// <summary>
	/// Choices for how an imported item is handled; backgroundWorker_DoWork presets Rename for
	/// user-chosen imports and AddNew for factory settings into the action field.
	/// </summary>
	public enum ActionType {Merge, KeepExisting, AddNew, Rename, NoneAction};

	public partial class DImportExportWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Signature for a callback that receives a name and returns the ActionType to apply to it.
		/// </summary>
		public delegate ActionType ConfirmationCallback(string name);

		/// <summary>
		/// Carries status text as the UserState of backgroundWorker progress reports;
		/// backgroundWorker_ProgressChanged logs its Message and shows it in lblStatus when it is
		/// non-empty.
		/// </summary>
		private class StatusNotification
		{
			private string message;
			public StatusNotification(string message)
			{
				Message = message;
			}

			public string Message
			{
				get{return this.message;}
				set{this.message = value;}
			}
		}

		private void wizardPageSelectLocation_CloseFromNext(object sender, CommonUtils.Wizard.PageEventArgs e)
		{
			// Cleared before validation so nodes from an earlier pass never stay visible, even
			// when validation keeps the user on this page.
			this.treeView.Nodes.Clear();

			// Delete temporary folder if it exit and create new one.
			DeleteTempFolder("Languard_Temp");

			if (!ValidateSelectLocationPage())
			{
				// Pointing e.Page back at this page keeps the wizard here instead of advancing.
				e.Page = this.wizardPageSelectLocation;
				return;
			}

			if (this.rbExport.Checked)
			{
				this.headerConfigurations.Title = Properties.Resources.ExportTitle;
				this.headerConfigurations.Description = Properties.Resources.ExportConfigurationsDescription;
				this.headerConfigurations.Image = Properties.Resources.Export1;

				this.lblConfigurations.Text = Properties.Resources.ExportConfigurations;

				e.Page = this.wizardPageConfigurations;

				// export backgroundWorkerBuildTree_DoWork for export
				this.DisableForBuildingTree(true);
				// The argument becomes e.Argument in backgroundWorkerBuildTree_DoWork, whose
				// export branch ignores it; controls stay disabled until
				// backgroundWorkerBuildTree_RunWorkerCompleted calls
				// DisableForBuildingTree(false).
				this.backgroundWorkerBuildTree.RunWorkerAsync(0);
			}
			else if (this.rbImportFromFile.Checked)
			{
				this.headerConfigurations.Title = Properties.Resources.ImportFromFileTitle;
				this.headerConfigurations.Description = Properties.Resources.ImportFromFileConfigurationsDescription;
				this.headerConfigurations.Image = Properties.Resources.Import1;

				this.lblConfigurations.Text = Properties.Resources.ImportFromFileConfigurations;

				e.Page = this.wizardPageConfigurations;
				
				// export backgroundWorkerBuildTree_DoWork for import
				this.DisableForBuildingTree(true);
				// Argument 0 is passed on to LoadImportConfigurations, the same mode number
				// DoImport later receives for an import from file.
				this.backgroundWorkerBuildTree.RunWorkerAsync(0);
			}
			else if (this.rbImportFromAnotherInstance.Checked)
			{
				this.headerConfigurations.Title = Properties.Resources.ImportFromAnotherInstanceTitle;
				this.headerConfigurations.Description = Properties.Resources.ImportFromAnotherInstanceStatusDescriptions;
				this.headerConfigurations.Image = Properties.Resources.Import1;

				this.lblConfigurations.Text = Properties.Resources.ImportFromFileConfigurations; 
				
				e.Page = this.wizardPageConfigurations;

				// export backgroundWorkerBuildTree_DoWork for import another instance.
				this.DisableForBuildingTree(true);
				// Argument 1 is passed on to LoadImportConfigurations with a folder path from
				// folderBrowserDialog, matching the 1 DoImport receives for this mode.
				this.backgroundWorkerBuildTree.RunWorkerAsync(1);
			}
		}
		private void wizardPageSelectLocation_ShowFromNext(object sender, System.EventArgs e)
		{
			this.edSelectLocation.Focus();
		}

		private void wizardPageConfigurations_CloseFromBack(object sender, CommonUtils.Wizard.PageEventArgs e)
		{
			// CancelAsync only sets CancellationPending; it does not stop a DoWork that is already
			// running.
			this.backgroundWorkerBuildTree.CancelAsync();

			e.Page = this.wizardPageSelectLocation;
		}
		private void wizardPageConfigurations_CloseFromNext(object sender, CommonUtils.Wizard.PageEventArgs e)
		{
			if (!this.ValidateConfigurationsPage())
			{
				e.Page = this.wizardPageConfigurations;
				return;
			}

			if (this.rbExport.Checked)
			{
				this.headerStatus.Title = Properties.Resources.ExportTitle;
				this.headerStatus.Description = Properties.Resources.ExportStatusDescription;
				this.headerStatus.Image = Properties.Resources.Export1;

				e.Page = this.wizardPageStatus;
			}
			else if (this.rbImportFromFile.Checked)
			{
				this.headerStatus.Title = Properties.Resources.ImportFromFileTitle;
				this.headerStatus.Description = Properties.Resources.ImportFromFileStatusDescription;
				this.headerStatus.Image = Properties.Resources.Import1;

				e.Page = this.wizardPageStatus;
			}
			else if (this.rbImportFromAnotherInstance.Checked)
			{
				// Both import modes use the import-from-file status title, text and image; only
				// export has its own.
				this.headerStatus.Title = Properties.Resources.ImportFromFileTitle;
				this.headerStatus.Description = Properties.Resources.ImportFromFileStatusDescription;
				this.headerStatus.Image = Properties.Resources.Import1;

				e.Page = this.wizardPageStatus;
			}
		}

		private void wizardPageStatus_CloseFromBack(object sender, CommonUtils.Wizard.PageEventArgs e)
		{
			// Export and both imports return to the configurations page, while factory settings go
			// straight back to the welcome page, skipping location and configurations.
			if (this.rbExport.Checked)
			{
				e.Page = this.wizardPageConfigurations;
			}
			else if (this.rbImportFromFile.Checked)
			{
				e.Page = this.wizardPageConfigurations;
			}
			else if (this.rbImportFromAnotherInstance.Checked)
			{
				e.Page = this.wizardPageConfigurations;
			}
			else if (this.rbImportFactorySettings.Checked)
			{
				e.Page = this.wizardPageWelcome;
			}
		}
		private void wizardPageStatus_ShowFromNext(object sender, System.EventArgs e)
		{
			// All three wizard buttons stay disabled for the whole run;
			// backgroundWorker_RunWorkerCompleted closes the form rather than re-enabling them.
			this.wizard.BackEnabled = false;
			this.wizard.CancelEnabled = false;
			this.wizard.NextEnabled = false;
			this.backgroundWorker.RunWorkerAsync();
		}

		private void btnBrowseLocation_Click(object sender, System.EventArgs e)
		{
			// The dialog depends on the mode: a save dialog for an export file, an open dialog for
			// an import file, a folder browser for another instance. Factory settings have no
			// branch, and a cancelled dialog leaves edSelectLocation unchanged.
			if (this.rbExport.Checked)
			{
				if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.edSelectLocation.Text = this.saveFileDialog.FileName;
				}
			}
			else if (this.rbImportFromFile.Checked)
			{
				if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.edSelectLocation.Text = this.openFileDialog.FileName;
				}
			}
			else if (this.rbImportFromAnotherInstance.Checked)
			{
				if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.edSelectLocation.Text = this.folderBrowserDialog.SelectedPath;
				}
			}
		}
		private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// A node whose only child has dummyNodeText holds a placeholder. On first expansion
			// the placeholder is removed and LoadConfigurationNodes adds the real children, after
			// which this test fails and later expansions load nothing.
			if(e.Node.Nodes != null && e.Node.Nodes.Count == 1 &&
				e.Node.Nodes[0].Text == dummyNodeText)
			{
				e.Node.Nodes.Clear();
				LoadConfigurationNodes(e.Node);
			}
		}
		
		/// <summary>
		/// Select All and Clear All use the same CheckAll calls that
		/// backgroundWorkerBuildTree_RunWorkerCompleted uses to set the initial check state.
		/// </summary>
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			this.CheckAll(this.treeView, true);
		}

		private void btnClearAll_Click(object sender, System.EventArgs e)
		{
			this.CheckAll(this.treeView, false);
		}
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Always use english.
			try
			{
				// ID 26 is the number LoadBrandingLSAPI names INSTALL_LANGUAGE_ID; 1033 is the
				// en-US LCID, kept when the call returns null.
				string strRetVal = LsapiDotnet.BrandingLsapi.LoadBrandingString(26);
				int iLocale = 1033;
				if (strRetVal != null)
				{
					// A non-null value that is not a 16-bit integer, or an ID CultureInfo does not
					// know, throws into the catch, which logs and leaves the culture as it was;
					// "1036" would convert to 1036.
					iLocale = Convert.ToInt16(strRetVal);
				}

				CultureInfo clInfo = new CultureInfo(iLocale);
				// Only this worker thread's UI culture changes; the UI thread keeps its own.
				System.Threading.Thread.CurrentThread.CurrentUICulture = clInfo;
			}
			catch (Exception exc)
			{
				NorveRio.LANDETROLog.LogError("Application failed read or convert 'LanguageID' propery from CrmiIni file.");
			}

			if (this.rbExport.Checked)
			{		
 				//Set return to Import or export is sucess or failed
				e.Result =  this.DoExport(this.edSelectLocation.Text.Trim());
			}
			else if (this.rbImportFromFile.Checked)
			{
				// Set return to Import or export is sucess or failed.
				this.applyToAll = false;
				// The user-chosen imports start with applyToAll false and Rename, while factory
				// settings set applyToAll true with AddNew; the fields are assigned on the worker
				// thread before DoImport starts.
				this.action = ActionType.Rename;
				// Mode 0 marks an import from a file; 1 and 2 below are used for another instance
				// and for factory settings.
				e.Result =  this.DoImport(this.edSelectLocation.Text.Trim(),0,false);
			}
			else if (this.rbImportFromAnotherInstance.Checked)
			{
				// Set return to Import or export is sucess or failed.
				this.applyToAll = false;
				this.action = ActionType.Rename;
				e.Result =  this.DoImport(this.edSelectLocation.Text.Trim(),1,false);
			}
			else if (this.rbImportFactorySettings.Checked)
			{
				this.applyToAll = true;
				this.action = ActionType.AddNew;
				// Factory settings ignore edSelectLocation and read Data\defaultSettings.cfg under
				// the application's startup folder.
				e.Result =  this.DoImport(System.Windows.Forms.Application.StartupPath + @"\Data\defaultSettings.cfg",2,false);
			}
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{       
			// The bar is filled to 100 whatever the outcome; e.Error is tested before e.Result
			// because reading e.Result throws when DoWork threw.
			this.progressBarStatus.Value = 100;
			// Any result other than a true bool counts as failure, including an exception in
			// DoWork.
			if ((e.Error == null) && (e.Result is bool) && ((bool)e.Result))
			{
				if (this.rbExport.Checked)
				{
					MsgBox.Show(this, Properties.Resources.ConfigurationsExported, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					// bSilentImport hides both import messages, while export results are always
					// shown.
					if (!this.bSilentImport)
					{
						MsgBox.Show(this, Properties.Resources.ConfigurationsImported, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			else
			{
				if (this.rbExport.Checked)
				{
					MsgBox.Show(this, Properties.Resources.ErrorExport, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					if (!this.bSilentImport)
					{
						MsgBox.Show(this, Properties.Resources.ErrorImport, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			// The form closes with DialogResult.OK on failure as well as success, so a caller
			// cannot tell the outcome from the dialog result.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Every ReportProgress call on backgroundWorker must pass a StatusNotification as user
			// state, since Message is read without a null check.
			StatusNotification notify = e.UserState as StatusNotification;
			
			LANDETROLog.LogInfo(notify.Message);

			// An empty message is still logged but leaves the previous label text in place.
			if (notify.Message.Length > 0)
			{
				this.lblStatus.Text = notify.Message;
			}
			
			// The bar is capped at 100 while statusProgress keeps the raw value: a report of 130
			// shows 100 on the bar and stores 130.
			this.progressBarStatus.Value = Math.Min(e.ProgressPercentage, 100);
			this.statusProgress = e.ProgressPercentage;
		}
		private void backgroundWorkerBuildTree_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Always use english.
			try
			{
				string strRetVal = LsapiDotnet.BrandingLsapi.LoadBrandingString(26);
				int iLocale = 1033;
				if (strRetVal != null)
				{
					iLocale = Convert.ToInt16(strRetVal);
				}

				CultureInfo clInfo = new CultureInfo(iLocale);
				System.Threading.Thread.CurrentThread.CurrentUICulture = clInfo;
			}
			catch (Exception exc)
			{
				NorveRio.LANDETROLog.LogError("Application failed read or convert 'LanguageID' propery from CrmiIni file.");
			}

			if (this.rbExport.Checked)
			{			
				// Export builds the tree from BuildStandardTree(true, ""); every import mode reads
				// the location text with the 0 or 1 given to RunWorkerAsync.
				e.Result = this.BuildStandardTree(true, "");
			}
			else 
			{
				e.Result =  this.LoadImportConfigurations(this.edSelectLocation.Text, (int)e.Argument);		  
			}
		}
		private void backgroundWorkerBuildTree_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (this.rbExport.Checked)
			{
				// Export expects a List<TreeNode> result; its nodes are added as roots in list
				// order.
				List<TreeNode> lstNodes = e.Result as List<TreeNode>;
				for (int i = 0; i < lstNodes.Count; i++) 
				{
					this.treeView.Nodes.Add(lstNodes[i]);
				}

				// The final CheckAll argument matches Clear All for export, while the import
				// branch below ends with the Select All argument.
				CheckAll(this.treeView, true);		
				CheckAll(this.treeView, false);
			}
			else
			{

				// A failed import load leaves lstNodes null, so the loop adds nothing and the tree
				// stays empty.
				List<TreeNode> lstNodes = (e.Error == null) ? e.Result as List<TreeNode> : null;
				for (int i = 0; lstNodes != null && i < lstNodes.Count; i++) 
				{
					this.treeView.Nodes.Add(lstNodes[i]);
				}

				CheckAll(this.treeView, true);		
				CheckAll(this.treeView, false);
				CheckAll(this.treeView, true);
			}
			// Re-enables the controls that wizardPageSelectLocation_CloseFromNext disabled before
			// starting this worker.
			DisableForBuildingTree(false);
		}
		private void OnChangeDatabaseError(object sender, EventArgs e)
		{
			MsgBox.Show(this, Properties.Resources.ErrorUpdateDatabase, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Field order matches the Win32 COPYDATASTRUCT (dwData, cbData, lpData) used with
		/// WM_COPYDATA; a struct is marshalled in declaration order, so reordering fields breaks
		/// the native layout.
		/// </summary>
		private struct COPYDATASTRUCT
		{

			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}
		private void DImportExportWizard_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Deletes the same temporary folder as wizardPageSelectLocation_CloseFromNext, so a
			// folder left behind by the wizard is removed whenever the form closes.
			DeleteTempFolder("Languard_Temp");
		}

		private void headerWelcome_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Pairs a name with its category as two strings; PortExport below has the same shape.
		/// </summary>
		private struct VulnerabilityExport
		{
			public string strVulnerabilityName;
			public string strVulnerabilityCategory;
		}//VulnerabilityExport

		private struct PortExport
		{
			public string strPortName;
			public string strPortCategory;
		}//PortExport

		/// <summary>
		/// Delegate type for a method that stores an object as the tag of a TreeNode.
		/// </summary>
		private delegate void SetTreeNodeTag(TreeNode node, object tag);
	}
}
