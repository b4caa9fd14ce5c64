/*
 * Shared constants and small helpers for the validation module: icon and list-view column
 * positions, validation states, SQL templates for the scan results database, XML templates for
 * calls to other modules, and conversions from a validation state to its display text and icon.
 * Callers fill the query and XML templates with String.Format. The dialog caption is built from
 * branding strings once, when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AutoUninstallValidation
{
    /// <summary>
    /// Members up to vsValidated are numbered implicitly, so DetectedApps is 0 and vsValidated is
    /// 6. The sa members then reuse 0 to 4, so a value alone does not tell which image list it
    /// belongs to.
    /// </summary>
    public enum  IconsIndices
    {
        DetectedApps,
        PofileApps,
        UpArrow,
        DownArrow,

        vsFailed,
        vsPending,
        vsValidated,

        // Positions in the scheduled-scans dialog's own image list.
        saStateEnabled = 0,
        saStateDisabled = 1,
        saGreenCircle = 2,
        saCriteriaIsAscending = 3,
        saCriteriaIsDescending = 4
    }
    /// <summary>
    /// Failed is -1, so Pending is 0 and Validated is 1; an uninitialised ValidationStaus is
    /// therefore Pending.
    /// </summary>
    public enum ValidationStaus
    {
        Failed  = -1,
        Pending,
        Validated
    }
    public enum ColumnsIndices
    {
        Status,
        Name,
        Version,
        Publisher,
        InstalledOn
    }

    public enum SSColumnsIndices
    {
        Target,
        Profile,
        Applications,
        Description
    }

    public class Commons
    {
        public static readonly int IIND_APP = 0;
        public static readonly int IIND_ASCENDING = 1;
        public static readonly int IIND_DESCENDING = 2;
        public static readonly int IIND_UNCHECKED = 3;
        public static readonly int IIND_CHECKED = 4;
        public static readonly int IIND_PARTIALLY = 5;
        public static readonly string SCAN_RESULTS = "scanresults.mdb";
        /// <summary>
        /// Read as "&lt;product name&gt; &lt;major&gt;.&lt;minor&gt;". The three branding strings
        /// are loaded when the class is first used, not on every read.
        /// </summary>
        public static readonly string DialogCaption =
                                LsapiDotnet.BrandingLsapi.LoadBrandingString(
                                LsapiDotnet.Brandings_t.BRAND_MAJORPRODUCTNAME)
                                + " " +
                                LsapiDotnet.BrandingLsapi.LoadBrandingString(
                                LsapiDotnet.Brandings_t.BRAND_MAJORVERSION) + "." +
                                LsapiDotnet.BrandingLsapi.LoadBrandingString(
                                LsapiDotnet.Brandings_t.BRAND_MINOR_VERSION);

        /// <summary>
        /// {0} fills both the module name and the caller attribute, {1} is the target module, {2}
        /// the method, and {3} the call body, such as a filled MOD_COMM_XML_RDParams string.
        /// </summary>
        public static readonly string MOD_COMM_XML = "<module name=\"{0}\" ID=\"1\">"+
                                                        "<call caller=\"{0}\" module=\"{1}\" run_in_background=\"0\" method=\"{2}\" broadcast=\"0\">{3}</call>"+
                                                        "</module>";

        /// <summary>
        /// {0} is the server name. UserName and Password are always sent with empty values.
        /// </summary>
        public static readonly string MOD_COMM_XML_RDParams = "<params>" +
                                                    "<param name=\"ServerName\" ID=\"1\" value=\"{0}\"/>" +
                                                    "<param name=\"UserName\" ID=\"1\" value=\"\"/>" +
                                                    "<param name=\"Password\" ID=\"1\" value=\"\"/>" +
                                                    "</params>";
        /// <summary>
        /// The GROUP BY collapses rows from several scans, so each name, version and publisher
        /// triple is returned once.
        /// </summary>
        public static readonly string APP_DB_QUERY = "SELECT [AppName], [AppVersion], [AppPublisher] FROM [AppsInstalled] "+
                                                    "GROUP BY  [AppsInstalled].[AppName], [AppsInstalled].[AppVersion], " +
                                                    "[AppsInstalled].[AppPublisher]";

        /// <summary>
        /// {0}, {1} and {2} take the name, version and publisher. The N'' literals are SQL Server
        /// Unicode strings. The MDB variant below uses plain quotes for an Access database.
        /// </summary>
        public static readonly string APP_InstalledOn_SQLQUERY =
            "SELECT Distinct(Scan.IP), Scan.HostName FROM Scan INNER JOIN AppsInstalled ON Scan.ScanID = AppsInstalled.ScanID " +
            "WHERE (((AppsInstalled.AppName)=N'{0}') AND ((AppsInstalled.AppVersion)=N'{1}') AND ((AppsInstalled.AppPublisher)=N'{2}'))";

        public static readonly string APP_InstalledOn_MDBQUERY = 
            "SELECT Distinct(Scan.IP), Scan.HostName FROM Scan INNER JOIN AppsInstalled ON Scan.ScanID = AppsInstalled.ScanID " +
            "WHERE (((AppsInstalled.AppName)='{0}') AND ((AppsInstalled.AppVersion)='{1}') AND ((AppsInstalled.AppPublisher)='{2}'))";
        
        
        public static readonly string MODULE_NAME = "AutoUninstallValidation";
        public static readonly string MODULE_ID = "idAutoUninstallValidation";

        [DllImport("commondlg.dll", EntryPoint = "DisplayPatchInfoCompleteEx",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void DisplayPatchInfoCompleteEx(string strQNumber, string strTitle, string strDigest, string strLanguage);

        /// <summary>
        /// Joins the items with ", " and puts no separator after the last one, for example
        /// ["a","b","c"] gives "a, b, c". An empty list gives "".
        /// </summary>
        public static string GetStringFromSL(List<string> sl)
        {
            string retValue = "", str;
            int counter = 0;
            foreach (string str2 in sl)
            {
                 counter++;
                 str = str2;
                 retValue += str;
                 if(counter<sl.Count)
                     retValue +=", ";
            }

            return retValue;
        }

        /// <summary>
        /// Returns the localized resource text for the state; a value outside the three defined
        /// states gives "".
        /// </summary>
        public static string GetStringFromVS(ValidationStaus vs)
        {
            string retValue = "";
            switch(vs)
            {
                case ValidationStaus.Failed:
                    retValue = Properties.Resources.IDS_VS_Failed;
                    break;
                case ValidationStaus.Pending:
                    retValue = Properties.Resources.IDS_VS_Pending;
                    break;
                case ValidationStaus.Validated:
                    retValue = Properties.Resources.IDS_VS_Validated;
                    break;
                default:
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// A value outside the three defined states falls back to the pending icon.
        /// </summary>
        public static IconsIndices GetIIndFromVS(ValidationStaus vs)
        {
            IconsIndices retValue = IconsIndices.vsPending;
            switch (vs)
            {
                case ValidationStaus.Failed:
                    retValue = IconsIndices.vsFailed;
                    break;
                case ValidationStaus.Pending:
                    retValue = IconsIndices.vsPending;
                    break;
                case ValidationStaus.Validated:
                    retValue = IconsIndices.vsValidated;
                    break;
                default:
                    break;
            }

            return retValue;
        }
    }
}
