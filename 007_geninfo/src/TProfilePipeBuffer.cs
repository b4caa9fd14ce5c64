using System;
using System.Runtime.InteropServices;

namespace geninfo
{
    /// <summary>
    /// The message of the profiles editor's pipe: a profile name, or "*" for "the active profile
    /// changed", as UTF-16 text in a fixed 512-byte field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TProfilePipeBuffer
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public Byte[] strProfileName;
    }
}
