namespace StatusBar
{
    partial class StatusBarManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusBarManager));
            this.lbCompanyLink = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbUsername = new System.Windows.Forms.Label();
            this.lbUsertitle = new System.Windows.Forms.Label();
            this.lbConsoleTitle = new System.Windows.Forms.Label();
            this.panel1 = new Controls.DoubleBufferedPanel();
            this.panelRaldafenlogo = new System.Windows.Forms.Panel();
            this.panel2 = new Controls.DoubleBufferedPanel();
            this.panel3 = new Controls.DoubleBufferedPanel();
            this.panel4 = new Controls.DoubleBufferedPanel();
            this.mainPanel = new Controls.DoubleBufferedPanel();
            this.dbp_device = new Controls.DoubleBufferedPanel();
            this.btn_device = new Controls.ImageButton();
            this.lbl_device = new Controls.VELLABEXLabel();
            this.vellabexLabel1 = new Controls.VELLABEXLabel();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.dbp_device.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCompanyLink
            // 
            resources.ApplyResources(this.lbCompanyLink, "lbCompanyLink");
            this.lbCompanyLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCompanyLink.ForeColor = System.Drawing.Color.White;
            this.lbCompanyLink.Name = "lbCompanyLink";
            this.lbCompanyLink.Click += new System.EventHandler(this.labelCompanyLink_Click);
            // 
            // lbVersion
            // 
            resources.ApplyResources(this.lbVersion, "lbVersion");
            this.lbVersion.ForeColor = System.Drawing.Color.White;
            this.lbVersion.Name = "lbVersion";
            // 
            // lbUsername
            // 
            resources.ApplyResources(this.lbUsername, "lbUsername");
            this.lbUsername.ForeColor = System.Drawing.Color.SkyBlue;
            this.lbUsername.Name = "lbUsername";
            // 
            // lbUsertitle
            // 
            resources.ApplyResources(this.lbUsertitle, "lbUsertitle");
            this.lbUsertitle.BackColor = System.Drawing.Color.Transparent;
            this.lbUsertitle.ForeColor = System.Drawing.Color.White;
            this.lbUsertitle.Name = "lbUsertitle";
            // 
            // lbConsoleTitle
            // 
            resources.ApplyResources(this.lbConsoleTitle, "lbConsoleTitle");
            this.lbConsoleTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbConsoleTitle.ForeColor = System.Drawing.Color.White;
            this.lbConsoleTitle.Name = "lbConsoleTitle";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panelRaldafenlogo);
            this.panel1.Name = "panel1";
            // 
            // panelRaldafenlogo
            // 
            resources.ApplyResources(this.panelRaldafenlogo, "panelRaldafenlogo");
            this.panelRaldafenlogo.BackColor = System.Drawing.Color.Transparent;
            this.panelRaldafenlogo.BackgroundImage = global::StatusBar.Properties.Resources.Unilogo;
            this.panelRaldafenlogo.Name = "panelRaldafenlogo";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.lbVersion);
            this.panel2.Controls.Add(this.lbConsoleTitle);
            this.panel2.Controls.Add(this.lbCompanyLink);
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.lbUsertitle);
            this.panel3.Controls.Add(this.lbUsername);
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.dbp_device);
            this.mainPanel.Controls.Add(this.panel4);
            this.mainPanel.Controls.Add(this.panel3);
            this.mainPanel.Controls.Add(this.panel2);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Name = "mainPanel";
            // 
            // dbp_device
            // 
            resources.ApplyResources(this.dbp_device, "dbp_device");
            this.dbp_device.BackColor = System.Drawing.Color.Transparent;
            this.dbp_device.BackgroundImage = global::StatusBar.Properties.Resources.currentUser;
            this.dbp_device.Controls.Add(this.btn_device);
            this.dbp_device.Controls.Add(this.lbl_device);
            this.dbp_device.Controls.Add(this.vellabexLabel1);
            this.dbp_device.Name = "dbp_device";
            // 
            // btn_device
            // 
            resources.ApplyResources(this.btn_device, "btn_device");
            this.btn_device.ActivedForeColor = System.Drawing.Color.Black;
            this.btn_device.BackColor = System.Drawing.Color.Transparent;
            this.btn_device.BackgroundImage = global::StatusBar.Properties.Resources.Titlebar_Btn;
            this.btn_device.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_device.LanguageKey = null;
            this.btn_device.Name = "btn_device";
            this.btn_device.SetLocation = false;
            this.btn_device.TextLeft = 19;
            this.btn_device.TextRightGap = 0;
            this.btn_device.Click += new System.EventHandler(this.btn_device_Click);
            // 
            // lbl_device
            // 
            resources.ApplyResources(this.lbl_device, "lbl_device");
            this.lbl_device.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(113)))), ((int)(((byte)(0)))));
            this.lbl_device.HelpKey = null;
            this.lbl_device.LanguageKey = null;
            this.lbl_device.Name = "lbl_device";
            this.lbl_device.SetLocation = true;
            // 
            // vellabexLabel1
            // 
            resources.ApplyResources(this.vellabexLabel1, "vellabexLabel1");
            this.vellabexLabel1.BackColor = System.Drawing.Color.Transparent;
            this.vellabexLabel1.ForeColor = System.Drawing.Color.White;
            this.vellabexLabel1.HelpKey = null;
            this.vellabexLabel1.LanguageKey = null;
            this.vellabexLabel1.Name = "vellabexLabel1";
            this.vellabexLabel1.SetLocation = true;
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.BackColor = System.Drawing.Color.White;
            this.btnRight.Name = "btnRight";
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.BackColor = System.Drawing.Color.White;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // StatusBarManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.mainPanel);
            this.Name = "StatusBarManager";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.dbp_device.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelRaldafenlogo;
        private System.Windows.Forms.Label lbCompanyLink;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Label lbUsername;
        private System.Windows.Forms.Label lbUsertitle;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbConsoleTitle;
        private Controls.DoubleBufferedPanel panel1;
        private Controls.DoubleBufferedPanel panel2;
        private Controls.DoubleBufferedPanel panel3;
        private Controls.DoubleBufferedPanel panel4;
        private Controls.DoubleBufferedPanel mainPanel;
        private System.Windows.Forms.Button btnRight;
        private Controls.DoubleBufferedPanel dbp_device;
        private Controls.VELLABEXLabel vellabexLabel1;
        private Controls.ImageButton btn_device;
        private Controls.VELLABEXLabel lbl_device;
    }
}
