/*
 * Shows a web browser page whose address comes from the "ReportCenterHomePage" option of
 * InternalConfigClass, with a help link that opens the reporting help topic. Logging is pointed at
 * the "reporting" file before anything that may fail.
 */
using System;
using System.Windows.Forms;

using NorveRio;
using Utils;
using CRMIMODULELib;

namespace ReportCenterWebUI
{
	[LandetroAppFramework.Page]
	public partial class MainForm : LandetroAppFramework.UI.PageControl
	{
		#region Private constants

		/// <summary>
		///	 Private constants
		/// </summary>
		private const string IDS_Reporting_TopicID = "Reporting_TopicID";
		#endregion

		public MainForm()
		{
			InitializeComponent();
            // Must come before the try block so a failed lookup is logged under this source and
            // file.
            LANDETROLog.InitializeLogging("ReportCenterWebUI", "reporting");

            try
            {
                string sReportCenterURL = "";

                InternalConfigClass cls = new InternalConfigClass();
                cls.GetUpdateOption("ReportCenterHomePage", out sReportCenterURL);
                // A null or empty option leaves the designer's empty relative URL in place.
                if (!string.IsNullOrEmpty(sReportCenterURL))
                {
                    webBrowser.Url = new Uri(sReportCenterURL);
                }
            }
            catch (Exception e)
            {
                // A failed lookup or a malformed address is logged and the page still opens.
                LANDETROLog.LogError("Error {0}", e.Message);
            }
		}

		private void actionLblAboutReportCenter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HelpLauncher.Launch(this, IDS_Reporting_TopicID);
		}

		#region PageControl Members

		public override void OnSelect()
		{
		}

		#endregion
	}
}
