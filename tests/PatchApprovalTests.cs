/*
 * Checks the patch-approval page in two ways. PatchApprovalRun, shared as an xUnit class fixture,
 * runs the page once in a separate process and keeps its printed lines, which the first four tests
 * search for info and request lines. The remaining tests host the page in a console beside a
 * RecordingPage under the ScheduleScanUI id and reach its private handlers and fields by
 * reflection. Each test has a data folder with two scheduled scans, of which the dialog tests
 * expect only scan 7 to be listed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using Xunit;

/// <summary>The patch-approval page run from bin/ with two patch databases, once for the checks that need them.</summary>
public class PatchApprovalRun : IDisposable
{
	public readonly string[] Output;
	readonly string dataDir = TestEnvironment.TempDir("data");

	public PatchApprovalRun()
	{
		// Service-pack auto-approval is switched on before the run, and the first info line must
		// report it.
		File.WriteAllText(Path.Combine(dataDir, "autoremediation.xml"), "<autoremediation><property name=\"AutoApproveServicePacks\" value=\"1\"/></autoremediation>");
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
		// Trim drops the \r left over from splitting CRLF output on \n, so tests can match whole
		// lines exactly.
		Output = TestEnvironment.Run("Security.Tests.exe", "patch-approval").Split('\n').Select(l => l.Trim()).ToArray();
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
	}

	public void Dispose()
	{
		Directory.Delete(dataDir, true);
	}
}

public class PatchApprovalTests : IClassFixture<PatchApprovalRun>, IDisposable
{
	readonly string[] output;
	readonly string dataDir = TestEnvironment.TempDir("data");

	public PatchApprovalTests(PatchApprovalRun run)
	{
		// The fixture runs once per class, so every test here reads the same output.
		output = run.Output;
		TestEnvironment.UseData(dataDir, "profiles.xml", "helptopics.xml");
		File.WriteAllText(Path.Combine(dataDir, "schedulescans.xml"), "<schedulescans><scan id=\"3\" target=\"HOSTA\" profile=\"Software Audit\" enabled=\"1\" autodeploy_patches=\"1\" />" +
			"<scan id=\"7\" target=\"HOSTB\" profile=\"Missing Patches\" enabled=\"1\" autodeploy_SP=\"1\" description_text=\"weekly\" /></schedulescans>");
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(dataDir, true);
	}

	static void WithPage(Action<PageControl> action)
	{
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith("idRemediationDeployment", "RemediationDeployment.dll", "RemediationDeployment.CPatchApproval", "ScheduleScanUI", "Security.Tests.exe", "RecordingPage");
		TestEnvironment.RunUntilIdle(console, () => action(console.Pages[0]));
	}

	[Fact]
	public void PageOpensWithTheAutoApproveStateInItsInfoPanel()
	{
		Assert.Contains("info: Service Packs | Auto-approve all service packs (excluding patches) as they become available | patches_enu.mdb", output);
	}

	[Fact]
	public void OptionsDialogChangesAutoApprovalAndTheListRefreshes()
	{
		// Only the fixture's output is read, so this check and the next two depend on the steps of
		// that one run. An info line ends with the database that was loaded.
		Assert.Contains("info: All Patches and Service Packs | Auto-approve all patches and service packs as they become available | patches_enu.mdb", output);
	}

	[Fact]
	public void SwitchingTheDatabaseLanguageLoadsThatDatabase()
	{
		Assert.Contains("info: manual | patches_deu.mdb", output);
	}

	[Fact]
	public void RefreshRequestsRereadTheOptionsAndTheStateGoesToTheScheduledScans()
	{
		Assert.Contains("info: All Patches | Auto-approve all patches (excluding service packs) as they become available | patches_deu.mdb", output);
		// No row can be read (Jet), and an unapproved patch of the load before does not count: CheckUnapproved sends nothing.
		Assert.Equal(new[] { "request: PatchApprovalState_AllApproved" }, output.Where(l => l.StartsWith("request:")).Distinct());
	}

	[Fact]
	public void WithoutADatabaseThePageSaysSoAndFindReportsNoMatch()
	{
		string info = null;
		Func<string> message = null;
		WithPage(page =>
		{
			// No database exists for the hosted page, so its info label holds the missing-database
			// text.
			info = ((Label)page.GetType().GetField("lblAutoApproveInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text;
			// Closes the message box that the Find click shows and returns its text for the check
			// below.
			message = TestEnvironment.Answer(dialog => dialog.Close());
			((TextBox)page.GetType().GetField("textBoxFind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text = "KB1";
			TestEnvironment.Click(page, "btnFind_Click", EventArgs.Empty);
		});

		Assert.StartsWith("Database was not found.", info);
		Assert.Contains("No matches found.", message());
	}

	[Fact]
	public void ARowClickTogglesItsApprovalAndKeepsWhatAnotherWriterStored()
	{
		string afterRowClick = null, afterEmptyClick = null;
		WithPage(page =>
		{
			// No Access database runs here: the list is given its rows as the load would.
			page.GetType().GetField("listPatches", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, Enumerable.Range(0, 3)
				.Select(i => new RemediationDeployment.TPatchItem { title = "Late Patch", superSedIndex = (i + 1).ToString(), bid = "MS0" + i, qNumber = "", datePosted = "", severityString = "" }).ToList());
			CommonUtils.VirtualListView list = (CommonUtils.VirtualListView)page.GetType().GetField("listViewPatches", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
			list.VirtualListSize = 3;
			// 002's validation writes the same file after the page loaded it.
			File.WriteAllText(Path.Combine(dataDir, "autoremediation.xml"), "<autoremediation><application name=\"Bad Game\" version=\"\" publisher=\"\" validated=\"1\" /></autoremediation>");
			System.Drawing.Rectangle row = list.GetItemRect(0);
			// Clicking 5 pixels in and 2 down from row 0's corner lands inside that row and
			// toggles its approval.
			page.GetType().GetMethod("listViewPatches_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 2, 0) });
			afterRowClick = File.ReadAllText(Path.Combine(dataDir, "autoremediation.xml"));
			// This click is 2 pixels above the list's bottom, below the three rows, so it should
			// hit no row and leave the file unchanged.
			page.GetType().GetMethod("listViewPatches_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, list.ClientSize.Height - 2, 0) });
			afterEmptyClick = File.ReadAllText(Path.Combine(dataDir, "autoremediation.xml"));
		});

		Assert.Contains("<patch name=\"Late Patch_1\"", afterRowClick);
		// The application written after the page loaded is still there, so the toggle merges into
		// the current file.
		Assert.Contains("<application name=\"Bad Game\"", afterRowClick);
		Assert.Equal(afterRowClick, afterEmptyClick);
	}

	[Theory]
	[InlineData("btnNewSS_Click", "ShowNewSSForUninstApps", "")]
	[InlineData("btnViewAll_Click", "NOT_USED", "")]
	[InlineData("btnOpenSS_Click", "NOT_USED", "<param name=\"SSId\" ID=\"1\" value=\"7\" type=\"2\"/>")]
	public void ScheduledScansDialogListsTheDeployingScansAndSendsItsChoice(string button, string method, string parameter)
	{
		WithPage(page =>
		{
			TestEnvironment.Answer(dialog =>
			{
				CommonUtils.VirtualListView list = (CommonUtils.VirtualListView)dialog.GetType().GetField("listViewSchedScans", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
				// The dialog should list one scan, which is selected before the button is clicked.
				Assert.Equal(1, list.VirtualListSize);
				list.SelectItem(0, true);
				TestEnvironment.Click(dialog, button, EventArgs.Empty);
			});
			// Answer is set before the click that opens the dialog, so it is in place when the
			// dialog shows.
			TestEnvironment.Click(page, "btnManageSS_Click", EventArgs.Empty);
		});

		object[] request = Assert.Single(RecordingPage.Requests);
		Assert.Equal(new object[] { "ScheduleScanUI", "idRemediationDeployment", method }, new[] { request[0], request[1], request[2] });
		// For Open, the sole argument carries the selected scan's id 7 in an SSId param element.
		// The other buttons expect an empty string, which Contains always matches.
		Assert.Contains(parameter, (string)((object[])request[3])[0]);
	}

	[Fact]
	public void HelpOpensTheTopicsOfThePageAndTheDialog()
	{
		string help = TestEnvironment.HelpOpenedBy(() => WithPage(page =>
		{
			TestEnvironment.Answer(dialog =>
			{
				TestEnvironment.Click(dialog, "linkLabelHelp_LinkClicked");
				dialog.Close();
			});
			TestEnvironment.Click(page, "btnManageSS_Click", EventArgs.Empty);
			TestEnvironment.Click(page, "helpAutoDeployMsPatches_TopicID_LinkClicked");
		}));

		// Both topics land in one help log in click order: the dialog's link first, then the
		// page's.
		Assert.Equal("lnss.chm|patchdeployment_scheduledscans.htm\nlnss.chm|patchdeployment.htm\n", help);
	}
}
