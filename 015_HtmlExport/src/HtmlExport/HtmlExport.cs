/*
 * Command-line tool that renders one stored report to HTML for one scan session. Main collects
 * three prefixed arguments and passes them to Export. Export copies the report file named by
 * ReportManager into a fresh temp folder and builds the main and subreport SQL, first formatting
 * it for the session and then running ReplaceIDs for localized labels. It opens all recordsets on
 * one shared ADODB connection, binds them and the ReportManager parameter table to the report, and
 * exports HTML. The exported file is then renamed and decorated through FormatHtmlReport with the
 * scan date and target read from the Scans table. Failures are logged through ErrorManager, with
 * stack traces sent to Trace, and are not thrown out of Main.
 */
using System;
using System.IO;
using System.Collections;
using CrystalDecisions.Shared;
using ADODB;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using LsapiDotnet;
using NorveRio;

namespace HtmlExport
{
	/// <summary>
	/// Exports the given report to Html
	/// </summary>
	class HtmlExport
	{
		#region Public_Constants
		public const string LANGUARD_PLUGINID = "mainPluginLNSS9Id";
		#endregion
		#region Private_Constants
		/// <summary>
		/// Argument prefixes that Main matches with StartsWith; the value is whatever follows the
		/// prefix, so "/outputDir:c:\out" yields "c:\out".
		/// </summary>
		private const string REPORTID_PARAMNAME = "/reportId:";
		private const string SESSION_PARAMNAME = "/session:";
		private const string OUTPUTDIR_PARAMNAME = "/outputDir:";
		/// <summary>
		/// ADO timeouts are in seconds: 15 to connect, and 0 for commands, which ADO treats as no
		/// limit, so long report queries are not cut off.
		/// </summary>
		private static int dbConnectionTimeout = 15;
		private static int dbCommandTimeout = 0;
		/// <summary>
		/// Size of the recordset array in Export. Slot 0 holds the main query, and every non-cover
		/// subreport advances the index, so at most 49 such subreports fit before indexing runs
		/// past the array into the outer catch.
		/// </summary>
		private const int maxRecordSetCount = 50;
		#endregion

		/// <summary>
		/// Exports the given report to Html
		/// </summary>
		/// <param name="args">
		/// Arg 1 : The report id
		/// Arg 2 : The id of the scan
		/// Arg 3 : The output report folder
		/// </param>
		[STAThread]  
		static void Main(string [] args)
		{
			// The raw command line is logged first, so even a run that fails parsing leaves a
			// record of its input.
			ErrorManager.LogInfo("RpExportOP: parameters {0}>>",Environment.CommandLine);
			try
			{
				string reportId = "";
				string session = "";
				string outputDir = "";

				// Get inputs for parsing :P
				for (int i=0;i<args.Length;i++)
				{
					// Prefixes are matched case-sensitively; unrecognised arguments are ignored,
					// and a repeated prefix overwrites the earlier value.
					if (args[i].StartsWith(REPORTID_PARAMNAME))
					{
						reportId = GetInputParamByName(args[i],REPORTID_PARAMNAME);
					}
					else if (args[i].StartsWith(SESSION_PARAMNAME))
					{
						session = GetInputParamByName(args[i],SESSION_PARAMNAME);
					}
					else if (args[i].StartsWith(OUTPUTDIR_PARAMNAME))
					{
						outputDir = GetInputParamByName(args[i],OUTPUTDIR_PARAMNAME);
					}
				}

				// All three values are required, and a whitespace-only value counts as missing; in
				// that case usage text is printed and nothing is exported.
				if (reportId.Trim().Length == 0 || session.Trim().Length == 0 || outputDir.Trim().Length == 0)
				{
					#region Incorrect_Usage
					Console.WriteLine("\nIncorrect usage. Make sure that you pass the following parameters :");
					Console.WriteLine("  reportId\t: the id of the report that must be exported");
					Console.WriteLine("  session\t: the value of the Session field of the [Scans] table, for which the report is generated");
					Console.WriteLine("  outputDir\t: the name of the directory to which to export the report");
					Console.WriteLine("\nExample :");
					Console.WriteLine("  htmlexport.exe /reportId:repPlugInLNSS[E01]_NetworkVulnerability_Summary /session:2312434312 /outputDir:c:\\");
					ErrorManager.LogError("Incorrect Command Line Parameter Usage.");
					#endregion
				}
				else
				{
					Export(reportId,session,outputDir);
				}
			}
			catch(Exception e)
			{
                // Any exception escaping parsing or Export ends here: only a fixed message is
                // logged, the stack goes to Trace, and the process still exits normally.
                ErrorManager.LogError("RpExportOp: exception caught.");
				Trace.WriteLine(e.StackTrace);
			}
			ErrorManager.LogInfo("RpExportOP:  <<");
		}

