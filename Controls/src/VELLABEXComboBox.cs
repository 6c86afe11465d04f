/*
 * Combo box that only adds three stored properties: LanguageKey and HelpKey, shown in the
 * designer's Localization Key category with an empty default, and SetLocation, which starts true.
 * The control itself reads none of them; they are kept only for code that sets and reads them from
 * outside.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Controls
{
    /// <summary>
    /// Combo box with the translation and help keys of the other VELLABEX fields.
    /// </summary>
    public class VELLABEXComboBox : ComboBox
    {
        private string m_languagekey;
        private string m_helpkey;
        private bool setLocation = true;

        public VELLABEXComboBox()
            : base()
        {
        }

        [Category("Localization Key"),
            Description("設定多語言的Key"),
            DefaultValue("")]
        public string LanguageKey
        {
            get { return m_languagekey; }
            set { m_languagekey = value; }
        }

        [Category("Localization Key"),
            Description("HelpKey"),
            DefaultValue("")]
        public string HelpKey
        {
            get { return m_helpkey; }
            set { m_helpkey = value; }
        }

        public bool SetLocation
        {
            get { return setLocation; }
            set { setLocation = value; }
        }
    }
}
