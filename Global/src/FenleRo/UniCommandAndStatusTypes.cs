using System;
using System.Runtime.InteropServices;

namespace Global.FenleRo
{
    public struct UniCodePlugValue
    {
        public Byte result;
        public UInt16 contentLen;

        /// <summary>
        /// 1025 matches the buffer size and clamp used when the controller parses the reply.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1025)]
        public Byte[] content;
    }
    

    /// <summary>
    /// 各指令值介面;仿EC4V;這はステータス制御デバイスに送信される
    /// </summary>
    public enum UniCommandType
    {
        /// <summary>
        /// These values are sent to the native library as they are and must not be renumbered.
        /// </summary>
        UniCmdType_None = 200,
        UniCmdType_SetVoiceCoder = 202,						//當前語音編碼方式;TUniVoiceCoder
        UniCmdType_SetDefaultCallParam = 204,				//默認的通話參數

        UniCmdType_LockChannel = 250,						//channelId; 該命令為發送方

        UniCmdType_FieldRssi	= 270,							//訊號強度
        UniCmdType_SetIP		= 272,							//設定IP
        

        //拓展命令
        UniCmdType_RemoveDKFFile =297,						//3.移除型號文件
        UniCmdType_SendOneFile = 298,						//4.發送訊息 這個只有IP可用

        UniCmdType_SetSendTGID = 299,

        UniCmdType_SyncTime = 500, //同步個人質時間到達local        
    };

    /// <summary>
    /// 連線狀態;發出事件時通知UI或其他程序
    /// </summary>
    public enum UniConnectStatus
    {
        /// <summary>
        /// Only Connected and None raise the UI event; Connecting is stored silently.
        /// </summary>
        UniConnectStatus_None			= 0,		//very initial status, or what is seen as disconnected; 連線識別未開啟.
        UniConnectStatus_Connecting		= 1,		//connecting to UniRadio.dll; 連線識別開啟中.
        UniConnectStatus_Connected		= 2,		//connected to usb or ip;連線識別已連上
    };
}
