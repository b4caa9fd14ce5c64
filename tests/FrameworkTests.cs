using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using LandetroAppFramework;
using LandetroAppFramework.UI;
using Xunit;

/// <summary>A page that records the requests it gets.</summary>
public class RecordingPage : PageControl
{
	public static readonly List<object[]> Requests = new List<object[]>();

	public override object OnRequest(string senderId, string method, params object[] list)
	{
		Requests.Add(new object[] { ID, senderId, method, list });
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
		object result = null, missing = "not called";
		TestEnvironment.RunUntilIdle(console, delegate
		{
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
	public void ScanProfilesInitializerSendsLoadProfileThroughTheHost()
	{
		RecordingPage.Requests.Clear();
		ManagementConsole.ConsoleFramework host = new ManagementConsole.ConsoleFramework();
		host.PageListPath = PageList("idScanningProfiles");
		Type initializerType = Type.GetType("scanprofiles.Initializer, scanprofiles", true);
		object initializer = Activator.CreateInstance(initializerType, true);
		initializerType.GetField("m_strProfile").SetValue(initializer, "Full Scan");
		host.ApplicationInitializer = (IAppInitializer)initializer;
		TestEnvironment.RunUntilIdle(host, delegate { });

		object[] request = Assert.Single(RecordingPage.Requests);
		Assert.Equal(new object[] { "idScanningProfiles", "initializer", "LoadProfile" }, new[] { request[0], request[1], request[2] });
		Assert.Equal(new object[] { "Full Scan" }, (object[])request[3]);
	}
}
