namespace UserSetting
{
    partial class UserPwdSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPwdSettingForm));
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.plUserPwd = new Controls.TitlePanel();
            this.txbComfirmPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbNewPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbOldPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.doubleBufferedPanel2.SuspendLayout();
            this.plUserPwd.SuspendLayout();
            this.doubleBufferedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedPanel2
            // 
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Controls.Add(this.plUserPwd);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // plUserPwd
            // 
            resources.ApplyResources(this.plUserPwd, "plUserPwd");
            this.plUserPwd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.plUserPwd.Controls.Add(this.txbComfirmPassword);
            this.plUserPwd.Controls.Add(this.label3);
            this.plUserPwd.Controls.Add(this.txbNewPassword);
            this.plUserPwd.Controls.Add(this.label2);
            this.plUserPwd.Controls.Add(this.txbOldPassword);
            this.plUserPwd.Controls.Add(this.label1);
            this.plUserPwd.ForeColor = System.Drawing.Color.White;
            this.plUserPwd.Name = "plUserPwd";
            this.plUserPwd.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.plUserPwd.TitleHeight = 28;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // txbOldPassword
            // 
            resources.ApplyResources(this.txbOldPassword, "txbOldPassword");
            this.txbOldPassword.ForeColor = System.Drawing.Color.Black;
            this.txbOldPassword.Name = "txbOldPassword";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txbNewPassword
            // 
            resources.ApplyResources(this.txbNewPassword, "txbNewPassword");
            this.txbNewPassword.ForeColor = System.Drawing.Color.Black;
            this.txbNewPassword.Name = "txbNewPassword";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txbComfirmPassword
            // 
            resources.ApplyResources(this.txbComfirmPassword, "txbComfirmPassword");
            this.txbComfirmPassword.ForeColor = System.Drawing.Color.Black;
            this.txbComfirmPassword.Name = "txbComfirmPassword";
            // 
            // doubleBufferedPanel1
            // 
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(126)))), ((int)(((byte)(34)))));
            this.doubleBufferedPanel1.Controls.Add(this.btnSave);
            this.doubleBufferedPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UserPwdSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferedPanel2);
            this.Controls.Add(this.doubleBufferedPanel1);
            this.Name = "UserPwdSettingForm";
            this.doubleBufferedPanel2.ResumeLayout(false);
            this.plUserPwd.ResumeLayout(false);
            this.plUserPwd.PerformLayout();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private Controls.TitlePanel plUserPwd;
        private System.Windows.Forms.TextBox txbOldPassword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbNewPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbComfirmPassword;
        private System.Windows.Forms.Label label3;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private System.Windows.Forms.Button btnSave;
    }
}
