namespace SecureFunc
{
    partial class frmAddEncryptionKey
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEncryptionKey));
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancle = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.button_Clear = new System.Windows.Forms.Button();
            this.boxKeyValue = new Controls.VELLABEXTextBox();
            this.labKeyValueCurrentNum = new Controls.VELLABEXLabel();
            this.vellabexLabel1 = new Controls.VELLABEXLabel();
            this.newVELLABEXKeyID = new Controls.NewVELLABEXNumericUpDown();
            this.newPPSCKRID = new Controls.NewVELLABEXNumericUpDown();
            this.cboKeyType = new Controls.VELLABEXComboBox();
            this.cboAlgorithm = new Controls.VELLABEXComboBox();
            this.boxKeyAlias = new Controls.VELLABEXTextBox();
            this.labKeyID = new Controls.VELLABEXLabel();
            this.labCKRID = new Controls.VELLABEXLabel();
            this.labKeyType = new Controls.VELLABEXLabel();
            this.labAlgorithm = new Controls.VELLABEXLabel();
            this.labKeyAlias = new Controls.VELLABEXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.newVELLABEXKeyID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPPSCKRID)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnCancle, "BtnCancle");
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_Generate, "btn_Generate");
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // button_Clear
            // 
            this.button_Clear.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // boxKeyValue
            // 
            this.boxKeyValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.boxKeyValue, "boxKeyValue");
            this.boxKeyValue.HelpKey = null;
            this.boxKeyValue.Name = "boxKeyValue";
            this.boxKeyValue.SetLocation = false;
            this.boxKeyValue.TextChanged += new System.EventHandler(this.boxKeyValue_TextChanged);
            this.boxKeyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.boxKeyValue_KeyPress);
            // 
            // labKeyValueCurrentNum
            // 
            resources.ApplyResources(this.labKeyValueCurrentNum, "labKeyValueCurrentNum");
            this.labKeyValueCurrentNum.HelpKey = null;
            this.labKeyValueCurrentNum.LanguageKey = null;
            this.labKeyValueCurrentNum.Name = "labKeyValueCurrentNum";
            this.labKeyValueCurrentNum.SetLocation = true;
            // 
            // vellabexLabel1
            // 
            resources.ApplyResources(this.vellabexLabel1, "vellabexLabel1");
            this.vellabexLabel1.HelpKey = null;
            this.vellabexLabel1.LanguageKey = null;
            this.vellabexLabel1.Name = "vellabexLabel1";
            this.vellabexLabel1.SetLocation = true;
            // 
            // newVELLABEXKeyID
            // 
            resources.ApplyResources(this.newVELLABEXKeyID, "newVELLABEXKeyID");
            this.newVELLABEXKeyID.HelpKey = null;
            this.newVELLABEXKeyID.Hexadecimal = true;
            this.newVELLABEXKeyID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.newVELLABEXKeyID.Name = "newVELLABEXKeyID";
            this.newVELLABEXKeyID.SetLocation = false;
            this.newVELLABEXKeyID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // newPPSCKRID
            // 
            resources.ApplyResources(this.newPPSCKRID, "newPPSCKRID");
            this.newPPSCKRID.HelpKey = null;
            this.newPPSCKRID.Name = "newPPSCKRID";
            this.newPPSCKRID.SetLocation = false;
            this.newPPSCKRID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cboKeyType
            // 
            this.cboKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboKeyType, "cboKeyType");
            this.cboKeyType.FormattingEnabled = true;
            this.cboKeyType.HelpKey = null;
            this.cboKeyType.Items.AddRange(new object[] {
            resources.GetString("cboKeyType.Items"),
            resources.GetString("cboKeyType.Items1")});
            this.cboKeyType.LanguageKey = null;
            this.cboKeyType.Name = "cboKeyType";
            this.cboKeyType.SetLocation = false;
            this.cboKeyType.SelectedIndexChanged += new System.EventHandler(this.cboKeyType_SelectedIndexChanged);
            // 
            // cboAlgorithm
            // 
            this.cboAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAlgorithm, "cboAlgorithm");
            this.cboAlgorithm.FormattingEnabled = true;
            this.cboAlgorithm.HelpKey = null;
            this.cboAlgorithm.Items.AddRange(new object[] {
            resources.GetString("cboAlgorithm.Items"),
            resources.GetString("cboAlgorithm.Items1"),
            resources.GetString("cboAlgorithm.Items2")});
            this.cboAlgorithm.LanguageKey = null;
            this.cboAlgorithm.Name = "cboAlgorithm";
            this.cboAlgorithm.SetLocation = false;
            this.cboAlgorithm.SelectedIndexChanged += new System.EventHandler(this.cboAlgorithm_SelectedIndexChanged);
            // 
            // boxKeyAlias
            // 
            resources.ApplyResources(this.boxKeyAlias, "boxKeyAlias");
            this.boxKeyAlias.HelpKey = null;
            this.boxKeyAlias.Name = "boxKeyAlias";
            this.boxKeyAlias.SetLocation = false;
            // 
            // labKeyID
            // 
            resources.ApplyResources(this.labKeyID, "labKeyID");
            this.labKeyID.HelpKey = null;
            this.labKeyID.LanguageKey = null;
            this.labKeyID.Name = "labKeyID";
            this.labKeyID.SetLocation = true;
            // 
            // labCKRID
            // 
            resources.ApplyResources(this.labCKRID, "labCKRID");
            this.labCKRID.HelpKey = null;
            this.labCKRID.LanguageKey = null;
            this.labCKRID.Name = "labCKRID";
            this.labCKRID.SetLocation = true;
            // 
            // labKeyType
            // 
            resources.ApplyResources(this.labKeyType, "labKeyType");
            this.labKeyType.HelpKey = null;
            this.labKeyType.LanguageKey = null;
            this.labKeyType.Name = "labKeyType";
            this.labKeyType.SetLocation = true;
            // 
            // labAlgorithm
            // 
            resources.ApplyResources(this.labAlgorithm, "labAlgorithm");
            this.labAlgorithm.HelpKey = null;
            this.labAlgorithm.LanguageKey = null;
            this.labAlgorithm.Name = "labAlgorithm";
            this.labAlgorithm.SetLocation = true;
            // 
            // labKeyAlias
            // 
            resources.ApplyResources(this.labKeyAlias, "labKeyAlias");
            this.labKeyAlias.HelpKey = null;
            this.labKeyAlias.LanguageKey = null;
            this.labKeyAlias.Name = "labKeyAlias";
            this.labKeyAlias.SetLocation = true;
            // 
            // frmAddEncryptionKey
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btn_Generate);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.boxKeyValue);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.labKeyValueCurrentNum);
            this.Controls.Add(this.vellabexLabel1);
            this.Controls.Add(this.newVELLABEXKeyID);
            this.Controls.Add(this.newPPSCKRID);
            this.Controls.Add(this.cboKeyType);
            this.Controls.Add(this.cboAlgorithm);
            this.Controls.Add(this.boxKeyAlias);
            this.Controls.Add(this.labKeyID);
            this.Controls.Add(this.labCKRID);
            this.Controls.Add(this.labKeyType);
            this.Controls.Add(this.labAlgorithm);
            this.Controls.Add(this.labKeyAlias);
            this.Name = "frmAddEncryptionKey";
            ((System.ComponentModel.ISupportInitialize)(this.newVELLABEXKeyID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPPSCKRID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.VELLABEXLabel labKeyAlias;
        private Controls.VELLABEXLabel labAlgorithm;
        private Controls.VELLABEXLabel labKeyType;
        private Controls.VELLABEXLabel labCKRID;
        private Controls.VELLABEXLabel labKeyID;
        private Controls.VELLABEXTextBox boxKeyAlias;
        private Controls.VELLABEXComboBox cboAlgorithm;
        private Controls.VELLABEXComboBox cboKeyType;
        private Controls.NewVELLABEXNumericUpDown newPPSCKRID;
        private Controls.NewVELLABEXNumericUpDown newVELLABEXKeyID;
        private Controls.VELLABEXLabel vellabexLabel1;
        private Controls.VELLABEXLabel labKeyValueCurrentNum;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancle;
        private Controls.VELLABEXTextBox boxKeyValue;
        private System.Windows.Forms.Button btn_Generate;
        private System.Windows.Forms.Button button_Clear;
    }
}
