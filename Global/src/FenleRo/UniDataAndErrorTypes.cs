using System.Runtime.InteropServices;

namespace Global.FenleRo
{
    /// <summary>
    /// Radio回传消息类型， 用于此枚举识别具体的uniData内容
    /// </summary>
    public enum UniDataType
    {
        /// <summary>
        /// 没有数据对象或者无需关心的数据类型，不需要特殊的结构体来填充
        /// </summary>
        UniDataType_None = 0,
        /// <summary>
        /// 语音对象，填充对应的语音数据结构体
        /// </summary>
        UniDataType_Voice = 1,
        /// <summary>
        /// 文本对象，填充对应的文本数据结构体
        /// </summary>
        UniDataType_Text = 2,
        /// <summary>
        /// GPS原始数据对象，填充对应的GPS原始数据结构体
        /// </summary>
        UniDataType_GPS = 3,
        /// <summary>
        /// 图片对象，填充对应的图片数据结构体
        /// </summary>
        UniDataType_Image = 4,
        /// <summary>
        /// 急救
        /// </summary>
        UniDataType_Emergency = 5,
        /// <summary>
        /// 询问
        /// </summary>
        UniDataType_RadioCheck = 6,
        /// <summary>
        /// 语音拨打警告，有意接通
        /// </summary>
        UniDataType_CallAlert = 7,
        /// <summary>
        /// OTA远程监听
        /// </summary>
        UniDataType_RemoteMonitor = 8,
        /// <summary>
        /// 更新森林火灾风向信息
        /// </summary>
        UniDataType_UpdateForestFireWind = 9,
        /// <summary>
        /// 增加森林火灾区域
        /// </summary>
        UniDataType_AddForestFireZone = 10,
        /// <summary>
        /// 删除森林火灾区域
        /// </summary>
        UniDataType_DeleteForestFireZone = 11,
        /// <summary>
        /// 从机开启关闭主机GPS定时上传功能
        /// 0关闭，否则打开
        /// </summary>
        UniDataType_OtaOnOffGpsInform = 12,
        /// <summary>
        /// 从机增加接收方X ID,范围1~99999999
        /// </summary>
        UniDataType_OtaAddGpsInformReceiver = 13,
        /// <summary>
        /// 从机删除接收方X ID
        /// </summary>
        UniDataType_OtaDelGpsInformReceiver = 14,
        /// <summary>
        /// 从机变更主机GPS定时上传的时间，
        /// 每隔X秒，范围5~3600
        /// </summary>
        UniDataType_OtaGpsInformInterval = 15,
        /// <summary>
        /// 接收到空中口原始数据
        /// </summary>
        UniDataType_RawData = 16,
        /// <summary>
        /// 频率减一为-1，频率增一为1
        /// 其他参数保持0
        /// </summary>
        UniDataType_OtaModifyTalkgroup = 17,
        /// <summary>
        /// 发送禁止和允许使用收发信机命令
        /// 0x00：禁用收发信机功能
        /// 0x01：允许收发信机功能
        /// 其他参数保持0
        /// </summary>
        UniDataType_OtaDisableRadioFunOnOff = 18,
        /// <summary>
        /// 发送开启和关闭自动报警模式命令
        /// 0x00：关闭自动报警模式
        /// 0x01：开启自动报警模式
        /// 其他参数保持0
        /// </summary>
        UniDataType_OtaMandownAlertOnOff = 19,
        /// <summary>
        /// 发送设置设备永久关闭，需输入8位扰频码。
        /// </summary>
        UniDataType_OtaKillRadio = 20,
        /// <summary>
        /// 设置转发器
        /// </summary>
        UniDataType_OtaAssignRnRRepeater = 21,
        /// <summary>
        /// 发送开启脱网直通模式命令
        /// </summary>
        UniDataType_OtaTalkAroundModeOn = 22,
        /// <summary>
        /// 发送时隙周期上报开启关闭命令
        /// </summary>
        UniDataType_OtaOnOffTimeSlotReport = 23,
        /// <summary>
        /// 发送切换时隙命令
        /// </summary>
        UniDataType_OtaSetTimeSlot = 24,
        /// <summary>
        /// 发送主机请求从机GPS信息命令
        /// </summary>
        UniDataType_OtaGetRemoteGPS = 25,
        /// <summary>
        /// 获取终端的状态
        /// </summary>
        UniDataType_StatusQuery = 26,
        /// <summary>
        /// 获取终端的状态上报
        /// </summary>
        UniDataType_StatusReport = 27,
        /// <summary>
        /// 发送/接收对方摩斯电码文本，以字节为单位，最大发送12字节，支持发送摩斯电码代码类型有：字母、阿拉伯数字、标点符号。
        /// </summary>
        UniDataType_MorseCode = 28,
        /// <summary>
        /// OTA发送对设备的最近一次临时会话的挂机时间修改（300s ~ 3600s）   
        /// </summary>
        UniDataType_OtaUpdateHangTime = 29,
        /// <summary>
        /// 对设备发送扩展语音呼叫请求(不发射真实RF信号)
        /// 主动请求方收到返回进入通话状态后会将用户UI上报
        /// </summary>
        UniDataType_ExtVoiceCallStartReq = 30,
        /// <summary>
        /// 对设备发送扩展语音呼叫请求ACK(不发射真实RF信号)
        /// 被动接受方收到后会将通话状态UI上报
        /// </summary>
        UniDataType_ExtVoiceCallStartReqAck = 31,
        /// <summary>
        /// 对设备发送扩展语音呼叫结束请求(不发射真实RF信号)
        /// </summary>
        UniDataType_ExtVoiceCallEndReq = 32,
        /// <summary>
        /// 对设备发送扩展数据呼叫请求(不发射真实RF信号)
        /// </summary>
        UniDataType_ExtDataCallStartReq = 33,
        /// <summary>
        /// 对设备发送扩展数据呼叫请求ACK(不发射真实RF信号)
        /// </summary>
        UniDataType_ExtDataCallStartReqAck = 34,
        /// <summary>
        /// 对设备发送扩展数据呼叫结束请求(不发射真实RF信号)
        /// </summary>
        UniDataType_ExtDataCallEndReq = 35,
        /// <summary>
        /// 对设备发送由MCPE发起的扩展语音呼叫结束请求(不发射真实RF信号)
        /// </summary>
        UniDataType_ExtVoiceCallEndReqByMcpe = 36,
        /// <summary>
        /// 对设备发送由MCPE发起的扩展数据呼叫结束请求(不发射真实RF信号)
        /// </summary>
        UniDataType_ExtDataCallEndReqByMcpe = 37,
        /// <summary>
        /// OTA发送对设备的频率修改。   
        /// </summary>
        UniDataType_OtaModifyFrequency = 38,
        /// <summary>
        /// OTA发送对设备的加密Key修改。   
        /// </summary>
        UniDataType_OtaUpdateEncryptKey = 39,
        /// <summary>
        /// TimeSlotReport
        /// </summary>
        UniDataType_TimeSlotReport = 40,
        /// <summary>
        ///  对设备发送响应嫌疑对象进入禁火区消息 
        /// </summary>
        UniDataType_Suspect = 41,
        /// <summary>
        /// 对设备发送响应触发报警失踪人员消息 
        /// </summary>
        UniDataType_MissingPeople = 42,
        /// <summary>
        /// 对设备发送响应触发报警被盗车辆消息 
        /// </summary>
        UniDataType_StolenVehicle = 43,
        /// <summary>
        /// 对设备发送响应进入作战状态请求消息 
        /// </summary>
        UniDataType_EnterFiregroundReq = 44,
        /// <summary>
        /// 对设备发送响应进入作战状态请求消息Ack
        /// </summary>
        UniDataType_EnterFiregroundReqAck = 45,
        /// <summary>
        /// 对设备发送响应退出"火场"状态上报消息
        /// </summary>
        UniDataType_ExitFiregroundReport = 46,

