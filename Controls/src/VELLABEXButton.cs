/*
 * Draws a rounded button by hand. It uses the path from ArcRegion.GetArcRegion both as a clip for
 * two vertical gradient fills and as the outline drawn over them, and then draws the text on top.
 * OnMouseDown and OnMouseUp switch the pressed flag and repaint, and OnPaint reverses the colour
 * order while the flag is set. Text alignment comes from ImageButton.GetTextFormatFlags, so both
 * buttons lay out TextAlign the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Controls
{
    /// <summary>
    /// Rounded button with a two-part gradient: the upper half runs from HightColor to LightColor,
    /// the lower half from MiddleColor to DeepColor, inside a BorderColor outline. While pressed
    /// the gradient is drawn upside down.
    /// </summary>
    public class VELLABEXButton : Button
    {
        /// <summary>
        /// Corner radius in pixels, passed to ArcRegion.GetArcRegion together with the full bounds.
        /// </summary>
        private const int Radius = 8;

        private Color borderColor = Color.FromArgb(115, 155, 30);
        private Color deepColor = Color.FromArgb(200, 200, 200);
        private Color hightColor = Color.White;
        private Color lightColor = Color.FromArgb(253, 253, 253);
        private Color middleColor = Color.FromArgb(214, 214, 214);
        private string m_languagekey;
        private bool setLocation = true;
        /// <summary>
        /// Set only by a left-button press and cleared by any button release; OnPaint reads it to
        /// flip the gradient.
        /// </summary>
        private bool pressed = false;

        public VELLABEXButton()
            : base()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Font = new Font("Trebuchet MS", 10.5f, FontStyle.Regular);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color DeepColor
        {
            get { return deepColor; }
            set { deepColor = value; Invalidate(); }
        }

        public Color HightColor
        {
            get { return hightColor; }
            set { hightColor = value; Invalidate(); }
        }

        public Color LightColor
        {
            get { return lightColor; }
            set { lightColor = value; Invalidate(); }
        }

        public Color MiddleColor
        {
            get { return middleColor; }
            set { middleColor = value; Invalidate(); }
        }

        [Category("Localization Key"),
            Description("設定多語言的Key"),
            DefaultValue("")]
        public string LanguageKey
        {
            get { return m_languagekey; }
            set { m_languagekey = value; }
        }

        public bool SetLocation
        {
            get { return setLocation; }
            set { setLocation = value; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Cleared for any button, so a release of another button also ends the pressed look.
            pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Paints the back colour, or the parent through a transparent one, before the gradient
            // covers the rounded area.
            base.OnPaintBackground(pevent);

            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            // Anything 2 pixels or less across is left blank, with no text either.
            if (rect.Width <= 2 || rect.Height <= 2)
                return;

            // Example: Height 30 gives half 15, so upper fills rows 0 to 14 and lower fills rows
            // 15 to 29.
            int half = rect.Height / 2;
            Rectangle upper = new Rectangle(0, 0, rect.Width, half);
            Rectangle lower = new Rectangle(0, half, rect.Width, rect.Height - half);
            // Normal order from top to bottom is Hight, Light, Middle, Deep; pressed runs Deep,
            // Middle, Light, Hight, which is the same sequence reversed.
            Color c1 = pressed ? DeepColor : HightColor;
            Color c2 = pressed ? MiddleColor : LightColor;
            Color c3 = pressed ? LightColor : MiddleColor;
            Color c4 = pressed ? HightColor : DeepColor;

            using (GraphicsPath path = ArcRegion.GetArcRegion(rect, Radius))
            {
                Region oldClip = g.Clip;
                g.SetClip(path, CombineMode.Intersect);
                // Each brush rectangle reaches one row past its filled area (0 to 15 and 14 to 29
                // in the Height 30 example), so the fill stays inside the brush's own span at the
                // seam.
                using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, rect.Width, half + 1), c1, c2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(b, upper);
                }
                using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, half - 1, rect.Width, rect.Height - half + 1), c3, c4, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(b, lower);
                }
                // The clip is restored before the outline, so the pen is not cut down to the
                // inside of the path.
                g.Clip = oldClip;
                using (Pen pen = new Pen(Enabled ? BorderColor : SystemColors.GrayText))
                {
                    g.DrawPath(pen, path);
                }
            }

            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            // The text box is the whole button, single line with an ellipsis, aligned by
            // TextAlign.
            TextRenderer.DrawText(g, Text, Font, rect, color, ImageButton.GetTextFormatFlags(TextAlign));
        }
    }
}
