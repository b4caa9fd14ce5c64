/*
 * Tests that host the validation page (AutoUninstallValidation.AppsValidation) as the console's
 * first page, optionally with more pages, and drive it through reflection and Application.Idle
 * handlers. The constructor seeds inventory data with an entry that makes Bad Game 2.1 from Toys
 * unauthorized, and adds scheduled scan 5 on HOSTA with that profile and auto-uninstall on.
 * Answered dialogs have their string fields recorded in prompts. The one idle handler is kept in a
 * field so that Dispose can unhook it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using Xunit;

public class AutoUninstallValidationTests : IDisposable
{
	readonly string dataDir = TestEnvironment.TempDir("data");
	/// <summary>
	/// One string per answered dialog: the values of that dialog's non-public string fields, joined
	/// by spaces.
	/// </summary>
	readonly List<string> prompts = new List<string>();
	/// <summary>
	/// Kept so Dispose can unhook it; the handler stays hooked after its last answer and then just
	/// returns.
	/// </summary>
	EventHandler answering;

	/// <summary>A scanned computer with an application that a profile entry makes unauthorized, and a scheduled scan with that profile.</summary>
	public AutoUninstallValidationTests()
	{
		TestEnvironment.UseInventoryData(dataDir, "<application name=\"Bad Game\" version=\"2.1\" publisher=\"Toys\" profile=\"Full Scan\" />");
		File.WriteAllText(Path.Combine(dataDir, "schedulescans.xml"), "<schedulescans><scan id=\"5\" target=\"HOSTA\" profile=\"Full Scan\" enabled=\"1\" autouninstall_applications=\"1\" description_text=\"nightly\" /></schedulescans>");
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		Application.Idle -= answering;
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(dataDir, true);
	}

	static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
	}

	/// <summary>
	/// The validation page is always Pages[0]; otherPages supplies more pages, three strings each:
	/// an id, an assembly and a class.
	/// </summary>
	static void WithPages(Action<PageControl> action, params string[] otherPages)
	{
		string[] pages = new[] { "idAutoUninstallValidation", "AutoUninstallValidation.dll", "AutoUninstallValidation.AppsValidation" }.Concat(otherPages).ToArray();
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith(pages);
		TestEnvironment.RunUntilIdle(console, () => action(console.Pages[0]));
	}

	static string[] Rows(PageControl page)
	{
		CommonUtils.VirtualListView list = Field<CommonUtils.VirtualListView>(page, "listViewApps");
		// Five columns joined by " | ": status, name, version, publisher and computer, as in
		// "Pending | Bad Game | 2.1 | Toys | HOSTA".
		return Enumerable.Range(0, list.VirtualListSize).Select(i => string.Join(" | ", Enumerable.Range(0, 5).Select(column =>
		{
			object[] args = { i, column, null };
			page.GetType().GetMethod("listViewApps_QueryItemText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, args);
			return (string)args[2];
		}))).ToArray();
	}

	/// <summary>Answers the modal dialogs that open next, in order, noting the text of each.</summary>
	void AnswerDialogs(params Func<Form, DialogResult>[] answers)
	{
		int next = 0;
		answering = delegate
		{
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.DialogResult == DialogResult.None && f.Visible);
			if (dialog == null || next == answers.Length) return;
			prompts.Add(string.Join(" ", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog))));
			dialog.DialogResult = answers[next++](dialog);
		};
		Application.Idle += answering;
	}

	[Fact]
	public void ListShowsTheUnauthorizedApplicationsFoundOnScannedComputers()
	{
		string[] rows = null;
		WithPages(page => rows = Rows(page));

		Assert.Equal(new[] { "Pending | Bad Game | 2.1 | Toys | HOSTA" }, rows);
	}

	/// <summary>
	/// Version 1.0 is installed, already validated, and has an entry with Software Audit, which
	/// scan 6 uses; only scan 5 uses Full Scan. Validating 2.1 should therefore give a prompt that
	/// counts 1 scan, even though it is answered No.
	/// </summary>
	[Fact]
	public void ValidationIsRecordedAndThePromptCountsTheMatchingScheduledScans()
	{
		// Another version, validated before, is uninstalled by a scan with another profile.
		using (Mono.Data.Sqlite.SqliteConnection db = ADODB.ScanResultsDatabase.Open("Data Source=" + Path.Combine(dataDir, "scanresults.db")))
		using (Mono.Data.Sqlite.SqliteCommand insert = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO AppsInstalled VALUES (1, 'Bad Game', '1.0', 'Toys')", db))
			insert.ExecuteNonQuery();
		File.WriteAllText(Path.Combine(dataDir, "applications.xml"), "<applications><application name=\"Bad Game\" version=\"2.1\" publisher=\"Toys\" profile=\"Full Scan\" />" +
			"<application name=\"Bad Game\" version=\"1.0\" publisher=\"Toys\" profile=\"Software Audit\" /></applications>");
		File.WriteAllText(Path.Combine(dataDir, "autoremediation.xml"), "<autoremediation><application name=\"Bad Game\" version=\"1.0\" publisher=\"Toys\" validated=\"1\" /></autoremediation>");
		File.WriteAllText(Path.Combine(dataDir, "schedulescans.xml"), "<schedulescans><scan id=\"5\" target=\"HOSTA\" profile=\"Full Scan\" enabled=\"1\" autouninstall_applications=\"1\" />" +
			"<scan id=\"6\" target=\"HOSTA\" profile=\"Software Audit\" enabled=\"1\" autouninstall_applications=\"1\" /></schedulescans>");
		string[] rows = null;
		WithPages(page =>
		{
			// The row is found by its version column, because the test does not fix the row order.
			Field<CommonUtils.VirtualListView>(page, "listViewApps").SelectItem(Array.FindIndex(Rows(page), r => r.Contains("| 2.1 |")), true);
			AnswerDialogs(prompt => DialogResult.No);
			TestEnvironment.Click(page, "btnValidate_Click", EventArgs.Empty);
			rows = Rows(page);
		});

		Assert.Equal(new[] { "Validated | Bad Game | 1.0 | Toys | HOSTA", "Validated | Bad Game | 2.1 | Toys | HOSTA" }, rows.OrderBy(r => r));
		Assert.Contains("version=\"2.1\" publisher=\"Toys\" validated=\"1\"", File.ReadAllText(Path.Combine(dataDir, "autoremediation.xml")));
		Assert.Contains("Bad Game (Version 2.1, Publisher Toys) is validated. 1 scheduled scan(s) will uninstall it", Assert.Single(prompts));
	}

	[Theory]
	[InlineData("btnNewSS_Click", "ShowNewSSForUninstApps", "")]
	[InlineData("btnViewAll_Click", "NOT_USED", "")]
	[InlineData("btnOpenSS_Click", "NOT_USED", "<param name=\"SSId\" ID=\"1\" value=\"5\" type=\"2\"/>")]
	public void ScheduledScansDialogSendsItsChoiceToTheScheduledScansPage(string button, string method, string parameter)
	{
		// Written before the page loads, so the application is already validated when the
		// scheduled scans dialog opens.
		File.WriteAllText(Path.Combine(dataDir, "autoremediation.xml"), "<autoremediation><application name=\"Bad Game\" version=\"2.1\" publisher=\"Toys\" validated=\"1\" /></autoremediation>");
		WithPages(page =>
		{
			// The function selects the first scan and clicks one of the dialog's buttons, then
			// returns whatever result that button left, so AnswerDialogs does not overwrite it.
			AnswerDialogs(dialog =>
			{
				Field<CommonUtils.VirtualListView>(dialog, "listViewSchedScans").SelectItem(0, true);
				TestEnvironment.Click(dialog, button, EventArgs.Empty);
				return dialog.DialogResult;
			});
			TestEnvironment.Click(page, "btnManageSS_Click", EventArgs.Empty);
		}, "ScheduleScanUI", "Security.Tests.exe", "RecordingPage");

		object[] request = Assert.Single(RecordingPage.Requests);
		Assert.Equal(new object[] { "ScheduleScanUI", "idAutoUninstallValidation", method }, new[] { request[0], request[1], request[2] });
		// Element 0 of request[3] is the XML parameter; in the two cases with "", Contains always
		// holds, so only the target and method are checked for them.
		Assert.Contains(parameter, (string)((object[])request[3])[0]);
	}

	[Fact]
	public void AComputerNameOpensARemoteConnectionOnThatComputer()
	{
		string[] tabs = null;
		WithPages(page =>
		{
			// The public static format string takes the computer name; here it is filled in with
			// SERVER9.
			string parameters = (string)typeof(AutoUninstallValidation.Commons).GetField("MOD_COMM_XML_RDParams").GetValue(null);
			page.GetType().GetMethod("ModuleComm", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(page, new object[] { "idRemoteDesktopConnections", "OpenRemoteConnection", string.Format(parameters, "SERVER9") });
			// Pages[1] is the remote desktop page; if Pages is not an IList of pages, remote is
			// null and the Field call that follows throws.
			PageControl remote = page.Framework.GetType().GetProperty("Pages").GetValue(page.Framework) is IList<PageControl> all ? all[1] : null;
			tabs = Field<TabControl>(remote, "tcOpenRemoteDesktop").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
		}, "idRemoteDesktopConnections", "OpenRemoteDesktop.dll", "OpenRemoteDesktop.UpdatesHistory");

		// The remote page keeps its Computers tab first and adds a tab named after the computer.
		Assert.Equal(new[] { "Computers", "SERVER9" }, tabs);
	}

	[Fact]
	public void InventoryChangesReachTheListAndTheLinkLeadsBack()
	{
		string[] rows = null;
		WithPages(page =>
		{
			File.WriteAllText(Path.Combine(dataDir, "applications.xml"), "<applications><application name=\"Editor\" version=\"\" publisher=\"\" profile=\"Software Audit\" /></applications>");
			// Sent as if from the inventory page; the list then shows Editor with version 1.0 and
			// publisher Acme on HOSTA, although the entry gives no version or publisher.
			page.Framework.SendRequest("idAppsInventory", "idAutoUninstallValidation", "Refresh", false, null);
			rows = Rows(page);
			TestEnvironment.Click(page, "ctAppsInventory_LinkClicked");
		}, "idAppsInventory", "Security.Tests.exe", "RecordingPage");

		Assert.Equal(new[] { "Pending | Editor | 1.0 | Acme | HOSTA" }, rows);
		object[] request = Assert.Single(RecordingPage.Requests);
		// This page sends "NOT USED" with a space, where the inventory page's link sends
		// "NOT_USED".
		Assert.Equal(new object[] { "idAppsInventory", "idAutoUninstallValidation", "NOT USED" }, new[] { request[0], request[1], request[2] });
	}

	[Fact]
	public void ListSortsByTheClickedColumnAndHelpOpensItsTopic()
	{
		File.WriteAllText(Path.Combine(dataDir, "applications.xml"), "<applications><application name=\"Bad Game\" version=\"\" publisher=\"\" profile=\"Full Scan\" />" +
			"<application name=\"Editor\" version=\"\" publisher=\"\" profile=\"Full Scan\" /></applications>");
		string[] first = null, second = null;
		string help = TestEnvironment.HelpOpenedBy(() => WithPages(page =>
		{
			TestEnvironment.Click(page, "listViewApps_ColumnClick", new ColumnClickEventArgs(1));
			first = Rows(page);
			TestEnvironment.Click(page, "listViewApps_ColumnClick", new ColumnClickEventArgs(1));
			second = Rows(page);
			TestEnvironment.Click(page, "helpValidateApplications_TopicID_LinkClicked");
		}));

		// The second click on the same column gives exactly the reverse of the first order, and
		// both orders hold the same two names.
		Assert.Equal(Enumerable.Reverse(first), second);
		Assert.Equal(new[] { "Bad Game", "Editor" }, first.Concat(second).Select(r => r.Split('|')[1].Trim()).Distinct().OrderBy(n => n));
		Assert.Equal("lnss.chm|validateapplications.htm\n", help);
	}
}
