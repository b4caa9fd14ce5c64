/*
 * Tests that host the apps inventory page (AppsInventory.CAppApproval) in a console as its first
 * page, with a validation page second, and drive the page through reflection. They read private
 * fields, call private handlers, and read the rows through the virtual list's text query. Modal
 * wizards and message boxes are answered from Application.Idle handlers, which still run while
 * those forms' modal loops are open. Each test gets its own data folder, seeded by the
 * constructor; Dispose clears LANDETRO_DATA and deletes the folder. RecordingPage.Requests is a
 * static list that keeps what the second page was sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using Xunit;

public class AppsInventoryTests : IDisposable
{
	/// <summary>
	/// A fresh folder for each test instance; Dispose deletes it with everything written into it.
	/// </summary>
	readonly string dataDir = TestEnvironment.TempDir("data");

	/// <summary>Two scanned applications, and a profile entry that one of them matches.</summary>
	public AppsInventoryTests()
	{
		TestEnvironment.UseInventoryData(dataDir, "<application name=\"Bad Game\" version=\"\" publisher=\"\" profile=\"Full Scan\" />");
		// Requests is static and outlives each test instance, so it is emptied here; otherwise
		// Assert.Single and Assert.Contains would see requests left over from earlier tests.
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		// Unset before the folder is deleted, so that nothing later reads a data folder that no
		// longer exists.
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(dataDir, true);
	}

	/// <summary>
	/// Finds public or non-public instance fields on the runtime type, plus public inherited ones,
	/// but not private fields of a base class; a wrong name makes GetField return null, and the
	/// call then throws NullReferenceException.
	/// </summary>
	static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
	}

	/// <summary>
	/// The apps inventory page is Pages[0], and the action is given that page; by default the
	/// second page, idAutoUninstallValidation, is the test's RecordingPage, so the requests sent to
	/// it are recorded instead of acted on.
	/// </summary>
	static void WithPage(Action<PageControl> action, string validationAssembly = "Security.Tests.exe", string validationClass = "RecordingPage")
	{
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith("idAppsInventory", "AppsInventory.dll", "AppsInventory.CAppApproval", "idAutoUninstallValidation", validationAssembly, validationClass);
		TestEnvironment.RunUntilIdle(console, () => action(console.Pages[0]));
	}

	/// <summary>
	/// Each row becomes "name: text of column 3"; the tests expect a profile name or "(none)"
	/// there, as in "Bad Game: Full Scan".
	/// </summary>
	static string[] Rows(PageControl page)
	{
		CommonUtils.VirtualListView list = Field<CommonUtils.VirtualListView>(page, "listViewApps");
		return Enumerable.Range(0, list.VirtualListSize).Select(i =>
		{
			string name, unauthorized;
			Invoke(page, "listViewApps_QueryItemText", i, 0, out name);
			Invoke(page, "listViewApps_QueryItemText", i, 3, out unauthorized);
			return name + ": " + unauthorized;
		}).ToArray();
	}

	/// <summary>
	/// Reflection writes the handler's out argument back into args[2], so the array is kept in a
	/// variable and read after the call.
	/// </summary>
	static void Invoke(object page, string method, int item, int subItem, out string text)
	{
		object[] args = { item, subItem, null };
		page.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, args);
		text = (string)args[2];
	}

	/// <summary>
	/// Three rows, in list order: the single entry with empty version and publisher shows on both
	/// Bad Game rows, and Editor, which no entry names, shows (none).
	/// </summary>
	[Fact]
	public void ListMergesScannedApplicationsWithTheProfilesEntries()
	{
		string[] rows = null;
		WithPage(page => rows = Rows(page));

		Assert.Equal(new[] { "Bad Game: Full Scan", "Bad Game: Full Scan", "Editor: (none)" }, rows);
	}

	/// <summary>
	/// The first Next leaves the start page. The second Next, with the name still empty, opens a
	/// message box; the test expects the wizard to stay on wizardPage2. The test then names the
	/// entry Editor, checks the first profile and finishes with three more Next calls. The
	/// validation page here is the real AppsValidation.
	/// </summary>
	[Fact]
	public void AddWizardNeedsANameAndAddsTheEntryThatTheValidationPageLists()
	{
		string[] rows = null, validationRows = null;
		bool keptOnNamePage = false;
		WithPage(page =>
		{
			EventHandler onIdle = null;
			onIdle = delegate
			{
				Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "AppInventoryWizard");
				if (wizard == null) return;
				// Unhooked first, because the wizard's own modal loop keeps raising Idle and the
				// handler must drive the wizard only once.
				Application.Idle -= onIdle;
				CommonUtils.Wizard.Wizard steps = Field<CommonUtils.Wizard.Wizard>(wizard, "wizardAddApp");
				steps.Next();
				EventHandler answer = null;
				answer = delegate
				{
					// The newest modal form other than the wizard is the message box raised by the
					// Next call below.
					Form message = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f != wizard);
					if (message == null) return;
					Application.Idle -= answer;
					message.DialogResult = DialogResult.OK;
				};
				// Hooked before the Next that raises the message, because that Next does not
				// return until the message box's modal loop ends.
				Application.Idle += answer;
				steps.Next();
				keptOnNamePage = steps.Page == Field<Control>(wizard, "wizardPage2");
				Field<TextBox>(wizard, "textBoxAppName").Text = "Editor";
				steps.Next();
				Field<CheckedListBox>(wizard, "ckListUnauthorized").SetItemChecked(0, true);
				steps.Next();
				steps.Next();
				steps.Next();
			};
			Application.Idle += onIdle;
			// The idle handler is hooked before the click, so it is already in place to find the
			// wizard while the wizard is open.
			TestEnvironment.Click(page, "btnAdd_Click");
			rows = Rows(page);
			// Pages is read by reflection from the framework; index 1 is the validation page added
			// by WithPage.
			PageControl validation = ((IList<PageControl>)page.Framework.GetType().GetProperty("Pages").GetValue(page.Framework))[1];
			CommonUtils.VirtualListView list = Field<CommonUtils.VirtualListView>(validation, "listViewApps");
			validationRows = Enumerable.Range(0, list.VirtualListSize).Select(i =>
			{
				string name;
				Invoke(validation, "listViewApps_QueryItemText", i, 1, out name);
				return name;
			}).ToArray();
		}, "AutoUninstallValidation.dll", "AutoUninstallValidation.AppsValidation");

		Assert.True(keptOnNamePage);
		Assert.Contains("Editor: Full Scan", rows);
		Assert.Contains("<application name=\"Editor\" version=\"\" publisher=\"\" profile=\"Full Scan\" />", File.ReadAllText(Path.Combine(dataDir, "applications.xml")));
		// Order is ignored; both the existing Bad Game entry and the new Editor entry must reach
		// the validation page's list.
		Assert.Equal(new[] { "Bad Game", "Editor" }, validationRows.OrderBy(n => n));
	}

	/// <summary>Answers the modal dialogs that open next, one answer each, in order.</summary>
	static void AnswerDialogs(params DialogResult[] answers)
	{
		int next = 0;
		EventHandler onIdle = null;
		onIdle = delegate
		{
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.DialogResult == DialogResult.None);
			if (dialog == null) return;
			dialog.DialogResult = answers[next++];
			if (next == answers.Length) Application.Idle -= onIdle;
		};
		Application.Idle += onIdle;
	}

	/// <summary>
	/// "game" matches rows 0 and 1 and no other row. The third click wraps back to 0, and after a
	/// match the button reads Find Next. A search with no match shows a message, answered OK; it
	/// resets lastFindIndex to -1 and the button to Go.
	/// </summary>
	[Fact]
	public void FindSelectsTheNextMatchWrapsAroundAndSaysWhenNothingMatches()
	{
		WithPage(page =>
		{
			CommonUtils.VirtualListView list = Field<CommonUtils.VirtualListView>(page, "listViewApps");
			Field<TextBox>(page, "textBoxFind").Text = "game";
			int[] found = new int[3];
			for (int i = 0; i < 3; i++)
			{
				TestEnvironment.Click(page, "btnFind_Click");
				// GetNextSelectedItem(-1) gives the first selected row, which is the match that
				// the click selected.
				found[i] = list.GetNextSelectedItem(-1);
			}
			Assert.Equal(new[] { 0, 1, 0 }, found);
			Assert.Equal("Find Next", Field<Button>(page, "btnFind").Text);

			Field<TextBox>(page, "textBoxFind").Text = "nothing like it";
			AnswerDialogs(DialogResult.OK);
			TestEnvironment.Click(page, "btnFind_Click");
			Assert.Equal(-1, Field<int>(page, "lastFindIndex"));
			Assert.Equal("Go", Field<Button>(page, "btnFind").Text);
		});
	}

	[Fact]
	public void RemoveAsksShowsTheAffectedApplicationsAndDeletesTheEntry()
	{
		string[] rows = null, effects = null;
		WithPage(page =>
		{
			// Row 0 is a Bad Game row, so its entry, the one matching any version, is the one
			// removed.
			Field<CommonUtils.VirtualListView>(page, "listViewApps").SelectItem(0, true);
			EventHandler onEffects = null;
			onEffects = delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "RemoveEffects");
				DotNetLib.Windows.Forms.ContainerListView tree = dialog == null ? null : Field<DotNetLib.Windows.Forms.ContainerListView>(dialog, "tlvAffected");
				if (tree == null || tree.Items.Count == 0) return;
				Application.Idle -= onEffects;
				effects = new[] { dialog.Text, Field<Label>(dialog, "lblNoAffectedApplications").Visible.ToString() }
					.Concat(tree.Items.SelectMany(item => new[] { item.Text }.Concat(item.Items.Select(child => child.Text)))).ToArray();
			};
			// Hooked before AnswerDialogs, so on the same Idle it reads the effects dialog before
			// that handler sets the dialog's result. It waits until the tree has items, so it does
			// not read the tree while it is still empty.
			Application.Idle += onEffects;
			// Yes confirms the removal; OK closes the effects dialog.
			AnswerDialogs(DialogResult.Yes, DialogResult.OK);
			TestEnvironment.Click(page, "btnRemove_Click");
			rows = Rows(page);
		});

		// The dialog title names the application, the "no affected applications" label is hidden,
		// and the tree holds Bad Game with its version and publisher as children.
		Assert.Equal(new[] { "Effects of the removal: Bad Game", "False", "Bad Game", "Ver. 2.1", "Pub. Toys" }, effects);
		Assert.Equal(new[] { "Bad Game: (none)", "Editor: (none)" }, rows);
		Assert.DoesNotContain("Bad Game", File.ReadAllText(Path.Combine(dataDir, "applications.xml")));
		// Index 2 of a recorded request is the method; the page asked the validation page to
		// refresh.
		Assert.Contains(RecordingPage.Requests, r => (string)r[2] == "Refresh");
	}

	[Fact]
	public void RefreshReloadsTheListAndTheLinkOpensTheValidationPage()
	{
		string[] rows = null;
		WithPage(page =>
		{
			// Written after the page has loaded, so only the Refresh request below can make the
			// new entry appear.
			File.WriteAllText(Path.Combine(dataDir, "applications.xml"), "<applications><application name=\"Editor\" version=\"1.0\" publisher=\"Acme\" profile=\"Software Audit\" /></applications>");
			page.Framework.SendRequest("idRemediation", "idAppsInventory", "from framework", false, "<call method=\"Refresh\"/>");
			rows = Rows(page);
			TestEnvironment.Click(page, "linkLblInfoValidation_LinkClicked");
		});

		Assert.Equal(new[] { "Editor: Software Audit", "Bad Game: (none)" }, rows);
		// Only the link's request is recorded: the Refresh was sent to idAppsInventory, not to the
		// recording page.
		object[] request = Assert.Single(RecordingPage.Requests);
		Assert.Equal(new object[] { "idAutoUninstallValidation", "idAppsInventory", "NOT_USED" }, new[] { request[0], request[1], request[2] });
	}

	/// <summary>
	/// ConfigureApp is given a row index: 2 is Editor and 1 is Bad Game, which has its own entry
	/// and one inherited from the entry that matches any version.
	/// </summary>
	[Fact]
	public void ConfigureRefusesInheritedProfilesAndWritesTheCheckedOnes()
	{
		string[] rows = null;
		bool inheritedKept = false, nextOnStart = true;
		// Bad Game 2.1 has an entry of its own and one inherited from the entry that matches any
		// version.
		File.WriteAllText(Path.Combine(dataDir, "applications.xml"), "<applications><application name=\"Bad Game\" version=\"\" publisher=\"\" profile=\"Full Scan\" />" +
			"<application name=\"Bad Game\" version=\"2.1\" publisher=\"Toys\" profile=\"Software Audit\" /></applications>");
		WithPage(page =>
		{
			EventHandler onIdle = null;
			onIdle = delegate
			{
				Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ConfigureAppWizard" && f.Visible);
				if (wizard == null) return;
				Application.Idle -= onIdle;
				CommonUtils.Wizard.Wizard steps = Field<CommonUtils.Wizard.Wizard>(wizard, "wizardAddApp");
				CheckedListBox profiles = Field<CheckedListBox>(wizard, "ckListUnauthorized");
				// Read before anything is checked; the test expects Next to be disabled here.
				nextOnStart = steps.btnNext.Enabled;
				profiles.SetItemChecked(profiles.Items.IndexOf("Software Audit"), true);
				steps.Next();
				steps.Next();
			};
			Application.Idle += onIdle;
			TestEnvironment.Click(page, "ConfigureApp", 2);
			rows = Rows(page);

			EventHandler onInherited = null;
			onInherited = delegate
			{
				Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ConfigureAppWizard" && f.Visible);
				if (wizard == null) return;
				Application.Idle -= onInherited;
				CheckedListBox profiles = Field<CheckedListBox>(wizard, "ckListUnauthorized");
				int inherited = profiles.Items.Cast<string>().ToList().FindIndex(p => p.StartsWith("Full Scan ("));
				// If no inherited item is listed, the wizard is cancelled and inheritedKept stays
				// false, so the test fails.
				if (inherited < 0)
				{
					wizard.DialogResult = DialogResult.Cancel;
					return;
				}
				AnswerDialogs(DialogResult.OK);
				bool before = profiles.GetItemChecked(inherited);
				profiles.SetItemChecked(inherited, !before);
				// True only if the inherited item was checked and trying to uncheck it left it
				// checked; the message answered OK is the refusal.
				inheritedKept = before && profiles.GetItemChecked(inherited);
				wizard.DialogResult = DialogResult.Cancel;
			};
			Application.Idle += onInherited;
			TestEnvironment.Click(page, "ConfigureApp", 1);
		});

		Assert.False(nextOnStart);
		Assert.Contains("Editor: Software Audit", rows);
		Assert.Contains("<application name=\"Editor\" version=\"1.0\" publisher=\"Acme\" profile=\"Software Audit\" />", File.ReadAllText(Path.Combine(dataDir, "applications.xml")));
		Assert.True(inheritedKept);
	}

	[Fact]
	public void SortKeepsProfileRowsFirstAndHelpOpensItsTopic()
	{
		string[] ascending = null, descending = null;
		string help = TestEnvironment.HelpOpenedBy(() => WithPage(page =>
		{
			TestEnvironment.Click(page, "listViewApps_ColumnClick", new ColumnClickEventArgs(2));
			ascending = Rows(page);
			TestEnvironment.Click(page, "listViewApps_ColumnClick", new ColumnClickEventArgs(2));
			descending = Rows(page);
			TestEnvironment.Click(page, "helpAutoUninstallApplications_LinkClicked");
		}));

		// Two clicks on column 2 give two different orders; both are given in full because the Bad
		// Game rows do not stay together in the first one.
		Assert.Equal(new[] { "Bad Game: Full Scan", "Editor: (none)", "Bad Game: Full Scan" }, ascending);
		Assert.Equal(new[] { "Bad Game: Full Scan", "Bad Game: Full Scan", "Editor: (none)" }, descending);
		// HelpOpenedBy returns what the help opener was given, as "help file|topic" followed by a
		// newline.
		Assert.Equal("lnss.chm|autouninstall_stepa.htm\n", help);
	}
}
