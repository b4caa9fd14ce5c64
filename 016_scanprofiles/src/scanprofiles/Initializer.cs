/*
 * Start-up hook for the framework: when a profile name was set, it asks the scanning-profiles
 * component to load that profile, and it always reports success.
 */
using LandetroAppFramework;

namespace scanprofiles
{
    class Initializer : IAppInitializer
    {
        public string m_strProfile = "";
        public string m_strTab = "";

        public bool RunInitialization(IFramework framework)
        {
            if ("" != m_strProfile)
            {
                framework.SendRequest("initializer", "idScanningProfiles", "LoadProfile", true, m_strProfile);
            }

            return true;
        }

    }
}
