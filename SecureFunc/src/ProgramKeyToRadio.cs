/*
 * Lists every stored encryption key in a checkbox grid so the user can pick keys to program into,
 * or remove from, a connected radio, the mode being fixed by the constructor argument. init fills
 * the grid from the shared key-settings table through bindDataSource, and the checkbox, button and
 * context-menu handlers keep the bound table's chkSelect column, the row colours and the count
 * labels in step. BtnProgram_Click turns the checked rows into task rows in m_taskTab, subscribes
 * to ProgramController's status event and shows a modal wait form, which is handed startTask by
 * reflection to queue the tasks. Status events are moved onto the UI thread, where they write each
 * key's result into the grid, log it and advance the wait form until the all-finished event
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Controls;
using Global;

 namespace SecureFunc
{
    public partial class ProgramKeyToRadio : stepControl
    {

        /// <summary>
        /// True programs keys into the radio and false removes them; it picks the title, the task
        /// command, the prompts and the log call.
        /// </summary>
        private bool m_isProgram = false;

        /// <summary>
        /// Built by startProgram and then read by startTask and the status handler, so it must be
        /// filled before the wait form runs startTask.
        /// </summary>
        private DataTable m_taskTab = null;

        /// <summary>
        /// Non-null only while startProgram waits in ShowDialog, which is why the status handler
        /// checks it before each use.
        /// </summary>
        frmProgramingOrRemoving m_waitForm = null;

        public ProgramKeyToRadio(bool isProgram)
        {
            InitializeComponent();

            m_isProgram = isProgram;

            // The panel title reflects the mode, so one control serves both programming and
            // removal.
            this.PnlMain.Text = m_isProgram ? Properties.Resources.P_ProgrammingKeyToRadio : Properties.Resources.P_RemoveKeyFromRadio;
            // The designer columns bind by DataPropertyName, so auto-generation is turned off to
            // stop the DataTable from adding duplicate columns.
            dgvAllKeys.AutoGenerateColumns = false;
            dgvAllKeys.SortColumnIndexList.Add(ColKeyName.Index);
            dgvAllKeys.SortColumnIndexList.Add(colAlgorithm.Index);
            dgvAllKeys.SortColumnIndexList.Add(colKeyType.Index);
            dgvAllKeys.SortColumnIndexList.Add(colCKRID.Index);
            dgvAllKeys.SortColumnIndexList.Add(colKeyID.Index);
            // KeyID shows a formatted string, so sorting on it is redirected to the hidden
            // KeyIDValue column, which holds the same id in decimal.
            dgvAllKeys.SortColumnIndexsConvertMap.Add(colKeyID.Index, colKeyIDValue.Index);  //sort by key value,

            // CKRID and KeyID texts are compared as integers rather than as strings.
            dgvAllKeys.SortColumnIndexConvertToIntList.Add(colCKRID.Index);
            dgvAllKeys.SortColumnIndexConvertToIntList.Add(colKeyID.Index);
            
            dgvAllKeys.PrimaryKeyColumnIndex = colKeyID.Index;
            dgvAllKeys.userStype3();
        }



        /// <summary>
        /// Rebuilds the bound table, one row per stored key with its checkbox cleared, then
        /// refreshes the labels; any checks and statuses from an earlier binding are dropped.
        /// </summary>
        private void bindDataSource()
        {
            DataTable listTab = new DataTable();

            // Stored KeyType numbers map to labels here; any other value throws
            // KeyNotFoundException inside the loop.
            Dictionary<int, string> keyTypeMap = new Dictionary<int, string>();
            keyTypeMap[0] = "TEK";
            keyTypeMap[1] = "KEK";

            DataTable allEncryptionkeyTab = SecurityDataController.Instance.m_tabDataAllKeySetting;

            // These names must match the designer columns' DataPropertyName values, or those
            // columns show nothing.
            listTab.Columns.Add("Uuid");
            // Typed as bool so the checkbox column binds to real booleans and ToString later
            // yields "True" or "False".
            listTab.Columns.Add("chkSelect", typeof(bool));
            listTab.Columns.Add("KeyAlias");
            listTab.Columns.Add("Algorithm");
            listTab.Columns.Add("KeyType");
            listTab.Columns.Add("CKRID");
            listTab.Columns.Add("KeyID");
            listTab.Columns.Add("KeyValueShow");
            listTab.Columns.Add("KeyValue");
            listTab.Columns.Add("Status");
            listTab.Columns.Add("KeyIDValue");

            if (allEncryptionkeyTab.Rows.Count > 0 && allEncryptionkeyTab != null)
            {

                string strKeyID = string.Empty;
                int intKeyId;

                DataRow dr;
                foreach (DataRow drAllKey in allEncryptionkeyTab.Rows)
                {
                    // KeyID is stored as hexadecimal text and parsed with base 16, so "1A" becomes
                    // 26.
                    strKeyID = drAllKey["KeyID"].ToString();
                    intKeyId = Convert.ToInt32(strKeyID, 16);


                    dr = listTab.NewRow();
                    dr["Uuid"] = drAllKey["Uuid"].ToString();
                    dr["chkSelect"] = false;
                    dr["KeyAlias"] = drAllKey["KeyAlias"].ToString();
                    // The stored algorithm code is turned into display text through the
                    // OperationLog lookup; an unknown code throws.
                    dr["Algorithm"] = OperationLog.AlgorithmValueToString[drAllKey["Algorithm"].ToString()];
                    dr["KeyType"] = keyTypeMap[Convert.ToInt32(drAllKey["KeyType"].ToString())];
                    // The base given by ckrIDFormat is used again in startProgram and the status
                    // handler to parse this text back, so all three must agree.
                    dr["CKRID"] = Convert.ToString(Convert.ToInt32(drAllKey["CKRID"]), SecurityDataController.Instance.ckrIDFormat).ToUpper();
                    // Re-renders the parsed id in the base given by keyIDFormat; with base 16, 26
                    // shows as "1A".
                    dr["KeyID"] = Convert.ToString(intKeyId, SecurityDataController.Instance.keyIDFormat).ToUpper();
                    // The raw value stays in the hidden KeyValue column for the tasks, while
                    // KeyValueShow holds the display form.
                    dr["KeyValue"] = drAllKey["KeyValue"].ToString();
                    dr["KeyValueShow"] = EncryptionKeyList.formatKeyValueShow(drAllKey["KeyValue"].ToString());
                    // The decimal copy that the sort convert map points at.
                    dr["KeyIDValue"] = intKeyId.ToString();


                    listTab.Rows.Add(dr);

                }
            }


            this.dgvAllKeys.DataSource = listTab;
            updateText();
        }



        /// <summary>
        /// Counts ticked rows by EditedFormattedValue, so a tick still being edited is counted, and
        /// returns the count as label text.
        /// </summary>
        private string getSelectedKeysNum()
        {
            int count = 0;
            foreach (DataGridViewRow row in this.dgvAllKeys.Rows)
            {
                if ((bool)(row.Cells["chkSelect"].EditedFormattedValue))
                {
                    count++;
                }
            }
            return count.ToString();
        }


        /// <summary>
        /// Wired to btnNewKey: ticks every row through the bound table and colours every grid row
        /// blue; an empty grid only refreshes the labels.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {

            if (this.dgvAllKeys.RowCount > 0)
            {
                // Writing through the DataTable lets the bound checkbox cells refresh themselves.
                DataTable dtList = this.dgvAllKeys.DataSource as DataTable;
                foreach (DataRow dr in dtList.Rows)
                {
                    dr["chkSelect"] = true;
                }

                foreach (DataGridViewRow row in this.dgvAllKeys.Rows)
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
            }
            updateText();


        }

        /// <summary>
        /// Wired to vellabexButton1: the reverse of btnSelectAll_Click, clearing every tick and
        /// setting every row back to black.
        /// </summary>
        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {

            if (this.dgvAllKeys.RowCount > 0)
            {
                DataTable dtList = this.dgvAllKeys.DataSource as DataTable;
                foreach (DataRow dr in dtList.Rows)
                {
                    dr["chkSelect"] = false;
                }

                foreach (DataGridViewRow row in this.dgvAllKeys.Rows)
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
            }
            updateText();

        }



        /// <summary>
        /// 控件初始化事件，加载密钥信息
        /// </summary>
        public override void init()
        {
            // Each call rebinds, so earlier ticks and statuses are reset.
            bindDataSource();
        }

        /// <summary>
        /// A double-click on any data cell except the checkbox opens the key dialog for that row,
        /// modal and centred over the grid; header double-clicks are ignored.
        /// </summary>
        private void dgvAllKeys_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = (DataTable)this.dgvAllKeys.DataSource;
            if (e.RowIndex != -1 && e.ColumnIndex != this.chkSelect.Index)
            {
                DataRow dr = dt.Rows[e.RowIndex];
                int keyIndex = e.RowIndex;
                new frmAddEncryptionKey(null, true, keyIndex , dr, true) { CenterParent = dgvAllKeys }.ShowDialog();               
            }
        }

        /// <summary>
        /// 开始编程或者删除
        /// </summary>
        public void BtnProgram_Click()
        {
            startProgram(m_isProgram);
        }

        /// <summary>
        /// Checks KVL support, builds one task per ticked row, clears old statuses, then blocks in
        /// the wait dialog until the run ends or is cancelled.
        /// </summary>
        private void startProgram(bool isProgram)
        {

            string strInfo = string.Empty;

            // When KVL is unsupported the returned reason is shown and nothing is queued or
            // subscribed.
            if (!KVLAPIController.Instance().isSupportKVL(ref strInfo))
            {
                VELLABEXMessageBox.PromptInfo(strInfo);
                return;
            }

            // Each run starts from the table returned by getTaskClone.
            m_taskTab = ProgramController.Instance.getTaskClone();

            DataTable selectedkeyTab = this.dgvAllKeys.DataSource as DataTable;

            if (selectedkeyTab != null && selectedkeyTab.Rows.Count > 0)
            {
                foreach (DataRow dr in selectedkeyTab.Rows)
                {
                    // chkSelect holds a bool, and its "True" or "False" text is what
                    // Convert.ToBoolean parses.
                    if (!Convert.ToBoolean(dr["chkSelect"].ToString()))
                    {
                        continue;
                    }

                    //生成要编程的Task
                    DataRow drTask = m_taskTab.NewRow();
                    // The row is added before its fields are set; the later writes still land in
                    // the table.
                    m_taskTab.Rows.Add(drTask);
                    drTask["Guid"] = dr["Uuid"];
                    drTask["Command"] = isProgram ? "program" : "remove";
                    drTask["KeyAlias"] = dr["KeyAlias"];
                    drTask["Algorithm"] = dr["Algorithm"];
                    drTask["KeyType"] = dr["KeyType"];
                    // The display strings are parsed back with the same bases used in
                    // bindDataSource, so with base 16 "1A" goes back to 26.
                    drTask["CKRID"] = Convert.ToInt32(dr["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat);
                    drTask["KeyID"] = Convert.ToInt32(dr["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat);
                    drTask["KeyValue"] = dr["KeyValue"];
                    drTask["Status"] = "";
                }
            }

            // With no ticked rows the user is prompted and the method returns before any event
            // subscription or dialog.
            if (m_taskTab.Rows.Count == 0)
            {
                strInfo = isProgram ? Properties.Resources.P_PleaseSelectProgramKey : Properties.Resources.P_PleaseSelectRemoveKey;
                VELLABEXMessageBox.PromptInfo(strInfo);
                return;
            }

            // Every row's status is cleared, not just the ticked ones, so the grid shows only this
            // run's results.
            if (selectedkeyTab != null && selectedkeyTab.Rows.Count > 0)
            {
                foreach (DataRow dr in selectedkeyTab.Rows)
                {
                    dr["status"] = "";
                }
            }

            //开启密钥编程线程
            ProgramController.Instance.TaskStatusEventHandler += Instance_TaskStatusEventHandler;


            // The status handler is already subscribed at this point, so events raised once tasks
            // start reach the grid.
            m_waitForm = new frmProgramingOrRemoving();
            m_waitForm.updateTitle(isProgram ? Properties.Resources.P_Programming : Properties.Resources.P_Removing);
            string reminder = string.Empty;
            if (isProgram)
            {
                // The prompt includes the number of queued tasks.
                reminder =  string.Format(Properties.Resources.P_ProgrammingKey, m_taskTab.Rows.Count);
            }
            else
            {
                reminder = string.Format(Properties.Resources.P_RemovingKey, m_taskTab.Rows.Count);
            }

            m_waitForm.updateReminder(reminder);
            // The bar's maximum is the task count, and the handler advances it once for each
            // finished key.
            m_waitForm.setProgressBar(true, m_taskTab.Rows.Count);
            m_waitForm.updateBtn(false, true);

            // GetMethod(string) only finds public methods, so renaming startTask or making it
            // non-public makes this return null.
            MethodInfo method = this.GetType().GetMethod("startTask");
            // The wait form receives startTask, no arguments and this control as the target.
            m_waitForm.setMethod(method ,null, this); //开始任务
            m_waitForm.StartPosition = FormStartPosition.CenterParent;

            // ShowDialog blocks for the whole run; any result other than OK cancels all of the
            // controller's tasks.
            if (m_waitForm.ShowDialog() != DialogResult.OK) //取消了编程动作
            {
                 ProgramController.Instance.cancelAllTask();    
            }

            // Unsubscribing here stops later runs from stacking handlers, and clearing m_waitForm
            // makes late events skip the disposed form.
            ProgramController.Instance.TaskStatusEventHandler -= Instance_TaskStatusEventHandler;
            m_waitForm.Dispose();
            m_waitForm = null;
        }

        /// <summary>
        /// Events may be raised off the UI thread, so they are reposted with BeginInvoke, which
        /// also keeps the sender from waiting on the UI.
        /// </summary>
        void Instance_TaskStatusEventHandler(object sender, ProgramTaskStatus status, List<KeyProgramTaskStatus> keyResultList)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(delegate {Instance_TaskStatusEventHandler(sender, status, keyResultList); });
                this.BeginInvoke(method);
            }
            else
            {
                // The all-finished event only updates the wait form; the per-key rows were already
                // handled by earlier events.
                if (status == ProgramTaskStatus.ProgramTaskStatus_AllTaskFinished)
                {
                    if (m_waitForm != null)
                    {
                        string finishedString = string.Empty;
                        if (m_isProgram)
                        {
                            finishedString = Properties.Resources.P_ProgrammingKeyFinish;
                        }
                        else
                        {
                            finishedString = Properties.Resources.P_RemovingKeyFinish;
                        }

                        m_waitForm.updateReminder(finishedString);
                        m_waitForm.setProgressBar(false, m_taskTab.Rows.Count);
                        // Swaps the button flags set at the start of the run, which were (false,
                        // true).
                        m_waitForm.updateBtn(true, false);
                    }
                }
                else
                {
                    foreach (KeyProgramTaskStatus result in keyResultList)
                    {
                        DataTable sourceTab = this.dgvAllKeys.DataSource as DataTable;
                        // Results are matched to grid rows by Uuid, which was copied into each
                        // task's Guid; a result whose Uuid has no row is ignored.
                        DataRow[] drs = sourceTab.Select(string.Format("Uuid = '{0}'", result.keyGuid));
                        if (drs != null && drs.Length > 0)
                        {
                            // A Start result only labels the row; any other result counts as
                            // finished, so it advances the progress bar, sets the status text and
                            // writes a log entry.
                            if (result.programResult == ProgramTaskStatus.ProgramTaskStatus_Start)
                            {
                                drs[0]["status"] = m_isProgram ? Properties.Resources.P_Programming : Properties.Resources.P_Removing;
                            }
                            else
                            {
                                if (m_waitForm != null)
                                {
                                    m_waitForm.updateProgressBar();
                                }
                                string programResult = Properties.Resources.P_Success;

                                // Success keeps the success text, FullMemory gets its own text,
                                // and every other result reads as a failure.
                                if (result.programResult != ProgramTaskStatus.ProgramTaskStatus_Success)
                                {
                                    programResult = Properties.Resources.P_Fail;

                                    if (result.programResult == ProgramTaskStatus.ProgramTaskStatus_FullMemory)
                                    {
                                        programResult = Properties.Resources.P_FullMemory;
                                    }
                                }
                                drs[0]["status"] = programResult;

                                //Log
                                string keyName = drs[0]["KeyAlias"].ToString();
                                string strAlgorithm = drs[0]["Algorithm"].ToString();
                                string strKeyType = drs[0]["KeyType"].ToString();
                                // The log takes the ids in decimal, so the display text is parsed
                                // back; with base 16, "1A" is logged as "26".
                                string strCkrID = Convert.ToInt32(drs[0]["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat).ToString();
                                string strKeyID = Convert.ToInt32(drs[0]["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat).ToString();
                                // The connected device's msn is recorded with each entry.
                                string strMSN = FenleRoController.Instance().DeviceInfo.msn;
                                if (m_isProgram)
                                {
                                    OperationLog.writeLogByProgramKey(keyName, strAlgorithm, strKeyType, strCkrID, strKeyID, strMSN);
                                }
                                else
                                {
                                    OperationLog.writeLogByRemoveKey(keyName, strAlgorithm, strKeyType, strCkrID, strKeyID, strMSN);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 开始编程密钥到对讲机或者是从对讲机删除密钥
        /// </summary>
        public void startTask()
        {
            // When called off the UI thread, the method reposts itself and returns at once, so the
            // tasks are always added from the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(delegate 
                {
                    startTask();
                });

                this.BeginInvoke(method);
            }
            else
            {
                ProgramController.Instance.addTasks(m_taskTab);     //开始编程或者删除
            }                      
        }


        /// <summary>
        /// Clicking a column's cell, or its header since the row index is not checked, raises the
        /// help key for that column; the checkbox and hidden columns have none.
        /// </summary>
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

        private void dgvAllKeys_Sorted(object sender, EventArgs e)
        {
            // Ticked rows are painted blue again after sorting; unticked rows are left as they
            // are.
            rePaintSelectedKeys();
        }

        private void rePaintSelectedKeys()
        {
            if (dgvAllKeys != null && dgvAllKeys.Rows.Count > 0)
            {
                string Status = string.Empty;
                foreach (DataGridViewRow row in dgvAllKeys.Rows)
                {
                    // Reads the committed Value, not the edited value, and compares it in lower
                    // case with "true".
                    Status = row.Cells["chkSelect"].Value.ToString().ToLower();
                    if (Status == "true")
                        row.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }

        //限制是否选中那一行
        private void dgvAllKeys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The row colour changes only for the checkbox column, but the selected count is
            // refreshed on every value change.
            if (e.ColumnIndex == chkSelect.Index && e.RowIndex >= 0)
            {
                if ((bool)(dgvAllKeys.Rows[e.RowIndex].Cells["chkSelect"].EditedFormattedValue))
                {
                    dgvAllKeys.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    dgvAllKeys.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
            }

            this.labSelectedNum.Text = getSelectedKeysNum();
        }

        private void dgvAllKeys_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit would otherwise stay uncommitted until the cell loses focus;
            // committing at once raises CellValueChanged, so colour and count update right after
            // the click.
            if (this.dgvAllKeys.CurrentCell.ColumnIndex == chkSelect.Index && this.dgvAllKeys.CurrentCell.RowIndex >=0)
            {
                this.dgvAllKeys.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void updateText()
        {
            // Users cannot add rows, so RowCount equals the number of keys bound.
            this.labAllKeysNum.Text = dgvAllKeys.RowCount.ToString();
            this.labSelectedNum.Text = getSelectedKeysNum();
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSelect(true);
        }

        private void unselectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSelect(false);
        }

        /// <summary>
        /// Ticks or clears only the highlighted rows; MultiSelect is off in the designer, so that
        /// means at most one row.
        /// </summary>
        private void setSelect(bool select)
        {
            if (this.dgvAllKeys.RowCount == 0)
                return;
            if (dgvAllKeys.SelectedRows.Count > 0)
            {
                DataTable dtList = this.dgvAllKeys.DataSource as DataTable;

                foreach (DataGridViewRow row in dgvAllKeys.SelectedRows)
                {
                    // The tick is written through the bound table at the row's grid index.
                    dtList.Rows[row.Index]["chkSelect"] = select;
                    row.DefaultCellStyle.ForeColor = select ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                }
                updateText();
            }
        }

        private void dgvAllKeys_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right-click does not select a row in DataGridView, so the menu opens only
                    // on a row that was already selected with a left-click.
                    if (!dgvAllKeys.Rows[e.RowIndex].Selected)
                        return;
                    // Show(control, point) needs a point relative to the grid, so the screen
                    // cursor position is converted first.
                    Point p = this.dgvAllKeys.PointToClient(Cursor.Position);
                    this.contextMenuStrip1.Show(this.dgvAllKeys, p);
                }
            }

        }

    }
}
