/*
 * Reads branding strings by numeric ID from the native apistrings.dll into an unmanaged buffer and
 * returns them as managed strings, with the constants naming the IDs.
 */
using System;
using System.Runtime.InteropServices;

namespace configieui
{
	class LoadBrandingLSAPI
	{
		/// <summary>
		/// Fills BUFFER with a UTF-16 string for StringID; the int result is not read by the
		/// wrapper below.
		/// </summary>
		[DllImport("apistrings.dll", CharSet=CharSet.Unicode)]
		private static extern int LoadBrandingString(int StringID, IntPtr BUFFER, int BUFFERMAX);

		private const int COMPANYNAME_LONG = 0;
		private const int COMPANYNAME_SHORT = 1;
		private const int COMPANYNAME_ID = 2;
		private const int COMPANYNAME_COPYRIGHT = 3;
		private const int PRODUCTNAME_LONG = 4;
		private const int PRODUCTNAME_SHORT = 5;
		private const int PRODUCTNAME_EXTRASHORT = 6;
		private const int PRODUCTNAME_LINK = 7;
		private const int PRODUCTNAME_MAJORVER = 8;
		private const int PRODUCTNAME_MINORVER = 9;
		private const int WEBSITES_COMPANY_NAME = 10;
		private const int WEBSITES_COMPANY_URL = 11;
		private const int WEBSITES_COMPANY_EMAIL = 12;
		private const int WEBSITES_SALES_NAME = 13;
		private const int WEBSITES_SALES_URL = 14;
		private const int WEBSITES_SALES_EMAIL = 15;
		private const int WEBSITES_SUPPORT_NAME = 16;
		private const int WEBSITES_SUPPORT_URL = 17;
		private const int WEBSITES_SUPPORT_EMAIL = 18;
		private const int NODEWEBSITES_SITENAME = 19;
		private const int SERVICENAMES_INTNAMES = 20;
		private const int MISCELLANEOUS_AUTOCHECK = 21;
		private const int MISCELLANEOUS_PRODUCTSUITE = 22;
		private const int PRODUCT_REGISTRY_KEY = 23;
		private const int PRODUCT_BUILDNO = 24;
		private const int ATTENDANT_DISPLAYNAME = 25;
		/// <summary>
		/// 26 is the ID the wizard's worker threads request from LsapiDotnet.BrandingLsapi to
		/// choose their UI culture.
		/// </summary>
		private const int INSTALL_LANGUAGE_ID = 26;
		private const int PRODUCTNAME_EXTRALONG = 27;
		private const int INSTALLATION_ID = 28;

		public static string LoadBrandingString(int StringID)
		{
			try
			{
				// 2048 bytes hold exactly 1024 UTF-16 characters, the limit passed as BUFFERMAX,
				// so the size and the limit must change together.
				IntPtr lpBuffer = Marshal.AllocHGlobal(2048); // allocate 2 Kbytes of memory
				LoadBrandingString(StringID,lpBuffer, 1024);
				// PtrToStringUni copies up to the first null character, and the buffer is freed
				// only after that copy.
				string ret = Marshal.PtrToStringUni(lpBuffer);
				Marshal.FreeHGlobal(lpBuffer);
				return ret;
			}
			catch (Exception e)
			{
				// Any exception is logged and turned into an empty string, not null.
				NorveRio.LANDETROLog.LogError("Exception in BrandingAPI.LoadBrandingString: " + e.Message);
				return "";
			}
		}
	}
}
