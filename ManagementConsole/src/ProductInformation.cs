/*
 * Answers the framework's questions about the console with constants and branding strings.
 * HomePath is the application's base directory, and DataPath is its Data subfolder. BuildNumber,
 * LanguageId, AutocheckId and IsEvaluation are fixed values here.
 */
using System;
using System.IO;
using LandetroAppFramework;

namespace ManagementConsole
{
    /// <summary>
    /// What the framework needs to know of the console.
    /// </summary>
    public class ProductInformation : IProductInformation
    {
        #region IProductInformation Members

        public string DataPath
        {
            // Path.Combine adds a separator only when HomePath has no trailing one, so C:\App\
            // gives C:\App\Data.
            get { return Path.Combine(HomePath, "Data"); }
        }

        public string ShortName
        {
            get { return LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.PRODUCTNAME_LONG); }
        }

        public string AutocheckId
        {
            get { return "console"; }
        }

        public int BuildNumber
        {
            get { return 20070801; }
        }

        public string DownloadLocation
        {
            get { return LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.WEBSITES_COMPANY_URL); }
        }

        public string HomePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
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
