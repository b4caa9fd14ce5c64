/*
 * Shared constants and helpers for the remediation deployment module: severity and label strings,
 * image-list and field indices, XML templates for calls to other modules, and SQL that reads
 * updates. It also declares a native call that shows patch details, and two helpers that turn an
 * approval flag into a label and a list column into a field number.
 */
using System;
using System.Runtime.InteropServices;

namespace RemediationDeployment
{
    public class Commons
    {
        /// <summary>
        /// Native export of commondlg.dll; the strings are passed as UTF-16 with the stdcall
        /// convention, and no owner window is given.
        /// </summary>
        [DllImport("commondlg.dll", EntryPoint = "DisplayPatchInfoExNoOwner", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void DisplayPatchInfoExNoOwner(string strQNumber, string strTitle, string strLanguage);

        public static readonly string OSVRT_CRITICAL = "Critical";
        public static readonly string OSVRT_IMPORTANT = "Important";
        public static readonly string OSVRT_HIGH = "High";
        public static readonly string OSVRT_MISSING = "";
        public static readonly string OSVRT_MODERATE = "Moderate";
        public static readonly string OSVRT_LOW = "Low";
        public static readonly string BID_NA = "Not Available";

        /// <summary>
        /// Positions in an image list; 3 and 4 are the sort arrows used on column headers.
        /// </summary>
        public static readonly int IIND_LOW = 0;
        public static readonly int IIND_MODERATE = 1;
        public static readonly int IIND_CRITICAL = 2;
        public static readonly int IIND_ASCENDING = 3;
        public static readonly int IIND_DESCENDING = 4;
        public static readonly int IIND_UNCHECKED = 5;
        public static readonly int IIND_CHECKED = 6;
        public static readonly int IIND_PARTIALLY = 7;

        /// <summary>
        /// Numeric severity runs from 0 for critical to 4 for low, so an ascending sort puts the
        /// most severe first.
        /// </summary>
        public static readonly int QSEVERITY_LOW = 4;
        public static readonly int QSEVERITY_MODERATE = 3;
        public static readonly int QSEVERITY_MISSING = 2;
        public static readonly int QSEVERITY_IMPORTANT = 1;
        public static readonly int QSEVERITY_CRITICAL = 0;

        public static readonly int QFIELD_Approval = -1;
        public static readonly int QFIELD_BID = 0;
        public static readonly int QFIELD_Severity = 1;
        public static readonly int QFIELD_Title = 5;
        public static readonly int QFIELD_QNumber = 6;
        public static readonly int QFIELD_DatePosted = 7;
        public static readonly int QFIELD_FileDigest = 11;

        public static readonly int COMMONTASK_PAUSE = 0;
        public static readonly int COMMONTASK_RESUME = 1;

        public static readonly int ACTION_APPROVE = 0;
        public static readonly int ACTION_DISAPPROVE = 1;
        public static readonly int ACTION_RETRY = 1;

        /// <summary>
        /// Templates for String.Format: {0} is the calling module, used as both name and caller,
        /// {1} the target module, {2} the method and {3} extra XML placed after the call element.
        /// MOD_COMM_XML fixes the method to Select, and only the SS form sets run_in_background to
        /// 1.
        /// </summary>
        public static readonly string MOD_COMM_XML = "<module name=\"{0}\" ID=\"1\"><call caller=\"{0}\" module=\"{1}\" run_in_background=\"0\" method=\"Select\" broadcast=\"0\"></call></module>";
        public static readonly string MOD_COMM_XML_MC = "<module name=\"{0}\" ID=\"1\"><call caller=\"{0}\" module=\"{1}\" run_in_background=\"0\" method=\"{2}\" broadcast=\"0\"></call>{3}</module>";
        public static readonly string MOD_COMM_XML_SS = "<module name=\"{0}\" ID=\"1\"><call caller=\"{0}\" module=\"{1}\" run_in_background=\"1\" method=\"{2}\" broadcast=\"0\"></call></module>";

        /// <summary>
        /// Each query gives one row per distinct group of bulletin, name, date, title, severity,
        /// references, type, category and supersede index, taking the smallest UpdateID as ID.
        /// PATCH_QUERY keeps rows whose Type is not '9', and SP_QUERY only rows whose Type is '9'.
        /// </summary>
        public static readonly string PATCH_AND_SP_QUERY = "SELECT Min([UpdateID]) AS ID, [BulletinID] AS BID, [Name] AS [QNumber], [Date] AS [DatePosted], [Title], [Severity], [supersedindex], [Type], [Category] FROM [Updates] GROUP BY [BulletinID], [Name], [Date], [Title], [Severity], [References], [Type], [Category], [supersedindex]";
        public static readonly string PATCH_QUERY = "SELECT Min([UpdateID]) AS ID, [BulletinID] AS BID, [Name] AS [QNumber], [Date] AS [DatePosted], [Title], [Severity], [supersedindex], [Type], [Category] FROM [Updates] WHERE ([Type] <> '9') GROUP BY [BulletinID], [Name], [Date], [Title], [Severity], [References], [Type], [Category], [supersedindex]";
        public static readonly string SP_QUERY = "SELECT Min([UpdateID]) AS ID, [BulletinID] AS BID, [Name] AS [QNumber], [Date] AS [DatePosted], [Title], [Severity], [supersedindex], [Type], [Category] FROM [Updates] WHERE ([Type] = '9') GROUP BY [BulletinID], [Name], [Date], [Title], [Severity], [References], [Type], [Category], [supersedindex]";

        public static readonly string MODULE_NAME = "RemediationDeployment";
        public static readonly string MODULE_ID = "idRemediationDeployment";

        /// <summary>
        /// Returns the localized approved or not-approved label.
        /// </summary>
        public static string GetApprovalString(bool bApproval)
        {
            string approval;
            if (bApproval)
            {
                approval = RemediationDeployment.Properties.Resources.IDS_Approved;
            }
            else
            {
                approval = RemediationDeployment.Properties.Resources.IDS_NotApproved;
            }
            return approval;
        }

        /// <summary>
        /// Maps list columns 0 to 5 to field numbers, and any other column to -1. For example
        /// column 3 gives QFIELD_QNumber, 6.
        /// </summary>
        public static int ColumnToQField(int nColumn)
        {
            int field;
            switch (nColumn)
            {
                case 0:
                    field = QFIELD_Approval;
                    break;
                case 1:
                    field = QFIELD_BID;
                    break;
                case 2:
                    field = QFIELD_Severity;
                    break;
                case 3:
                    field = QFIELD_QNumber;
                    break;
                case 4:
                    field = QFIELD_DatePosted;
                    break;
                case 5:
                    field = QFIELD_Title;
                    break;
                default:
                    field = -1;
                    break;
            }
            return field;
        }
    }
}
