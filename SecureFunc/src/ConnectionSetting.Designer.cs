namespace SecureFunc
{
    partial class ConnectionSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSetting));
            this.PanelConnectionSetting = new global::Controls.TitlePanel();
            this.nud_Port = new global::Controls.VELLABEXNumericUpDown();
            this.UpDownConnectionTimeout = new global::Controls.VELLABEXNumericUpDown();
            this.LabConnectTimeOuts = new global::Controls.VELLABEXLabel();
            this.labPort = new global::Controls.VELLABEXLabel();
            this.vellabexTextBox1 = new global::Controls.VELLABEXTextBox();
            this.labIP = new global::Controls.VELLABEXLabel();
            this.cbxConnectionType = new global::Controls.VELLABEXComboBox();
            this.labConnectionType = new global::Controls.VELLABEXLabel();
            this.MainPanel = new global::Controls.DoubleBufferedPanel();
            this.PanelConnectionSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownConnectionTimeout)).BeginInit();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelConnectionSetting
            // 
            this.PanelConnectionSetting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(155)))), ((int)(((byte)(16)))));
            this.PanelConnectionSetting.Controls.Add(this.nud_Port);
            this.PanelConnectionSetting.Controls.Add(this.UpDownConnectionTimeout);
            this.PanelConnectionSetting.Controls.Add(this.LabConnectTimeOuts);
            this.PanelConnectionSetting.Controls.Add(this.labPort);
            this.PanelConnectionSetting.Controls.Add(this.vellabexTextBox1);
            this.PanelConnectionSetting.Controls.Add(this.labIP);
            this.PanelConnectionSetting.Controls.Add(this.cbxConnectionType);
            this.PanelConnectionSetting.Controls.Add(this.labConnectionType);
            resources.ApplyResources(this.PanelConnectionSetting, "PanelConnectionSetting");
            this.PanelConnectionSetting.ForeColor = System.Drawing.Color.White;
            this.PanelConnectionSetting.Name = "PanelConnectionSetting";
            this.PanelConnectionSetting.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(173)))), ((int)(((byte)(0)))));
            this.PanelConnectionSetting.TitleHeight = 28;
            // 
            // nud_Port
            // 
            this.nud_Port.HelpKey = "labPort";
            resources.ApplyResources(this.nud_Port, "nud_Port");
            this.nud_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_Port.Minimum = new decimal(new int[] {
            49165,
            0,
            0,
            0});
            this.nud_Port.Name = "nud_Port";
            this.nud_Port.SetLocation = false;
            this.nud_Port.Value = new decimal(new int[] {
            49165,
            0,
            0,
            0});
            // 
            // UpDownConnectionTimeout
            // 
            this.UpDownConnectionTimeout.HelpKey = "LabConnectTimeOuts";
            resources.ApplyResources(this.UpDownConnectionTimeout, "UpDownConnectionTimeout");
            this.UpDownConnectionTimeout.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.UpDownConnectionTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownConnectionTimeout.Name = "UpDownConnectionTimeout";
            this.UpDownConnectionTimeout.SetLocation = false;
            this.UpDownConnectionTimeout.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // LabConnectTimeOuts
            // 
            resources.ApplyResources(this.LabConnectTimeOuts, "LabConnectTimeOuts");
            this.LabConnectTimeOuts.ForeColor = System.Drawing.Color.Black;
            this.LabConnectTimeOuts.HelpKey = "LabConnectTimeOuts";
            this.LabConnectTimeOuts.LanguageKey = null;
            this.LabConnectTimeOuts.Name = "LabConnectTimeOuts";
            this.LabConnectTimeOuts.SetLocation = true;
            // 
            // labPort
            // 
            resources.ApplyResources(this.labPort, "labPort");
            this.labPort.ForeColor = System.Drawing.Color.Black;
            this.labPort.HelpKey = "labPort";
            this.labPort.LanguageKey = null;
            this.labPort.Name = "labPort";
            this.labPort.SetLocation = true;
            // 
            // vellabexTextBox1
            // 
            resources.ApplyResources(this.vellabexTextBox1, "vellabexTextBox1");
            this.vellabexTextBox1.HelpKey = "labIP";
            this.vellabexTextBox1.Name = "vellabexTextBox1";
            this.vellabexTextBox1.ReadOnly = true;
            this.vellabexTextBox1.SetLocation = false;
            // 
            // labIP
            // 
            resources.ApplyResources(this.labIP, "labIP");
            this.labIP.ForeColor = System.Drawing.Color.Black;
            this.labIP.HelpKey = "labIP";
            this.labIP.LanguageKey = null;
            this.labIP.Name = "labIP";
            this.labIP.SetLocation = true;
            // 
            // cbxConnectionType
            // 
            this.cbxConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxConnectionType.FormattingEnabled = true;
            this.cbxConnectionType.HelpKey = "labConnectionType";
            this.cbxConnectionType.Items.AddRange(new object[] {
            resources.GetString("cbxConnectionType.Items")});
            this.cbxConnectionType.LanguageKey = null;
            resources.ApplyResources(this.cbxConnectionType, "cbxConnectionType");
            this.cbxConnectionType.Name = "cbxConnectionType";
            this.cbxConnectionType.SetLocation = false;
            // 
            // labConnectionType
            // 
            resources.ApplyResources(this.labConnectionType, "labConnectionType");
            this.labConnectionType.ForeColor = System.Drawing.Color.Black;
            this.labConnectionType.HelpKey = "labConnectionType";
            this.labConnectionType.LanguageKey = null;
            this.labConnectionType.Name = "labConnectionType";
            this.labConnectionType.SetLocation = true;
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.PanelConnectionSetting);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            // 
            // ConnectionSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.MainPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "ConnectionSetting";
            this.PanelConnectionSetting.ResumeLayout(false);
            this.PanelConnectionSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownConnectionTimeout)).EndInit();
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private global::Controls.TitlePanel PanelConnectionSetting;
        private global::Controls.VELLABEXComboBox cbxConnectionType;
        private global::Controls.VELLABEXLabel labConnectionType;
        private global::Controls.VELLABEXLabel labIP;
        private global::Controls.VELLABEXLabel labPort;
        private global::Controls.VELLABEXTextBox vellabexTextBox1;
        private global::Controls.VELLABEXNumericUpDown UpDownConnectionTimeout;
        private global::Controls.VELLABEXLabel LabConnectTimeOuts;
        private global::Controls.DoubleBufferedPanel MainPanel;
        private global::Controls.VELLABEXNumericUpDown nud_Port;
    }
}
