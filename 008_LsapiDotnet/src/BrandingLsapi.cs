using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace LsapiDotnet
{
	/// <summary>
	/// Branding class
	/// </summary>
	public class BrandingLsapi
	{
		/// <summary>
		/// All members are static constants or static methods, so an instance carries no state.
		/// </summary>
		public BrandingLsapi()
		{
		}
		#region Module constants

		/// <summary>
		/// Company name (long)
		/// </summary>
		public const int COMPANYNAME_LONG = 0;
		/// <summary>
		/// Company name (the long format should be used where possible)
		/// </summary>
		public const int COMPANYNAME_SHORT = 1;
		/// <summary>
		/// Company id (used in the NET STATION)
		/// </summary>
		public const int COMPANYNAME_ID = 2;
		/// <summary>
		/// Copyright on credit dialog
		/// </summary>
		public const int COMPANYNAME_COPYRIGHT = 3;
		/// <summary>
		/// Product name (long)
		/// </summary>
		public const int PRODUCTNAME_LONG = 4;
		/// <summary>
		/// Product name (the long format should be used where possible)
		/// </summary>
		public const int PRODUCTNAME_SHORT = 5;
		/// <summary>
		/// Product name (Used in the NET STATION for the IPC port name)
		/// </summary>
		public const int PRODUCTNAME_EXTRASHORT = 6;
		/// <summary>
		/// Attandant link label of work together
		/// </summary>
		public const int PRODUCTNAME_LINK = 7;
		/// <summary>
		/// Major version number BIGINT
		/// </summary>
		public const int PRODUCTNAME_MAJORVER = 8;
		/// <summary>
		/// Minor version number BIGINT
		/// </summary>
		public const int PRODUCTNAME_MINORVER = 9;
		/// <summary>
		/// Identifiers are consecutive from 0 to 30 and are passed unchanged to the native library,
		/// so their values must not be renumbered.
		/// </summary>
		public const int WEBSITES_COMPANY_NAME = 10;
		public const int WEBSITES_COMPANY_URL = 11;
		/// <summary>
		/// General e-mail address
		/// </summary>
		public const int WEBSITES_COMPANY_EMAIL = 12;
		public const int WEBSITES_SALES_NAME = 13;
		/// <summary>
		/// Web site for the Sales Department
		/// </summary>
		public const int WEBSITES_SALES_URL = 14;
		/// <summary>
		/// Sales Department e-mail address
		/// </summary>
		public const int WEBSITES_SALES_EMAIL = 15;
		public const int WEBSITES_SUPPORT_NAME = 16;
		/// <summary>
		/// Web site for the Support Department
		/// </summary>
		public const int WEBSITES_SUPPORT_URL = 17;
		/// <summary>
		/// Support Department e-mail address
		/// </summary>
		public const int WEBSITES_SUPPORT_EMAIL = 18;
		/// <summary>
		/// Node web site - Site Name
		/// </summary>
		public const int NODEWEBSITES_SITENAME = 19;
		/// <summary>
		/// Internal service names for Connectivity Service, LD/CTI Service
		/// </summary>
		public const int SERVICENAMES_INTNAMES = 20;
		/// <summary>
		/// Auto check flag. Is TRUE (=-1) if auto check required 
		/// </summary>
		public const int MISCELLANEOUS_AUTOCHECK = 21;
		/// <summary>
		/// Product type. Enterprise or Standard 
		/// </summary>
		public const int MISCELLANEOUS_PRODUCTSUITE = 22;
		/// <summary>
		/// Registry hive. Registry hive location (e.g. HKEY_LOCAL_MACHINE, or HKEY_CURRENT_USER)
		/// </summary>
		public const int REGISTRY_REGROOT = 23;
		/// <summary>
		/// Product build BIGINT
		/// </summary>
		public const int PRODUCTNAME_BUILD = 24;
		/// <summary>
		/// Attandant link label of Display Name
		/// </summary>
		public const int ATTENDANT_DISPLAYNAME = 25;
		/// <summary>
		/// Installation Language ID
		/// </summary>
		public const int INSTALL_LANGUAGE_ID = 26;
		/// <summary>
		/// Product name (extra long)
		/// </summary>
		public const int PRODUCTNAME_EXTRALONG = 27;
		/// <summary>
		/// Installation ID
		/// </summary>
		public const int INSTALLATION_ID = 28;
		/// <summary>
		/// Product name for Lite edition
		/// </summary>
		public const int PRODUCTNAME_LITE_EDITION = 29;
		/// <summary>
		/// Product name for Full edition
		/// </summary>
		public const int PRODUCTNAME_FULL_EDITION = 30;

		/// <summary>
		/// Other names of the branding string IDs
		/// </summary>
		public static class BrandingInfo
		{
			/// <summary>
			/// Company name (long)
			/// </summary>
			public const int BRI_COMPANY_NAME = COMPANYNAME_LONG;
			/// <summary>
			/// Product name (long)
			/// </summary>
			public const int BRI_SOLUTION_NAME = PRODUCTNAME_LONG;
		}
		#endregion
		#region WinAPI function
		/// <summary>
		/// Same entry point name as the managed wrapper below; the overloads differ only by
		/// parameter count, and the string ID is one of the constants above.
		/// </summary>
		[DllImport("apistrings.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern 	int LoadBrandingString(int StringID,IntPtr BUFFER,int BUFFERMAX);
		#endregion
		
		#region Utilities

		/// <summary>
		/// Retrieving String by specified ID number
		/// </summary>
		/// <param name="StringID">String ID</param>
		/// <returns>string</returns>
		/// <exception cref="">No exception</exception>
		public static string LoadBrandingString(int StringID)
		{
			try
			{
				// The buffer is 2048 bytes and the native call is told 1024, so the limit is
				// counted in UTF-16 characters: 1024 chars times 2 bytes fills the allocation
				// exactly.
				IntPtr Buffer=Marshal.AllocHGlobal(2048);
				// The native return value is ignored; whatever the buffer holds is read back as
				// the result.
				LoadBrandingString(StringID,Buffer,1024);
				string strRetval=Marshal.PtrToStringUni(Buffer);
				// If PtrToStringUni throws, this free is skipped and the buffer is not released
				// before the empty string is returned.
				Marshal.FreeHGlobal(Buffer);
				return(strRetval);
			}
			catch(Exception ex)
			{
				// Any failure, including a missing apistrings.dll, yields an empty string rather
				// than an exception, so callers cannot tell an absent entry from an error.
				return("");
			}
		}
	}
	#endregion
}
