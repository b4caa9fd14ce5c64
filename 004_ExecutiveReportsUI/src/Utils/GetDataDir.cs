/*
 * Finds the data directory by reading the DataDir value under the registry path given by a
 * branding string, and falls back to a Data folder beside the executable; errors are logged at
 * information level and never thrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using NorveRio;

namespace Utils
{
	internal static class GetDataDir
	{
		private static string dataDir = "";

        /// <summary>
        /// Return the DataDir path from the following registry key
		/// [HKEY_LOCAL_MACHINE\(product registry key)\Config]
		/// "DataDir"
		/// or the Data folder beside the application when it is not found
        /// </summary>
        public static string Get()
        {
            string DataDir = "";

            try
            {
                if (dataDir == "")
                {
                    string BrandingPath = "";
                    // 23 is the same ID that LANDETROLog names PRODUCT_REGISTRY_KEY.
                    BrandingPath = LsapiDotnet.BrandingLsapi.LoadBrandingString(23); //for instance: Software\LANDETRO\LanGuard 9 Engineers
                    if (BrandingPath != "")
                    {
                        string DataDir_Eng = "";
                        try
                        {
                            RegistryKey EngineersConfig = Registry.LocalMachine;
                            BrandingPath = BrandingPath + "\\Config";
                            // OpenSubKey returns null for a missing key and GetValue returns null
                            // for a missing value; in either case the next line throws, the inner
                            // catch logs it and DataDir stays empty, so the fallback below
                            // applies.
                            EngineersConfig = EngineersConfig.OpenSubKey(BrandingPath);
                            DataDir_Eng = EngineersConfig.GetValue("DataDir").ToString();
                            if (DataDir_Eng != "")
                            {
                                DataDir = DataDir_Eng;
                            }
                        }
                        catch (Exception E)
                        {
                            LANDETROLog.LogInfo("Error reading DataDir {0}.", E.Message);
                        }
                    }
                }

                if (DataDir == "")
                {
                    // StartupPath has no trailing backslash, so C:\App becomes C:\App\Data.
                    DataDir = string.Format("{0}\\Data", Application.StartupPath);
                }
            }
            catch (Exception E)
            {
                LANDETROLog.LogInfo("Error {0}.", E.Message);
            }

            return DataDir;
        }		
	}
}
