/*
 * Wraps the native key-loading library as a process-wide singleton whose construction reads the
 * library version, initializes it, registers a managed callback and subscribes to radio base-info
 * updates. Request methods marshal a command struct into unmanaged memory and return the library's
 * send result. Replies arrive later through requestCallBack, which decodes some reply types,
 * raises the matching typed event and then raises RequestCallBackEventHandler with the raw data.
 * When base info arrives and isSupportKVL accepts the connected model, the keyset list is
 * requested automatically. Its reply updates the shared TEK keyset id and starts an 8-second
 * one-shot timer that clears the automatic-request marker.
 */
namespace Global
{
    using Global.FenleRo;
    using Log;
    using System;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Timers;

    public class KVLAPIController
    {
        public string LibVersion = string.Empty;
        /// <summary>
        /// Holds the result of the automatic keyset-list request sent after base info, or -1 when
        /// none is pending; isAutoGetData treats any positive value as pending.
        /// </summary>
        private int m_autoReqId = -1;
        /// <summary>
        /// Backing value for TEKKeysetID. It starts at 1 and is replaced by the first keyset id
        /// other than 0xff found in a keyset-list reply.
        /// </summary>
        private int m_tekKeysetId = 1;
        public Timer m_timer = null;
        private static KVLAPIController instance = null;
        /// <summary>
        /// Kept in a static field so the delegate handed to native code stays reachable and is not
        /// garbage-collected while the library can still call it.
        /// </summary>
        private static KVLAPI.UC_CALLBACK_REQUEST_RESULT request_Callback;
        /// <summary>
        /// Version 1 model numbers are a letter, a digit 1-9, a letter, two digits 1-9, two
        /// letters, a dash and 13 alphanumerics, followed by up to 19 more characters, e.g.
        /// U3A12BC-ABCDEFGHIJKLM.
        /// </summary>
        private string Version1Str = @"^[A-Z][1-9][A-Z][1-9]{2}[A-Z]{2}-[A-Z0-9]{13}.{0,19}$";
        /// <summary>
        /// Version 2 is a prefix of a letter, a digit and an optional letter, then a dash, a 1-4
        /// character alphanumeric segment, a dash, and a letter, digit and letter with up to 32
        /// more characters, e.g. M2-AB-C1D.
        /// </summary>
        private static string Version2Str = @"^[A-Z][1-9][A-Z]{0,1}-[A-Z0-9]{1,4}-[A-Z][1-9][A-Z].{0,32}$";
        /// <summary>
        /// Version 3 widens version 2 to allow up to four prefix letters and a 1-8 character middle
        /// segment. Every version 2 string therefore also matches here, and getVersion tests
        /// version 2 first.
        /// </summary>
        private static string Version3Str = @"^[A-Z][1-9][A-Z]{0,4}-[A-Z0-9]{1,4}[A-Z0-9]{0,4}-[A-Z][1-9][A-Z].{0,32}$";

        public event DeleteAllKeysEvent DeleteAllKeysEventHandler;

        public event LoadAndDeleteKeyEvent LoadAndDeleteKeyEventHandler;

        public event LoadAndDeleteMultiKeysEvent LoadAndDeleteMultiKeysEventHandler;

        public event RequestCallBackEvent RequestCallBackEventHandler;

        /// <summary>
        /// Runs once through Instance(). The library is initialized with an empty ip and port 0,
        /// the same defaults reConnect uses.
        /// </summary>
        private KVLAPIController()
        {
            this.LibVersion = Marshal.PtrToStringAnsi(KVLAPI.Kvl_GetVersion());
            KVLAPI.Kvl_Init("", 0);
            request_Callback = new KVLAPI.UC_CALLBACK_REQUEST_RESULT(this.requestCallBack);
            KVLAPI.Kvl_SetCallback_SendRequest(request_Callback);
            FenleRoController.Instance().m_radioBaseInfoEvent += new FenleRoController.radioBaseInfoEvent(this.Instance_m_radioBaseInfoEvent);
        }

        /// <summary>
        /// Copies param into a newly allocated unmanaged block and sends its pointer with the
        /// change-active-keyset message, returning the library's send result unchanged.
        /// </summary>
        public int changeActice(TChangeActivceKeysetCmdAndResp param)
        {
            IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            Marshal.StructureToPtr(param, hGlobal, true);
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_ChangeActivceKeyset, hGlobal);
        }

