/*
 * Defines the message types, error codes, algorithm and key-size enums, and fixed-size marshalling
 * structs for key-management exchanges. The list and multi-key structs put a count byte ahead of
 * an array whose SizeConst fixes its marshalled length, so each struct's native size never changes
 * with count.
 */
using System;
using System.Runtime.InteropServices;

namespace Global
{
    public enum UniKVLMessageType
    {
        UniMessageType_Null = 0,
        UniMessageType_Zeroize = 1,
        UniMessageType_ListActivceKeySetList = 2,
        UniMessageType_ListKsetTaggingInfo = 3,
        UniMessageType_ChangeActivceKeyset = 4,
        UniMessageType_ListActivceKeyList = 16,
        UniMessageType_LoadKey = 17,
        UniMessageType_DeleteKey = 18,
        UniMessageType_LoadMultiKeys = 19,
        UniMessageType_DeleteMultiKeys = 20,
    }

    /// <summary>
    /// UniErr_Working is 1 and UniErr_OK is 0; every failure code is negative, and the numbering
    /// has gaps.
    /// </summary>
    public enum UniKVLErrorCode
    {
        UniErr_Working          = 1,       // 運行中                   運行中
        UniErr_OK               = 0,       // 使用成功                 使用成功
        UniErr_OtherError       = -1,      // 其他錯誤                 其他錯誤
        UniErr_SendingTimeout   = -3,      // 傳送逾時                 傳送逾時
        UniErr_SendingBusy      = -4,      // 正忙                     工作狀態忙碌
        UniErr_InvalidParam     = -7,      // 無效參數                 傳入的參數不正確
        UniErr_AckWaitTimeout   = -9,      // 等待回復逾時             無法接收到對方的回復
        UniErr_SendFail         = -16,     // 內部傳送失敗             連線層不知名錯誤
        UniErr_AckError         = -17,     // 回復錯誤                 連線層不知名錯誤
    }

    /// <summary>
    /// Detail codes run without gaps from 0x00 to 0x0D, followed by 0x7F and 0xFF as separate
    /// values.
    /// </summary>
    public enum UniKVLDetailErrorCode
    {
        UniKVLDetailErrorCode_CommandWasPerformed = 0x00,
        UniKVLDetailErrorCode_CommandNotPerformed = 0x01,
        UniKVLDetailErrorCode_ItemDoesNotExit = 0x02,
        UniKVLDetailErrorCode_InvalidMessageID = 0x03,
        UniKVLDetailErrorCode_InvalidMAC = 0x04,
        UniKVLDetailErrorCode_OutOfMemory = 0x05,
        UniKVLDetailErrorCode_CouldNotDecryptTheMessage = 0x06,
        UniKVLDetailErrorCode_InvalidMessageNumber = 0x07,
        UniKVLDetailErrorCode_InvalidKeyID = 0x08,
        UniKVLDetailErrorCode_InvalidAlgorithm = 0x09,
        UniKVLDetailErrorCode_InvalidMFID = 0x0A,
        UniKVLDetailErrorCode_ModuleFailure = 0x0B,
        UniKVLDetailErrorCode_MIAllZeros = 0x0C,
        UniKVLDetailErrorCode_KeyFail = 0x0D,
        UniKVLDetailErrorCode_NextTime = 0x7F,
        UniKVLDetailErrorCode_Unknown = 0xFF,



    };

    /// <summary>
    /// These values are size selectors numbered 0 to 3, not key lengths; AESKeyType_256 is 3.
    /// </summary>
    public enum AESKeyType
    {
        AESKeyType_None = 0,
        AESKeyType_128 = 1,
        AESKeyType_192 = 2,
        AESKeyType_256 = 3,
    }

    /// <summary>
    /// Identifiers starting at 0x80, not bit flags, so they are compared for equality and never
    /// combined.
    /// </summary>
    public enum AlgorithmIDType
    {
        AlgorithmIDType_Unencrypted = 0x80,
        AlgorithmIDType_DES = 0x81,
        AlgorithmIDType_AES256 = 0x84,
        AlgorithmIDType_AES128 = 0x85,
        AlgorithmIDType_URC4 = 0xAA,
    }

    public enum EncryptionType
    {
        EncryptionType_AesEcb = 1,
        EncryptionType_AesEcb32Key = 2,
    }

    public struct TChangeActivceKeysetCmdAndResp
    {
        public Byte supersededKeysetID;
        public Byte activatedKeysetID;
    }

    /// <summary>
    /// Paging request: startPosition is 16-bit, while len is a single byte, so one request asks for
    /// at most 255 entries.
    /// </summary>
    public struct TListActivceKeyListCmd
    {
        public UInt16 startPosition;
        public Byte len;
    }

    public struct TListActivceKeyListResp
    {
        public Byte count;

        /// <summary>
        /// The array always marshals as 70 TKeyStruct entries, whatever count holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 70)]
        public TKeyStruct[] key;
    }

    public struct TListActivceKeySetListResp
    {
        public Byte count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public Byte[] keySetID;
    }

    public struct TListKsetTaggingInfo
    {
        public Byte keysetID;

        /// <summary>
        /// ByValTStr fixes datatime at 18 characters and keysetName at 32, and on marshalling the
        /// terminator takes one of those characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public String datatime;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String keysetName;
    }

    public struct TListKsetTaggingInfoResp
    {
        public Byte count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public TListKsetTaggingInfo[] keyset;
    }

    public struct TLoadMultiKeysCmd
    {
        public Byte count;

        /// <summary>
        /// At most 12 keys per load command; TLoadMultiKeysResp carries 12 acknowledgement slots to
        /// match.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public TKeyStruct[] key;
    }

    public struct TLoadMultiKeysResp
    {
        public Byte count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public TRekeyAck[] rekeyAck;
    }

    /// <summary>
    /// Per-key acknowledgement with SLN and KeyID as 16-bit values and a one-byte Status.
    /// </summary>
    public struct TRekeyAck
    {
        public UInt16 SLN;
        public UInt16 KeyID;
        public Byte Status;
    }

}
