/*
 * Lists every stored key in a grid and sends the selected one to a connected device, tracking one
 * request at a time. init rebuilds the grid from the shared key table. The send button hands the
 * selected row to StartSendDataCall, which builds a TKeyStruct, subscribes to ProgramController's
 * result event and starts a 15-second one-shot timer. Whichever of SendDataCallResultEventHandler
 * or timer_Elapsed runs first on the UI thread writes the row's Status, logs the send and resets
 * m_reqId to -1 so the next send can start. m_sendingRow and m_reqId are the state these handlers
 * share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Controls;
using Global;
using System.Linq;
using Log;

namespace SecureFunc
{
    public partial class OTAUpdataKeyControl : stepControl
    {
        private System.Data.DataTable m_taskTab = null;
        public System.Timers.Timer m_timer = null;
        /// <summary>
        /// Holds the last key structure handed to sendDataCall.
        /// </summary>
        public TKeyStruct m_TKeyStruct = new TKeyStruct();
        /// <summary>
        /// Id of the request in flight; -1 means idle, and StartSendDataCall refuses to start while
        /// it is positive.
        /// </summary>
        public int m_reqId = -1;
        /// <summary>
        /// Row of the bound table whose Status the result and timeout handlers update.
        /// </summary>
        public DataRow m_sendingRow = null;
        public OTAUpdataKeyControl()
            : base()
        {
            InitializeComponent();
            // Turned off so only the designer's columns appear, each filled through its
            // DataPropertyName from the table built in bindDataSource.
            this.dgvAllKeys.AutoGenerateColumns = false;
            this.dgvAllKeys.SortColumnIndexList.Add(this.ColKeyName.Index);
            this.dgvAllKeys.SortColumnIndexList.Add(this.colAlgorithm.Index);
            this.dgvAllKeys.SortColumnIndexList.Add(this.colKeyType.Index);
            this.dgvAllKeys.SortColumnIndexList.Add(this.colCKRID.Index);
            this.dgvAllKeys.SortColumnIndexList.Add(this.colKeyID.Index);

            // Registers KeyIDValue, the decimal key id, against the displayed KeyID column in the
            // grid's sort convert map.
            this.dgvAllKeys.SortColumnIndexsConvertMap.Add(this.colKeyID.Index, this.colKeyIDValue.Index);

            // CKRID and KeyID are marked for integer conversion when sorting, so for example "A"
            // and "10" are not compared as text.
            this.dgvAllKeys.SortColumnIndexConvertToIntList.Add(this.colCKRID.Index);
            this.dgvAllKeys.SortColumnIndexConvertToIntList.Add(this.colKeyID.Index);

            this.dgvAllKeys.PrimaryKeyColumnIndex = this.colKeyID.Index;

            this.dgvAllKeys.userStype3();
        }

        /// <summary>
         /// 数据绑定
         /// </summary>
        private void bindDataSource()
        {
            // A new table is built on each call, so every Status cell starts empty after init.
            KVLAPIController controller = KVLAPIController.Instance();
            DataTable tabShow = new System.Data.DataTable();
            Dictionary<int, string> dictKeyType = new Dictionary<int, string>();
            // Only key types 0 and 1 are mapped; any other stored value makes the Dictionary
            // lookup throw KeyNotFoundException.
            dictKeyType[0] = "TEK";
            dictKeyType[1] = "KEK";
            DataTable dtKeys = SecurityDataController.Instance.m_tabDataAllKeySetting;

            tabShow.Columns.Add("Uuid");
            tabShow.Columns.Add("chkSelect", typeof(bool));
            tabShow.Columns.Add("KeyAlias");
            tabShow.Columns.Add("Algorithm");
            tabShow.Columns.Add("KeyType");
            tabShow.Columns.Add("CKRID");
            tabShow.Columns.Add("KeyID");
            tabShow.Columns.Add("KeyValueShow");
            tabShow.Columns.Add("KeyValue");
            tabShow.Columns.Add("Status");
            tabShow.Columns.Add("KeyIDValue");
            tabShow.Columns.Add("num");
            if (dtKeys.Rows.Count > 0 && dtKeys != null)
            {
                int num = 1;
                foreach (DataRow r in dtKeys.Rows)
                {
                    string keyID = r["KeyID"].ToString();
                    // The stored KeyID is parsed as hexadecimal, e.g. "1F" becomes 31, then shown
                    // in keyIDFormat's base and kept in decimal as KeyIDValue.
                    int keyIDValue = Convert.ToInt32(keyID, 16);
                    DataRow newRow = tabShow.NewRow();
                    newRow["Uuid"] = r["Uuid"].ToString();
                    newRow["chkSelect"] = false;
                    newRow["KeyAlias"] = r["KeyAlias"].ToString();
                    newRow["Algorithm"] = OperationLog.AlgorithmValueToString[r["Algorithm"].ToString()];
                    newRow["KeyType"] = dictKeyType[Convert.ToInt32(r["KeyType"].ToString())];
                    // ckrIDFormat serves as the number base here and again when the value is
                    // parsed back in StartSendDataCall and updatelog, so the text round-trips;
                    // with base 16, CKRID 10 is shown as "A".
                    newRow["CKRID"] = Convert.ToString(Convert.ToInt32(r["CKRID"]), SecurityDataController.Instance.ckrIDFormat).ToUpper();
                    newRow["KeyID"] = Convert.ToString(keyIDValue, SecurityDataController.Instance.keyIDFormat).ToUpper();
                    newRow["KeyValue"] = r["KeyValue"].ToString();
                    newRow["KeyValueShow"] = EncryptionKeyList.formatKeyValueShow(r["KeyValue"].ToString());
                    newRow["KeyIDValue"] = keyIDValue.ToString();
                    // One-based position of the row in the source table.
                    newRow["num"] = num;
                    num = num + 1;
                    tabShow.Rows.Add(newRow);
                }
            }

           
            
            this.dgvAllKeys.DataSource = tabShow;
            this.updateText();
        }

        public override void init()
        {
            this.bindDataSource();
        }

        private void dgvAllKeys_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColKeyName.Index)
            {
                base.helpKeyEvent("lblKeyAlias");
            }
            else if (e.ColumnIndex == colAlgorithm.Index)
            {
                base.helpKeyEvent("lblAlgorithm");
            }
            else if (e.ColumnIndex == colKeyType.Index)
            {
                base.helpKeyEvent("lblType");
            }
            else if (e.ColumnIndex == colCKRID.Index)
            {
                base.helpKeyEvent("lblCKRID");
            }
            else if (e.ColumnIndex == colKeyID.Index)
            {
                base.helpKeyEvent("lblKeyID");
            }
            else if (e.ColumnIndex == colKeyValueShow.Index)
            {
                base.helpKeyEvent("lblKeyValue");
            }
            else if (e.ColumnIndex == colStatus.Index)
            {
                base.helpKeyEvent("lblStatus");
            }
        }

        private void updateText()
        {
            // AllowUserToAddRows is false, so RowCount is the number of keys with no blank
            // new-row.
            lbKeyNum.Text = dgvAllKeys.RowCount.ToString();
        }

        private void dgvAllKeys_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }


        /// <summary>
        /// Sends only the first selected row; MultiSelect is false in the designer, so there is at
        /// most one.
        /// </summary>
        private void btnSendKey_Click(object sender, EventArgs e)
        {
            if (dgvAllKeys.SelectedRows == null || dgvAllKeys.SelectedRows.Count <= 0) return;
            // Takes the DataTable row at the same index as the selected grid row.
            DataRow r = (this.dgvAllKeys.DataSource as DataTable).Rows[this.dgvAllKeys.SelectedRows[0].Index];
            this.StartSendDataCall(r);
        }


        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler re-posts
            // itself to the UI thread before touching the grid.
            if (InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    timer_Elapsed(sender, e);
                };
                BeginInvoke(method);
            }
            else
            {
                // Timeout path: frees the request slot, marks the row failed and logs the attempt.
                this.m_timer.Stop();
                this.m_reqId = -1;
                if (this.m_sendingRow != null)
                {
                    this.m_sendingRow["Status"] = Properties.Resources.P_Fail;
                    (this.dgvAllKeys.DataSource as DataTable).AcceptChanges();
                    this.updatelog(this.m_sendingRow);
                }
            }
        }

        private void StartSendDataCall(DataRow r)
        {
            // Blocks a second send while a request id is outstanding.
            if (this.m_reqId > 0) return;
            if (Global.KVLAPIController.Instance().isAutoGetData())
            {
                MessageBox.Show(Properties.Resources.P_Loading);
                return;
            }
            m_sendingRow = r;
            // Bound rows carry "TEK" or "KEK" text from bindDataSource; "0" is also accepted for
            // TEK, and anything else picks the KEK keyset.
            byte keyset = r["KeyType"].ToString() == "TEK" || r["KeyType"].ToString() == "0" ? KVLAPIController.TEKKeysetID : KVLAPIController.KEKKeysetID;
            ushort ckrid = (ushort)Convert.ToInt32(r["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat);

            TKeyStruct tkey = new TKeyStruct(keyset, ckrid);
            tkey.KeyName = r["KeyAlias"].ToString();
            tkey.AlgorithmID = KVLAPI.StringToAlgorithmIDType(r["Algorithm"].ToString());
            // KeyID text is parsed in keyIDFormat's base, undoing the formatting in
            // bindDataSource.
            tkey.KeyID = (ushort)Convert.ToInt32(r["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat);
            // Returns a zero-padded buffer sized by algorithm, whose full length is copied into
            // tkey.Key on the next line.
            byte[] keyvalue = convertKeyValue(tkey.AlgorithmID, r["KeyValue"].ToString());

            Array.Copy(keyvalue, tkey.Key, keyvalue.Length);

            // 更新Table
            r["Status"] = Properties.Resources.P_PleaseWait;

            this.m_TKeyStruct = tkey;
            // Removing before adding keeps exactly one subscription, so repeated sends do not run
            // the handler several times per result.
            ProgramController.Instance.SendDataCallResultEventHandler -= this.SendDataCallResultEventHandler;
            ProgramController.Instance.SendDataCallResultEventHandler += this.SendDataCallResultEventHandler;

            this.m_reqId = ProgramController.Instance.sendDataCall(tkey);
            // A no-connection code comes back instead of a request id; the row is marked failed
            // and no timer is started.
            if (m_reqId == (int)Global.FenleRo.UniErrorCode.UniErr_NoConnection)
            {
                r["Status"] = Properties.Resources.P_Fail;
                MessageBox.Show(Properties.Resources.P_NoDeviceConnected);
                return;
            }

            if (this.m_timer == null)
            {
                // 15000 ms timeout; AutoReset false makes it fire once per Start, and the same
                // timer is reused for later sends.
                this.m_timer = new System.Timers.Timer(15000);
                this.m_timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
                this.m_timer.AutoReset = false;
                this.m_timer.Enabled = true;
            }
            this.m_timer.Start();

        }

        private void updatelog(DataRow r)
        {
            if (r == null) return;
            string keyName = r["KeyAlias"].ToString();
            string algorithm = r["Algorithm"].ToString();
            string keyType = r["KeyType"].ToString();
            // Display strings are parsed back with the grid's bases so the log receives decimal
            // numbers, e.g. CKRID "A" in base 16 logs as "10".
            string ckrid = Convert.ToInt32(r["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat).ToString();
            string keyID = Convert.ToInt32(r["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat).ToString();
            string machineSn = FenleRoController.Instance().DeviceInfo.msn;
            OperationLog.writeLogBySendKey(keyName, algorithm, keyType, ckrid, keyID, machineSn);
        }

        /// <summary>
        /// Device replies may arrive off the UI thread, so the handler marshals itself with
        /// BeginInvoke like timer_Elapsed.
        /// </summary>
        private void SendDataCallResultEventHandler(object sender, FenleRoController.RequestResultEventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    SendDataCallResultEventHandler(sender, e);
                };
                BeginInvoke(method);
            }
            else
            {
                // UniErr_OK marks the row succeeded; every other code marks it failed.
                if (e.errorCode == Global.FenleRo.UniErrorCode.UniErr_OK)
                {
                    if (this.m_sendingRow != null) this.m_sendingRow["Status"] = Properties.Resources.P_Success;
                }
                else
                {
                    if (this.m_sendingRow != null) this.m_sendingRow["Status"] = Properties.Resources.P_Fail;
                }
                updatelog(this.m_sendingRow);
                (this.dgvAllKeys.DataSource as DataTable).AcceptChanges();
                // Stops the pending timeout and frees the request slot so another key can be sent.
                this.m_timer.Stop();
                this.m_reqId = -1;
            }
        }

        /// <summary>
        /// 数据格式转换
        /// </summary>
        /// <param name="type"></param>
        /// <param name="hexValue"></param>
        /// <returns></returns>
        private byte[] convertKeyValue(AlgorithmIDType type, string hexValue)
        {
            // Key length in bytes by algorithm: AES-128 16, DES 8, URC4 5, and 32 for every other
            // algorithm.
            int len = 32;
            if (type == AlgorithmIDType.AlgorithmIDType_AES128)
                len = 16;
            else if (type == AlgorithmIDType.AlgorithmIDType_DES)
                len = 8;
            else if (type == AlgorithmIDType.AlgorithmIDType_URC4)
                len = 5;
            else
                len = 32;

            // Unused trailing bytes stay zero, so short or empty input yields a zero-padded key.
            byte[] retBytes = new byte[len];
            if (!string.IsNullOrEmpty(hexValue))
            {
                // Reads two hex digits per byte and stops after len bytes, ignoring extra
                // characters; for AES-128 "0A1" yields 0x0A, 0x10 and fourteen zero bytes.
                for (int i = 0; i < hexValue.Length && i < retBytes.Length * 2; i += 2)
                {
                    // A character that is not a hex digit makes Convert.ToInt32 throw
                    // FormatException.
                    int v1 = Convert.ToInt32(hexValue.Substring(i, 1), 16);
                    int v2 = 0;
                    // A trailing odd digit is taken as the high nibble with a zero low nibble.
                    if (i + 1 < hexValue.Length)
                    {
                        v2 = Convert.ToInt32(hexValue.Substring(i + 1, 1), 16);
                    }
                    retBytes[i / 2] = (byte)(v1 * 16 + v2);
                }
            }

            return retBytes;
        }
    }

    public enum ProgramTaskStatus : int
    {
        ProgramTaskStatus_None = -1,
        ProgramTaskStatus_Start = 0,
        ProgramTaskStatus_Success = 1,
        ProgramTaskStatus_Fail = 2,
        ProgramTaskStatus_AllTaskFinished = 3,
        ProgramTaskStatus_FullMemory = 4,
    }
}
