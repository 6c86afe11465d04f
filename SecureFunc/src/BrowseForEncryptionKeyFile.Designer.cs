namespace SecureFunc
{
    partial class BrowseForEncryptionKeyFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseForEncryptionKeyFile));
            this.PanelBrowse = new global::Controls.TitlePanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxPath = new global::Controls.VELLABEXTextBox();
            this.btnProgram = new System.Windows.Forms.Button();
            this.vellabexPictureBox1 = new global::Controls.VELLABEXPictureBox();
            this.labFilePath = new global::Controls.VELLABEXLabel();
            this.PanelBrowse.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelBrowse
            // 
            resources.ApplyResources(this.PanelBrowse, "PanelBrowse");
            this.PanelBrowse.BackColor = System.Drawing.Color.Beige;
            this.PanelBrowse.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.PanelBrowse.Controls.Add(this.groupBox1);
            this.PanelBrowse.ForeColor = System.Drawing.Color.White;
            this.PanelBrowse.Name = "PanelBrowse";
            this.PanelBrowse.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.PanelBrowse.TitleHeight = 28;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tbxPath);
            this.groupBox1.Controls.Add(this.btnProgram);
            this.groupBox1.Controls.Add(this.vellabexPictureBox1);
            this.groupBox1.Controls.Add(this.labFilePath);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tbxPath
            // 
            resources.ApplyResources(this.tbxPath, "tbxPath");
            this.tbxPath.HelpKey = null;
            this.tbxPath.Name = "tbxPath";
            this.tbxPath.ReadOnly = true;
            this.tbxPath.SetLocation = false;
            // 
            // btnProgram
            // 
            resources.ApplyResources(this.btnProgram, "btnProgram");
            this.btnProgram.BackColor = System.Drawing.SystemColors.Control;
            this.btnProgram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgram.ForeColor = System.Drawing.Color.Black;
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.UseVisualStyleBackColor = false;
            this.btnProgram.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // vellabexPictureBox1
            // 
            resources.ApplyResources(this.vellabexPictureBox1, "vellabexPictureBox1");
            this.vellabexPictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.vellabexPictureBox1.Name = "vellabexPictureBox1";
            this.vellabexPictureBox1.SetLocation = false;
            this.vellabexPictureBox1.TabStop = false;
            // 
            // labFilePath
            // 
            resources.ApplyResources(this.labFilePath, "labFilePath");
            this.labFilePath.ForeColor = System.Drawing.Color.Black;
            this.labFilePath.HelpKey = null;
            this.labFilePath.LanguageKey = null;
            this.labFilePath.Name = "labFilePath";
            this.labFilePath.SetLocation = true;
            // 
            // BrowseForEncryptionKeyFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PanelBrowse);
            this.Name = "BrowseForEncryptionKeyFile";
            this.PanelBrowse.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vellabexPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private global::Controls.TitlePanel PanelBrowse;
        private global::Controls.VELLABEXTextBox tbxPath;
        private global::Controls.VELLABEXLabel labFilePath;
        private global::Controls.VELLABEXPictureBox vellabexPictureBox1;
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