        /// <summary>
        /// For radio test
        /// 基带基础信息
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_BaseInfo = 100,
        /// <summary>
        /// For radio test
        /// 基带当前工作状态
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_DBInfo = 101,
        /// <summary>
        /// 频道发生变化
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_ChannelChanged = 103,
        /// <summary>
        /// For radio test
        /// 基带Log
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_APLog = 104,
        /// <summary>
        /// For radio test
        /// 基带Log
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_SYSLog = 105,
        /// <summary>
        /// For radio test
        /// 基带Log
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_DSPLog = 106,
        /// <summary>
        /// For radio test
        /// 频率信息
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_CurChannelInfo = 107,
        /// <summary>
        /// RSSI Log
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_RadioLocal_RSSILog = 108,
        /// <summary>
        /// 电池相关信息
        /// </summary>
        UniDataType_RadioLocal_BatteryInfo = 109,
        /// <summary>
        /// 删除单个文件   
        /// </summary>
        UniDataType_RadioLocal_DeleteOneFile = 196,
        /// <summary>
        /// 获取文件夹文件详细信息  
        /// </summary>
        UniDataType_RadioLocal_GetOneDirFileInfos = 197,
        /// <summary>
        /// 获取单个文件   
        /// </summary>
        UniDataType_RadioLocal_GetOneFile = 198,
        /// <summary>
        /// 获取文件夹结构   
        /// </summary>
        UniDataType_RadioLocal_GetOneDir = 199,

