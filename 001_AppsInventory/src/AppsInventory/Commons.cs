/*
 * Shared constants and one helper for the inventory module: integer index values, the scan
 * database file name, a dialog caption built from branding strings when the type loads, an XML
 * call template, a query over installed applications, profile option names and a native import.
 * GetStringFromSL turns a string list into one comma-separated line for display.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AppsInventory
{
    public  class Commons
    {
        public static readonly int IIND_APP = 0;
        public static readonly int IIND_ASCENDING = 1;
        public static readonly int IIND_DESCENDING = 2;
        public static readonly int IIND_UNCHECKED = 3;
        public static readonly int IIND_CHECKED = 4;
        public static readonly int IIND_PARTIALLY = 5;

        public static readonly string SCAN_RESULTS = "scanresults.mdb";
        public static readonly string DialogCaption = LsapiDotnet.BrandingLsapi.LoadBrandingString(4) + " " + LsapiDotnet.BrandingLsapi.LoadBrandingString(8) + "."+ LsapiDotnet.BrandingLsapi.LoadBrandingString(9);

        /// <summary>
        /// Composite format template: {0} fills both the module name and the caller attribute, and
        /// {1} fills the called module.
        /// </summary>
        public static readonly string MOD_COMM_XML = @"<module name=""{0}"" ID=""1""><call caller=""{0}"" module=""{1}"" run_in_background=""0"" method=""Select"" broadcast=""0""></call></module>";
        /// <summary>
        /// Grouping on all three columns returns each distinct name, version and publisher triple
        /// once, however many rows list it.
        /// </summary>
        public static readonly string APP_DB_QUERY = @"SELECT [AppName], [AppVersion], [AppPublisher] FROM [AppsInstalled] GROUP BY  [AppsInstalled].[AppName], [AppsInstalled].[AppVersion], [AppsInstalled].[AppPublisher]";
        /// <summary>
        /// The profile operation that enumerates the installed applications.
        /// </summary>
        public static readonly string ENUM_INST_APPS = "EnumerateInstalledApps";
        /// <summary>
        /// The profile option whose value, other than "0", makes the profile's application list an
        /// authorized list.
        /// </summary>
        public static readonly string APP_AUTH_OPT = "ListsAuthorizedApplications";
        public static readonly string MODULE_NAME = "AppsInventory";
        public static readonly string MODULE_ID = "idAppsInventory";

        [DllImport("commondlg.dll", CharSet = CharSet.Unicode, EntryPoint = "DisplayPatchInfoCompleteEx", CallingConvention = CallingConvention.StdCall)]
        public static extern void DisplayPatchInfoCompleteEx(string strQNumber, string strTitle, string strDigest, string strLanguage);

        /// <summary>
        /// Joins with ", " but adds no trailing separator, because the separator is added only
        /// while cnt is below the count. ["A","B"] gives "A, B", an empty list gives "" and a null
        /// list throws.
        /// </summary>
        public static string GetStringFromSL(List<string> SL)
        {
            string ret = "";
            int cnt = 0;

            foreach (string oneSt in SL)
            {
                cnt++;
                ret += oneSt;
                if (cnt < SL.Count)
                    ret += ", ";
            }
            return ret;
        }
    }
}
