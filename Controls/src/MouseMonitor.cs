using System;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// Reports every mouse button release in the program between SetHook and UnHook, whichever
    /// control it happens over. It is an application message filter (there is no global mouse
    /// hook under Mono), so only releases that reach the program's message loop are seen.
    /// The event's location is the cursor position in screen coordinates.
    /// </summary>
    public class MouseMonitor : IMessageFilter
    {
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONUP = 0x0208;

        private static MouseMonitor instance;
        private bool hooked = false;

        public event MouseEventHandler MouseUpEvent;

        private MouseMonitor()
        {
        }

        public static MouseMonitor Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MouseMonitor();
                }
                return instance;
            }
        }

        /// <summary>
        /// Starts reporting; calling it again while hooked changes nothing.
        /// </summary>
        public void SetHook()
        {
            if (hooked)
                return;
            Application.AddMessageFilter(this);
            hooked = true;
        }

        public void UnHook()
        {
            if (!hooked)
                return;
            Application.RemoveMessageFilter(this);
            hooked = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            MouseButtons button;
            switch (m.Msg)
            {
                case WM_LBUTTONUP: button = MouseButtons.Left; break;
                case WM_RBUTTONUP: button = MouseButtons.Right; break;
                case WM_MBUTTONUP: button = MouseButtons.Middle; break;
                default: return false;
            }

            MouseEventHandler handler = MouseUpEvent;
            if (handler != null)
            {
                System.Drawing.Point pt = Control.MousePosition;
                handler(this, new MouseEventArgs(button, 1, pt.X, pt.Y, 0));
            }
            // The message goes on to its control as usual.
            return false;
        }
    }
}
