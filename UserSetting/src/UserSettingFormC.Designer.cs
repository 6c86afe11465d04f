namespace UserSetting
{
    partial class UserSettingFormC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSettingFormC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.plUserList = new Controls.TitlePanel();
            this.dgvUserList = new System.Windows.Forms.DataGridView();
            this.LoginUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginVellabexType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SysLoginUserCreateDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SysLastestLoginDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.plUserList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).BeginInit();
            this.doubleBufferedPanel1.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // plUserList
            // 
            resources.ApplyResources(this.plUserList, "plUserList");
            this.plUserList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.plUserList.Controls.Add(this.dgvUserList);
            this.plUserList.ForeColor = System.Drawing.Color.White;
            this.plUserList.Name = "plUserList";
            this.plUserList.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.plUserList.TitleHeight = 28;
            // 
            // dgvUserList
            // 
            resources.ApplyResources(this.dgvUserList, "dgvUserList");
            this.dgvUserList.AllowUserToAddRows = false;
            this.dgvUserList.AllowUserToDeleteRows = false;
            this.dgvUserList.AllowUserToResizeColumns = false;
            this.dgvUserList.AllowUserToResizeRows = false;
            this.dgvUserList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserList.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LoginUserId,
            this.LoginPassword,
            this.Item,
            this.LoginVellabexType,
            this.UserName,
            this.SysLoginUserCreateDateTime,
            this.SysLastestLoginDateTime});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserList.EnableHeadersVisualStyles = false;
            this.dgvUserList.MultiSelect = false;
            this.dgvUserList.Name = "dgvUserList";
            this.dgvUserList.ReadOnly = true;
            this.dgvUserList.RowHeadersVisible = false;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dgvUserList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUserList.RowTemplate.Height = 50;
            this.dgvUserList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // LoginUserId
            // 
            this.LoginUserId.DataPropertyName = "LoginUserId";
            resources.ApplyResources(this.LoginUserId, "LoginUserId");
            this.LoginUserId.Name = "LoginUserId";
            this.LoginUserId.ReadOnly = true;
            this.LoginUserId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoginPassword
            // 
            this.LoginPassword.DataPropertyName = "LoginUserPW";
            resources.ApplyResources(this.LoginPassword, "LoginPassword");
            this.LoginPassword.Name = "LoginPassword";
            this.LoginPassword.ReadOnly = true;
            this.LoginPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Item
            // 
            resources.ApplyResources(this.Item, "Item");
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoginVellabexType
            // 
            this.LoginVellabexType.DataPropertyName = "LoginVellabexType";
            this.LoginVellabexType.FillWeight = 78.76448F;
            resources.ApplyResources(this.LoginVellabexType, "LoginVellabexType");
            this.LoginVellabexType.Name = "LoginVellabexType";
            this.LoginVellabexType.ReadOnly = true;
            this.LoginVellabexType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "LoginUserName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UserName.DefaultCellStyle = dataGridViewCellStyle4;
            this.UserName.FillWeight = 104.4317F;
            resources.ApplyResources(this.UserName, "UserName");
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SysLoginUserCreateDateTime
            // 
            this.SysLoginUserCreateDateTime.DataPropertyName = "SysLoginUserCreateDateTime";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SysLoginUserCreateDateTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.SysLoginUserCreateDateTime.FillWeight = 108.1232F;
            resources.ApplyResources(this.SysLoginUserCreateDateTime, "SysLoginUserCreateDateTime");
            this.SysLoginUserCreateDateTime.Name = "SysLoginUserCreateDateTime";
            this.SysLoginUserCreateDateTime.ReadOnly = true;
            this.SysLoginUserCreateDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SysLastestLoginDateTime
            // 
            this.SysLastestLoginDateTime.DataPropertyName = "SysLastestLoginDateTime";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SysLastestLoginDateTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.SysLastestLoginDateTime.FillWeight = 108.6805F;
            resources.ApplyResources(this.SysLastestLoginDateTime, "SysLastestLoginDateTime");
            this.SysLastestLoginDateTime.Name = "SysLastestLoginDateTime";
            this.SysLastestLoginDateTime.ReadOnly = true;
            this.SysLastestLoginDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // doubleBufferedPanel1
            // 
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(126)))), ((int)(((byte)(34)))));
            this.doubleBufferedPanel1.Controls.Add(this.btnAdd);
            this.doubleBufferedPanel1.Controls.Add(this.btnDel);
            this.doubleBufferedPanel1.Controls.Add(this.btnEdit);
            this.doubleBufferedPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.BackColor = System.Drawing.Color.White;
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.ForeColor = System.Drawing.Color.Black;
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // doubleBufferedPanel2
            // 
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Controls.Add(this.plUserList);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // UserSettingFormC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferedPanel2);
            this.Controls.Add(this.doubleBufferedPanel1);
            this.Name = "UserSettingFormC";
            this.plUserList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).EndInit();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            this.doubleBufferedPanel2.PerformLayout();
            this.ResumeLayout(false);


        }

        #endregion

        private global::Controls.TitlePanel plUserList;
        private System.Windows.Forms.DataGridView dgvUserList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private global::Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private System.Windows.Forms.Button btnDel;
        private global::Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginUserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginVellabexType;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SysLoginUserCreateDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn SysLastestLoginDateTime;
    }
}
