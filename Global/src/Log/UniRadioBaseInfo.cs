using System.Runtime.InteropServices;

namespace Log
{
    /// <summary>
    /// The radio's identity as the native radio library fills it (fixed-size ANSI text fields).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct UniRadioBaseInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string modelNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string msn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string swVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dspVersion;
    }
}