        /// <summary>
        /// 查询Access Password验证结果
        /// UniData.rawDataNew  (Access Password as string)
        /// </summary>
        UniDataType_Local_CheckAccessPassword = 400,
        /// <summary>
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_BaseInfo = 500,
        /// <summary>
        /// 收音机当前温度
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_Temperature = 501,

        /// <summary>
        /// Code Plug数据
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_CodePlugValue = 510,
        /// <summary>
        /// AudioBox Test信息
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_AudioBoxTest = 511,
        /// <summary>
        /// Dsp Diagnostic信息
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_DspDiagnosticBuffer = 512,
        /// <summary>
        /// TimeSlotReport状态
        /// UniData.rawDataNew  (True or False)
        /// </summary>
        UniDataType_Local_TimeSlotReportStatus = 513,
        /// <summary>
        /// GPS信息
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_GPSInfo = 514,
        /// <summary>
        /// 下一次TimeSlotReport上报时间(秒)
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_TimeSlotReportNextTime = 515,
        /// <summary>
        /// Channel Busy Status
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_ChannelBusyStatus = 516,
        /// <summary>
        /// Radio 内部工作异常状态
        /// UniData.rawDataNew
        /// </summary>
        UniDataType_Local_QueryException = 517,
        /// <summary>
        /// Custom Client自定义数据
        /// UniData . rawDataNew
        /// </summary>
        UniDataType_Local_CustomInfo = 600,

        /// <summary>
        /// MSC MSTS Status Report
        /// </summary>
        UniDataType_MSC_MstsStatusReport = 800,
        /// <summary>
        /// MSC Radio Status Report
        /// </summary>
        UniDataType_MSC_RadioStatusReport = 801,

        /// <summary>
        /// TestRF: BER测试返回
        /// UniDataTestRF.ret
        /// </summary>
        UniDataType_TestRF_ReturnBERValue = 900,
        /// <summary>
        /// TestRF: 文本消息BER测试返回
        /// UniDataTestRF.ret
        /// </summary>
        UniDataType_TestRF_ReturnTextMsgBERValue = 901,
        /// <summary>
        /// TestRF: 图片消息BER测试返回
        /// UniDataTestRF.ret
        /// </summary>
        UniDataType_TestRF_ReturnImageMsgBERValue = 902,
        /// <summary>
        /// TestRF: DUT LOG 内容
        /// UniDataTestRF.ret
        /// </summary>
        UniDataType_TestRF_ReturnDUTLog = 903,

