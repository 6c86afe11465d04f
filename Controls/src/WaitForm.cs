/*
 * Runs a method through reflection on a background thread while a modal dialog shows a message,
 * then hands its result back to the caller or rethrows what it threw. WaitShown builds the form
 * and blocks in ShowDialog. The Shown handler starts the worker, which stores the outcome in
 * _result or _error and then posts CloseForm to the UI thread. WaitShown reads those fields only
 * after ShowDialog has returned.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace Controls
{
    public delegate void ThreadCall();
    public delegate object ThreadResultCall();

    /// <summary>
    /// Lets the worker thread post CloseForm to the UI thread through BeginInvoke.
    /// </summary>
    internal delegate void CloseMethed();

    public class WaitForm : BaseForm
    {
        /// <summary>
        /// Invoked with _owner as the target, which reflection ignores when the method is static.
        /// </summary>
        private MethodInfo _Method = null;
        private object[] _args = null;
        private bool _autoClose = true;
        /// <summary>
        /// Written by the worker thread, and read by WaitShown only after the dialog has closed.
        /// </summary>
        private object _result;
        private Exception _error;
        public object Result { get { return _result; } }

        private object _owner;
        /// <summary>
        /// With autoClose false, the dialog stays open after a successful call until someone calls
        /// CloseForm.
        /// </summary>
        public WaitForm(MethodInfo method, object[] args, string caption, string message, object owner, bool autoClose = true)
        {
            InitializeComponent();

            _Method = method;
            _args = args;
            _owner = owner;
            vellabexLabel1.Text = message;
            Text = caption;
            _autoClose = autoClose;
        }
        public static object WaitShown(MethodInfo method, object[] args, string caption, string message, object owner)
        {
            bool previousCheck = CheckForIllegalCrossThreadCalls;
            // Cross-thread checks are off for every control while the dialog is open, so the
            // invoked method may touch controls from the worker thread. The previous setting is
            // restored once ShowDialog returns.
            CheckForIllegalCrossThreadCalls = false;

            WaitForm w = new WaitForm(method, args, caption, message, owner, true);
            w.ShowDialog();
            // The plain fields stay readable after Dispose, so the result and error are still read
            // afterwards.
            w.Dispose();

            CheckForIllegalCrossThreadCalls = previousCheck;
            // What the invoked method threw is thrown here, on the caller's thread.
            if (w._error != null) throw w._error;

            // Null when the invoked method returns void.
            return w.Result;
        }
        private void WaitForm_Shown(object sender, EventArgs e)
        {
            // Background worker that copies the caller's UI culture, so resources load in the same
            // language.
            new System.Threading.Thread(delegate()
            { 
                try
                {
                    // If the method throws, reflection wraps the exception in a
                    // TargetInvocationException, so _error holds the wrapper rather than the inner
                    // exception.
                    _result = _Method.Invoke(_owner, _args);
                }
                catch (Exception ex)
                {
                    _error = ex;
                }
                // Without autoClose the dialog stays open until CloseForm is called, unless the
                // method threw.
                if (_autoClose || _error != null)
                {
                    // Keeps the dialog visible for at least 600 ms after the work ends.
                    System.Threading.Thread.Sleep(600);
                    CloseMethed cd = new CloseMethed(CloseForm);

                    // BeginInvoke queues the close and returns without waiting, so the worker
                    // thread can end.
                    BeginInvoke(cd);
                }

            }){IsBackground=true,CurrentUICulture=System.Threading.Thread.CurrentThread.CurrentUICulture}.Start();
        }
        public void CloseForm()
        {
            // Setting DialogResult closes the modal dialog and lets ShowDialog return.
            DialogResult = DialogResult.OK;
        }

        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private PictureBox pictureBox1;
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.vellabexLabel3 = new Controls.VELLABEXLabel();
            this.vellabexLabel1 = new Controls.VELLABEXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Controls.Properties.Resources.VELLABEXIcon;
            this.pictureBox1.Location = new System.Drawing.Point(166, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(73, 63);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // vellabexLabel3
            // 
            this.vellabexLabel3.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Bold);
            this.vellabexLabel3.HelpKey = null;
            this.vellabexLabel3.Image = global::Controls.Properties.Resources.Loading_transparent1;
            this.vellabexLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.vellabexLabel3.LanguageKey = null;
            this.vellabexLabel3.Location = new System.Drawing.Point(150, 153);
            this.vellabexLabel3.Name = "vellabexLabel3";
            this.vellabexLabel3.SetLocation = true;
            this.vellabexLabel3.Size = new System.Drawing.Size(100, 85);
            this.vellabexLabel3.TabIndex = 5;
            // 
            // vellabexLabel1
            // 
            this.vellabexLabel1.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vellabexLabel1.HelpKey = null;
            this.vellabexLabel1.LanguageKey = null;
            this.vellabexLabel1.Location = new System.Drawing.Point(65, 123);
            this.vellabexLabel1.Name = "vellabexLabel1";
            this.vellabexLabel1.SetLocation = true;
            this.vellabexLabel1.Size = new System.Drawing.Size(273, 18);
            this.vellabexLabel1.TabIndex = 7;
            this.vellabexLabel1.Text = "vellabexLabel1";
            this.vellabexLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 242);
            this.ClosedBox = false;
            this.Controls.Add(this.vellabexLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.vellabexLabel3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WaitForm";
            this.Shown += new System.EventHandler(this.WaitForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private VELLABEXLabel vellabexLabel3;
        private VELLABEXLabel vellabexLabel1;
    }

}
