/*
 * Sets up the scan start page: it declares the request codes passed to CallSecurityScannerUI,
 * layout and help constants, the page's string state and the designer controls that the other
 * parts share. The constructor builds the controls, runs GetDefaultValues, LoadCredentials and
 * SetControlsState, shows only the first of the three page panels and then marks the page as
 * loaded. SetEnableState locks or unlocks the scan settings around a scan, CheckVersion reads the
 * licensing lite flag to hide the two remediate tiles, and GetProfileDescription looks a profile
 * up by name in the profile configuration snapshot.
 */
namespace StartScanUI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using LandetroAppFramework;
	using LandetroAppFramework.UI;

	using CRMIMODULELib;

	/// <summary>
	/// The page's construction, its constants and state, and the designer's fields that the other
	/// pieces use.
	/// </summary>
	[PagePart]
	public partial class StartScanUI : PageControl
	{
		#region Requests to the scanner (CallSecurityScannerUI)
		/// <summary>
		/// Codes 1 to 26 must stay distinct, and callers do not always use these names: the new
		/// scan tile passes the bare number 2, which is ACTION_OPEN_STOP, so renumbering a code
		/// silently changes what such a caller requests.
		/// </summary>
		private const int ACTION_QUICK_SCAN = 1;
		private const int ACTION_OPEN_STOP = 2;
		private const int ACTION_SCHEDULE = 3;
		private const int ACTION_LOAD_SCAN_RESULTS_DB = 4;
		private const int ACTION_LOAD_SCAN_RESULTS_XML = 5;
		private const int ACTION_SAVE_SCAN_RESULTS_XML = 6;
		private const int ACTION_EXPORT_COMPUTERS = 7;
		private const int ACTION_CHANGE_TARGET = 8;
		private const int ACTION_CHANGE_PROFILE = 9;
		private const int ACTION_CHANGE_LOGON_TYPE = 10;
		private const int ACTION_CHANGE_USER_NAME = 11;
		private const int ACTION_CHANGE_PASSWORD = 12;
		private const int ACTION_START_SCAN = 13;
		private const int ACTION_CHANGE_PRIVATE_KEY_FILE = 14;
		private const int ACTION_CHANGE_REMEMBER_CREDENTIALS = 15;
		private const int ACTION_CHANGE_USE_COMPUTER_PROFILES = 16;
		private const int ACTION_OPEN_START = 17;
		private const int ACTION_LOCALHOST = 18;
		private const int ACTION_NETWORK = 19;
		private const int ACTION_CUSTOM = 20;
		private const int ACTION_CHANGE_APPROVED_STATE = 21;
		private const int ACTION_NEW_SCAN_HELP = 22;
		private const int ACTION_REFRESH_STATISTIC = 23;
		private const int ACTION_CHANGE_PROFILE_QUICK_SCAN = 24;
		private const int ACTION_QUICK_SCAN_NEW_LAYOUT = 25;
		private const int ACTION_FULL_SCAN_NEW_LAYOUT = 26;

		// What the tiles and links ask for, by the request that does it.
		private const int ACTION_SCAN_LOCAL = ACTION_LOCALHOST;
		/// <summary>
		/// The aliases add no new codes: ACTION_SCAN_NETWORK resolves to 19 and ACTION_FULL_SCAN to
		/// 26, so changing a base code above also changes every alias built on it.
		/// </summary>
		private const int ACTION_SCAN_NETWORK = ACTION_NETWORK;
		private const int ACTION_SCAN_CUSTOM = ACTION_CUSTOM;
		private const int ACTION_CHANGE_DEFAULT_PROFILE = ACTION_CHANGE_PROFILE_QUICK_SCAN;
		private const int ACTION_ANALYZE_TAB = ACTION_OPEN_START;
		private const int ACTION_REMEDIATE_TAB = ACTION_CHANGE_APPROVED_STATE;
		private const int ACTION_CURRENT_SETTINGS = ACTION_NEW_SCAN_HELP;
		private const int ACTION_FULL_SCAN = ACTION_FULL_SCAN_NEW_LAYOUT;
		#endregion

		#region Layout and help
		/// <summary>The quick-scan panel's height when it is open.</summary>
		private const int c_nQuickScanPanelHeigh = 178;
		/// <summary>The start page's designed height, and where its help links stand in it.</summary>
		private const int c_nPanelPage1Height = 400;
		/// <summary>
		/// Both tops lie near the bottom of the 400-pixel page: the image sits 28 pixels above the
		/// bottom edge, and the label 26 pixels above it, 2 pixels lower than the image.
		/// </summary>
		private const int c_nHelpMeChooseImgTop = 372;
		private const int c_nHelpMeChooseLabelTop = 374;

		private const string IDS_PerformingAnAudit_TopicID = "PerformingAnAudit_TopicID";
		private const string IDS_AuditOperations_TopicID = "AuditOperations_TopicID";
		private const string IDS_HelpMeChoose_TopicID = "HelpMeChoose_TopicID";
		private const string IDS_FAQ_TopicID = "FAQ_TopicID";
		#endregion

		#region State
		/// <summary>
		/// False while the page fills its controls, so that their change handlers send nothing to
		/// the scanner.
		/// </summary>
		private bool Loaded = false;
		/// <summary>The colour of the selected tile's border and of the title bands.</summary>
		private Color MainColor = Color.FromArgb(0, 102, 204);
		/// <summary>
		/// These start as empty strings rather than null, so comparisons and concatenation work on
		/// them before any value has been read in.
		/// </summary>
		private string strDefaultProfile = "";
		private string g_strProfileName = "";
		private string g_strLogOnType = "";
		private string m_strScanType = "";
		private string m_strProfile = "";
		#endregion

		/// <summary>
		/// InitializeComponent must run first, because the next three calls use the controls it
		/// creates. Loaded is set only after all three calls, so any change events they raise
		/// arrive while it is still false.
		/// </summary>
		public StartScanUI()
		{
			InitializeComponent();
			GetDefaultValues();
			LoadCredentials();
			SetControlsState();
			// Pages 2 and 3 are hidden explicitly, so the page opens on the start view whatever
			// visibility the designer left on them.
			panelPage2.Visible = false;
			panelPage3.Visible = false;
			panelPage1.Visible = true;
			Loaded = true;
		}

		/// <summary>
		/// While a scan runs the scan settings and the start tiles can't be changed; afterwards
		/// the credentials follow the log-on type again.
		/// </summary>
		private void SetEnableState(bool bEnable)
		{
			cmbTarget.Enabled = bEnable;
			cmbProfile.Enabled = bEnable;
			cbUsing.Enabled = bEnable;
			cbRememberCredentials.Enabled = bEnable;
			cbUseComputerProfiles.Enabled = bEnable;
			lblEditProfiles.Enabled = bEnable;
			panel3.Enabled = bEnable;
			// The credential fields are disabled on every call. Only when bEnable is true does
			// SetControlsState get to decide them again, so a false call keeps them locked even
			// when the log-on type would allow them.
			edUsername.Enabled = false;
			edPassword.Enabled = false;
			edPrivateKeyFile.Enabled = false;
			btnOpenFile.Enabled = false;
			if (bEnable)
			{
				SetControlsState();
			}
		}

		private bool IsLiteVersion()
		{
			bool bIsLiteFlag = false;
			// The flag is filled by reference. If the call leaves it unchanged, the initial false
			// counts as the full edition.
			LsapiDotnet.Licensing.IsLiteFlagOn(ref bIsLiteFlag);
			return bIsLiteFlag;
		}

		/// <summary>The lite edition has no remediation: its tiles are hidden.</summary>
		private void CheckVersion()
		{
			// For example, a lite install gives bIsLiteFlag true, so bFull is false and both
			// remediate tiles are hidden.
			bool bFull = !IsLiteVersion();
			customPanelProgressRemediate.Visible = bFull;
			customPanelPage3Remediate.Visible = bFull;
		}

		/// <summary>The profile's description, or "" where there is no such profile.</summary>
		private string GetProfileDescription(string strProfile)
		{
			string strDescription = "";
			try
			{
				// The profiles are read through a snapshot cursor. Any exception is logged and the
				// description found so far is returned, which is "" unless a match was already
				// read.
				ProfileConfig profileConfig = new ProfileConfigClass();
				profileConfig.ConnectToSnapshot("");
				string strName = "";
				profileConfig.GetFirst(ref strName);
				// The walk stops at the first null or empty name, so an empty profile name is
				// never matched, and GetProfileDescription("") returns "".
				while (strName != null && strName != "")
				{
					if (strName == strProfile)
					{
						// The description is read from the entry the cursor is on, so it has to be
						// read here, before GetNext moves the cursor. The break keeps this first
						// match.
						profileConfig.GetProfileDescription(out strDescription);
						break;
					}
					profileConfig.GetNext(ref strName);
				}
				profileConfig.DisconnectSnapshot();
			}
			catch (Exception ex)
			{
				NorveRio.GFILog.LogError("GetProfileDescription<<" + ex.Message);
			}
			return strDescription;
		}

		/// <summary>
		/// The other parts of this partial class use these controls by these field names, so
		/// renaming one means renaming it wherever the designer code sets it up.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private CSharpCustomPanelControl.CustomPanel customPanelPage3Analize;
		private LandetroAppFramework.UI.BorderedPanel borderedPanel1;
		private gfiappframeworkex.BorderedPanelEx borderedPanelEx8;
		private System.Windows.Forms.Button btnPage3Analize;
		private System.Windows.Forms.Button btnProgressAnalize;
		private System.Windows.Forms.PictureBox imgPage3Analize;
		private System.Windows.Forms.PictureBox imgVulnLevel_NA;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label lblCredentialsValue;
		private System.Windows.Forms.Label lblEstimatedScanTimeValue;
		private System.Windows.Forms.Label lblPage3Analize;
		private System.Windows.Forms.Label lblPage3AnalizeDescription;
		private System.Windows.Forms.Label lblProgressItems;
		private System.Windows.Forms.Label lblScanProfilesValue;
		private System.Windows.Forms.Label lblScanTypeValue;
		private System.Windows.Forms.Label lblTargetComputersValue;
	}
}
