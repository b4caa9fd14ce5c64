// Stand-in for the engine's licence configuration (CRMIMODULELib LicenseConfig): it hands back
// the key stored in the settings file; it makes no key and checks none (modlop refuses them all).
namespace CRMIMODULELib
{
	public interface LicenseConfig
	{
		string LicenseKey { get; }
		bool LiteVersionInUse { get; }
	}

	public class LicenseConfigClass : LicenseConfig
	{
		public string LicenseKey { get { return ConfigStore.Read("LicenseConfig", "LicenseKey", ""); } }
		public bool LiteVersionInUse { get { return ConfigStore.Read("LicenseConfig", "LiteVersionInUse", "false") == "true"; } }
	}
}
