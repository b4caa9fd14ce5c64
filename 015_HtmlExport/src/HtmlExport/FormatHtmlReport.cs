/*
 * Rewrites an exported HTML report in place, working through a sibling file named with a .tmp
 * suffix. AddHeadItems puts a head block, with titles and a stylesheet link whose path comes from
 * the registry, in front of the file's text. DropCopyrightBar copies the file but leaves out div
 * blocks that ValidDivNode rejects. Both write only the .tmp file, and Save then replaces the
 * original with it. Each rewrite reads the current original and overwrites the .tmp file, so Save
 * must run between two rewrites or the first change is lost.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using NorveRio;

namespace HtmlExport
{
    public class FormatHtmlReport
    {
        // Branding string IDs
        const int IDS_SUPPORT_URL = 23;
        
        [DllImport("apistrings.dll")]
        public static extern int LoadBrandingString(int stringId, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder stringValue, int buffCount);

        /// <summary>
        /// Path of the report. The .tmp work file and every read and replace are derived from it.
        /// </summary>
        private readonly string htmlFileName = "";

        public FormatHtmlReport(string htmlFileName)
        {
            this.htmlFileName = htmlFileName;
        }

        public string GetRpExportCssFileName()
        {
            // The builder cannot grow past 1024 characters, so the loaded string plus \Config must
            // fit in that limit.
            StringBuilder oProductName = new StringBuilder(1024,1024);
            // The Config subkey of the product key that the loaded branding string names, under
            // HKLM, holds DataDir.
            LoadBrandingString(IDS_SUPPORT_URL, oProductName, 1024);
            oProductName.Append("\\Config");

            RegistryKey oHKEY_LM = Registry.LocalMachine;
            RegistryKey appReg = oHKEY_LM.OpenSubKey(oProductName.ToString());
            string templateDir = (string)appReg.GetValue("DataDir");


            // DataDir is treated as a folder with no trailing backslash, e.g. C:\Data gives
            // C:\Data\Templates\reportpack.css.
            return templateDir + @"\Templates\reportpack.css";

        }

        public void AddHeadItems(string reportID, string sScanDate, string sScanTarget)
        {
            try
            {
                // The report names are joined in before Format runs, so Format only fills {0} with
                // the stylesheet path.
                string headItems = string.Format("<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-16\"/><link href='{0}' rel='stylesheet' type='text/css'/> <Div class=\"crystalstyle\" style=\"position:absolute; top:31px; left:0px;\"><div title=\"Text Object\" class=\"rp_Title\" style=\"top:0px;left:30px;width:0px;height:100px;\"><table width=\"640px\" border=\"0\" cellpadding=\"0\" cellspacing=\"0px\"><tr><td><table border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><tr><td class =\"rp_Title\">" + GetReportFriendlyName(reportID) + "</td></tr></table></td></tr></table></div><TITLE>" + GetReportFriendlyUniqueName(reportID, sScanDate, sScanTarget) + "</TITLE></head>", GetRpExportCssFileName());

                StreamReader sr = new StreamReader(htmlFileName);
                StreamWriter sw = new StreamWriter(htmlFileName + ".tmp");
                const int blockSize = 1024;
                char[] buffer = new char[blockSize];
                sw.Write(headItems);
                int charsRead;
                // Read returns 0 only at end of file, and only charsRead characters of each block
                // are written.
                while ((charsRead = sr.Read(buffer, 0, blockSize)) != 0)
                {
                    sw.Write(buffer, 0, charsRead);
                    buffer = new char[blockSize];
                }
                sr.Close();
                sw.Close();
            }
            catch (Exception e)
            {
                // The failure is logged and not rethrown, so the caller gets no signal and Save
                // acts on whatever .tmp file exists.
                LANDETROLog.LogError("Exception occured while adding header items : {0}", e.Message);
            }
        }

        public string GetReportFriendlyName(string reportID)
        {
            LsapiDotnet.LoadStringsLsapi lsapiLoader = new LsapiDotnet.LoadStringsLsapi();
            lsapiLoader.Initialize("rpexportop");

            string friendlyName = "";
            // These are substring checks with no else between them, so the last matching pattern
            // wins. An ID that matches none gives an empty string.
            if (reportID.IndexOf("repPlugInLNSS9[E01]_NetworkVulnerability_Summary") >= 0)
            {
                friendlyName = lsapiLoader.LoadStringFromLSAPI("NetworkVulnerabilitySummary");
            }
            if (reportID.IndexOf("repPlugInLNSS9[TOP05]_VulnerableHostsByVulnLevel") >= 0)
            {
               friendlyName = lsapiLoader.LoadStringFromLSAPI("VulnHostsBasedOnVulnLevel");
            }
            if (reportID.IndexOf("repPlugInLNSS9[E03]_NetworkPatchingStatus") >= 0)
            {
                friendlyName = lsapiLoader.LoadStringFromLSAPI("NetworkPatchingStatus");
            }
            if (reportID.IndexOf("repPlugInLNSS9[E04]_SoftwareAudit") >= 0)
            {
                friendlyName = lsapiLoader.LoadStringFromLSAPI("SoftwareAudit");
            }
            if (reportID.IndexOf("repPlugInLNSS9[S03]_OS+SP_Distribution_OSbreakdown") >= 0)
            {
               friendlyName = lsapiLoader.LoadStringFromLSAPI("OSSPDistribution");
            }
			return friendlyName;
        }

        public string GetReportFriendlyUniqueName(string reportID, string sScanDate, string sScanTarget)
        {
            // For example, name Summary, target HostA and date D give Summary_HostA_D. An
            // unmatched ID gives _HostA_D.
            string friendlyUniqueName = GetReportFriendlyName(reportID);

            friendlyUniqueName += "_" + sScanTarget;
            friendlyUniqueName += "_" + sScanDate;

            return friendlyUniqueName;
        }

        public void Save()
        {
            if (File.Exists(htmlFileName + ".tmp"))
            {
                // The original is deleted first because File.Move fails when the destination
                // exists. The Exists check keeps the report from being deleted when no rewrite
                // produced a .tmp file.
                File.Delete(htmlFileName);
                File.Move(htmlFileName + ".tmp", htmlFileName);
            }
        }

        public void DropCopyrightBar()
        {
            System.IO.FileStream fs = new FileStream(htmlFileName, FileMode.Open, FileAccess.Read);
            BinaryReader BR = new BinaryReader(fs);
            StreamWriter oHtmlResults = new StreamWriter(htmlFileName + ".tmp");
            char thisChar;
            char[] divTag = new char[4];
            string divNode = "";
            string xmlNode = "";
            // While collectNode is true, text goes into xmlNode instead of the output, so a div
            // block is judged whole before it is written or dropped.
            bool collectNode = false;

            while (BR.BaseStream.Position < BR.BaseStream.Length)
            {
                thisChar = BR.ReadChar();
                if (thisChar == '<')
                {
                    // After each '<' the next four characters are read together. The text div
                    // anywhere in that window, in any case, marks a div tag.
                    divTag = BR.ReadChars(4);
                    divNode = divTag[0] + "" + divTag[1] + "" + divTag[2] + "" + divTag[3];

                    if (divNode.ToLower().IndexOf("div") >= 0)
                    {
                        if (divNode[0] != '/')
                        {
                            // An opening div writes out the pending text unchanged. With nested
                            // divs, only the innermost block up to the first closing tag is
                            // tested.
                            oHtmlResults.Write(xmlNode);
                            xmlNode = thisChar + divNode;
                            collectNode = true;
                        }
                        else
                        {
                            xmlNode += thisChar + divNode;
                            if (ValidDivNode(xmlNode))
                            {
                                oHtmlResults.Write(xmlNode);
                            }
                            else
                            {
                                // A rejected block ends at '</div' with its '>' still unread, so
                                // one more character is consumed to drop it too. For a kept block,
                                // that '>' is written on the next pass.
                                BR.ReadChar();
                            }
                            collectNode = false;
                            xmlNode = "";
                        }
                    }
                    else
                    {
                        if (collectNode == true)
                            xmlNode += thisChar + divNode;
                        else
                            oHtmlResults.Write(thisChar + divNode);
                    }
                }
                else
                    if (collectNode == true)
                    xmlNode += thisChar;
                else
                    oHtmlResults.Write(thisChar);
            }
        
            BR.Close();
            fs.Close();
            oHtmlResults.Close();
        }

        private bool ValidDivNode(string xmlDivNode)
        {
            if (xmlDivNode.IndexOf("Page N of M (String)") >= 0)
                return false;
            string divName = PluginStrings.GetInstance.GetString("ReportLabels", "IDS_Copyright");

            // A block is rejected when every piece of the label occurs in it. For example, All
            // rights reserved. splits into All, rights, reserved and an empty piece, which IndexOf
            // always finds, so 4 of 4 means false.
            string[] wordsInstring = divName.Split(' ', '.');
            int totalWordsFound = 0;
            for (int i = 0; i < wordsInstring.Length; ++i)
            {
                if (xmlDivNode.IndexOf(wordsInstring[i]) >= 0)
                {
                    totalWordsFound++;
                }
            }
            if (totalWordsFound == wordsInstring.Length)
                return false;
            return true;
        }
    }
}
