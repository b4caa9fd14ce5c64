/*
 * Hosts geninfo.GenInfo pages in a console beside a RecordingPage and checks several results: the
 * category lists they write to generated_profiles.xml in the shipped Templates folder, what their
 * links start or send, and which help topic they open. Each test gets a data folder with the
 * shipped profiles and help topics and Missing Patches as the active profile, plus a log folder
 * that the started programs write to. The generated file is deleted first, so only the test's own
 * page can have written it. Links are followed by raising the browser's Navigating handler with
 * the anchor as the URI fragment.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using Xunit;

public class GenInfoTests : IDisposable
{
	readonly string dataDir = TestEnvironment.TempDir("data");
	readonly string logDir = TestEnvironment.TempDir("log");
	readonly string generated = Path.Combine(TestEnvironment.BinDir, "Data", "Templates", "generated_profiles.xml");

	/// <summary>The shipped profiles, with Missing Patches active.</summary>
	public GenInfoTests()
	{
		TestEnvironment.UseData(dataDir, "profiles.xml", "helptopics.xml");
		File.WriteAllText(Path.Combine(dataDir, "settings.xml"), "<settings><ProfileConfig ActiveProfile=\"Missing Patches\" /></settings>");
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		File.Delete(generated);
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
		Directory.Delete(dataDir, true);
		Directory.Delete(logDir, true);
	}

	/// <summary>Runs a console whose first page is a GenInfo page with the given id and calls the action on it.</summary>
	static void WithPage(string id, string recorderId, Action<PageControl> action)
	{
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith(id, "geninfo.dll", "geninfo.GenInfo", recorderId, "Security.Tests.exe", "RecordingPage");
		TestEnvironment.RunUntilIdle(console, () => action(console.Pages[0]));
	}

	static void Navigate(PageControl page, string anchor, bool handled)
	{
		// The anchor is appended as it is, so callers pass it URL-encoded, with %20 for a space.
		WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(new Uri("file:///bin/Data/Templates/generated_profiles.xml#" + anchor), "");
		TestEnvironment.Click(page, "webBrowser1_Navigating", e);
		// Cancel set to true means the page handled the link itself instead of letting the browser
		// navigate.
		Assert.Equal(handled, e.Cancel);
	}

	[Fact]
	public void ListPageWritesItsCategoryWithTheActiveProfile()
	{
		WithPage("idScanProfiles_Vulnerability", "idRecorder", page => { });

		string xml = File.ReadAllText(generated);
		Assert.Contains("<category name=\"Vulnerability Scanning\" id=\"VulnerabilityScanningCategory\">", xml);
		Assert.Contains("<name>Top SANS 20 Vulnerabilities</name>", xml);
		// Line endings are made CRLF first: an existing \r\n becomes \r\r\n and then \r\n again,
		// and a bare \n becomes \r\n. The three adjacent elements therefore match either way.
		Assert.Contains("<name>Missing Patches</name>\r\n      <description>Missing security updates and service packs.</description>\r\n      <active>1</active>", xml.Replace("\n", "\r\n").Replace("\r\r", "\r"));
		Assert.DoesNotContain("Full Scan", xml);
	}

	[Fact]
	public void RefreshRebuildsTheListOnlyWhileItIsShown()
	{
		WithPage("idScanProfiles_NSAudit", "idScanProfiles_Complete", page =>
		{
			// After OnLeave a Refresh must not write the file. After OnSelect the file is deleted
			// again, so the final check passes only if UpdateProfilesList rebuilt it.
			File.Delete(generated);
			page.OnLeave();
			page.Framework.SendRequest("idRecorder", "idScanProfiles_NSAudit", "Refresh", false);
			Assert.False(File.Exists(generated));
			page.OnSelect();
			File.Delete(generated);
			page.Framework.SendRequest("idRecorder", "idScanProfiles_NSAudit", "UpdateProfilesList", false);
		});

		Assert.Contains("NetworkAndSoftwareAuditCategory", File.ReadAllText(generated));
	}

	/// <summary>Listens once on the profiles editor's pipe and returns the name it got.</summary>
	static Thread ListenOnEditorPipe(Action<string> received)
	{
		// The message is decoded as UTF-16 and cut at the first NUL character, leaving just the
		// profile name.
		return TestEnvironment.ListenOnPipe("LNSS_9.0_profiles_editor", 512, message => received(Encoding.Unicode.GetString(message).Split('\0')[0]));
	}

	[Fact]
	public void SetActiveLinkWritesTheProfileTellsTheEditorAndReloads()
	{
		string told = null;
		Thread editor = ListenOnEditorPipe(name => told = name);
		WithPage("idScanProfiles_Complete", "idRecorder", page => Navigate(page, "LINK_ID_SET_ACTIVE_Quick%20Scan", true));
		// Join has a timeout, so a page that never writes to the pipe fails on told instead of
		// hanging the test.
		editor.Join(5000);

		string active = "";
		new CRMIMODULELib.ProfileConfigClass().GetActiveProfile(ref active);
		Assert.Equal("Quick Scan", active);
		// Making a profile active tells the editor "*", while an open link sends the profile's
		// name, as the next test expects.
		Assert.Equal("*", told);
		Assert.Contains("<name>Quick Scan</name>\n      <description>The most common checks, for a fast first look.</description>\n      <active>1</active>", File.ReadAllText(generated).Replace("\r\n", "\n"));
	}

	[Theory]
	[InlineData("LINK_ID_Full%20Scan", "ScanProfilesFramework.Main: Full Scan")]
	[InlineData(null, "ScanProfilesFramework.Main: Application is starting...")]
	public void LinksStartTheProfilesEditor(string anchor, string logged)
	{
		string told = null;
		Thread editor = anchor == null ? null : ListenOnEditorPipe(name => told = name);
		WithPage("idScanProfiles_Complete", "idRecorder", page =>
		{
			if (anchor == null) TestEnvironment.Click(page, "actLinkManageScanProfiles_LinkClicked");
			else Navigate(page, anchor, true);
		});
		string log = Path.Combine(logDir, "lnss_v9_framework.csv");
		// The log line shows that the editor process really started. The editor is then killed so
		// it does not outlive the test.
		bool started = TestEnvironment.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains(logged), 30);
		TestEnvironment.KillProcesses("scanprofiles.exe");
		if (editor != null) editor.Join(5000);

		Assert.True(started);
		if (anchor != null) Assert.Equal("Full Scan", told);
	}

	[Theory]
	[InlineData("ACTION_Profiles_VulnAsses", "idScanProfiles_Vulnerability")]
	[InlineData("ACTION_RMD_AutoDwnl", "PatchAutodownloadUI")]
	public void ActionLinksOpenTheirPages(string anchor, string target)
	{
		WithPage("idRemediationGen", target, page => Navigate(page, anchor, true));

		object[] request = Assert.Single(RecordingPage.Requests);
		// The action anchor maps to a page id, and that page receives an empty method name and no
		// arguments.
		Assert.Equal(new object[] { target, "idRemediationGen", "" }, new[] { request[0], request[1], request[2] });
		Assert.Empty((object[])request[3]);
	}

	[Fact]
	public void OverviewPageShowsItsTasksAndHelpTopics()
	{
		bool appTasks = false, patchTasks = true;
		WithPage("idRemediationApps", "idRecorder", page =>
		{
			// These are private fields, read by reflection inside the loop while the page is
			// alive. Only the application-management panel should be visible.
			appTasks = ((Control)page.GetType().GetField("ctAppManagement", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page)).Visible;
			patchTasks = ((Control)page.GetType().GetField("ctPatchADeployment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page)).Visible;
			TestEnvironment.Click(page, "helpAutoUninstallApplications_LinkClicked");
		});

		Assert.True(appTasks);
		Assert.False(patchTasks);
		Assert.True(File.Exists(Path.Combine(TestEnvironment.BinDir, "Data", "Templates", "template_remediationapps.xml")));
		// The help click is checked through the log, which records the help file and the topic
		// joined by '|'.
		Assert.Equal("lnss.chm|autouninstall.htm\n", File.ReadAllText(Path.Combine(logDir, "hhctrl.log")));
	}
}