		/// <summary>
		/// Extracts a parameter value from the full parameter string
		/// </summary>
		/// <param name="fullParamString">The string, without white spaces, that contains the parameter name and its value delimited by ':'</param>
		/// <param name="paramName">The param name</param>
		/// <returns>returns the parameter value :)</returns>
		private static string  GetInputParamByName(string fullParamString, string paramName)
		{
			try
			{
				// Returns everything after the prefix, e.g. "/session:2312434312" with prefix
				// "/session:" gives "2312434312"; a bare prefix gives "", which Main then rejects
				// as missing.
				return (fullParamString.Substring(paramName.Length,fullParamString.Length - paramName.Length));
			}
			catch (Exception err)
			{
				// On failure the caller gets "", so the argument is treated as missing.
				ErrorManager.LogError("GetInputParamByName: error while getting parametter value");
                Trace.WriteLine(err.StackTrace);
				return "";
			}
		}

		/// <summary>
		/// Replace the resource ids in the query
		/// </summary>
		/// <param name="sQuery">Initial query</param>
		/// <returns>Query with the actual translated text</returns>
		public static string ReplaceIDs(string sQuery)
		{
			ErrorManager.LogInfo("ReplaceIDs: >>");
			// Replace resource Ids with corresponding language-dependent strings
			LoadStringsLsapi strLoader = new LoadStringsLsapi();

			// A new loader is created and initialized for every call, and Export calls this once
			// for the main query and once for each query-backed subreport.
			strLoader.Initialize("rpexportop");

            // Each "$IDS_Name" token becomes the localized text loaded for "IDS_Name". Replace is
            // ordinal and case-sensitive, so "$ids_high" is left as is. Tokens not listed here
            // pass through unchanged.
            sQuery = sQuery.Replace("$IDS_Critical", strLoader.LoadStringFromLSAPI("IDS_Critical"));
			sQuery = sQuery.Replace("$IDS_Important", strLoader.LoadStringFromLSAPI("IDS_Important"));
			sQuery = sQuery.Replace("$IDS_High", strLoader.LoadStringFromLSAPI("IDS_High"));
			sQuery = sQuery.Replace("$IDS_Medium", strLoader.LoadStringFromLSAPI("IDS_Medium"));
			sQuery = sQuery.Replace("$IDS_Moderate", strLoader.LoadStringFromLSAPI("IDS_Moderate"));
			sQuery = sQuery.Replace("$IDS_Low", strLoader.LoadStringFromLSAPI("IDS_Low"));
			sQuery = sQuery.Replace("$IDS_Gold", strLoader.LoadStringFromLSAPI("IDS_Gold"));
			sQuery = sQuery.Replace("$IDS_SECURITYPRODUCTS", strLoader.LoadStringFromLSAPI("IDS_SECURITYPRODUCTS"));
			sQuery = sQuery.Replace("$IDS_WMIUSB", strLoader.LoadStringFromLSAPI("IDS_WMIUSB"));
			sQuery = sQuery.Replace("$IDS_WMINet", strLoader.LoadStringFromLSAPI("IDS_WMINet"));
			sQuery = sQuery.Replace("$IDS_DNS", strLoader.LoadStringFromLSAPI("IDS_DNS"));
			sQuery = sQuery.Replace("$IDS_FTP", strLoader.LoadStringFromLSAPI("IDS_FTP"));
			sQuery = sQuery.Replace("$IDS_Mail", strLoader.LoadStringFromLSAPI("IDS_Mail"));
			sQuery = sQuery.Replace("$IDS_Miscellaneous", strLoader.LoadStringFromLSAPI("IDS_Miscellaneous"));
			sQuery = sQuery.Replace("$IDS_Software", strLoader.LoadStringFromLSAPI("IDS_Software"));
			sQuery = sQuery.Replace("$IDS_Web", strLoader.LoadStringFromLSAPI("IDS_Web"));
			sQuery = sQuery.Replace("$IDS_Registry", strLoader.LoadStringFromLSAPI("IDS_Registry"));
			sQuery = sQuery.Replace("$IDS_RPC", strLoader.LoadStringFromLSAPI("IDS_RPC"));
			sQuery = sQuery.Replace("$IDS_Services", strLoader.LoadStringFromLSAPI("IDS_Services"));
			sQuery = sQuery.Replace("$IDS_Rootkit", strLoader.LoadStringFromLSAPI("IDS_Rootkit"));
			sQuery = sQuery.Replace("$IDS_UnauthorizedApps", strLoader.LoadStringFromLSAPI("IDS_UnauthorizedApps"));
			sQuery = sQuery.Replace("$IDS_MSPatchInstall", strLoader.LoadStringFromLSAPI("IDS_MSPatchInstall"));
			sQuery = sQuery.Replace("$IDS_MSServicePackInstall", strLoader.LoadStringFromLSAPI("IDS_MSServicePackInstall"));
			sQuery = sQuery.Replace("$IDS_AppUninstall", strLoader.LoadStringFromLSAPI("IDS_AppUninstall"));
			sQuery = sQuery.Replace("$IDS_CustomSoftwareDeployment", strLoader.LoadStringFromLSAPI("IDS_CustomSoftwareDeployment"));
			sQuery = sQuery.Replace("$IDS_MSPatchUninstall", strLoader.LoadStringFromLSAPI("IDS_MSPatchUninstall"));
			sQuery = sQuery.Replace("$IDS_MSPatchInstall", strLoader.LoadStringFromLSAPI("IDS_MSPatchInstall"));
			sQuery = sQuery.Replace("$IDS_Backdoors", strLoader.LoadStringFromLSAPI("IDS_Backdoors"));
			// "$IDS_MissingUpdates" has to be replaced before "$IDS_Missing". In the reverse order
			// the shorter token would match inside the longer one, leaving the Missing label
			// followed by "Updates".
			sQuery = sQuery.Replace("$IDS_MissingUpdates", strLoader.LoadStringFromLSAPI("IDS_MissingUpdates"));
			sQuery = sQuery.Replace("$IDS_Missing", strLoader.LoadStringFromLSAPI("IDS_Missing"));
			sQuery = sQuery.Replace("$IDS_Installed", strLoader.LoadStringFromLSAPI("IDS_Installed"));
			sQuery = sQuery.Replace("$IDS_Processors", strLoader.LoadStringFromLSAPI("IDS_Processors"));
			sQuery = sQuery.Replace("$IDS_Motherboards", strLoader.LoadStringFromLSAPI("IDS_Motherboards"));
			sQuery = sQuery.Replace("$IDS_Memory", strLoader.LoadStringFromLSAPI("IDS_Memory"));
			sQuery = sQuery.Replace("$IDS_DisplayAdapters", strLoader.LoadStringFromLSAPI("IDS_DisplayAdapters"));
			sQuery = sQuery.Replace("$IDS_StorageDevices", strLoader.LoadStringFromLSAPI("IDS_StorageDevices"));
			sQuery = sQuery.Replace("$IDS_Drives", strLoader.LoadStringFromLSAPI("IDS_Drives"));
			sQuery = sQuery.Replace("$IDS_USBDevices", strLoader.LoadStringFromLSAPI("IDS_USBDevices"));
			sQuery = sQuery.Replace("$IDS_BlackUSBDevices", strLoader.LoadStringFromLSAPI("IDS_BlackUSBDevices"));
			sQuery = sQuery.Replace("$IDS_NetworkDevices", strLoader.LoadStringFromLSAPI("IDS_NetworkDevices"));
			sQuery = sQuery.Replace("$IDS_BlackNetworkDevices", strLoader.LoadStringFromLSAPI("IDS_BlackNetworkDevices"));
			sQuery = sQuery.Replace("$IDS_OtherDevices", strLoader.LoadStringFromLSAPI("IDS_OtherDevices"));
			sQuery = sQuery.Replace("$IDS_Stopped", strLoader.LoadStringFromLSAPI("IDS_Stopped"));
			sQuery = sQuery.Replace("$IDS_Running", strLoader.LoadStringFromLSAPI("IDS_Running"));
			sQuery = sQuery.Replace("$IDS_Automatic", strLoader.LoadStringFromLSAPI("IDS_Automatic"));
			sQuery = sQuery.Replace("$IDS_Manual", strLoader.LoadStringFromLSAPI("IDS_Manual"));
			sQuery = sQuery.Replace("$IDS_Disabled", strLoader.LoadStringFromLSAPI("IDS_Disabled"));
			sQuery = sQuery.Replace("$IDS_Info", strLoader.LoadStringFromLSAPI("IDS_Info"));
			sQuery = sQuery.Replace("$IDS_Unknown", strLoader.LoadStringFromLSAPI("IDS_Unknown"));
			sQuery = sQuery.Replace("$IDS_NotAvailable", strLoader.LoadStringFromLSAPI("IDS_NotAvailable"));
			sQuery = sQuery.Replace("$IDS_Groups", strLoader.LoadStringFromLSAPI("IDS_Groups"));
			sQuery = sQuery.Replace("$IDS_Users", strLoader.LoadStringFromLSAPI("IDS_Users"));
			
			ErrorManager.LogInfo("ReplaceIDs: <<");

			return sQuery;
		}

