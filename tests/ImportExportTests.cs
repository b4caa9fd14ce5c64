/*
 * Runs the import and export wizard and the command-line importer as separate processes against
 * temporary data folders, chosen by setting the data-folder environment variable before each run.
 * The constructor fills the source folder with shipped files and hand-written ones, including
 * stored passwords. Tests export a package from it, import it into the target, and read the
 * target's files back as text. Answers to conflict questions are passed as button names on the
 * command line. The tests judge success, failure, or the page the wizard stays on by its printed
 * text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

/// <summary>
/// The import and export wizard (003) and the silent import (005), run from bin/ on data folders
/// of their own: a source whose every group holds values, and a target.
/// </summary>
public class ImportExportTests : IDisposable
{
	readonly string source = TestEnvironment.TempDir("source");
	readonly string target = TestEnvironment.TempDir("target");
	readonly string package;
	// The internal settings are imported into the programs' own data folder: the test puts it back.
	readonly string programSettings = File.ReadAllText(Path.Combine(TestEnvironment.BinDir, "Data", "settings.xml"));

	public ImportExportTests()
	{
		package = Path.Combine(source, "backup.cfg");
		// Shipped files, including the binary operationsprofiles.mdb. The remaining groups are
		// written by hand below, with values in every attribute the checks look for.
		foreach (string file in new[] { "profiles.xml", "vulnerabilities.xml", "ports.xml", "filters.xml", "operationsprofiles.mdb", "settings.xml" })
			File.Copy(Path.Combine(TestEnvironment.BinDir, "Data", file), Path.Combine(source, file));
		// The password is kept in the form Stored gives it, so the round trip can match the exact
		// attribute text.
		File.WriteAllText(Path.Combine(source, "computerprofiles.xml"), "<computerprofiles><computer name=\"SERVER1\"><Logon type=\"1\" Username=\"admin\" Password=\"" + Stored("secret") + "\" /><computer enabled=\"1\" /></computer></computerprofiles>");
		// Scan 4 fills every credential and option attribute while scan 6 fills only a few, so
		// both a full and a sparse entry must survive.
		File.WriteAllText(Path.Combine(source, "schedulescans.xml"), "<schedulescans MailTo=\"admin@localhost\" MailUser=\"mailer\" MailPassword=\"mailpw\" SaveToXml=\"1\">" +
			"<scan id=\"4\" target=\"HOSTA\" name=\"HOSTA\" profile=\"Full Scan\" enabled=\"1\" autodeploy_patches=\"1\" data1=\"scanuser\" data2=\"scanpw\" guid3=\"deployuser\" guid4=\"deploypw\" description_text=\"nightly\" recurrence=\"2\" />" +
			"<scan id=\"6\" target=\"HOSTB\" name=\"HOSTB\" profile=\"Quick Scan\" enabled=\"0\" recurrence=\"3\" /></schedulescans>");
		File.WriteAllText(Path.Combine(source, "autoremediation.xml"), "<autoremediation><application name=\"Bad Game\" version=\"2.1\" publisher=\"Toys\" validated=\"1\" /><application name=\"Toolbar\" version=\"1.0\" publisher=\"Ads\" validated=\"0\" /><patch name=\"Update 1_0\" /><property name=\"AutoApprovePatches\" value=\"1\" /></autoremediation>");
		File.WriteAllText(Path.Combine(source, "patchautodownload.xml"), "<patchautodownload Threads=\"4\" />");
		string key;
		// The logon key is the Base64 SHA-256 hash of a fixed string, so it is the same on every
		// run.
		using (SHA256 sha = SHA256.Create()) key = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("<PASSWORD_STORAGE_KEY>")));
		File.WriteAllText(Path.Combine(source, "database.xml"), "<database SqlServer=\"DBHOST\" DataBaseType=\"1\"><logon name=\"user\" key=\"" + key + "\" value=\"" + Stored("dbuser") + "\" /></database>");
	}

	public void Dispose()
	{
		File.WriteAllText(Path.Combine(TestEnvironment.BinDir, "Data", "settings.xml"), programSettings);
		Environment.SetEnvironmentVariable("LANDETRO_DATA", null);
		Directory.Delete(source, true);
		Directory.Delete(target, true);
	}

	static string Stored(string password)
	{
		// Base64 of the UTF-8 bytes, so "secret" becomes "c2VjcmV0". The expected attributes are
		// built with it.
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(password));
	}

	/// <summary>Runs the wizard's task on the data folder; what it printed.</summary>
	static string Wizard(string dataDir, string task, string location, string answers = "")
	{
		// The variable stays set after the run, so each call points it at its own folder and
		// Dispose clears it.
		Environment.SetEnvironmentVariable("LANDETRO_DATA", dataDir);
		// The location is quoted so it stays one argument even with spaces. The answers follow
		// unquoted as button names, one per question, in the order the wizard asks.
		return TestEnvironment.Run("Security.Tests.exe", "import-export " + task + " \"" + location + "\" " + answers);
	}

	string Target(string file)
	{
		string path = Path.Combine(target, file);
		// A file the import did not write reads as empty, so a Contains check fails with its
		// message instead of throwing.
		return File.Exists(path) ? File.ReadAllText(path) : "";
	}

	[Fact]
	public void ExportThenImportRoundTripsEachGroupsValues()
	{
		Assert.Contains("The configurations were exported.", Wizard(source, "export", package));
		Assert.Contains("The configurations were imported.", Wizard(target, "file", package));

		Assert.Contains("name=\"Missing Patches\" category=\"Vulnerability Scanning\" categoryId=\"1\" scanType=\"1\" PMCheckSecurityPacks=\"1\"", Target("profiles.xml"));
		Assert.Contains("name=\"Weak SMB signing\"", Target("vulnerabilities.xml"));
		Assert.Contains("name=\"161 SNMP\" group=\"UDP\"", Target("ports.xml"));
		Assert.Contains("value=\"High\"", Target("filters.xml"));
		Assert.Contains("Username=\"admin\" Password=\"" + Stored("secret") + "\"", Target("computerprofiles.xml").Replace("\r", ""));
		foreach (string value in new[] { "MailTo=\"admin@localhost\"", "MailUser=\"mailer\"", "MailPassword=\"mailpw\"", "SaveToXml=\"1\"", "target=\"HOSTA\"", "profile=\"Full Scan\"",
			"data1=\"scanuser\"", "data2=\"scanpw\"", "guid3=\"deployuser\"", "guid4=\"deploypw\"", "description_text=\"nightly\"", "target=\"HOSTB\"", "profile=\"Quick Scan\"" })
			Assert.Contains(value, Target("schedulescans.xml"));
		foreach (string value in new[] { "name=\"Bad Game\" version=\"2.1\" publisher=\"Toys\" validated=\"1\"", "name=\"Toolbar\" version=\"1.0\" publisher=\"Ads\" validated=\"0\"", "name=\"Update 1_0\"", "name=\"AutoApprovePatches\" value=\"1\"" })
			Assert.Contains(value, Target("autoremediation.xml"));
		Assert.Contains("Threads=\"4\"", Target("patchautodownload.xml"));
		Assert.Contains("SqlServer=\"DBHOST\"", Target("database.xml"));
		Assert.Contains("value=\"" + Stored("dbuser") + "\"", Target("database.xml"));
	}

	[Fact]
	public void EachConflictIsResolvedAsAnswered()
	{
		Wizard(source, "export", package);
		// The target has the vulnerabilities already: the first is renamed, the second added
		// again, the others kept; and a filter spelt otherwise, replaced by the file's.
		File.Copy(Path.Combine(source, "vulnerabilities.xml"), Path.Combine(target, "vulnerabilities.xml"));
		File.WriteAllText(Path.Combine(target, "filters.xml"), "<filters><filter name=\"FULL REPORT\" description=\"Mine\" category=\"0\" /></filters>");
		Wizard(target, "file", package, "btnAutoRename btnAddNew btnKeepExisting btnKeepExisting btnAddNew");

		string vulnerabilities = Target("vulnerabilities.xml");
		// Auto-rename appends (1) to the conflicting name.
		Assert.Contains("name=\"Anonymous FTP access(1)\"", vulnerabilities);
		// Splitting on the name and subtracting one counts its matches: three pieces mean two
		// copies.
		Assert.Equal(2, vulnerabilities.Split(new[] { "name=\"FTP banner discloses version\"" }, StringSplitOptions.None).Length - 1);
		Assert.Equal(1, vulnerabilities.Split(new[] { "name=\"Weak SMB signing\"" }, StringSplitOptions.None).Length - 1);
		// The target's own spelling of the name stays, while the description now comes from the
		// package.
		Assert.Contains("name=\"FULL REPORT\" description=\"Everything the scans found.\"", Target("filters.xml"));
		Assert.Contains("value=\"High\"", Target("filters.xml"));
	}

	[Fact]
	public void AnotherInstallationsConfigurationsAreImportedFromItsFolder()
	{
		string installation = TestEnvironment.TempDir("installation");
		// The instance import reads the installation's Data folder, so the source is moved there.
		// It is moved back in finally, because Dispose expects to delete it.
		Directory.Move(source, Path.Combine(installation, "Data"));
		try
		{
			Assert.Contains("The configurations were imported.", Wizard(target, "instance", installation));
		}
		finally
		{
			Directory.Move(Path.Combine(installation, "Data"), source);
			Directory.Delete(installation, true);
		}

		Assert.Contains("name=\"Weak SMB signing\"", Target("vulnerabilities.xml"));
		Assert.Contains("Username=\"admin\" Password=\"" + Stored("secret") + "\"", Target("computerprofiles.xml"));
		Assert.Contains("target=\"HOSTA\" name=\"HOSTA\" enabled=\"1\"", Target("schedulescans.xml"));
		Assert.Contains("name=\"Bad Game\"", Target("autoremediation.xml"));
	}

	[Fact]
	public void FactorySettingsBringBackTheShippedConfigurations()
	{
		// A profile of the target's own. Keeping existing entries must leave it beside the shipped
		// ones that are brought back.
		File.WriteAllText(Path.Combine(target, "profiles.xml"), "<profiles>\n  <profile name=\"Mine\" category=\"Complete Scans\" />\n</profiles>\n");

		Assert.Contains("The configurations were imported.", Wizard(target, "factory", "", "btnKeepExisting"));
		Assert.Contains("name=\"Mine\"", Target("profiles.xml"));
		Assert.Contains("name=\"Quick Scan\"", Target("profiles.xml"));
		Assert.Contains("name=\"12345 NetBus\"", Target("ports.xml"));
	}

	[Fact]
	public void AMissingOrUnreadableSourceOffersNothingToImport()
	{
		// There is nothing to import from a package path that does not exist, from a file that is
		// not a package, or from an installation path that is itself a data folder. Each case
		// leaves the wizard on the location page.
		Assert.Contains("stays on: wizardPageSelectLocation", Wizard(target, "file", Path.Combine(source, "none.cfg")));
		string output = Wizard(target, "file", Path.Combine(source, "profiles.xml"));
		Assert.Contains("The configurations could not be imported.", output);
		Assert.Contains("stays on: wizardPageSelectLocation", output);
		Assert.Contains("stays on: wizardPageSelectLocation", Wizard(target, "instance", target));
		// A package whose list of configurations can't be read.
		File.WriteAllText(package, "LNSSPACK\nexport_configuration.xml 4\nnone\n");
		// With the list unreadable, the wizard still builds its tree but offers nothing to choose.
		Assert.Equal("nothing to choose, tree built: True\n", Wizard(target, "file", package));
	}

	[Fact]
	public void TheCommandLineImportsSilentlyAndEndsOnBadArguments()
	{
		Wizard(source, "export", package);
		Environment.SetEnvironmentVariable("LANDETRO_DATA", target);

		// With "one" where a number is expected, nothing is written to the target. The same call
		// with 1 imports profiles and scans, and neither run prints anything.
		Assert.Equal("", TestEnvironment.Run("importsettings.exe", "\"" + package + "\" one 2 3 4"));
		Assert.False(File.Exists(Path.Combine(target, "profiles.xml")));
		Assert.Equal("", TestEnvironment.Run("importsettings.exe", "\"" + package + "\" 1 2 3 4"));
		Assert.Contains("name=\"Missing Patches\"", Target("profiles.xml"));
		Assert.Contains("data1=\"scanuser\"", Target("schedulescans.xml"));
	}
}
