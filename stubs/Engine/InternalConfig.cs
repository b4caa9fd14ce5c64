// Stand-in for the engine's internal settings (CRMIMODULELib InternalConfig): named options kept
// in the settings file, under <InternalConfig>.
namespace CRMIMODULELib
{
	public interface InternalConfig
	{
		void GetUpdateOption(string name, out string value);
	}

	public class InternalConfigClass : InternalConfig
	{
		/// <summary>The option's value, or an empty string where it is not set.</summary>
		public void GetUpdateOption(string name, out string value)
		{
			value = ConfigStore.Read("InternalConfig", name, "");
		}
	}
}
