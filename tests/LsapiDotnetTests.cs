/*
 * Calls the string, licensing and logging helpers in process. Unknown branding ids and string
 * names give an empty string, the lite-flag check returns false and clears its flag, and an error
 * log call adds a CSV row plus a call stack listing.
 */
using System;
using System.IO;
using LsapiDotnet;
using Xunit;

public class LsapiDotnetTests
{
	[Fact]
	public void BrandingAndLocalizedStringsComeFromTheDataFile()
	{
		Assert.Equal("LNSS", BrandingLsapi.LoadBrandingString(BrandingLsapi.PRODUCTNAME_EXTRASHORT));
		Assert.Equal("", BrandingLsapi.LoadBrandingString(99));

		LoadStringsLsapi strings = new LoadStringsLsapi();
		strings.Initialize("rpexportop");
		Assert.Equal("Critical", strings.LoadStringFromLSAPI("IDS_Critical"));
		Assert.Equal("", strings.LoadStringFromLSAPI("IDS_NoSuchString"));
	}

	[Fact]
	public void LicenceCheckIsRefused()
	{
		bool lite = true;
		Assert.False(Licensing.IsLiteFlagOn(ref lite));
		Assert.False(lite);
	}

	[Fact]
	public void LogEntryIsAppendedToTheCsvFile()
	{
		// A new unique folder, so the file read back holds only this run's entries.
		string dir = Path.Combine(Path.GetTempPath(), "landetro-log-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", dir);
		try
		{
			NorveRio.LANDETROLog.InitializeLogging("UnitTests", "unittests");
			NorveRio.LANDETROLog.LogError("scan of {0} failed", "host1");

			string text = File.ReadAllText(Path.Combine(dir, "lnss_v9_unittests.csv"));
			// The logged text is prefixed with the calling class and method, which here is this
			// test.
			Assert.Contains(",Error,\"UnitTests\",\"LsapiDotnetTests.LogEntryIsAppendedToTheCsvFile: scan of host1 failed\"", text);
			Assert.Contains("CALL STACK LISTING END.", text);
		}
		finally
		{
			Environment.SetEnvironmentVariable("LANDETRO_LOGDIR", null);
			Directory.Delete(dir, true);
		}
	}
}
