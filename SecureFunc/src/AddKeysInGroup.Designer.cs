namespace SecureFunc
{
    partial class AddKeysInGroup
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddKeysInGroup));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DgvPanel = new Controls.DoubleBufferedPanel();
            this.dgvKeyInGroupList = new Controls.VELLABEXDataGridView();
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
            this.ButtonPanel = new Controls.DoubleBufferedPanel();
            this.Btnback = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnProgram = new System.Windows.Forms.Button();
            this.TopPanel = new Controls.DoubleBufferedPanel();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.btnSlelecAll = new System.Windows.Forms.Button();
            this.labGroup = new Controls.VELLABEXLabel();
            this.labTotal = new Controls.VELLABEXLabel();
            this.labAllKeysNum = new Controls.VELLABEXLabel();
            this.vellabexPictureBox2 = new Controls.VELLABEXPictureBox();
            this.vellabexPictureBox3 = new Controls.VELLABEXPictureBox();
            this.labCurrentGroupName = new Controls.VELLABEXLabel();
            this.labSelectedNum = new Controls.VELLABEXLabel();
            this.vellabexLabel2 = new Controls.VELLABEXLabel();
            this.vellabexPictureBox1 = new Controls.VELLABEXPictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DgvPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeyInGroupList)).BeginInit();
            this.ButtonPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgvPanel
            // 
            this.DgvPanel.Controls.Add(this.dgvKeyInGroupList);
            this.DgvPanel.Controls.Add(this.ButtonPanel);
            resources.ApplyResources(this.DgvPanel, "DgvPanel");
            this.DgvPanel.Name = "DgvPanel";
            // 
            // dgvKeyInGroupList
            // 
            this.dgvKeyInGroupList.AllowUserToAddRows = false;
            this.dgvKeyInGroupList.AllowUserToDeleteRows = false;
            this.dgvKeyInGroupList.AllowUserToResizeColumns = false;
            this.dgvKeyInGroupList.AllowUserToResizeRows = false;
            this.dgvKeyInGroupList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvKeyInGroupList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvKeyInGroupList, "dgvKeyInGroupList");
            this.dgvKeyInGroupList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvKeyInGroupList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
            this.colKeyUuid,
            this.ColKeyName,
            this.colAlgorithm,
            this.colKeyType,
            this.colCKRID,
            this.colKeyID,
            this.colKeyValueShow,
            this.colKeyValue,
            this.colStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKeyInGroupList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvKeyInGroupList.EnableHeadersVisualStyles = false;
            this.dgvKeyInGroupList.LanguageKey = null;
            this.dgvKeyInGroupList.MultiSelect = false;
            this.dgvKeyInGroupList.Name = "dgvKeyInGroupList";
            this.dgvKeyInGroupList.RowHeadersVisible = false;
            this.dgvKeyInGroupList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvKeyInGroupList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgvKeyInGroupList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvKeyInGroupList.RowTemplate.Height = 50;
            this.dgvKeyInGroupList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKeyInGroupList.SetLocation = true;
            this.dgvKeyInGroupList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKeyInGroupList_CellDoubleClick);
            this.dgvKeyInGroupList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKeyInGroupList_CellMouseDown);
            this.dgvKeyInGroupList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKeyInGroupList_CellValueChanged);
            this.dgvKeyInGroupList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKeyInGroupList_CurrentCellDirtyStateChanged);
            this.dgvKeyInGroupList.Sorted += new System.EventHandler(this.dgvKeyInGroupList_Sorted);
            // 
            // chkSelect
            // 
            this.chkSelect.DataPropertyName = "chkSelect";
            resources.ApplyResources(this.chkSelect, "chkSelect");
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colKeyUuid
            // 
            this.colKeyUuid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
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
            this.colKeyValueShow.FillWeight = 270F;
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
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonPanel.Controls.Add(this.Btnback);
            this.ButtonPanel.Controls.Add(this.BtnSave);
            this.ButtonPanel.Controls.Add(this.BtnProgram);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Name = "ButtonPanel";
            // 
            // Btnback
            // 
            this.Btnback.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Btnback, "Btnback");
            this.Btnback.Name = "Btnback";
            this.Btnback.UseVisualStyleBackColor = true;
            this.Btnback.Click += new System.EventHandler(this.Btnback_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnSave, "BtnSave");
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnProgram
            // 
            this.BtnProgram.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnProgram, "BtnProgram");
            this.BtnProgram.Name = "BtnProgram";
            this.BtnProgram.UseVisualStyleBackColor = true;
            this.BtnProgram.Click += new System.EventHandler(this.BtnProgram_Click);
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.SystemColors.Control;
            this.TopPanel.Controls.Add(this.btnUnselectAll);
            this.TopPanel.Controls.Add(this.btnSlelecAll);
            this.TopPanel.Controls.Add(this.labGroup);
            this.TopPanel.Controls.Add(this.labTotal);
            this.TopPanel.Controls.Add(this.labAllKeysNum);
            this.TopPanel.Controls.Add(this.vellabexPictureBox2);
            this.TopPanel.Controls.Add(this.vellabexPictureBox3);
            this.TopPanel.Controls.Add(this.labCurrentGroupName);
            this.TopPanel.Controls.Add(this.labSelectedNum);
            this.TopPanel.Controls.Add(this.vellabexLabel2);
            this.TopPanel.Controls.Add(this.vellabexPictureBox1);
            resources.ApplyResources(this.TopPanel, "TopPanel");
            this.TopPanel.Name = "TopPanel";
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.UseVisualStyleBackColor = true;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            // 
            // btnSlelecAll
            // 
            this.btnSlelecAll.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSlelecAll, "btnSlelecAll");
            this.btnSlelecAll.Name = "btnSlelecAll";
            this.btnSlelecAll.UseVisualStyleBackColor = true;
            this.btnSlelecAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // labGroup
            // 
            resources.ApplyResources(this.labGroup, "labGroup");
            this.labGroup.HelpKey = null;
            this.labGroup.LanguageKey = null;
            this.labGroup.Name = "labGroup";
            this.labGroup.SetLocation = true;
            // 
            // labTotal
            // 
            resources.ApplyResources(this.labTotal, "labTotal");
            this.labTotal.HelpKey = null;
            this.labTotal.LanguageKey = null;
            this.labTotal.Name = "labTotal";
            this.labTotal.SetLocation = true;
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
            // vellabexPictureBox2
            // 
            this.vellabexPictureBox2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.vellabexPictureBox2, "vellabexPictureBox2");
            this.vellabexPictureBox2.Name = "vellabexPictureBox2";
            this.vellabexPictureBox2.SetLocation = false;
            this.vellabexPictureBox2.TabStop = false;
            // 
            // vellabexPictureBox3
            // 
            this.vellabexPictureBox3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.vellabexPictureBox3, "vellabexPictureBox3");
            this.vellabexPictureBox3.Name = "vellabexPictureBox3";
            this.vellabexPictureBox3.SetLocation = false;
            this.vellabexPictureBox3.TabStop = false;
            // 
            // labCurrentGroupName
            // 
            resources.ApplyResources(this.labCurrentGroupName, "labCurrentGroupName");
            this.labCurrentGroupName.HelpKey = null;
            this.labCurrentGroupName.LanguageKey = null;
            this.labCurrentGroupName.Name = "labCurrentGroupName";
            this.labCurrentGroupName.SetLocation = true;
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
            // vellabexLabel2
            // 
            resources.ApplyResources(this.vellabexLabel2, "vellabexLabel2");
            this.vellabexLabel2.HelpKey = null;
            this.vellabexLabel2.LanguageKey = null;
            this.vellabexLabel2.Name = "vellabexLabel2";
            this.vellabexLabel2.SetLocation = true;
            // 
            // vellabexPictureBox1
            // 
            this.vellabexPictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.vellabexPictureBox1, "vellabexPictureBox1");
            this.vellabexPictureBox1.Name = "vellabexPictureBox1";
            this.vellabexPictureBox1.SetLocation = false;
            this.vellabexPictureBox1.TabStop = false;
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
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // unselectToolStripMenuItem
            // 
            this.unselectToolStripMenuItem.Name = "unselectToolStripMenuItem";
            resources.ApplyResources(this.unselectToolStripMenuItem, "unselectToolStripMenuItem");
            this.unselectToolStripMenuItem.Click += new System.EventHandler(this.unselectToolStripMenuItem_Click);
            // 
            // AddKeysInGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.DgvPanel);
            this.Controls.Add(this.TopPanel);
            this.Name = "AddKeysInGroup";
            this.Load += new System.EventHandler(this.AddKeysInGroup_Load);
            this.DgvPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeyInGroupList)).EndInit();
            this.ButtonPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.VELLABEXLabel labCurrentGroupName;
        private Controls.VELLABEXLabel labGroup;
        private Controls.VELLABEXPictureBox vellabexPictureBox1;
        private Controls.VELLABEXLabel vellabexLabel2;
        private Controls.VELLABEXPictureBox vellabexPictureBox3;
        private Controls.VELLABEXLabel labAllKeysNum;
        private Controls.VELLABEXLabel labTotal;
        private Controls.VELLABEXPictureBox vellabexPictureBox2;
        private Controls.VELLABEXLabel labSelectedNum;
        private Controls.VELLABEXDataGridView dgvKeyInGroupList;
        private Controls.DoubleBufferedPanel ButtonPanel;
        private Controls.DoubleBufferedPanel TopPanel;
        private Controls.DoubleBufferedPanel DgvPanel;
        private System.Windows.Forms.Button btnUnselectAll;
        private System.Windows.Forms.Button btnSlelecAll;
        private System.Windows.Forms.Button Btnback;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnProgram;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unselectToolStripMenuItem;
    }
}
