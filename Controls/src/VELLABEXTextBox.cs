/*
 * A TextBox that remembers the first non-zero Location assigned through this type and can mirror
 * that position horizontally inside its parent for right-to-left layout, or restore it. Parent and
 * size changes call LayoutMySelf, and so does the first location change while SetLocation is true.
 * The text turns dark gray while disabled. It also carries a HelpKey string for the designer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Controls
{
    public class VELLABEXTextBox : TextBox
    {
        /// <summary>
        /// Backing field for HelpKey.
        /// </summary>
        private string m_helpkey;

        public VELLABEXTextBox()
        {
        }

        /// <summary>
        /// True until the first OnLocationChanged, which clears it. Later moves then skip
        /// LayoutMySelf unless a caller sets it back to true.
        /// </summary>
        private bool setLocation = true;
        public bool SetLocation
        {
            get { return setLocation; }
            set { setLocation = value ; }
        }
        /// <summary>
        /// Point.Empty (0,0) means nothing is recorded yet. Both layout methods do nothing while it
        /// holds.
        /// </summary>
        private Point preLocation = Point.Empty;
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
        /// Hides the base property, so only assignments through a VELLABEXTextBox reference record the
        /// first position. Assigning (0,0) is not recorded, and the next assignment is taken
        /// instead.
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
            // Needs both a recorded position and a parent, otherwise the call does nothing. Going
            // through the new Location keeps PreLocation unchanged, because it is already set.
            if (!PreLocation.Equals(Point.Empty) && Parent != null)
            {
                Location = new Point(PreLocation.X, PreLocation.Y);
                RightToLeft = RightToLeft.No;
            }
        }
        public void RightLayout()
        {
            if (!PreLocation.Equals(Point.Empty) && Parent != null)
            {
                // Mirrors the left gap onto the right side. For example, with a parent 400 wide, a
                // recorded X of 20 and a Width of 100, X becomes 280, leaving 20 on the right.
                Location = new Point(Parent.Size.Width - PreLocation.X - Width, PreLocation.Y);
                RightToLeft = RightToLeft.Yes;
            }
        }
        public void LayoutMySelf()
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            LayoutMySelf();
        }
        protected override void OnLocationChanged(EventArgs e)
        {
           
            if (SetLocation)
            {
                LayoutMySelf();
                // Cleared after the first call, and before the base class raises LocationChanged,
                // so this branch runs once per arming.
                SetLocation = false;               
            }
            
            base.OnLocationChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutMySelf();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Both branches replace any ForeColor set earlier, so a custom color is lost on every
            // Enabled change. The color is set before the base call, so EnabledChanged handlers
            // already see it.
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
        /// <summary>
        /// Designer metadata: the property grid lists HelpKey under this category with this
        /// description and treats "" as its default.
        /// </summary>
        [Category("Localization Key")]
		[Description("HelpKey")]
		[DefaultValue("")]
		public string HelpKey
		{
			get{return m_helpkey;}
			set{m_helpkey=value;}
		}

    }

}
