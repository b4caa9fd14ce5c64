/*
 * Drives the remote desktop page, hosted in a console beside a RecordingPage registered as
 * StartScanUI, calling its private handlers and reading its fields by reflection. The constructor
 * writes a computer profile with its own logon for SERVER2 and global credentials in settings.xml,
 * both with passwords Base64-encoded by Encoded, and points LANDETRO_DATA at that folder.
 * Connections are opened through the private CreateNewConnection via Connect, through the
 * new-connection dialog, or by requests to the page; each opens a tab whose rdpc client the tests
 * inspect. Dialogs are answered on Application.Idle by Answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using OpenRemoteDesktop;
using Xunit;

public class RemoteDesktopTests : IDisposable
{
	/// <summary>
	/// xUnit creates an instance for each test, so each test gets its own data folder, and Dispose
	/// deletes it.
	/// </summary>
	readonly string dataDir = TestEnvironment.TempDir("data");

	/// <summary>A computer profile with its own credentials, and global ones for the rest.</summary>
	public RemoteDesktopTests()
	{
		File.WriteAllText(Path.Combine(dataDir, "computerprofiles.xml"),
			"<computerprofiles><computer name=\"SERVER2\"><Logon Username=\"profileuser\" Password=\"" + Encoded("profilepw") + "\" /></computer></computerprofiles>");
		File.WriteAllText(Path.Combine(dataDir, "settings.xml"),
			"<settings><PasswordStorageConfig LogonType=\"1\" /><OptionConfig User=\"globaluser\" Password=\"" + Encoded("globalpw") + "\" /></settings>");
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
		// Requests is static; clearing it leaves only this test's request for the Assert.Single in
		// PerformScanNowShowsTheStartScanPage.
		RecordingPage.Requests.Clear();
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(dataDir, true);
	}

	static string Encoded(string password)
	{
		// Base64 of the UTF-8 bytes. The clients are expected to receive the decoded clear text,
		// for example profilepw for SERVER2.
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(password));
	}

	static T Field<T>(object page, string name)
	{
		// Looks up public as well as private instance fields, and is used on the page and on its
		// tab pages alike.
		return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(page);
	}

	static void WithPage(Action<UpdatesHistory, TabControl> action)
	{
		ManagementConsole.ConsoleFramework console = TestEnvironment.HostWith("idRemoteDesktopConnections", "OpenRemoteDesktop.dll", "OpenRemoteDesktop.UpdatesHistory", "StartScanUI", "Security.Tests.exe", "RecordingPage");
		// Pages[0] is the remote desktop page because it is listed first. The tab control is read
		// once, before the action runs.
		TestEnvironment.RunUntilIdle(console, () => action((UpdatesHistory)console.Pages[0], Field<TabControl>(console.Pages[0], "tcOpenRemoteDesktop")));
	}

	/// <summary>Answers the next dialog of type T that opens.</summary>
	static void Answer<T>(Action<T> fill, DialogResult result) where T : Form
	{
		EventHandler onIdle = null;
		onIdle = delegate
		{
			// Only modal forms of type T count, so Answer<Form> matches any modal dialog.
			T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Modal);
			if (dialog == null) return;
			// The handler removes itself at the first match, so each call answers exactly one
			// dialog.
			Application.Idle -= onIdle;
			fill(dialog);
			dialog.DialogResult = result;
		};
		Application.Idle += onIdle;
	}

	static bool Connect(UpdatesHistory page, string computer)
	{
		// Passes the computer name, empty strings for the other text arguments, TrueColor and
		// false for both flags. Its bool result is expected to be true for a computer whose tab is
		// already open and false for the local machine.
		return (bool)page.GetType().GetMethod("CreateNewConnection", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(page, new object[] { computer, "", "", "", Machine.Colors.TrueColor, false, false });
	}

	static AxMSTSCLib.AxMsRdpClient Client(TabPage tab)
	{
		return Field<AxMSTSCLib.AxMsRdpClient>(tab, "rdpc");
	}

	[Fact]
	public void NewConnectionOpensATabForTheComputerOnce()
	{
		WithPage((page, tabs) =>
		{
			Answer<frmNewConnection>(dialog =>
			{
				// The padding is expected to be trimmed: both the tab and the client's server read
				// SERVER1.
				dialog.txtMachineName.Text = " SERVER1 ";
				dialog.txtUserName.Text = "admin";
				dialog.txtPassword.Text = "pw";
				dialog.cmbColorDepth.SelectedItem = Machine.Colors.HighColor16;
			}, DialogResult.OK);
			TestEnvironment.Click(page, "commonTaskNewConnection_LinkClicked");
			Assert.Equal(new[] { "Computers", "SERVER1" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
			AxMSTSCLib.AxMsRdpClient client = Client(tabs.SelectedTab);
			Assert.True(client.Connected);
			// HighColor16, chosen in the dialog, is expected to reach the client as a colour depth
			// of 16.
			Assert.Equal(new object[] { "SERVER1", "admin", "pw", 16 }, new object[] { client.Server, client.UserName, client.AdvancedSettings2.ClearTextPassword, client.ColorDepth });

			// With Computers selected, connecting again to SERVER1 opens no second tab; it
			// reselects SERVER1's tab.
			tabs.SelectedIndex = 0;
			Assert.True(Connect(page, "SERVER1"));
			Assert.Equal(2, tabs.TabCount);
			Assert.Equal("SERVER1", tabs.SelectedTab.Text);

			Answer<Form>(dialog => { }, DialogResult.OK);
			// The lowercased local computer name is refused: a dialog appears, Answer<Form>
			// answers it with OK, and no tab is added.
			Assert.False(Connect(page, SystemInformation.ComputerName.ToLower()));
			Assert.Equal(2, tabs.TabCount);
		});
	}

	[Fact]
	public void OpenRemoteConnectionUsesTheComputersOrTheGlobalCredentials()
	{
		WithPage((page, tabs) =>
		{
			// SERVER2 has a computer profile and SERVER3 has none. The tabs opened in that order,
			// at indexes 1 and 2, are expected to carry the profile logon and the global logon.
			foreach (string computer in new[] { "SERVER2", "SERVER3" })
				page.Framework.SendRequest("idAutoUninstallValidation", "idRemoteDesktopConnections", "", true, true,
					"<module><call method=\"OpenRemoteConnection\"><params><param name=\"ServerName\" value=\"" + computer + "\" /></params></call></module>");

			Assert.Equal(new object[] { "SERVER2", "profileuser", "profilepw" }, new object[] { Client(tabs.TabPages[1]).Server, Client(tabs.TabPages[1]).UserName, Client(tabs.TabPages[1]).AdvancedSettings2.ClearTextPassword });
			Assert.Equal(new object[] { "SERVER3", "globaluser", "globalpw" }, new object[] { Client(tabs.TabPages[2]).Server, Client(tabs.TabPages[2]).UserName, Client(tabs.TabPages[2]).AdvancedSettings2.ClearTextPassword });
		});
	}

	[Fact]
	public void DisconnectClosesTheSelectedTabAndDisconnectAllTheRest()
	{
		WithPage((page, tabs) =>
		{
			foreach (string computer in new[] { "SERVER1", "SERVER2", "SERVER3" }) Connect(page, computer);
			// The clients are kept before their tabs go, so their Connected state can still be
			// checked after removal.
			AxMSTSCLib.AxMsRdpClient first = Client(tabs.TabPages[1]), last = Client(tabs.TabPages[3]);

			// Disconnect acts on the selected tab, the last one opened (SERVER3). Its removal is
			// awaited with WaitFor.
			TestEnvironment.Click(page, "actionDisconnect_LinkClicked");
			Assert.True(TestEnvironment.WaitFor(() => tabs.TabCount == 3, 10));
			Assert.False(last.Connected);
			Assert.Equal(new[] { "Computers", "SERVER1", "SERVER2" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

			TestEnvironment.Click(page, "commonTaskDisconnectAll_LinkClicked");
			// The condition is never true, so WaitFor always runs out its one-second limit before
			// the tabs are checked.
			TestEnvironment.WaitFor(() => false, 1);
			Assert.Equal(new[] { "Computers" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
			Assert.False(first.Connected);
			Assert.False(tabs.Visible);
		});
	}

	[Fact]
	public void PerformScanNowShowsTheStartScanPage()
	{
		WithPage((page, tabs) => TestEnvironment.Click(page, "lblPerformScanNow_Click"));

		object[] request = Assert.Single(RecordingPage.Requests);
		Assert.Equal(new object[] { "StartScanUI", "idRemoteDesktopConnections", "" }, new[] { request[0], request[1], request[2] });
		Assert.Equal(new object[] { "<module><call caller=\"idRemoteDesktopConnections\" module=\"StartScanUI\" run_in_background=\"0\" method=\"\"></call></module>" }, (object[])request[3]);
	}

	[Fact]
	public void ComputerListSortsByTheClickedColumn()
	{
		WithPage((page, tabs) =>
		{
			// The tab control is made visible first. The rows are added out of order and with
			// mixed case in column 1.
			tabs.Visible = true;
			foreach (string[] row in new[] { new[] { "10.0.0.9", "beta" }, new[] { "10.0.0.10", "Alpha" }, new[] { "10.0.0.1", "gamma" } })
				page.lvComputers.Items.Add(new ListViewItem(new[] { row[0], row[1], "Windows XP", "Enabled" }));

			TestEnvironment.Click(page, "lvComputers_ColumnClick", new ColumnClickEventArgs(1));
			// Sorting column 1 ignores case, putting Alpha before beta. The second click on the
			// same column reverses the order and changes the column's image index from 9 to 10.
			Assert.Equal(new[] { "Alpha", "beta", "gamma" }, page.lvComputers.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
			Assert.Equal(9, page.lvComputers.Columns[1].ImageIndex);

			TestEnvironment.Click(page, "lvComputers_ColumnClick", new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "gamma", "beta", "Alpha" }, page.lvComputers.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
			Assert.Equal(10, page.lvComputers.Columns[1].ImageIndex);
		});
	}
}
