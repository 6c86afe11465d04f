/*
 * Runs a queue of key load and delete tasks in batches through KVLAPIController, and separately
 * forwards a single change-encryption-key send through FenleRoController. Callers fill a table
 * shaped by getTaskClone and pass it to addTasks, which appends it to the queue, sorts it and
 * starts a one-shot timer. Each tick of timer_Elapsed packs up to 12 consecutive compatible rows
 * into one loadKey or DeleteKey request and records its id. The matching LoadAndDeleteMultiKeys
 * reply maps each acknowledgement to a per-key status, moves the cursor m_index past the batch and
 * restarts the timer. Progress goes out through TaskStatusEventHandler, and tabLock guards the
 * table between these paths.
 */
using System;
using System.Collections.Generic;

using Global;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using Log;
using System.Timers;


namespace SecureFunc
{
    /// <summary>
    /// Pairs a queued row's Guid with its outcome; a new value always starts at
    /// ProgramTaskStatus_Start. Because this is a struct, an item read from a List is a copy and
    /// must be written back after it is changed.
    /// </summary>
    public struct KeyProgramTaskStatus
    {
        public String keyGuid;
        public ProgramTaskStatus programResult;
        public KeyProgramTaskStatus(String keyGuid)
        {
            this.keyGuid = keyGuid;
            this.programResult = ProgramTaskStatus.ProgramTaskStatus_Start;
        }
    }

    public class ProgramController
    {
        /// <summary>
        /// Created on first access of Instance. The constructor is public, so an instance made
        /// directly also subscribes to the same controller events.
        /// </summary>
        private static ProgramController m_instance = null;
        /// <summary>
        /// Never shown; it serves only as the target of BeginInvoke when the handlers below find
        /// InvokeRequired.
        /// </summary>
        private System.Windows.Forms.UserControl m_ui = new UserControl();
        /// <summary>
        /// Static, so the lock is shared by every instance even though each instance has its own
        /// m_tab.
        /// </summary>
        private static ReaderWriterLockSlim tabLock = new ReaderWriterLockSlim();
        public static ProgramController Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ProgramController();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// status is the state of the whole step; keyResultList holds the per-row outcomes of the
        /// batch involved, and is empty for AllTaskFinished.
        /// </summary>
        public delegate void TaskStatusEvent(object sender, ProgramTaskStatus status, List<KeyProgramTaskStatus> keyResultList);
        public event TaskStatusEvent TaskStatusEventHandler = null;

        public event Global.FenleRoController.SendDataCallResultEvent SendDataCallResultEventHandler = null;

       
        /// <summary>
        /// The task queue: rows at or before m_index are done, and the rows after it are still
        /// pending. addTasks replaces this object with a sorted copy.
        /// </summary>
        private DataTable m_tab = new DataTable();
        /// <summary>
        /// Index of the last row already handled; -1 means nothing in the current queue has been
        /// passed yet.
        /// </summary>
        private int m_index = -1;
        /// <summary>
        /// Id of the batch request awaiting a reply; -1 when none is outstanding, so no reply can
        /// match it.
        /// </summary>
        private int m_curReqId = -1;
        /// <summary>
        /// Created by the first addTasks call; it fires once per Start, because AutoReset is false.
        /// </summary>
        private System.Timers.Timer m_timer = null;

        /// <summary>
        /// Only the reply whose reqId equals this value is forwarded to
        /// SendDataCallResultEventHandler.
        /// </summary>
        private int m_sendDataReqId = -1;
        
        /// <summary>
        /// The column names set up here are the ones addTasks checks for and the ones timer_Elapsed
        /// reads.
        /// </summary>
        public ProgramController()
        {
            m_tab.Columns.Add("Guid");
            m_tab.Columns.Add("Command");
            m_tab.Columns.Add("KeyAlias");
            m_tab.Columns.Add("Algorithm");
            m_tab.Columns.Add("KeyType");
            m_tab.Columns.Add("CKRID");
            m_tab.Columns.Add("KeyID");
            m_tab.Columns.Add("KeyValue");
            m_tab.Columns.Add("Status");

            
            m_ui.Hide();
            Global.FenleRoController.Instance().m_connetEvent += new Global.FenleRoController.UsbConnectStatusEvent(Instance_m_connetEvent);
            Global.FenleRoController.Instance().m_sendDataCallResultEvent += new Global.FenleRoController.SendDataCallResultEvent(ProgramController_sendDataCallResultEvent);
            Global.KVLAPIController.Instance().LoadAndDeleteMultiKeysEventHandler += new Global.KVLAPIController.LoadAndDeleteMultiKeysEvent(ProgramController_LoadAndDeleteMultiKeysEventHandler);
        }
        /// <summary>
        /// Returns the UniErr_NoConnection code as an int when the device is not connected;
        /// otherwise returns the request id from sendChangeEncrytionKey, which is also kept for
        /// filtering the reply.
        /// </summary>
        public int sendDataCall(Global.TKeyStruct key)
        {
            if (Global.FenleRoController.Instance().ConnectStatus != Global.FenleRo.UniConnectStatus.UniConnectStatus_Connected)
                return (int)Global.FenleRo.UniErrorCode.UniErr_NoConnection;
            m_sendDataReqId = Global.FenleRoController.Instance().sendChangeEncrytionKey(key);
            return m_sendDataReqId;
        }

