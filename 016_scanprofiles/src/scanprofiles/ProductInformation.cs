/*
 * Gives the application framework fixed product details and two paths derived from the running
 * executable: HomePath is the main module's folder, and DataPath is that folder plus
 * Data\ScanProfiles.
 */
using System;
using LandetroAppFramework;

namespace scanprofiles
{
    class ProductInformation : IProductInformation
    {
        #region IProductInformation Members

        string IProductInformation.DataPath
        {
            get 
            {
                string pv_strCurrentPath="";
                pv_strCurrentPath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                // Removing "\" plus the module name turns "C:\Tools\editor.exe" into "C:\Tools",
                // and the next line then makes "C:\Tools\Data\ScanProfiles".
                pv_strCurrentPath = pv_strCurrentPath.Replace("\\" + System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName, "");
                pv_strCurrentPath = pv_strCurrentPath + "\\Data\\ScanProfiles";
                return pv_strCurrentPath; 
            }
        }
        string IProductInformation.ShortName
        {
            get { return "Northwind LANguard Scanning Profiles Editor"; }
        }

        public string AutocheckId
        {
            get { return "scanprofiles"; }
        }

        public int BuildNumber
        {
            get { return 20070801; }
        }

        public string DownloadLocation
        {
            get { return "www.northwind.example"; }
        }

        public string HomePath
        {
            get 
            {
                string pv_strCurrentPath="";
                pv_strCurrentPath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                pv_strCurrentPath = pv_strCurrentPath.Replace("\\" + System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName, "");
                return pv_strCurrentPath; 
            }
        }

        public string LanguageId
        {
            get { return "en"; }
        }

        public bool IsEvaluation
        {
            get { return false; }
        }

        #endregion
    }
}
