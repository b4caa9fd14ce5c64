using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Runs a page the way the console runs it, in a process that starts from bin/ as the console
/// does (the page finds the programs beside it through Application.StartupPath).
/// </summary>
static class Program
{
	static int Main(string[] args)
	{
		if (args.Length == 2 && args[0] == "executive-report") return ExecutiveReport(int.Parse(args[1]));
		if (args.Length == 1 && args[0] == "report-pack-install") return ReportPackDownload(false);
		if (args.Length == 1 && args[0] == "report-pack-cancel") return ReportPackDownload(true);
		if (args.Length == 1 && args[0] == "patch-approval") return PatchApproval();
		if (args.Length >= 2 && args[0] == "import-export") return ImportExport(args[1], args.Length > 2 ? args[2] : "", args.Skip(3).ToArray());
		return 1;
	}

	/// <summary>
	/// The executive-report page hears that a scan session finished while it is hidden, then is
	/// shown by idAnalyzeUI and hears of the next session while it builds that report: prints
	/// whether it loaded an exported report, the reports, and whether closing the console removed
	/// the export folders.
	/// </summary>
	static int ExecutiveReport(int session)
	{
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith("idRecorder", "Security.Tests.exe", "RecordingPage", "ExecutiveReport_NetworkVulnerabilitySummary", "ExecutiveReportsUI.dll", "ExecutiveReportsUI.MainForm");
		TestEnvironment.RunUntilIdle(console, delegate
		{
			Control page = console.Pages[1];
			LinkLabel print = (LinkLabel)page.GetType().GetField("actionLinkLabelPrintReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
			Action<int> finished = id => console.BroadcastRequest("idSecurityScanner", "BroadcastFromDelphiPlugin",
				"<module name='SecurityScannerUI'><call><params><param name='ScanStarted' value='0'/><param name='SessionID' value='" + id + "'/></params></call></module>");
			finished(session);
			Console.WriteLine("loaded while hidden: " + print.Enabled);
			console.SendRequest("idAnalyzeUI", "ExecutiveReport_NetworkVulnerabilitySummary", "OnShow", true);
			// The next session finishes while that report is being built.
			finished(session + 1);
			Console.WriteLine("loaded on show: " + TestEnvironment.WaitFor(() => print.Enabled, 60));
			foreach (string report in ExportFolders().SelectMany(dir => Directory.GetFiles(dir, "*.htm", SearchOption.AllDirectories)))
				Console.WriteLine(File.ReadAllText(report));
		});
		Console.WriteLine("export folders left: " + ExportFolders().Length);
		return 0;
	}

	/// <summary>
	/// The report-pack page, with the pack not installed, downloads the installer kit from this
	/// machine and runs it, or is cancelled halfway through the download: prints whether the pack
	/// is installed before and after, the page's status texts, the requests idAnalyzeUI got and whether the kit's file is
	/// left.
	/// </summary>
	static int ReportPackDownload(bool cancel)
	{
		const string installedKey = @"SOFTWARE\LANDETRO\ReportCenter\3.6\LANDETRO Software\LanSurveyor\Reports\IDS\*";
		string kitFile = Path.Combine(Path.GetTempPath(), "SM_ErrorReports.exe");
		Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\LANDETRO\ReportCenter\3.6\LANDETRO Software");
		Console.WriteLine("installed before: " + (Registry.LocalMachine.OpenSubKey(installedKey) != null));
		ManualResetEvent cancelled = new ManualResetEvent(false);
		using (HttpListener server = new HttpListener())
		{
			server.Prefixes.Add("http://localhost:8731/");
			server.Start();
			new Thread(() =>
			{
				HttpListenerContext request = server.GetContext();
				byte[] kit = File.ReadAllBytes(Path.Combine(TestEnvironment.BinDir, "ReportPackSetup.exe"));
				request.Response.ContentLength64 = kit.Length;
				// Cancelled, the kit stops halfway until the page gives up on it.
				request.Response.OutputStream.Write(kit, 0, cancel ? kit.Length / 2 : kit.Length);
				request.Response.OutputStream.Flush();
				if (cancel) cancelled.WaitOne(30000);
				else request.Response.Close();
			}) { IsBackground = true }.Start();

			ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith("idAnalyzeUI", "Security.Tests.exe", "RecordingPage", "idReportPack", "ReportPackUI.dll", "ReportPackUI.MainForm");
			TestEnvironment.RunUntilIdle(console, delegate
			{
				object page = console.Pages[1];
				Control status = (Control)page.GetType().GetField("statusLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
				status.TextChanged += delegate { Console.WriteLine("status: " + status.Text); };
				TestEnvironment.Click(page, "installBtn_Click");
				if (cancel)
				{
					TestEnvironment.WaitFor(() => File.Exists(kitFile) && new FileInfo(kitFile).Length > 0, 30);
					TestEnvironment.Click(page, "cancelBtn_Click");
					cancelled.Set();
				}
				TestEnvironment.WaitFor(() => RecordingPage.Requests.Count > 0, cancel ? 3 : 60);
			});
		}
		foreach (object[] request in RecordingPage.Requests)
			Console.WriteLine("request: " + request[1] + " " + request[2]);
		Console.WriteLine("installed after: " + (Registry.LocalMachine.OpenSubKey(installedKey) != null));
		Console.WriteLine("kit left: " + File.Exists(kitFile));
		return 0;
	}

	/// <summary>
	/// The patch-approval page with two patch databases (empty files where there are none, taken
	/// away again: the Jet provider that reads them is not implemented under Mono) and service packs
	/// auto-approved: prints its info panel as it opens, after the options dialog also auto-approves
	/// patches, after a switch to the second database once the options are cleared and after a
	/// Refresh2 request once patches are auto-approved again (an earlier load's unapproved patch
	/// no longer counts); then the requests the scheduled-scans page got, CheckUnapproved's among
	/// them.
	/// </summary>
	static int PatchApproval()
	{
		string folder = Path.Combine(TestEnvironment.BinDir, "Data", "PatchManagement");
		string[] databases = { Path.Combine(folder, "patches_enu.mdb"), Path.Combine(folder, "patches_deu.mdb") };
		string[] made = databases.Where(database => !File.Exists(database)).ToArray();
		foreach (string database in made) File.WriteAllText(database, "");
		try
		{
			ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith("idRemediationDeployment", "RemediationDeployment.dll", "RemediationDeployment.CPatchApproval", "ScheduleScanUI", "Security.Tests.exe", "RecordingPage");
			TestEnvironment.RunUntilIdle(console, delegate
			{
				Control page = console.Pages[0];
				Func<string, object> field = name => page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
				BackgroundWorker worker = (BackgroundWorker)field("backgroundWorkerLoadPatches");
				Action print = delegate
				{
					TestEnvironment.WaitFor(() => !worker.IsBusy, 30);
					Label info = (Label)field("lblAutoApproveInfo");
					LinkLabel manual = (LinkLabel)field("linkManualApprove");
					Console.WriteLine("info: " + (info.Visible ? info.Text + " | " + ((LinkLabel)field("lblLinkAutoApprove")).Text : manual.Visible ? "manual" : "") + " | " + Path.GetFileName((string)field("currentLanguage")));
				};
				print();
				EventHandler answer = null;
				answer = delegate
				{
					Form options = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
					if (options == null) return;
					Application.Idle -= answer;
					((CheckBox)options.GetType().GetField("chkAutoApprovePatches", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options)).Checked = true;
					TestEnvironment.Click(options, "btnOk_Click", EventArgs.Empty);
				};
				Application.Idle += answer;
				TestEnvironment.Click(page, "lblLinkAutoApprove_LinkClicked");
				print();
				ComboBox languages = (ComboBox)field("cmbLanguages");
				File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("LANDETRO_DATA"), "autoremediation.xml"), "<autoremediation/>");
				languages.SelectedIndex = 1;
				TestEnvironment.Click(page, "cmbLanguages_SelectedIndexChanged", EventArgs.Empty);
				print();
				File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("LANDETRO_DATA"), "autoremediation.xml"), "<autoremediation><property name=\"AutoApprovePatches\" value=\"1\"/></autoremediation>");
				// An earlier load found an unapproved patch; the next load finds none.
				page.GetType().GetField("atLeastOneUnapproved", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, true);
				console.SendRequest("idScanProfiles", "idRemediationDeployment", "Refresh2", false);
				print();
				console.SendRequest("idScanProfiles", "idRemediationDeployment", "from framework", false, "<module><call method=\"CheckUnapproved\"/></module>");
				TestEnvironment.WaitFor(() => false, 1);
			});
		}
		finally
		{
			foreach (string database in made) File.Delete(database);
		}
		foreach (object[] request in RecordingPage.Requests)
			Console.WriteLine("request: " + request[2]);
		return 0;
	}

	/// <summary>
	/// The import and export wizard, as the console opens it, run through one task (export,
	/// file, instance or factory) on the location with every configuration chosen, each conflict
	/// answered with the next of the answers (a button of the confirmation: btnAutoRename,
	/// btnKeepExisting, btnAddNew): prints the messages it shows and the page it stays on.
	/// </summary>
	static int ImportExport(string task, string location, string[] answers)
	{
		configieui.DImportExportWizard wizard = new configieui.DImportExportWizard(location);
		Func<string, object> field = name => wizard.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
		int next = 0;
		HashSet<Form> answered = new HashSet<Form>();
		Application.Idle += delegate
		{
			foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != wizard && f.Visible && f.Modal && answered.Add(f)).ToList())
			{
				if (dialog is configieui.DConfirmation)
					((Button)dialog.GetType().GetField(answers[Math.Min(next++, answers.Length - 1)], BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dialog)).PerformClick();
				else
				{
					Console.WriteLine("message: " + string.Join(" ", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog))));
					dialog.Close();
				}
			}
		};
		wizard.Shown += delegate
		{
			((RadioButton)field(task == "export" ? "rbExport" : task == "file" ? "rbImportFromFile" : task == "instance" ? "rbImportFromAnotherInstance" : "rbImportFactorySettings")).Checked = true;
			CommonUtils.Wizard.Wizard pages = (CommonUtils.Wizard.Wizard)field("wizard");
			pages.Next();
			if (task == "factory") return;
			pages.Next();
			if (pages.Page != field("wizardPageConfigurations"))
			{
				Console.WriteLine("stays on: " + pages.Page.Name);
				wizard.Close();
				return;
			}
			bool built = TestEnvironment.WaitFor(() => ((Control)field("treeView")).Visible, 30);
			if (((TreeView)field("treeView")).Nodes.Count == 0)
			{
				Console.WriteLine("nothing to choose, tree built: " + built);
				wizard.Close();
				return;
			}
			TestEnvironment.Click(wizard, "btnSelectAll_Click", EventArgs.Empty);
			pages.Next();
		};
		Application.Run(wizard);
		return 0;
	}

	static string[] ExportFolders()
	{
		return Directory.GetDirectories(Path.GetTempPath(), "Rpexportop*");
	}
}
