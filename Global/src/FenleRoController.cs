/*
 * Wraps the native radio library behind one shared controller: the private constructor reads the
 * library version, initialises the library, registers four callbacks and sets a receive folder.
 * reConncetRadio and disConnectRadio drive the link, while a one-second single-shot timer keeps
 * calling connectRadio against the stored target until the library hands back a client id. The
 * native callbacks update the shared state (m_clientId, m_conectStatus, DeviceInfo) and turn each
 * report into the matching public event. The request methods only send when m_clientId is positive
 * and otherwise return UniErr_NoConnection; their replies arrive later in the callbacks.
 */
using System;
using System.Text;
using System.Timers;
using System.Threading;
using System.Runtime.InteropServices;

namespace Global
{
    /// <summary>
    /// 註解:由於UniRadio.dll中全部的函數均不是多線程使用,所以仿C++版本,當初始化之後只初始化一次!
    /// 註解:由於CSharp語言特性,在Window上應用程式關閉時,如果跳過原生類別消毀動作,直接呼叫釋放,關閉應用程式時會發生系統例外,
    /// 這里就不調用Finalize函數釋放資料;
    /// </summary>
    public class FenleRoController
    {
        //static  one only.
        private static FenleRoController instance = null;

        /// <summary>
        /// Filled once in the constructor from the library's ANSI version string, before
        /// UniRadio_Init runs.
        /// </summary>
        public String libVersion;

        #region 對外公開事件類別

        /// <summary>
        /// Carries the status seen by connectCallBack; it is raised for Connected and None but
        /// never for Connecting.
        /// </summary>
        public class UsbConnectEventArgs : EventArgs
        {
            public FenleRo.UniConnectStatus connectStatus;
            public UsbConnectEventArgs(FenleRo.UniConnectStatus status) { this.connectStatus = status; }
        }

        /// <summary>
        /// Used for both control-request results and send-data results, carrying the library's
        /// request id and error code.
        /// </summary>
        public class RequestResultEventArgs : EventArgs
        {
            public int reqId;
            public FenleRo.UniErrorCode errorCode;
            public RequestResultEventArgs(int reqId, FenleRo.UniErrorCode errorCode) { this.reqId = reqId; this.errorCode = errorCode; }
        }

        /// <summary>
        /// radioBaseInfo is a default-constructed value whenever errorCode is not UniErr_OK or the
        /// library passed no data pointer.
        /// </summary>
        public class RadioBaseInfoEventArgs : EventArgs
        {
            public int reqId;
            public FenleRo.UniErrorCode errorCode;
            public Log.UniRadioBaseInfo radioBaseInfo;
            public RadioBaseInfoEventArgs(int reqId, FenleRo.UniErrorCode errorCode, Log.UniRadioBaseInfo radioBaseInfo)
            {
                this.reqId = reqId; 
                this.errorCode = errorCode; 
                this.radioBaseInfo = radioBaseInfo;
            }
        }

        /// <summary>
        /// recvFilePath is String.Empty unless the request succeeded with a non-null data pointer.
        /// </summary>
        public class RecvOneFileEventArgs : EventArgs
        {
            public int reqId;
            public FenleRo.UniErrorCode errorCode;
            public string recvFilePath;
            public RecvOneFileEventArgs(int reqId, FenleRo.UniErrorCode errorCode, string recvFilePath)
            {
                this.reqId = reqId;
                this.errorCode = errorCode;
                this.recvFilePath = recvFilePath;
            }
        }


        /// <summary>
        /// On failure codePlug.result is 0xFF and codePlug.content stays null, so handlers must
        /// check errorCode before reading content.
        /// </summary>
        public class CodePlugEventArgs : EventArgs
        {
            public int reqId;
            public FenleRo.UniErrorCode errorCode;
            public FenleRo.UniCodePlugValue codePlug;

            public CodePlugEventArgs(int reqId, FenleRo.UniErrorCode errorCode, FenleRo.UniCodePlugValue codePlug)
            {
                this.reqId= reqId;
                this.errorCode= errorCode;
                this.codePlug= codePlug;
            }

        }

