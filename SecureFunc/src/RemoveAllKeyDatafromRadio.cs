/*
 * Erases every key on the connected radio through the KVL controller, shows progress in a modal
 * wait dialog, and logs the result. BtnRemove_Click checks KVL support, subscribes to the
 * delete-all event and passes the public startTask to the dialog by reflection, so the dialog runs
 * it. startTask sends the request and stores its id. Either the matching completion event or a
 * negative id from startTask reaches notifyUIAndLog on the UI thread. The handler is removed once
 * the dialog closes.
 */
namespace SecureFunc
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using Controls;
    using Global;
    using Properties;
    using DatabaseAdapter;

    public class RemoveAllKeyDatafromRadio : stepControl
    {
        private VELLABEXLabel vellabexLabel1;
        private VELLABEXLabel vellabexLabel2;
        private DoubleBufferedPanel doubleBufferedPanel1;
        private TitlePanel titlePanel1;
        private frmProgramingOrRemoving m_waitForm = null;
        /// <summary>
        /// Id of the pending delete request, -1 until startTask runs; completion events carrying
        /// any other id are ignored.
        /// </summary>
        private int m_reqId = -1;
        private IContainer components = null;

        public RemoveAllKeyDatafromRadio()
        {
            this.InitializeComponent();
        }

        internal void BtnRemove_Click()
        {
            string reason = string.Empty;
            if (!Global.KVLAPIController.Instance().isSupportKVL(ref reason))
            {
                VELLABEXMessageBox.PromptInfo(reason);
                return;
            }
            // Subscribed before the dialog opens so a completion arriving while it is shown is
            // handled; unsubscribed after ShowDialog returns.
            KVLAPIController.Instance().DeleteAllKeysEventHandler += new KVLAPIController.DeleteAllKeysEvent(Instance_DeleteAllKeysEventHandler);

            m_waitForm = new frmProgramingOrRemoving();
            m_waitForm.updateTitle(Resources.P_Removing);
            string alert = string.Format(Resources.P_RemovingAllKeyFromRadio);
            m_waitForm.updateReminder(alert);
            m_waitForm.setProgressBar(true, 1);
            m_waitForm.updateBtn(false, true);

            // GetMethod(string) searches only public members, so startTask must stay public and
            // keep this exact name.
            MethodInfo method = this.GetType().GetMethod("startTask");
            m_waitForm.setMethod(method, null, this);
            m_waitForm.StartPosition = FormStartPosition.CenterParent;
            m_waitForm.ShowDialog();

            KVLAPIController.Instance().DeleteAllKeysEventHandler -= new KVLAPIController.DeleteAllKeysEvent(Instance_DeleteAllKeysEventHandler);
        }

        void Instance_DeleteAllKeysEventHandler(object sender, int reqId, UniKVLErrorCode errorCode)
        {
            // The event may arrive off the UI thread; it is re-posted so that m_reqId and the
            // dialog are only touched on the UI thread.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() => Instance_DeleteAllKeysEventHandler(sender, reqId, errorCode)));
            else
            {
                if (m_reqId != reqId)
                    return;

                notifyUIAndLog(errorCode);
            }
        }

        private void notifyUIAndLog(UniKVLErrorCode errorCode)
        {

            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() => notifyUIAndLog(errorCode)));
            else
            {
                if (errorCode == UniKVLErrorCode.UniErr_OK)
                {
                    // After a successful erase, keyset 1 is made active if it is not already; for
                    // example, TEKKeysetID 2 gives activated 1 and superseded 2.
                    if (KVLAPIController.TEKKeysetID != 1)
                    {
                        TChangeActivceKeysetCmdAndResp commdResp = new TChangeActivceKeysetCmdAndResp();
                        commdResp.activatedKeysetID = 1;
                        commdResp.supersededKeysetID = KVLAPIController.TEKKeysetID;

                        KVLAPIController.Instance().changeActice(commdResp);
                    }
                }
                if (m_waitForm != null)
                {
                    string alert = string.Empty;
                    // On success the progress bar is advanced; on failure it is reset.
                    if (errorCode == UniKVLErrorCode.UniErr_OK)
                    {
                        alert = Resources.P_RemovingAllKeyFinish;
                        m_waitForm.updateProgressBar();
                    }
                    else
                    {
                        alert = Resources.P_RemovingAllKeyFail;
                        m_waitForm.setProgressBar(false, 1);
                    }
                    m_waitForm.updateReminder(alert);
                    m_waitForm.updateBtn(true, false);
                }

                // The log entry, which says the radio was cleared, is written only when the erase
                // succeeded, also when no wait dialog exists.
                if (errorCode == UniKVLErrorCode.UniErr_OK)
                {
                    string msn = FenleRoController.Instance().DeviceInfo.msn;
                    OperationLog.writeLogByRemoveAllKey(msn);
                }
            }
        }

        public void startTask()
        {
            // A negative return is treated as an error code and reported at once, without waiting
            // for the event.
            m_reqId = KVLAPIController.Instance().DeleteAllkeys();
            if (m_reqId < 0)
            {
                notifyUIAndLog((UniKVLErrorCode)m_reqId);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two labels sit in a double-buffered panel inside a titled panel; texts, sizes and
        /// positions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RemoveAllKeyDatafromRadio));
            this.vellabexLabel1 = new VELLABEXLabel();
            this.vellabexLabel2 = new VELLABEXLabel();
            this.doubleBufferedPanel1 = new DoubleBufferedPanel();
            this.titlePanel1 = new TitlePanel();
            this.doubleBufferedPanel1.SuspendLayout();
            this.titlePanel1.SuspendLayout();
            base.SuspendLayout();

            // vellabexLabel1
            resources.ApplyResources(this.vellabexLabel1, "vellabexLabel1");
            this.vellabexLabel1.ForeColor = Color.Black;
            this.vellabexLabel1.HelpKey = null;
            this.vellabexLabel1.LanguageKey = null;
            this.vellabexLabel1.Name = "vellabexLabel1";
            this.vellabexLabel1.SetLocation = true;

            // vellabexLabel2
            resources.ApplyResources(this.vellabexLabel2, "vellabexLabel2");
            this.vellabexLabel2.ForeColor = Color.Red;
            this.vellabexLabel2.HelpKey = null;
            this.vellabexLabel2.LanguageKey = null;
            this.vellabexLabel2.Name = "vellabexLabel2";
            this.vellabexLabel2.SetLocation = true;

            // doubleBufferedPanel1
            this.doubleBufferedPanel1.Controls.Add(this.vellabexLabel1);
            this.doubleBufferedPanel1.Controls.Add(this.vellabexLabel2);
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";

            // titlePanel1
            this.titlePanel1.BorderColor = Color.FromArgb(0x80, 0x9b, 0x10);
            this.titlePanel1.Controls.Add(this.doubleBufferedPanel1);
            resources.ApplyResources(this.titlePanel1, "titlePanel1");
            this.titlePanel1.ForeColor = Color.White;
            this.titlePanel1.Name = "titlePanel1";
            this.titlePanel1.TitleBackColor = Color.FromArgb(0x88, 0xad, 0);
            this.titlePanel1.TitleHeight = 0x1c;

            // RemoveAllKeyDatafromRadio
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.titlePanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "RemoveAllKeyDatafromRadio";
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedPanel1.PerformLayout();
            this.titlePanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

       
    }
}
