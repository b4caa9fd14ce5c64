using System.Runtime.InteropServices;

namespace LsapiDotnet
{
	/// <summary>
	/// Licensing management class
	/// </summary>
	public class Licensing
	{
		#region WinAPI function
		[DllImport("modlop.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern 	int SetExtendedData(string LicenseKey);
		#endregion
		#region Other methods
		/// <summary>
		/// Lite Flag verification method, returns boolean according to license key
		/// </summary>
		/// <param name="IsLiteEditionInUse">Set By reference 1 is Lite edition in use, 0 if full edition</param>
		/// <returns>Retruns TRUE if Lite flag set</returns>
		/// <exception cref="">No exception</exception>
		public static bool IsLiteFlagOn(ref bool IsLiteEditionInUse)
		{
			IsLiteEditionInUse= false;
			CRMIMODULELib.LicenseConfig objConfig = new CRMIMODULELib.LicenseConfigClass();
			string strkey = objConfig.LicenseKey;
			int iRetVal=SetExtendedData(strkey);
			// Code 1 always means Lite; code 2 means Lite only if the licence object also reports
			// LiteVersionInUse.
			if( iRetVal==1 || (iRetVal==2 && objConfig.LiteVersionInUse == true) )
			{
				//Lite version
				IsLiteEditionInUse = true;
			}
			// A licence counts as valid only for native codes 1 and 2; any other code returns
			// false with IsLiteEditionInUse left false.
			return(iRetVal==1 || iRetVal==2);
		}
		#endregion
	}
}