        /// <summary>
        /// Zeroize carries no payload, so a null pointer is sent; the outcome arrives through
        /// DeleteAllKeysEventHandler.
        /// </summary>
        public int DeleteAllkeys()
        {
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_Zeroize, IntPtr.Zero);
        }

        /// <summary>
        /// Builds a single-key struct from the keyset id and SLN and sends it as a delete. The
        /// reply is raised through LoadAndDeleteKeyEventHandler, which loadKey shares.
        /// </summary>
        public int DeleteKey(byte keysetId, ushort SLN)
        {
            TKeyStruct key = new TKeyStruct(keysetId, SLN);
            IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(key));
            Marshal.StructureToPtr(key, hGlobal, true);
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_DeleteKey, hGlobal);
        }

        /// <summary>
        /// Overload for batch deletes; its reply reaches LoadAndDeleteMultiKeysEventHandler
        /// together with the decoded response.
        /// </summary>
        public int DeleteKey(TLoadMultiKeysCmd key)
        {
            IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(key));
            Marshal.StructureToPtr(key, hGlobal, true);
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_DeleteMultiKeys, hGlobal);
        }

        /// <summary>
        /// Requests the active key list from startPostion with a fixed len of 70 per call.
        /// </summary>
        public int getListActivceKeyList(ushort startPostion)
        {
            TListActivceKeyListCmd cmd = new TListActivceKeyListCmd {
                startPosition = startPostion,
                len = 70
            };
            IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(cmd));
            Marshal.StructureToPtr(cmd, hGlobal, true);
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_ListActivceKeyList, hGlobal);
        }

        /// <summary>
        /// Sends the same keyset-list query used automatically after base info; its reply updates
        /// TEKKeysetID before any events are raised.
        /// </summary>
        public int getListActivceKeySetList()
        {
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_ListActivceKeySetList, IntPtr.Zero);
        }

        /// <summary>
        /// The reply to this query is only forwarded raw through RequestCallBackEventHandler,
        /// because requestCallBack has no case for it.
        /// </summary>
        public int getListKsetTaggingInfo()
        {
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_ListKsetTaggingInfo, IntPtr.Zero);
        }

        /// <summary>
        /// Returns 1, 2 or 3 for the first pattern that matches, in that order, or 0 if none does.
        /// The patterns are anchored, so a match count above zero means the whole model number
        /// matched.
        /// </summary>
        private int getVersion(string ModelNo)
        {
            MatchCollection matchs = Regex.Matches(ModelNo, this.Version1Str);
            if (matchs.Count > 0)
            {
                return 1;
            }
            matchs = Regex.Matches(ModelNo, Version2Str);
            if (matchs.Count > 0)
            {
                return 2;
            }
            matchs = Regex.Matches(ModelNo, Version3Str);
            if (matchs.Count > 0)
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Resets the automatic marker on each successful base-info update. If the model passes
        /// isSupportKVL, it stores the keyset-list send result so isAutoGetData reports true until
        /// the timer clears it. Failed updates leave the marker untouched.
        /// </summary>
        private void Instance_m_radioBaseInfoEvent(object sender, FenleRoController.RadioBaseInfoEventArgs e)
        {
            if (e.errorCode == UniErrorCode.UniErr_OK)
            {
                this.m_autoReqId = -1;
                string errMsg = string.Empty;
                if (this.isSupportKVL(ref errMsg))
                {
                    this.m_autoReqId = this.getListActivceKeySetList();
                }
            }
        }

        /// <summary>
        /// Both -1 and a non-positive send result read as false.
        /// </summary>
        public bool isAutoGetData()
        {
            return (this.m_autoReqId > 0);
        }

        /// <summary>
        /// Checks the connection, then the model number syntax, then the model family, returning
        /// false with errMsg set to the first reason that fails.
        /// </summary>
        public bool isSupportKVL(ref string errMsg)
        {
            if (FenleRoController.Instance().ConnectStatus != UniConnectStatus.UniConnectStatus_Connected)
            {
                errMsg = Global.Properties.Resources.P_NoDeviceConnected;
                return false;
            }
            UniRadioBaseInfo deviceInfo = FenleRoController.Instance().DeviceInfo;
            string modelNo = deviceInfo.modelNo;
            // Default message for U4 devices that fail the DSP check; other unsupported prefixes
            // overwrite it below.
            errMsg = Global.Properties.Resources.P_DeviceNotSupportKVL;
            if (string.IsNullOrEmpty(modelNo))
            {
                errMsg = Global.Properties.Resources.P_DeviceNoModelNo;
                return false;
            }
            int version = this.getVersion(modelNo);
            if (version < 1)
            {
                errMsg = Global.Properties.Resources.P_ModelNoInvalid;
                return false;
            }
            string modelPrefix = string.Empty;
            string firstCode = string.Empty;
            string secondCode = string.Empty;
            // Version 1 reads its codes at fixed offsets: for U3A12BC-ABCDEFGHIJKLM the prefix is
            // U3, firstCode is AB and secondCode is CD.
            if (version == 1)
            {
                modelPrefix = modelNo.Substring(0, 2);
                firstCode = modelNo.Substring(8, 2);
                secondCode = modelNo.Substring(10, 2);
            }
            else
            {
                string[] parts;
                string segment;
                if (version == 2)
                {
                    parts = modelNo.Split(new char[] { '-' });
                    modelPrefix = parts[0].Substring(0, 2);
                    segment = parts[1];
                    // Short middle segments are padded with X, so M2-AB-C1D gives segment ABXX,
                    // firstCode AB and secondCode XX.
                    segment = segment.PadRight(4, 'X');
                    firstCode = segment.Substring(0, 2);
                    secondCode = segment.Substring(2, 2);
                }
                else
                {
                    parts = modelNo.Split(new char[] { '-' });
                    modelPrefix = parts[0].Substring(0, 2);
                    segment = parts[1];
                    // Padding to six characters keeps Substring(3, 2) in range. U4AB-12345-K1L
                    // gives 12345X, firstCode 12 and secondCode 45, skipping the third character.
                    segment = segment.PadRight(6, 'X');
                    firstCode = segment.Substring(0, 2);
                    secondCode = segment.Substring(3, 2);
                }
            }
            // Only the two-character prefix decides support. U3, M2 and any prefix starting with G
            // pass outright, U4 passes conditionally, and every other prefix fails.
            if (modelPrefix == "U3")
            {
                return true;
            }
            if (modelPrefix[0] == 'G')
            {
                return true;
            }
            if (modelPrefix == "U4")
            {
                if (version == 3)
                {
                    return true;
                }
                // Uses a culture-sensitive string comparison of the DSP version: 0.03A passes and
                // 0.01Z fails. A U4 that fails keeps the default not-supported message.
                if (string.Compare(deviceInfo.dspVersion, "0.02D") >= 0)
                {
                    return true;
                }
            }
            else
            {
                if (modelPrefix == "M2")
                {
                    return true;
                }
                errMsg = Global.Properties.Resources.P_ModelNotSupport;
            }
            return false;
        }

        /// <summary>
        /// Single-key load. Completion arrives through LoadAndDeleteKeyEventHandler, the same event
        /// DeleteKey uses, and the two are told apart only by reqId.
        /// </summary>
        public int loadKey(TKeyStruct key)
        {
            IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(key));
            Marshal.StructureToPtr(key, hGlobal, true);
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_LoadKey, hGlobal);
        }

        public int loadKey(TLoadMultiKeysCmd key)
        {
            IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(key));
            Marshal.StructureToPtr(key, hGlobal, true);
            return KVLAPI.Kvl_SendRequest(UniKVLMessageType.UniMessageType_LoadMultiKeys, hGlobal);
        }

        /// <summary>
        /// Creates the singleton on the first call, which also initializes the library and
        /// registers the callback; later calls return the same object.
        /// </summary>
        public static KVLAPIController Instance()
        {
            if (instance == null)
            {
                instance = new KVLAPIController();
            }
            return instance;
        }

        /// <summary>
        /// Re-initializes the library with a new endpoint. The callback registration and event
        /// subscription from construction are not repeated.
        /// </summary>
        public void reConnect(string ip = "", uint port = 0)
        {
            KVLAPI.Kvl_Init(ip, port);
        }

        /// <summary>
        /// Called by the native library for each completed request.
        /// </summary>
        private void requestCallBack(int reqId, UniKVLMessageType type, UniKVLErrorCode errorCode, IntPtr data)
        {
            if (type == UniKVLMessageType.UniMessageType_ListActivceKeySetList)
            {
                TListActivceKeySetListResp keysetList = new TListActivceKeySetListResp();
                // A failed or empty reply leaves TEKKeysetID and the timer as they were.
                if ((errorCode == UniKVLErrorCode.UniErr_OK) && (data != IntPtr.Zero))
                {
                    keysetList = (TListActivceKeySetListResp)Marshal.PtrToStructure(data, typeof(TListActivceKeySetListResp));
                    // Picks the first id other than 0xff, the KEKKeysetID value, among the first
                    // count entries. For ids {0xff, 3, 5} with count 3, TEKKeysetID becomes 3; if
                    // all are 0xff, it keeps its previous value.
                    for (int i = 0; i < keysetList.count; i++)
                    {
                        if (keysetList.keySetID[i] != 0xff)
                        {
                            TEKKeysetID = keysetList.keySetID[i];
                            break;
                        }
                    }
                    // The one-shot timer is created once and restarted on each successful
                    // keyset-list reply, so m_autoReqId is cleared 8 seconds after the latest one.
                    if (this.m_timer == null)
                    {
                        this.m_timer = new Timer(8000.0);
                        this.m_timer.Elapsed += new ElapsedEventHandler(this.timer_Elapsed);
                        this.m_timer.AutoReset = false;
                        this.m_timer.Enabled = true;
                    }
                    this.m_timer.Start();
                }
            }
            else if ((type == UniKVLMessageType.UniMessageType_LoadKey) || (type == UniKVLMessageType.UniMessageType_DeleteKey))
            {
                if (this.LoadAndDeleteKeyEventHandler != null)
                {
                    this.LoadAndDeleteKeyEventHandler(this, reqId, errorCode);
                }
            }
            else if (type == UniKVLMessageType.UniMessageType_Zeroize)
            {
                if (this.DeleteAllKeysEventHandler != null)
                {
                    this.DeleteAllKeysEventHandler(this, reqId, errorCode);
                }
            }
            else if ((type == UniKVLMessageType.UniMessageType_LoadMultiKeys) || (type == UniKVLMessageType.UniMessageType_DeleteMultiKeys))
            {
                if (this.LoadAndDeleteMultiKeysEventHandler != null)
                {
                    // Handlers always receive a response whatever errorCode is: count 0 when the
                    // library passes no data, otherwise the decoded struct.
                    TLoadMultiKeysResp resp = new TLoadMultiKeysResp {
                        count = 0
                    };
                    if (data != IntPtr.Zero)
                    {
                        resp = (TLoadMultiKeysResp)Marshal.PtrToStructure(data, typeof(TLoadMultiKeysResp));
                    }
                    this.LoadAndDeleteMultiKeysEventHandler(this, reqId, errorCode, resp);
                }
            }
            // Raised for every reply type after any type-specific event, passing the raw unmanaged
            // pointer rather than a decoded struct.
            if (this.RequestCallBackEventHandler != null)
            {
                this.RequestCallBackEventHandler(reqId, type, errorCode, data);
            }
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.m_autoReqId = -1;
        }

        /// <summary>
        /// Fixed id that the keyset-list reply skips when choosing the TEK keyset.
        /// </summary>
        public static byte KEKKeysetID
        {
            get
            {
                return 0xff;
            }
        }

        /// <summary>
        /// Static access to the singleton's field, so Instance() must have run first. Values are
        /// stored as int and truncated to byte on read.
        /// </summary>
        public static byte TEKKeysetID
        {
            get
            {
                return (byte)instance.m_tekKeysetId;
            }
            set
            {
                instance.m_tekKeysetId = value;
            }
        }

        public delegate void DeleteAllKeysEvent(object sender, int reqId, UniKVLErrorCode errorCode);

        public delegate void LoadAndDeleteKeyEvent(object sender, int reqId, UniKVLErrorCode errorCode);

        public delegate void LoadAndDeleteMultiKeysEvent(object sender, int reqId, UniKVLErrorCode errorCode, TLoadMultiKeysResp resp);

        public delegate void RequestCallBackEvent(int reqId, UniKVLMessageType type, UniKVLErrorCode errorCode, IntPtr data);

        /// <summary>
        /// Bundles the request id, the error code and the decoded tagging-info reply into an event
        /// payload.
        /// </summary>
        public class ListKsetTaggingInfoEventArgs : EventArgs
        {
            public TListKsetTaggingInfoResp resp;
            public int reqId;
            public UniKVLErrorCode errorCode;

            public ListKsetTaggingInfoEventArgs(int reqId, UniKVLErrorCode err, TListKsetTaggingInfoResp resp)
            {
                this.reqId = reqId;
                this.errorCode = err;
                this.resp = resp;
            }
        }
    }
}
