namespace SecureFunc
{
    partial class OTAUpdataKeyControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTAUpdataKeyControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlMain = new Controls.TitlePanel();
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.dgvAllKeys = new Controls.VELLABEXDataGridView();
            this.Column_Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyUuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColKeyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlgorithm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCKRID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyValueShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyIDValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.labKeyNum = new Controls.VELLABEXLabel();
            this.vellabexPictureBox1 = new Controls.VELLABEXPictureBox();
            this.lbKeyNum = new Controls.VELLABEXLabel();
            this.btnSendKey = new Controls.VELLABEXButton();
            this.contextMenuStrip1.SuspendLayout();
            this.PnlMain.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllKeys)).BeginInit();
            this.doubleBufferedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.unselectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            // 
            // unselectToolStripMenuItem
            // 
            this.unselectToolStripMenuItem.Name = "unselectToolStripMenuItem";
            resources.ApplyResources(this.unselectToolStripMenuItem, "unselectToolStripMenuItem");
            // 
            // PnlMain
            // 
            this.PnlMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.PnlMain.Controls.Add(this.doubleBufferedPanel2);
            this.PnlMain.Controls.Add(this.doubleBufferedPanel1);
            resources.ApplyResources(this.PnlMain, "PnlMain");
            this.PnlMain.ForeColor = System.Drawing.Color.White;
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.PnlMain.TitleHeight = 28;
            // 
            // doubleBufferedPanel2
            // 
            this.doubleBufferedPanel2.Controls.Add(this.dgvAllKeys);
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // dgvAllKeys
            // 
            this.dgvAllKeys.AllowUserToAddRows = false;
            this.dgvAllKeys.AllowUserToDeleteRows = false;
            this.dgvAllKeys.AllowUserToResizeColumns = false;
            this.dgvAllKeys.AllowUserToResizeRows = false;
            this.dgvAllKeys.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAllKeys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvAllKeys, "dgvAllKeys");
            this.dgvAllKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAllKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Num,
            this.colKeyUuid,
            this.ColKeyName,
            this.colAlgorithm,
            this.colKeyType,
            this.colCKRID,
            this.colKeyID,
            this.colKeyValueShow,
            this.colKeyValue,
            this.colStatus,
            this.colKeyIDValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAllKeys.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAllKeys.EnableHeadersVisualStyles = false;
            this.dgvAllKeys.LanguageKey = null;
            this.dgvAllKeys.MultiSelect = false;
            this.dgvAllKeys.Name = "dgvAllKeys";
            this.dgvAllKeys.RowHeadersVisible = false;
            this.dgvAllKeys.RowTemplate.Height = 30;
            this.dgvAllKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllKeys.SetLocation = true;
            this.dgvAllKeys.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllKeys_CellClick);
            this.dgvAllKeys.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAllKeys_CellMouseDown);
            // 
            // Column_Num
            // 
            this.Column_Num.DataPropertyName = "Num";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Num.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column_Num, "Column_Num");
            this.Column_Num.Name = "Column_Num";
            // 
            // colKeyUuid
            // 
            this.colKeyUuid.DataPropertyName = "Uuid";
            resources.ApplyResources(this.colKeyUuid, "colKeyUuid");
            this.colKeyUuid.Name = "colKeyUuid";
            this.colKeyUuid.ReadOnly = true;
            // 
            // ColKeyName
            // 
            this.ColKeyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColKeyName.DataPropertyName = "KeyAlias";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.ColKeyName.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ColKeyName, "ColKeyName");
            this.ColKeyName.MaxInputLength = 32;
            this.ColKeyName.Name = "ColKeyName";
            this.ColKeyName.ReadOnly = true;
            this.ColKeyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAlgorithm
            // 
            this.colAlgorithm.DataPropertyName = "Algorithm";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAlgorithm.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colAlgorithm, "colAlgorithm");
            this.colAlgorithm.Name = "colAlgorithm";
            this.colAlgorithm.ReadOnly = true;
            this.colAlgorithm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyType
            // 
            this.colKeyType.DataPropertyName = "KeyType";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colKeyType.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colKeyType, "colKeyType");
            this.colKeyType.Name = "colKeyType";
            this.colKeyType.ReadOnly = true;
            this.colKeyType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCKRID
            // 
            this.colCKRID.DataPropertyName = "CKRID";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCKRID.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.colCKRID, "colCKRID");
            this.colCKRID.Name = "colCKRID";
            this.colCKRID.ReadOnly = true;
            this.colCKRID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyID
            // 
            this.colKeyID.DataPropertyName = "KeyID";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colKeyID.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.colKeyID, "colKeyID");
            this.colKeyID.Name = "colKeyID";
            this.colKeyID.ReadOnly = true;
            this.colKeyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyValueShow
            // 
            this.colKeyValueShow.DataPropertyName = "KeyValueShow";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colKeyValueShow.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.colKeyValueShow, "colKeyValueShow");
            this.colKeyValueShow.Name = "colKeyValueShow";
            this.colKeyValueShow.ReadOnly = true;
            this.colKeyValueShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyValue
            // 
            this.colKeyValue.DataPropertyName = "KeyValue";
            resources.ApplyResources(this.colKeyValue, "colKeyValue");
            this.colKeyValue.Name = "colKeyValue";
            this.colKeyValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyIDValue
            // 
            this.colKeyIDValue.DataPropertyName = "KeyIDValue";
            resources.ApplyResources(this.colKeyIDValue, "colKeyIDValue");
            this.colKeyIDValue.Name = "colKeyIDValue";
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.Controls.Add(this.labKeyNum);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexPictureBox1);
            this.doubleBufferedPanel1.Controls.Add(this.lbKeyNum);
            this.doubleBufferedPanel1.Controls.Add(this.btnSendKey);
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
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
            this.vellabexPictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.vellabexPictureBox1, "vellabexPictureBox1");
            this.vellabexPictureBox1.Name = "vellabexPictureBox1";
            this.vellabexPictureBox1.SetLocation = false;
            this.vellabexPictureBox1.TabStop = false;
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
            // btnSendKey
            // 
            this.btnSendKey.BackColor = System.Drawing.Color.Transparent;
            this.btnSendKey.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(155)))), ((int)(((byte)(30)))));
            this.btnSendKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendKey.DeepColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            resources.ApplyResources(this.btnSendKey, "btnSendKey");
            this.btnSendKey.ForeColor = System.Drawing.Color.Black;
            this.btnSendKey.HightColor = System.Drawing.Color.White;
            this.btnSendKey.LanguageKey = null;
            this.btnSendKey.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnSendKey.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.btnSendKey.Name = "btnSendKey";
            this.btnSendKey.SetLocation = false;
            this.btnSendKey.Click += new System.EventHandler(this.btnSendKey_Click);
            // 
            // OTAUpdataKeyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PnlMain);
            resources.ApplyResources(this, "$this");
            this.Name = "OTAUpdataKeyControl";
            this.contextMenuStrip1.ResumeLayout(false);
            this.PnlMain.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllKeys)).EndInit();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.TitlePanel PnlMain;
        private Controls.VELLABEXDataGridView dgvAllKeys;
        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private Controls.VELLABEXButton btnSendKey;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unselectToolStripMenuItem;
        private Controls.VELLABEXLabel labKeyNum;
        private Controls.VELLABEXPictureBox vellabexPictureBox1;
        private Controls.VELLABEXLabel lbKeyNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyUuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColKeyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlgorithm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCKRID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyValueShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyIDValue;
    }
}
