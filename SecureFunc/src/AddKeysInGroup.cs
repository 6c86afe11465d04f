/*
 * Shows the stored key settings in a grid with a checkbox column and runs in one of two modes
 * chosen by the constructor. In edit mode every key is listed, checked if the group-key table
 * links it to the group, and saving rebuilds that group's links in a copy of the shared table
 * before replacing it. In program or remove mode only the group's keys are listed, and the action
 * button turns the checked rows into a task table for ProgramController, shown through a wait
 * dialog. Task status events then fill the Status column and write operation logs. Blue row text
 * marks a checked row, and the count labels are refreshed after each selection change.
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
using Global;

namespace SecureFunc
{
    public partial class AddKeysInGroup : Form
    {
        /// <summary>
        /// Set only by the edit-mode constructor; BtnSave_Click calls editGroup on it, so saving
        /// depends on the form having been built with that constructor.
        /// </summary>
        private KeyGroupList m_keyGroupList;

        /// <summary>
        /// Set by the program-mode constructor; it picks the task command, the reminder texts and
        /// which operation log call is made.
        /// </summary>
        private bool m_isProgram = false;

        private ProgramAKeyGroupToRadio m_programAKeyGroupToRadio;

        /// <summary>
        /// Both are assigned before bindDataSource runs, because its filter on the group-key table
        /// reads GroupID.
        /// </summary>
        private string GroupName;
        private string GroupID;


        /// <summary>
        /// Holds the last control passed to CenterParent.
        /// </summary>
        private Control centerParent = null;

        /// <summary>
        /// A fresh clone of ProgramController's task table is taken on each start; startTask
        /// submits it and the status handler reads its row count for the progress bar.
        /// </summary>
        private DataTable m_taskTab= null;
        /// <summary>
        /// Non-null only while startProgram is showing the dialog, so the status handler checks it
        /// before updating progress.
        /// </summary>
        private frmProgramingOrRemoving m_waitForm = null;
       

        /// <summary>
        /// Both other constructors chain here through this(), so the sort and key-column setup
        /// below applies to every mode.
        /// </summary>
        public AddKeysInGroup()
        {
            InitializeComponent();

            // Only these five columns go into the grid's sort list, and CKRID and KeyID are also
            // added to its convert-to-int list.
            this.dgvKeyInGroupList.SortColumnIndexList.Add(this.ColKeyName.Index);
            this.dgvKeyInGroupList.SortColumnIndexList.Add(this.colAlgorithm.Index);
            this.dgvKeyInGroupList.SortColumnIndexList.Add(this.colKeyType.Index);
            this.dgvKeyInGroupList.SortColumnIndexList.Add(this.colCKRID.Index);
            this.dgvKeyInGroupList.SortColumnIndexList.Add(this.colKeyID.Index);
            this.dgvKeyInGroupList.SortColumnIndexConvertToIntList.Add(this.colCKRID.Index);
            this.dgvKeyInGroupList.SortColumnIndexConvertToIntList.Add(colKeyID.Index);

            // The KeyID column is given to the grid as its primary key column.
            this.dgvKeyInGroupList.PrimaryKeyColumnIndex = this.colKeyID.Index;
            dgvKeyInGroupList.userStype3();
        }

        /// <summary>
        /// Edit mode: lists every key, with the group's current members checked.
        /// </summary>
        public AddKeysInGroup(KeyGroupList keyGroupList, string GroupName, string GroupID)
            : this()
        {
            this.GroupID = GroupID;
            this.GroupName = GroupName;
            bindDataSource(false);
            this.m_keyGroupList = keyGroupList;
            labCurrentGroupName.Text = GroupName;
            // The Status column is hidden here because only the program-mode path fills it.
            this.dgvKeyInGroupList.Columns["colStatus"].Visible = false;
            // Non-admin users get a read-only view: the bulk buttons are hidden, the grid is
            // read-only and Save is disabled.
            if (!Global.Environment.Instance.isAdmin)
            {
                this.btnSlelecAll.Visible = false;
                this.btnUnselectAll.Visible = false;
                this.dgvKeyInGroupList.ReadOnly = true;
                this.BtnSave.Enabled = false;
                dgvKeyInGroupList.userStype1();
            }
        }

        /// <summary>
        /// Program or remove mode: isProgram picks the button text, the title and the task command;
        /// isSelected sets the starting check state; keysAndStatusDic restores earlier per-key
        /// results.
        /// </summary>
        public AddKeysInGroup(ProgramAKeyGroupToRadio programAKeyGroupToRadio, string GroupName, string GroupID, bool isSelected,Boolean isProgram,Dictionary<string, ProgramTaskStatus> keysAndStatusDic)
            : this()
        {
            this.GroupName = GroupName;
            this.GroupID = GroupID;
            // Passing true keeps only keys already linked to this group.
            bindDataSource(true);
            m_programAKeyGroupToRadio = programAKeyGroupToRadio;
            labCurrentGroupName.Text = GroupName;
            this.BtnSave.Visible = false;
            BtnProgram.Text = isProgram ? Properties.Resources.P_Program : Properties.Resources.P_Remove;
            this.Text =isProgram? Properties.Resources.AddKeysInGroup_SelectKeyProgram : Properties.Resources.AddKeysInGroup_SelectKeyRemove;
            m_isProgram = isProgram;
            this.BtnProgram.Visible = true;
            this.Btnback.Visible = true;
            this.dgvKeyInGroupList.Columns["colStatus"].Visible = true;
           

            // Runs after binding and overrides the check state bindDataSource gave, which in this
            // mode is true for every row listed.
            InitSelectedKeys(isSelected);
            InitStatus(keysAndStatusDic);
        }

        /// <summary>
        /// Looks up each row's Uuid in the dictionary; a null dictionary leaves the column as is,
        /// and any status other than Success, Fail or FullMemory leaves the cell empty.
        /// </summary>
        private void InitStatus(Dictionary<string, ProgramTaskStatus> keysAndStatusDic)
        {
            if (keysAndStatusDic == null)
                return;
            // Writing into the bound DataTable is enough, because the grid shows the new values
            // through its binding.
            DataTable dt = this.dgvKeyInGroupList.DataSource as DataTable;
            string uuid;
            foreach (DataRow dr in dt.Rows)
            {
                uuid  = dr["Uuid"].ToString();
                if (keysAndStatusDic.Keys.Contains(uuid))
                {
                    if (keysAndStatusDic[uuid] == ProgramTaskStatus.ProgramTaskStatus_Success)
                    {
                        dr["Status"] = Properties.Resources.P_Success;
                    }
                    else if (keysAndStatusDic[uuid] == ProgramTaskStatus.ProgramTaskStatus_Fail)
                    {
                        dr["Status"] = Properties.Resources.P_Fail;
                    }
                    else if (keysAndStatusDic[uuid] == ProgramTaskStatus.ProgramTaskStatus_FullMemory)
                    {
                        dr["Status"] = Properties.Resources.P_FullMemory;
                    }
                }
            }
        }

        //设置已选择密钥
        private void InitSelectedKeys(bool isSelected)
        {
            // Cell values set through the grid go to the bound DataTable rows; an empty grid
            // leaves nothing to set.
            if (dgvKeyInGroupList != null && dgvKeyInGroupList.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvKeyInGroupList.Rows)
                {
                    row.Cells["chkSelect"].Value = isSelected;
                }
            }
        }

        /// <summary>
        /// Only turns checked rows blue and never resets others to black, so it relies on fresh
        /// rows starting with the default colour.
        /// </summary>
        private void rePaintSelectedKeys()
        {
            if (dgvKeyInGroupList != null && dgvKeyInGroupList.Rows.Count > 0)
            {
                string checkText = string.Empty;
                foreach (DataGridViewRow dr in dgvKeyInGroupList.Rows)
                {
                    // A bool cell converts to "True" or "False", so the text is lowercased before
                    // comparing.
                    checkText = dr.Cells["chkSelect"].Value.ToString().ToLower();
                    if (checkText == "true")
                        dr.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
            }
        }

        private void bindDataSource(bool isProgram)
        {
            // Maps the stored KeyType number to display text; 0 and 1 are the only keys, so any
            // other stored value throws KeyNotFoundException.
            Dictionary<int, string> kvlKeyTypeDic = new Dictionary<int, string>();
            kvlKeyTypeDic[0] = "TEK";
            kvlKeyTypeDic[1] = "KEK";
            DataTable tabDataAllKeySetting = SecurityDataController.Instance.m_tabDataAllKeySetting;
            //密钥分组
            DataTable tabDataGroupAndKey = SecurityDataController.Instance.m_tabDataGroupAndKey;
            // GroupID is placed inside single quotes in the DataTable filter expression.
            DataRow[] groupKeyRows = tabDataGroupAndKey.Select(string.Format("GroupUuid='{0}'", GroupID));
            List<string> hasAddedKeyGuidList = new List<string>();

            // Uuids of keys already linked to the group; each key row below is checked if its Uuid
            // is in this list.
            if (groupKeyRows.Count() > 0)
            {
                foreach (var item in groupKeyRows)
                {
                    hasAddedKeyGuidList.Add(item["KeyUuid"].ToString());
                }
            }

            DataRow newRow;
            this.dgvKeyInGroupList.AutoGenerateColumns = false;
            // Column names here match the DataPropertyName values set on the grid columns, and
            // AutoGenerateColumns is off, so only those designer columns appear.
            DataTable selectTable = new DataTable();
            selectTable.Columns.Add("Uuid");
            selectTable.Columns.Add("chkSelect", typeof(bool));
            selectTable.Columns.Add("KeyAlias");
            selectTable.Columns.Add("Algorithm");
            selectTable.Columns.Add("KeyType");
            selectTable.Columns.Add("CKRID");
            selectTable.Columns.Add("KeyID");
            selectTable.Columns.Add("KeyValue");
            selectTable.Columns.Add("KeyValueShow");
                selectTable.Columns.Add("Status");

            if (tabDataAllKeySetting.Rows.Count > 0)
            {
                // The loop is 1-based, so each access subtracts one; an empty settings table gives
                // an empty grid.
                for (int i = 1; i <= tabDataAllKeySetting.Rows.Count; i++)
                {
                    newRow = selectTable.NewRow();
                    newRow["Uuid"] = tabDataAllKeySetting.Rows[i - 1]["Uuid"].ToString();
                    newRow["chkSelect"] = hasAddedKeyGuidList.Contains(newRow["Uuid"].ToString());
                    newRow["KeyAlias"] = tabDataAllKeySetting.Rows[i - 1]["KeyAlias"].ToString();
                    // The stored algorithm value is turned into display text through
                    // OperationLog's lookup table.
                    newRow["Algorithm"] = OperationLog.AlgorithmValueToString[tabDataAllKeySetting.Rows[i - 1]["Algorithm"].ToString()];
                    newRow["KeyType"] = kvlKeyTypeDic[Convert.ToInt32(tabDataAllKeySetting.Rows[i - 1]["KeyType"].ToString())];
                    // Convert.ToString(int, base) writes the number in the base named by
                    // ckrIDFormat, then it is uppercased; for example with base 16, 255 becomes
                    // "ff" and then "FF".
                    newRow["CKRID"] = Convert.ToString(Convert.ToInt32(tabDataAllKeySetting.Rows[i - 1]["CKRID"]), SecurityDataController.Instance.ckrIDFormat).ToUpper();
                    // KeyID is stored as hex text, so it is parsed in base 16 first, then written
                    // in keyIDFormat; for example "1a" gives 26, which in base 16 displays as
                    // "1A".
                    newRow["KeyID"] = Convert.ToString(Convert.ToInt32(tabDataAllKeySetting.Rows[i - 1]["KeyID"].ToString(), 16), SecurityDataController.Instance.keyIDFormat).ToUpper();
                    newRow["KeyValue"] = tabDataAllKeySetting.Rows[i - 1]["KeyValue"].ToString();
                    // The raw KeyValue stays in a column of its own for building tasks; only the
                    // formatted copy is shown in colKeyValueShow.
                    newRow["KeyValueShow"] = EncryptionKeyList.formatKeyValueShow(newRow["KeyValue"].ToString());
                    newRow["Status"] = string.Empty;
                    // In program mode unchecked keys are not added, so every row listed is a
                    // member of the group.
                    if (isProgram)//编程的时候 只添加选中的
                    {
                        if ((Boolean)newRow["chkSelect"])
                        {
                            selectTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        selectTable.Rows.Add(newRow);
                    }


                }

            }
            this.dgvKeyInGroupList.DataSource = selectTable;
            // Refreshes both count labels once the new rows are bound.
            updateText();
        }

        private void updateText()
        {
            // RowCount is the number of rows bound, which in program mode is only the group's
            // keys.
            this.labAllKeysNum.Text = this.dgvKeyInGroupList.RowCount.ToString();
            this.labSelectedNum.Text = getSelectedKeysNum();
        }

        /// <summary>
        /// Reads EditedFormattedValue, so a checkbox change not yet committed still counts; the
        /// result goes straight into a label as text.
        /// </summary>
        private string getSelectedKeysNum()
        {
            int count = 0;
            foreach (DataGridViewRow dr in this.dgvKeyInGroupList.Rows)
            {
                if ((Boolean)dr.Cells["chkSelect"].EditedFormattedValue)
                {
                    count++;
                }

            }
            return count.ToString();
        }

        #region edit event
        /// <summary>
        /// Sets every row's check in a copy of the table and binds the copy, then colours all rows
        /// blue, which must wait until after rebinding because the grid rows are recreated by it.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (this.dgvKeyInGroupList.RowCount > 0)
            {
                DataTable dt = this.dgvKeyInGroupList.DataSource as DataTable;
                DataTable dtNew = dt.Copy();
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["chkSelect"] = true;
                }
                this.dgvKeyInGroupList.DataSource = dtNew;
                for (int i = 1; i <= this.dgvKeyInGroupList.RowCount; i++)
                {
                    this.dgvKeyInGroupList.Rows[i - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
            }

            updateText();
        }

        /// <summary>
        /// Mirror of select all: clears every check in a copied table, rebinds, then colours the
        /// rows black.
        /// </summary>
        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            if (this.dgvKeyInGroupList.RowCount > 0)
            {
                DataTable dt = this.dgvKeyInGroupList.DataSource as DataTable;
                DataTable dtNew = dt.Copy();
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["chkSelect"] = false;
                }
                this.dgvKeyInGroupList.DataSource = dtNew;
                for (int i = 1; i <= this.dgvKeyInGroupList.RowCount; i++)
                {
                    this.dgvKeyInGroupList.Rows[i - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
            }
            updateText();
        }

        private void saveData()
        {
             
        }

        /// <summary>
        /// Edits a copy of the shared group-key table: drops every link for this group, adds one
        /// link per checked row, then swaps the copy in. For example, links A and B with B and C
        /// checked end as links B and C.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {

            DataTable tabDataGroupAndKey = SecurityDataController.Instance.m_tabDataGroupAndKey.Copy();
            DataRow[] groupKeyRows = tabDataGroupAndKey.Select(string.Format("GroupUuid='{0}'", GroupID));
            if (groupKeyRows.Count() > 0)
            {
                // Deleting is safe while looping, because the loop runs over the array Select
                // returned, not the Rows collection.
                foreach (var item in groupKeyRows)
                {
                    tabDataGroupAndKey.Rows.Remove(item);
                }
            }
            DataTable dt = this.dgvKeyInGroupList.DataSource as DataTable;
            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                foreach (DataRow row in dt.Rows)
                {
                    if ((Boolean)row["chkSelect"])
                    {
                        dr = tabDataGroupAndKey.NewRow();
                        dr["GroupUuid"] = GroupID;
                        dr["KeyUuid"] = row["Uuid"].ToString();
                        tabDataGroupAndKey.Rows.Add(dr);
                    }
                }
            }
            SecurityDataController.Instance.m_tabDataGroupAndKey = tabDataGroupAndKey;

            // The selected-count label text is passed to the group list before the form closes.
            this.m_keyGroupList.editGroup(labSelectedNum.Text);

            this.Close();
        }

        private void Btnback_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and reports Cancel to the
            // caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Places this form at the center of the given control, in coordinates summed up the parent
        /// chain. Example: control at (10,20) in a form at (100,50), size 400x300, this form
        /// 200x100: origin (110,70), center (310,220), location (210,170).
        /// </summary>
        public Control CenterParent
        {
            set
            {
                centerParent = value;
                // Location is only used for placement when StartPosition is Manual.
                if (this.StartPosition != FormStartPosition.Manual)
                {
                    this.StartPosition = FormStartPosition.Manual;
                }

                Control parent = centerParent;
                if (parent != null)
                {
                    Point parentLocation = parent.Location;
                    while (parent.Parent != null)
                    {
                        parent = parent.Parent;
                        parentLocation = new Point(parentLocation.X + parent.Location.X, parentLocation.Y + parent.Location.Y);
                    }
                    Point parentCenter = new Point(parentLocation.X + centerParent.Size.Width / 2, parentLocation.Y + centerParent.Size.Height / 2);
                    this.Location = new Point(parentCenter.X -  this.Size.Width / 2, parentCenter.Y - this.Size.Height / 2);
                }
            }
        }

        private void BtnProgram_Click(object sender, EventArgs e)
        {
           
           startProgram(m_isProgram);
        }
        
        /// <summary>
        /// Checks that the KVL API is supported, builds one task row per checked key, then shows
        /// the wait dialog, which is handed startTask to submit the tasks; the event handler is
        /// attached only for the time the dialog is open.
        /// </summary>
        private void startProgram(Boolean isProgram)
        {
            string sMessage = string.Empty;

            if (!KVLAPIController.Instance().isSupportKVL(ref sMessage))
            {
                VELLABEXMessageBox.PromptInfo(sMessage);
                return;
            }
            // A fresh clone each run, so tasks from an earlier run are not submitted again.
            m_taskTab = ProgramController.Instance.getTaskClone();

            DataTable dt = (DataTable)dgvKeyInGroupList.DataSource;
            DataRow dr;
            if (dt.Rows.Count > 0 && dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (!(Boolean)row["chkSelect"])
                    {
                        continue;
                    }
                    dr = m_taskTab.NewRow();
                    m_taskTab.Rows.Add(dr);
                    dr["Guid"] = row["Uuid"];
                    dr["Command"] = isProgram ? "program" : "remove";
                    dr["KeyAlias"] = row["KeyAlias"];
                    dr["Algorithm"] = row["Algorithm"];
                    dr["KeyType"] = row["KeyType"];
                    // Reverses the display formatting from bindDataSource: the text is parsed in
                    // the same base back to an integer.
                    dr["CKRID"] = Convert.ToInt32(row["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat);
                    dr["KeyID"] = Convert.ToInt32(row["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat);
                    dr["KeyValue"] = row["KeyValue"];
                    dr["Status"] = "";

                }
            }

            // With no checked rows a prompt is shown and no task is started or subscribed.
            if (m_taskTab.Rows.Count == 0)
            {
                sMessage = isProgram ? "Please select Program Key." : "Please select Remove Key.";
                VELLABEXMessageBox.PromptInfo(sMessage);
                return;
            }

            // Attached before the dialog so no early status is missed; the -= below removes it,
            // because delegates with the same target and method compare equal.
            ProgramController.Instance.TaskStatusEventHandler += new ProgramController.TaskStatusEvent(Instance_TaskStatusEventHandler);

            m_waitForm = new frmProgramingOrRemoving();
            m_waitForm.updateTitle(isProgram ? Properties.Resources.P_Programming : Properties.Resources.P_Removing);
            string sReminderInfo = string.Empty;
            if (isProgram)
            {
                sReminderInfo = string.Format(Properties.Resources.P_ProgrammingKey, m_taskTab.Rows.Count);
            }
            else
            {
                sReminderInfo = string.Format(Properties.Resources.P_RemovingKey, m_taskTab.Rows.Count);
            }
            m_waitForm.updateReminder(sReminderInfo);
            // The progress bar maximum is the task count; the status handler advances it once per
            // finished key.
            m_waitForm.setProgressBar(true, m_taskTab.Rows.Count);
            m_waitForm.updateBtn(false, true);

            // GetMethod with only a name finds public methods, so startTask must stay public and
            // keep its name for this lookup to find it.
            MethodInfo method = this.GetType().GetMethod("startTask");
            m_waitForm.setMethod(method, null, this);
            m_waitForm.StartPosition = FormStartPosition.CenterParent;
            // Any result other than OK, such as closing the dialog early, cancels every pending
            // task.
            if (m_waitForm.ShowDialog() != DialogResult.OK)
            {
                ProgramController.Instance.cancelAllTask();
            }

            ProgramController.Instance.TaskStatusEventHandler -= new ProgramController.TaskStatusEvent(Instance_TaskStatusEventHandler);
            m_waitForm.Dispose();
            m_waitForm = null;
        }

        /// <summary>
        /// May be raised off the UI thread, so it re-posts itself with BeginInvoke and does its
        /// grid and dialog updates only on the UI thread.
        /// </summary>
        private void Instance_TaskStatusEventHandler(object sender, ProgramTaskStatus status, List<KeyProgramTaskStatus> keyResultList)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    Instance_TaskStatusEventHandler(sender, status, keyResultList);
                }));
            }
            else
            {
                // The all-finished event swaps the reminder text, stops the progress bar and
                // switches the dialog's buttons; the per-key branch below handles every other
                // status.
                if (status == ProgramTaskStatus.ProgramTaskStatus_AllTaskFinished)
                {
                    if (m_waitForm != null)
                    {
                        string sReminderInfo = string.Empty;
                        if (m_isProgram)
                        {
                            sReminderInfo = Properties.Resources.P_ProgrammingKeyFinish;
                        }
                        else
                        {
                            sReminderInfo = Properties.Resources.P_RemovingKeyFinish;
                        }
                        this.m_waitForm.updateReminder(sReminderInfo);
                        this.m_waitForm.setProgressBar(false, this.m_taskTab.Rows.Count);
                        this.m_waitForm.updateBtn(true, false);
                    }
                }
                else
                {
                    foreach (var item in keyResultList)
                    {
                        // Each result is matched to a grid row by key Uuid; a Uuid with no row is
                        // ignored.
                        DataTable dt = this.dgvKeyInGroupList.DataSource as DataTable;
                        DataRow[] drArr = dt.Select(string.Format("Uuid = '{0}'", item.keyGuid));
                        if (drArr!=null && drArr.Length > 0)
                        {
                            // A Start result only shows the in-progress text; it neither advances
                            // the progress bar nor writes a log.
                            if (item.programResult == ProgramTaskStatus.ProgramTaskStatus_Start)
                            {
                                drArr[0]["status"] = m_isProgram ? Properties.Resources.P_Programming : Properties.Resources.P_Removing;
                            }
                            else
                            {
                                if (m_waitForm!=null)
                                {
                                     m_waitForm.updateProgressBar();
                                }
                               

                                string sResult = Properties.Resources.P_Success;
                                // Success shows success, FullMemory shows its own text, and every
                                // other final result shows failure.
                                if (item.programResult != ProgramTaskStatus.ProgramTaskStatus_Success)
                                {
                                    sResult = Properties.Resources.P_Fail;
                                    if (item.programResult == ProgramTaskStatus.ProgramTaskStatus_FullMemory)
                                    {
                                        sResult = Properties.Resources.P_FullMemory;
                                    }
                                }
                                drArr[0]["status"] = sResult;

                                string KeyAlias = drArr[0]["KeyAlias"].ToString();
                                string Algorithm = drArr[0]["Algorithm"].ToString();
                                string KeyType = drArr[0]["KeyType"].ToString();
                                // The displayed CKRID and KeyID are parsed back in their display
                                // bases and logged as decimal text, along with the radio's msn
                                // from the connected device info.
                                string CKRID = Convert.ToInt32(drArr[0]["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat).ToString();
                                string KeyID = Convert.ToInt32(drArr[0]["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat).ToString();
                                string RadioMSN = FenleRoController.Instance().DeviceInfo.msn;
                                if (m_isProgram)
                                {
                                    OperationLog.writeLogByProgramKey(KeyAlias,Algorithm,KeyType,CKRID,KeyID,RadioMSN);
                                }
                                else
                                {
                                    OperationLog.writeLogByRemoveKey(KeyAlias, Algorithm, KeyType, CKRID, KeyID, RadioMSN);
                                }
                            }
 
                        }

                    }
                }
            }
        }

        //添加任务
        public void startTask()
        {
            // Submits the task table built by startProgram; the reflection lookup in startProgram
            // finds it by name.
            ProgramController.Instance.addTasks(this.m_taskTab);
        }
        #endregion

        #region UI event
        private void AddKeysInGroup_Load(object sender, EventArgs e)
        {
            // Rows get blue text here for keys already checked when the form loads.
            rePaintSelectedKeys();
        }

        private void dgvKeyInGroupList_Sorted(object sender, EventArgs e)
        {
            // Row colours are set on each grid row, so they are reapplied after a sort reorders
            // the rows.
            rePaintSelectedKeys();
        }

        private void dgvKeyInGroupList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = (DataTable)dgvKeyInGroupList.DataSource;
            // Double-clicking a data cell outside the checkbox column opens that key's details;
            // header clicks report row -1 and are skipped.
            if (e.RowIndex != -1 && e.ColumnIndex != chkSelect.Index)
            {
                DataRow dr = dt.Rows[e.RowIndex];
                int index = e.RowIndex;
                frmAddEncryptionKey frmAdd = new frmAddEncryptionKey(null, true, index, dr, true);
                frmAdd.CenterParent = this;
                frmAdd.ShowDialog();
            }
        }

        /// <summary>
        /// Committing the checkbox edit at once makes CellValueChanged fire on each click, not only
        /// when the cell loses focus.
        /// </summary>
        private void dgvKeyInGroupList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if ((this.dgvKeyInGroupList.CurrentCell.ColumnIndex == chkSelect.Index) && this.dgvKeyInGroupList.CurrentCell.RowIndex >= 0)
            {
                this.dgvKeyInGroupList.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Keeps a row's colour in step with its checkbox and refreshes the selected count after
        /// any cell change.
        /// </summary>
        private void dgvKeyInGroupList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.chkSelect.Index && e.RowIndex >= 0)
            {
                if ((Boolean)this.dgvKeyInGroupList.Rows[e.RowIndex].Cells["chkSelect"].EditedFormattedValue)
                {
                    this.dgvKeyInGroupList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    this.dgvKeyInGroupList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
            }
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
        /// Sets the check on every selected grid row by writing to the DataTable row with the same
        /// index, then colours it and refreshes the labels; nothing happens when no rows are
        /// selected.
        /// </summary>
        private void setSelect(Boolean select)
        {
            if (this.dgvKeyInGroupList.RowCount == 0)
                return;

            if (this.dgvKeyInGroupList.SelectedRows.Count > 0)
            {
                DataTable dt = this.dgvKeyInGroupList.DataSource as DataTable;

                foreach (DataGridViewRow row in this.dgvKeyInGroupList.SelectedRows)
                {
                    dt.Rows[row.Index]["chkSelect"] = select;
                    row.DefaultCellStyle.ForeColor = select?Color.Blue:Color.Black;
                }

                updateText();
            }
        }

        private void dgvKeyInGroupList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (MouseButtons.Right == e.Button)
                {
                    // The menu opens only when the right-clicked row is already selected and the
                    // grid's MultiSelect is on.
                    if (!this.dgvKeyInGroupList.Rows[e.RowIndex].Selected || !this.dgvKeyInGroupList.MultiSelect)//控件的多选功能打开并且 选中的行在当前行
                        return;
                    System.Drawing.Point pt = this.dgvKeyInGroupList.PointToClient(System.Windows.Forms.Cursor.Position);
                    contextMenuStrip1.Show(this.dgvKeyInGroupList, pt);
                }
            }
        }
        #endregion

    }
}
