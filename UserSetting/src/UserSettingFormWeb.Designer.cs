namespace UserSetting
{
    partial class UserSettingFormWeb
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
            this.uniweb = new Controls.UniWebBrowser();
            this.SuspendLayout();
            // 
            // uniweb
            // 
            this.uniweb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uniweb.Location = new System.Drawing.Point(0, 0);
            this.uniweb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uniweb.MinimumSize = new System.Drawing.Size(23, 30);
            this.uniweb.Name = "uniweb";
            this.uniweb.Size = new System.Drawing.Size(300, 300);
            this.uniweb.TabIndex = 0;
            this.uniweb.Timeout = 30000;
            // 
            // UserSettingFormWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uniweb);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "UserSettingFormWeb";
            this.Size = new System.Drawing.Size(300, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.UniWebBrowser uniweb;
    }
}
