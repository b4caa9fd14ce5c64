using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace LsapiDotnet
{
	/// <summary>
	/// Langiage Sensitive Aplication Programming Object
	/// </summary>
	public class LoadStringsLsapi
	{
		//Members
		private int m_hLSAPIHandle=0x0;
		//WinConsts
		private const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
		private const uint FORMAT_MESSAGE_FROM_STRING = 0x00000400;
		private const uint FORMAT_MESSAGE_ARGUMENT_ARRAY = 0x00002000;
		#region WinAPI function bindings
		[DllImport("apistrings.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern 	int InitLSAPI(ref int hLSAPIHandle, IntPtr ModuleID, IntPtr ProdReg, IntPtr ProdDir);
		[DllImport("apistrings.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern 	int LoadString(int hLSAPIHandle, IntPtr StringID, IntPtr BUFFER, int BUFFERMAX );
		[DllImport("kernel32.dll",CharSet=CharSet.Auto)] 
		private static extern uint FormatMessage(uint dwFlags, string lpSource, uint dwMessageId, uint dwLanguageId, out IntPtr lpBuffer, uint nSize, string[] Arguments);
		#endregion
		#region Menber methods
		/// <summary>
		/// Application specific initialization
		/// This method SHOULD run before any other operations
		/// </summary>
		/// <param name="ModuleID">Application module ID</param>
		/// <exception cref="">No exception</exception>
		public void Initialize(string ModuleID)
		{
			IntPtr ModID=Marshal.StringToHGlobalUni(ModuleID);
			// The handle filled in here is used by every later LoadString call; before this runs
			// it stays 0. Registry and directory arguments are passed as null pointers.
			InitLSAPI(ref m_hLSAPIHandle,ModID,IntPtr.Zero,IntPtr.Zero);
			Marshal.FreeHGlobal(ModID);
		}
		/// <summary>
		/// Load language sensitive string from apistrings.dll
		/// </summary>
		/// <param name="StringID">String ID in the DLL, including " symbols</param>
		/// <returns>Retrieved string</returns>
		/// <exception cref="">No exception</exception>
		public string LoadStringFromLSAPI(string StringID)
		{
			try
			{
				IntPtr sID=Marshal.StringToHGlobalUni(StringID);
				IntPtr Buffer=Marshal.AllocHGlobal(2048);
				// The limit of 1024 is in characters, matching the 2048-byte buffer; the native
				// result code is not checked.
				LoadString(m_hLSAPIHandle,sID,Buffer,1024);
				string strRetval=Marshal.PtrToStringUni(Buffer);
				// Freeing happens only on the success path, so an exception between allocation and
				// here leaves both blocks allocated.
				Marshal.FreeHGlobal(sID);
				Marshal.FreeHGlobal(Buffer);
				return(strRetval);
			}
			catch(Exception ex)
			{
				return("");
			}
		}
		/// <summary>
		/// String formatting method, like the c's printf.
		/// Retirieves String from apistrings.dll with specified ID
		/// </summary>
		/// <param name="StringID">Strings ID where example string is "Hello %1, welcome to %2 !"</param>
		/// <param name="Parameters">Format parameters up to 99</param>
		/// <returns>Formatted string e.g. " Hello John, welcome to Example! "</returns>
		/// <exception cref="">No exception</exception>
		public string FormatLSAPI(string StringID,params string[] Parameters)
		{
			try
			{
				string strFormat=LoadStringFromLSAPI(StringID);
				// Non-short-circuit & is used, so both comparisons always run; a null string still
				// compares safely with != and the check returns false.
				if(null!=strFormat&""!=strFormat)
				{
					IntPtr ptrRetVal;
					// ALLOCATE_BUFFER makes the system allocate the output with LocalAlloc and
					// ARGUMENT_ARRAY makes %1, %2 index into Parameters; a zero return means
					// formatting failed and falls through to the empty result.
					if(0!=FormatMessage(FORMAT_MESSAGE_FROM_STRING|FORMAT_MESSAGE_ALLOCATE_BUFFER|FORMAT_MESSAGE_ARGUMENT_ARRAY , strFormat , 0 , 0 , out ptrRetVal , 0 , Parameters))
					{
						string strRetVal=Marshal.PtrToStringAuto(ptrRetVal);
						Marshal.FreeHGlobal(ptrRetVal);
						return(strRetVal);
					}
				}	
			}
			catch(Exception ex)
			{
				return("");
			}
			// Reached when the loaded text is empty or FormatMessage returns zero.
			return("");
		}
		#endregion
	}
}