        /// <summary>
        /// TestRF: 发送ITUNE生产模式开启指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaMFGTuneModeStart = 911,
        /// <summary>
        /// TestRF: 发送ITUNE生产模式关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaMFGTuneModeStop = 912,
        /// <summary>
        /// TestRF: 发送ITUNE 13M校准开启指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_Ota13MHzTuneStart = 913,
        /// <summary>
        /// TestRF: 发送ITUNE 13M校准指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_Ota13MHzTuneSetting = 914,
        /// <summary>
        /// TestRF: 发送ITUNE 13M校准关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_Ota13MHzTuneStop = 915,
        /// <summary>
        /// TestRF: 发送ITUNE 天线校准开启指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaAntennaTuneStart = 916,
        /// <summary>
        /// TestRF: 发送ITUNE 天线校准DAC指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaAntennaDACSetting = 917,
        /// <summary>
        /// TestRF: 发送ITUNE 天线校准关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaAntennaTuneStop = 918,
        /// <summary>
        /// TestRF: 发送ITUNE 门限校准开启指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaSquelchTuneStart = 919,
        /// <summary>
        /// TestRF: 发送ITUNE 门限校准DAC指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaSquelchTuneSetting = 920,
        /// <summary>
        /// TestRF: 发送ITUNE 门限校准关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaSquelchTuneStop = 921,
        /// <summary>
        /// TestRF: 发送ITUNE 再生产生模式开启指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaMFGReTuneModeStart = 922,
        /// <summary>
        /// TestRF: 发送ITUNE 再生产生模式关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaMFGReTuneModeStop = 923,
        /// <summary>
        /// TestRF: 发送ITUNE 协议测试模式打开指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolTestModeStart = 924,
        /// <summary>
        /// TestRF: 发送ITUNE 协议测试模式关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolTestModeStop = 925,
        /// <summary>
        /// TestRF: 发送ITUNE 频道信息指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaChannelConfig = 926,
        /// <summary>
        /// TestRF: 发送ITUNE CSQ信令指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaCSQSignalingConfig = 927,
        /// <summary>
        /// TestRF: 发送ITUNE 2Tone信令指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_Ota2ToneSignalingConfig = 928,
        /// <summary>
        /// TestRF: 发送ITUNE 5Tone信令指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_Ota5ToneSignalingConfig = 929,
        /// <summary>
        /// TestRF: 发送ITUNE MDC信令指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaMDCSignalingConfig = 930,
        /// <summary>
        /// TestRF: 发送ITUNE DMR信令指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaDMRSignalingConfig = 931,
        /// <summary>
        /// TestRF: 发送ITUNE P25信令指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaP25CSignalingConfig = 932,
        /// <summary>
        /// TestRF: 发送ITUNE 生效设置指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolTestApplySet = 933,
        /// <summary>
        /// TestRF: 发送ITUNE 音频源选择指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolTestAudioPathSet = 934,
        /// <summary>
        /// TestRF: 发送ITUNE 音频活动指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolTestVolumeSet = 935,
        /// <summary>
        /// TestRF: 发送ITUNE 自发自收参数指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolBERTestParam = 936,
        /// <summary>
        /// TestRF: 发送ITUNE 自发自收开启指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolBERTestStart = 937,
        /// <summary>
        /// TestRF: 发送ITUNE 自发自收关闭指令
        /// UniDataTestRF.param
        /// </summary>
        UniDataType_TestRF_OtaProtocolBERTestStop = 938,

