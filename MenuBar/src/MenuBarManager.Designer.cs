namespace MenuBar
{
    partial class MenuBarManager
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
            this.plFunction = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.buttonMainClose = new System.Windows.Forms.Button();
            this.panelMainInner = new System.Windows.Forms.Panel();
            this.labelMain = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.plFunction.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.labelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // plFunction
            // 
            this.plFunction.BackColor = System.Drawing.Color.DarkGray;
            this.plFunction.Controls.Add(this.panelMain);
            this.plFunction.Dock = System.Windows.Forms.DockStyle.Right;
            this.plFunction.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.plFunction.Location = new System.Drawing.Point(225, 0);
            this.plFunction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plFunction.Name = "plFunction";
            this.plFunction.Size = new System.Drawing.Size(275, 676);
            this.plFunction.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.buttonMainClose);
            this.panelMain.Controls.Add(this.panelMainInner);
            this.panelMain.Controls.Add(this.labelMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(275, 676);
            this.panelMain.TabIndex = 30;
            // 
            // buttonMainClose
            // 
            this.buttonMainClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMainClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.buttonMainClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.buttonMainClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMainClose.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMainClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.buttonMainClose.Location = new System.Drawing.Point(251, 0);
            this.buttonMainClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonMainClose.Name = "buttonMainClose";
            this.buttonMainClose.Size = new System.Drawing.Size(24, 28);
            this.buttonMainClose.TabIndex = 22;
            this.buttonMainClose.Text = "X";
            this.buttonMainClose.UseVisualStyleBackColor = false;
            this.buttonMainClose.Visible = false;
            // 
            // panelMainInner
            // 
            this.panelMainInner.AutoScroll = true;
            this.panelMainInner.BackColor = System.Drawing.Color.Transparent;
            this.panelMainInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainInner.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelMainInner.Location = new System.Drawing.Point(0, 30);
            this.panelMainInner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMainInner.Name = "panelMainInner";
            this.panelMainInner.Size = new System.Drawing.Size(275, 646);
            this.panelMainInner.TabIndex = 16;
            // 
            // labelMain
            // 
            this.labelMain.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelMain.Controls.Add(this.button1);
            this.labelMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMain.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMain.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelMain.Location = new System.Drawing.Point(0, 0);
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size(275, 30);
            this.labelMain.TabIndex = 23;
            this.labelMain.Text = "      Main Panel";
            this.labelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMain.Visible = false;
            this.labelMain.MouseEnter += new System.EventHandler(this.labelMain_MouseEnter);
            this.labelMain.MouseLeave += new System.EventHandler(this.labelMain_MouseLeave);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.Enabled = false;
            this.button1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.button1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.button1.Image = global::MenuBar.Properties.Resources.BlackTriangle;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 28);
            this.button1.TabIndex = 24;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // MenuBarManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.plFunction);
            this.Name = "MenuBarManager";
            this.Size = new System.Drawing.Size(500, 676);
            this.plFunction.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.labelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel plFunction;
        public System.Windows.Forms.Panel panelMain;
        public System.Windows.Forms.Button buttonMainClose;
        public System.Windows.Forms.Panel panelMainInner;
        public System.Windows.Forms.Label labelMain;
        public System.Windows.Forms.Button button1;
    }
}
