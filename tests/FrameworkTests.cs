/*
 * Hosts the management console in process: each test points a ConsoleFramework at a page-list XML
 * file, runs it until its message loop is idle, and then checks the pages it built, how a request
 * reaches its target page, and how closing behaves during a scan. RecordingPage is appended to the
 * console's own list so routed requests land in its static list, which a test clears before the
 * run and reads after it. Every test gets its own copy of the shipped data files, and Dispose
 * removes that copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using Xunit;

/// <summary>A page that records the requests it gets.</summary>
public class RecordingPage : PageControl
{
	/// <summary>
	/// Static, so a test can still read it after the console is gone. All test classes that host a
	/// RecordingPage share it, so those that read it clear it first.
	/// </summary>
	public static readonly List<object[]> Requests = new List<object[]>();

	/// <summary>Records each request but the host's question on closing.</summary>
	public override object OnRequest(string senderId, string method, params object[] list)
	{
		// Each entry holds this page's ID, the sender, the method and the arguments, which tests
		// read as request[0] to request[3].
		if (method != "CanClose") Requests.Add(new object[] { ID, senderId, method, list });
		return "done";
	}
}

public class FrameworkTests : IDisposable
{
	readonly string dataDir = TestEnvironment.TempDir("data");

	/// <summary>The console's pages write the settings they load: they get a data folder of their own.</summary>
	public FrameworkTests()
	{
		TestEnvironment.UseData(dataDir, Directory.GetFiles(Path.Combine(TestEnvironment.BinDir, "Data"), "*.xml").Select(Path.GetFileName).ToArray());
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(dataDir, true);
	}

	/// <summary>The console's own page list, plus a recording page under the given id.</summary>
	static string PageList(string recordingId)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(TestEnvironment.BinDir, "ManagementConsole.pages.xml"));
		XmlDocument recorder = new XmlDocument();
		recorder.Load(TestEnvironment.PageList(recordingId, "Security.Tests.exe", "RecordingPage"));
		// Only the first child of the one-page list is imported, so the recorder follows the
		// console's own pages and Pages[0] stays the report center. ImportNode is needed because a
		// node from another document can't be appended as it is.
		doc.DocumentElement.AppendChild(doc.ImportNode(recorder.DocumentElement.FirstChild, true));
		string path = Path.Combine(TestEnvironment.TempDir("pages"), "console.pages.xml");
		doc.Save(path);
		return path;
	}

	[Fact]
	public void ConsoleCreatesPagesFromItsListAndRoutesRequests()
	{
		RecordingPage.Requests.Clear();
		ManagementConsole.ConsoleFramework console = new ManagementConsole.ConsoleFramework();
		console.PageListPath = PageList("idRecorder");
		// missing starts non-null, so the Null check proves the console returned null for an
		// unknown id rather than the call never running.
		object result = null, missing = "not called";
		TestEnvironment.RunUntilIdle(console, delegate
		{
			// Per the assertions, the target gets only the trailing payload as its argument list.
			result = console.SendRequest("idReportCenter", "idRecorder", "Refresh", true, false, "<xml/>");
			missing = console.SendRequest("idReportCenter", "idNoSuchPage", "Refresh", false, "x");
		});

		PageControl reportCenter = console.Pages[0];
		Assert.IsType<ReportCenterWebUI.MainForm>(reportCenter);
		Assert.Equal("idReportCenter", reportCenter.ID);
		Assert.Equal("Report Center", reportCenter.Caption);
		Assert.Same(console, reportCenter.Framework);
		Assert.Equal("done", result);
		Assert.Null(missing);
		object[] request = Assert.Single(RecordingPage.Requests);
		Assert.Equal(new object[] { "idRecorder", "idReportCenter", "Refresh" }, new[] { request[0], request[1], request[2] });
		Assert.Equal(new object[] { "<xml/>" }, (object[])request[3]);
	}

	[Fact]
	public void ScanProfilesInitializerLoadsTheProfileIntoTheProfilesTool()
	{
		string logDir = TestEnvironment.TempDir("log");
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		ManagementConsole.ConsoleFramework host = new ManagementConsole.ConsoleFramework();
		host.PageListPath = Path.Combine(TestEnvironment.BinDir, "scanprofiles.pages.xml");
		Type initializerType = Type.GetType("scanprofiles.Initializer, scanprofiles", true);
		object initializer = Activator.CreateInstance(initializerType, true);
		// Set by reflection before the host runs the initializer. The log should then start by
		// loading the profiles tool and later pass "Full Scan" to it.
		initializerType.GetField("m_strProfile").SetValue(initializer, "Full Scan");
		host.ApplicationInitializer = (IAppInitializer)initializer;
		TestEnvironment.RunUntilIdle(host, delegate { });
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
		string[] calls = File.ReadAllLines(Path.Combine(logDir, "dproxy.log"));
		Directory.Delete(logDir, true);

		Assert.Equal("LoadTool|scanningprofilesui.dll|idScanningProfiles", calls[0]);
		Assert.Contains(calls, c => c.StartsWith("ModuleCommToPlugin|") && c.Contains("Full Scan"));
	}

	[Fact]
	public void ClosingDuringAScanAsksAndTheScanMenuFollowsTheScan()
	{
		ManagementConsole.ConsoleFramework console = new ManagementConsole.ConsoleFramework();
		console.PageListPath = PageList("idRecorder");
		bool[] states = null;
		Func<string> question = null;
		TestEnvironment.RunUntilIdle(console, delegate
		{
			Control scanner = console.Pages.First(p => p.ID == "idSecurityScanner");
			ToolStripItem newScan = console.MainForm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Name == "menuNewScan");
			// Per the final assertion, 1044 with 0 leaves New Scan disabled, and with 1 it enables
			// it again.
			TestEnvironment.SendMessage(scanner, 1044, 0, null);
			bool duringScan = newScan.Enabled;
			// Answering No keeps the main form open, and the returned function gives the
			// question's text afterwards.
			question = TestEnvironment.Answer(box => box.DialogResult = DialogResult.No);
			console.MainForm.Close();
			bool open = console.MainForm.Visible;
			TestEnvironment.SendMessage(scanner, 1044, 1, null);
			states = new[] { duringScan, open, newScan.Enabled };
		});

		Assert.Equal(new[] { false, true, true }, states);
		Assert.Contains("An operation is in progress.", question());
	}
}
