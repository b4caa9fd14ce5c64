/*
 * Hosts the start-scan page in a console built from a generated page list. Every page it talks to
 * is replaced by a recording page, except those a test names. The page is driven by calling its
 * private handlers and setting its controls inside the console's message loop. Requests bound for
 * the scanner are read from the recording page's shared list and reduced to the method name plus
 * the XML from "<params>" onward. One group of tests instead hosts the proxy page as the scanner
 * and feeds it window messages carrying XML calls. Other checks read settings the page wrote and
 * help topics it opened from private folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using Xunit;

/// <summary>
/// The start-scan page (017) as the console hosts it, beside the scanner's page: a recording page,
/// or 010's page relaying the scanner's messages.
/// </summary>
public class StartScanTests : IDisposable
{
	readonly string dataDir = TestEnvironment.TempDir("data");
	readonly string logDir = TestEnvironment.TempDir("log");

	public StartScanTests()
	{
		// This copies the shipped profiles, settings and help topics into the data folder and
		// points LANDETRO_DATA at it.
		TestEnvironment.UseData(dataDir, "profiles.xml", "settings.xml", "helptopics.xml");
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		// Requests is static and outlives each test, so it is emptied for every new instance.
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
		Directory.Delete(dataDir, true);
		Directory.Delete(logDir, true);
	}

	/// <summary>
	/// Entries come as id, assembly and class triples, the shape PageList reads three at a time.
	/// WithPage takes console.Pages[0] as this page, so it must come first.
	/// </summary>
	static readonly string[] Page = { "StartScanUI", "StartScanUI.dll", "StartScanUI.StartScanUI" };

	static void WithPage(Action<ManagementConsole.ConsoleFramework, PageControl> action, params string[] others)
	{
		// Any of the four ids a test supplies itself is left out. The rest expand into
		// recording-page triples. For example, passing Scanner drops idSecurityScanner and leaves
		// three recorders.
		string[] recorders = new[] { "idSecurityScanner", "deploypatchesui", "ComputerProfilesUI", "idStatusStatistics" }.Where(id => !others.Contains(id))
			.SelectMany(id => new[] { id, "Security.Tests.exe", "RecordingPage" }).ToArray();
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith(Page.Concat(others).Concat(recorders).ToArray());
		// The action runs once the console window is idle, and the window is then closed. A
		// failure inside the loop is rethrown after Run returns.
		TestEnvironment.RunUntilIdle(console, () => action(console, console.Pages[0]));
	}

	/// <summary>
	/// A wrong name throws NullReferenceException, and a wrong type throws InvalidCastException.
	/// </summary>
	static T Field<T>(object page, string name)
	{
		return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
	}

	/// <summary>The requests the scanner page got: method and the XML's params.</summary>
	static string[] ScannerRequests()
	{
		// Each record holds the target page id at [0], the method at [2] and the argument array at
		// [3]. Only a single string argument is treated as XML. Anything else yields the bare
		// method name, and XML without "<params>" also adds nothing.
		return RecordingPage.Requests.Where(r => (string)r[0] == "idSecurityScanner").Select(r =>
		{
			object[] list = (object[])r[3];
			string xml = list != null && list.Length == 1 ? (string)list[0] : "";
			return r[2] + (xml.Contains("<params>") ? " " + xml.Substring(xml.IndexOf("<params>")) : "");
		}).ToArray();
	}

	[Theory]
	[InlineData("lblQuickScanLink_Click", "QuickScanStartScanUI")]
	[InlineData("lblFullScanLink_Click", "ChangeProfileStartScanUI value=\"Full Scan\"|FullScanNewLayout")]
	[InlineData("lblLaunchLocalScan_Click", "ChangeProfileStartScanUI value=\"Quick Scan\"|LocalHostScan")]
	[InlineData("CustomPanelScanFullLocal_Click", "ChangeProfileStartScanUI value=\"Full Scan\"|LocalHostScan")]
	[InlineData("lblLaunchNetworkScan_Click", "ChangeProfileStartScanUI value=\"Quick Scan\"|CompleteNetworkScan")]
	[InlineData("customPanelFullScanEntireNetwork_Click", "ChangeProfileStartScanUI value=\"Full Scan\"|CompleteNetworkScan")]
	[InlineData("lblLaunchCustomScan_Click", "CustomScan")]
	[InlineData("lblLaunchScheduleScan_Click", "ScheduleScanStartScanUI")]
	public void EachStartTileSendsItsRequestWithItsProfile(string tile, string expected)
	{
		WithPage((console, page) => TestEnvironment.Click(page, tile, EventArgs.Empty));

		string[] requests = ScannerRequests();
		// "|" separates the requests expected, in order. Within each, the first word must begin
		// the request and the rest must appear in it. For example, the full-scan tile expects
		// exactly two requests: a profile change containing "Full Scan", then FullScanNewLayout.
		string[] parts = expected.Split('|');
		Assert.Equal(parts.Length, requests.Length);
		for (int i = 0; i < parts.Length; i++)
		{
			// Splitting at the first space only keeps a value such as "Full Scan" whole.
			string[] words = parts[i].Split(new[] { ' ' }, 2);
			Assert.StartsWith(words[0], requests[i]);
			if (words.Length > 1) Assert.Contains(words[1], requests[i]);
		}
	}

	[Fact]
	public void TheQuickScanPanelWritesEachChangeAndSendsIt()
	{
		WithPage((console, page) =>
		{
			Field<ComboBox>(page, "cmbTarget").Text = "HOSTB";
			Field<ComboBox>(page, "cmbProfile").SelectedIndex = 1;
			// cbUsing is set to 1 before the user name and password and to 3 before the key file.
			// The settings then hold the last choice, LogonType 3.
			Field<ComboBox>(page, "cbUsing").SelectedIndex = 1;
			Field<TextBox>(page, "edUsername").Text = "admin";
			Field<TextBox>(page, "edPassword").Text = "pw";
			Field<ComboBox>(page, "cbUsing").SelectedIndex = 3;
			Field<TextBox>(page, "edPrivateKeyFile").Text = "/keys/id";
			Field<CheckBox>(page, "cbRememberCredentials").Checked = true;
			Field<CheckBox>(page, "cbUseComputerProfiles").Checked = false;
			TestEnvironment.Click(page, "btnScan_Click", EventArgs.Empty);
			TestEnvironment.Click(page, "btnStopScan_Click", EventArgs.Empty);
		});

		string[] requests = ScannerRequests();
		Assert.Contains(requests, r => r.StartsWith("ChangeTargetStartScanUI") && r.Contains("value=\"HOSTB\""));
		Assert.Contains(requests, r => r.StartsWith("ChangeProfileStartScanUI") && r.Contains("value=\"Missing Patches\""));
		Assert.Contains(requests, r => r.StartsWith("ChangePasswordStartScanUI") && r.Contains("value=\"pw\""));
		Assert.Contains(requests, r => r.StartsWith("ChangePrivateKeyFileStartScanUI") && r.Contains("value=\"/keys/id\""));
		foreach (string method in new[] { "ChangeLogOnTypeStartScanUI", "ChangeUserNameStartScanUI", "ChangeRememberCredentialsStartScanUI", "ChangeUseComputerProfilesStartScanUI", "StartScanStartScanUI", "StopScanStartScanUI" })
			Assert.Contains(requests, r => r.StartsWith(method));
		// The page writes these options into settings.xml itself, alongside the requests it sends.
		string settings = File.ReadAllText(Path.Combine(dataDir, "settings.xml"));
		foreach (string value in new[] { "LogonType=\"3\"", "User=\"admin\"", "SaveCredentials=\"1\"", "UIScanUseGlbCredentials=\"1\"" })
			Assert.Contains(value, settings);
	}

	/// <summary>Sends the scanner's message to the start page as 010 relays it.</summary>
	static void FromScanner(Control scannerPage, string method, params string[] values)
	{
		// Values are placed in the attribute unescaped, and the call names StartScanUI as its
		// module.
		string xml = "<module><call module=\"StartScanUI\" method=\"" + method + "\"><params>" + string.Concat(values.Select(v => "<param value=\"" + v + "\"/>")) + "</params></call></module>";
		// The message number, a zero wParam and the XML behind lParam are passed through as the
		// proxy page receives them.
		TestEnvironment.SendMessage(scannerPage, 1038, 0, xml);
	}

	/// <summary>
	/// This is passed as "others", so the scanner is the relaying proxy page rather than a
	/// recorder.
	/// </summary>
	static readonly string[] Scanner = { "idSecurityScanner", "PagePartProxy.dll", "PagePartProxy.PagePartProxy" };

	[Fact]
	public void TheScannersMessagesMoveThePageThroughProgressAndSummary()
	{
		string[] progress = null, summary = null;
		bool[] views = null;
		bool fits = false, rows = false;
		WithPage((console, page) =>
		{
			Control scanner = console.Pages.First(p => p.ID == "idSecurityScanner");
			Func<string, string> text = name => Field<Control>(page, name).Text;
			// For each neighbouring pair, the later control's Top must be at or below the earlier
			// one's Bottom, meaning the controls do not overlap vertically.
			Func<string[], bool> ownRows = names => names.Zip(names.Skip(1), (a, b) => Field<Control>(page, b).Top >= Field<Control>(page, a).Bottom).All(r => r);
			string[] links = { "actionLinkLoadSavedScanDB", "actionLinkLoadSavedScanXML", "actionLinkSaveScanResultsXML", "actionLinkExportComputersFile", "actionLinkModifyDefaultSettings" };
			// The estimated time given here, 00:05:00, is later replaced by ChangeEstimatedTime,
			// so the label must show 00:03:00.
			FromScanner(scanner, "ScanStatus", "1", "Full scan", "Full Scan", "HOSTA", "1", "00:05:00");
			// Links 0, 1 and 4 are checked first. All five are checked once the summary is shown,
			// and "&=" keeps any earlier failure.
			rows = ownRows(new[] { links[0], links[1], links[4] });
			FromScanner(scanner, "ScanTarget", "3");
			// "40", "2" and "1" become the bar value 40, "Scanned computers: 2" and "Responded
			// computers: 1".
			FromScanner(scanner, "ChangeScanProgress", "40", "2", "1");
			FromScanner(scanner, "ChangeProcessedItems", "4096");
			FromScanner(scanner, "ChangeEstimatedTime", "00:03:00");
			views = new[] { Field<Control>(page, "panelPage1").Visible, Field<Control>(page, "panelPage2").Visible };
			Label items = Field<Label>(page, "lblProgressItems");
			// The processed-items text must fit its label's width in the label's font.
			fits = TextRenderer.MeasureText(items.Text, items.Font).Width <= items.Width;
			progress = new[] { text("lblScanTypeValue"), text("lblScanProfilesValue"), text("lblCredentialsValue"), text("lblEstimatedScanTimeValue"), text("lblTargetComputersValue"),
				text("lblScannedComputers"), text("lblRespondedComputers"), text("lblProgressItems"), Field<ProgressBar>(page, "progressBarMin").Value.ToString(), text("btnStopScan") };
			// After the user stop, the stop button reads "Shutting down Scan." and is disabled.
			FromScanner(scanner, "StopedByUser");
			progress = progress.Concat(new[] { text("btnStopScan"), Field<Control>(page, "btnStopScan").Enabled.ToString() }).ToArray();
			// The values 3, 4 and 9 surface as computers scanned, missing security updates and
			// processed items. The completion label then reads "Scan Progress Aborted By Request".
			FromScanner(scanner, "ScanSummary", "Full scan", "Full Scan", "00:04:10", "3", "5", "Medium", "High", "1", "Medium", "2", "Low", "0", "4", "6", "9", "0", "0");
			summary = new[] { Field<Control>(page, "panelPage3").Visible.ToString(), text("lblScanSummaryDuration"), text("lblScanSummaryComputersScanedValue"), text("lblMissingSecurityUpdates"),
				text("label10") + text("lblProcessedItems"), text("lblScanCompleted") };
			rows &= ownRows(links);
			// NewScan brings panelPage1 back. Choosing logon type 3 afterwards must still enable
			// the key-file box.
			FromScanner(scanner, "NewScan");
			Field<ComboBox>(page, "cbUsing").SelectedIndex = 3;
			summary = summary.Concat(new[] { Field<Control>(page, "panelPage1").Visible.ToString(), Field<Control>(page, "edPrivateKeyFile").Enabled.ToString() }).ToArray();
		}, Scanner);

		Assert.Equal(new[] { false, true }, views);
		Assert.Equal(new[] { "Full scan", "Full Scan", "Alternative", "00:03:00", "Computers to be scanned: 3", "Scanned computers: 2", "Responded computers: 1", "(Processed items: 4096)", "40", "Stop",
			"Shutting down Scan.", "False" }, progress);
		Assert.True(fits);
		Assert.True(rows, "Common tasks' links overlap");
		Assert.Equal(new[] { "True", "00:04:10", "3", "4", "Processed items: 9", "Scan Progress Aborted By Request", "True", "True" }, summary);
	}

	[Fact]
	public void ChangeMessagesFillTheQuickScanPanelWithoutEchoes()
	{
		// The user name, remember-credentials and computer-profiles messages carry no value. The
		// user name asserted is the one in this file.
		File.WriteAllText(Path.Combine(dataDir, "settings.xml"), "<settings><OptionConfig SaveCredentials=\"1\" UIScanUseGlbCredentials=\"1\" User=\"operator\" /></settings>");
		string[] shown = null;
		WithPage((console, page) =>
		{
			// These arrive as requests for StartScanUI, each XML call holding at most one param.
			foreach (string[] message in new[] { new[] { "ChangeTarget", "HOSTC" }, new[] { "ChangeProfile", "Software Audit" }, new[] { "ChangeLogOnType", "1" }, new[] { "ChangeUserName" },
				new[] { "ChangePassword", "secret" }, new[] { "ChangeRememberCredentials" }, new[] { "ChangeUseComputerProfiles" } })
				console.SendRequest("idSecurityScanner", "StartScanUI", "from framework", false,
					"<module><call method=\"" + message[0] + "\"><params>" + (message.Length > 1 ? "<param value=\"" + message[1] + "\"/>" : "") + "</params></call></module>");
			shown = new[] { Field<ComboBox>(page, "cmbTarget").Text, Field<ComboBox>(page, "cmbProfile").Text, Field<ComboBox>(page, "cbUsing").SelectedIndex.ToString(),
				Field<TextBox>(page, "edUsername").Text, Field<TextBox>(page, "edPassword").Text, Field<CheckBox>(page, "cbRememberCredentials").Checked.ToString(),
				Field<CheckBox>(page, "cbUseComputerProfiles").Checked.ToString(), Field<TextBox>(page, "edPassword").PasswordChar.ToString() };
		});

		Assert.Equal(new[] { "HOSTC", "Software Audit", "1", "operator", "secret", "True", "False", "*" }, shown);
		// Filling controls from the scanner's messages must not send change requests back to the
		// scanner.
		Assert.Empty(ScannerRequests());
	}

	[Fact]
	public void TheScannerGetsTheHandleAndTheDefaultProfileIsDescribed()
	{
		string description = null;
		WithPage((console, page) =>
		{
			// The page answers the handle request with a StartScanUIHandle request whose params
			// include a Target entry.
			console.SendRequest("idSecurityScanner", "StartScanUI", "from framework", false, "<module><call method=\"StartScanUIHandle\"/></module>");
			console.SendRequest("idSecurityScanner", "StartScanUI", "from framework", false, "<module><call method=\"ChangeDefaultProfileStartScanUI\"/></module>");
			description = Field<Control>(page, "lblQuickScanDescription").Text;
		});

		// The default profile's description comes from the shipped profiles file.
		Assert.Equal("The most common checks, for a fast first look.", description);
		Assert.Contains(ScannerRequests(), r => r.StartsWith("StartScanUIHandle") && r.Contains("name=\"Target\""));
	}

	[Fact]
	public void TheNavigationLinksSendTheirRequests()
	{
		WithPage((console, page) =>
		{
			foreach (string link in new[] { "actionLinkLoadSavedScanDB_LinkClicked", "actionLinkLoadSavedScanXML_LinkClicked", "actionLinkSaveScanResultsXML_LinkClicked",
				"actionLinkExportComputersFile_LinkClicked", "actionLinkModifyDefaultSettings_LinkClicked", "actionLinkAnalyze_LinkClicked", "actionLinkRemediate_LinkClicked", "lblEditProfiles_LinkClicked" })
				TestEnvironment.Click(page, link);
		});

		// Six requests reach the scanner, and the last has an empty method and no params section.
		// At least one request also reaches each of the deploypatchesui and ComputerProfilesUI
		// recorders.
		Assert.Equal(new[] { "LoadResultsDBStartScanUI", "LoadResultsXMLStartScanUI", "SaveResultsXMLStartScanUI", "ExportComputerFileStartScanUI", "DisplayQuickConfigDialog <params></params></call></module>", "" },
			ScannerRequests());
		Assert.Contains(RecordingPage.Requests, r => (string)r[0] == "deploypatchesui");
		Assert.Contains(RecordingPage.Requests, r => (string)r[0] == "ComputerProfilesUI");
	}

	[Fact]
	public void HelpLinksOpenTheirTopics()
	{
		WithPage((console, page) =>
		{
			foreach (string link in new[] { "actionLinkLabelPerformingAudit_LinkClicked", "actionLinkLabelWhatAudit_LinkClicked", "lblHelpMeChoose_LinkClicked", "actionLinkLabelFAQ_LinkClicked" })
				TestEnvironment.Click(page, link);
		});

		// Each click appends one "file|topic" line to the help log, in click order.
		Assert.Equal(new[] { "lnss.chm|performingaudit.htm", "lnss.chm|auditoperations.htm", "lnss.chm|choosescan.htm", "lnss.chm|faq.htm" }, File.ReadAllLines(Path.Combine(logDir, "hhctrl.log")));
	}
}
