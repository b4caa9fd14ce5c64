/*
 * Imports parts of a saved configuration into the settings the program uses by default: filtering
 * reports, schedule-scan options, patch auto-download settings, the patch repository, computer
 * profiles and database logon details. Most importers open one config object redirected to the
 * imported file with UseAlternateStorage or UseAlternativeStorage, and one left on its default
 * store, then copy values from the first to the second and save. Filtering reports and computer
 * profiles follow the checked nodes of the wizard's tree views, skip names listed in exception
 * files under Data\Exceptions, and settle name clashes by overwriting, keeping or renaming with a
 * numbered suffix. Computer-profile passwords are read through the exported .dat store and
 * re-added to the default store, which hands back new references. The bool-returning importers
 * catch exceptions raised inside their try blocks, log them and return false.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceProcess;

namespace configieui
{
    public partial class DImportExportWizard : Form
    {   
        #region Import Filtering Reports
        //---------------
        private bool ImportFilteringReports(string strXMLFile, int task, bool bSilent)
        {
            // Visits each checked report node whose lowercased name is not in the exception list.
            // A top-level node with no children is itself a report. A node with children is a
            // group, and only its direct children are visited, so deeper levels are never reached.
            // The method returns false as soon as any step throws, and true once every node has
            // been visited.
            NorveRio.LANDETROLog.LogInfo("ImportFilteringReports>>");
            try
            {
                // Exception names are lowercased as they are read, and each node's text is
                // lowercased before the lookup, so the match ignores case. The file holds one name
                // per line, and a blank line becomes an empty entry.
                List<string> filteringReportExceptionsList = new List<string>();
                List<int> filterCategories = new List<int>();
                // The exception file is optional. When it is absent the list stays empty and no
                // report is excluded.
                string exceptionImpFilePath = Application.StartupPath + @"\Data\Exceptions\results_filtering_exceptions_im.txt";
                if (File.Exists(exceptionImpFilePath))
                {
                    StreamReader readExceptions = File.OpenText(exceptionImpFilePath);
                    string strModule = null;
                    while ((strModule = readExceptions.ReadLine()) != null)
                        filteringReportExceptionsList.Add(strModule.ToLower());
                    readExceptions.Close();
                }

				// ExportFiltersConfig stays on its default store and is the destination.
				// ImportFiltersConfig is redirected to the imported XML file and is the source
				// handed to ImportFilter.
				CRMIMODULELib.FiltersConfig ExportFiltersConfig = new CRMIMODULELib.FiltersConfigClass();
				CRMIMODULELib.FiltersConfig ImportFiltersConfig = new CRMIMODULELib.FiltersConfigClass();
				ImportFiltersConfig.UseAlternateStorage(strXMLFile);
				// MoveToFilter sets these to 1 when the named filter is present in the
				// destination. The code treats only 1 as present and keeps probing while it sees
				// it.
				int nFilterExists = 0;
				int nRenamedExists = 0;
				// bIsSet and nActionPerformed are declared outside the loop. Once bIsSet is true
				// no further prompt appears, and the same action is applied to every later
				// duplicate. In silent mode both are forced on each duplicate, so an existing
				// report is kept.
				bool bIsSet = false;
				string strNewFilterName = "";
				ActionType nActionPerformed = ActionType.KeepExisting;
				for (int i = 0; i < parentNodeFilteringReports.Nodes.Count; i++)
				{

					if (parentNodeFilteringReports.Nodes[i].Nodes.Count == 0) 
					{
						TreeNode current = parentNodeFilteringReports.Nodes[i];
						// filterCategories is reset for each filter so ImportFilter starts from an
						// empty list every time.
						filterCategories.Clear();
						if (current.Checked && !filteringReportExceptionsList.Contains(current.Text.ToLower())) 
						{
							string strDisplayFilter = current.Text;
							// CheckFilter's result is written back into the node, so the tree
							// shows the converted name afterwards. The destination lookup, the
							// prompt text and the stored name all use the converted name.
							current.Text = CheckFilter(ExportFiltersConfig, current.Text);
							ExportFiltersConfig.MoveToFilter(current.Text, out nFilterExists);

							if (nFilterExists == 1) // filter name already exists in DB
							{
								if (bSilent)
								{
									bIsSet = true;
									nActionPerformed = ActionType.KeepExisting;
								}

								if (!bIsSet)
									nActionPerformed = ShowConfirmation(this, string.Format(Properties.Resources.AlreadyExistsFilteringReport, g_strBrandingShortName) + current.Text + ".", Properties.Resources.Override, false, true, out bIsSet);

								// AddNew overwrites: the existing destination filter is removed
								// first, so ImportFilter writes it again under the same name.
								if (nActionPerformed == ActionType.AddNew)
								{
									ExportFiltersConfig.RemoveFilter(current.Text);
									ImportFilter(ImportFiltersConfig, ExportFiltersConfig, strDisplayFilter, current.Text, ref filterCategories);
								}

								// otherwise the option is to keep the existing Reporting Configuration, so nothing will be done, the original Reporting Configuration from DB will be maintained
								else if (nActionPerformed != ActionType.KeepExisting)
								{
									// so this means the Filtering Report will be imported with another name, because rename option was selected
									if (nActionPerformed == ActionType.Rename)
									{
										// Probes for the first free numbered name, starting at 1.
										// With Report and Report (1) present and Report (2)
										// absent, the loop stops at countRename 2 and the filter
										// is imported as Report (2). The loop ends only when
										// MoveToFilter reports something other than 1.
										nRenamedExists = 0;
										int countRename = 1;
										ExportFiltersConfig.MoveToFilter(current.Text + " (" + countRename + ")", out nRenamedExists);

										while (nRenamedExists == 1)
										{
											countRename++;
											ExportFiltersConfig.MoveToFilter(current.Text + " (" + countRename + ")", out nRenamedExists);
										}
										if (nRenamedExists == 0)
											strNewFilterName = current.Text + " (" + countRename + ")";
										else
											strNewFilterName = current.Text + " (" + countRename + ")";

										// strDisplayFilter still holds the name as read from the
										// tree, which is how the filter is found in the imported
										// file; strNewFilterName is the name it is stored under.
										ImportFilter(ImportFiltersConfig, ExportFiltersConfig, strDisplayFilter, strNewFilterName, ref filterCategories);
									}
								}
							}
							else
								ImportFilter(ImportFiltersConfig, ExportFiltersConfig, strDisplayFilter, current.Text, ref filterCategories);
						}
					}
					else
					{
						// Each direct child of a group goes through the same steps as a top-level
						// report. The children share bIsSet and nActionPerformed with every other
						// node, so a choice that set bIsSet in one group also holds for later
						// groups and top-level reports.
						for (int j = 0; j < parentNodeFilteringReports.Nodes[i].Nodes.Count; j++)
						{
							TreeNode current = parentNodeFilteringReports.Nodes[i].Nodes[j];
							// The name is converted only after the exception list is checked, so
							// the exception list is matched against the name as shown.
							filterCategories.Clear();
							if (current.Checked && !filteringReportExceptionsList.Contains(current.Text.ToLower())) 
							{
								string strDisplayFilter = current.Text;
								current.Text = CheckFilter(ExportFiltersConfig, current.Text);
								ExportFiltersConfig.MoveToFilter(current.Text, out nFilterExists);

								if (nFilterExists == 1) // filter name already exists in DB
								{
									if (bSilent)
									{
										bIsSet = true;
										nActionPerformed = ActionType.KeepExisting;
									}

									if (!bIsSet)
										nActionPerformed = ShowConfirmation(this, string.Format(Properties.Resources.AlreadyExistsFilteringReport, g_strBrandingShortName) + current.Text + ".", Properties.Resources.Override, false, true, out bIsSet);

									if (nActionPerformed == ActionType.AddNew)
									{
										ExportFiltersConfig.RemoveFilter(current.Text);
										ImportFilter(ImportFiltersConfig, ExportFiltersConfig, strDisplayFilter, current.Text, ref filterCategories);
									}

									// otherwise the option is to keep the existing profile, so nothing will be done, the original profile from DB will be maintained
									else if (nActionPerformed != ActionType.KeepExisting)
									{
										// so this means the profile will be imported with another name, because rename option was selected
										if (nActionPerformed == ActionType.Rename)
										{
											// Same numbered-suffix probe as for top-level reports,
											// run against the destination store.
											nRenamedExists = 0;
											int countRename = 1;
											ExportFiltersConfig.MoveToFilter(current.Text + " (" + countRename + ")", out nRenamedExists);

											while (nRenamedExists == 1)
											{
												countRename++;
												ExportFiltersConfig.MoveToFilter(current.Text + " (" + countRename + ")", out nRenamedExists);
											}
											if (nRenamedExists == 0)
												strNewFilterName = current.Text + " (" + countRename + ")";
											else
												strNewFilterName = current.Text + " (" + countRename + ")";

											ImportFilter(ImportFiltersConfig, ExportFiltersConfig, strDisplayFilter, strNewFilterName, ref filterCategories);
										}
									}
								}
								else
									ImportFilter(ImportFiltersConfig, ExportFiltersConfig, strDisplayFilter, current.Text, ref filterCategories);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Any exception ends the whole import, and the remaining nodes are not visited.
				NorveRio.LANDETROLog.LogError("ImportFilteringReports>>" + exc.Message);
				return false;
			}
			NorveRio.LANDETROLog.LogInfo("ImportFilteringReports<<");
			return true;
		}

		/// <summary>
		/// Old names are kept lowercase because the input is lowercased and trimmed before it is
		/// compared with them. Inner spacing must match exactly, since Trim removes only leading
		/// and trailing whitespace.
		/// </summary>
		private const string strOldDefaultProfile = "default";
		private const string strNewFullScanProfile = "Full Scan";
		private const string strOldCGIProfile = "cgi scanning";
		private const string strNewWebServerProfile = "Only Web";
		private const string strOldSlowNetworksProfile = "slow networks";
		private const string strNewSlowNetworksProfile = "Full Scan (Slow Networks)";
		private const string strOldPMRemovableMediaDevicesProtectionProfile = "removable media protection";
		private const string strNewPMRemovableMediaDevicesProtectionProfile = "Protection from Portable Storage";
		private const string strOldPMApplicationsProtectionProfile = "applications";
		private const string strNewPMApplicationsProtectionProfile = "Software Audit";
		private const string strOldFullTCPUDPPortScanProfile = "full tcp & udp port scan";
		private const string strNewFullTCPUDPPortScanProfile = "Full TCP & UDP Scan";
		private const string strOldPMUSBDevicesProtectionProfile = "usb devices";
		private const string strNewPMUSBDevicesProtectionProfile = "Hardware Audit";
		private const string strOldFullVulnerabilityAssessmentProfile = "vulnerabilities";
		private const string strNewFullVulnerabilityAssessmentProfile = "Full Vulnerability Assessment";
		private const string strOldFullVulnerabilityAssessmentPatchesProfile = "vulnerabilities  and patches";
		
		/// <summary>
		/// Maps a legacy scanning-profile name to its current name, comparing case-insensitively
		/// after trimming; for example " Default " becomes Full Scan. Both the vulnerabilities name
		/// and the vulnerabilities-and-patches name map to Full Vulnerability Assessment. An
		/// unmatched name is returned exactly as passed in, with its original case and spacing. The
		/// argument must not be null, since ToLower is called on it.
		/// </summary>
		private string ConvertScanningProfileName(string strOldProfileName)
		{
			if (strOldProfileName.ToLower().Trim() == strOldDefaultProfile)
				return strNewFullScanProfile ;
			if (strOldProfileName.ToLower().Trim() == strOldCGIProfile)
				return strNewWebServerProfile;
			if (strOldProfileName.ToLower().Trim() == strOldSlowNetworksProfile)
				return strNewSlowNetworksProfile ;
			if (strOldProfileName.ToLower().Trim() == strOldPMRemovableMediaDevicesProtectionProfile)
				return strNewPMRemovableMediaDevicesProtectionProfile;
			if (strOldProfileName.ToLower().Trim() == strOldPMApplicationsProtectionProfile)
				return strNewPMApplicationsProtectionProfile;
			if (strOldProfileName.ToLower().Trim() == strOldFullTCPUDPPortScanProfile)
				return strNewFullTCPUDPPortScanProfile ;
			if (strOldProfileName.ToLower().Trim() == strOldPMUSBDevicesProtectionProfile)
				return strNewPMUSBDevicesProtectionProfile ;
			if (strOldProfileName.ToLower().Trim() == strOldFullVulnerabilityAssessmentProfile)
				return strNewFullVulnerabilityAssessmentProfile ;
			if (strOldProfileName.ToLower().Trim() == strOldFullVulnerabilityAssessmentPatchesProfile)
				return strNewFullVulnerabilityAssessmentProfile;

			return strOldProfileName;
		}
		//---------------
		#endregion

		#region Import Schedule Scan Profile
		private bool ImportScheduleScanOptions(string strXMLFile)
		{
			try
			{	
				// options stays on the default store and receives the values. newOptions is
				// redirected to the imported file and is only read. Just these four properties are
				// copied; every other schedule-scan setting keeps its current value.
				CRMIMODULELib.ScheduleScanConfig options = new CRMIMODULELib.ScheduleScanConfigClass();
				CRMIMODULELib.ScheduleScanConfig newOptions = new CRMIMODULELib.ScheduleScanConfigClass();
				{
					newOptions.UseAlternateStorage(strXMLFile);

					options.SetProperty("SaveToXml", newOptions.GetProperty("SaveToXml"));
					options.SetProperty("SaveToHtml", newOptions.GetProperty("SaveToHtml"));
					options.SetProperty("SendFullScanResults", newOptions.GetProperty("SendFullScanResults"));
					options.SetProperty("SendResultsComparison", newOptions.GetProperty("SendResultsComparison"));
					options.SaveUpdates();

				}
			}
			catch (Exception exc)
			{
				NorveRio.LANDETROLog.LogError("ImportScheduleScanOptions>>" + exc.Message);
				return false;
			}
			return true;
		}
		#endregion

        #region Import Patch AutoDownload Settings
        private bool ImportPatchAutoDownloadSettings(string strXMLPath, int task, bool bSilent)
        {
            try
            {
                // task selects the source format. With 0 the file is an XML-serialized
                // PatchAutoDownloadSettings; with 1 it is a config store that
                // PatchAutodownloadConfig can open directly. Any other value imports nothing and
                // still returns true. Both paths copy the same ten options into the default store
                // between InitUpdate and SaveUpdate.
                if (task == 0)
                {
					CRMIMODULELib.PatchAutodownloadConfig pAutoConfig = new CRMIMODULELib.PatchAutodownloadConfigClass();
					{

                        PatchAutoDownloadSettings pAutodownloadSettings = new PatchAutoDownloadSettings();
                        XmlSerializer patchAutoDownloadSerial = new XmlSerializer(typeof(PatchAutoDownloadSettings));
                        // A file that cannot be opened or deserialized throws here, and the catch
                        // turns that into a false result.
                        FileStream fsSoftaudit = new FileStream(strXMLPath, System.IO.FileMode.Open);
                        pAutodownloadSettings = patchAutoDownloadSerial.Deserialize(fsSoftaudit) as PatchAutoDownloadSettings;
                        // Every option assignment sits between InitUpdate and SaveUpdate. This
                        // file uses the same bracket wherever it writes PatchAutodownloadConfig.
                        pAutoConfig.InitUpdate();
                        pAutoConfig.Option_EnablePatchAutodownload = pAutodownloadSettings.EnablePatchAutodownload;
                        pAutoConfig.Option_PatchesToDownload = pAutodownloadSettings.PatchesToDownload;
                        pAutoConfig.Option_PatchRepository = pAutodownloadSettings.PatchRepository;
                        pAutoConfig.Option_Threads = pAutodownloadSettings.Threads;
                        pAutoConfig.Option_UseWsusFiles = pAutodownloadSettings.UseWsusFiles;
                        pAutoConfig.Option_WsusContentPath = pAutodownloadSettings.WsusContentPath;
                        pAutoConfig.Option_Timeframe = pAutodownloadSettings.Timeframe;
                        pAutoConfig.Option_DowloadedPatchesInQueue = pAutodownloadSettings.DowloadedPatchesInQueue;
                        pAutoConfig.Option_QueueModified = pAutodownloadSettings.QueueModified;
                        pAutoConfig.Option_pmFileVersions = pAutodownloadSettings.pmFileVersions;
                        pAutoConfig.SaveUpdate();

                        fsSoftaudit.Close();

                    }

                }
                else if (task == 1)
                {
					CRMIMODULELib.PatchAutodownloadConfig oldOptions = new CRMIMODULELib.PatchAutodownloadConfigClass();
					CRMIMODULELib.PatchAutodownloadConfig newOptions = new CRMIMODULELib.PatchAutodownloadConfigClass();
                    {

                        // oldOptions reads from the imported store, and newOptions writes to the
                        // default store.
                        oldOptions.UseAlternateStorage(strXMLPath);

                        newOptions.InitUpdate();
                        newOptions.Option_EnablePatchAutodownload = oldOptions.Option_EnablePatchAutodownload;
                        newOptions.Option_PatchesToDownload = oldOptions.Option_PatchesToDownload;
                        newOptions.Option_PatchRepository = oldOptions.Option_PatchRepository;
                        newOptions.Option_Threads = oldOptions.Option_Threads;
                        newOptions.Option_UseWsusFiles = oldOptions.Option_UseWsusFiles;
                        newOptions.Option_WsusContentPath = oldOptions.Option_WsusContentPath;
                        newOptions.Option_Timeframe = oldOptions.Option_Timeframe;
                        newOptions.Option_DowloadedPatchesInQueue = oldOptions.Option_DowloadedPatchesInQueue;
                        newOptions.Option_QueueModified = oldOptions.Option_QueueModified;
                        newOptions.Option_pmFileVersions = oldOptions.Option_pmFileVersions;
                        newOptions.SaveUpdate();

                    }

                }
            }
            catch (Exception exc)
            {
                NorveRio.LANDETROLog.LogInfo("ExportPatchAutoDownloadSettings>>" + exc.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region Import Patch Repository
        /// <summary>
        /// Returns true when strPath should be used where it is instead of being moved next to the
        /// program. That is the case for any path containing a double backslash, and for a path
        /// whose drive prefix does not occur in the executable's folder. For example, D:\Patches
        /// gives strDrive D:\, so with the program under C:\ the result is true, while C:\Patches
        /// gives false. A path without :\ leaves strDrive empty, and since every string contains
        /// the empty string, the result is false. The drive match is case-sensitive.
        /// </summary>
        private bool CheckOtherDriverComputer(string strPath)
        {
            if (strPath.Contains(@"\\"))
                return true;

            string strDrive = "";
            if (strPath.Contains(@":\"))
                strDrive = strPath.Remove(strPath.IndexOf(@":\") + 2);
            if (!Path.GetDirectoryName(Application.ExecutablePath).Contains(strDrive))
                return true;

            return false;
        }
        /// <summary>
        /// Moves, rather than copies, every file and subdirectory directly under Src into Dst,
        /// creating Dst when needed. Subdirectories move whole, and Src ends up empty when every
        /// move succeeds. File.Move and Directory.Move throw if Dst already holds an entry of the
        /// same name, and Directory.Move cannot cross volumes.
        /// </summary>
        private void copyDirectory(string Src, string Dst)
        {
            // Appending the separator makes Dst plus a file name form a child path. Dst must not
            // be empty, because its last character is read.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;

            if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);

            String[] Files = Directory.GetFileSystemEntries(Src);

            foreach (string Element in Files)
            {

                if (Directory.Exists(Element))
                {
                    Directory.Move(Element, Dst + Path.GetFileName(Element));
                }
                else
                    File.Move(Element, Dst + Path.GetFileName(Element));
            }
        }
        private bool ImportPatchRepository(string strPath)
        {
            // strPatchRepositoryConcrete is where a same-drive repository ends up. It is the
            // currently configured concrete path, or StartupPath\Repository when none is set.
            string strPatchRepository = "";
            string strPatchRepositoryConcrete = "";
			CRMIMODULELib.PatchAutodownloadConfig patchOptions = new CRMIMODULELib.PatchAutodownloadConfigClass();
			{
				strPatchRepositoryConcrete = patchOptions.Option_PatchRepositoryConcrete;
            }
            if (strPatchRepositoryConcrete == null || strPatchRepositoryConcrete == "")
                strPatchRepositoryConcrete = Application.StartupPath + @"\Repository";

            try
            {
                // The source repository path comes from the imported .mdb config first.
                // patch_repository.txt is used when the .mdb gives no path or is absent.
                if (File.Exists(strPath + @"\toolcfg_patchautodownload.mdb"))
                {
					CRMIMODULELib.PatchAutodownloadConfig importPatchAutodownload = new CRMIMODULELib.PatchAutodownloadConfigClass();
					{
						importPatchAutodownload.UseAlternateStorage(strPath + @"\toolcfg_patchautodownload.mdb");

                        strPatchRepository = importPatchAutodownload.Option_PatchRepositoryConcrete;

                        if ((strPatchRepository == null || strPatchRepository == "") && File.Exists(strPath + @"\patch_repository.txt"))
                        {
                            StreamReader patchRepositoryFile = new StreamReader(strPath + @"\patch_repository.txt");
                            strPatchRepository = patchRepositoryFile.ReadToEnd(); ;
                            patchRepositoryFile.Close();
                        }
                    }

                }
                else if (File.Exists(strPath + @"\patch_repository.txt"))
                {
                    StreamReader patchRepositoryFile = new StreamReader(strPath + @"\patch_repository.txt");
                    strPatchRepository = patchRepositoryFile.ReadToEnd(); ;
                    patchRepositoryFile.Close();
                }

                // Trim removes the whitespace and line breaks that ReadToEnd keeps from the text
                // file. The repository is used only if it exists and holds at least one file or
                // folder; a missing or empty folder leaves the settings unchanged.
                if (strPatchRepository != null && strPatchRepository != "")
                {
                    strPatchRepository = strPatchRepository.Trim();
                    if (Directory.Exists(strPatchRepository) && (Directory.GetFiles(strPatchRepository).Length > 0 || Directory.GetDirectories(strPatchRepository).Length > 0))
                    {
                        // A UNC or other-drive repository is referenced where it is. A same-drive
                        // repository is moved into the concrete path, and the setting points
                        // there. The setting is saved before copyDirectory runs, so if the move
                        // throws, the setting has already changed.
                        if (CheckOtherDriverComputer(strPatchRepository))
                        {
							CRMIMODULELib.PatchAutodownloadConfig patchOptionsConfig = new CRMIMODULELib.PatchAutodownloadConfigClass();
							{
								patchOptionsConfig.InitUpdate();
								patchOptionsConfig.Option_PatchRepository = strPatchRepository;
								patchOptionsConfig.SaveUpdate();
                            }
                        }
                        else
                        {
							CRMIMODULELib.PatchAutodownloadConfig patchAutodownloadSettings = new CRMIMODULELib.PatchAutodownloadConfigClass();
							{
								patchAutodownloadSettings.InitUpdate();
								patchAutodownloadSettings.Option_PatchRepository = strPatchRepositoryConcrete;
								patchAutodownloadSettings.SaveUpdate();
                                copyDirectory(strPatchRepository, strPatchRepositoryConcrete);
                            }
                        }
                    }

                }
                else
                {

                    // When no repository path was recorded, the code looks for a Repository folder
                    // beside the import folder. For example, strPath C:\Export\Cfg gives
                    // C:\Export\Repository. If none is found, strPatchRepository stays empty or
                    // null, Directory.Exists returns false and nothing changes. On this path the
                    // contents are moved with no drive check.
                    string strSubDirPath = Path.GetDirectoryName(strPath);
                    if (strSubDirPath != "" && Directory.Exists(strSubDirPath + @"\Repository"))
                    {
                        strPatchRepository = strSubDirPath + @"\Repository";
                    }

                    if (Directory.Exists(strPatchRepository))
                    {
						CRMIMODULELib.PatchAutodownloadConfig patchAutodownloadSettings = new CRMIMODULELib.PatchAutodownloadConfigClass();
						{
							patchAutodownloadSettings.InitUpdate();
							patchAutodownloadSettings.Option_PatchRepository = strPatchRepositoryConcrete;
							patchAutodownloadSettings.SaveUpdate();
                            copyDirectory(strPatchRepository, strPatchRepositoryConcrete);

                        }
                    }

                }
            }
            catch (Exception exc)
            {
                NorveRio.LANDETROLog.LogInfo("ImportPatchRepository>>" + exc.Message);
                return false;
            }
            return true;
        }
        #endregion

		//-------------
		#region Import Computer Profiles
		private bool GetProfileUSPWFromXML(string strProfileName, ref string strUserName, ref string strPassword)
		{
			// Looks up the stored username and password for one computer profile in
			// LNSS_USPWStorage.xml in the temp folder. Only the first category named Computer
			// Profiles is searched, and the outer loop stops after it whether or not an item
			// matched. The match on OtherInformation is exact and case-sensitive. With no match,
			// the ref arguments keep their incoming values and the method still returns true.
			// False means the file could not be opened or parsed.
			NorveRio.LANDETROLog.LogInfo("GetProfileUSPWFromXML>>");
			try
			{
				string strTemp = GetTempFolderPath() + "Languard_Temp";
				UserPasswordStorage uspwStorage = new UserPasswordStorage();
				UserPasswordStorageCategory uspwStorageCategory = new UserPasswordStorageCategory();
				XmlSerializer uspwStorageSerial = new XmlSerializer(typeof(UserPasswordStorage));
				FileStream uspwStorageFS = new FileStream(strTemp + @"\LNSS_USPWStorage.xml", FileMode.Open);
				uspwStorage = uspwStorageSerial.Deserialize(uspwStorageFS) as UserPasswordStorage;

				for (int i = 0; i < uspwStorage.Items.Count; i++)
				{
					if (uspwStorage.Items[i].Category == "Computer Profiles")
					{
						for (int j = 0; j < uspwStorage.Items[i].Items.Count; j++)
						{
							if (uspwStorage.Items[i].Items[j].OtherInformation == strProfileName)
							{
								strUserName = uspwStorage.Items[i].Items[j].UserName;
								strPassword = uspwStorage.Items[i].Items[j].Password;
								break;
							}
						}
						break;
					}
				}
				uspwStorageFS.Close();
			}
			catch (Exception exc)
			{
				NorveRio.LANDETROLog.LogInfo("GetProfileUSPWFromXML>>" + exc.Message);
				return false;
			}
			NorveRio.LANDETROLog.LogInfo("GetProfileUSPWFromXML<<");
			return true;
		}

		private bool ImportComputerProfiles(string strXMLPath, string strDtaFile, int task, bool bSilent)
		{
			// Copies each checked computer profile from the exported profile file into the default
			// profile store, skipping names in computer_profiles_exceptions_im.txt. Only the logon
			// type, username, enabled flag and password are carried over. Changes are written by
			// the two SaveUpdates calls after the loop, so an exception before them skips both.
			NorveRio.LANDETROLog.LogInfo("ImportComputerProfiles>>");
			try
			{
				if (!File.Exists(strXMLPath))
				{
					NorveRio.LANDETROLog.LogInfo("ImportComputerProfiles file not found:" + strXMLPath);
					return false;
				}

				List<string> cProfilesExceptionsList = new List<string>();
				string exceptionImpFilePath = Application.StartupPath + @"\Data\Exceptions\computer_profiles_exceptions_im.txt";
				if (File.Exists(exceptionImpFilePath))
				{
					StreamReader readExceptions = File.OpenText(exceptionImpFilePath);
					string strModule = null;
					while ((strModule = readExceptions.ReadLine()) != null)
						cProfilesExceptionsList.Add(strModule.ToLower());
					readExceptions.Close();
				}

				// exportCPFile is the destination on the default store, and importCPFile reads the
				// exported file.
				CRMIMODULELib.ComputerProfileConfig exportCPFile = new CRMIMODULELib.ComputerProfileConfigClass();
				CRMIMODULELib.ComputerProfileConfig importCPFile = new CRMIMODULELib.ComputerProfileConfigClass();
				{
					// Use the settings from the exported file
					importCPFile.UseAlternativeStorage(strXMLPath);

					// Passwords are kept in separate stores and looked up by reference strings.
					// exportDtaFile reads the exported .dat file, and importDtaFile is the default
					// store that receives them. Both are opened with DtaStorageKey.
					CRMIMODULELib.PasswordStorageConfig exportDtaFile = new CRMIMODULELib.PasswordStorageConfigClass();
					CRMIMODULELib.PasswordStorageConfig importDtaFile = new CRMIMODULELib.PasswordStorageConfigClass();
					{
						// Use the setting from the .dat file other than the one from registry, since the .dat file is changed at export
						exportDtaFile.UseAlternateStorage(strDtaFile, DtaStorageKey);
						exportDtaFile.Connect(DtaStorageKey);

						importDtaFile.Connect(DtaStorageKey);

						int nItemID = 0;
						int nItem = 0;
						bool bIsEverythingSet = false;
						string strRenameComputerProfile = "";
						ActionType nActionPerformed = ActionType.KeepExisting;
						string strFirst = "";
						int i = 0;
						for (; i < parentNodeComputerProfiles.Nodes.Count; i++)
						{
							TreeNode current = parentNodeComputerProfiles.Nodes[i];
							if (current.Checked) 
							{
								exportCPFile.GetFirst(out strFirst);
								exportCPFile.MoveToComputerProfile(current.Text, out nItemID);
								// An nItemID of 1 means the profile already exists in the
								// destination. The exception check appears both here and in the
								// else-if below, so an excluded name is skipped whether or not it
								// exists.
								if ((nItemID == 1) && (!cProfilesExceptionsList.Contains(current.Text.ToLower())))
								{
									if (bSilent)
									{
										bIsEverythingSet = true;
										nActionPerformed = ActionType.KeepExisting;
									}

									if (!bIsEverythingSet)
										nActionPerformed = ShowConfirmation(this, string.Format(Properties.Resources.AlreadyExistsComputerProfile, g_strBrandingShortName) +  current.Text + ".", Properties.Resources.Override, false, false, out bIsEverythingSet);

									if (nActionPerformed == ActionType.AddNew)
									{
										// Overwrite: the destination profile is deleted and
										// recreated before the four values are copied in.
										exportCPFile.RemoveComputer(current.Text);
										exportCPFile.AddComputer(current.Text);

										string strLogonType = "";
										importCPFile.GetComputerValue(current.Text, "Logon", "type", out strLogonType);
										exportCPFile.SetComputerValue(current.Text, "Logon", "type", strLogonType);

										string strValue = "";
										importCPFile.GetComputerValue(current.Text, "Logon", "Username", out strValue);
										exportCPFile.SetComputerValue(current.Text, "Logon", "Username", strValue);

										string strEnabled = "";
										importCPFile.GetComputerValue(current.Text, "computer", "enabled", out strEnabled);
										exportCPFile.SetComputerValue(current.Text, "computer", "enabled", strEnabled);

										// The profile holds a password reference, not the
										// password. The old reference is resolved through the
										// exported .dat store, the resulting value is added to the
										// default store, and the new reference that store returns
										// is written into the profile.
										string strOldPassGuid = "";
										importCPFile.GetComputerValue(current.Text, "Logon", "Password", out strOldPassGuid);
										string strOldPassword = "";
										exportDtaFile.Get(strOldPassGuid, out strOldPassword);

										string strNewPassGuid = "";
										importDtaFile.Add(strOldPassword, out strNewPassGuid);

										exportCPFile.SetComputerValue(current.Text, "Logon", "Password", strNewPassGuid);
									}
								// otherwise the option is to keep the existing profile, so nothing will be done, the original profile from DB will be maintained
									else if (nActionPerformed != ActionType.KeepExisting)
									{
										// so this means the profile will be imported with another name, because rename option was selected
										if (nActionPerformed == ActionType.Rename)
										{
											// Probes " (1)", " (2)" and so on against the
											// destination until a name is free, as for filtering
											// reports. It then builds that profile from the values
											// stored under the original name in the imported file.
											nItem = 0;
											importCPFile.MoveToComputerProfile(current.Text, out nItem);

											int countRename = 1;
											exportCPFile.MoveToComputerProfile(current.Text + " (" + countRename + ")", out nItem);

											while (nItem == 1)
											{
												countRename++;
												exportCPFile.MoveToComputerProfile(current.Text + " (" + countRename + ")", out nItem);
											}
											if (nItem == 0)
												strRenameComputerProfile = current.Text + " (" + countRename + ")";
											else
												strRenameComputerProfile = current.Text + " (" + countRename + ")";

											// Add the account
											exportCPFile.AddComputer(strRenameComputerProfile);

											string strLogonType = "";
											importCPFile.GetComputerValue(current.Text, "Logon", "type", out strLogonType);
											exportCPFile.SetComputerValue(strRenameComputerProfile, "Logon", "type", strLogonType);

											string strEnabled = "";
											importCPFile.GetComputerValue(current.Text, "computer", "enabled", out strEnabled);
											exportCPFile.SetComputerValue(strRenameComputerProfile, "computer", "enabled", strEnabled);

											string strValue = "";
											importCPFile.GetComputerValue(current.Text, "Logon", "Username", out strValue);
											exportCPFile.SetComputerValue(strRenameComputerProfile, "Logon", "Username", strValue);

											string strOldPassGuid = "";
											importCPFile.GetComputerValue(current.Text, "Logon", "Password", out strOldPassGuid);

											string strOldPassword = "";
											exportDtaFile.Get(strOldPassGuid, out strOldPassword);

											string strNewPassGuid = "";
											importDtaFile.Add(strOldPassword, out strNewPassGuid);

											exportCPFile.SetComputerValue(strRenameComputerProfile, "Logon", "Password", strNewPassGuid);

										}
									}
								}
								else if (!cProfilesExceptionsList.Contains(current.Text.ToLower()))
								{
									// The profile is not yet in the destination, so it is added
									// and filled in the same way as an overwrite, with a freshly
									// re-added password reference.
									exportCPFile.AddComputer(current.Text);

									string strLogonType = "";
									importCPFile.GetComputerValue(current.Text, "Logon", "type", out strLogonType);
									exportCPFile.SetComputerValue(current.Text, "Logon", "type", strLogonType);

									string strEnabled = "";
									importCPFile.GetComputerValue(current.Text, "computer", "enabled", out strEnabled);
									exportCPFile.SetComputerValue(current.Text, "computer", "enabled", strEnabled);

									string strValue = "";
									importCPFile.GetComputerValue(current.Text, "Logon", "Username", out strValue);
									exportCPFile.SetComputerValue(current.Text, "Logon", "Username", strValue);

									string strOldPassGuid = "";
									importCPFile.GetComputerValue(current.Text, "Logon", "Password", out strOldPassGuid);

									string strOldPassword = "";
									exportDtaFile.Get(strOldPassGuid, out strOldPassword);

									string strNewPassGuid = "";
									importDtaFile.Add(strOldPassword, out strNewPassGuid);

									exportCPFile.SetComputerValue(current.Text, "Logon", "Password", strNewPassGuid);

								}
							}
						}
						// Profiles and passwords are saved together once every node has been
						// processed. The password store is saved with the key it was connected
						// with.
						exportCPFile.SaveUpdates();
						importDtaFile.SaveUpdates(DtaStorageKey);
					}
				}
			}
			catch (Exception exc)
			{
				NorveRio.LANDETROLog.LogError("ImportComputerProfiles>>" + exc.Message);
				return false;
			}
			NorveRio.LANDETROLog.LogInfo("ImportComputerProfiles<<");
			return true;
		}
		#endregion
		//-------------

		#region Import Database Settings
		private void GetDatabaseMainSettings(string strXMLPath, string strDtaFile, ref int nType, ref string strPath, ref string strUserName, ref string strPassword, ref int nSqlWinAuth)
		{
			// Fills the ref arguments with database settings read from the exported file. An nType
			// of 1 puts the SQL server name in strPath; any other type puts the MDB path there.
			// The username and password are resolved in two steps: reference strings come from
			// LNSS_USPWStorage.xml in the temp folder, and the exported .dat store turns them into
			// values. Nothing is caught here, so failures reach the caller.
			CRMIMODULELib.DbConfig dbCfg = new CRMIMODULELib.DbConfigClass();
			{
				UserPasswordStorageItem nStorage = new UserPasswordStorageItem();

				// retrieving the current settings from the exported file
				string strUsernameRef = "";
				string strPasswordRef = "";
				dbCfg.UseAlternateStorage(strXMLPath);

				nType = dbCfg.DataBaseType;
				if (nType == 1)
					strPath = dbCfg.SqlServer;
				else
					strPath = dbCfg.MdbPath;
				nSqlWinAuth =dbCfg.SqlWinAuth;

				XmlSerializer uspwStorageSerial = new XmlSerializer(typeof(UserPasswordStorage));
				string strTemp = CreateTempFolder("Languard_Temp");

				System.IO.FileStream uspwStorageFS;
                if (File.Exists(strTemp + @"\LNSS_USPWStorage.xml"))
				{
					uspwStorageFS = new FileStream(strTemp + @"\LNSS_USPWStorage.xml", System.IO.FileMode.Open);
					// With XmlResolver set to null, the reader does not fetch external resources,
					// such as a DTD, that the file refers to.
					XmlTextReader reader = new XmlTextReader(uspwStorageFS);
					reader.XmlResolver = null;
					UserPasswordStorage uspwStorageFile = (UserPasswordStorage)uspwStorageSerial.Deserialize(reader);

					// Every category is scanned, so if several are named Database, the last one
					// wins, and only its first item is read. A Database category with no items
					// throws.
					for (int i = 0; i < uspwStorageFile.Items.Count; i++)
					{
						if (uspwStorageFile.Items[i].Category == "Database")
						{
							strUsernameRef = uspwStorageFile.Items[i].Items[0].UserName;
							strPasswordRef = uspwStorageFile.Items[i].Items[0].Password;
						}
					}
					uspwStorageFS.Close();
				}
				else
				{
					// Without the temp storage file, these fixed reference strings are looked up
					// in the .dat store instead.
					strUsernameRef = "EA330DF3-6CBD-458e-9219-A785DBC38577";
					strPasswordRef = "4F60EBA5-9D1E-43bf-8A95-A27C2B094057";
				}

				CRMIMODULELib.PasswordStorageConfig dtaFileConfig = new CRMIMODULELib.PasswordStorageConfigClass();
				{
					// Use the setting from the .dat file other than the one from registry, since the .dat file is changed at export
					dtaFileConfig.UseAlternateStorage(strDtaFile, DtaStorageKey);
					dtaFileConfig.Connect(DtaStorageKey);

					// retrieving the current settings from the exported file
					dtaFileConfig.Get(strUsernameRef, out strUserName);
					dtaFileConfig.Get(strPasswordRef, out strPassword);
				}
			}
		}

		#endregion

	}
}
