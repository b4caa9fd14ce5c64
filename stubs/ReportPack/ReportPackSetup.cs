// Stand-in for the report pack's installer kit (the kit that 014 downloads and runs): it copies
// the report pack it carries (Data\plugin*.xml and Reports\*.rpt) under the Report Center's
// folder, ReportPacks\LNSS9, and registers the pack under the Report Center's registry key.
// Run without arguments, as the console's report-pack page runs it.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace ReportPackSetup
{
	static class Program
	{
		const string PackKey = @"ReportPacks\LNSS9";
		/// <summary>The key by which the console's report-pack page knows that the pack is installed.</summary>
		const string InstalledKey = @"LANDETRO Software\LanSurveyor\Reports\IDS\*";

		static int Main()
		{
			RegistryKey reportCenter = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LANDETRO\ReportCenter");
			string rootKey = reportCenter == null ? null : reportCenter.GetValue("RootKey") as string;
			RegistryKey root = rootKey == null ? null : Registry.LocalMachine.OpenSubKey(rootKey);
			if (root == null)
			{
				Console.Error.WriteLine("The Report Center is not installed.");
				return 1;
			}
			string packDir = Path.Combine((string)root.GetValue("path"), "ReportPacks", "LNSS9") + Path.DirectorySeparatorChar;
			Assembly kit = typeof(Program).Assembly;
			foreach (string name in kit.GetManifestResourceNames())
			{
				string target = Path.Combine(packDir, name.Replace('\\', Path.DirectorySeparatorChar));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				using (Stream source = kit.GetManifestResourceStream(name))
				using (FileStream file = File.Create(target))
					source.CopyTo(file);
			}
			using (RegistryKey pack = Registry.LocalMachine.CreateSubKey(rootKey + @"\" + PackKey))
			{
				pack.SetValue("PluginId", "mainPluginLNSS9Id");
				pack.SetValue("Path", packDir);
			}
			Registry.LocalMachine.CreateSubKey(rootKey + @"\" + InstalledKey).Close();
			Console.WriteLine("The report pack is installed in " + packDir);
			return 0;
		}
	}
}
