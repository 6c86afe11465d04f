namespace SecureFunc
{
    partial class ProgramKeyToRadio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramKeyToRadio));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PnlMain = new Controls.TitlePanel();
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.dgvAllKeys = new Controls.VELLABEXDataGridView();
            this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.vellabexButton1 = new Controls.VELLABEXButton();
            this.btnNewKey = new Controls.VELLABEXButton();
            this.vellabexPictureBox2 = new Controls.VELLABEXPictureBox();
            this.labSelectedNum = new Controls.VELLABEXLabel();
            this.labTotal = new Controls.VELLABEXLabel();
            this.vellabexLabel2 = new Controls.VELLABEXLabel();
            this.labAllKeysNum = new Controls.VELLABEXLabel();
            this.vellabexPictureBox3 = new Controls.VELLABEXPictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlMain.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllKeys)).BeginInit();
            this.doubleBufferedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox3)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            resources.ApplyResources(this.PnlMain, "PnlMain");
            this.PnlMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.PnlMain.Controls.Add(this.doubleBufferedPanel2);
            this.PnlMain.Controls.Add(this.doubleBufferedPanel1);
            this.PnlMain.ForeColor = System.Drawing.Color.White;
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.PnlMain.TitleHeight = 28;
            // 
            // doubleBufferedPanel2
            // 
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Controls.Add(this.dgvAllKeys);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // dgvAllKeys
            // 
            resources.ApplyResources(this.dgvAllKeys, "dgvAllKeys");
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
            this.dgvAllKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAllKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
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
            this.dgvAllKeys.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllKeys_CellDoubleClick);
            this.dgvAllKeys.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAllKeys_CellMouseDown);
            this.dgvAllKeys.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllKeys_CellValueChanged);
            this.dgvAllKeys.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAllKeys_CurrentCellDirtyStateChanged);
            this.dgvAllKeys.Sorted += new System.EventHandler(this.dgvAllKeys_Sorted);
            // 
            // chkSelect
            // 
            this.chkSelect.DataPropertyName = "chkSelect";
            this.chkSelect.FalseValue = "False";
            resources.ApplyResources(this.chkSelect, "chkSelect");
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chkSelect.TrueValue = "True";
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.ColKeyName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ColKeyName, "ColKeyName");
            this.ColKeyName.MaxInputLength = 32;
            this.ColKeyName.Name = "ColKeyName";
            this.ColKeyName.ReadOnly = true;
            this.ColKeyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAlgorithm
            // 
            this.colAlgorithm.DataPropertyName = "Algorithm";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAlgorithm.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colAlgorithm, "colAlgorithm");
            this.colAlgorithm.Name = "colAlgorithm";
            this.colAlgorithm.ReadOnly = true;
            this.colAlgorithm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyType
            // 
            this.colKeyType.DataPropertyName = "KeyType";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colKeyType.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colKeyType, "colKeyType");
            this.colKeyType.Name = "colKeyType";
            this.colKeyType.ReadOnly = true;
            this.colKeyType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCKRID
            // 
            this.colCKRID.DataPropertyName = "CKRID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCKRID.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colCKRID, "colCKRID");
            this.colCKRID.Name = "colCKRID";
            this.colCKRID.ReadOnly = true;
            this.colCKRID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyID
            // 
            this.colKeyID.DataPropertyName = "KeyID";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colKeyID.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.colKeyID, "colKeyID");
            this.colKeyID.Name = "colKeyID";
            this.colKeyID.ReadOnly = true;
            this.colKeyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyValueShow
            // 
            this.colKeyValueShow.DataPropertyName = "KeyValueShow";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colKeyValueShow.DefaultCellStyle = dataGridViewCellStyle8;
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
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Controls.Add(this.vellabexButton1);
            this.doubleBufferedPanel1.Controls.Add(this.btnNewKey);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexPictureBox2);
            this.doubleBufferedPanel1.Controls.Add(this.labSelectedNum);
            this.doubleBufferedPanel1.Controls.Add(this.labTotal);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexLabel2);
            this.doubleBufferedPanel1.Controls.Add(this.labAllKeysNum);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexPictureBox3);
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
            this.vellabexButton1.Click += new System.EventHandler(this.btnUnSelectAll_Click);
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
            this.btnNewKey.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // vellabexPictureBox2
            // 
            resources.ApplyResources(this.vellabexPictureBox2, "vellabexPictureBox2");
            this.vellabexPictureBox2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.vellabexPictureBox2.Name = "vellabexPictureBox2";
            this.vellabexPictureBox2.SetLocation = false;
            this.vellabexPictureBox2.TabStop = false;
            // 
            // labSelectedNum
            // 
            resources.ApplyResources(this.labSelectedNum, "labSelectedNum");
            this.labSelectedNum.ForeColor = System.Drawing.Color.Red;
            this.labSelectedNum.HelpKey = null;
            this.labSelectedNum.LanguageKey = null;
            this.labSelectedNum.Name = "labSelectedNum";
            this.labSelectedNum.SetLocation = true;
            // 
            // labTotal
            // 
            resources.ApplyResources(this.labTotal, "labTotal");
            this.labTotal.ForeColor = System.Drawing.Color.Black;
            this.labTotal.HelpKey = null;
            this.labTotal.LanguageKey = null;
            this.labTotal.Name = "labTotal";
            this.labTotal.SetLocation = true;
            // 
            // vellabexLabel2
            // 
            resources.ApplyResources(this.vellabexLabel2, "vellabexLabel2");
            this.vellabexLabel2.ForeColor = System.Drawing.Color.Black;
            this.vellabexLabel2.HelpKey = null;
            this.vellabexLabel2.LanguageKey = null;
            this.vellabexLabel2.Name = "vellabexLabel2";
            this.vellabexLabel2.SetLocation = true;
            // 
            // labAllKeysNum
            // 
            resources.ApplyResources(this.labAllKeysNum, "labAllKeysNum");
            this.labAllKeysNum.ForeColor = System.Drawing.Color.Red;
            this.labAllKeysNum.HelpKey = null;
            this.labAllKeysNum.LanguageKey = null;
            this.labAllKeysNum.Name = "labAllKeysNum";
            this.labAllKeysNum.SetLocation = true;
            // 
            // vellabexPictureBox3
            // 
            resources.ApplyResources(this.vellabexPictureBox3, "vellabexPictureBox3");
            this.vellabexPictureBox3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.vellabexPictureBox3.Name = "vellabexPictureBox3";
            this.vellabexPictureBox3.SetLocation = false;
            this.vellabexPictureBox3.TabStop = false;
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
            // ProgramKeyToRadio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PnlMain);
            this.Name = "ProgramKeyToRadio";
            this.PnlMain.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllKeys)).EndInit();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox3)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Controls.TitlePanel PnlMain;
        private Controls.VELLABEXDataGridView dgvAllKeys;
        private Controls.VELLABEXLabel labSelectedNum;
        private Controls.VELLABEXLabel vellabexLabel2;
        private Controls.VELLABEXPictureBox vellabexPictureBox3;
        private Controls.VELLABEXLabel labAllKeysNum;
        private Controls.VELLABEXLabel labTotal;
        private Controls.VELLABEXPictureBox vellabexPictureBox2;
        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private Controls.VELLABEXButton btnNewKey;
        private Controls.VELLABEXButton vellabexButton1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelect;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unselectToolStripMenuItem;
    }
}