        #endregion
        #region 對外公開事件定義

        public delegate void UsbConnectStatusEvent(object sender, UsbConnectEventArgs e);
        public delegate void controlRequestResultEvent (object sender, RequestResultEventArgs e);
        public delegate void SendDataCallResultEvent(object sender, RequestResultEventArgs e);
        public delegate void radioBaseInfoEvent(object sender, RadioBaseInfoEventArgs e);
        public delegate void recvOneFileEvent(object sender, RecvOneFileEventArgs e);
        public delegate void CodePlugEventHandler(object sender, CodePlugEventArgs e);
        public delegate void DeviceInfoChangedEvent();

        /// <summary>
        /// Each event is raised from inside a native callback, and only after a null check, so an
        /// event with no subscribers is skipped without work.
        /// </summary>
        public event UsbConnectStatusEvent m_connetEvent = null;
        public event controlRequestResultEvent m_controlRequestResultEvent = null;
        public event SendDataCallResultEvent m_sendDataCallResultEvent = null;
        public event radioBaseInfoEvent m_radioBaseInfoEvent = null;
        public event recvOneFileEvent m_recvOneFileEvent = null;
        public event CodePlugEventHandler m_readCodePlugCallBackEvent = null;


        #endregion

        private System.Timers.Timer m_detecteTimer = null;//檢測斷開連線計時器
        /// <summary>
        /// -1 means not connected; reConncetRadio, connectRadio and every request method treat only
        /// values above zero as a live connection.
        /// </summary>
        private int m_clientId = -1;    //連線id
        /// <summary>
        /// Set by an intentional disconnect, so the drop it causes starts no reconnect; cleared by
        /// reConncetRadio.
        /// </summary>
        private bool m_stayDisconnected = false;


        /// <summary>
        /// static 靜態函數，應用程式只能呼叫一次
        /// </summary>
        /// <returns></returns>
        public static FenleRoController Instance()
        {
            // The instance is created on the first call; later calls return the same object, so
            // the library is initialised and its callbacks registered only once.
            if (instance == null)
            {
                instance = new FenleRoController();
            }
            return instance;
        }


        //private constructor function.
        private FenleRoController()
        {
            // With AutoReset false each Start fires timeout once after one second; connectRadio
            // starts the timer again after every failed attempt, so retries repeat about once a
            // second until a connect succeeds.
            m_detecteTimer = new System.Timers.Timer(1000);
            m_detecteTimer.Elapsed += new ElapsedEventHandler(timeout);
            m_detecteTimer.AutoReset = false;
            m_detecteTimer.Enabled = false;

            // The version is read before UniRadio_Init, and the returned ANSI pointer is copied
            // into a managed string.
            libVersion = Marshal.PtrToStringAnsi(FenleRo.FenleRo.UniRadio_getVersion());
            FenleRo.FenleRo.UniRadio_Init();

            // Each delegate is kept in a static field before registration so the garbage collector
            // cannot reclaim it while the native library still holds its function pointer.
            connect_Callback = new FenleRo.FenleRo.UC_CALLBACK_CONNECT(connectCallBack);
            FenleRo.FenleRo.UniRadio_SetCallback_ConnectResult(connect_Callback);

            radioLocal_CallBack = new FenleRo.FenleRo.UC_CALLBACK_RADIOLOCAL_INFO(radioLocalCallBack);
            FenleRo.FenleRo.UniRadio_SetCallback_RadioLocalInfo(radioLocal_CallBack);

            sendData_CallBack = new FenleRo.FenleRo.UC_CALLBACK_REQUEST_RESULT(sendDataCallBack);
            FenleRo.FenleRo.UniRadio_SetCallback_SendDataResult(sendData_CallBack);

            controlRequest_CallBack = new FenleRo.FenleRo.UC_CALLBACK_REQUEST_RESULT(controlRequestCallBack);
            FenleRo.FenleRo.UniRadio_SetCallback_ControlRequestResult(controlRequest_CallBack);

            //設定一個路徑給函式庫存資料
            FenleRo.FenleRo.UniRadio_SetRecvDefaultPath(Global.Environment.Instance.tempdataFolderPath);
        }

