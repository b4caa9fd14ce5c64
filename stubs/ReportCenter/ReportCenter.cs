// Stand-in for the Report Center, the outside program that shows the report packs, and for the
// setup steps that install it beside the product:
//   repcenter.exe /install         registers the Report Center (HKLM\SOFTWARE\LANDETRO\ReportCenter,
//                                  RootKey and its "path", this folder) and the product's data
//                                  folder (HKLM\<product key>\Config, DataDir = Data here)
//   repcenter.exe [/select:<id>]   shows the registered report packs, the one with that PluginId
//                                  selected, and logs its start.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NorveRio;

namespace ReportCenter
{
	static class Program
	{
		public const string RootKey = @"SOFTWARE\LANDETRO\ReportCenter\3.6";

		[STAThread]
		static void Main(string[] args)
		{
			string home = AppDomain.CurrentDomain.BaseDirectory;
			if (args.Length == 1 && args[0] == "/install")
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LANDETRO\ReportCenter"))
					key.SetValue("RootKey", RootKey);
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RootKey))
					key.SetValue("path", home);
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.REGISTRY_REGROOT) + @"\Config"))
					key.SetValue("DataDir", Path.Combine(home, "Data"));
				Console.WriteLine("The Report Center is installed in " + home);
				return;
			}

			LANDETROLog.InitializeLogging("ReportCenter", "reportcenter");
			LANDETROLog.LogInfo("Report Center started: {0}", string.Join(" ", args));
			string selected = args.Length == 1 && args[0].StartsWith("/select:") ? args[0].Substring("/select:".Length) : "";

			ListBox packs = new ListBox();
			packs.Dock = DockStyle.Fill;
			RegistryKey registered = Registry.LocalMachine.OpenSubKey(RootKey + @"\ReportPacks");
			foreach (string name in registered == null ? new string[0] : registered.GetSubKeyNames())
			{
				RegistryKey pack = registered.OpenSubKey(name);
				int index = packs.Items.Add(name + "  (" + pack.GetValue("Path") + ")");
				if (selected == (string)pack.GetValue("PluginId")) packs.SelectedIndex = index;
			}
			Form form = new Form();
			form.Text = "Report Center";
			form.Size = new Size(600, 400);
			form.Controls.Add(packs);
			Application.Run(form);
		}
	}
}