        /// <summary>
        /// RptStatusReport of MSN
        /// </summary>
        UniDataType_RptStatusReport_Msn = 1000,
        /// <summary>
        /// RptStatusReport of CriticalAlarm from TX-01
        /// </summary>
        UniDataType_RptStatusReport_Tx01CriticalAlarm = 1001,
        /// <summary>
        /// RptStatusReport of NormalAlarm from TX-01
        /// </summary>
        UniDataType_RptStatusReport_Tx01NormalAlarm = 1002,
        /// <summary>
        /// RptStatusReport of PaStatus from TX-01
        /// </summary>
        UniDataType_RptStatusReport_Tx01PaStatus = 1003,
        /// <summary>
        /// RptStatusReport of TxActivity from TX-01
        /// </summary>
        UniDataType_RptStatusReport_TxActivity = 1004,
        /// <summary>
        /// RptStatusReport of Power from TX-01
        /// </summary>
        UniDataType_RptStatusReport_TxPower = 1005,
        /// <summary>
        /// RptStatusReport of Log from TX-01
        /// </summary>
        UniDataType_RptStatusReport_TxLog = 1006,
        /// <summary>
        /// RptStatusReport of OtherStatus from TX-01
        /// </summary>
        UniDataType_RptStatusReport_Tx01OtherStatus = 1007,
        /// <summary>
        /// RptStatusReport of CriticalAlarm from CR-01
        /// </summary>
        UniDataType_RptStatusReport_Cr01CriticalAlarm = 1008,
        /// <summary>
        /// RptStatusReport of NormalAlarm from CR-01
        /// </summary>
        UniDataType_RptStatusReport_Cr01NormalAlarm = 1009,
        /// <summary>
        /// RptStatusReport of FanStatus from CR-01
        /// </summary>
        UniDataType_RptStatusReport_Cr01FanStatus = 1010,
        /// <summary>
        /// RptStatusReport of RxActivity from CR-01
        /// </summary>
        UniDataType_RptStatusReport_RxActivity = 1011,
        /// <summary>
        /// RptStatusReport of Log from CR-01
        /// </summary>
        UniDataType_RptStatusReport_RxLog = 1012,
        /// <summary>
        /// RptStatusReport of RSSI from CR-01
        /// </summary>
        UniDataType_RptStatusReport_RSSI = 1013,
        /// <summary>
        /// RptStatusReport of OtherStatus from CR-01
        /// </summary>
        UniDataType_RptStatusReport_Cr01OtherStatus = 1014,
        /// <summary>
        /// RptStatusReport of AlarmLog
        /// </summary>
        UniDataType_RptStatusReport_AlarmLog = 1015,
        /// <summary>
        /// RptStatusReport of ProtocolParam
        /// </summary>
        UniDataType_RptStatusReport_ProtocolParam = 1016,
        /// <summary>
        /// RptStatusReport of All Status from TX-01, CR-01
        /// </summary>
        UniDataType_RptStatusReport_AllStatus = 1017,
        /// <summary>
        /// RptStatusReport of All Status2 from TX-01, CR-01
        /// </summary>
        UniDataType_RptStatusReport_AllStatus2 = 1018,
        /// <summary>
        /// RptStatusReport of Channel Base Status
        /// </summary>
        UniDataType_RptStatusReport_ChannelBaseInfo = 1019,
        /// <summary>
        /// RptStatusReport of TxRxLogPercent
        /// </summary>
        UniDataType_RptStatusReport_TxRxLogPercent = 1020,
        /// <summary>
        /// RptStatusReport of TxRxLog
        /// </summary>
        UniDataType_RptStatusReport_TxRxLog = 1021,

        /// <summary>
        /// MCPE: 漫游注册
        /// UniDataMchpe.roamingGroup_t
        /// </summary>
        UniDataType_MCPE_RoamingReg = 1101,
        /// <summary>
        /// MCPE: 漫游解绑
        /// UniDataMchpe.roamingGroup_t
        /// </summary>
        UniDataType_MCPE_RoamingUnreg = 1102,
        /// <summary>
        /// MCPE: 漫游注册应答
        /// UniDataMchpe.roamingACKHead_t
        /// </summary>
        UniDataType_MCPE_RoamingRegACK = 1103,
    }

    /// <summary>
    /// 错误码定义
    /// </summary>
    public enum UniErrorCode
    {
        //---------------------------------------------
        // 工作态
        //---------------------------------------------
        /// <summary>
        /// 数据进入发送队列. (Posting Success)
        /// </summary>
        UniErr_Queued = 2,

        /// <summary>
        /// 数据进入处理队列. (Working Success)
        /// </summary>
        UniErr_Working = 1,

        //---------------------------------------------
        // 成功
        //---------------------------------------------
        /// <summary>
        /// 命令成功，或者数据包完整(OK)
        /// </summary>
        UniErr_OK = 0,

        //---------------------------------------------
        // 失败：一般错误
        //---------------------------------------------
        /// <summary>
        /// 命令执行失败或者数据传输中的错误(Operator error)
        /// </summary>
        UniErr_OtherError = -1, // Operator error

