using System;
using System.Windows.Forms;

namespace RaldafenPC
{
    /// <summary>
    /// The program's main window.
    /// </summary>
    public class BaseFormBusiness : Form
    {
        public static BaseFormBusiness m_instance = null;

        /// <summary>
        /// False when the window could not set itself up; Program.Main then does not run it.
        /// </summary>
        public bool initSuccess = false;

        public BaseFormBusiness()
        {
            this.Text = Global.Environment.Instance.appShowName;
            this.StartPosition = FormStartPosition.CenterScreen;
            initSuccess = true;
        }
    }
}
