/*
 * Extends WebBrowser so that each navigation reports its progress through WebStatus and
 * WebStatusChanged, and is stopped if it does not finish within Timeout milliseconds. OnNavigating
 * sets Loading and starts a System.Threading.Timer. OnDocumentCompleted cancels that timer and
 * turns Loading into Success. If the timer fires first, its callback moves to the control's
 * thread, stops the browser and sets Timeout. NavigateFile skips navigation for a missing file and
 * sets NoUrl instead.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Controls
{
    public class UniWebBrowser : WebBrowser
    {
        /// <summary>
        /// In milliseconds. Zero or a negative value makes TimeoutOpen start no timer, so
        /// navigations never time out.
        /// </summary>
        private int timeout = 30000;
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public void NavigateFile(string fileName)
        {
            // A missing file never reaches Navigate, so the status goes straight to NoUrl without
            // passing through Loading.
            if (!File.Exists(fileName))
            {
                WebStatus = WebStatus.NoUrl;
            }
            else
                Navigate(fileName);
        }

        protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            // Each navigation resets the status to Loading and restarts the timer with a full
            // period.
            WebStatus = WebStatus.Loading;
            TimeoutOpen();

            base.OnNavigating(e);
        }

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            // The timer is cancelled before the base class raises DocumentCompleted, so a timeout
            // cannot arrive after the page has finished.
            TimeoutClose();

            base.OnDocumentCompleted(e);
            
            // Only Loading becomes Success, so a status such as Timeout that was already set is
            // kept.
            if (WebStatus == WebStatus.Loading)
            {
                WebStatus = WebStatus.Success;
            }
     
        }

        private void TimeoutOpen()
        {
            // Disposing any earlier timer first keeps a single timer per control, so a new
            // navigation does not inherit an old countdown.
            TimeoutClose();
            if (timeout <= 0) return;
            // The callback disposes the timer, so it fires at most once per navigation. It runs on
            // a thread-pool thread and hands the work to the control's own thread.
            timer = new System.Threading.Timer(new System.Threading.TimerCallback(TimeoutProcess), null, timeout, timeout);
        }
        private void TimeoutClose()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }
        private System.Threading.Timer timer = null;
        private void TimeoutProcess(object obj)
        {
            // BeginInvoke queues the call without blocking the pool thread. The queued call runs
            // on the control's thread, where InvokeRequired is false, and so it skips this branch.
            if (InvokeRequired)
            {
                BeginInvoke(new System.Threading.TimerCallback(TimeoutProcess), obj);
                return;
            }
            // Clears the field, so a later TimeoutClose from OnDocumentCompleted does nothing.
            TimeoutClose();

            Stop();
            WebStatus = WebStatus.Timeout;

        }


        private WebStatus webStatus = WebStatus.None;
        public WebStatus WebStatus
        {
            get
            {
                return webStatus;
            }
            // Only this class and subclasses can change the status.
            protected set
            {
                // Assigning the current value raises nothing, so the event fires only on a real
                // change. For example, two NavigateFile calls on missing files raise it once.
                if (webStatus == value) return;

                webStatus = value;
                OnWebStatusChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnWebStatusChanged(EventArgs e)
        {
            if (WebStatusChanged != null)
                WebStatusChanged(this, e);
        }
        public event EventHandler WebStatusChanged;
    }
}
