/*
 * Checks the Report Center page against a private data folder and log folder, both named through
 * environment variables. Before each page is built, a settings file holding the chosen home-page
 * address is written. The page's effect is then read back from the CSV log and the help log.
 * Dispose clears the variables and deletes both folders.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ReportCenterTests : IDisposable
{
	/// <summary>
	/// A fresh GUID in each name keeps test instances from sharing settings or logs. The log folder
	/// is not created here, so Dispose deletes it only if it exists.
	/// </summary>
	readonly string dataDir = Path.Combine(Path.GetTempPath(), "landetro-data-" + Guid.NewGuid().ToString("N"));
	readonly string logDir = Path.Combine(Path.GetTempPath(), "landetro-log-" + Guid.NewGuid().ToString("N"));

	public ReportCenterTests()
	{
		Directory.CreateDirectory(dataDir);
		// The About test expects a help topic to open, so the shipped help-topic file is copied
		// in.
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "helptopics.xml"), Path.Combine(dataDir, "helptopics.xml"));
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
		Directory.Delete(dataDir, true);
		if (Directory.Exists(logDir)) Directory.Delete(logDir, true);
	}

	/// <summary>
	/// Reads a private instance field by reflection. A name with no such field makes GetField
	/// return null, so the call throws.
	/// </summary>
	static object Field(object page, string name)
	{
		return page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
	}

	ReportCenterWebUI.MainForm PageWithHomePage(string address)
	{
		// The address goes into the attribute unescaped, so it must hold no double quote.
		File.WriteAllText(Path.Combine(dataDir, "settings.xml"), "<settings><InternalConfig ReportCenterHomePage=\"" + address + "\" /></settings>");
		return new ReportCenterWebUI.MainForm();
	}

	[Fact]
	public void PageOpensTheConfiguredAddressAndSurvivesAMalformedOne()
	{
		// Mono's browser shows nothing and keeps no address: what shows that the page took the
		// address is that it was read and parsed without an error being logged.
		string log = Path.Combine(logDir, "lnss_v9_reporting.csv");
		// A valid address must not produce the reporting log at all.
		using (PageWithHomePage("http://localhost/reportcenter/"))
			Assert.False(File.Exists(log));

		// A bracketed host that never closes cannot be parsed. The constructor still finishes and
		// keeps its browser, and the error goes to the log.
		using (ReportCenterWebUI.MainForm page = PageWithHomePage("http://[not an address"))
			Assert.NotNull(Field(page, "webBrowser"));
		Assert.Contains(",Error,\"ReportCenterWebUI\",\"MainForm..ctor: Error Invalid URI", File.ReadAllText(log));
	}

	[Fact]
	public void AboutLinkOpensItsHelpTopic()
	{
		using (ReportCenterWebUI.MainForm page = PageWithHomePage(""))
		{
			TestEnvironment.Click(page, "actionLblAboutReportCenter_LinkClicked");
		}
		Assert.Equal("lnss.chm|reporting.htm\n", File.ReadAllText(Path.Combine(logDir, "hhctrl.log")));
	}
}
