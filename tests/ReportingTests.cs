/*
 * Runs the reporting programs in bin as Mono processes against a private data folder and log
 * folder. Each test first installs the Report Center and the report pack. It then seeds a
 * scan-results database in which session 7 has HOSTA and HOSTB and session 8 has only HOSTC, so
 * every report check can require HOSTC's absence. Exporter tests read the HTML the exporter
 * writes, and page tests read the lines a helper executable prints. Launch tests watch the Report
 * Center's CSV log, and Dispose clears the variables and deletes both folders.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

public class ReportingTests : IDisposable
{
	/// <summary>
	/// This id also names the exporter's output subfolder and its .htm file.
	/// </summary>
	const string ReportId = "repPlugInLNSS9[E01]_NetworkVulnerability_Summary";
	readonly string dataDir = TestEnvironment.TempDir("data");
	readonly string logDir = TestEnvironment.TempDir("log");

	/// <summary>The Report Center and the report pack installed, and a database with two sessions.</summary>
	public ReportingTests()
	{
		// The variables are set before any Run, because the started processes inherit the current
		// environment.
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		TestEnvironment.Run("repcenter.exe", "/install");
		TestEnvironment.Run("ReportPackSetup.exe", "");
		// The severity numbers are read back as names. Level 1 appears as High and level 2 as
		// Medium, as the exporter assertions show.
		using (SqliteConnection db = ADODB.ScanResultsDatabase.Open("Data Source=" + Path.Combine(dataDir, "scanresults.db")))
		using (SqliteCommand insert = new SqliteCommand(
			"INSERT INTO Scans VALUES (7, '2026-12-01 10:20:30', '127.0.0.1'), (8, '2026-12-02 08:00:00', '127.0.0.2');" +
			"INSERT INTO Vulnerabilities VALUES (7, 'HOSTA', 'Open share', 2), (7, 'HOSTB', 'Weak password', 1), (7, 'HOSTB', 'Banner shown', 3), (8, 'HOSTC', 'Other session', 1);" +
			"INSERT INTO Scan VALUES (1, '127.0.0.5', 'HOSTA', 7, 'Windows Server 2003', 'Service Pack 2'), (2, '127.0.0.6', 'HOSTB', 7, 'Windows XP', 'Service Pack 3'), (3, '127.0.0.7', 'HOSTC', 8, 'Other', '');" +
			"INSERT INTO AppsInstalled VALUES (1, 'Editor', '1.0', 'Acme'), (2, 'Bad Game', '2.1', 'Toys'), (3, 'Other session', '1', '');" +
			"INSERT INTO MissingPatches VALUES (1, 'KB1001', 'File server update'), (3, 'KB9999', 'Other session');", db))
			insert.ExecuteNonQuery();
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
		Directory.Delete(dataDir, true);
		Directory.Delete(logDir, true);
	}

	[Fact]
	public void ExporterWritesTheSessionsReportWithItsHead()
	{
		string outputDir = Path.Combine(dataDir, "out");
		// Each switch containing a path or brackets is quoted whole, so it reaches the exporter as
		// one argument.
		TestEnvironment.Run("rpexportop.exe", "\"/reportId:" + ReportId + "\" /session:7 \"/outputDir:" + outputDir + "\"");

		string html = File.ReadAllText(Path.Combine(outputDir, ReportId, ReportId + ".htm"));
		Assert.StartsWith("<head>", html);
		// The title joins the report name, the session's scanner address and its scan time. The
		// time's separators become underscores and its colons are dropped.
		Assert.Contains("<TITLE>Network Vulnerability Summary_127.0.0.1_2026_12_01_102030</TITLE>", html);
		Assert.Contains("Templates\\reportpack.css", html);
		// Session 7's hosts are listed in host order, each with its severity name.
		Assert.Contains("<tr><td>HOSTA</td><td>Open share</td><td>Medium</td></tr>\n<tr><td>HOSTB</td><td>Weak password</td><td>High</td></tr>", html);
		Assert.Contains("<tr><td>High</td><td>1</td></tr>\n<tr><td>Medium</td><td>1</td></tr>", html);
		Assert.DoesNotContain("HOSTC", html);
		// The exporter's scratch file TempHtml.htm must be removed once the report is written.
		Assert.False(File.Exists(Path.Combine(outputDir, ReportId, "TempHtml.htm")));
	}

	[Theory]
	[InlineData("repPlugInLNSS9[TOP05]_VulnerableHostsByVulnLevel", "<tr><td>HOSTB</td><td>High</td><td>2</td></tr>\n<tr><td>HOSTA</td><td>Medium</td><td>1</td></tr>")]
	[InlineData("repPlugInLNSS9[E03]_NetworkPatchingStatus", "<tr><td>HOSTA</td><td>KB1001</td><td>File server update</td></tr>\n</table>")]
	[InlineData("repPlugInLNSS9[E04]_SoftwareAudit", "<tr><td>HOSTA</td><td>Editor</td><td>1.0</td><td>Acme</td></tr>\n<tr><td>HOSTB</td><td>Bad Game</td><td>2.1</td><td>Toys</td></tr>")]
	[InlineData("repPlugInLNSS9[S03]_OS+SP_Distribution_OSbreakdown", "<tr><td>Windows Server 2003</td><td>Service Pack 2</td><td>HOSTA</td></tr>\n<tr><td>Windows XP</td><td>Service Pack 3</td><td>HOSTB</td></tr>")]
	public void ExporterWritesEachExecutiveReportFromTheSessionsRows(string reportId, string rows)
	{
		string outputDir = Path.Combine(dataDir, "out");
		TestEnvironment.Run("rpexportop.exe", "\"/reportId:" + reportId + "\" /session:7 \"/outputDir:" + outputDir + "\"");

		string html = File.ReadAllText(Path.Combine(outputDir, reportId, reportId + ".htm"));
		Assert.Contains(rows, html);
		Assert.DoesNotContain("HOSTC", html);
	}

	[Fact]
	public void ExporterPrintsUsageForAMissingParameter()
	{
		string outputDir = Path.Combine(dataDir, "out");
		// An empty /session: value must print the usage text and stop before the output folder is
		// created.
		string printed = TestEnvironment.Run("rpexportop.exe", "\"/reportId:" + ReportId + "\" /session: \"/outputDir:" + outputDir + "\"");

		Assert.Contains("Incorrect usage.", printed);
		Assert.False(Directory.Exists(outputDir));
	}

	[Fact]
	public void ExecutiveReportPageExportsTheFinishedSessionWhenShown()
	{
		// The helper's printed lines show several things. The page loads only once shown, not
		// while hidden. The reports of both sessions are exported, including a HOSTB row. No
		// export folder is left afterwards.
		string printed = TestEnvironment.Run("Security.Tests.exe", "executive-report 7");

		Assert.Contains("loaded while hidden: False", printed);
		Assert.Contains("loaded on show: True", printed);
		Assert.Contains("<TITLE>Network Vulnerability Summary_127.0.0.1_2026_12_01_102030</TITLE>", printed);
		Assert.Contains("<td>HOSTB</td>", printed);
		Assert.Contains("<TITLE>Network Vulnerability Summary_127.0.0.2_2026_12_02_080000</TITLE>", printed);
		Assert.Contains("export folders left: 0", printed);
	}

	[Theory]
	[InlineData(typeof(ReportPackUI.MainForm), "installBtn_Click")]
	[InlineData(typeof(ExecutiveReportsUI.MainForm), "actionLinkLabelLaunchReportPack_LinkClicked")]
	public void PagesLaunchTheRegisteredReportCenter(Type pageType, string handler)
	{
		// Both pages start repcenter.exe as a separate process, which is detected through its log
		// within 30 seconds. The process is killed before the assertion, so a failed check still
		// leaves no process running.
		using (Control page = (Control)Activator.CreateInstance(pageType))
			TestEnvironment.Click(page, handler);
		string log = Path.Combine(logDir, "lnss_v9_reportcenter.csv");
		bool started = TestEnvironment.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("Report Center started: /select:mainPluginLNSS9Id"), 30);
		TestEnvironment.KillProcesses("repcenter.exe");
		Assert.True(started);
	}

	[Fact]
	public void ReportPackPageDownloadsAndRunsTheInstallerWithoutThePack()
	{
		// The helper runs the install with the pack absent. It then checks the status line, the
		// request the page sends once the pack is installed, and the installed state after.
		string printed = TestEnvironment.Run("Security.Tests.exe", "report-pack-install");

		Assert.Contains("installed before: False", printed);
		Assert.Contains("status: Installing 20|20 Security Monitor", printed);
		Assert.Contains("request: idReportPack ReportPackWasInstalled", printed);
		Assert.Contains("installed after: True", printed);
	}

	[Fact]
	public void ReportPackPageCancelRemovesThePartialDownload()
	{
		// Cancelling must send no request, leave the pack uninstalled and delete the downloaded
		// kit.
		string printed = TestEnvironment.Run("Security.Tests.exe", "report-pack-cancel");

		Assert.DoesNotContain("request:", printed);
		Assert.Contains("installed after: False", printed);
		Assert.Contains("kit left: False", printed);
	}
}
