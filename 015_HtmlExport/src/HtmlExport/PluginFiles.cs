/*
 * Locates a plugin's data files once per process through the Windows registry. A lazily created
 * singleton reads, in its protected constructor, the root key path stored under HKLM, walks the
 * ReportPacks subkeys beneath it, and takes the Path value of the first subkey whose PluginId
 * equals a fixed id. Four XML file paths and a reports directory are then built from that folder.
 * The instance properties read the shared static instance's fields, so callers go through
 * GetInstance. If no subkey matches, all five paths stay empty strings.
 */
using System;
using System.IO;

namespace HtmlExport
{
    public class PluginFiles
    {
        private String pluginConfigFile =  "";
        private String pluginQueriesFile = "";
        private String pluginDataFile =    "";
        private String pluginStringsFile = "";
        private String reportsDirectory =  "";

        /// <summary>
        /// Like the other four getters, this reads the field of the static singleton, not of this,
        /// so the value is the one computed when GetInstance first ran.
        /// </summary>
        public String PluginConfigFile
        {
            get
            {
                return pluginFiles.pluginConfigFile;
            }
        }

        public String PluginQueriesFile
        {
            get
            {
                return pluginFiles.pluginQueriesFile;
            }
        }

        public String PluginDataFile
        {
            get
            {
                return pluginFiles.pluginDataFile;
            }
        }

        public String PluginStringsFile
        {
            get
            {
                return pluginFiles.pluginStringsFile;
            }
        }

        public String ReportsDirectory
        {
            get
            {
                return pluginFiles.reportsDirectory;
            }
        }

        private static PluginFiles pluginFiles;

        /// <summary>
        /// Creates the instance on first access and returns that same object afterwards, so the
        /// registry is read only once per process; later registry changes are not seen.
        /// </summary>
        public static PluginFiles GetInstance
        {
            get
            {
                if (pluginFiles == null)
                {
                    pluginFiles = new PluginFiles();
                }
                return pluginFiles;
            }
        }

        /// <summary>
        /// Returns the RootKey value from a fixed key under HKLM, or "" when the key is absent
        /// (logged as info), the value is missing or empty, or any exception occurs (logged as an
        /// error). The "" default passed to GetValue makes a missing value come back empty rather
        /// than null.
        /// </summary>
        public static string GetReportCenterRegistryRootKey()
        {
            string value = "";

            try 
            {
                Microsoft.Win32.RegistryKey rkSystemHome = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LANDETRO\ReportCenter");
                if (rkSystemHome == null)
                {
                    ErrorManager.LogInfo("No version of the LANDETRO ReportCenter is installed.");
                }
                else
                {
                    Object rcRootKey = rkSystemHome.GetValue("RootKey", "");
                    if (rcRootKey != null)
                    {
                        // A RootKey stored as a non-string type makes this cast throw
                        // InvalidCastException, which the catch below turns into an empty result.
                        string rcRootKeyValue = (string)rcRootKey;
                        if (!String.IsNullOrEmpty(rcRootKeyValue))
                        {
                            value = rcRootKeyValue;
                        }
                    }
                }
            }
            catch (System.Exception)									 
            {
                ErrorManager.LogError("Error");
            }

            return value;
        }

        protected PluginFiles()
        {
            string dllFolder = "";
            // The root key value is treated as a subkey path relative to HKLM; for example a
            // RootKey of SOFTWARE\A\B gives SOFTWARE\A\B\ReportPacks.
            string regKey = PluginFiles.GetReportCenterRegistryRootKey() + @"\ReportPacks";
            Microsoft.Win32.RegistryKey rcRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey);

            // Stops at the first subkey whose PluginId equals the fixed id; later matches are
            // ignored and dllFolder keeps "" when none match.
            foreach (string subKeyName in rcRegKey.GetSubKeyNames())
            {
                if (rcRegKey.OpenSubKey(subKeyName).GetValue("PluginId").Equals("mainPluginLNSS9Id"))
                {
                    dllFolder = rcRegKey.OpenSubKey(subKeyName).GetValue("Path") as String;
                    break;
                }
            }
            
            // The folder is concatenated without adding a separator, so it must end with a
            // backslash; for example C:\Plugin\ yields C:\Plugin\Data\pluginConfig.xml and
            // C:\Plugin\Reports\.
            if(dllFolder.Trim().Length > 0)
            {
                pluginConfigFile = dllFolder + @"Data\pluginConfig.xml";
                pluginQueriesFile = dllFolder + @"Data\pluginQueries.xml";
                pluginDataFile = dllFolder + @"Data\pluginData.xml";
                pluginStringsFile = dllFolder + @"Data\pluginStrings.xml";
                reportsDirectory = dllFolder + @"Reports\";
            }          
           
        }
    }
}