        private void ProgramController_sendDataCallResultEvent(object sender, FenleRoController.RequestResultEventArgs e)
        {
            if (m_ui.InvokeRequired)
            {
                m_ui.BeginInvoke(new MethodInvoker(delegate { this.ProgramController_sendDataCallResultEvent(sender ,e); }));
            }
            else
            {
                // Replies to other requests, including ones sent before the latest sendDataCall,
                // are dropped.
                if (e.reqId != m_sendDataReqId)
                    return ;
                if (this.SendDataCallResultEventHandler != null)
                    this.SendDataCallResultEventHandler(this, e);
            }
        }
        
        /// <summary>
        /// On the UI-thread pass this handler takes no action; connection state is read directly
        /// from ConnectStatus in sendDataCall and timer_Elapsed instead.
        /// </summary>
        private void Instance_m_connetEvent(object sender, FenleRoController.UsbConnectEventArgs e)
        {
            if (m_ui.InvokeRequired)
            {
                m_ui.BeginInvoke(new MethodInvoker(delegate {this.Instance_m_connetEvent(sender,e); }));
            }
            else
            {
            }
        }

        

        /// <summary>
        /// Handles the device reply to the batch sent by timer_Elapsed. The rows m_index+1 onward
        /// line up one-to-one with resp.rekeyAck, in the order they were packed.
        /// </summary>
        private void ProgramController_LoadAndDeleteMultiKeysEventHandler(object sender, int reqId, UniKVLErrorCode errorCode,TLoadMultiKeysResp resp)
        {
            if (m_ui.InvokeRequired)
            {
                m_ui.BeginInvoke(new MethodInvoker(delegate { this.ProgramController_LoadAndDeleteMultiKeysEventHandler(sender, reqId, errorCode, resp); }));
            }
            else
            {

                // Replies for an earlier request, or any reply after addTasks has reset
                // m_curReqId, are ignored, and the timer is not restarted for them.
                if (reqId != m_curReqId)
                    return;
                // Cleared before processing, so a second delivery of the same reply is ignored.
                m_curReqId = -1;

                try
                {
                    tabLock.EnterWriteLock();

                    Log.Log.debug("resp.count[{0}]", resp.count);
                    // After cancelAllTask has emptied the table this is false: no results are
                    // reported, but the timer is still restarted below.
                    if (m_index + 1 < m_tab.Rows.Count)
                    {
                        int i = 0;
                        List<KeyProgramTaskStatus> keyResultList = new List<KeyProgramTaskStatus>();
                        // Stops at whichever runs out first, the acknowledgements or the rows.
                        // Rows that this loop appends for a retry lie beyond the batch, so they
                        // are not visited here.
                        for (int index = m_index + 1; i < resp.count && index < m_tab.Rows.Count; index++, i++)
                        {
                            DataRow dr = m_tab.Rows[index];
                            KeyProgramTaskStatus keyProgramStatus = new KeyProgramTaskStatus(dr["Guid"].ToString());

                            if (dr["Command"].ToString() == "program")
                            {
                                Log.Log.debug(" SLN[{0}],Status[{1}]", resp.rekeyAck[i].SLN, resp.rekeyAck[i].Status);
                                if (resp.rekeyAck[i].Status == (byte)UniKVLDetailErrorCode.UniKVLDetailErrorCode_CommandWasPerformed)
                                {
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Success;
                                }
                                else if (resp.rekeyAck[i].Status == (byte)UniKVLDetailErrorCode.UniKVLDetailErrorCode_OutOfMemory)
                                {
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_FullMemory;
                                }
                                else if (resp.rekeyAck[i].Status == (byte)UniKVLDetailErrorCode.UniKVLDetailErrorCode_NextTime)
                                {
                                    // 0x7F leaves the key at Start instead of failing it, so the
                                    // UI sees it as still pending while it is queued again at the
                                    // end of the table.
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Start;
                                    m_tab.Rows.Add(dr.ItemArray);
                                }
                                else
                                {
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Fail;
                                }
                            }
                            else
                            {
                                // For a delete, a key that is already absent is counted as a
                                // success, just as a performed deletion is.
                                if (resp.rekeyAck[i].Status == (byte)UniKVLDetailErrorCode.UniKVLDetailErrorCode_CommandWasPerformed || resp.rekeyAck[i].Status == (byte)UniKVLDetailErrorCode.UniKVLDetailErrorCode_ItemDoesNotExit)
                                {
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Success;
                                }
                                else if (resp.rekeyAck[i].Status == (byte)UniKVLDetailErrorCode.UniKVLDetailErrorCode_NextTime)
                                {
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Start;
                                    m_tab.Rows.Add(dr.ItemArray);
                                }
                                else
                                {
                                    keyProgramStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Fail;
                                }
                            }
                            keyResultList.Add(keyProgramStatus);
                        }

                        // The cursor passes the whole batch; keys acknowledged with 0x7F were
                        // queued again above, wherever they stood in the batch.
                        m_index += resp.count;
                        // The overall status is Success even when some keys failed; each key's own
                        // outcome is carried in keyResultList.
                        notifyUI(ProgramTaskStatus.ProgramTaskStatus_Success, keyResultList);
                    }
                }
                finally
                {
                    tabLock.ExitWriteLock();
                }
                // Runs after the lock is released, so the next tick can take the lock and send the
                // next batch or report that everything is finished.
                m_timer.Start();

            }


        }