        //會員變數
        private static FenleRo.FenleRo.UC_CALLBACK_CONNECT connect_Callback;
        private static FenleRo.FenleRo.UC_CALLBACK_RADIOLOCAL_INFO radioLocal_CallBack;
        private static FenleRo.FenleRo.UC_CALLBACK_REQUEST_RESULT controlRequest_CallBack;
        private static FenleRo.FenleRo.UC_CALLBACK_REQUEST_RESULT sendData_CallBack;

        private Log.UniRadioBaseInfo m_deviceInfo;
        /// <summary>
        /// The setter raises DeviceInfoChangedEventHandler on every assignment, including the reset
        /// to an empty value when the link drops.
        /// </summary>
        public Log.UniRadioBaseInfo DeviceInfo { get { return m_deviceInfo; } set { m_deviceInfo = value; if(DeviceInfoChangedEventHandler != null) DeviceInfoChangedEventHandler(); } }

        public event DeviceInfoChangedEvent DeviceInfoChangedEventHandler = null;

        public int clientId { get { return m_clientId; } }

        private FenleRo.UniConnectStatus m_conectStatus = FenleRo.UniConnectStatus.UniConnectStatus_None;
        /// <summary>
        /// Last status reported by connectCallBack, so it can read Connecting even though that
        /// status raises no event.
        /// </summary>
        public FenleRo.UniConnectStatus ConnectStatus { get { return m_conectStatus; } }



        /// <summary>
        /// Target used by the retry timer; only reConncetRadio changes these, always before it
        /// connects or disconnects.
        /// </summary>
        string m_ip = "10.10.0.12"; UInt32 m_port = 18001;

        /// <summary>
        /// 連接電台
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public int reConncetRadio(string ip="10.10.0.12",UInt32 port=18001)
        {
            // Clearing the flag first means the drop caused by the disconnect below still restarts
            // the retry timer.
            m_stayDisconnected = false;
            // Returns m_clientId when already connected to the same target, -1 when switching
            // targets and 0 when a first attempt is started; for example, connected with id 3 and
            // called with a new port, the port is stored, the link is closed, connectCallBack sees
            // None and starts the timer, and timeout then connects to the new port.
            if (m_clientId > 0)
            {
                if (ip == m_ip && port == m_port)
                {
                    //已經連線中;不再連線
                    return m_clientId;
                }
                else
                {
                    m_ip = ip;
                    m_port = port;
                    disConnectRadio(true);
                    return -1;
                }
                
            }
            else
            {
                //未連線;自動啟動連線中
                m_ip = ip;
                m_port = port;
                connectRadio(ip, port);
                return 0;
            }

        }

        /// <summary>
        /// 連結電台
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        private void connectRadio(string ip = "10.10.0.12", UInt32 port = 18001)
        {
            // This guard keeps a second connect from replacing a live client id.
            if (m_clientId > 0) return;
         
            // Stopping first means a pending timer tick cannot start a second attempt while this
            // one is running.
            m_detecteTimer.Stop();
            //預設值為本地端的資訊
            int clientId = -1;
            // A null or empty ip is passed on as null with port 0.
            if (String.IsNullOrEmpty(ip))
            {
                clientId = FenleRo.FenleRo.UniRadio_Connect(null, 0);
            }
            else
            {
                clientId = FenleRo.FenleRo.UniRadio_Connect(ip, port);
            }

            // A negative id means the attempt failed at once, so the timer retries in a second; a
            // non-negative id is stored here, and the Connected callback stores the id it reports
            // as well.
            if (clientId < 0)
            {
                m_detecteTimer.Start();
            }
            else
            {
                m_clientId = clientId;
            }
        }


