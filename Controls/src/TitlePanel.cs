/*
 * Rounded panel with a filled title band across the top that holds the control's Text. OnPaint
 * lets ArcPanel draw the border, fills the band with TitleBackColor inside that border, then draws
 * Text over it. DisplayRectangle is narrowed so child layout starts below the band and inside the
 * border. Text, Font, ForeColor, TitleBackColor and TitleHeight repaint on change because the
 * title is painted directly rather than held by a child control.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Controls
{
    public class TitlePanel : ArcPanel
    {
        private Color titleBackColor = Color.FromArgb(136, 173, 0);
        private int titleHeight = 28;

        public TitlePanel()
            : base()
        {
            base.ForeColor = Color.White;
            base.Font = new Font("Trebuchet MS", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
        }

        public Color TitleBackColor
        {
            get
            {
                return titleBackColor;
            }
            set
            {
                if (titleBackColor != value)
                {
                    titleBackColor = value;
                    this.Invalidate();
                }
            }
        }
        public int TitleHeight
        {
            get
            {
                return titleHeight;
            }
            set
            {
                if (titleHeight != value)
                {
                    titleHeight = value;
                    this.Invalidate();
                }
            }
        }
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (base.Text != value)
                {
                    base.Text = value;
                    this.Invalidate();
                }
            }
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.Invalidate();
            }
        }
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                // The content area excludes the border (BorderWidth + 1 per side), the title band
                // and Padding. A 200×150 panel with BorderWidth 2, TitleHeight 28 and no Padding
                // yields (3, 31, 194, 116).
                return new Rectangle(BorderWidth + 1 + Padding.Left, TitleHeight + BorderWidth + 1 + Padding.Top,
                   this.Width - (BorderWidth + 1) * 2 - Padding.Left - Padding.Right,
                   this.Height - (BorderWidth + 1) * 2 - TitleHeight - Padding.Top - Padding.Bottom);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The band starts at BorderWidth + 1 so the fill stays inside the stroke. It uses
            // GetUpArcRegion with the panel's Radius so its top corners follow the border's curve.
            using (GraphicsPath titleBand = ArcRegion.GetUpArcRegion(new Rectangle(BorderWidth + 1, BorderWidth + 1, this.Width - (BorderWidth + 1) * 2, TitleHeight), Radius))
            using (Brush brush = new SolidBrush(TitleBackColor))
            {
                e.Graphics.FillPath(brush, titleBand);
            }
            using (Brush brush = new SolidBrush(this.ForeColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                int mesureTextWidth = (int)e.Graphics.MeasureString(this.Text, Font).Width;
                // Text gets 12 extra pixels of margin on each side, so Width 200 with BorderWidth
                // 2 leaves 170 pixels. Wider text is drawn once in a font 0.5 units smaller,
                // without measuring again.
                if (mesureTextWidth > this.Width - (BorderWidth + 1 + 12) * 2)
                {
                    using (Font newFont = new Font(Font.FontFamily, Font.Size - 0.5f, Font.Style, Font.Unit))
                    {
                        e.Graphics.DrawString(Text, newFont, brush,
                        new Rectangle(BorderWidth + 1 + 12, BorderWidth + 1, this.Width - (BorderWidth + 1 + 12) * 2, TitleHeight), sf);
                    }
                    // Returns here so the text is not drawn a second time in the normal font.
                    return;
                }
                e.Graphics.DrawString(Text, Font, brush,
                    new Rectangle(BorderWidth + 1 + 12, BorderWidth + 1, this.Width - (BorderWidth + 1 + 12) * 2, TitleHeight), sf);
            }
        }

    }
}
