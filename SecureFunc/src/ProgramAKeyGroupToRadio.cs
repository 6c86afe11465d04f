/*
 * Lets the operator check key groups in a grid, then writes or erases all of their keys on the
 * connected radio, depending on a mode fixed at construction. init fills the grid from the group
 * and group-to-key tables and clears the results of any earlier run. BtnProgram_Click turns the
 * checked groups into one task row per distinct key, plus a key-to-group map and a per-group
 * result map. It then subscribes to the controller's status event and opens a wait form, which
 * calls startTask to queue the tasks. Status events relabel each affected group; once all of a
 * group's keys have a final result, they mark it Success or Fail and write a log entry. The
 * remaining handlers keep check marks, row colors and the selected count in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Controls;
using DatabaseAdapter;
using Global;
using SecureFunc.Properties;

namespace SecureFunc
{
    /// <summary>
    /// Screen that writes (isProgram true) or erases (false) every key of the checked key groups on
    /// the connected radio. It tracks each key's result per group and shows one status per group.
    /// </summary>
    public class ProgramAKeyGroupToRadio : stepControl
    {
        /// <summary>
        /// Mode flag set once in the constructor. It picks the task command, the titles, the
        /// progress texts and which log call is made when a group is decided.
        /// </summary>
        bool m_isProgram = false;
        /// <summary>
        /// Task rows for the current run, one per distinct key. startTask queues this table, and
        /// its row count sizes the progress bar.
        /// </summary>
        DataTable m_taskTab = null;
        /// <summary>
        /// Wait form of the run in progress. It is null outside a run, which is why the status
        /// handler checks it before each use.
        /// </summary>
        private frmProgramingOrRemoving m_waitForm = null;
        //key=keyID, key=groupID  用于key-->group的反查
        Dictionary<string, Dictionary<string, string>> m_keyAndGroupDic = new Dictionary<string, Dictionary<string, string>>();
        //key=groupID, key=keyID 用于记录结果
        Dictionary<string, Dictionary<string, ProgramTaskStatus>> m_groupProgramDetailDic = 
            new Dictionary<string, Dictionary<string, ProgramTaskStatus>>();

        /// <summary>
        /// isProgram true builds the write screen; false builds the erase screen.
        /// </summary>
        public ProgramAKeyGroupToRadio(bool isProgram)
        {
            // The controls must exist before the title and grid settings below touch them.
            InitializeComponent();
            m_isProgram = isProgram;

            // The title depends on the mode given at construction, which cannot change later.
            titlePanel1.Text = m_isProgram ? Resources.P_ProgramAKeyGroupToRadio : Resources.P_RemoveAKeyGroupFromRadio;

            // Group name is both the sort column and the row identity for the grid.
            dgvGroupList.SortColumnIndexList.Add(colGroupName.Index);
            dgvGroupList.PrimaryKeyColumnIndex = colGroupName.Index;
            dgvGroupList.userStype3();
        }

        //显示密钥组信息
        private void bindDataSource()
        {
            // A new table is built on each call, so check marks and Status labels from a previous
            // load do not survive a reload.
            DataTable tab = new DataTable();
            DataTable keyGroupInfo = SecurityDataController.Instance.m_tabDataGroupSetting;

            // These names must match the DataPropertyName values set in InitializeComponent, or
            // the bound grid columns stay empty.
            tab.Columns.Add("Uuid");
            tab.Columns.Add("GroupSelect", typeof(bool));
            tab.Columns.Add("GroupName");
            tab.Columns.Add("GroupKeys");
            tab.Columns.Add("Status");

            // With no groups, an empty bound table is still set, so the count shows 0.
            if (keyGroupInfo.Rows.Count > 0)
            {
                foreach (DataRow groupRow in keyGroupInfo.Rows)
                {
                    // The key count comes from the group-to-key table filtered by the group's
                    // Uuid. It includes members that have no row in the all-key table, so it can
                    // exceed the number of tasks a run creates for that group.
                    DataRow[] keyRows = SecurityDataController.Instance.m_tabDataGroupAndKey
                        .Select(String.Format("GroupUuid='{0}'", groupRow["Uuid"].ToString()));
                    int keyCount = keyRows.Count();

                    DataRow row = tab.NewRow();
                    row["Uuid"] = groupRow["Uuid"].ToString();
                    // Every group starts unchecked on each load.
                    row["GroupSelect"] = false;
                    row["GroupName"] = groupRow["GroupName"];
                    // For example, a group with 3 member rows shows the KeyGroupList_NumOfKeys
                    // text formatted with 3.
                    row["GroupKeys"] = String.Format(Resources.KeyGroupList_NumOfKeys, keyCount);

                    tab.Rows.Add(row);
                }
            }

            // lbKeyNum shows the number of grid rows, which is the number of groups, not keys.
            dgvGroupList.DataSource = tab;
            lbKeyNum.Text = dgvGroupList.RowCount.ToString();
        }

        //全选
        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            // With no rows, only the selected count is refreshed.
            if (dgvGroupList.RowCount > 0)
            {
                // The check is written to the bound table because that is what BtnProgram_Click
                // later selects on.
                DataTable dt = dgvGroupList.DataSource as DataTable;
                foreach (DataRow row in dt.Rows)
                {
                    // The check value is written to the bound table and the color to the grid
                    // rows, since the style is not part of the data.
                    row["GroupSelect"] = true;
                }

                foreach (DataGridViewRow row in dgvGroupList.Rows)
                {
                    row.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
            // The count is read back from the grid after the writes. For example, 4 groups all
            // checked gives "4".
            LabSelectedNum.Text = getSelectedGroupsNum();
        }

        //全不选
        private void BtnUnselectAll_Click(object sender, EventArgs e)
        {
            if (dgvGroupList.RowCount > 0)
            {
                DataTable dt = dgvGroupList.DataSource as DataTable;
                foreach (DataRow row in dt.Rows)
                {
                    row["GroupSelect"] = false;
                }

                foreach (DataGridViewRow row in dgvGroupList.Rows)
                {
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
            LabSelectedNum.Text = getSelectedGroupsNum();
        }

        //计算选中个数
        private string getSelectedGroupsNum()
        {
            int num = 0;

            foreach (DataGridViewRow row in dgvGroupList.Rows)
            {
                // EditedFormattedValue includes a checkbox click that has not been committed yet.
                // A click is therefore counted at once, not only after the cell is left.
                if ((bool)(row.Cells["colGroupSelect"].EditedFormattedValue))
                {
                    num++;
                }
            }
            // Returned as text because every caller assigns it straight to LabSelectedNum.
            return num.ToString();
        }

        //密钥组双击
        private void dgvGroupList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks (row -1) are ignored.
            if (e.RowIndex < 0)
                return;

            // Double-clicking the checkbox column toggles the check and does not open the key
            // view.
            if (e.ColumnIndex == colGroupSelect.Index)
                return;

            // Name and Uuid are read from the clicked grid row itself, so the lookup follows the
            // row the operator sees even after a sort.
            string groupName = dgvGroupList.Rows[e.RowIndex].Cells["colGroupName"].Value.ToString();
            string guid = dgvGroupList.Rows[e.RowIndex].Cells["colGroupID"].Value.ToString();
            Dictionary<string, ProgramTaskStatus> keyResults = new Dictionary<string, ProgramTaskStatus>();

            // Before any run, the key view gets an empty result map.
            if (m_groupProgramDetailDic.Keys.Contains(guid))
            {
                keyResults = m_groupProgramDetailDic[guid];
            }
            // The view is told whether the group is checked, along with the mode and any results
            // so far.
            bool isSelected = (bool)(dgvGroupList.Rows[e.RowIndex].Cells["colGroupSelect"].Value);

            // The map passed is the one held for this group in m_groupProgramDetailDic by the last
            // run that queued tasks.
            AddKeysInGroup frm = new AddKeysInGroup(this, groupName, guid, isSelected, m_isProgram, keyResults);
            frm.CenterParent = this;
            // Modal, so this screen waits until the key view is closed.
            frm.ShowDialog(); 
        }

        /// <summary>
        /// Rebuilds the grid from the current tables, then forgets any earlier run.
        /// </summary>
        public override void init()
        {
            bindDataSource();

            // Results from an earlier run are dropped when the screen is re-entered, along with
            // the rebuilt group list.
            m_keyAndGroupDic.Clear();
            m_groupProgramDetailDic.Clear();
        }

        internal void BtnProgram_Click()
        {
            // s serves as the message for the support check and later for the empty-selection
            // prompt.
            string s = string.Empty;
            // The radio must support this function before anything is built. s receives the
            // message to show when it does not.
            if (!KVLAPIController.Instance().isSupportKVL(ref s))
            {
                VELLABEXMessageBox.PromptInfo(s);
                return;
            }

            //将key处理成key-->group的格式，并传入进度
            #region construct m_keyAndGroupDic

            m_taskTab = ProgramController.Instance.getTaskClone();
            // The task table is replaced on every press, even one that ends at the empty-selection
            // prompt below.
            DataTable dt = (DataTable)dgvGroupList.DataSource;
            // A tick on the grid's current row may still be an open cell and row edit, which Select
            // does not see.
            dgvGroupList.EndEdit();
            dgvGroupList.BindingContext[dt].EndCurrentEdit();
            // Select returns the checked groups in table order, whatever the grid's sort.
            DataRow[] groupSelectedRows = dt.Select("GroupSelect = true");

            //key1：keyGuid, key2: groupGuid, value: resultStatus
            Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>();

            //key1: groupGuid, key2: keyGuid,   value: resultStatus
            Dictionary<string, Dictionary<string, ProgramTaskStatus>> resultDic = new Dictionary<string, Dictionary<string, ProgramTaskStatus>>();

            if (groupSelectedRows.Count() > 0 && groupSelectedRows != null)
            {
                foreach (DataRow groupRow in groupSelectedRows)
                {
                    // Each checked group gets a result slot even if it has no known keys. Such a
                    // group never receives a result, so its label stays blank, but it is still
                    // counted in the progress text.
                    string groupGuid = groupRow["Uuid"].ToString();
                    if (!resultDic.ContainsKey(groupGuid))
                    {
                        resultDic.Add(groupGuid, new Dictionary<string, ProgramTaskStatus>());
                    }
                    DataRow[] keys = SecurityDataController.Instance.m_tabDataGroupAndKey
                        .Select(String.Format("GroupUuid='{0}'", groupGuid));

                    foreach (DataRow keyRow in keys)
                    {
                        // The same key Uuid is used for the task row, the key-to-group map and the
                        // result slot. Results are matched on it later.
                        string keyGuid = keyRow["KeyUuid"].ToString();

                        DataRow[] keyRows = SecurityDataController.Instance.m_tabDataAllKeySetting
                            .Select(String.Format("Uuid='{0}'", keyGuid));

                        // A group member with no row in the all-key table is skipped. It gets no
                        // task and no result slot, so it cannot hold the group in None.
                        if (keyRows.Length <= 0)
                        {
                            continue;
                        }

                        // Every counted key starts as None. The group's status stays open until
                        // each of these slots is overwritten by a result.
                        resultDic[groupGuid].Add(keyGuid, ProgramTaskStatus.ProgramTaskStatus_None);

                        if (!dic.Keys.Contains(keyGuid))
                        {
                            //构造新的key-->group
                            Dictionary<string, string> keyGroups = new Dictionary<string, string>();
                            // The "0" value is only a placeholder. Only the group IDs under each
                            // key are read.
                            keyGroups.Add(groupGuid, "0");
                            dic.Add(keyGuid, keyGroups);
                        }
                        else
                        {
                            //已经存在key-->group，加入新group
                            dic[keyGuid].Add(groupGuid, "0");
                            // A key shared by several groups gets only one task row. Later groups
                            // are just added to its key-to-group map, so one radio result updates
                            // every group that holds the key.
                            continue;
                        }

                        // change TaskTable
                        // 注意，因为dic已经有了key-->group(因为group里装了key信息），所以只需要对key
                        // 进行循环
                        DataRow taskRow = m_taskTab.NewRow();
                        m_taskTab.Rows.Add(taskRow);
                        // The status handler matches each result's keyGuid against the key Uuids
                        // used here. Results for any other keyGuid are ignored.
                        taskRow["Guid"] = keyRows[0]["Uuid"];
                        // The command text is the only part of the task that differs between the
                        // write and erase modes.
                        taskRow["Command"] = m_isProgram ? "program" : "remove";
                        taskRow["KeyAlias"] = keyRows[0]["KeyAlias"];
                        // The stored algorithm value is turned into its text form through
                        // OperationLog's lookup table.
                        taskRow["Algorithm"] = OperationLog.AlgorithmValueToString[keyRows[0]["Algorithm"].ToString()];
                        taskRow["KeyType"] = keyRows[0]["KeyType"];
                        taskRow["CKRID"] = keyRows[0]["CKRID"];
                        // KeyID is stored as a hex string and the task wants an int. For example,
                        // "1A" becomes 26.
                        taskRow["KeyID"] = Convert.ToInt32(keyRows[0]["KeyID"].ToString(), 16);
                        taskRow["KeyValue"] = keyRows[0]["KeyValue"];
                        // Each queued task starts with an empty Status.
                        taskRow["Status"] = "";
                    }
                }

            }

            // Nothing is queued when the checked groups hold no known keys, so the operator is
            // prompted instead.
            if (m_taskTab.Rows.Count == 0)
            {
                // Reached also when every checked group has only keys missing from the all-key
                // table.
                s = m_isProgram ? Resources.P_PleaseSelectProgramKey : Resources.P_PleaseSelectRemoveKey;
                VELLABEXMessageBox.PromptInfo(s);
                return;
            }

            // The fields are replaced only after the empty check. A run that has nothing to do
            // keeps the previous results for the double-click view.
            m_keyAndGroupDic = dic;
            m_groupProgramDetailDic = resultDic;

            #endregion

            //设置UI界面初始状态
            foreach (DataRow groupRow in dt.Rows)
            {
                // Labels are cleared on all groups, checked or not, so none from a previous run
                // remain.
                groupRow["Status"] = "";
            }

            //注册事件 
            ProgramController.Instance.TaskStatusEventHandler += new ProgramController.TaskStatusEvent(Instance_TaskStatusEventHandler);

            //启用专用进度条 
            m_waitForm = new frmProgramingOrRemoving();
            // Title, reminder text and bar setup must all be set before ShowDialog, because the
            // form is modal from then on.
            m_waitForm.updateTitle(m_isProgram ? Resources.P_Programming : Resources.P_Removing);
            string rm = string.Empty;
            if (m_isProgram)
            {
                // The counts are distinct keys and checked groups. For example, two groups of 3
                // keys each that share one key give 5 and 2.
                rm = string.Format(Resources.P_ProgrammingKeyInGroup, m_taskTab.Rows.Count, m_groupProgramDetailDic.Keys.Count);
            }
            else
            {
                rm = string.Format(Resources.P_RemovingKeyInGroup, m_taskTab.Rows.Count, m_groupProgramDetailDic.Keys.Count);
            }
            m_waitForm.updateReminder(rm);
            // The bar's maximum is the task row count, matching one step per finished key in the
            // handler.
            m_waitForm.setProgressBar(true, m_taskTab.Rows.Count);
            // This button state is reversed by updateBtn(true, false) in the handler once all
            // tasks finish.
            m_waitForm.updateBtn(false, true);

            // startTask is found by name through reflection, so it must stay public and keep this
            // name. If it is renamed, GetMethod returns null.
            MethodInfo m = this.GetType().GetMethod("startTask");
            // The wait form gets startTask, no arguments, and this instance as the call target.
            m_waitForm.setMethod(m, null, this);
            m_waitForm.StartPosition = FormStartPosition.CenterParent;

            // Any close other than OK cancels the tasks still queued in the controller.
            if (m_waitForm.ShowDialog() != DialogResult.OK)
            {
                ProgramController.Instance.cancelAllTask();
            }

            // Removing a new delegate with the same target and method detaches the one added
            // above. Without it, a later run would handle each event twice.
            ProgramController.Instance.TaskStatusEventHandler -= new ProgramController.TaskStatusEvent(Instance_TaskStatusEventHandler);
            // Disposed and cleared only after unsubscribing, so an event posted late through
            // BeginInvoke finds m_waitForm null and skips the form updates.
            m_waitForm.Dispose();
            m_waitForm = null;
        }

        /// <summary>
        /// status says whether the whole run has finished. Otherwise keyResultList carries per-key
        /// results, each with a keyGuid and a programResult.
        /// </summary>
        private void Instance_TaskStatusEventHandler(object sender, ProgramTaskStatus status, List<KeyProgramTaskStatus> keyResultList)
        {
            // The controller may raise this event off the UI thread. The handler posts itself back
            // through BeginInvoke and returns, so grid rows and the wait form are only touched on
            // the UI thread.
            MethodInvoker m = delegate()
            {
                Instance_TaskStatusEventHandler(sender, status, keyResultList);
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(m);
                return;
            }

            // The finished event only updates the wait form. Group labels are set from the per-key
            // results.
            if (status == ProgramTaskStatus.ProgramTaskStatus_AllTaskFinished)
            {
                if (m_waitForm != null)
                {
                    string s = string.Empty;
                    if (m_isProgram)
                    {
                        s = Resources.P_ProgrammingKeyFinish;
                    }
                    else
                    {
                        s = Resources.P_RemovingKeyFinish;
                    }
                    m_waitForm.updateReminder(s);
                    // The bar is stopped and the buttons switched so the operator can close the
                    // wait form.
                    m_waitForm.setProgressBar(false, m_taskTab.Rows.Count);
                    m_waitForm.updateBtn(true, false);
                }
            }
            else
            {
                // process programming results 处理返回结果
                foreach (KeyProgramTaskStatus result in keyResultList)
                {
                    // The grid's bound table is fetched for each result; its rows carry the group
                    // labels being set.
                    DataTable dt = dgvGroupList.DataSource as DataTable;

                    //如果返回的信息不在当前处理的项目中
                    if (!m_keyAndGroupDic.Keys.Contains(result.keyGuid))
                    {
                        continue;
                    }
                    // Start events only relabel the group, so the bar advances once per finished
                    // key. The bar is sized to the task row count, which is one per distinct key.
                    // For example, 3 groups sharing 5 distinct keys give 5 steps, not one per
                    // group membership.
                    if (result.programResult != ProgramTaskStatus.ProgramTaskStatus_Start)
                    {
                        if (m_waitForm != null)
                        {
                            m_waitForm.updateProgressBar();
                        }
                    }

                    // One result updates every group that holds the key, through the map built in
                    // BtnProgram_Click.
                    foreach (String groupID in m_keyAndGroupDic[result.keyGuid].Keys)
                    {
                        // The group row is found by Uuid, so the grid's sort order does not
                        // matter.
                        DataRow[] rows = dt.Select(String.Format("Uuid = '{0}'", groupID));

                        // A group may no longer be in the grid. Its result is then dropped for
                        // display.
                        if (rows == null || rows.Length <= 0)
                        {
                            continue;
                        }

                        // Start only changes the label. The per-key result map is written only on
                        // final results.
                        if (result.programResult == ProgramTaskStatus.ProgramTaskStatus_Start)
                        {
                            rows[0]["Status"] = m_isProgram ? Resources.P_Programming : Resources.P_Removing;
                        }
                        else
                        {
                            // Groups and keys not in the result map of the current run are
                            // skipped, so a result cannot add new slots.
                            if (!m_groupProgramDetailDic.ContainsKey(groupID))
                            {
                                continue;
                            }

                            if (!m_groupProgramDetailDic[groupID].ContainsKey(result.keyGuid))
                            {
                                continue;
                            }

                            // For example, a group with keys A and B starts as {A: None, B: None}.
                            // A final result for A leaves B at None, so the group stays undecided.
                            // A Fail for B then decides the group as Fail.
                            m_groupProgramDetailDic[groupID][result.keyGuid] = result.programResult;

                            // A group is decided only when none of its keys is still None. It
                            // fails if any key ended in Fail or FullMemory; otherwise it succeeds,
                            // and the finished group is logged.
                            if (!m_groupProgramDetailDic[groupID].ContainsValue(ProgramTaskStatus.ProgramTaskStatus_None))
                            {
                                bool isFail = m_groupProgramDetailDic[groupID].ContainsValue(ProgramTaskStatus.ProgramTaskStatus_Fail);
                                if (!isFail)
                                {
                                    isFail = m_groupProgramDetailDic[groupID].ContainsValue(ProgramTaskStatus.ProgramTaskStatus_FullMemory);
                                }
                                rows[0]["Status"] = isFail ? Resources.P_Fail : Resources.P_Success;

                                // 写日志
                                string groudName = rows[0]["GroupName"].ToString();
                                // The radio's msn is read from the device info when the group is
                                // decided, and it is logged with the group name.
                                string msn = FenleRoController.Instance().DeviceInfo.msn;
                                if (m_isProgram)
                                {
                                    OperationLog.writeLogByProgramKeyGroup(groudName, msn);
                                }
                                else
                                {
                                    OperationLog.writeLogByRemoveKeyGroup(groudName, msn);
                                }
                            }
                        }
                    }
                }
            }
        }

        //启动任务函数
        public void startTask()
        {
            // Called by the wait form through reflection. It hands the whole task table to the
            // controller in one call.
            ProgramController.Instance.addTasks(m_taskTab);
        }

        //列头按钮，帮助
        private void dgvGroupList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click in any row of the name, key-count or status column, header included, calls
            // helpKeyEvent with that column's label name. The check and ID columns call nothing.
            if (e.ColumnIndex == colGroupName.Index)
            {
                helpKeyEvent("lblGroupName");
            }
            else if (e.ColumnIndex == colKeys.Index)
            {
                helpKeyEvent("lblKeys");
            }
            else if (e.ColumnIndex == colStatus.Index)
            {
                helpKeyEvent("lblStatus");
            }
        }

        //用于刷新排序后选中的项
        private void dgvGroupList_Sorted(object sender, EventArgs e)
        {
            // After a sort, checked rows are shown in blue again.
            rePaintSelectedGroups();
        }

        //用于重绘选中的行
        private void rePaintSelectedGroups()
        {
            // Guards the sort event against running before the grid exists or while it is empty.
            if (this.dgvGroupList != null)
            {
                if (dgvGroupList.Rows.Count > 0)
                {
                    String value;
                    foreach (DataGridViewRow r in dgvGroupList.Rows)
                    {
                        // The check cell is read as text. Only a "true" value recolors a row;
                        // other rows are left as they are.
                        value = r.Cells["colGroupSelect"].Value.ToString().ToLower();
                        if (value == "true")
                            r.DefaultCellStyle.ForeColor = Color.Blue;
                    }
                }
            }

        }

        //用于刷新刚刚选中的行
        private void dgvGroupList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header edits (row -1) and other columns only refresh the count.
            if (e.ColumnIndex == colGroupSelect.Index && e.RowIndex >= 0)
            {
                if ((bool)dgvGroupList.Rows[e.RowIndex].Cells["colGroupSelect"].EditedFormattedValue)
                {
                    dgvGroupList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    dgvGroupList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
            LabSelectedNum.Text = getSelectedGroupsNum();
        }

        //用于点击时自动触发值改变事件
        private void dgvGroupList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The check is limited to the check column, so edits elsewhere stay open until the
            // cell is left.
            if (dgvGroupList.CurrentCell.ColumnIndex == colGroupSelect.Index && dgvGroupList.CurrentCell.RowIndex >= 0)
            {
                // The checkbox edit is committed on the click itself, so CellValueChanged fires
                // immediately and the color and count follow the click.
                dgvGroupList.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The context menu items act on the highlighted row, through setSelect.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSelect(true);
        }

        private void unselectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSelect(false);
        }

        //单行表格设置选中状态
        private void setSelect(bool select)
        {
            // Only the highlighted row is changed; the grid allows a single selection.
            if (dgvGroupList.RowCount == 0)
                return;

            // With MultiSelect off, this loop sees at most one row.
            if (dgvGroupList.SelectedRows.Count > 0)
            {
                DataTable dt = dgvGroupList.DataSource as DataTable;
                foreach (DataGridViewRow selectedRow in dgvGroupList.SelectedRows)
                {
                    // DataTable rows are indexed by grid row index, which relies on the grid order
                    // matching the table order.
                    dt.Rows[selectedRow.Index]["GroupSelect"] = select;
                    // The color is set here by hand because changing the table value does not go
                    // through CellValueChanged's coloring.
                    selectedRow.DefaultCellStyle.ForeColor = select ? Color.Blue : Color.Black;
                }
                LabSelectedNum.Text = getSelectedGroupsNum();
            }
        }



        private void dgvGroupList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on header cells (index -1) are ignored.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The select menu opens only over a row that is already selected, so it always
                    // acts on the row the operator sees highlighted.
                    if (!dgvGroupList.Rows[e.RowIndex].Selected)
                        return;

                    // The menu opens at the cursor, converted to grid coordinates.
                    Point p = dgvGroupList.PointToClient(Control.MousePosition);
                    this.contextMenuStrip1.Show(dgvGroupList, p);
                }
            }
        }

        /// <summary>
        /// Disposes the container, which owns contextMenuStrip1, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Positions and texts come from the resource file through
        /// ApplyResources, and the grid, button and menu events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramAKeyGroupToRadio));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvGroupList = new Controls.VELLABEXDataGridView();
            this.colGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbKeyNum = new Controls.VELLABEXLabel();
            this.labKeyNum = new Controls.VELLABEXLabel();
            this.vellabexPictureBox1 = new Controls.VELLABEXPictureBox();
            this.vellabexPictureBox2 = new Controls.VELLABEXPictureBox();
            this.labSelected = new Controls.VELLABEXLabel();
            this.LabSelectedNum = new Controls.VELLABEXLabel();
            this.titlePanel1 = new Controls.TitlePanel();
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.vellabexButton1 = new Controls.VELLABEXButton();
            this.btnNewKey = new Controls.VELLABEXButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox2)).BeginInit();
            this.titlePanel1.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            this.doubleBufferedPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGroupList
            // 
            resources.ApplyResources(this.dgvGroupList, "dgvGroupList");
            this.dgvGroupList.AllowUserToAddRows = false;
            this.dgvGroupList.AllowUserToDeleteRows = false;
            this.dgvGroupList.AllowUserToOrderColumns = true;
            this.dgvGroupList.AllowUserToResizeColumns = false;
            this.dgvGroupList.AllowUserToResizeRows = false;
            this.dgvGroupList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroupList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGroupList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroupList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupID,
            this.colGroupSelect,
            this.colGroupName,
            this.colKeys,
            this.colStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroupList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGroupList.EnableHeadersVisualStyles = false;
            this.dgvGroupList.LanguageKey = null;
            this.dgvGroupList.MultiSelect = false;
            this.dgvGroupList.Name = "dgvGroupList";
            this.dgvGroupList.RowHeadersVisible = false;
            this.dgvGroupList.RowTemplate.Height = 30;
            this.dgvGroupList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroupList.SetLocation = true;
            this.dgvGroupList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupList_CellClick);
            this.dgvGroupList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupList_CellDoubleClick);
            this.dgvGroupList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGroupList_CellMouseDown);
            this.dgvGroupList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupList_CellValueChanged);
            this.dgvGroupList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGroupList_CurrentCellDirtyStateChanged);
            this.dgvGroupList.Sorted += new System.EventHandler(this.dgvGroupList_Sorted);
            // 
            // colGroupID
            // 
            this.colGroupID.DataPropertyName = "Uuid";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.colGroupID.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colGroupID, "colGroupID");
            this.colGroupID.Name = "colGroupID";
            // 
            // colGroupSelect
            // 
            this.colGroupSelect.DataPropertyName = "GroupSelect";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.NullValue = false;
            this.colGroupSelect.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colGroupSelect, "colGroupSelect");
            this.colGroupSelect.Name = "colGroupSelect";
            this.colGroupSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colGroupName
            // 
            this.colGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGroupName.DataPropertyName = "GroupName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.colGroupName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colGroupName, "colGroupName");
            this.colGroupName.MaxInputLength = 32;
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.ReadOnly = true;
            this.colGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeys
            // 
            this.colKeys.DataPropertyName = "GroupKeys";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.colKeys.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colKeys, "colKeys");
            this.colKeys.Name = "colKeys";
            this.colKeys.ReadOnly = true;
            this.colKeys.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lbKeyNum
            // 
            resources.ApplyResources(this.lbKeyNum, "lbKeyNum");
            this.lbKeyNum.ForeColor = System.Drawing.Color.Red;
            this.lbKeyNum.HelpKey = null;
            this.lbKeyNum.LanguageKey = null;
            this.lbKeyNum.Name = "lbKeyNum";
            this.lbKeyNum.SetLocation = true;
            // 
            // labKeyNum
            // 
            resources.ApplyResources(this.labKeyNum, "labKeyNum");
            this.labKeyNum.ForeColor = System.Drawing.Color.Black;
            this.labKeyNum.HelpKey = null;
            this.labKeyNum.LanguageKey = null;
            this.labKeyNum.Name = "labKeyNum";
            this.labKeyNum.SetLocation = true;
            // 
            // vellabexPictureBox1
            // 
            resources.ApplyResources(this.vellabexPictureBox1, "vellabexPictureBox1");
            this.vellabexPictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.vellabexPictureBox1.Name = "vellabexPictureBox1";
            this.vellabexPictureBox1.SetLocation = false;
            this.vellabexPictureBox1.TabStop = false;
            // 
            // vellabexPictureBox2
            // 
            resources.ApplyResources(this.vellabexPictureBox2, "vellabexPictureBox2");
            this.vellabexPictureBox2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.vellabexPictureBox2.Name = "vellabexPictureBox2";
            this.vellabexPictureBox2.SetLocation = false;
            this.vellabexPictureBox2.TabStop = false;
            // 
            // labSelected
            // 
            resources.ApplyResources(this.labSelected, "labSelected");
            this.labSelected.ForeColor = System.Drawing.Color.Black;
            this.labSelected.HelpKey = null;
            this.labSelected.LanguageKey = null;
            this.labSelected.Name = "labSelected";
            this.labSelected.SetLocation = true;
            // 
            // LabSelectedNum
            // 
            resources.ApplyResources(this.LabSelectedNum, "LabSelectedNum");
            this.LabSelectedNum.ForeColor = System.Drawing.Color.Red;
            this.LabSelectedNum.HelpKey = null;
            this.LabSelectedNum.LanguageKey = null;
            this.LabSelectedNum.Name = "LabSelectedNum";
            this.LabSelectedNum.SetLocation = true;
            // 
            // titlePanel1
            // 
            resources.ApplyResources(this.titlePanel1, "titlePanel1");
            this.titlePanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.titlePanel1.Controls.Add(this.doubleBufferedPanel2);
            this.titlePanel1.Controls.Add(this.doubleBufferedPanel1);
            this.titlePanel1.ForeColor = System.Drawing.Color.White;
            this.titlePanel1.Name = "titlePanel1";
            this.titlePanel1.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.titlePanel1.TitleHeight = 28;
            // 
            // doubleBufferedPanel2
            // 
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Controls.Add(this.dgvGroupList);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // doubleBufferedPanel1
            // 
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Controls.Add(this.vellabexButton1);
            this.doubleBufferedPanel1.Controls.Add(this.btnNewKey);
            this.doubleBufferedPanel1.Controls.Add(this.LabSelectedNum);
            this.doubleBufferedPanel1.Controls.Add(this.labSelected);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexPictureBox1);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexPictureBox2);
            this.doubleBufferedPanel1.Controls.Add(this.labKeyNum);
            this.doubleBufferedPanel1.Controls.Add(this.lbKeyNum);
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            // 
            // vellabexButton1
            // 
            resources.ApplyResources(this.vellabexButton1, "vellabexButton1");
            this.vellabexButton1.BackColor = System.Drawing.Color.Transparent;
            this.vellabexButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(155)))), ((int)(((byte)(30)))));
            this.vellabexButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vellabexButton1.DeepColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.vellabexButton1.ForeColor = System.Drawing.Color.Black;
            this.vellabexButton1.HightColor = System.Drawing.Color.White;
            this.vellabexButton1.LanguageKey = null;
            this.vellabexButton1.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.vellabexButton1.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.vellabexButton1.Name = "vellabexButton1";
            this.vellabexButton1.SetLocation = false;
            this.vellabexButton1.Click += new System.EventHandler(this.BtnUnselectAll_Click);
            // 
            // btnNewKey
            // 
            resources.ApplyResources(this.btnNewKey, "btnNewKey");
            this.btnNewKey.BackColor = System.Drawing.Color.Transparent;
            this.btnNewKey.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(155)))), ((int)(((byte)(30)))));
            this.btnNewKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewKey.DeepColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnNewKey.ForeColor = System.Drawing.Color.Black;
            this.btnNewKey.HightColor = System.Drawing.Color.White;
            this.btnNewKey.LanguageKey = null;
            this.btnNewKey.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnNewKey.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.btnNewKey.Name = "btnNewKey";
            this.btnNewKey.SetLocation = false;
            this.btnNewKey.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.unselectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // selectToolStripMenuItem
            // 
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // unselectToolStripMenuItem
            // 
            resources.ApplyResources(this.unselectToolStripMenuItem, "unselectToolStripMenuItem");
            this.unselectToolStripMenuItem.Name = "unselectToolStripMenuItem";
            this.unselectToolStripMenuItem.Click += new System.EventHandler(this.unselectToolStripMenuItem_Click);
            // 
            // ProgramAKeyGroupToRadio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.titlePanel1);
            this.Name = "ProgramAKeyGroupToRadio";
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox2)).EndInit();
            this.titlePanel1.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds contextMenuStrip1 so that Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid of groups, bound to the table built in bindDataSource and kept in one-row selection
        /// mode.
        /// </summary>
        private Controls.VELLABEXDataGridView dgvGroupList;
        private Controls.VELLABEXLabel lbKeyNum;
        private Controls.VELLABEXLabel labKeyNum;
        private Controls.VELLABEXPictureBox vellabexPictureBox1;
        private Controls.VELLABEXPictureBox vellabexPictureBox2;
        private Controls.VELLABEXLabel labSelected;
        private Controls.VELLABEXLabel LabSelectedNum;
        private Controls.TitlePanel titlePanel1;
        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        /// <summary>
        /// btnNewKey is wired to BtnSelectAll_Click and vellabexButton1 to BtnUnselectAll_Click.
        /// </summary>
        private Controls.VELLABEXButton btnNewKey;
        private Controls.VELLABEXButton vellabexButton1;
        /// <summary>
        /// Bound to Uuid. The double-click handler reads the group Uuid from this column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupID;
        /// <summary>
        /// Bound to GroupSelect. Its NullValue is false, so a missing value shows as unchecked.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colGroupSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeys;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        /// <summary>
        /// Opened from dgvGroupList_CellMouseDown on a right click over a selected row.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unselectToolStripMenuItem;

    }
}
