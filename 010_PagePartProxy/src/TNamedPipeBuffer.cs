using System;
using System.Runtime.InteropServices;

namespace PagePartProxy
{
	/// <summary>
	/// The message of the console's main pipe: a signal; 2 asks the console to reload its
	/// configuration (sent after the import and export wizard).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TNamedPipeBuffer
	{
		public int nSignal;
	}
}
