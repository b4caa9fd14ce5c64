// Stand-in for the engine's scanner configuration (CRMIMODULELib ScannerConfig): its options
// (DefaultProfile, ...), the targets scanned before and the last one, kept in the settings file
// (section ScannerConfig; the targets as ScanTargets, separated by ';').
namespace CRMIMODULELib
{
	public interface IScannerConfig
	{
		void GetOption(string name, ref string value);
		void GetFirstScanTarget(ref string target);
		void GetNextScanTarget(ref string target);
		string LastScanTarget { get; }
	}

	public class ScannerConfig : IScannerConfig
	{
		string[] targets;
		int current = -1;

		public void GetOption(string name, ref string value)
		{
			value = ConfigStore.Read("ScannerConfig", name, "");
		}

		/// <summary>The first target scanned before; null where there is none.</summary>
		public void GetFirstScanTarget(ref string target)
		{
			targets = ConfigStore.Read("ScannerConfig", "ScanTargets", "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
			current = -1;
			GetNextScanTarget(ref target);
		}

		public void GetNextScanTarget(ref string target)
		{
			current++;
			target = current < targets.Length ? targets[current] : null;
		}

		public string LastScanTarget
		{
			get { return ConfigStore.Read("ScannerConfig", "LastScanTarget", ""); }
		}
	}

	public class ScannerConfigClass : ScannerConfig
	{
	}
}
