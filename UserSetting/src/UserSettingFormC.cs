/*
 * Lists users in a read-only grid, filled from UserSettingDBAccess with UserType.Engineer. Grid
 * columns bind to table fields through DataPropertyName, for example UserName to LoginUserName.
 * Add and Edit open a modal AddUser dialog, and its OnSaveComplete event calls initForm to re-read
 * the whole list. Delete asks for confirmation, deletes by the hidden LoginUserId, reloads the
 * list and then reselects a row near the deleted one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ConsoleDBAccess;
using Controls;
using Global;

namespace UserSetting
{
    /// <summary>
    /// 用户设置界面
    /// </summary>
    public partial class UserSettingFormC : Controls.BaseFunctionControl
    {
        #region Constructors
        public UserSettingFormC()
        {
            InitializeComponent();
            // Fills the grid as soon as the control is created, before it is placed on a parent.
            initForm();
        }
        #endregion
        #region Methods

        public override Rectangle initControl(Control parent, System.Drawing.Rectangle rect)
        {
            this.Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            return Rectangle.Empty;
        }

        public override Rectangle resizeControl(Control parent, System.Drawing.Rectangle rect)
        {
            this.Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            // Only resizeControl calls resizeForm, and its body is empty.
            resizeForm();
            return Rectangle.Empty;
        }


        public override string getFunctionMenu()
        {
            return "";
        }

        public void initForm()
        {
            // Every call queries the full list again and replaces the grid's DataSource, so it is
            // also used to refresh after Add, Edit and Delete.
            DataTable dt = UserSettingDBAccess.Instance.GetUserSystemSetting(UserType.Engineer);
            InitGv(dt);
        }

        public void resizeForm()
        {
        }

        #region 画面布局
        /// <summary>
        /// Initializes the gv.
        /// </summary>
        /// <param name="users">The users to list.</param>
        public  void InitGv(DataTable users)
        {
            // A null table leaves the previous DataSource and column settings in place.
            if (users != null)
            {
                dgvUserList.DataSource = users;
                // Columns are looked up by Name, not by bound field: "LoginPassword" is the column
                // bound to LoginUserPW. Hidden cells still hold values, which btnEdit and btnDel
                // read.
                dgvUserList.Columns["LoginUserId"].Visible = false;
                dgvUserList.Columns["LoginPassword"].Visible = false;
                dgvUserList.Columns["Item"].Width=50;
                dgvUserList.Columns["UserName"].Width = 193;
                dgvUserList.Columns["SysLoginUserCreateDateTime"].Width = 214;
                dgvUserList.Columns["SysLastestLoginDateTime"].Width = 214;
            }
        }

        /// <summary>
        /// PPSs the type transfer.
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <param name="strType">Type of the STR.</param>
        private void VELLABEXTypeTransfer(DataTable dt, string strType)
        {
            // Maps the codes "0" to "4" to type names. Any other code falls through unchanged and
            // is written as is.
            switch (strType)
            {
                case "0":
                    strType = "Engineer";
                    break;
                case "1":
                    strType = "MFG";
                    break;
                case "2":
                    strType = "Sales";
                    break;
                case "3":
                    strType = "User";
                    break;
                case "4":
                    strType = "Repairer";
                    break;
                default:
                    break;
            }
            // Every row receives the same value, for example strType "2" sets "Sales" in all rows
            // of dt.
            foreach (DataRow row in dt.Rows)
            {               
                row["LoginVellabexType"] = strType;
            }
        }
      
       
        #endregion


        #region 按钮事件
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Add mode passes true and no user id, while Edit passes false and the selected
            // LoginUserId.
            AddUser formAddUser = new AddUser(true, null);
            formAddUser.StartPosition = FormStartPosition.CenterParent;
            // The -= before += on a new instance leaves exactly one subscription, so a save
            // triggers one reload.
            formAddUser.OnSaveComplete -= new EventHandler(UserSave_Complete);
            formAddUser.OnSaveComplete += new EventHandler(UserSave_Complete);
            // ShowDialog blocks until the dialog closes, and a modal form is not disposed on
            // close, so Dispose follows.
            formAddUser.ShowDialog();
            formAddUser.Dispose();

        }

        private void UserSave_Complete(object sender, EventArgs e)
        {
            initForm();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // MultiSelect is false with FullRowSelect, so at most one row is selected; with none,
            // the click does nothing.
            if (dgvUserList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvUserList.SelectedRows[0];
                // Reads the id from the hidden LoginUserId column.
                string strUserID = row.Cells["LoginUserId"].Value.ToString();
                AddUser formEditUser = new AddUser(false, strUserID);
                formEditUser.StartPosition = FormStartPosition.CenterParent;
                formEditUser.OnSaveComplete -= new EventHandler(UserSave_Complete);
                formEditUser.OnSaveComplete += new EventHandler(UserSave_Complete);
                formEditUser.ShowDialog();
                formEditUser.Dispose();
            }

        }
        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvUserList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvUserList.SelectedRows[0];
                string tmpLoginUserId = row.Cells["LoginUserId"].Value.ToString();
                // Any answer other than OK leaves the user in place.
                if (VELLABEXMessageBox.Question(UserSetting.UserSetting_DeleteThisUser) == DialogResult.OK)
                {
                    UserSettingDBAccess.Instance.DeleteUserSystemSetting(tmpLoginUserId);
                    // The list is read again from the database, as after Add and Edit. The index
                    // is saved first because the removed row no longer reports its old position.
                    // With 5 rows, deleting index 2 selects the row that moves into index 2.
                    // Deleting index 4 (the last) selects the new last row, index 3.
                    int index = row.Index;
                    // RowCount is still the count from before the reload here, because initForm
                    // has not yet run.
                    if (row.Index == dgvUserList.RowCount - 1)
                    {
                        //删除最后1行
                        initForm();
                        // Guards the case where the deleted user was the only one and the reloaded
                        // list is empty.
                        if (dgvUserList.Rows.Count > 0)
                        {
                            dgvUserList.Rows[dgvUserList.Rows.Count - 1].Selected = true;
                        }
                    }
                    else
                    {
                        //删除最后1行以外的其他行
                        initForm();
                        if (dgvUserList.Rows.Count > 0)
                        {
                            // Here index was below the old last index, so it stays in range when
                            // the reload returns one row fewer.
                            dgvUserList.Rows[index].Selected = true;
                        }
                    }
                }
            }
        }






        #endregion
        #endregion
    }
}
