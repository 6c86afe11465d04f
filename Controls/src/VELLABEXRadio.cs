/*
 * RadioButton carrying translation and help keys, with the remembered-location layout of the other
 * VELLABEX controls. Setting LanguageKey runs the text-changed path even though Text is unchanged,
 * and FillLanguage then supplies the translated Text. Location records the first non-empty
 * position; LeftLayout returns to it and RightLayout mirrors it within Parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace Controls
{
    /// <summary>
    /// Radio button with the same translation and help keys and the same mirrored-layout memory as
    /// VELLABEXLabel.
    /// </summary>
    public class VELLABEXRadio : RadioButton
    {
        private string m_languagekey;
        private string m_helpkey;
        private Point preLocation = Point.Empty;
        bool setLocation = true;

        public VELLABEXRadio()
            : base()
        {

        }

        [Category("Localization Key"),
            Description("設定多語言的Key"),
            DefaultValue("")]
        public string LanguageKey
        {
            get
            {
                return m_languagekey;
            }
            set
            {
                m_languagekey = value;
                // Calls OnTextChanged with a null argument whenever the key is set, even to the
                // same value, although Text itself is unchanged.
                OnTextChanged(null);
            }
        }

        /// <summary>
        /// 多語言方法
        /// </summary>
        /// <param name="value"></param>
        public void FillLanguage(Object value)
        {
            // A null or empty-string value leaves Text as it was.
            if (value != null && value.ToString().Length > 0)
                this.Text = value.ToString();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        public bool SetLocation
        {
            get
            {
                return setLocation;
            }
            set
            {
                setLocation = value;
            }
        }

        private Point PreLocation
        {
            get
            {
                return preLocation;
            }
            set
            {
                preLocation = value;
            }
        }

        public new Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                // Point.Empty marks the home position as unset, so a first location of (0,0) is
                // not recorded and the next non-zero one is.
                if (PreLocation.Equals(Point.Empty))
                {
                    PreLocation = value;
                }
                base.Location = value;
            }
        }

        public void LeftLayout()
        {
            // Both layout methods need a recorded home position and a parent.
            if (!PreLocation.Equals(Point.Empty) && Parent != null)
            {
                Location = new Point(PreLocation.X, PreLocation.Y);
                this.RightToLeft = RightToLeft.No;
            }
        }

        public void RightLayout()
        {
            if (!PreLocation.Equals(Point.Empty) && Parent != null)
            {
                // Unlike VELLABEXLabel, there is no FlowLayoutPanel exclusion here. X = parent
                // width − home X − width, e.g. 400 − 20 − 100 = 280.
                Location = new Point(Parent.Size.Width - PreLocation.X - this.Width, PreLocation.Y);
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        public void LayoutMySelf()
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            this.LayoutMySelf();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // The flag starts true and is cleared on the first location change, so LayoutMySelf
            // runs from here once unless SetLocation is set true again.
            if (this.SetLocation)
            {
                LayoutMySelf();
                this.SetLocation = false;
            }

            base.OnLocationChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.LayoutMySelf();
        }


        [Category("Localization Key"),
            Description("HelpKey"),
            DefaultValue("")]
        public string HelpKey
        {
            get
            {
                return m_helpkey;
            }
            set
            {
                m_helpkey = value;
            }
        }
    }
}
