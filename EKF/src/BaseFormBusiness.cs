using System;
using System.Drawing;
using System.Windows.Forms;
using Global;
using MenuBar;
using StatusBar;

namespace RaldafenPC
{
    /// <summary>
    /// The program's main window: the status bar strip at the top, the menu and its views below it.
    /// </summary>
    public class BaseFormBusiness : Form
    {
        public static BaseFormBusiness m_instance = null;

        /// <summary>
        /// False when the window could not set itself up; Program.Main then does not run it.
        /// </summary>
        public bool initSuccess = false;

        private StatusBarManager m_statusBar = new StatusBarManager();
        private MenuBarManager m_menuBar = new MenuBarManager();

        public BaseFormBusiness()
        {
            this.Text = Global.Environment.Instance.appShowName;
            this.StartPosition = FormStartPosition.CenterScreen;

            // The status bar takes its strip and hands the rest of the window to the menu.
            Rectangle rect = m_statusBar.initControl(this, this.ClientRectangle);
            m_menuBar.initControl(this, rect);
            this.Resize += BaseFormBusiness_Resize;

            // The key loader is created first so that its base-info handler sees the radio's first
            // answer. The radio is reached over USB: no address, port 0.
            KVLAPIController.Instance();
            FenleRoController.Instance().reConncetRadio("", 0);
            initSuccess = true;
        }

        private void BaseFormBusiness_Resize(object sender, EventArgs e)
        {
            // A minimized window has no client area to lay out.
            if (this.WindowState == FormWindowState.Minimized) return;
            Rectangle rect = m_statusBar.resizeControl(this, this.ClientRectangle);
            m_menuBar.resizeControl(this, rect);
        }
    }
}
