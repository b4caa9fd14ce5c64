/*
 * Runs plug-in pages in a console built by TestEnvironment.HostWith, with a RecordingPage
 * registered as idRecorder beside them so the requests the pages send can be checked afterwards.
 * Each test runs its steps inside RunUntilIdle through WithPages. It then checks two records:
 * RecordingPage.Requests, cleared in the constructor, and the lines of dproxy.log in the test's
 * log folder, which PluginCalls reads. The constructor points LANDETRO_LOGDIR at that folder and
 * prepares a data folder; Dispose clears both environment variables and deletes both folders.
 * Modal dialogs are answered from Application.Idle by the handler Answer installs, which Dispose
 * detaches.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using Xunit;

/// <summary>
/// The native plug-in pages (010 PagePartProxy, 011 Proxy) as the console hosts them, with the
/// plug-in host stand-in recording what they ask of the plug-ins (dproxy.log).
/// </summary>
public class ProxyTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance of the class for each test, so these folders are made for each
	/// test and deleted again in Dispose.
	/// </summary>
	readonly string logDir = TestEnvironment.TempDir("log");
	readonly string dataDir = TestEnvironment.TempDir("data");
	/// <summary>
	/// Holds only the handler Answer installed last. A test that answers a second dialog detaches
	/// the first handler itself, as the wizard test does, and Dispose detaches whatever is left.
	/// </summary>
	EventHandler answering;

	public ProxyTests()
	{
		// Set before any page is hosted, because the plug-in calls must land in dproxy.log under
		// this folder for PluginCalls to find them.
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		// The credentials test later reads settings.xml back from this data folder.
		TestEnvironment.UseData(dataDir, "profiles.xml", "settings.xml");
		// Requests is static and so shared by all tests; clearing it here limits each test's
		// assertions to its own requests.
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		// Removing a null or already removed handler does nothing, so this also holds for tests
		// that never called Answer.
		Application.Idle -= answering;
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(logDir, true);
		Directory.Delete(dataDir, true);
	}

	string[] PluginCalls()
	{
		string log = Path.Combine(logDir, "dproxy.log");
		// Gives an empty array when nothing was logged, so a Contains assertion fails with its own
		// message instead of throwing on a missing file.
		return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
	}

	static void WithPages(Action<ManagementConsole.ConsoleFramework> action, params string[] pages)
	{
		// The recording page is appended after the pages under test, so console.Pages[0] is the
		// first page passed in. Pages come in triples of id, assembly and type, as Scanner and
		// Audit show.
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith(pages.Concat(new[] { "idRecorder", "Security.Tests.exe", "RecordingPage" }).ToArray());
		TestEnvironment.RunUntilIdle(console, () => action(console));
	}

	/// <summary>The status bar's panes.</summary>
	static ToolStripItem[] Panes(ManagementConsole.ConsoleFramework console)
	{
		// panes is a private field of the console's base class. GetField on the derived type does
		// not return a base class's private fields, hence the lookup through BaseType.
		return (ToolStripItem[])console.GetType().BaseType.GetField("panes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(console);
	}

	static readonly string[] Scanner = { "idSecurityScanner", "PagePartProxy.dll", "PagePartProxy.PagePartProxy" };

	/// <summary>Answers the next modal dialog with the action; returns its type and text.</summary>
	Func<string> Answer(Func<Form, DialogResult> action)
	{
		// Both closures capture shown. The first modal dialog seen sets it, and after that Idle
		// events return early, so only one dialog is answered.
		string shown = null;
		answering = delegate
		{
			// LastOrDefault picks the most recently opened modal form when several are open.
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (dialog == null || shown != null) return;
			// The type name followed by every private string field joined with spaces; the tests
			// match only the type name with StartsWith.
			shown = dialog.GetType().Name + ": " + string.Join(" ", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog)));
			// Setting DialogResult closes a modal form and makes ShowDialog return that result.
			dialog.DialogResult = action(dialog);
		};
		Application.Idle += answering;
		// The returned function reads shown when it is called, so it gives null until a dialog has
		// appeared.
		return () => shown;
	}

	[Fact]
	public void SelectingAPageLoadsItsToolAndItsActionsAndLeavingIt()
	{
		string status = null;
		string[] titles = null;
		WithPages(console =>
		{
			console.SendRequest("idRecorder", "idSecurityScanner", "ReGenerateActionsList", true);
			Control page = console.Pages[0];
			// Reads the Title property of the four private action panels by reflection, in this
			// fixed order, to compare with the expected captions.
			titles = new[] { "actnavHelp", "actnavActions", "actnavCommonTasks", "actnavRemediate" }
				.Select(name => page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Select(panel => (string)panel.GetType().GetProperty("Title").GetValue(panel)).ToArray();
			TestEnvironment.SendMessage(page, 1037, 1, "scanning");
			// The same message is sent before and after the console moves to idRecorder. The
			// status pane is expected to keep only the text sent before the move.
			console.SendRequest("idRecorder", "idRecorder", "none", true);
			TestEnvironment.SendMessage(page, 1037, 1, "later");
			status = Panes(console)[1].Text;
		}, Scanner);

		string[] calls = PluginCalls();
		Assert.Equal("LoadTool|securityscannerui.dll|idSecurityScanner", calls[0]);
		Assert.Contains("SetToolParent|securityscannerui.dll", calls);
		Assert.Contains(calls, c => c.Contains("method=\"SwitchScannerView\""));
		// Collects the second field of every GetActions call. Distinct and OrderBy make the check
		// independent of how often, and in what order, each of 0 to 3 was asked for.
		Assert.Equal(new[] { "0", "1", "2", "3" }, calls.Where(c => c.StartsWith("GetActions|")).Select(c => c.Split('|')[1]).Distinct().OrderBy(t => t));
		// Left, the page no longer shows its tool's status text.
		Assert.Equal("scanning", status);
		Assert.Equal(new[] { "Help", "Actions", "Common Tasks", "Remediate" }, titles);
	}

	[Theory]
	[InlineData("idSecurityScanner", "newScan", "<module><call module=\"SecurityScannerUI\"/><action id=\"3\"/></module>")]
	[InlineData("idSecurityScanner", "loadFromDB", "<module><call module=\"SecurityScannerUI\"/><action id=\"11\"/></module>")]
	[InlineData("idSecurityScanner", "loadFromXML", "<module><call module=\"SecurityScannerUI\"/><action id=\"12\"/></module>")]
	[InlineData("idSecurityScanner", "saveScan", "<module><call module=\"SecurityScannerUI\"/><action id=\"2\"/></module>")]
	[InlineData("ScheduleScanUI", "newScheduledScan", "<module><call module=\"ScheduleScanUI\"/><action id=\"2\"/></module>")]
	[InlineData("LNSSVersion", "checkUpdates", "<module><call module=\"LNSSVersion\"/><action id=\"1\"/></module>")]
	[InlineData("ProgramUpdatesUI", "checkUpdates", "<module><call module=\"ProgramUpdatesUI\"/><action id=\"2\"/></module>")]
	public void SelectRequestsSendTheirActionToThePlugin(string id, string action, string xml)
	{
		WithPages(console =>
		{
			// The first select carries no action and must log no action call. Only the second,
			// with the action name, does, so exactly one logged line contains <action.
			console.SendRequest("idRecorder", id, "select", false);
			console.SendRequest("idRecorder", id, "select", false, action);
		}, id, "PagePartProxy.dll", "PagePartProxy.PagePartProxy");

		Assert.Equal(new[] { "ModuleCommToPlugin|" + xml }, PluginCalls().Where(c => c.Contains("<action")));
	}

	[Fact]
	public void TheWizardsOpenAndTheImportExportWizardSignalsTheConsole()
	{
		byte[] signal = null;
		// Listens on the named pipe for a 4-byte message. The assertion reads it as an Int32 and
		// expects 2.
		Thread pipe = TestEnvironment.ListenOnPipe("LNSS_9.0_main", 4, message => signal = message);
		Func<string> quickStart = null, wizard = null;
		WithPages(console =>
		{
			quickStart = Answer(dialog => DialogResult.OK);
			console.SendRequest("idRecorder", "idSecurityScanner", "select", false, "initWizard");
			// Detached before the second Answer call. Answer overwrites answering, so the first
			// handler would otherwise stay attached, out of Dispose's reach.
			Application.Idle -= answering;
			wizard = Answer(dialog => DialogResult.Cancel);
			console.SendRequest("idRecorder", "idSecurityScanner", "select", false, "impexWizard");
		}, Scanner);

		// Waits up to ten seconds for the listener thread, so that signal is set before it is
		// read.
		Assert.True(pipe.Join(10000));
		Assert.StartsWith("DQuickStart", quickStart());
		Assert.StartsWith("DImportExportWizard", wizard());
		Assert.Equal(2, BitConverter.ToInt32(signal, 0));
	}

	[Fact]
	public void CanCloseAsksWhileAScanRunsAndTellsTheDeploymentPages()
	{
		object whileRunning = null, afterwards = null;
		Func<string> prompt = null;
		WithPages(console =>
		{
			Control page = console.Pages[0];
			console.SendRequest("idRecorder", "idSecurityScanner", "select", false);
			TestEnvironment.SendMessage(page, 1044, 0, null);
			// Installed before CanClose so that the prompt raised during the request is answered
			// on Idle.
			prompt = Answer(dialog => DialogResult.No);
			whileRunning = console.SendRequest("idRecorder", "idSecurityScanner", "CanClose", false);
			// CanClose follows the last value sent with 1044. After 0, the page prompts, the
			// prompt is answered No and CanClose gives false; after 1, it gives true without the
			// assertions needing a prompt.
			TestEnvironment.SendMessage(page, 1044, 1, null);
			afterwards = console.SendRequest("idRecorder", "idSecurityScanner", "CanClose", false);
		}, "idSecurityScanner", "PagePartProxy.dll", "PagePartProxy.PagePartProxy", "deploypatchesui", "PagePartProxy.dll", "PagePartProxy.PagePartProxy");

		Assert.Equal(false, whileRunning);
		Assert.NotNull(prompt());
		Assert.Equal(true, afterwards);
		// The second proxy page, hosted as deploypatchesui, is expected to hear through its
		// plug-in that the application is closing.
		Assert.Contains("ModuleCommToPlugin|<module><call module=\"deploypatchesui\" method=\"ApplicationIsClosing\"/></module>", PluginCalls());
	}

	[Fact]
	public void ToolRequestsAndForwardedRequestsReachThePlugin()
	{
		object handle = null, credentials = null;
		WithPages(console =>
		{
			credentials = console.SendRequest("idRecorder", "idSecurityScanner", "UpdateCredentials", false);
			handle = console.SendRequest("idRecorder", "idSecurityScanner", "GetDelphiModuleHandle", false);
			console.SendRequest("idRecorder", "idSecurityScanner", "SetToolParent", false);
			// Sent to a second proxy page, ScheduleScanUI; its XML is expected to reach the
			// plug-in unchanged.
			console.SendRequest("idRecorder", "ScheduleScanUI", "NOT_USED", false, "<module><call module=\"ScheduleScanUI\" method=\"OpenSS\"/></module>");
		}, "idSecurityScanner", "PagePartProxy.dll", "PagePartProxy.PagePartProxy", "ScheduleScanUI", "PagePartProxy.dll", "PagePartProxy.PagePartProxy");

		// UpdateCredentials is expected to return null from this page, while GetDelphiModuleHandle
		// must give a non-zero handle.
		Assert.Null(credentials);
		Assert.NotEqual(IntPtr.Zero, handle);
		string[] calls = PluginCalls();
		Assert.Equal("LoadTool|securityscannerui.dll|idSecurityScanner", calls[0]);
		Assert.Contains("SetToolParent|securityscannerui.dll", calls);
		Assert.Contains("ModuleCommToPlugin|<module><call module=\"ScheduleScanUI\" method=\"OpenSS\"/></module>", calls);
	}

	[Fact]
	public void PluginMessagesBecomeStatusTextRequestsBroadcastsAndRefreshes()
	{
		string[] panes = null;
		string title = null;
		WithPages(console =>
		{
			Control page = console.Pages[0];
			console.SendRequest("idRecorder", "idSecurityScanner", "select", true);
			TestEnvironment.SendMessage(page, 1037, 2, "10 hosts");
			TestEnvironment.SendMessage(page, 1038, 0, "<module><call module=\"SecurityScannerUI\" method=\"Scan\"/></module>");
			TestEnvironment.SendMessage(page, 1039, 0, null);
			TestEnvironment.SendMessage(page, 1042, 0, "<scan/>");
			TestEnvironment.SendMessage(page, 1043, 0, null);
			TestEnvironment.SendMessage(page, 1046, 0, null);
			// The title is cleared first, so the non-empty check at the end shows that a later
			// message set it.
			console.MainForm.Text = "";
			TestEnvironment.SendMessage(page, 1047, 0, "<licence/>");
			panes = Panes(console).Select(p => p.Text).ToArray();
			title = console.MainForm.Text;
		}, "idSecurityScanner", "PagePartProxy.dll", "PagePartProxy.PagePartProxy", "idAppsInventory", "Security.Tests.exe", "RecordingPage",
			"ExecutiveReport_SoftwareAudit", "Security.Tests.exe", "RecordingPage", "idScanProfiles_NSAudit", "Security.Tests.exe", "RecordingPage");

		Assert.Equal("10 hosts", panes[2]);
		// Flattens each request to recipient, method and comma-joined arguments. A request without
		// arguments ends in a space, as the expected strings do.
		string[] requests = RecordingPage.Requests.Select(r => r[0] + " " + r[2] + " " + string.Join(",", ((object[])r[3]).Select(a => a.ToString()))).ToArray();
		Assert.Contains("idRecorder UpdateCredentials ", requests);
		Assert.Contains("ExecutiveReport_SoftwareAudit BroadcastFromDelphiPlugin <scan/>", requests);
		Assert.Contains("idScanProfiles_NSAudit UpdateProfilesList ", requests);
		Assert.Contains("idScanProfiles_NSAudit Refresh ", requests);
		Assert.Contains("idAppsInventory Refresh ", requests);
		Assert.Contains("idRecorder from framework <licence/>", requests);
		Assert.Contains("ModuleCommToPlugin|<module><call module=\"SecurityScannerUI\" method=\"Scan\"/></module>", PluginCalls());
		Assert.NotEqual("", title);
	}

	[Fact]
	public void ActionAndHelpLinksGoToThePluginAndTheHelp()
	{
		string help = Path.Combine(logDir, "lnss.chm");
		// An empty help file is enough, because the help call is logged to hhctrl.log in the log
		// folder and read back from there.
		File.WriteAllText(help, "");
		WithPages(console =>
		{
			Control page = console.Pages[0];
			// The link's Tag carries the action id, which is expected to reach the plug-in wrapped
			// in an <action id="7"/> call to SecurityScannerUI.
			page.GetType().GetMethod("action_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { new ActionLinkLabel { Tag = "7" }, null });
			// The help Tag is the file and the topic separated by |. The logged line must repeat
			// it exactly, followed by a newline.
			page.GetType().GetMethod("actionHelp_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { new ActionLinkLabel { Tag = help + "|scanning.htm" }, null });
		}, Scanner);

		Assert.Contains("ModuleCommToPlugin|<module><call module=\"SecurityScannerUI\"/><action id=\"7\"/></module>", PluginCalls());
		Assert.Equal(help + "|scanning.htm\n", File.ReadAllText(Path.Combine(logDir, "hhctrl.log")));
	}

	static readonly string[] Audit = { "idNetworkSoftwareAudit", "Proxy.dll", "Proxy.UserControl1" };

	[Fact]
	public void TheAuditPageRoutesScansByProfileScanTypeAndOpensQuickConfig()
	{
		Func<string> quickConfig = null;
		WithPages(console =>
		{
			// Three StartScan requests. The last names a profile that does not exist and is
			// expected to route nothing to idSecurityScanner.
			foreach (string profile in new[] { "Full Scan", "Quick Scan", "No Such Profile" })
				console.SendRequest("idRecorder", "idNetworkSoftwareAudit", "StartScan", false,
					"<module><call module=\"SecurityScannerUI\"><params><param name=\"profile\" value=\"" + profile + "\"/><param name=\"target\" value=\"HOSTA\"/></params></call></module>");
			quickConfig = Answer(dialog => DialogResult.OK);
			console.SendRequest("idRecorder", "idNetworkSoftwareAudit", "StartScan", false, "<module><call module=\"SecurityScannerUI\" method=\"ShowQuickConfig\"/></module>");
		}, Audit.Concat(new[] { "idSecurityScanner", "Security.Tests.exe", "RecordingPage" }).ToArray());

		object[] routed = RecordingPage.Requests.Where(r => (string)r[0] == "idSecurityScanner").ToArray();
		// Takes the first value attribute from each routed request's first argument, in the order
		// sent; only Full Scan and Quick Scan are expected.
		Assert.Equal(new[] { "Full Scan", "Quick Scan" }, routed.Select(r => System.Text.RegularExpressions.Regex.Match((string)((object[])((object[])r)[3])[0], "value=\"([^\"]+)\"").Groups[1].Value));
		Assert.StartsWith("DQuickStart", quickConfig());
	}

	[Fact]
	public void TheCredentialsPanelWritesEachChange()
	{
		string[] shown = null;
		WithPages(console =>
		{
			Control page = console.Pages[0];
			Func<string, Control> control = name => (Control)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
			((ComboBox)control("cbUsing")).SelectedIndex = 1;
			control("edUsername").Text = "scanner";
			control("edPassword").Text = "pw1";
			((CheckBox)control("ckSaveCredentials")).Checked = true;
			((CheckBox)control("ckUseComputerProfiles")).Checked = false;
			// The user name is emptied last. The settings file is still expected to keep the logon
			// type and checkbox choices made before it.
			control("edUsername").Text = "";
			console.SendRequest("idRecorder", "idNetworkSoftwareAudit", "UpdateCredentials", false);
			shown = new[] { control("cbUsing").Text, control("edPassword").Text, ((CheckBox)control("ckSaveCredentials")).Checked.ToString(), ((CheckBox)control("ckUseComputerProfiles")).Checked.ToString(), control("edUsername").Enabled.ToString() };
		}, Audit);

		string settings = File.ReadAllText(Path.Combine(dataDir, "settings.xml"));
		Assert.Contains("LogonType=\"1\"", settings);
		Assert.Contains("SaveCredentials=\"1\"", settings);
		Assert.Contains("UIScanUseGlbCredentials=\"1\"", settings);
		// shown[0], cbUsing's text, is skipped. The user name box is expected to stay enabled
		// after the name is emptied.
		Assert.Equal(new[] { "pw1", "True", "False", "True" }, shown.Skip(1));
	}
}
