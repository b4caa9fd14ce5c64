using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LandetroAppFramework;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

/// <summary>What the tests share: a registry of their own, the programs in bin/ and the host.</summary>
static class TestEnvironment
{
	public static string BinDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

	/// <summary>The tests, and the programs they start, keep their registry in a folder of their own.</summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void UseOwnRegistry()
	{
		if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", TempDir("registry"));
		// A program's folder ends with a separator, and the pages count on it; the test runner's
		// domain is set up without one.
		string programFolder = AppDomain.CurrentDomain.BaseDirectory;
		if (!string.IsNullOrEmpty(programFolder) && !programFolder.EndsWith("/"))
		{
			AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
			setup.ApplicationBase += "/";
		}
	}

	public static string TempDir(string name)
	{
		string dir = Path.Combine(Path.GetTempPath(), "landetro-" + name + "-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	/// <summary>Runs a program of bin/ under Mono and returns what it printed.</summary>
	public static string Run(string program, string arguments)
	{
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, program) + "\" " + arguments);
		start.UseShellExecute = false;
		start.RedirectStandardOutput = true;
		using (Process process = Process.Start(start))
		{
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	/// <summary>Ends the processes whose command line names the program.</summary>
	public static void KillProcesses(string program)
	{
		foreach (string dir in Directory.GetDirectories("/proc"))
		{
			int pid;
			if (!int.TryParse(Path.GetFileName(dir), out pid) || pid == Process.GetCurrentProcess().Id) continue;
			try
			{
				if (File.ReadAllText(Path.Combine(dir, "cmdline")).Contains(program)) Process.GetProcessById(pid).Kill();
			}
			catch (Exception)
			{
				// The process has ended meanwhile.
			}
		}
	}

	/// <summary>A page list of the pages (id, assembly, class) given.</summary>
	public static string PageList(params string[] pages)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml("<pages/>");
		for (int i = 0; i < pages.Length; i += 3)
		{
			XmlElement page = doc.CreateElement("page");
			page.SetAttribute("id", pages[i]);
			page.SetAttribute("assembly", pages[i + 1]);
			page.SetAttribute("class", pages[i + 2]);
			page.SetAttribute("caption", pages[i]);
			doc.DocumentElement.AppendChild(page);
		}
		string path = Path.Combine(TempDir("pages"), "tests.pages.xml");
		doc.Save(path);
		return path;
	}

	/// <summary>Makes the folder the programs' data folder, with these of the shipped data files.</summary>
	public static void UseData(string dataDir, params string[] shippedFiles)
	{
		foreach (string file in shippedFiles)
			File.Copy(Path.Combine(BinDir, "Data", file), Path.Combine(dataDir, file));
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
	}

	/// <summary>
	/// A data folder with the shipped profiles and settings, the profiles' application entries
	/// given, and a scanned computer with two applications, Editor 1.0 and Bad Game 2.1.
	/// </summary>
	public static void UseInventoryData(string dataDir, string applications)
	{
		UseData(dataDir, "profiles.xml", "settings.xml", "helptopics.xml");
		File.WriteAllText(Path.Combine(dataDir, "applications.xml"), "<applications>" + applications + "</applications>");
		using (Mono.Data.Sqlite.SqliteConnection db = ADODB.ScanResultsDatabase.Open("Data Source=" + Path.Combine(dataDir, "scanresults.db")))
		using (Mono.Data.Sqlite.SqliteCommand insert = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO Scan (ScanID, IP, HostName) VALUES (1, '127.0.0.5', 'HOSTA');" +
			"INSERT INTO AppsInstalled VALUES (1, 'Editor', '1.0', 'Acme'), (1, 'Bad Game', '2.1', 'Toys');", db))
			insert.ExecuteNonQuery();
	}

	/// <summary>Runs the action with a log folder of its own and returns the help topics it opened.</summary>
	public static string HelpOpenedBy(Action action)
	{
		string logDir = TempDir("log");
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", logDir);
		try
		{
			action();
			string log = Path.Combine(logDir, "hhctrl.log");
			return File.Exists(log) ? File.ReadAllText(log) : "";
		}
		finally
		{
			Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
			Directory.Delete(logDir, true);
		}
	}

	/// <summary>A console with the pages (id, assembly, class) given.</summary>
	public static ManagementConsole.ConsoleFramework HostWith(params string[] pages)
	{
		ManagementConsole.ConsoleFramework console = new ManagementConsole.ConsoleFramework();
		console.PageListPath = PageList(pages);
		return console;
	}

	/// <summary>Calls a page's event handler as its control would.</summary>
	public static void Click(object page, string handler, EventArgs e = null)
	{
		page.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(page, new object[] { null, e });
	}

	/// <summary>Calls a page's method that takes a row, as its handlers do for the selected row.</summary>
	public static void Click(object page, string method, int row)
	{
		page.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(page, new object[] { row });
	}

	/// <summary>Runs the host until its window is idle, calls the action there, then closes the window.</summary>
	public static void RunUntilIdle<T>(FormApplication<T> host, Action action) where T : IProductInformation, new()
	{
		Exception failure = null;
		EventHandler onIdle = null;
		onIdle = delegate
		{
			Application.Idle -= onIdle;
			try { action(); } catch (Exception ex) { failure = ex; }
			host.MainForm.Close();
		};
		Application.Idle += onIdle;
		// Mono's browser stand-in stops every browser when one is finalized: the earlier tests' go first.
		GC.Collect();
		GC.WaitForPendingFinalizers();
		host.Run();
		if (failure != null) throw new Exception("The check failed inside the message loop.", failure);
	}

	/// <summary>Answers the next modal dialog with the action, and returns what it showed.</summary>
	public static Func<string> Answer(Action<Form> action)
	{
		string shown = null;
		EventHandler answer = null;
		answer = delegate
		{
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (dialog == null) return;
			Application.Idle -= answer;
			shown = string.Join(" ", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog)));
			action(dialog);
		};
		Application.Idle += answer;
		return () => shown;
	}

	/// <summary>Lets the message loop run until the condition holds or the time is up.</summary>
	public static bool WaitFor(Func<bool> condition, int seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition() && DateTime.Now < end)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(50);
		}
		return condition();
	}

	/// <summary>Listens once on a named pipe (the kernel32 stand-in's socket), answers with what it got and hands that on.</summary>
	public static Thread ListenOnPipe(string name, int size, Action<byte[]> received)
	{
		string path = Path.Combine(Path.GetTempPath(), name);
		File.Delete(path);
		Socket listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
		listener.Bind(new Mono.Unix.UnixEndPoint(path));
		listener.Listen(1);
		Thread thread = new Thread(() =>
		{
			using (Socket client = listener.Accept())
			{
				byte[] message = new byte[size];
				int read = 0;
				while (read < message.Length) read += client.Receive(message, read, message.Length - read, SocketFlags.None);
				received(message);
				client.Send(message);
			}
			listener.Close();
			File.Delete(path);
		});
		thread.Start();
		return thread;
	}

	/// <summary>Sends a window message to the control, as a native tool posts it, its text behind LParam.</summary>
	public static void SendMessage(Control control, int message, int wParam, string text)
	{
		IntPtr lParam = text == null ? IntPtr.Zero : System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
		Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
		Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
		xplat.GetMethod("SendMessage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
			.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, message), new IntPtr(wParam), lParam });
	}
}