        /// <summary>
        /// 關閉連結; with reconnect the retry timer connects again to the stored target.
        /// </summary>
        public void disConnectRadio(bool reconnect = false)
        {
            try
            {
                // Stopping the timer first keeps an already scheduled retry from reconnecting
                // after a deliberate disconnect.
                m_detecteTimer.Stop();
                m_stayDisconnected = !reconnect;
                // Only an open client is closed; the resulting None status comes back through
                // connectCallBack, which clears m_clientId.
                if (m_clientId > 0)
                {
                    FenleRo.FenleRo.UniRadio_Disconnect(m_clientId);
                }
            }
            catch (Exception e)
            {
                // Exceptions from the native call are logged as a formatted block and not
                // rethrown, so the caller sees no failure.
                StringBuilder text = new StringBuilder();
                text.AppendLine("****************************異常文字****************************");
                text.AppendLine("【出現時間】：" + DateTime.Now.ToString());
                if (e != null)
                {
                    text.AppendLine("【異常類型】：" + e.GetType().Name);
                    text.AppendLine("【異常資訊】：" + e.Message);
                    text.AppendLine("【堆疊呼叫】：" + e.StackTrace);
                }
                text.AppendLine("***************************************************************");
                Log.Log.exception(text.ToString());
            }
        }

        //計時器
        private void timeout(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread because the timer has no synchronizing object; a failed
            // attempt here starts the timer again.
            connectRadio(m_ip,m_port );
        }

        //連線callback
        private void connectCallBack(int clientId, FenleRo.UniConnectStatus connStatus)
        {
            // The status is stored before the Connecting early return, so ConnectStatus also
            // reflects Connecting.
            m_conectStatus = connStatus;

            if (connStatus == FenleRo.UniConnectStatus.UniConnectStatus_Connecting) return;//連接中;不須事件通知
            
            if (connStatus == FenleRo.UniConnectStatus.UniConnectStatus_Connected)
            {
                //連線層已經連上
                m_clientId = clientId;
                // Base info is requested as soon as the link is up; the reply comes back through
                // radioLocalCallBack, which sets DeviceInfo.
                getRadioBaseInfo();

            }
            else if(connStatus == FenleRo.UniConnectStatus.UniConnectStatus_None)
            {
                //連線層斷開連線;返回該事件給UI


                //斷線;移除電台的資訊
                DeviceInfo = new Log.UniRadioBaseInfo();

                //斷線時的狀態;並檢知連線層是否連上
                m_clientId = -1;
                // The timer starts the automatic reconnect loop after any drop that
                // disConnectRadio did not ask to keep.
                if (!m_stayDisconnected)
                {
                    m_detecteTimer.Start();
                }
            }

            //時間通知給UI層
            if (m_connetEvent != null)
            {
                // Subscribers see Connected only after m_clientId is set and the info request is
                // sent, and None only after the state is cleared and any retry is scheduled.
                m_connetEvent(this, new UsbConnectEventArgs(connStatus));
            }
        }

