using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

public class ReportingTests : IDisposable
{
	const string ReportId = "repPlugInLNSS9[E01]_NetworkVulnerability_Summary";
	readonly string dataDir = TestEnvironment.TempDir("data");
	readonly string logDir = TestEnvironment.TempDir("log");

	/// <summary>The Report Center and the report pack installed, and a database with two sessions.</summary>
	public ReportingTests()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		TestEnvironment.Run("repcenter.exe", "/install");
		TestEnvironment.Run("ReportPackSetup.exe", "");
		using (SqliteConnection db = ADODB.ScanResultsDatabase.Open("Data Source=" + Path.Combine(dataDir, "scanresults.db")))
		using (SqliteCommand insert = new SqliteCommand(
			"INSERT INTO Scans VALUES (7, '2026-12-01 10:20:30', '127.0.0.1'), (8, '2026-12-02 08:00:00', '127.0.0.2');" +
			"INSERT INTO Vulnerabilities VALUES (7, 'HOSTA', 'Open share', 2), (7, 'HOSTB', 'Weak password', 1), (8, 'HOSTC', 'Other session', 1);", db))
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
		TestEnvironment.Run("rpexportop.exe", "\"/reportId:" + ReportId + "\" /session:7 \"/outputDir:" + outputDir + "\"");

		string html = File.ReadAllText(Path.Combine(outputDir, ReportId, ReportId + ".htm"));
		Assert.StartsWith("<head>", html);
		Assert.Contains("<TITLE>Network Vulnerability Summary_127.0.0.1_2026_12_01_102030</TITLE>", html);
		Assert.Contains("Templates\\reportpack.css", html);
		Assert.Contains("<tr><td>HOSTA</td><td>Open share</td><td>Medium</td></tr>\n<tr><td>HOSTB</td><td>Weak password</td><td>High</td></tr>", html);
		Assert.Contains("<tr><td>High</td><td>1</td></tr>\n<tr><td>Medium</td><td>1</td></tr>", html);
		Assert.DoesNotContain("HOSTC", html);
		Assert.False(File.Exists(Path.Combine(outputDir, ReportId, "TempHtml.htm")));
	}

	[Fact]
	public void ExporterPrintsUsageForAMissingParameter()
	{
		string outputDir = Path.Combine(dataDir, "out");
		string printed = TestEnvironment.Run("rpexportop.exe", "\"/reportId:" + ReportId + "\" /session: \"/outputDir:" + outputDir + "\"");

		Assert.Contains("Incorrect usage.", printed);
		Assert.False(Directory.Exists(outputDir));
	}

	[Fact]
	public void ExecutiveReportPageExportsTheFinishedSessionWhenShown()
	{
		string printed = TestEnvironment.Run("Security.Tests.exe", "executive-report 7");

		Assert.Contains("loaded while hidden: False", printed);
		Assert.Contains("loaded on show: True", printed);
		Assert.Contains("<TITLE>Network Vulnerability Summary_127.0.0.1_2026_12_01_102030</TITLE>", printed);
		Assert.Contains("<td>HOSTB</td>", printed);
		Assert.Contains("export folders left: 0", printed);
	}

	[Theory]
	[InlineData(typeof(ReportPackUI.MainForm), "installBtn_Click")]
	[InlineData(typeof(ExecutiveReportsUI.MainForm), "actionLinkLabelLaunchReportPack_LinkClicked")]
	public void PagesLaunchTheRegisteredReportCenter(Type pageType, string handler)
	{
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
		string printed = TestEnvironment.Run("Security.Tests.exe", "report-pack-install");

		Assert.Contains("installed before: False", printed);
		Assert.Contains("request: idReportPack ReportPackWasInstalled", printed);
		Assert.Contains("installed after: True", printed);
	}

	[Fact]
	public void ReportPackPageCancelRemovesThePartialDownload()
	{
		string printed = TestEnvironment.Run("Security.Tests.exe", "report-pack-cancel");

		Assert.DoesNotContain("request:", printed);
		Assert.Contains("installed after: False", printed);
		Assert.Contains("kit left: False", printed);
	}
}
