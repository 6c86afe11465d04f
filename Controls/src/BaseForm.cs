using System.ComponentModel;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// Base of the program's own dialogs. ClosedBox shows or hides the close box of the title
    /// bar (with the control box).
    /// </summary>
    public class BaseForm : Form
    {
        private bool closedBox = true;

        public BaseForm()
            : base()
        {
        }

        [DefaultValue(true)]
        public bool ClosedBox
        {
            get { return closedBox; }
            set
            {
                closedBox = value;
                this.ControlBox = value;
            }
        }
    }
}