        //拿取req callback
        private void radioLocalCallBack(int clientId, int reqId, FenleRo.UniDataType dataType, FenleRo.UniErrorCode errorCode, IntPtr data)
        {
            // Both base-info data types are handled the same way.
            if (dataType == FenleRo.UniDataType.UniDataType_RadioLocal_BaseInfo ||
                dataType == FenleRo.UniDataType.UniDataType_Local_BaseInfo)
            {
                //得到電台訊息
                Log.UniRadioBaseInfo info = new Log.UniRadioBaseInfo();
                // DeviceInfo changes only on success; on failure subscribers get an empty info
                // while the previous DeviceInfo is kept.
                if (errorCode == FenleRo.UniErrorCode.UniErr_OK && data != IntPtr.Zero)
                {
                    info = (Log.UniRadioBaseInfo)Marshal.PtrToStructure(data, typeof(Log.UniRadioBaseInfo));
                    DeviceInfo = info;
                }
                
                if (m_radioBaseInfoEvent != null)
                {
                    m_radioBaseInfoEvent(this, new RadioBaseInfoEventArgs(reqId, errorCode, info));
                }
            }
            else if (dataType == FenleRo.UniDataType.UniDataType_RadioLocal_GetOneFile)
            {
                //得到結果
                if (m_recvOneFileEvent != null)
                {
                    String recvFilePath = String.Empty;
                    if (errorCode == FenleRo.UniErrorCode.UniErr_OK && data != IntPtr.Zero)
                    {
                        // The data pointer is read as a null-terminated ANSI string.
                        recvFilePath = Marshal.PtrToStringAnsi(data);
                    }

                    m_recvOneFileEvent(this, new RecvOneFileEventArgs(reqId, errorCode, recvFilePath));
                }
            }
            else if (dataType == FenleRo.UniDataType.UniDataType_Local_CodePlugValue)
            {
                //查詢參數通知
                if (m_readCodePlugCallBackEvent != null)
                {
                    FenleRo.UniCodePlugValue codePlug = new FenleRo.UniCodePlugValue();
                    // 0xFF marks that no payload was read; on success it is overwritten by byte 0
                    // of the data.
                    codePlug.result = 0xFF;
                    if (errorCode == FenleRo.UniErrorCode.UniErr_OK && data != IntPtr.Zero)
                    {
                        codePlug.result = Marshal.ReadByte(data, 0);
                        // Bytes 1 and 2 hold the length low byte first, so 0x10 and 0x02 give 16 +
                        // 2 * 256 = 528.
                        codePlug.contentLen = (ushort)( Marshal.ReadByte(data, 1) + Marshal.ReadByte(data, 2)*256);

                        codePlug.content = new byte[1025];
                        // The clamp keeps the copy inside the 1025-byte array that matches the
                        // struct's SizeConst; a reported length of 2000 copies only 1025 bytes.
                        if (codePlug.contentLen > codePlug.content.Length)
                        {
                            codePlug.contentLen = (ushort)codePlug.content.Length;
                        }
                        // Content starts at offset 3, after the result byte and the two length
                        // bytes.
                        for (int i = 0; i < codePlug.contentLen; i++)
                        {
                            codePlug.content[i] = Marshal.ReadByte(data, 3 + i);
                        }
                    }

                    m_readCodePlugCallBackEvent(this, new CodePlugEventArgs(reqId, errorCode, codePlug));
                }
            }
        }

        //Request執行結果
        private void controlRequestCallBack(int clientId, int reqId, FenleRo.UniErrorCode errorCode)
        {
            if (m_controlRequestResultEvent != null)
            {
                // Unlike sendDataCallBack, this callback does not compare clientId with
                // m_clientId.
                m_controlRequestResultEvent(this, new RequestResultEventArgs(reqId, errorCode));
            }
        }

        //send DMR DATA結果
        private void sendDataCallBack(int clientId, int reqId, FenleRo.UniErrorCode errorCode)
        {
            // Results for any other client id are dropped without raising an event.
            if (m_clientId == clientId)
            {
                if (m_sendDataCallResultEvent != null)
                {
                    m_sendDataCallResultEvent(this, new RequestResultEventArgs(reqId, errorCode));
                }
            }
        }

        //----------------------radioLocalInfo---------------------------

        /// <summary>
        /// 獲取本地端資訊
        /// </summary>
        /// <returns></returns>
        public int getRadioBaseInfo()
        {
            if (m_clientId > 0)
            {
                // The return value is the library's own result for the request; the info itself
                // arrives later in radioLocalCallBack.
                return FenleRo.FenleRo.UniRadio_GetRadioLocalInfo(m_clientId, FenleRo.UniDataType.UniDataType_RadioLocal_BaseInfo, IntPtr.Zero);
            }
            // Not connected; no request was sent.
            return (int)FenleRo.UniErrorCode.UniErr_NoConnection;
        }


