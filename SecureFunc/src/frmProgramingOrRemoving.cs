/*
 * Modal dialog that, once shown, invokes a reflected method on a background thread and keeps its
 * return value in Result. setMethod must be called before showing; without a method and owner
 * nothing runs, and the dialog just waits for a button. While it runs, the method can drive the
 * title, reminder text, progress bar and button visibility through the public update methods.
 * Either button sets DialogResult, which closes the modal dialog.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

namespace SecureFunc {
    public partial class frmProgramingOrRemoving : Form {
        private object[] _args = null;
        private MethodInfo _Method = null;
        private object _result = null;
        private object _owner = null;
        /// <summary>
        /// Stays null until the invoked method returns, and stays null if it throws.
        /// </summary>
        public object Result {
            get { return _result; }
        }


        public frmProgramingOrRemoving() {
            InitializeComponent();
        }

        public void setMethod(MethodInfo method, object[] args, object owner) {
            _Method = method;
            _args = args;
            _owner = owner;
        }

        public void updateTitle(string title) {
            this.Text = title;
        }

        public void updateReminder(string reminder) {
            labReminder.Text = reminder;
        }

        /// <summary>
        /// Each call restarts the bar at 0, with Maximum as the number of steps.
        /// </summary>
        public void setProgressBar(bool isVisible, int Maximum) {
            progress.Visible = isVisible;
            progress.Minimum = 0;
            progress.Maximum = Maximum;
            progress.Value = progress.Minimum;
        }
        public void updateProgressBar() {
            // Calls past Maximum do nothing, so with Maximum 3, four calls leave Value at 3.
            if (progress.Value < progress.Maximum) progress.Value += 1;
        }

        public void updateBtn(bool btnOkVisible, bool btnCancelVisible) {
            btnOk.Visible = btnOkVisible;
            BtnCancel.Visible = btnCancelVisible;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Starting work on Shown rather than Load means the dialog is already visible while the
        /// method runs.
        /// </summary>
        private void frmProgramingOrRemoving_Shown(object sender, EventArgs e) {
            if (_Method != null && _owner != null) {
                ThreadStart job = delegate {
                    // Runs off the UI thread, so the invoked method must marshal any calls back to
                    // this form's controls. A method that throws is logged and the dialog ends as
                    // cancelled.
                    try {
                        _result = _Method.Invoke(_owner, _args);
                    } catch (Exception exp) {
                        Log.Log.exceptionToLog(exp);
                        BeginInvoke(new MethodInvoker(delegate { this.DialogResult = System.Windows.Forms.DialogResult.Cancel; }));
                    }
                }; 
                // The UI culture is copied so resource text built by the method matches the form's
                // language. As a background thread, it does not keep the process alive on exit.
                new Thread(job) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture, IsBackground = true }.Start();
            }
        }

    }
}
