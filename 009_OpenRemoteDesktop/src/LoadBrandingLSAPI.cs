/*
 * Wraps a native call into apistrings.dll that fills a caller-supplied Unicode buffer from an
 * integer string ID and turns the result into a managed string. The public overload owns the whole
 * buffer lifecycle: it allocates unmanaged memory, passes it with its capacity, reads it back up
 * to the first null character and frees it. Any exception during this sequence is logged through
 * LANDETROLog and becomes an empty string, so callers never see a failure directly.
 */
using System.Security.Principal;
using NorveRio;
using System.Runtime.InteropServices;
using System;

namespace OpenRemoteDesktop
{
    class LoadBrandingLSAPI
    {
        /// <summary>
        /// Sequential private IDs from 0 to 28; because they are private, code outside this class
        /// passes the matching raw integer to LoadBrandingString.
        /// </summary>
        private const int COMPANYNAME_LONG =              0;
        private const int COMPANYNAME_SHORT =             1;
        private const int COMPANYNAME_ID =                2;
        private const int COMPANYNAME_COPYRIGHT =         3;
        private const int PRODUCTNAME_LONG =              4;
        private const int PRODUCTNAME_SHORT =             5;
        private const int PRODUCTNAME_EXTRASHORT =        6;
        private const int PRODUCTNAME_LINK =              7;
        private const int PRODUCTNAME_MAJORVER =          8;
        private const int PRODUCTNAME_MINORVER =          9;
        private const int WEBSITES_COMPANY_NAME =        10;
        private const int WEBSITES_COMPANY_URL =         11;
        private const int WEBSITES_COMPANY_EMAIL =       12;
        private const int WEBSITES_SALES_NAME =          13;
        private const int WEBSITES_SALES_URL =           14;
        private const int WEBSITES_SALES_EMAIL =         15;
        private const int WEBSITES_SUPPORT_NAME =        16;
        private const int WEBSITES_SUPPORT_URL =         17;
        private const int WEBSITES_SUPPORT_EMAIL =       18;
        private const int NODEWEBSITES_SITENAME =        19;
        private const int SERVICENAMES_INTNAMES =        20;
        private const int MISCELLANEOUS_AUTOCHECK =      21;
        private const int MISCELLANEOUS_PRODUCTSUITE =   22;
        private const int PRODUCT_REGISTRY_KEY =         23;
        private const int PRODUCT_BUILDNO =              24;
        private const int ATTENDANT_DISPLAYNAME =        25;
        private const int INSTALL_LANGUAGE_ID =          26;
        private const int PRODUCTNAME_EXTRALONG =        27;
        private const int INSTALLATION_ID =              28;
        /// <summary>
        /// CharSet.Unicode marshals strings as UTF-16, which is why the wrapper sizes and reads its
        /// buffer as two-byte characters.
        /// </summary>
        [DllImport("apistrings.dll", CharSet = CharSet.Unicode)]
        
        private static extern int LoadBrandingString(int StringID, System.IntPtr BUFFER, int BUFFERMAX);
        /// <summary>
        /// Public one-argument overload; it differs from the private extern only in signature, so
        /// the call inside binds to the three-argument native version.
        /// </summary>
        public static string LoadBrandingString(int StringID)
        {
            try
            {
                // 1024 * 2 = 2048 bytes holds 1024 UTF-16 characters, matching the 1024 passed as
                // the maximum, so the limit is given in characters, not bytes.
                System.IntPtr ptrBuffer = Marshal.AllocHGlobal(1024 * 2);
                LoadBrandingString(StringID, ptrBuffer, 1024);
                // PtrToStringUni reads until the first null character, so the native side must
                // terminate the text within the buffer.
                string strRet = Marshal.PtrToStringUni(ptrBuffer);
                Marshal.FreeHGlobal(ptrBuffer);
                return strRet;
            }
            catch (System.Exception webEx)
            {
                LANDETROLog.LogError("Exception in BrandingAPI.LoadBrandingString: " + webEx.Message, new object[0]);
                // An empty string is the failure value, so callers cannot tell a failed load from
                // a string that is really empty.
                return "";
            }
        }
    }
}