        /// <summary>
        /// DataTable.Clone copies only the columns, so callers get an empty table with the same
        /// schema to fill and pass to addTasks.
        /// </summary>
        public DataTable getTaskClone()
        {
            return m_tab.Clone();
        }
        /// <summary>
        /// Returns false and leaves the queue untouched when any required column is missing; Status
        /// is not required. Otherwise it returns true.
        /// </summary>
        public bool addTasks(DataTable tab)
        {
            if (!tab.Columns.Contains("Guid") ||
                !tab.Columns.Contains("Command") ||
                !tab.Columns.Contains("KeyAlias") ||
                !tab.Columns.Contains("Algorithm") ||
                !tab.Columns.Contains("KeyType") ||
                !tab.Columns.Contains("CKRID") ||
                !tab.Columns.Contains("KeyID") ||
                !tab.Columns.Contains("KeyValue")) return false;
            try
            {
                // The timer and reply handlers read the table on other threads.
                tabLock.EnterWriteLock();
                // Rows up to m_index are done; they are dropped so that the new queue does not
                // send them again.
                for (int done = Math.Min(m_index, m_tab.Rows.Count - 1); done >= 0; done--)
                {
                    m_tab.Rows.RemoveAt(done);
                }
                foreach (DataRow dr in tab.Rows)
                {
                    // The row is added before its fields are set; only the eight task columns are
                    // copied, so Status stays empty.
                    DataRow newDr = m_tab.NewRow();
                    m_tab.Rows.Add(newDr);
                    newDr["Guid"] = dr["Guid"];
                    newDr["Command"] = dr["Command"];
                    newDr["KeyAlias"] = dr["KeyAlias"];
                    newDr["Algorithm"] = dr["Algorithm"];
                    newDr["KeyType"] = dr["KeyType"];
                    newDr["CKRID"] = dr["CKRID"];
                    newDr["KeyID"] = dr["KeyID"];
                    newDr["KeyValue"] = dr["KeyValue"];
                }
                // Sorting by KeyType then Algorithm, both descending, groups rows so the batching
                // rules in timer_Elapsed split them as seldom as possible.
                m_tab.DefaultView.Sort = "[KeyType] Desc,[Algorithm] Desc";
                // ToTable yields a new table in the sorted order; row positions change, which is
                // why m_index is reset afterwards.
                m_tab = m_tab.DefaultView.ToTable();
                Log.Log.debug("addTasks [{0}]", m_tab.Rows.Count);
                // The timer is created only once; later calls reuse it and just call Start.
                if (m_timer == null)
                {

                    m_timer = new System.Timers.Timer(1.0);//实例化Timer类，设置间隔时间，毫秒
                    m_timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);//到达时间的时候执行事件
                    m_timer.AutoReset = false;//设置是执行一次（false）还是一直执行(true)
                    m_timer.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件
                }
                // Every remaining row is pending again from the start of the sorted table.
                m_index = -1;
                // A reply still pending was for rows that the sort has moved: it is dropped, and
                // those rows are sent again.
                m_curReqId = -1;
                m_timer.Start();
            }
            finally
            {
                tabLock.ExitWriteLock();
            }
            return true;
        }

