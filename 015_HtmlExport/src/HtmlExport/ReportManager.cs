/*
 * Reads per-report settings from the plugin's XML files and prepares SQL text and report
 * parameters for export. File paths come from the PluginFiles singleton: report metadata from the
 * config file, query text from the queries file, and filter, sort and top-count settings from the
 * data file, each file being loaded again on every call. The connection string comes from a native
 * function, and whether it names a Jet provider decides which query attribute is returned.
 * FormatSqlQuery fills session and sort placeholders in query text such as GetMainReportQuery
 * returns, and GetParametersValues builds name/value pairs from fixed values, the stored top count
 * and localized labels.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.Win32;


namespace HtmlExport
{
    public class ReportManager
    {
        /// <summary>
        /// Matches "Provider = Microsoft.Jet." with any whitespace around the equals sign; the dots
        /// are unescaped, so they match any character.
        /// </summary>
        private const string adoTypeRegExPattern = @"Provider\s*=\s*Microsoft.Jet.";

        /// <summary>
        /// Native call that writes into the supplied StringBuilder the value requested by the first
        /// argument; its bool result is not checked by GetConnectionString.
        /// </summary>
        [DllImport("lnssinstsql.dll", EntryPoint = "TroubleShooterData")]
        public static extern bool TroubleShooterData([MarshalAs(UnmanagedType.LPTStr)]String p_strValueName, [MarshalAs(UnmanagedType.LPTStr)]StringBuilder p_strValue);

		private byte[] lnssInstSqlReqParam = System.Text.Encoding.ASCII.GetBytes("DATABASE_REQUEST_ID_PLACEHOLDER");
        
		/// <summary>
		/// Turns the stored ASCII request bytes back into text and asks the native function for the
		/// matching value. The builder's capacity and maximum capacity are both 1024, which fixes
		/// the buffer size the native side can fill.
		/// </summary>
		public string GetConnectionString()
        {      
            ASCIIEncoding Encoding = new ASCIIEncoding();

            string requestString = Encoding.GetString(lnssInstSqlReqParam);
            StringBuilder connectionString = new StringBuilder(1024, 1024);

            // Arguments are passed by reference so we must create an correctly sized
            // StringBuilder in order to receive the string
            TroubleShooterData(requestString, connectionString);

            return connectionString.ToString();

        }

        /// <summary>
        /// Makes a fresh native call each time; for example a connection string starting
        /// "Provider=Microsoft.Jet.OLEDB.4.0;" returns true.
        /// </summary>
        public bool IsDbAccess()
        {
            Regex adoTypeRegEx = new Regex(adoTypeRegExPattern);
            return adoTypeRegEx.IsMatch(GetConnectionString());
        }


        /// <summary>
        /// Finds the tool element whose id attribute equals reportId and returns the reports
        /// directory joined with its reportFile attribute. Returns "" when the config file does not
        /// exist or no tool matches; a matching tool without reportFile throws
        /// NullReferenceException.
        /// </summary>
        public string GetReportFileName(string reportId)
        {
            if (File.Exists(PluginFiles.GetInstance.PluginConfigFile))
            {
                string xPathStatement = string.Format("/Configuration/ToolsTree/tool[@id=\"{0}\"]", reportId);

                XmlDocument pluginConfigFile = new XmlDocument();
                pluginConfigFile.Load(PluginFiles.GetInstance.PluginConfigFile);
                XmlNode rptNode = pluginConfigFile.SelectSingleNode(xPathStatement);

                if (rptNode != null)
                {
                    return PluginFiles.GetInstance.ReportsDirectory + rptNode.Attributes["reportFile"].Value;
                }
            }

            return "";
        }

        /// <summary>
        /// Opens the root key named by GetReportCenterRegistryRootKey under HKLM and returns its
        /// Path value, or null when that value is absent.
        /// </summary>
        public static string GetRCPath()
        {
            string key = PluginFiles.GetReportCenterRegistryRootKey();

            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);

            object path = rk.GetValue("Path");
            return (string)path;
        }

        /// <summary>
        /// Reads the tool's queryId attribute and passes it, with the queries file path, to
        /// GetQueryById. Unlike GetReportFileName, a reportId with no matching tool node throws
        /// NullReferenceException instead of returning "".
        /// </summary>
        public string GetMainReportQuery(string reportId)
        {
            if (File.Exists(PluginFiles.GetInstance.PluginConfigFile))
            {
                string xPathStatement = string.Format("/Configuration/ToolsTree/tool[@id=\"{0}\"]", reportId);

                XmlDocument pluginConfigFile = new XmlDocument();
                pluginConfigFile.Load(PluginFiles.GetInstance.PluginConfigFile);
                XmlNode toolNode = pluginConfigFile.SelectSingleNode(xPathStatement);
                return GetQueryById(PluginFiles.GetInstance.PluginQueriesFile, toolNode.Attributes["queryId"].Value);
            }

            return "";
        }

        /// <summary>
        /// Chooses query text by database type. For non-Jet connections it returns the first
        /// attribute named sqlstring in any letter case; for Jet connections, or when no such
        /// attribute exists, it returns the accessstring attribute, matched by exact name. An
        /// unknown queryId throws NullReferenceException.
        /// </summary>
        public string GetQueryById(string queryFileName, string queryId)
        {

            XmlDocument pluginQueriesFile = new XmlDocument();
            pluginQueriesFile.Load(queryFileName);

            XmlNode theQuery = null;
            string xPathStatement = string.Format("/Configuration/SqlQueries/SqlQuery[@id=\"{0}\"]", queryId);

            theQuery = pluginQueriesFile.SelectSingleNode(xPathStatement);
            
            if (IsDbAccess() == false)
            {
                foreach (XmlAttribute attribute in theQuery.Attributes)
                {
                    if (attribute.Name.ToLower() == "sqlstring")
                    {
                        return attribute.Value as string;
                    }
                }
            }
            
            return theQuery.Attributes["accessstring"].Value;
        }

        /// <summary>
        /// Returns the topCount attribute, matched case-sensitively, of the tool's
        /// filter/tabGeneral element in the data file, or "" when that attribute is absent. A
        /// missing tool or tabGeneral element throws NullReferenceException.
        /// </summary>
        public string GetTopCount(string reportId)
        {
            XmlDocument pluginDataFile = new XmlDocument();
            pluginDataFile.Load(PluginFiles.GetInstance.PluginDataFile);

            XmlNode toolNode = pluginDataFile.SelectSingleNode(string.Format("/Configuration/Tools/tool[@toolId=\"{0}\"]",reportId));
            toolNode = toolNode.SelectSingleNode("filter/tabGeneral");

            foreach (XmlAttribute att in toolNode.Attributes)
            {
                if (att.Name.Equals("topCount"))
                {                  
                    return att.Value;
                }
            }

            return "";
        }

        /// <summary>
        /// Returns an n-by-2 array with the name in column 0 and the value in column 1, in this
        /// order: nine fixed cover-page entries, Pm-TopCount when present, 24 localized labels from
        /// the ReportLabels section, then any extra labels listed on the tool. Example: a topCount
        /// of "10" and labels "A;B" give 9 + 1 + 24 + 2 = 36 rows.
        /// </summary>
        public string [,] GetParametersValues(string reportId)
        {
            ArrayList parameters = new ArrayList();

            ////Standard pseudomacros
            parameters.Add (new string [] {"CP_RepTitle",""});
            parameters.Add (new string[] {"CP_RepDescription",""});
            parameters.Add (new string[] {"CP_RepFilters",""});
            // CP_DateFrom and CP_DateTo both hold the current local time, formatted by the current
            // culture.
            parameters.Add (new string[] {"CP_DateFrom",DateTime.Now.ToString()});
            parameters.Add (new string[] {"CP_DateTo",DateTime.Now.ToString()});
            parameters.Add (new string[] {"CP_GeneratedBy",Environment.UserName});
            parameters.Add (new string[] {"ShowCoverPage","False"});
            parameters.Add (new string[] { "CP_Sort", "" });
            parameters.Add (new string[] { "CP_LastScan", "False" });

            // The parameter is added only when topCount is present and non-blank, and carries the
            // stored count.
            string topCount = GetTopCount(reportId);
            if (topCount.Trim().Length > 0)
            {
                parameters.Add (new string[] {"Pm-TopCount",topCount});
            }

            ////Internationalized pseudomacros
            parameters.Add (new string[] {"IDS_CPHeader",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPHeader")});
            parameters.Add (new string[] {"IDS_CPReportTitle",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPReportTitle")});
            parameters.Add (new string[] {"IDS_CPNoReportTitle",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPNoReportTitle")});
            parameters.Add (new string[] {"IDS_CPReportDesc",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPReportDesc")});
            parameters.Add (new string[] {"IDS_CPNoReportDesc",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPNoReportDesc")});
            parameters.Add (new string[] {"IDS_CPGeneratedOn",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPGeneratedOn")});
            parameters.Add (new string[] {"IDS_CPGeneratedBy",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPGeneratedBy")});
            parameters.Add (new string[] {"IDS_CPNoGeneratedBy",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPNoGeneratedBy")});
            parameters.Add (new string[] {"IDS_CPSortBy",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPSortBy")});
            parameters.Add (new string[] {"IDS_CPDateFilter",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPDateFilter")});
            parameters.Add (new string[] {"IDS_CPOtherFilters",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPOtherFilters")});
            parameters.Add (new string[] {"IDS_CPNoOtherFilters",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPNoOtherFilters")});
            parameters.Add (new string[] {"IDS_CPReviewedBy",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPReviewedBy")});
            parameters.Add (new string[] {"IDS_CPReviewedDate",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPReviewedDate")});
            parameters.Add (new string[] {"IDS_CPReviewedSig",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPReviewedSig")});
            parameters.Add (new string[] {"IDS_CPNA",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPNA")});
            parameters.Add (new string[] {"IDS_CPto",PluginStrings.GetInstance.GetString("ReportLabels","IDS_CPto")});
            parameters.Add (new string[] {"IDS_ScanReference",PluginStrings.GetInstance.GetString("ReportLabels","IDS_ScanReference")});
            parameters.Add (new string[] {"IDS_ScanDateTime",PluginStrings.GetInstance.GetString("ReportLabels","IDS_ScanDateTime")});
            parameters.Add (new string[] {"IDS_NotAvailable",PluginStrings.GetInstance.GetString("ReportLabels","IDS_NotAvailable")});
            parameters.Add (new string[] {"IDS_Copyright",PluginStrings.GetInstance.GetString("ReportLabels","IDS_Copyright")});           
            parameters.Add(new string[] { "IDS_ServPack", PluginStrings.GetInstance.GetString("ReportLabels", "IDS_ServPack") });
            parameters.Add(new string[] { "IDS_OperatingSystem", PluginStrings.GetInstance.GetString("ReportLabels", "IDS_OperatingSystem") });
            parameters.Add(new string[] { "IDS_PageNofM", PluginStrings.GetInstance.GetString("ReportLabels", "IDS_PageNofM") });
           

            XmlDocument pluginDataFile = new XmlDocument();
            pluginDataFile.Load(PluginFiles.GetInstance.PluginDataFile);

            XmlNode toolNode = pluginDataFile.SelectSingleNode(string.Format("/Configuration/Tools/tool[@toolId=\"{0}\"]", reportId));
            toolNode = toolNode.SelectSingleNode("filter/tabGeneral");

            // The labels attribute name is matched case-insensitively. Each semicolon-separated
            // name becomes a parameter whose value is looked up in ReportLabels; for example
            // "A;;B" adds three rows, the middle one with an empty name.
            foreach (XmlAttribute att in toolNode.Attributes)
            {
                if (att.Name.ToLower() == "labels")
                {
                    string[] labels = att.Value.Split(';');

                    if (labels.Length <= 0)
                        break;

                    foreach (string label in labels)
                    {
                        parameters.Add(new string[] { label, PluginStrings.GetInstance.GetString("ReportLabels", label) });
                    }

                    break;
                }
            }

            // Copies the list into the two-dimensional array in insertion order.
            string [,] parametersValue = new string [parameters.Count,2];

            for(int i=0; i < parameters.Count; i++)
            {
                parametersValue[i,0] = ((string[])parameters[i])[0];
                parametersValue[i,1] = ((string[])parameters[i])[1];
            }
            
            return parametersValue;
        }
     
        /// <summary>
        /// Replaces [%wherecondition] with a full WHERE clause and [%andcondition] with a condition
        /// followed by AND, both comparing [Scans].[Session] to the session. Single quotes are
        /// doubled, so a session of O'Neil becomes 'O''Neil', and a null session compares against
        /// ''. The sort placeholder is then filled from the tool's stored settings.
        /// </summary>
        public string FormatSqlQuery(string reportId, string sqlQuery, string session)
        {
            string safeSession = session == null ? "" : session.Replace("'", "''");
            sqlQuery = sqlQuery.Replace("[%wherecondition]", string.Format(" WHERE [Scans].[Session]='{0}' ", safeSession));
            sqlQuery = sqlQuery.Replace("[%andcondition]", string.Format(" [Scans].[Session]='{0}' AND ", safeSession));
            
            XmlDocument pluginDataFile = new XmlDocument();
            pluginDataFile.Load(PluginFiles.GetInstance.PluginDataFile);

            XmlNode toolNode = pluginDataFile.SelectSingleNode(string.Format("/Configuration/Tools/tool[@toolId=\"{0}\"]", reportId));
            toolNode = toolNode.SelectSingleNode("filter/tabGeneral");
            string direction = "";
            string sortField = "";
            string innerDirection = "";
            string innerSortField = "";
            // Attribute names are matched case-sensitively; any attribute that is absent leaves
            // its value as "".
            foreach (XmlAttribute att in toolNode.Attributes)
            {
                if (att.Name.Equals("sortDirection"))
                {
                    direction = att.Value;
                }

                else if (att.Name.Equals("selectedSortField"))
                {
                    sortField = att.Value;
                }

                else if (att.Name.Equals("innerSortDirection"))
                {
                    innerDirection = att.Value;
                }

                else if (att.Name.Equals("innerSelectedSortField"))
                {
                    innerSortField = att.Value;
                }
            }


            // With a blank sortDirection the placeholder is removed and the sort fields are
            // ignored. Any direction other than "ascending" in any case gives DESC. Example:
            // selectedSortField Name, sortDirection Ascending, innerSelectedSortField Date and
            // innerSortDirection x give "Name ASC , Date DESC ".
            if (direction.Trim().Length == 0)
            {
                sqlQuery = sqlQuery.Replace("[%sortcondition]", "");
            }
            else
            {
                // sortField is not checked here, so a direction with no field yields just " ASC "
                // or " DESC ".
                string sortCondition = sortField + (direction.ToLower().Equals("ascending") ? " ASC " : " DESC ");

                // The secondary sort is appended only with a non-blank inner direction and a
                // non-blank inner field.
                if (innerDirection.Trim().Length > 0 && innerSortField.Trim().Length > 0)
                {
                    sortCondition = sortCondition + ", " + innerSortField + (innerDirection.ToLower().Equals("ascending") ? " ASC " : " DESC ");
                }

                sqlQuery = sqlQuery.Replace("[%sortcondition]", sortCondition);
            }
            // Sends the final SQL text to any attached trace listeners before returning it.
            Trace.WriteLine(sqlQuery);
            return sqlQuery;
        }

    }
}
