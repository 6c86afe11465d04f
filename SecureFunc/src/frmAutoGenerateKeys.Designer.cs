namespace SecureFunc {
    partial class frmAutoGenerateKeys {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoGenerateKeys));
            this.labNumberOfKeys = new Controls.VELLABEXLabel();
            this.labNameAliasPrefix = new Controls.VELLABEXLabel();
            this.labAlgorithm = new Controls.VELLABEXLabel();
            this.labKeyType = new Controls.VELLABEXLabel();
            this.labInitialCKRID = new Controls.VELLABEXLabel();
            this.labInitialKeyID = new Controls.VELLABEXLabel();
            this.cbxAlgorithm = new Controls.VELLABEXComboBox();
            this.cbxKeyType = new Controls.VELLABEXComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.updownlabInitialKeyID = new Controls.VELLABEXNumericUpDown();
            this.updownIniialCkrID = new Controls.VELLABEXNumericUpDown();
            this.tbxNameAliasPrefix = new Controls.VELLABEXTextBox();
            this.updownUmberOfKeys = new Controls.VELLABEXNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.updownlabInitialKeyID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownIniialCkrID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownUmberOfKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // labNumberOfKeys
            // 
            resources.ApplyResources(this.labNumberOfKeys, "labNumberOfKeys");
            this.labNumberOfKeys.HelpKey = null;
            this.labNumberOfKeys.LanguageKey = null;
            this.labNumberOfKeys.Name = "labNumberOfKeys";
            this.labNumberOfKeys.SetLocation = true;
            // 
            // labNameAliasPrefix
            // 
            resources.ApplyResources(this.labNameAliasPrefix, "labNameAliasPrefix");
            this.labNameAliasPrefix.HelpKey = null;
            this.labNameAliasPrefix.LanguageKey = null;
            this.labNameAliasPrefix.Name = "labNameAliasPrefix";
            this.labNameAliasPrefix.SetLocation = true;
            // 
            // labAlgorithm
            // 
            resources.ApplyResources(this.labAlgorithm, "labAlgorithm");
            this.labAlgorithm.HelpKey = null;
            this.labAlgorithm.LanguageKey = null;
            this.labAlgorithm.Name = "labAlgorithm";
            this.labAlgorithm.SetLocation = true;
            // 
            // labKeyType
            // 
            resources.ApplyResources(this.labKeyType, "labKeyType");
            this.labKeyType.HelpKey = null;
            this.labKeyType.LanguageKey = null;
            this.labKeyType.Name = "labKeyType";
            this.labKeyType.SetLocation = true;
            // 
            // labInitialCKRID
            // 
            resources.ApplyResources(this.labInitialCKRID, "labInitialCKRID");
            this.labInitialCKRID.HelpKey = null;
            this.labInitialCKRID.LanguageKey = null;
            this.labInitialCKRID.Name = "labInitialCKRID";
            this.labInitialCKRID.SetLocation = true;
            // 
            // labInitialKeyID
            // 
            resources.ApplyResources(this.labInitialKeyID, "labInitialKeyID");
            this.labInitialKeyID.HelpKey = null;
            this.labInitialKeyID.LanguageKey = null;
            this.labInitialKeyID.Name = "labInitialKeyID";
            this.labInitialKeyID.SetLocation = true;
            // 
            // cbxAlgorithm
            // 
            this.cbxAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxAlgorithm, "cbxAlgorithm");
            this.cbxAlgorithm.FormattingEnabled = true;
            this.cbxAlgorithm.HelpKey = null;
            this.cbxAlgorithm.Items.AddRange(new object[] {
            resources.GetString("cbxAlgorithm.Items"),
            resources.GetString("cbxAlgorithm.Items1"),
            resources.GetString("cbxAlgorithm.Items2")});
            this.cbxAlgorithm.LanguageKey = null;
            this.cbxAlgorithm.Name = "cbxAlgorithm";
            this.cbxAlgorithm.SetLocation = false;
            // 
            // cbxKeyType
            // 
            this.cbxKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxKeyType, "cbxKeyType");
            this.cbxKeyType.FormattingEnabled = true;
            this.cbxKeyType.HelpKey = null;
            this.cbxKeyType.Items.AddRange(new object[] {
            resources.GetString("cbxKeyType.Items"),
            resources.GetString("cbxKeyType.Items1")});
            this.cbxKeyType.LanguageKey = null;
            this.cbxKeyType.Name = "cbxKeyType";
            this.cbxKeyType.SetLocation = false;
            this.cbxKeyType.SelectedIndexChanged += new System.EventHandler(this.cbxKeyType_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancle, "btnCancle");
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // updownlabInitialKeyID
            // 
            resources.ApplyResources(this.updownlabInitialKeyID, "updownlabInitialKeyID");
            this.updownlabInitialKeyID.HelpKey = null;
            this.updownlabInitialKeyID.Hexadecimal = true;
            this.updownlabInitialKeyID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.updownlabInitialKeyID.Name = "updownlabInitialKeyID";
            this.updownlabInitialKeyID.SetLocation = false;
            // 
            // updownIniialCkrID
            // 
            resources.ApplyResources(this.updownIniialCkrID, "updownIniialCkrID");
            this.updownIniialCkrID.HelpKey = null;
            this.updownIniialCkrID.Name = "updownIniialCkrID";
            this.updownIniialCkrID.SetLocation = false;
            // 
            // tbxNameAliasPrefix
            // 
            resources.ApplyResources(this.tbxNameAliasPrefix, "tbxNameAliasPrefix");
            this.tbxNameAliasPrefix.HelpKey = null;
            this.tbxNameAliasPrefix.Name = "tbxNameAliasPrefix";
            this.tbxNameAliasPrefix.SetLocation = false;
            // 
            // updownUmberOfKeys
            // 
            resources.ApplyResources(this.updownUmberOfKeys, "updownUmberOfKeys");
            this.updownUmberOfKeys.HelpKey = null;
            this.updownUmberOfKeys.Name = "updownUmberOfKeys";
            this.updownUmberOfKeys.SetLocation = false;
            this.updownUmberOfKeys.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // frmAutoGenerateKeys
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.updownlabInitialKeyID);
            this.Controls.Add(this.updownIniialCkrID);
            this.Controls.Add(this.cbxKeyType);
            this.Controls.Add(this.cbxAlgorithm);
            this.Controls.Add(this.tbxNameAliasPrefix);
            this.Controls.Add(this.updownUmberOfKeys);
            this.Controls.Add(this.labInitialKeyID);
            this.Controls.Add(this.labInitialCKRID);
            this.Controls.Add(this.labKeyType);
            this.Controls.Add(this.labAlgorithm);
            this.Controls.Add(this.labNameAliasPrefix);
            this.Controls.Add(this.labNumberOfKeys);
            this.Name = "frmAutoGenerateKeys";
            ((System.ComponentModel.ISupportInitialize)(this.updownlabInitialKeyID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownIniialCkrID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownUmberOfKeys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Controls.VELLABEXLabel labNumberOfKeys;
        private Controls.VELLABEXLabel labNameAliasPrefix;
        private Controls.VELLABEXLabel labAlgorithm;
        private Controls.VELLABEXLabel labKeyType;
        private Controls.VELLABEXLabel labInitialCKRID;
        private Controls.VELLABEXLabel labInitialKeyID;
        private Controls.VELLABEXNumericUpDown updownUmberOfKeys;
        private Controls.VELLABEXTextBox tbxNameAliasPrefix;
        private Controls.VELLABEXComboBox cbxAlgorithm;
        private Controls.VELLABEXComboBox cbxKeyType;
        private Controls.VELLABEXNumericUpDown updownIniialCkrID;
        private Controls.VELLABEXNumericUpDown updownlabInitialKeyID;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancle;
    }
}
