namespace SecureFunc
{
    using Controls;
using global::Global;

    partial class EncryptionKeyList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Controls.TitlePanel PnlMain;
        private Controls.VELLABEXDataGridView dgvKeyList;
        private Controls.VELLABEXButton btnAutoGenerateKeys;
        private Controls.VELLABEXButton btnDeleteKey;
        private Controls.VELLABEXButton btnNewKey;
        private Controls.VELLABEXLabel lbKeyNum;
        private Controls.VELLABEXLabel labKeyNum;
        private Controls.VELLABEXPictureBox vellabexPictureBox1;
        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private Controls.VELLABEXLabel vellabexLabel1;
        private Controls.VELLABEXLabel LabMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyUuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColKeyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlgorithm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCKRID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyValueShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyIDValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EncryptionKeyList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();

            this.PnlMain = new Controls.TitlePanel();
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.dgvKeyList = new Controls.VELLABEXDataGridView();
            this.colKeyNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyUuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColKeyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlgorithm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCKRID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyValueShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyIDValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.vellabexLabel1 = new Controls.VELLABEXLabel();
            this.LabMax = new Controls.VELLABEXLabel();
            this.btnAutoGenerateKeys = new Controls.VELLABEXButton();
            this.vellabexPictureBox1 = new Controls.VELLABEXPictureBox();
            this.labKeyNum = new Controls.VELLABEXLabel();
            this.btnDeleteKey = new Controls.VELLABEXButton();
            this.lbKeyNum = new Controls.VELLABEXLabel();
            this.btnNewKey = new Controls.VELLABEXButton();


            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();


