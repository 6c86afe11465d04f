/*
 * NumericUpDown that restores an emptied box on Leave, rounds whole-number values, greys its text
 * when disabled and remembers its first assigned location for mirrored layout. The Leave handler
 * is attached in the constructor. LeftLayout and RightLayout move the control to that recorded
 * position or to its mirror within Parent, setting RightToLeft to match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Controls
{
    public class VELLABEXNumericUpDown : NumericUpDown
    {
        private string m_helpkey;
        private Point preLocation = Point.Empty;
        bool setLocation = true;

        public VELLABEXNumericUpDown()
        {
            // Removing the handler first keeps a single subscription.
            this.Leave -= new EventHandler(VELLABEXNumericUpDown_Leave);
            this.Leave += new EventHandler(VELLABEXNumericUpDown_Leave);
        }
        private void VELLABEXNumericUpDown_Leave(object sender, EventArgs e)
        {
            if (this.Text.Equals(string.Empty))
            {
                // A blank box on Leave is refilled from Value. With Hexadecimal set, 255 shows as
                // 'FF', and the int cast drops any fraction first.
                if (Hexadecimal)
                {
                    this.Text = ((int)this.Value).ToString("X");
                }
                else
                {
                    this.Text = this.Value.ToString();
                }
            }
            else
            {

                // Rounding happens only in decimal mode with no decimal places. Midpoints go away
                // from zero, so 2.5 becomes 3 and -2.5 becomes -3.
                if (!this.Hexadecimal && this.DecimalPlaces == 0)
                {
                    this.Value = Decimal.Round(this.Value, this.DecimalPlaces, MidpointRounding.AwayFromZero);
                }
            }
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
                // Only the first non-empty assignment through this type becomes the home position;
                // LeftLayout and RightLayout reassign Location without changing it.
                if (PreLocation.Equals(Point.Empty))
                {
                    PreLocation = value;
                }
                base.Location = value;
            }
        }

        public void LeftLayout()
        {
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
                // Mirrored X = parent width − home X − control width, so 400 − 20 − 100 gives 280.
                // Unlike VELLABEXLabel, there is no FlowLayoutPanel check.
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
            // Sets the home position directly; (0,0) disables both layout methods until a new one
            // is recorded.
            preLocation.X = pt.X;
            preLocation.Y = pt.Y;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            LayoutMySelf();
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            // Runs LayoutMySelf on the first location change only, because the flag is cleared
            // here and only the public SetLocation setter can raise it again.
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
            LayoutMySelf();
        }



        protected override void OnEnabledChanged(EventArgs e)
        {
            // Overrides any ForeColor chosen earlier each time Enabled changes.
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
