/*
 * Holds a private string constant, "Scanning Profiles", grouped under the Settings.cfg constants
 * heading.
 */
namespace configieui
{
	class SettingsConstants
	{
		//##########################################################################
		//Settings.cfg Constants
		//##########################################################################
		private const string SCANNING_PROFILES = "Scanning Profiles";

	}
}