		/// <summary>
		/// Exports the given report to Html
		/// </summary>
		/// <param name="reportId"></param>
		/// <param name="session"></param>
		/// <param name="outputDir"></param>
		private static void Export(string reportId,string session,string outputDir)
		{
			ErrorManager.LogInfo("Export >>");
			try
			{
				// File name the exporter is told to write; after export it is copied to
				// "<reportId>.htm" and deleted.
				const string mainReportHTMLName = "TempHtml";
				#region Get_From_Registry
				ReportManager repManager = new ReportManager();
                // Path of the report file for this id; it is checked with File.Exists below before
                // it is copied.
                object repLocation = repManager.GetReportFileName(reportId);

				//alternative localtemp path
				string dirAlternativeGuid = Path.GetTempPath() +"dfrtorpt"+ Guid.NewGuid().ToString() +"\\";
				Directory.CreateDirectory(dirAlternativeGuid);

				// The report is loaded from this copy, named "<reportId>.rpt", so the original is
				// only read once, by File.Copy.
				string rptLocationAlternative = string.Format("{0}{1}.rpt",dirAlternativeGuid,reportId);

				ErrorManager.LogInfo("Export: verifying if folder:" + outputDir + " exists" );
				if (!Directory.Exists(outputDir))
				{
					ErrorManager.LogInfo("Export: The output directory does not exist, creating it...");
					Directory.CreateDirectory(outputDir);
					ErrorManager.LogInfo("Export: The output directory was succefully created.");
				}
				else 
				{
					ErrorManager.LogInfo("Export: folder:" + outputDir + " exists!");
				}
				// Every path built below appends names directly to outputDir, so the separator is
				// added once here.
				outputDir += @"\";

				// A missing report file or an existing temp copy ends the export early without an
				// exception, so Main still finishes normally.
				if (File.Exists((string) repLocation))
				{
					if(!File.Exists(rptLocationAlternative))
					{
						ErrorManager.LogInfo("Export: Copying report to temp dir.");
						File.Copy((string) repLocation,rptLocationAlternative);
					}	
					else
					{
						ErrorManager.LogError("Export: The temporary rpt file already exists, another report generating operation may be in progress.");
						return; 
					}
				}
				else
				{
					ErrorManager.LogError("Export: The dfr file does not exists");
					return;
				}
				#endregion

				string connString = repManager.GetConnectionString();

				// The main query is fetched for the report and passed through FormatSqlQuery with
				// the session before ReplaceIDs. Each query-backed subreport goes through the same
				// two steps below.
				string repSQL = repManager.GetMainReportQuery(reportId);
				repSQL = repManager.FormatSqlQuery(reportId,repSQL,session);
				// Replace resource Ids with corresponding language-dependent strings
				ErrorManager.LogInfo("Replacing main query string IDs");
				repSQL = ReplaceIDs(repSQL);

				#region Set_Values
				ReportDocument repDocument = new ReportDocument();
				repDocument.Load(rptLocationAlternative,OpenReportMethod.OpenReportByTempCopy);
				// One connection serves the main recordset, every subreport recordset and the
				// scan-details query; it is closed only in the cleanup block at the end.
				ADODB.Connection conn = new ADODB.Connection();
				ADODB.Recordset[] rs = new Recordset[maxRecordSetCount];

				int currentRS = 0;

				// Name/value table shared by the main report and every query-backed subreport
				// through FillReportParameters.
				string[,] repMainDocumentParams = repManager.GetParametersValues(reportId);

                conn.ConnectionTimeout    = dbConnectionTimeout;
				// User and password are passed empty, so credentials have to come from the
				// connection string.
				conn.Open(connString,"","",0);
				conn.CommandTimeout       = dbCommandTimeout;
				rs[currentRS] = new Recordset();
				// Static, read-only cursor; the trailing 1 is adCmdText, so repSQL runs as plain
				// SQL text. This main recordset always sits in slot 0.
				rs[currentRS].Open(repSQL,conn,ADODB.CursorTypeEnum.adOpenStatic,ADODB.LockTypeEnum.adLockReadOnly,1);
				currentRS++;

				// Only subreport objects are visited. The cover-page subreport gets no data source
				// here, and subreports whose object name starts with INHERITMAINRS reuse the main
				// recordset in slot 0.
				foreach (ReportObject currentReportObject in repDocument.ReportDefinition.ReportObjects)
				{
					if (currentReportObject.Kind == ReportObjectKind.SubreportObject)
					{
						// The report contains the Cover Page and another page
						SubreportObject currentSubReportObject = (SubreportObject)currentReportObject;
						ReportDocument currentReport = repDocument.OpenSubreport(currentSubReportObject.SubreportName);
						if (!currentSubReportObject.Name.Equals("REPORTCOVERPAGE"))
						{
							if(currentSubReportObject.Name.StartsWith(@"INHERITMAINRS"))
							{
								// This reportobject has inherited its data from the main datasource
								currentReport.SetDataSource(rs[0]);
								currentRS++;
							}
							else
							{
								// This is some subreport , gotta connect to its query someway !					
								string sQuery2 = repManager.GetQueryById(PluginFiles.GetInstance.PluginQueriesFile ,currentReport.Name);
								sQuery2 = repManager.FormatSqlQuery(reportId, sQuery2, session);

								// Replace resource Ids with corresponding language-dependent strings
								ErrorManager.LogInfo("Replacing subquery string IDs");
								sQuery2 = ReplaceIDs(sQuery2);

								rs[currentRS] = new Recordset();
								// Each subreport opens its own recordset in the next free slot. A
								// query error here throws to the outer catch, which aborts the
								// whole export, including the cleanup block.
								rs[currentRS].Open(sQuery2, conn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly, 1);

								currentReport.SetDataSource(rs[currentRS]);
								currentRS++;
								
								
								// Subreport parameters are filled from the main report's table, so
								// a subreport parameter is set only if its name appears there.
								FillReportParameters(ref currentReport,repMainDocumentParams);
							}
						}
					}
				}
			
				// The main report is bound after the loop; subreports keep the sources assigned
				// above.
				repDocument.SetDataSource(rs[0]);
				#endregion
				
				#region Report_Export

				// This inner try lets the cleanup block below run even when the export or
				// post-processing fails.
				try
				{
					// Fill parameters
					FillReportParameters(ref repDocument,repMainDocumentParams);
                    ErrorManager.LogInfo("After injecting report parameters");

					DiskFileDestinationOptions destOptions = new DiskFileDestinationOptions();					
					HTMLFormatOptions htmlFormat          = new HTMLFormatOptions();
                   
					// Both HTMLBaseFolderName and DiskFileName below are set to outputDir; only
					// HTMLFileName names the file.
					htmlFormat.HTMLBaseFolderName     = outputDir; // Main HTML file folder

                    ErrorManager.LogInfo("html destination:"+ outputDir + reportId +@".html");
                    htmlFormat.HTMLFileName           = mainReportHTMLName+".htm";
                    
					// No page range, no separated pages and no page navigator, so the report comes
					// out as a single main HTML file.
					htmlFormat.UsePageRange           = false;
					htmlFormat.HTMLEnableSeparatedPages = false;
					htmlFormat.HTMLHasPageNavigator     = false;
                   
					repDocument.ExportOptions.FormatOptions = htmlFormat;
                   
					destOptions.DiskFileName          = outputDir; // attribute accepted but acted as it was in .HTMLBaseFolder     
					repDocument.ExportOptions.DestinationOptions = destOptions;
					repDocument.ExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
					repDocument.ExportOptions.ExportFormatType      = ExportFormatType.HTML40;
					
					ErrorManager.LogInfo("Exporting report");
					repDocument.Export();
					ErrorManager.LogInfo("Report exported");

                    // What we want is to create a folder with the same name as the report (eg. NetworkVulnerability_Summary)
                    // in which we will have our .htm main file and .htm subreports. This is why we have to make this substituion after exporting.
                    FormatHtmlReport repFormatter= new FormatHtmlReport(outputDir + reportId +@"\"+ reportId +".htm");

                    #region Query_For_Scan_details
                    // query the database to get the scan details so that we can put them in the report
                    string sScanDate   = "";
                    string sScanTarget = "";
                    // If this query or GetScanDetails fails, sScanDate and sScanTarget stay empty,
                    // and the head items are still added with those values.
                    try
                    {
                        string sQuery;
                        // Single quotes in the session are doubled so it stays one string literal;
                        // e.g. a'b becomes 'a''b'. Column order must match GetScanDetails, which
                        // reads index 1 as the date and index 2 as the target.
                        sQuery = @"SELECT [Scans].[Session],[Scans].[CreatedOn],[Scans].[ScanTarget] FROM [Scans] WHERE [Scans].[Session] = '"+ session.Replace("'", "''") +"'";
                        ADODB.RecordsetClass scanDetailsRS = new RecordsetClass();
                        scanDetailsRS.Open(sQuery,conn,ADODB.CursorTypeEnum.adOpenStatic,ADODB.LockTypeEnum.adLockReadOnly,1);
                        
                        ErrorManager.LogInfo("getting scan details");
                        GetScanDetails(scanDetailsRS, ref sScanDate, ref sScanTarget);
                        ErrorManager.LogInfo("ScanDetails: sScanDate:"+ sScanDate  +", sScanTarget:"+ sScanTarget );

                        scanDetailsRS.Close();
                    }
                    catch (Exception err)
                    {
                        ErrorManager.LogError("Export: Failed to retrieve CreatedOn and ScanTarget fields for current SessionID.");
                        Trace.WriteLine(err.StackTrace);
                    }
                    #endregion

                    // now lets finish our external temp exported file and create friendly structure
                    
                    string sTempReport = outputDir + reportId +@"\"+ mainReportHTMLName +".htm";
                    // The exporter is expected to have written TempHtml.htm into a folder named
                    // after reportId under outputDir. The copy overwrites any earlier
                    // <reportId>.htm there, and AddHeadItems and Save run only after this file
                    // exists.
                    string sFinalReport= outputDir + reportId +@"\"+ reportId +".htm";  // note that destination dir is already created

                    ErrorManager.LogInfo("Copying report from temp Report:"+ sTempReport + " to :" + sFinalReport);
					File.Copy(sTempReport , sFinalReport, true);
                    ErrorManager.LogInfo("Report copied succesfully");

                    File.Delete(sTempReport);
                    ErrorManager.LogInfo("Temp html succesfully deleted");

                    // add the three items in the head (metas, scripts, css links)
                    repFormatter.AddHeadItems(reportId, sScanDate, sScanTarget); 
					
					// Save writes the decorated HTML; an exception anywhere in this block is
					// logged, and cleanup still runs.
					ErrorManager.LogInfo("Saving report");
					repFormatter.Save();
					ErrorManager.LogInfo("Report saved");
				}
				catch(Exception err)
				{
                    ErrorManager.LogError("Export: Could not export the generated report to Html.");
					Trace.WriteLine(err.StackTrace);
				}
				#endregion

				try
				{
					// Cleanup order is: close the connection, delete the rpt copy, then delete the
					// temp folder. Directory.Delete with false removes only an empty folder, so
					// anything left inside makes it fail, and that failure is only logged.
					conn.Close();
					File.Delete(rptLocationAlternative);
                    // we are deleting te alternative temp folder
					Directory.Delete(dirAlternativeGuid,false);
				}
				catch(Exception err)
				{
					ErrorManager.LogError("Export: Could not close the connection to db and delete the temp file.");
					Trace.WriteLine(err.StackTrace);
				}
			}
			catch(Exception err)
			{
                // Reached for failures before the export block or in the subreport loop; the
                // cleanup block is skipped on this path.
                ErrorManager.LogError("Could not export report.");
				Trace.WriteLine(err.StackTrace);
			}
			ErrorManager.LogInfo("Export <<");
		}

		#region Get_from_resultset_Scan_Target_and_Scan_Date
		/// <summary>
		/// Get the scan date and the scan target from a resultset.
		/// !!!! Must contain the corect fields in the correct order. Second field must be scan date, third field must be scan target
		/// </summary>
		/// <param name="rs"> ADODB.RecordSet with scan details</param>
		/// <param name="sScanDate">Scan date</param>
		/// <param name="sScanTarget">Scan target</param>
		public static void GetScanDetails(ADODB.RecordsetClass rs, ref string sScanDate, ref string sScanTarget)
		{
			ErrorManager.LogInfo("GetScanDetails >>");
			try
			{
				// The target is cleared first, so a later failure leaves it empty, while sScanDate
				// keeps the caller's value if parsing throws.
				sScanTarget = "";
				string tempStVar;
				DateTime tempDateTime;
                tempDateTime = new DateTime();
                // Default used when rs is null or has fewer than three fields: the current local
                // time.
                tempDateTime = DateTime.Now;

				if (rs != null && rs.Fields.Count >= 3)
				{
                    tempStVar = rs.Fields[1].Value.ToString();
                    // DateTime.Parse uses the current culture; a DBNull value gives "" from
                    // ToString, which throws and lands in the catch.
                    tempDateTime = DateTime.Parse(tempStVar);
                    sScanTarget = rs.Fields[2].Value.ToString();
				}
                // Fixed-width, zero-padded pattern, so sorting these strings sorts them by time.
                sScanDate = tempDateTime.ToString("yyyy_MM_dd_HHmmss");
			}
			catch(Exception err)
			{
				ErrorManager.LogError("GetScanDetails: error while getting scan details.");
				Trace.WriteLine(err.StackTrace);
			}
			ErrorManager.LogInfo("GetScanDetails <<");
		}
		#endregion

		#region Fill_All_specific_report_parameters
		/// <summary>
		/// Set the parameters of a CR report
		/// </summary>
		/// <param name="repDocument">Report that wants to fill it's parameters</param>
		/// <param name="paramSet">a test set of parameters</param>
		private static void FillReportParameters(ref ReportDocument repDocument,string[,] paramSet)
		{
			ErrorManager.LogInfo("FillReportParameters >>");
			try
			{
				
				ArrayList filled = new ArrayList();

				// For each parameter defined on the report, every row of paramSet is scanned, and
				// each row whose name matches applies its value.
				foreach (ParameterFieldDefinition currentParam in repDocument.DataDefinition.ParameterFields)
				{
					bool found = false;
					// Length/2 is the row count because the table has two columns, name and value;
					// e.g. a 3x2 array has Length 6, giving rows 0 to 2.
					for (int i=0;i<paramSet.Length/2;i++)
					{
						if (paramSet[i,0] == currentParam.Name)
						{	// a parameter from the databse
							ParameterValues paramValues = new ParameterValues();
							ParameterDiscreteValue paramValue = new ParameterDiscreteValue();

							// The string is converted to the type GetParamType picks; "abc" for a
							// number parameter throws FormatException. Because the catch wraps the
							// whole loop, the parameters after it stay unfilled.
							paramValue.Value = Convert.ChangeType(paramSet[i,1],GetParamType(currentParam.ParameterValueKind));
							paramValues.Add(paramValue);

							currentParam.ApplyCurrentValues(paramValues);
							filled.Add(currentParam.Name);
							found = true;
						}
					}
					// An unmatched parameter is only written to Trace, not to the error log.
					if (!found)
					Trace.WriteLine(string.Format("The parameter {0} was not found !",currentParam.Name));
				}
			}
			catch(Exception err)
			{
				ErrorManager.LogError("FillReportParameters: error while filling report parameters.");
				Trace.WriteLine(err.StackTrace);
			}
			ErrorManager.LogInfo("FillReportParameters <<");
		}

		private static TypeCode GetParamType(ParameterValueKind p_valKind)
		{
			TypeCode valType;
			try
			{
				// Maps the parameter kind to a TypeCode for Convert.ChangeType. Numbers go to
				// Int32, so "3.5" fails conversion; currency and unknown kinds stay strings; date,
				// date-time and time all become DateTime.
				switch (p_valKind)
				{
					case ParameterValueKind.BooleanParameter:
						valType = TypeCode.Boolean;
						break;
					case ParameterValueKind.CurrencyParameter:
						valType = TypeCode.String;
						break;
					case ParameterValueKind.DateParameter:
						valType = TypeCode.DateTime;
						break;
					case ParameterValueKind.DateTimeParameter:
						valType = TypeCode.DateTime;
						break;
					case ParameterValueKind.NumberParameter:
						valType = TypeCode.Int32;
						break;
					case ParameterValueKind.StringParameter:
						valType = TypeCode.String;
						break;
					case ParameterValueKind.TimeParameter:
						valType = TypeCode.DateTime;
						break;
					default:
						valType = TypeCode.String;
						break;
				}
			}
			catch(Exception err)
			{
				ErrorManager.LogError("GetParamType: error while determining parameter type.");
				Trace.WriteLine(err.StackTrace);
				valType = TypeCode.String;
			}
			return valType;
		}
		#endregion
	}
}