        //---------------------------------------------
        // 失败：操作失败错误
        //---------------------------------------------
        /// <summary>
        /// No radio
        /// </summary>
        UniErr_NoConnection = -2,

        /// <summary>
        /// 数据处理超时
        /// </summary>
        UniErr_SendingTimeout = -3,

        /// <summary>
        /// 数据还正在处理过程中，无法发送
        /// </summary>
        UniErr_SendingBusy = -4,

        /// <summary>
        /// 发送取消
        /// </summary>
        UniErr_Cancel = -5,

        /// <summary>
        /// 不满足呼叫频道要求
        /// SignalConnection: Alarm
        /// </summary>
        UniErr_CHNotSupport = -6,

        /// <summary>
        /// 参数错误
        /// SignalConnection: AccessDenied
        /// </summary>
        UniErr_InvalidParam = -7,

       /// <summary>
       /// CHBusy
       /// </summary>
        UniErr_CHBusy = -8,

        /// <summary>
        /// 等待ACK超时
        /// </summary>
        UniErr_AckWaitTimeout = -9,

        /// <summary>
        /// 没发现系统
        /// </summary>
        UniErr_SysNotDetected = -10,

        /// <summary>
        /// 系统拒绝通信
        /// </summary>
        UniErr_DeniedBySys = -11,

        /// <summary>
        /// 系统排队
        /// </summary>
        UniErr_QueuedBySys = -12,

        /// <summary>
        /// 目标拒绝通信
        /// </summary>
        UniErr_RefusedByTarget = -13,

        /// <summary>
        /// DSP中止
        /// </summary>
        UniErr_DSPAbort = -14,

        /// <summary>
        /// RF告警
        /// </summary>
        UniErr_RFAlarm = -15,

        /// <summary>
        /// 未知命令
        /// </summary>
        UniErr_UnknowCommand = -16,

        /// <summary>
        /// 资源不足
        /// </summary>
        UniErr_NO_RESOURCE = -17,

        /// <summary>
        /// 信令配置失败
        /// </summary>
        UniErr_SigConfigFail = -18,

        /// <summary>
        /// 信道配置失败
        /// </summary>
        UniErr_ChConfigFail = -19,

        /// <summary>
        /// 命令请求不支持
        /// </summary>
        UniErr_CommandNotSupport = -20,

        /// <summary>
        /// CipherKey not match
        /// </summary>
        UniErr_MissingCipherKey = -21,

        /// <summary>
        /// CipherKeyType not support
        /// </summary>
        UniErr_CipherKeyTypeNotSupport = -22,

        /// <summary>
        /// TimeSlotReport不能执行当前操作
        /// </summary>
        UniErr_TimeSlotReportNotActive = -23,

        /// <summary>
        /// 设备电池温度高，无法进行发送
        /// </summary>
        UniErr_BatteryTemperatureTooHigh = -24,

        /// <summary>
        /// 设备电池电量低，无法进行发送
        /// </summary>
        UniErr_BatteryCapacityTooLow = -25,

        /// <summary>
        /// 设备PCB温度高，无法进行发送
        /// </summary>
        UniErr_PcbTemperatureTooHigh = -26,

        /// <summary>
        /// AccessPassword不匹配
        /// </summary>
        UniErr_PasswordNotMatch = -27,

        /// <summary>
        /// 提供AccessPassword，请求优先等级
        /// </summary>
        UniErr_NeedAccessPassword = -28,

        /// <summary>
        /// 发送中激活的请求被半双工等因素影响，发送失败
        /// </summary>
        UniErr_SendFail = -29,

        //-- Ota Error --
        /// <summary>
        /// ACK包CRC错误
        /// </summary>
        UniErr_AckError = -30,

        /// <summary>
        /// 严重错误，不能继续通信
        /// </summary>
        UniErr_CriticalFault = -40,

        /// <summary>
        /// 听失败
        /// </summary>
        UniErr_ListenFail = -50,

