/*
 * Label with a translation key, a help key, grey text when disabled and focus on click, plus the
 * remembered-location layout shared with the other VELLABEX controls. FillLanguage sets Text from
 * a supplied value. LeftLayout and RightLayout place the label at its recorded position or at that
 * position mirrored within Parent, switching RightToLeft to match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Controls
{
    public class VELLABEXLabel : Label
    {
        private string m_languagekey;
        private string m_helpkey;
        private Point preLocation = Point.Empty;
        bool setLocation = true;

        public VELLABEXLabel()
        {
            this.Font = new Font("Trebuchet MS", 10.5f, FontStyle.Regular);
        }

        //限制游標不能移到Control上，用Click的方式讓他focus，避免和PPSJobItem的HotTrack衝突
        protected override void OnClick(EventArgs e)
        {
            if (!this.Focused)
                Focus();

            base.OnClick(e);
        }

        //靜態顯示時將顏色設為灰色
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Any ForeColor set earlier is replaced on each enable change: DarkGray when disabled,
            // Black when enabled.
            if (!this.Enabled)
            {
                this.ForeColor = Color.DarkGray;
            }
            else
            {
                this.ForeColor = Color.Black;
            }

            base.OnEnabledChanged(e);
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
            }
        }

        /// <summary>
        /// 多語言方法
        /// </summary>
        /// <param name="value"></param>
        public void FillLanguage(Object value)
        {
            // A null value, or one whose string is empty, leaves the current Text, so a missing
            // translation keeps the existing text.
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

        /// <summary>
        /// This hides Control.Location, so only assignments made through a VELLABEXLabel reference are
        /// recorded. Point.Empty (0,0) means "not recorded yet": a first location of (0,0) is never
        /// remembered, and the next non-zero one is taken instead.
        /// </summary>
        public new Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                if (PreLocation.Equals(Point.Empty))
                {
                    PreLocation = value;
                }
                base.Location = value;
            }
        }

        public void LeftLayout()
        {
            // Does nothing until a home position has been recorded and the label has a parent.
            if (!PreLocation.Equals(Point.Empty) && Parent != null)
            {
                // Assigning through the hidden Location leaves the home position alone, because it
                // is already set.
                Location = new Point(PreLocation.X, PreLocation.Y);
                this.RightToLeft = RightToLeft.No;
            }
        }

        public void RightLayout()
        {
            // Skipped when the parent's exact type is FlowLayoutPanel (subclasses do not match),
            // since that panel arranges its children itself. For other parents, X = parent width −
            // home X − label width, e.g. 400 − 20 − 100 = 280.
            if (!PreLocation.Equals(Point.Empty) && Parent != null && (Parent.GetType() != typeof(FlowLayoutPanel)))
            {
                Location = new Point(Parent.Size.Width - PreLocation.X - this.Width, PreLocation.Y);
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        public void LayoutMySelf()
        {
        }

        /// <summary>
        /// 改變起始位置
        /// </summary>
        /// <param name="pt"></param>
        public void ChangePreLocation(Point pt)
        {
            // Replaces the home position directly, bypassing the first-assignment rule of
            // Location; (0,0) makes both layout methods inert again.
            preLocation.X = pt.X;
            preLocation.Y = pt.Y;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }
        protected override void OnSizeChanged(EventArgs e)
        {

            base.OnSizeChanged(e);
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
