namespace UserSetting
{
    partial class BackupPwdSettingForm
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupPwdSettingForm));
            this.doubleBufferedPanel2 = new Controls.DoubleBufferedPanel();
            this.plUserList = new Controls.TitlePanel();
            this.BtnEyes = new Controls.ImageButton();
            this.txbComfirmPassword = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.doubleBufferedPanel1 = new Controls.DoubleBufferedPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.doubleBufferedPanel2.SuspendLayout();
            this.plUserList.SuspendLayout();
            this.doubleBufferedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedPanel2
            // 
            resources.ApplyResources(this.doubleBufferedPanel2, "doubleBufferedPanel2");
            this.doubleBufferedPanel2.Controls.Add(this.plUserList);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            // 
            // plUserList
            // 
            resources.ApplyResources(this.plUserList, "plUserList");
            this.plUserList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.plUserList.Controls.Add(this.BtnEyes);
            this.plUserList.Controls.Add(this.txbComfirmPassword);
            this.plUserList.Controls.Add(this.label4);
            this.plUserList.Controls.Add(this.txbPassword);
            this.plUserList.Controls.Add(this.label1);
            this.plUserList.ForeColor = System.Drawing.Color.White;
            this.plUserList.Name = "plUserList";
            this.plUserList.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.plUserList.TitleHeight = 28;
            // 
            // BtnEyes
            // 
            resources.ApplyResources(this.BtnEyes, "BtnEyes");
            this.BtnEyes.ActivedForeColor = System.Drawing.Color.White;
            this.BtnEyes.BackColor = System.Drawing.Color.Transparent;
            this.BtnEyes.BackgroundImage = global::UserSetting.Properties.Resources.closeeye_small_2;
            this.BtnEyes.LanguageKey = null;
            this.BtnEyes.Name = "BtnEyes";
            this.BtnEyes.SetLocation = false;
            this.BtnEyes.Click += new System.EventHandler(this.BtnEyes_Click);
            // 
            // txbComfirmPassword
            // 
            resources.ApplyResources(this.txbComfirmPassword, "txbComfirmPassword");
            this.txbComfirmPassword.ForeColor = System.Drawing.Color.Black;
            this.txbComfirmPassword.Name = "txbComfirmPassword";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // txbPassword
            // 
            resources.ApplyResources(this.txbPassword, "txbPassword");
            this.txbPassword.ForeColor = System.Drawing.Color.Black;
            this.txbPassword.Name = "txbPassword";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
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
            // BackupPwdSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferedPanel1);
            this.Controls.Add(this.doubleBufferedPanel2);
            this.Name = "BackupPwdSettingForm";
            this.doubleBufferedPanel2.ResumeLayout(false);
            this.doubleBufferedPanel2.PerformLayout();
            this.plUserList.ResumeLayout(false);
            this.plUserList.PerformLayout();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.DoubleBufferedPanel doubleBufferedPanel2;
        private Controls.TitlePanel plUserList;
        private Controls.ImageButton BtnEyes;
        private System.Windows.Forms.TextBox txbComfirmPassword;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbPassword;
        private System.Windows.Forms.Label label1;
        private Controls.DoubleBufferedPanel doubleBufferedPanel1;
        private System.Windows.Forms.Button btnSave;
    }
}
