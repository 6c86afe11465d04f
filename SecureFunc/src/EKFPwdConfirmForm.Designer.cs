namespace SecureFunc
{
    partial class EKFPwdConfirmForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EKFPwdConfirmForm));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.imageButton1 = new global::Controls.ImageButton();
            this.tbxPassword = new global::Controls.VELLABEXTextBox();
            this.labPassword = new global::Controls.VELLABEXLabel();
            this.RadioOperator = new global::Controls.VELLABEXRadio();
            this.radioAdministritor = new global::Controls.VELLABEXRadio();
            this.labUserType = new global::Controls.VELLABEXLabel();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // imageButton1
            // 
            resources.ApplyResources(this.imageButton1, "imageButton1");
            this.imageButton1.ActivedForeColor = System.Drawing.Color.White;
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.BackgroundImage = global::SecureFunc.Properties.Resources.closeeye_small_2;
            this.imageButton1.LanguageKey = null;
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.SetLocation = false;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // tbxPassword
            // 
            resources.ApplyResources(this.tbxPassword, "tbxPassword");
            this.tbxPassword.HelpKey = null;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.SetLocation = false;
            // 
            // labPassword
            // 
            resources.ApplyResources(this.labPassword, "labPassword");
            this.labPassword.HelpKey = null;
            this.labPassword.LanguageKey = null;
            this.labPassword.Name = "labPassword";
            this.labPassword.SetLocation = true;
            // 
            // RadioOperator
            // 
            resources.ApplyResources(this.RadioOperator, "RadioOperator");
            this.RadioOperator.HelpKey = null;
            this.RadioOperator.LanguageKey = null;
            this.RadioOperator.Name = "RadioOperator";
            this.RadioOperator.SetLocation = false;
            this.RadioOperator.UseVisualStyleBackColor = true;
            // 
            // radioAdministritor
            // 
            resources.ApplyResources(this.radioAdministritor, "radioAdministritor");
            this.radioAdministritor.Checked = true;
            this.radioAdministritor.HelpKey = null;
            this.radioAdministritor.LanguageKey = null;
            this.radioAdministritor.Name = "radioAdministritor";
            this.radioAdministritor.SetLocation = false;
            this.radioAdministritor.TabStop = true;
            this.radioAdministritor.UseVisualStyleBackColor = true;
            // 
            // labUserType
            // 
            resources.ApplyResources(this.labUserType, "labUserType");
            this.labUserType.HelpKey = null;
            this.labUserType.LanguageKey = null;
            this.labUserType.Name = "labUserType";
            this.labUserType.SetLocation = true;
            // 
            // EKFPwdConfirmForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.RadioOperator);
            this.Controls.Add(this.radioAdministritor);
            this.Controls.Add(this.labUserType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EKFPwdConfirmForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private global::Controls.VELLABEXLabel labUserType;
        private global::Controls.VELLABEXRadio radioAdministritor;
        private global::Controls.VELLABEXRadio RadioOperator;
        private global::Controls.VELLABEXLabel labPassword;
        private global::Controls.VELLABEXTextBox tbxPassword;
        private global::Controls.ImageButton imageButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
