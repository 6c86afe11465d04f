using System.Runtime.InteropServices;

namespace Global
{
    /// <summary>
    /// One key as the key-loader and radio libraries take it. SLN is the key's storage location
    /// number (the CKRID); Key holds up to 32 key bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TKeyStruct
    {
        public byte KeysetID;
        public ushort SLN;
        public ushort KeyID;
        public AlgorithmIDType AlgorithmID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string KeyName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Key;

        public TKeyStruct(byte keysetId, ushort SLN)
        {
            this.KeysetID = keysetId;
            this.SLN = SLN;
            this.KeyID = 0;
            this.AlgorithmID = AlgorithmIDType.AlgorithmIDType_Unencrypted;
            this.KeyName = string.Empty;
            this.Key = new byte[32];
        }
    }
}
