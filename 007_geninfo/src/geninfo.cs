/*
 * Shows one page of the console's information area in an embedded web browser, with the content
 * chosen by the page's ID: a generated XML list of scan profiles, a fixed XML template from the
 * program's Data\Templates folder, or a URL read from the internal configuration. OnSelect marks
 * the page active and calls LoadFirstPage, which also sets which task links, menu items and help
 * links are visible. OnLeave clears that flag, so UpdateProfilesList and Refresh requests rebuild
 * the list only while the page is shown. Clicks inside the rendered page arrive as anchor
 * navigations, which webBrowser1_Navigating turns into profile changes, editor launches or
 * framework requests.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LandetroAppFramework;

using System.Xml;
using Utils;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using LsapiDotnet;
//Start Landetro Standards
using NorveRio;
using LandetroAppFramework.UI;
//End Landetro Standards

namespace geninfo
{
    /// <summary>
    /// Page control whose every behavior below branches on the inherited ID, so one class serves
    /// the profile, remediation and help pages.
    /// </summary>
    [PagePart]
	public class GenInfo : LandetroAppFramework.UI.PageControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Request ID that CallPatchADeployment sends; it is reached from the side link, the menu
        /// item and the page anchor ACTION_RMD_AutoDeploy.
        /// </summary>
        public static readonly string MID_PatchADeployment = "idRemediationDeployment";

        /// <summary>
        /// Request ID that CallPatchADownload sends, reached from the side link, the menu item and
        /// the anchor ACTION_RMD_AutoDwnl.
        /// </summary>
        public static readonly string MID_PatchADownload = "PatchAutodownloadUI";

        /// <summary>
        /// Request ID that CallAppManagement sends, reached from the side link, the menu item and
        /// the anchor ACTION_RMD_AppUinst.
        /// </summary>
        public static readonly string MID_AppManagement = "idAutoUninstallValidation";

        /// <summary>
        /// Renders the chosen XML or URL; its Navigating event is how links in the rendered page
        /// reach this class.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// Common tasks panel; LoadFirstPage removes it from navigationControl on each load and
        /// adds it back only for the profile and remediation pages.
        /// </summary>
        private LandetroAppFramework.UI.ActionsNavigationPanel actnavCommonTasks;
        /// <summary>
        /// The four task links and the four context menu items below come in pairs that call the
        /// same helper, and LoadFirstPage shows or hides both members of a pair together.
        /// </summary>
        private LandetroAppFramework.UI.ActionLinkLabel ctManageScanProfiles;
        private LandetroAppFramework.UI.ActionLinkLabel ctPatchADeployment;
        private LandetroAppFramework.UI.ActionLinkLabel ctAppManagement;
        private LandetroAppFramework.UI.ActionLinkLabel ctPatchADownload;
        /// <summary>
        /// Set as this control's ContextMenuStrip in InitializeComponent; its items stay hidden
        /// unless the page ID enables them.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem scanningProfilesManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem managePatchAutodeploymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageAutomaticApplicationsUninstallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureMSPatchAutodownloadToolStripMenuItem;
        /// <summary>
        /// Help panel; removed and re-added on each load, with only the help links for the current
        /// page made visible.
        /// </summary>
        private LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx navHelp;
        private LandetroAppFramework.UI.ActionLinkLabel helpScanningProfiles;
        private LandetroAppFramework.UI.ActionLinkLabel helpAutoDeployPatches;
        private LandetroAppFramework.UI.ActionLinkLabel helpAutoUninstallApplications;
        private LandetroAppFramework.UI.ActionLinkLabel helpFAQ;
		#region NamedPipeNotification
		//Define wrapper for CallNamedPipe() function
		[DllImport( "kernel32.dll", EntryPoint = "CallNamedPipe", SetLastError = true ) ]
		public static extern bool CallNamedPipe(string lpNamedPipeName, IntPtr lpInBuffer,
			int nInBufferSize,IntPtr lpOutBuffer, int nOutBufferSize,ref uint lpBytesRead,uint nTimeOut);
		//End of Define wrapper for CallNamedPipe() function
		#endregion
        /// <summary>
        /// The Constructor.
        /// </summary>
        public GenInfo()
        {
            // A failure while building the controls or starting the log is logged and swallowed,
            // so the constructor does not throw from here.
            try 
            {
                InitializeComponent();

                //To implement the logging 
                //---------------------------------------------
                LANDETROLog.InitializeLogging("GenInfo", "configtools");
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// A changed notification handler.
        /// </summary>
        /// <param name="senderId">A sender ID.</param>
        /// <param name="method">A method ID.</param>
        /// <param name="list">The list of parameters for the specified method.</param>
        /// <returns>An <b>object</b>.</returns>
        public override object OnRequest (string senderId, string method, params object[] list)
        {
            // Two request names cause a rebuild and any other method is ignored; the return value
            // is null in every case.
            try 
            {
                // UpdateProfilesList and Refresh act the same: only the three category pages,
                // which show generated lists, are rebuilt, and only while the page is active, so
                // hidden pages skip reading the profile store.
                if (method == "UpdateProfilesList")
                {
                    if (this.ID == "idScanProfiles_Complete" ||
                        this.ID == "idScanProfiles_Vulnerability" ||
                        this.ID == "idScanProfiles_NSAudit")
                    {
                        if (this.isActive)
                        {
                            ReloadProfilesPage();
                        }
                    }
                }

                if (method == "Refresh")
                {
                    if (this.ID == "idScanProfiles_Complete" ||
                        this.ID == "idScanProfiles_Vulnerability" ||
                        this.ID == "idScanProfiles_NSAudit")
                    {
                        if (this.isActive)
                        {
                            ReloadProfilesPage();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return null;
        }

        public override void OnSelect ()
        {
            try 
            {
                // Marks the page active for OnRequest; LoadFirstPage then rebuilds the content on
                // each selection, so a generated profile list is regenerated on every visit.
                this.isActive = true;
                LoadFirstPage();
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return;
        }

        public override void OnLeave ()
        {
            try 
            {
                // Cleared so that later UpdateProfilesList or Refresh requests leave this hidden
                // page alone.
                this.isActive = false;
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return;
        }

        /// <summary>
        /// Resets the side panels and links, then per page ID makes the relevant ones visible and
        /// picks what the browser opens.
        /// </summary>
        private void LoadFirstPage()
        {
            try 
            {
                String strXMLurl = "";
                // Both panels are removed here and re-added below only when wanted, and all links
                // and menu items are hidden, so every call starts from the same state whatever the
                // previous page showed.
                this.actnavCommonTasks.Visible = false;
                this.navigationControl.Controls.Remove(this.actnavCommonTasks);
                bool isRemediationCenterPage = false;
                this.navHelp.Visible = false;
                this.navigationControl.Controls.Remove(this.navHelp);
                this.ctManageScanProfiles.Visible = false;
                this.ctAppManagement.Visible = false;
                this.ctPatchADeployment.Visible = false;
                this.ctPatchADownload.Visible = false;
                this.scanningProfilesManagementToolStripMenuItem.Visible = false;
                this.manageAutomaticApplicationsUninstallToolStripMenuItem.Visible = false;
                this.managePatchAutodeploymentToolStripMenuItem.Visible = false;
                this.configureMSPatchAutodownloadToolStripMenuItem.Visible = false;
                this.helpScanningProfiles.Visible = false;
                this.helpAutoDeployPatches.Visible = false;
                this.helpAutoUninstallApplications.Visible = false;
                this.helpFAQ.Visible = false;
                // Each case sets strXMLurl to a file path or a URL. For example, ID
                // idRemediationApps shows only the application uninstall task link, its menu item
                // and help link, and opens template_remediationapps.xml from the program folder.
                switch(this.ID)
                {
                    // The three category pages differ only in the category passed to
                    // GenerateProfilesXML, which writes the list to disk and returns its path.
                    case "idScanProfiles_Complete":
                        this.helpScanningProfiles.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctManageScanProfiles.Visible = true;
                        this.scanningProfilesManagementToolStripMenuItem.Visible = true;
                        strXMLurl = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.COMPLETE_SCANS);
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;

                    case "idScanProfiles_Vulnerability":
                        this.helpScanningProfiles.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctManageScanProfiles.Visible = true;
                        this.scanningProfilesManagementToolStripMenuItem.Visible = true;
                        strXMLurl = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.VULNERABILITY_ASSESSMENT_SCANS);
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;

                    case "idScanProfiles_NSAudit":
                        this.helpScanningProfiles.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctManageScanProfiles.Visible = true;
                        this.scanningProfilesManagementToolStripMenuItem.Visible = true;
                        strXMLurl = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.NETWORK_SECURITY_AUDIT);
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;

                    // The profiles overview page opens a fixed template instead of a generated
                    // list, but still shows the profile editor link.
                    case "idScanProfiles":
                        this.helpScanningProfiles.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctManageScanProfiles.Visible = true;
                        this.scanningProfilesManagementToolStripMenuItem.Visible = true;
                        String szProfilesFullPath = "";
                        // The folder of the running program, with a trailing separator. For
                        // example, with C:\App\console.exe the template path becomes
                        // C:\App\Data\Templates\template_scanningprofiles.xml.
                        szProfilesFullPath = AppDomain.CurrentDomain.BaseDirectory;
                        szProfilesFullPath += "Data\\Templates\\template_scanningprofiles.xml";
                        strXMLurl = szProfilesFullPath;
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;
                    // The general remediation page shows all three remediation tasks; the two
                    // pages after it show subsets of them.
                    case "idRemediationGen":
                        String szRemediationFullPath = "";
                        this.helpAutoDeployPatches.Visible = true;
                        this.helpAutoUninstallApplications.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctPatchADeployment.Visible = true;
                        this.ctPatchADownload.Visible = true;
                        this.ctAppManagement.Visible = true;
                        this.manageAutomaticApplicationsUninstallToolStripMenuItem.Visible = true;
                        this.managePatchAutodeploymentToolStripMenuItem.Visible = true;
                        this.configureMSPatchAutodownloadToolStripMenuItem.Visible = true;
                        szRemediationFullPath = AppDomain.CurrentDomain.BaseDirectory;
                        szRemediationFullPath += "Data\\Templates\\template_remediationgen.xml";
                        strXMLurl = szRemediationFullPath;
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;
                    case "idRemediationApps":
                        String szRemediationAppsFullPath = "";
                        this.helpAutoUninstallApplications.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctAppManagement.Visible = true;
                        this.manageAutomaticApplicationsUninstallToolStripMenuItem.Visible = true;
                        szRemediationAppsFullPath = AppDomain.CurrentDomain.BaseDirectory;
                        szRemediationAppsFullPath += "Data\\Templates\\template_remediationapps.xml";
                        strXMLurl = szRemediationAppsFullPath;
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;
                    case "idRemediationMsUpdates":
                        this.helpAutoDeployPatches.Visible = true;
                        this.actnavCommonTasks.Visible = true;
                        this.ctPatchADeployment.Visible = true;
                        this.ctPatchADownload.Visible = true;
                        this.managePatchAutodeploymentToolStripMenuItem.Visible = true;
                        this.configureMSPatchAutodownloadToolStripMenuItem.Visible = true;
                        String szRemediationMsUpdatesFullPath = "";
                        szRemediationMsUpdatesFullPath = AppDomain.CurrentDomain.BaseDirectory;
                        szRemediationMsUpdatesFullPath += "Data\\Templates\\template_remediationmsupdates.xml";
                        strXMLurl = szRemediationMsUpdatesFullPath;
                        this.navigationControl.Controls.Add(this.actnavCommonTasks);
                        break;
                    // The help pages take their URL from the internal configuration by option
                    // name; the common tasks panel stays out, since it was removed above and is
                    // not re-added in these cases.
                    case "idXploreSupport":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig0 = new CRMIMODULELib.InternalConfigClass();
                        internalConfig0.GetUpdateOption("SupportCenterUrl", out strXMLurl);
                        break;
                    case "idXploreKB":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig1 = new CRMIMODULELib.InternalConfigClass();
                        internalConfig1.GetUpdateOption("KnowledgeBaseUrl", out strXMLurl);
                        break;
                    case "idXploreForums":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig2 = new CRMIMODULELib.InternalConfigClass();
                        internalConfig2.GetUpdateOption("LANguardForumsUrl", out strXMLurl);
                        break;
                    case "idXploreFeedback":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig3 = new CRMIMODULELib.InternalConfigClass();
                        internalConfig3.GetUpdateOption("SubmitFeedbackUrl", out strXMLurl);
                        break;
                    case "idXploreHome":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig = new CRMIMODULELib.InternalConfigClass();
                        internalConfig.GetUpdateOption("HomePageUrl", out strXMLurl);
                        break;
                    case "idXplorePurchase":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig4 = new CRMIMODULELib.InternalConfigClass();
                        internalConfig4.GetUpdateOption("HowToPurchaseUrl", out strXMLurl);
                        break;
                    case "idXploreOther":
                        this.helpFAQ.Visible = true;
                        CRMIMODULELib.InternalConfig internalConfig5 = new CRMIMODULELib.InternalConfigClass();
                        internalConfig5.GetUpdateOption("OtherLANDETROProductsUrl", out strXMLurl);
                        break;
                    // An unknown ID falls back to the complete scans list, but without the common
                    // tasks panel or any task link.
                    default:
                        strXMLurl = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.COMPLETE_SCANS);
                        break;
                }

                if (!isRemediationCenterPage)
                {
                    this.navHelp.Visible = true;
                    this.navigationControl.Controls.Add(this.navHelp);
                }
                // This navigation also passes through webBrowser1_Navigating; a plain file path
                // holds no '#', so that handler lets it load.
                this.webBrowser1.Navigate(strXMLurl);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Sends the profile name to the profile editor's pipe; the caller in
        /// webBrowser1_Navigating then also starts the editor process.
        /// </summary>
        private void EditProfile(String ProfileName)
        {
            try 
            {
                NotifyThroughNamedPipe(ProfileName);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Reads the profiles of one category from the profile store, groups them by category name
        /// into an XML document and saves it as generated_profiles.xml in Data\Templates under the
        /// program folder, returning that path. If anything throws before the path is built, the
        /// empty string is returned, which ReloadProfilesPage treats as nothing to show.
        /// </summary>
        private String GenerateProfilesXML(int Category)
        {
            String strXMLurl = "";
            try 
            {
                String szCurrentProfile = "";
                String szCategory = "";
                String szDescription = "";
                String szActiveProfile = "";
                // Localized strings used only to recognize category names when choosing each
                // category element's id attribute.
                LsapiDotnet.LoadStringsLsapi LStrings = new LsapiDotnet.LoadStringsLsapi();
                LStrings.Initialize("ScanProfilesUI");
                System.Xml.XmlNode profilesNode;
                System.Xml.XmlDocument doc = new XmlDocument();
                // The stylesheet instruction makes the browser render the saved file through
                // profiles.xsl, whose relative href resolves against the saved file's folder.
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-16\" ?>" + 
                            "<?xml-stylesheet type=\"text/xsl\" href=\"profiles.xsl\"?>" +
                            "<profiles/>");
                profilesNode = doc.SelectSingleNode("//profiles");
                CRMIMODULELib.ProfileConfig ProfilesEdit = new CRMIMODULELib.ProfileConfigClass();
                // The active profile name is read before filtering, and the category filter is set
                // before GetFirst starts the enumeration.
                ProfilesEdit.ConnectToSnapshot("");
                ProfilesEdit.GetActiveProfile(ref szActiveProfile);
                ProfilesEdit.FilterByCategory(Category);
                ProfilesEdit.GetFirst(ref szCurrentProfile);

                // The loop ends when GetFirst or GetNext leaves the name null; with no profile in
                // the category the saved document has an empty profiles element.
                while(szCurrentProfile != null)
                {
                    // Category and description are read for the profile the enumeration currently
                    // points at.
                    ProfilesEdit.GetProfileCategory(out szCategory);
                    ProfilesEdit.GetProfileDescription(out szDescription);
                    
                    // Each profile becomes a profile element with name, description and active
                    // children; each text node is created with placeholder text that is replaced
                    // at once.
                    System.Xml.XmlElement newProfile = doc.CreateElement("profile");

                    System.Xml.XmlElement newElem = doc.CreateElement("name");
                    System.Xml.XmlText  newText = doc.CreateTextNode("name");
                    newText.Value = szCurrentProfile;
                    newElem.AppendChild(newText);
                    newProfile.AppendChild(newElem);

                    newElem = doc.CreateElement("description");
                    newText = doc.CreateTextNode("description");
                    newText.Value = szDescription;
                    newElem.AppendChild(newText);
                    newProfile.AppendChild(newElem);

                    newElem = doc.CreateElement("active");
                    newText = doc.CreateTextNode("active");
                    // Culture-sensitive, case-sensitive comparison: only a profile whose name
                    // equals the active name gets 1, all others get 0.
                    if (0 == String.Compare(szActiveProfile, szCurrentProfile))
                    {
                        newText.Value = "1";
                    }
                    else
                    {
                        newText.Value = "0";
                    }
                    newElem.AppendChild(newText);
                    newProfile.AppendChild(newElem);

                    //Search category, if it doesn't exists creat it (otherwise append it)
                    System.Xml.XmlNode newCategory = profilesNode.SelectSingleNode("category[@name=\"" + szCategory + "\"]");
                    // The first profile of a category creates the element; later ones with the
                    // same category name are appended to it, so profiles stay grouped even if the
                    // enumeration interleaves categories.
                    if (newCategory == null)
                    {
                        System.Xml.XmlElement newCat = doc.CreateElement("category");
                        newCat.SetAttribute("name",szCategory);
                        // The id attribute is picked by comparing the category name, ignoring
                        // case, with two localized names; any other name, an empty one included,
                        // gets CompleteScansCategory.
                        if (0 == String.Compare(szCategory, LStrings.LoadStringFromLSAPI("IDS_ProfileCat_VulnerabilitiesScanning"),true))
                        {
                            newCat.SetAttribute("id","VulnerabilityScanningCategory");
                        }
                        else if (0 == String.Compare(szCategory, LStrings.LoadStringFromLSAPI("IDS_ProfileCat_SystemInformationRetrieval"),true))
                        {
                            newCat.SetAttribute("id","NetworkAndSoftwareAuditCategory");
                        } 
                        else 
                        {
                            newCat.SetAttribute("id","CompleteScansCategory");
                        }
                        newCat.AppendChild(newProfile);
                        profilesNode.AppendChild(newCat);
                    }
                    else
                    {
                        newCategory.AppendChild(newProfile);
                    }
                    ProfilesEdit.GetNext(ref szCurrentProfile);
                }
                // BaseDirectory ends with a separator, so the relative part is appended directly;
                // every call overwrites the same file.
                strXMLurl = AppDomain.CurrentDomain.BaseDirectory;
                strXMLurl += "Data\\Templates\\generated_profiles.xml";
                // Saving to a path uses the encoding named in the declaration, so the file is
                // written as UTF-16.
                doc.Save(strXMLurl);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return strXMLurl;
        }

        /// <summary>
        /// Sends one buffer holding a profile name in UTF-16 to the profile editor's named pipe and
        /// waits briefly for a reply buffer of the same layout.
        /// </summary>
        private bool NotifyThroughNamedPipe(String ProfileName)
        {
            bool retVal = false;
            try 
            {
                // Declared without new and filled field by field, so this is a value type; both
                // buffers carry a 512-byte name array filled below.
                TProfilePipeBuffer mInProfileData;
                TProfilePipeBuffer mOutProfileData;
                IntPtr inPipeData;
                IntPtr outPipeData;
                uint uiBytesRead = 0;
                mInProfileData.strProfileName = new Byte[512];
                mOutProfileData.strProfileName = new Byte[512];
                IntPtr strPtr = Marshal.StringToHGlobalUni(ProfileName);
                // UTF-16 takes two bytes per char, plus two for the terminating zero written by
                // StringToHGlobalUni, capped at the 512-byte array. For example, Full Scan has 9
                // chars, giving (9+1)*2 = 20 bytes; names of 256 chars or more are cut at 512
                // bytes.
                int nCopyBytes = Math.Min(512, (ProfileName.Length + 1) * 2);
                Marshal.Copy(strPtr, mInProfileData.strProfileName, 0, nCopyBytes);
                // The output buffer is prefilled with the same name before the reply overwrites
                // it.
                Marshal.Copy(strPtr, mOutProfileData.strProfileName, 0, nCopyBytes);
                // Unmanaged copies of both structures, sized by their marshaled layout, are what
                // CallNamedPipe reads from and writes into.
                inPipeData = Marshal.AllocHGlobal(Marshal.SizeOf(mInProfileData));
                outPipeData = Marshal.AllocHGlobal(Marshal.SizeOf(mOutProfileData));
                Marshal.StructureToPtr(mInProfileData, inPipeData, false);
                Marshal.StructureToPtr(mOutProfileData, outPipeData, false);
                // The pipe path is built from three branding strings as \\.\pipe\ followed by
                // company code, an underscore, product code, a dot, version and _profiles_editor,
                // so only a listener created under that exact name receives the message.
                string PipeName = @"\\.\pipe\" + LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.brandingString.cprtCompanyPxCode) + "_" + 
                                    LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.brandingString.prodPxCode) + "." + 
                                    LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.brandingString.prodVersion) + "_profiles_editor";
                // CallNamedPipe connects, writes the input buffer, reads the reply into the output
                // buffer and closes the handle, waiting at most 100 ms for a pipe instance to
                // become available.
                if(! CallNamedPipe(PipeName, inPipeData, Marshal.SizeOf(mInProfileData), outPipeData, Marshal.SizeOf(mOutProfileData), ref uiBytesRead,100))
                {
                    uint uiError = (uint)Marshal.GetLastWin32Error();
                    PipeName = "";
                }
                else
                {
                    PipeName = "";
                }
                // Both unmanaged blocks are freed after the call, whether it succeeded or not.
                Marshal.FreeHGlobal(inPipeData);
                Marshal.FreeHGlobal(outPipeData);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Regenerates the list for the three category pages and reopens it in the browser; for any
        /// other ID, or when generation returned an empty path, the browser is left as it is.
        /// </summary>
        private void ReloadProfilesPage()
        {
            try 
            {
                String szXmlFilePath = "";
                switch (this.ID)
                {
                    case "idScanProfiles_Complete":
                        szXmlFilePath = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.COMPLETE_SCANS);
                        break;
                    case "idScanProfiles_Vulnerability":
                        szXmlFilePath = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.VULNERABILITY_ASSESSMENT_SCANS);
                        break;
                    case "idScanProfiles_NSAudit":
                        szXmlFilePath = GenerateProfilesXML((int)CRMIMODULELib.ProfileCategories.NETWORK_SECURITY_AUDIT);
                        break;
                }

                if (szXmlFilePath.Length > 0)
                {
                    this.webBrowser1.Navigate(szXmlFilePath);
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Starts scanprofiles.exe from the program folder without arguments and does not wait for
        /// it; the anchor handler in webBrowser1_Navigating starts the same program with a profile
        /// name.
        /// </summary>
        private void CallScanProfilesEditor ()
        {
            try 
            {
                String szPath;
                szPath = AppDomain.CurrentDomain.BaseDirectory;
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = szPath + "\\scanprofiles.exe";
                myProcess.Start();
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Asks the framework to handle MID_PatchADeployment with this page's ID as sender; the
        /// three request helpers differ only in the request ID they send.
        /// </summary>
        private void CallPatchADeployment()
        {
            try 
            {
                this.Framework.SendRequest(this.ID, MID_PatchADeployment, "", true, true, new Object[0]);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        private void CallPatchADownload()
        {
            try 
            {
                this.Framework.SendRequest(this.ID, MID_PatchADownload, "", true, true, new Object[0]);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        private void CallAppManagement()
        {
            try 
            {
                this.Framework.SendRequest(this.ID, MID_AppManagement, "", true, true, new Object[0]);
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Intercepts every browser navigation. Addresses without '#' load normally; for the rest,
        /// the text after '#' is an action anchor in the displayed page, and each recognized action
        /// cancels the navigation so the current page stays.
        /// </summary>
        private void webBrowser1_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            int ExpectedArrayLength = 2;
            try
            {
                LANDETROLog.LogInfo("Navigating to: {0}", e.Url.OriginalString);
                if(!e.Url.OriginalString.Contains("#"))
                    return;
                String strFileName = System.IO.Path.GetFileName(e.Url.OriginalString);

				//In case the url doesn't contain an anchor, Split() will place the entire file name in the first index of the string[] Split returns.
				string[] strSplitName = strFileName.Split(new Char[] { '#' });
				// An anchor that itself contains '#' gives more than two parts; it is logged and
				// ignored, and the navigation proceeds.
				if(strSplitName.Length != ExpectedArrayLength) 
				{
					LANDETROLog.LogError("Failed to extract anchor from url: {0}. Original url: {1}. Number of split strings: {2}" , strFileName, e.Url.OriginalString, strSplitName.Length);
					return;
				}
				String strAnchor	= strSplitName[1];

                // Unescape anchor, to handle URLs containing specific characters. 
				strAnchor = Uri.UnescapeDataString(strAnchor);
                LANDETROLog.LogInfo("Anchor: {0}", strAnchor);
                CRMIMODULELib.ProfileConfig ProfilesEdit;
                // Checked before the generic LINK_ID_ test because this marker contains it; once
                // the prefix is stripped, the remaining profile name no longer matches the edit
                // branch unless the name itself contains LINK_ID_.
                if (strAnchor.Contains("LINK_ID_SET_ACTIVE_"))
                { 
                    strAnchor = strAnchor.Replace("LINK_ID_SET_ACTIVE_","");
                    ProfilesEdit = new CRMIMODULELib.ProfileConfigClass();
                    // The active profile is changed in the profile store, the editor is told
                    // through the pipe with the name *, and the list is rebuilt so the active
                    // marks follow the change.
                    ProfilesEdit.ConnectToSnapshot("");
                    ProfilesEdit.SetActiveProfile(strAnchor);
                    ProfilesEdit.DisconnectSnapshot();
                    NotifyThroughNamedPipe("*");
                    e.Cancel = true;
                    ReloadProfilesPage();
                }
                // Edit link: the stripped anchor is the profile name, sent to the editor's pipe
                // and then passed to a new scanprofiles.exe process.
                if (strAnchor.Contains("LINK_ID_"))
                { 
                    strAnchor = strAnchor.Replace("LINK_ID_","");
                    this.EditProfile(strAnchor);
                    String szCallArguments = "";
                    szCallArguments = AppDomain.CurrentDomain.BaseDirectory;
                    strAnchor = strAnchor.Replace("LINK_ID_","");
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = szCallArguments + "\\scanprofiles.exe";
                    // Quotes the name for the Windows command-line rules: backslashes before a
                    // quote are doubled and the quote escaped, then trailing backslashes are
                    // doubled so they do not escape the closing quote. Example: a"b\ becomes a\"b\
                    // and then a\"b\\, passed as "a\"b\\".
                    myProcess.StartInfo.Arguments = "\"" + Regex.Replace(Regex.Replace(strAnchor, @"(\\*)""", @"$1$1\"""), @"(\\+)$", @"$1$1") + "\"";
                    myProcess.Start();
                    e.Cancel = true;
                }
                // The tests are not exclusive: every block whose marker the anchor contains runs
                // and sets e.Cancel. These three send a framework request named after the target
                // category page's ID.
                if (strAnchor.Contains("ACTION_Profiles_CCScans"))
                {
                    this.Framework.SendRequest(this.ID, "idScanProfiles_Complete", "", true, true, new Object[0]);
                    e.Cancel = true;
                }
                if (strAnchor.Contains("ACTION_Profiles_VulnAsses"))
                {
                    this.Framework.SendRequest(this.ID, "idScanProfiles_Vulnerability", "", true, true, new Object[0]);
                    e.Cancel = true;
                }
                if (strAnchor.Contains("ACTION_Profiles_NetSoft"))
                {
                    this.Framework.SendRequest(this.ID, "idScanProfiles_NSAudit", "", true, true, new Object[0]);
                    e.Cancel = true;
                }
                // The remediation actions reuse the helpers that the side links and menu items
                // call.
                if (strAnchor.Contains("ACTION_RMD_AppUinst"))
                {
                    this.CallAppManagement();
                    e.Cancel = true;
                }
                if (strAnchor.Contains("ACTION_RMD_AutoDeploy"))
                {
                    this.CallPatchADeployment();
                    e.Cancel = true;
                }
                if (strAnchor.Contains("ACTION_RMD_AutoDwnl"))
                {
                    this.CallPatchADownload();
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Exception caught: {0}", ex.Message);
            }
        }

        /// <summary>
        /// The side link and the context menu item for profiles both open the editor with no
        /// profile named.
        /// </summary>
        private void actLinkManageScanProfiles_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.CallScanProfilesEditor();
        }

        /// <summary>
        /// The remaining link and menu handlers forward to the request helpers, so a change to a
        /// helper affects both entry points.
        /// </summary>
        private void ctPatchADeployment_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.CallPatchADeployment();
        }

        private void ctAppManagement_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.CallAppManagement();
        }

        private void ctPatchADownload_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.CallPatchADownload();
        }

        private void scanningProfilesManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CallScanProfilesEditor();
        }

        private void managePatchAutodeploymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CallPatchADeployment();
        }

        private void manageAutomaticApplicationsUninstallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CallAppManagement();
        }

        private void configureMSPatchAutodownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CallPatchADownload();
        }

        /// <summary>
        /// Each help link opens one help topic whose ID comes from the project resources.
        /// </summary>
        private void helpScanningProfiles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_1);
        }
        private void helpAutoDeployMsPatches_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_2);
        }
        private void helpAutoUninstallApplications_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_3);
        }

        private void helpFAQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, Properties.Resources.IDS_HelpTopicID_4);
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components, the context menu among them, are disposed only when disposing
			// is true, that is on an explicit Dispose rather than from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenInfo));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.actnavCommonTasks = new LandetroAppFramework.UI.ActionsNavigationPanel();
            this.ctManageScanProfiles = new LandetroAppFramework.UI.ActionLinkLabel();
            this.ctAppManagement = new LandetroAppFramework.UI.ActionLinkLabel();
            this.ctPatchADeployment = new LandetroAppFramework.UI.ActionLinkLabel();
            this.ctPatchADownload = new LandetroAppFramework.UI.ActionLinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scanningProfilesManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageAutomaticApplicationsUninstallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managePatchAutodeploymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureMSPatchAutodownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navHelp = new LandetroAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.helpScanningProfiles = new LandetroAppFramework.UI.ActionLinkLabel();
            this.helpAutoDeployPatches = new LandetroAppFramework.UI.ActionLinkLabel();
            this.helpAutoUninstallApplications = new LandetroAppFramework.UI.ActionLinkLabel();
            this.helpFAQ = new LandetroAppFramework.UI.ActionLinkLabel();
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.Controls.Add(this.actnavCommonTasks);
            this.navigationControl.Controls.Add(this.navHelp);
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.Controls.SetChildIndex(this.navHelp, 0);
            this.navigationControl.Controls.SetChildIndex(this.actnavCommonTasks, 0);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            // 
            // panelPageContent
            // 
            this.panelPageContent.Controls.Add(this.webBrowser1);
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
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            // 
            // actnavCommonTasks
            // 
            this.actnavCommonTasks.ActionsList.Add(this.ctManageScanProfiles);
            this.actnavCommonTasks.ActionsList.Add(this.ctAppManagement);
            this.actnavCommonTasks.ActionsList.Add(this.ctPatchADeployment);
            this.actnavCommonTasks.ActionsList.Add(this.ctPatchADownload);
            this.actnavCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.actnavCommonTasks, "actnavCommonTasks");
            this.actnavCommonTasks.Name = "actnavCommonTasks";
            // 
            // ctManageScanProfiles
            // 
            resources.ApplyResources(this.ctManageScanProfiles, "ctManageScanProfiles");
            this.ctManageScanProfiles.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctManageScanProfiles.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctManageScanProfiles.Name = "ctManageScanProfiles";
            this.ctManageScanProfiles.StartsGroup = false;
            this.ctManageScanProfiles.TabStop = true;
            this.ctManageScanProfiles.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctManageScanProfiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actLinkManageScanProfiles_LinkClicked);
            // 
            // ctAppManagement
            // 
            resources.ApplyResources(this.ctAppManagement, "ctAppManagement");
            this.ctAppManagement.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctAppManagement.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctAppManagement.Name = "ctAppManagement";
            this.ctAppManagement.StartsGroup = false;
            this.ctAppManagement.TabStop = true;
            this.ctAppManagement.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctAppManagement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctAppManagement_LinkClicked);
            // 
            // ctPatchADeployment
            // 
            resources.ApplyResources(this.ctPatchADeployment, "ctPatchADeployment");
            this.ctPatchADeployment.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctPatchADeployment.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctPatchADeployment.Name = "ctPatchADeployment";
            this.ctPatchADeployment.StartsGroup = false;
            this.ctPatchADeployment.TabStop = true;
            this.ctPatchADeployment.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctPatchADeployment.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctPatchADeployment_LinkClicked);
            // 
            // ctPatchADownload
            // 
            resources.ApplyResources(this.ctPatchADownload, "ctPatchADownload");
            this.ctPatchADownload.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.ctPatchADownload.LinkColor = System.Drawing.Color.RoyalBlue;
            this.ctPatchADownload.Name = "ctPatchADownload";
            this.ctPatchADownload.StartsGroup = false;
            this.ctPatchADownload.TabStop = true;
            this.ctPatchADownload.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.ctPatchADownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctPatchADownload_LinkClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanningProfilesManagementToolStripMenuItem,
            this.manageAutomaticApplicationsUninstallToolStripMenuItem,
            this.managePatchAutodeploymentToolStripMenuItem,
            this.configureMSPatchAutodownloadToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // scanningProfilesManagementToolStripMenuItem
            // 
            this.scanningProfilesManagementToolStripMenuItem.Name = "scanningProfilesManagementToolStripMenuItem";
            resources.ApplyResources(this.scanningProfilesManagementToolStripMenuItem, "scanningProfilesManagementToolStripMenuItem");
            this.scanningProfilesManagementToolStripMenuItem.Click += new System.EventHandler(this.scanningProfilesManagementToolStripMenuItem_Click);
            // 
            // manageAutomaticApplicationsUninstallToolStripMenuItem
            // 
            this.manageAutomaticApplicationsUninstallToolStripMenuItem.Name = "manageAutomaticApplicationsUninstallToolStripMenuItem";
            resources.ApplyResources(this.manageAutomaticApplicationsUninstallToolStripMenuItem, "manageAutomaticApplicationsUninstallToolStripMenuItem");
            this.manageAutomaticApplicationsUninstallToolStripMenuItem.Click += new System.EventHandler(this.manageAutomaticApplicationsUninstallToolStripMenuItem_Click);
            // 
            // managePatchAutodeploymentToolStripMenuItem
            // 
            this.managePatchAutodeploymentToolStripMenuItem.Name = "managePatchAutodeploymentToolStripMenuItem";
            resources.ApplyResources(this.managePatchAutodeploymentToolStripMenuItem, "managePatchAutodeploymentToolStripMenuItem");
            this.managePatchAutodeploymentToolStripMenuItem.Click += new System.EventHandler(this.managePatchAutodeploymentToolStripMenuItem_Click);
            // 
            // configureMSPatchAutodownloadToolStripMenuItem
            // 
            this.configureMSPatchAutodownloadToolStripMenuItem.Name = "configureMSPatchAutodownloadToolStripMenuItem";
            resources.ApplyResources(this.configureMSPatchAutodownloadToolStripMenuItem, "configureMSPatchAutodownloadToolStripMenuItem");
            this.configureMSPatchAutodownloadToolStripMenuItem.Click += new System.EventHandler(this.configureMSPatchAutodownloadToolStripMenuItem_Click);
            // 
            // navHelp
            // 
            this.navHelp.ActionsList.Add(this.helpScanningProfiles);
            this.navHelp.ActionsList.Add(this.helpAutoDeployPatches);
            this.navHelp.ActionsList.Add(this.helpAutoUninstallApplications);
            this.navHelp.ActionsList.Add(this.helpFAQ);
            this.navHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navHelp, "navHelp");
            this.navHelp.Image = ((System.Drawing.Image)(resources.GetObject("navHelp.Image")));
            this.navHelp.Name = "navHelp";
            // 
            // helpScanningProfiles
            // 
            resources.ApplyResources(this.helpScanningProfiles, "helpScanningProfiles");
            this.helpScanningProfiles.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpScanningProfiles.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpScanningProfiles.Name = "helpScanningProfiles";
            this.helpScanningProfiles.StartsGroup = false;
            this.helpScanningProfiles.TabStop = true;
            this.helpScanningProfiles.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpScanningProfiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpScanningProfiles_LinkClicked);
            // 
            // helpAutoDeployPatches
            // 
            resources.ApplyResources(this.helpAutoDeployPatches, "helpAutoDeployPatches");
            this.helpAutoDeployPatches.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpAutoDeployPatches.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoDeployPatches.Name = "helpAutoDeployPatches";
            this.helpAutoDeployPatches.StartsGroup = false;
            this.helpAutoDeployPatches.TabStop = true;
            this.helpAutoDeployPatches.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoDeployPatches.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpAutoDeployMsPatches_LinkClicked);
            // 
            // helpAutoUninstallApplications
            // 
            resources.ApplyResources(this.helpAutoUninstallApplications, "helpAutoUninstallApplications");
            this.helpAutoUninstallApplications.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpAutoUninstallApplications.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoUninstallApplications.Name = "helpAutoUninstallApplications";
            this.helpAutoUninstallApplications.StartsGroup = false;
            this.helpAutoUninstallApplications.TabStop = true;
            this.helpAutoUninstallApplications.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpAutoUninstallApplications.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpAutoUninstallApplications_LinkClicked);
            // 
            // helpFAQ
            // 
            resources.ApplyResources(this.helpFAQ, "helpFAQ");
            this.helpFAQ.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.helpFAQ.LinkColor = System.Drawing.Color.RoyalBlue;
            this.helpFAQ.Name = "helpFAQ";
            this.helpFAQ.StartsGroup = false;
            this.helpFAQ.TabStop = true;
            this.helpFAQ.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.helpFAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpFAQ_LinkClicked);
            // 
            // GenInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "GenInfo";
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