        /// <summary>
        /// Right after addTasks, m_index is -1, so this returns false until at least one batch has
        /// been passed over, and again once all tasks have finished.
        /// </summary>
        public bool isWorking()
        {
            if (m_index > -1 && m_tab.Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Only the rows are removed; m_index, m_curReqId and the timer keep their state, so the
        /// next tick sees no pending rows and reports AllTaskFinished.
        /// </summary>
        public void cancelAllTask()
        {
            try
            {
                tabLock.EnterWriteLock();
                m_tab.Clear();
            }
            finally
            {
                tabLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Parses a hex string into a fixed-length key for the algorithm: AES-128 16 bytes, DES 8,
        /// URC4 5, anything else 32. Longer input is cut off at the key length; shorter
        /// input leaves trailing zero bytes.
        /// </summary>
        private byte[] convertKeyValue(AlgorithmIDType type, String hexValue)
        {
            int key_len = 32;
            if (type == AlgorithmIDType.AlgorithmIDType_AES128)
                key_len = 16;
            else if (type == AlgorithmIDType.AlgorithmIDType_DES)
                key_len = 8;
            else if (type == AlgorithmIDType.AlgorithmIDType_URC4)
                key_len = 5;
            else
                key_len = 32;
            byte[] key = new byte[key_len];
            if (!String.IsNullOrEmpty(hexValue))
            {
                // Two hex digits make one byte, and at most key_len bytes are filled. For DES,
                // "ABC" gives key[0]=0xAB, and the lone C becomes the high nibble of key[1]=0xC0.
                for (int i = 0; i < hexValue.Length && i < key.Length * 2; i += 2)
                {
                    // Convert.ToInt32 with base 16 throws FormatException on a character that is
                    // not a hex digit.
                    int a = Convert.ToInt32(hexValue.Substring(i, 1), 16);
                    int b = 0;
                    if (i + 1 < hexValue.Length)
                    {
                        b = Convert.ToInt32(hexValue.Substring(i + 1, 1), 16);
                    }
                    key[i / 2] = (byte)(a * 16 + b);
                }
            }
            return key;
        }

        /// <summary>
        /// Sends the next batch, or reports AllTaskFinished when no rows remain. The work is done
        /// under the write lock so that addTasks and the reply handler cannot change the table
        /// meanwhile.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (m_ui.InvokeRequired)
            {
                m_ui.BeginInvoke(new MethodInvoker(delegate { this.timer_Elapsed(sender, e); }));
            }
            else
            {
                try
                {
                    tabLock.EnterWriteLock();

                    if (m_index + 1 < m_tab.Rows.Count)
                    {
                        Log.Log.debug("m_index [{0}]", m_index);
                        TLoadMultiKeysCmd multiKeysCmd = new TLoadMultiKeysCmd();
                        // A fixed 12-slot array; only the first count entries are filled.
                        multiKeysCmd.key = new TKeyStruct[12];
                        List<KeyProgramTaskStatus> keyResultList = new List<KeyProgramTaskStatus>();

                        byte i = 0;
                        // 最大允许一次发送12个KEY
                        bool isProgram = false;
                        String currAlg = "";
                        for (int index = m_index + 1;
                            index < m_tab.Rows.Count && i < 12; index++, i++)
                        {
                            DataRow dr = m_tab.Rows[index];
                            // A KeyType of "TEK" or "0" selects the TEK keyset; any other value
                            // selects the KEK keyset.
                            byte keysetId = (dr["KeyType"].ToString() == "TEK" || dr["KeyType"].ToString() == "0") ? KVLAPIController.TEKKeysetID : KVLAPIController.KEKKeysetID;

                            // key[0] is always filled by the time i > 0, so a batch never mixes
                            // the two keysets.
                            if (i > 0 && multiKeysCmd.key[0].KeysetID != keysetId)
                            {
                                break;
                            }
                            // A batch holds only one command, since it is loaded or deleted as a
                            // whole.
                            if (i > 0 && isProgram != (dr["Command"].ToString() == "program"))
                            {
                                break;
                            }
                            // Program batches must also share one algorithm, while delete batches
                            // may mix algorithms. For example, three AES program rows followed by
                            // two DES rows are sent as a batch of 3, then a batch of 2.
                            if (dr["Command"].ToString() == "program" && i > 0 && currAlg != dr["Algorithm"].ToString())
                            {
                                break;
                            }
                            currAlg = dr["Algorithm"].ToString();
                            keyResultList.Add(new KeyProgramTaskStatus(dr["Guid"].ToString()));

                            
                            // The CKRID and KeyID columns must hold values that convert to an
                            // integer; the result is then cast to 16 bits.
                            ushort CKRID = (ushort)Convert.ToInt32(dr["CKRID"]);
                            TKeyStruct key = new TKeyStruct(keysetId, CKRID);
                            key.KeyName = dr["KeyAlias"].ToString();
                            key.AlgorithmID = KVLAPI.StringToAlgorithmIDType(dr["Algorithm"].ToString());
                            key.KeyID = (ushort)Convert.ToInt32(dr["KeyID"]);
                            byte[] keyBytes = convertKeyValue(key.AlgorithmID, dr["KeyValue"].ToString());
                            // Array.Copy throws if key.Key is shorter than the key length from
                            // convertKeyValue, which is up to 32 bytes.
                            Array.Copy(keyBytes, key.Key, keyBytes.Length);
                            // Every row of the batch has this command (see the check above).
                            isProgram = (dr["Command"].ToString() == "program");
                            multiKeysCmd.key[i] = key;
                        }
                        // Between 1 and 12, since this branch is only entered when at least one
                        // row is pending.
                        multiKeysCmd.count = i;

                        if (Global.FenleRoController.Instance().ConnectStatus != Global.FenleRo.UniConnectStatus.UniConnectStatus_Connected)
                        {
                            // Any negative value sends the batch down the failure path below; no
                            // reply is awaited.
                            m_curReqId = -9;
                            for (int j = 0; j < keyResultList.Count; j++)
                            {
                                // Read, change and write back, because the list holds struct
                                // copies.
                                KeyProgramTaskStatus keyStatus = keyResultList[j];
                                keyStatus.programResult = ProgramTaskStatus.ProgramTaskStatus_Fail;
                                keyResultList[j] = keyStatus;
                            }
                        }
                        else
                        {
                            // A negative id returned by loadKey or DeleteKey is handled below just
                            // like the not-connected case.
                            if (isProgram)
                            {
                                Log.Log.debug("loadKey");
                                m_curReqId = Global.KVLAPIController.Instance().loadKey(multiKeysCmd);
                            }
                            else
                            {
                                Log.Log.debug("DeleteKey");
                                m_curReqId = Global.KVLAPIController.Instance().DeleteKey(multiKeysCmd);
                            }
                        }
                        Log.Log.debug("m_curReqId [{0}]", m_curReqId);
                        // On a failed send the batch is reported as failed, the cursor passes it
                        // and the timer is restarted at once for the next rows.
                        if (m_curReqId < 0)
                        {
                            notifyUI(ProgramTaskStatus.ProgramTaskStatus_Fail, keyResultList);
                            m_index += keyResultList.Count;
                            m_timer.Start();
                        }
                        else
                        {
                            // The timer is not restarted here; the matching reply restarts it.
                            notifyUI(ProgramTaskStatus.ProgramTaskStatus_Start, keyResultList);
                        }

                    }
                    else
                    {
                        // Reached when the cursor has passed every row, including rows queued
                        // again for a retry; the table is emptied, and the timer stays stopped
                        // until addTasks is called.
                        Log.Log.debug("ProgramTaskStatus_AllTaskFinished ");
                        m_index = -1;
                        m_tab.Clear();
                        notifyUI(ProgramTaskStatus.ProgramTaskStatus_AllTaskFinished, new List<KeyProgramTaskStatus>());
                    }

                }
                finally
                {
                    tabLock.ExitWriteLock();
                }
                
            }
        }

        /// <summary>
        /// Subscribers run synchronously on the calling thread, which is inside the write lock when
        /// called from the timer or reply paths.
        /// </summary>
        private void notifyUI(ProgramTaskStatus status, List<KeyProgramTaskStatus> keyResultList)
        {
            if (this.TaskStatusEventHandler != null)
            {
                Log.Log.debug("{0} keyResultList count[{1}]", status, keyResultList == null ? 0 : keyResultList.Count);
                TaskStatusEventHandler(this, status, keyResultList);
            }
        }
    }
}
