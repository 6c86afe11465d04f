namespace SecureFunc {
    partial class frmProgramingOrRemoving {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgramingOrRemoving));
            this.progress = new System.Windows.Forms.ProgressBar();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.labReminder = new Controls.VELLABEXLabel();
            this.SuspendLayout();
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labReminder
            // 
            resources.ApplyResources(this.labReminder, "labReminder");
            this.labReminder.HelpKey = null;
            this.labReminder.LanguageKey = null;
            this.labReminder.Name = "labReminder";
            this.labReminder.SetLocation = true;
            // 
            // frmProgramingOrRemoving
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.labReminder);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgramingOrRemoving";
            this.Shown += new System.EventHandler(this.frmProgramingOrRemoving_Shown);
            this.ResumeLayout(false);
        }

        private Controls.VELLABEXLabel labReminder;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
