/*
 * NumericUpDown that cuts typed text back when it has more integer digits than Maximum or exceeds
 * Maximum. It also refills or rounds its value on Leave and remembers its first assigned location
 * for mirrored layout. The TextChanged handler compares the integer-digit counts of Text and
 * Maximum.ToString(). LeftLayout and RightLayout move the control between the recorded position
 * and its mirror within Parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Controls
{
    public class NewVELLABEXNumericUpDown : NumericUpDown
    {
        private string m_helpkey;
        private Point preLocation = Point.Empty;
        bool setLocation = true;

        public NewVELLABEXNumericUpDown()
        {
            // Removing each handler before adding it keeps exactly one subscription.
            this.Leave -= new EventHandler(NewVELLABEXNumericUpDown_Leave);
            this.Leave += new EventHandler(NewVELLABEXNumericUpDown_Leave);

            TextChanged -= new EventHandler(NewVELLABEXNumericUpDown_TextChanged);
            TextChanged += new EventHandler(NewVELLABEXNumericUpDown_TextChanged);
        }
        private void NewVELLABEXNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            // The integer-digit count of Maximum is the index of '.' if present, otherwise the
            // whole length; Maximum 100 gives 3 and 99.5 gives 2.
            int max_dot = Maximum.ToString().IndexOf('.');
            int max_all = max_dot > -1 ? max_dot : Maximum.ToString().Length;

            int txt_dot = Text.IndexOf('.');
            int txt_all = txt_dot > -1 ? txt_dot : Text.Length;

            decimal decNumber;

            if (!string.IsNullOrEmpty(Text))
            {
                // Text that does not convert, such as a lone '-', is left untouched.
                if (!IsNumber(Text, out decNumber))
                {
                    return;
                }

                // Example with Maximum 100: typing '1234' gives 4 integer digits, so Text becomes
                // '123'. Typing '150' fits the digit count but exceeds 100, so its last digit is
                // dropped, giving '15'. Each assignment raises TextChanged again, and the shorter
                // text is checked anew.
                if (txt_all > max_all)
                {
                    Text = Text.Substring(0, max_all);
                    this.Select(max_all, 0);
                }
                else
                {
                    if (decNumber > Maximum)
                    {
                        Text = Text.Substring(0, max_all - 1);
                        this.Select(max_all, 0);
                    }
                }
            }
        }
        private bool IsNumber(string strNumber, out decimal decNumber)
        {
            decNumber = -1m;

            try
            {
                decNumber = Convert.ToDecimal(strNumber);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void NewVELLABEXNumericUpDown_Leave(object sender, EventArgs e)
        {
            // Same blank-refill and rounding on leave as VELLABEXNumericUpDown.
            if (this.Text.Equals(string.Empty))
            {
                // An emptied box is refilled from Value, in upper-case hex when Hexadecimal is
                // set, so leaving it blank restores the current value.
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

                if (!this.Hexadecimal && this.DecimalPlaces == 0)
                {
                    // With no decimal places, a fractional Value is rounded half away from zero:
                    // 2.5 becomes 3 and -2.5 becomes -3.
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
                // The first non-empty location assigned through this type becomes the home
                // position. Later assignments, including those from LeftLayout and RightLayout,
                // leave it unchanged.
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
                // Mirrors the home X within Parent: parent width 400, home X 20 and control width
                // 100 give X = 280; Y is kept.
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
            // Overwrites the home position unconditionally; passing (0,0) makes both layout
            // methods do nothing until a new location is recorded.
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
