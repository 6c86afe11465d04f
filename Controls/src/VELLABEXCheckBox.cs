using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Controls
{
    /// <summary>
    /// Check box with the help key of the other VELLABEX fields.
    /// </summary>
    public class VELLABEXCheckBox : CheckBox
    {
        private string m_helpkey;

        public VELLABEXCheckBox()
            : base()
        {
        }

        [Category("Localization Key"),
            Description("HelpKey"),
            DefaultValue("")]
        public string HelpKey
        {
            get { return m_helpkey; }
            set { m_helpkey = value; }
        }
    }
}