            this.PnlMain.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeyList)).BeginInit();
            this.doubleBufferedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).BeginInit();


            this.contextMenuStrip1.SuspendLayout();


            this.SuspendLayout();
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
            this.doubleBufferedPanel2.Controls.Add(this.dgvKeyList);
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // dgvKeyList
            // 
            this.dgvKeyList.AllowUserToAddRows = false;
            this.dgvKeyList.AllowUserToDeleteRows = false;
            this.dgvKeyList.AllowUserToResizeColumns = false;
            this.dgvKeyList.AllowUserToResizeRows = false;
            this.dgvKeyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvKeyList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvKeyList, "dgvKeyList");
            this.dgvKeyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvKeyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKeyNum,
            this.colKeyUuid,
            this.ColKeyName,
            this.colAlgorithm,
            this.colKeyType,
            this.colCKRID,
            this.colKeyID,
            this.colKeyValue,
            this.colKeyValueShow,
            this.colKeyIDValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKeyList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvKeyList.EnableHeadersVisualStyles = false;
            this.dgvKeyList.LanguageKey = null;
            this.dgvKeyList.Name = "dgvKeyList";
            this.dgvKeyList.RowHeadersVisible = false;
            this.dgvKeyList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvKeyList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgvKeyList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvKeyList.RowTemplate.Height = 50;
            this.dgvKeyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKeyList.SetLocation = true;
            this.dgvKeyList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKeyList_CellClick);
            this.dgvKeyList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKeyList_CellDoubleClick);
            this.dgvKeyList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKeyList_CellMouseDown);


            
            // 
            // colKeyNum
            // 
            this.colKeyNum.DataPropertyName = "KeyNO";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colKeyNum.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colKeyNum, "colKeyNum");
            this.colKeyNum.Name = "colKeyNum";
            this.colKeyNum.ReadOnly = true;
            this.colKeyNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyUuid
            // 
            this.colKeyUuid.DataPropertyName = "Uuid";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colKeyUuid.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colKeyUuid, "colKeyUuid");
            this.colKeyUuid.Name = "colKeyUuid";
            this.colKeyUuid.ReadOnly = true;
            // 
            // ColKeyName
            // 
            this.ColKeyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColKeyName.DataPropertyName = "KeyAlias";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.ColKeyName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ColKeyName, "ColKeyName");
            this.ColKeyName.MaxInputLength = 32;
            this.ColKeyName.Name = "ColKeyName";
            this.ColKeyName.ReadOnly = true;
            this.ColKeyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAlgorithm
            // 
            this.colAlgorithm.DataPropertyName = "Algorithm";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colAlgorithm.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colAlgorithm, "colAlgorithm");
            this.colAlgorithm.Name = "colAlgorithm";
            this.colAlgorithm.ReadOnly = true;
            this.colAlgorithm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyType
            // 
            this.colKeyType.DataPropertyName = "KeyType";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colKeyType.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.colKeyType, "colKeyType");
            this.colKeyType.Name = "colKeyType";
            this.colKeyType.ReadOnly = true;
            this.colKeyType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCKRID
            // 
            this.colCKRID.DataPropertyName = "CKRID";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colCKRID.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.colCKRID, "colCKRID");
            this.colCKRID.Name = "colCKRID";
            this.colCKRID.ReadOnly = true;
            this.colCKRID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyID
            // 
            this.colKeyID.DataPropertyName = "KeyID";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colKeyID.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.colKeyID, "colKeyID");
            this.colKeyID.Name = "colKeyID";
            this.colKeyID.ReadOnly = true;
            this.colKeyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyValue
            // 
            this.colKeyValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colKeyValue.DataPropertyName = "KeyValue";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colKeyValue.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.colKeyValue, "colKeyValue");
            this.colKeyValue.MaxInputLength = 64;
            this.colKeyValue.Name = "colKeyValue";
            this.colKeyValue.ReadOnly = true;
            this.colKeyValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyValueShow
            // 
            this.colKeyValueShow.DataPropertyName = "KeyValueShow";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colKeyValueShow.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.colKeyValueShow, "colKeyValueShow");
            this.colKeyValueShow.Name = "colKeyValueShow";
            this.colKeyValueShow.ReadOnly = true;
            this.colKeyValueShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKeyIDValue
            // 
            this.colKeyIDValue.DataPropertyName = "KeyIDValue";
            resources.ApplyResources(this.colKeyIDValue, "colKeyIDValue");
            this.colKeyIDValue.Name = "colKeyIDValue";
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.Controls.Add(this.vellabexLabel1);
            this.doubleBufferedPanel1.Controls.Add(this.LabMax);
            this.doubleBufferedPanel1.Controls.Add(this.btnAutoGenerateKeys);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexPictureBox1);
            this.doubleBufferedPanel1.Controls.Add(this.labKeyNum);
            this.doubleBufferedPanel1.Controls.Add(this.btnDeleteKey);
            this.doubleBufferedPanel1.Controls.Add(this.lbKeyNum);
            this.doubleBufferedPanel1.Controls.Add(this.btnNewKey);
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            // 
            // vellabexLabel1
            // 
            resources.ApplyResources(this.vellabexLabel1, "vellabexLabel1");
            this.vellabexLabel1.ForeColor = System.Drawing.Color.Black;
            this.vellabexLabel1.HelpKey = null;
            this.vellabexLabel1.LanguageKey = null;
            this.vellabexLabel1.Name = "vellabexLabel1";
            this.vellabexLabel1.SetLocation = true;
            // 
            // LabMax
            // 
            resources.ApplyResources(this.LabMax, "LabMax");
            this.LabMax.ForeColor = System.Drawing.Color.Black;
            this.LabMax.HelpKey = null;
            this.LabMax.LanguageKey = null;
            this.LabMax.Name = "LabMax";
            this.LabMax.SetLocation = true;
            // 
            // btnAutoGenerateKeys
            // 
            this.btnAutoGenerateKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoGenerateKeys.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(155)))), ((int)(((byte)(30)))));
            this.btnAutoGenerateKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoGenerateKeys.DeepColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            resources.ApplyResources(this.btnAutoGenerateKeys, "btnAutoGenerateKeys");
            this.btnAutoGenerateKeys.ForeColor = System.Drawing.Color.Black;
            this.btnAutoGenerateKeys.HightColor = System.Drawing.Color.White;
            this.btnAutoGenerateKeys.LanguageKey = null;
            this.btnAutoGenerateKeys.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnAutoGenerateKeys.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.btnAutoGenerateKeys.Name = "btnAutoGenerateKeys";
            this.btnAutoGenerateKeys.SetLocation = false;
            this.btnAutoGenerateKeys.Click += new System.EventHandler(this.btnAutoGenerateKeys_Click);
            // 
            // vellabexPictureBox1
            // 
            this.vellabexPictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.vellabexPictureBox1, "vellabexPictureBox1");
            this.vellabexPictureBox1.Name = "vellabexPictureBox1";
            this.vellabexPictureBox1.SetLocation = false;
            this.vellabexPictureBox1.TabStop = false;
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
            // btnDeleteKey
            // 
            this.btnDeleteKey.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteKey.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(155)))), ((int)(((byte)(30)))));
            this.btnDeleteKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteKey.DeepColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            resources.ApplyResources(this.btnDeleteKey, "btnDeleteKey");
            this.btnDeleteKey.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteKey.HightColor = System.Drawing.Color.White;
            this.btnDeleteKey.LanguageKey = null;
            this.btnDeleteKey.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnDeleteKey.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.btnDeleteKey.Name = "btnDeleteKey";
            this.btnDeleteKey.SetLocation = false;
            this.btnDeleteKey.Click += new System.EventHandler(this.btnDeleteKey_Click);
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
            // btnNewKey
            // 
            this.btnNewKey.BackColor = System.Drawing.Color.Transparent;
            this.btnNewKey.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(155)))), ((int)(((byte)(30)))));
            this.btnNewKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewKey.DeepColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            resources.ApplyResources(this.btnNewKey, "btnNewKey");
            this.btnNewKey.ForeColor = System.Drawing.Color.Black;
            this.btnNewKey.HightColor = System.Drawing.Color.White;
            this.btnNewKey.LanguageKey = null;
            this.btnNewKey.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnNewKey.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.btnNewKey.Name = "btnNewKey";
            this.btnNewKey.SetLocation = false;
            this.btnNewKey.Click += new System.EventHandler(this.btnNewKey_Click);



            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);




            // 
            // EncryptionKeyList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PnlMain);
            resources.ApplyResources(this, "$this");
            this.Name = "EncryptionKeyList";
            this.PnlMain.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeyList)).EndInit();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).EndInit();


 
            this.contextMenuStrip1.ResumeLayout(false);



            this.ResumeLayout(false);

        }

        #endregion
    }
}
