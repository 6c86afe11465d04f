namespace UserSetting
{
    partial class SettingMainView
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
            this.dbpnlStepBar = new Controls.DoubleBufferedPanel();
            this.Controlpnl = new Controls.DoubleBufferedPanel();
            this.SuspendLayout();
            // 
            // dbpnlStepBar
            // 
            this.dbpnlStepBar.BackColor = System.Drawing.Color.Beige;
            this.dbpnlStepBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.dbpnlStepBar.Location = new System.Drawing.Point(0, 0);
            this.dbpnlStepBar.Name = "dbpnlStepBar";
            this.dbpnlStepBar.Size = new System.Drawing.Size(148, 464);
            this.dbpnlStepBar.TabIndex = 0;
            // 
            // Controlpnl
            // 
            this.Controlpnl.BackColor = System.Drawing.Color.Beige;
            this.Controlpnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controlpnl.Location = new System.Drawing.Point(148, 0);
            this.Controlpnl.Name = "Controlpnl";
            this.Controlpnl.Size = new System.Drawing.Size(599, 464);
            this.Controlpnl.TabIndex = 3;
            // 
            // SettingMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Controlpnl);
            this.Controls.Add(this.dbpnlStepBar);
            this.Name = "SettingMainView";
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.DoubleBufferedPanel dbpnlStepBar;
        private Controls.StepBar.FunctionStepBar m_stepBar = new Controls.StepBar.FunctionStepBar();
        private Controls.DoubleBufferedPanel Controlpnl;
    }
}