        /// <summary>
        /// 下載檔案
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public int getOneFile(string filePath)
        {
            if (m_clientId > 0)
            {
                // The path is wrapped in a UniString and copied into unmanaged memory that is
                // freed in finally once the call returns, so the library must use or copy it
                // during the call.
                FenleRo.UniString fileData = new FenleRo.UniString() { data = filePath };

                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(fileData));
                Marshal.StructureToPtr(fileData, buffer, false);
                try
                {
                    return FenleRo.FenleRo.UniRadio_GetRadioLocalInfo(m_clientId, FenleRo.UniDataType.UniDataType_RadioLocal_GetOneFile, buffer);
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            return (int)FenleRo.UniErrorCode.UniErr_NoConnection;
        }

        /// <summary>
        /// 取文件夹列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public int getOneDir(string filePath)
        {
            // Same marshalling and lifetime as getOneFile, but with the GetOneDir data type.
            if (m_clientId > 0)
            {
                FenleRo.UniString fileData = new FenleRo.UniString() { data = filePath };

                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(fileData));
                Marshal.StructureToPtr(fileData, buffer, false);
                try
                {
                    return FenleRo.FenleRo.UniRadio_GetRadioLocalInfo(m_clientId, FenleRo.UniDataType.UniDataType_RadioLocal_GetOneDir, buffer);
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            return (int)FenleRo.UniErrorCode.UniErr_NoConnection;
        }

        /// <summary>
        /// 獲取codeplug參數.
        /// </summary>
        /// <param name="read"></param>
        /// <returns></returns>
        public int readCodePlugValue(FenleRo.UniReadCodePlugValue read)
        {
            if (m_clientId > 0)
            {
                // read is copied into unmanaged memory only for the duration of the call; the
                // reply arrives as UniDataType_Local_CodePlugValue and is parsed in
                // radioLocalCallBack.
                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(read));
                Marshal.StructureToPtr(read, buffer, false);
                try
                {
                    return FenleRo.FenleRo.UniRadio_GetRadioLocalInfo(m_clientId, FenleRo.UniDataType.UniDataType_Local_CodePlugValue, buffer);
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            return (int)FenleRo.UniErrorCode.UniErr_NoConnection;
        }

        

        //----------------------SendCmd---------------------------

        /// <summary>
        /// 傳另抬一個file到目標機器;傳過去時啟動updater來源路徑,目的路徑放在電台的file/app/***/;傳到目的路徑.
        /// * 必須透過ip連線才會使用此不方法
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public int sendOneFile(string filePath)
        {
            if (m_clientId > 0)
            {
                // The request text is semicolon-separated key:value pairs holding the caller's
                // source path, a fixed destination and a command; for example, C:\a.db gives
                // sourcePath:C:\a.db;destPath:/root/Applications/u3db/dkf.db;cmd:Program dkf.
                FenleRo.UniString fileData = new FenleRo.UniString() 
                {
                    data = String.Format("sourcePath:{0};destPath:/root/Applications/u3db/dkf.db;cmd:Program dkf",filePath)
                };

                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(fileData));
                Marshal.StructureToPtr(fileData, buffer, false);
                try
                {
                    // Sent as a control request rather than a data message, with the same alloc
                    // and free pattern as the other request methods.
                    return FenleRo.FenleRo.UniRadio_ControlRequest(m_clientId, FenleRo.UniCommandType.UniCmdType_SendOneFile, buffer);
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            return (int)FenleRo.UniErrorCode.UniErr_NoConnection;
        }


        /// <summary>
        ///同步建議改用writekey 兩個同時會衝突
        ///修改加密
        /// </summary>
        public int sendChangeEncrytionKey(TKeyStruct key)
        {
            if (m_clientId > 0)
            {
                // Channel and contact are both 0 in the send option for this message.
                FenleRo.UniSendOption sendOption;
                sendOption.channelId = 0;
                sendOption.contactId = 0;

                // The key is marshalled into unmanaged memory and sent as an OTA encryption-key
                // update data message.
                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(key));
                Marshal.StructureToPtr(key, buffer, false);
                return FenleRo.FenleRo.UniRadio_SendDataMsg(m_clientId, FenleRo.UniDataType.UniDataType_OtaUpdateEncryptKey, buffer, ref sendOption);
            }
            return (int)FenleRo.UniErrorCode.UniErr_NoConnection;

        }




    }
}
