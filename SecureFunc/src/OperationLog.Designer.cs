namespace SecureFunc
{
	partial class OperationLog
	{
		/// <summary> 
		/// required designer support.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// release all cost resources.
		/// </summary>
		/// <param name="disposing">true to release the management resources, false to only release nonmanagement resources.</param>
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
		/// required method for designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationLog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PanelLog = new Controls.TitlePanel();
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.dgvLogRecord = new Controls.VELLABEXDataGridView();
            this.colLogNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRadioMSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.cbxRadioMSN = new Controls.VELLABEXComboBox();
            this.labUserType = new Controls.VELLABEXLabel();
            this.cbxUserType = new Controls.VELLABEXComboBox();
            this.labRadioMSN = new Controls.VELLABEXLabel();
            this.PanelLog.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogRecord)).BeginInit();
            this.doubleBufferedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelLog
            // 
            this.PanelLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.PanelLog.Controls.Add(this.doubleBufferedPanel2);
            this.PanelLog.Controls.Add(this.doubleBufferedPanel1);
            resources.ApplyResources(this.PanelLog, "PanelLog");
            this.PanelLog.ForeColor = System.Drawing.Color.White;
            this.PanelLog.Name = "PanelLog";
            this.PanelLog.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.PanelLog.TitleHeight = 28;
            // 
            // doubleBufferedPanel2
            // 
            this.doubleBufferedPanel2.Controls.Add(this.dgvLogRecord);
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // dgvLogRecord
            // 
            this.dgvLogRecord.AllowUserToAddRows = false;
            this.dgvLogRecord.AllowUserToDeleteRows = false;
            this.dgvLogRecord.AllowUserToResizeColumns = false;
            this.dgvLogRecord.AllowUserToResizeRows = false;
            this.dgvLogRecord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvLogRecord, "dgvLogRecord");
            this.dgvLogRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLogRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLogNO,
            this.colDateTime,
            this.colUserType,
            this.colLog,
            this.colRadioMSN});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLogRecord.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLogRecord.EnableHeadersVisualStyles = false;
            this.dgvLogRecord.LanguageKey = null;
            this.dgvLogRecord.Name = "dgvLogRecord";
            this.dgvLogRecord.RowHeadersVisible = false;
            this.dgvLogRecord.RowTemplate.Height = 30;
            this.dgvLogRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogRecord.SetLocation = true;
            // 
            // colLogNO
            // 
            this.colLogNO.DataPropertyName = "No";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colLogNO.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colLogNO, "colLogNO");
            this.colLogNO.Name = "colLogNO";
            this.colLogNO.ReadOnly = true;
            this.colLogNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDateTime
            // 
            this.colDateTime.DataPropertyName = "Date Time";
            this.colDateTime.FillWeight = 150F;
            resources.ApplyResources(this.colDateTime, "colDateTime");
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.ReadOnly = true;
            this.colDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUserType
            // 
            this.colUserType.DataPropertyName = "User Type";
            resources.ApplyResources(this.colUserType, "colUserType");
            this.colUserType.Name = "colUserType";
            this.colUserType.ReadOnly = true;
            this.colUserType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLog
            // 
            this.colLog.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLog.DataPropertyName = "Log";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colLog.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colLog, "colLog");
            this.colLog.Name = "colLog";
            this.colLog.ReadOnly = true;
            this.colLog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRadioMSN
            // 
            this.colRadioMSN.DataPropertyName = "Radio MSN";
            resources.ApplyResources(this.colRadioMSN, "colRadioMSN");
            this.colRadioMSN.Name = "colRadioMSN";
            this.colRadioMSN.ReadOnly = true;
            this.colRadioMSN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.Controls.Add(this.BtnSearch);
            this.doubleBufferedPanel1.Controls.Add(this.cbxRadioMSN);
            this.doubleBufferedPanel1.Controls.Add(this.labUserType);
            this.doubleBufferedPanel1.Controls.Add(this.cbxUserType);
            this.doubleBufferedPanel1.Controls.Add(this.labRadioMSN);
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            // 
            // BtnSearch
            // 
            this.BtnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnSearch, "BtnSearch");
            this.BtnSearch.ForeColor = System.Drawing.Color.Black;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // cbxRadioMSN
            // 
            this.cbxRadioMSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxRadioMSN, "cbxRadioMSN");
            this.cbxRadioMSN.ForeColor = System.Drawing.Color.Black;
            this.cbxRadioMSN.FormattingEnabled = true;
            this.cbxRadioMSN.HelpKey = null;
            this.cbxRadioMSN.Items.AddRange(new object[] {
            resources.GetString("cbxRadioMSN.Items")});
            this.cbxRadioMSN.LanguageKey = null;
            this.cbxRadioMSN.Name = "cbxRadioMSN";
            this.cbxRadioMSN.SetLocation = false;
            // 
            // labUserType
            // 
            resources.ApplyResources(this.labUserType, "labUserType");
            this.labUserType.ForeColor = System.Drawing.Color.Black;
            this.labUserType.HelpKey = null;
            this.labUserType.LanguageKey = null;
            this.labUserType.Name = "labUserType";
            this.labUserType.SetLocation = true;
            // 
            // cbxUserType
            // 
            this.cbxUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxUserType, "cbxUserType");
            this.cbxUserType.ForeColor = System.Drawing.Color.Black;
            this.cbxUserType.FormattingEnabled = true;
            this.cbxUserType.HelpKey = null;
            this.cbxUserType.Items.AddRange(new object[] {
            resources.GetString("cbxUserType.Items")});
            this.cbxUserType.LanguageKey = null;
            this.cbxUserType.Name = "cbxUserType";
            this.cbxUserType.SetLocation = false;
            // 
            // labRadioMSN
            // 
            resources.ApplyResources(this.labRadioMSN, "labRadioMSN");
            this.labRadioMSN.ForeColor = System.Drawing.Color.Black;
            this.labRadioMSN.HelpKey = null;
            this.labRadioMSN.LanguageKey = null;
            this.labRadioMSN.Name = "labRadioMSN";
            this.labRadioMSN.SetLocation = true;
            // 
            // OperationLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PanelLog);
            resources.ApplyResources(this, "$this");
            this.Name = "OperationLog";
            this.PanelLog.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogRecord)).EndInit();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.TitlePanel PanelLog;
        private Controls.VELLABEXDataGridView dgvLogRecord;
        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRadioMSN;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private System.Windows.Forms.Button BtnSearch;
        private Controls.VELLABEXComboBox cbxRadioMSN;
        private Controls.VELLABEXLabel labUserType;
        private Controls.VELLABEXComboBox cbxUserType;
        private Controls.VELLABEXLabel labRadioMSN;

	}
}