        /// <summary>
        /// 串口异常
        /// </summary>
        UniErr_UartException = -100,

        /// <summary>
        /// Add Client Failed
        /// </summary>
        UniErr_AddClientFailed = -101,
        /// <summary>
        /// Rpt config failed
        /// </summary>
        UniErr_RptConfigFailed = -102,
        /// <summary>
        /// Rpt dsp init failed
        /// </summary>
        UniErr_RptDspInitFailed = -103,
        /// <summary>
        /// AP没有启动
        /// </summary>
        UniErr_RptAP_Unstart = -104,

        /// <summary>
        /// DMR 用到的TchIndex超出3
        /// </summary>
        UniErr_TrafficChShortage = -200,

        /// <summary>
        /// 无效的请求
        /// </summary>
        UniErr_InvalidRequest = -201,
        /// <summary>
        /// CRC Fail
        /// </summary>
        UniErr_RecvCRCFail = -202,
    }

    /// <summary>
    /// struct for ReadCodePlugValue() API
    /// </summary>
    public struct UniReadCodePlugValue
    {
        /// <summary>
        /// Field order and types set the marshaled layout, so reordering or widening a field
        /// changes what the receiver reads. The address is unsigned 32-bit, and a
        /// default-constructed value reads from address 0.
        /// </summary>
        public uint addr;
        /// <summary>
        /// A single request can cover at most 65535 bytes because the length is a ushort. Larger
        /// reads have to be split across several requests with advancing addr. A default value asks
        /// for a length of 0.
        /// </summary>
        public ushort readLen;
    }

    /// <summary>
    /// This is a value type, so each assignment or argument pass copies it. Both ids are 0 in a
    /// default instance, so unset options arrive as 0 rather than null.
    /// </summary>
    public struct UniSendOption
    {
        /// <summary>
        /// This is a signed int; negative values are not rejected here.
        /// </summary>
        public int contactId;
        /// <summary>
        /// Keep this after contactId. Sequential layout places it at byte offset 4, and anything
        /// that marshals this struct depends on that order.
        /// </summary>
        public int channelId;
    }

    /// <summary>
    /// The string is wrapped in a struct so it can be marshaled as a fixed inline buffer instead of
    /// a pointer. The marshaled size is always the same no matter how long data is.
    /// </summary>
    public struct UniString
    {
        /// <summary>
        /// ByValTStr copies into a buffer of 2048 characters that must include the null terminator.
        /// Longer text is cut to 2047 characters when marshaled, and a null data marshals as an
        /// empty buffer. With the default Ansi character set the buffer takes 2048 bytes, each
        /// character converted to the system code page.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string data;
    }

    /// <summary>
    /// The marshaled layout is sequential: a 16-character zone buffer first, then the date and time
    /// fields in the order written. With Ansi characters that gives 16 bytes of zone, year at
    /// offset 16, month through second at offsets 18 to 22, and one padding byte for a total size
    /// of 24.
    /// </summary>
    public struct UniSyncTime
    {
        /// <summary>
        /// The zone text is limited to 15 characters plus the terminator; anything longer is cut
        /// when marshaled. Keep this field first, because moving it shifts every numeric field's
        /// offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string zone;

        /// <summary>
        /// The full year is held as a ushort, for example 2024, not an offset from a base year. The
        /// value sits on a 2-byte boundary right after the 16-byte zone buffer.
        /// </summary>
        public ushort year;
        /// <summary>
        /// Each remaining part is one byte. Nothing here checks ranges, so a month of 0 or 13
        /// passes through unchanged.
        /// </summary>
        public byte month;
        /// <summary>
        /// The day is stored as is; this struct does not check it against the month or year.
        /// </summary>
        public byte day;
        /// <summary>
        /// The hour is a single byte with no range check here.
        /// </summary>
        public byte hour;
        /// <summary>
        /// The minute is a single byte with no range check here.
        /// </summary>
        public byte minute;
        /// <summary>
        /// The second is the last field, at byte offset 22. Sequential layout pads the struct to 24
        /// bytes because the ushort year gives it 2-byte alignment.
        /// </summary>
        public byte second;
    }
}
