/*
 * Panel clipped to a rounded rectangle, with a rounded border drawn just inside that outline.
 * ResetClient rebuilds both shapes from ArcRegion.GetArcRegion when the panel is created, resized
 * or given a new Radius. The full-size path becomes the control's Region and is then discarded. A
 * second path, one pixel in from every edge, is kept in clientBound and stroked by OnPaint. Border
 * colour and width only trigger a repaint, since neither shape depends on them.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;

namespace Controls
{
    public class ArcPanel : DoubleBufferedPanel
    {
        private int radius = 20;
        /// <summary>
        /// Holds the inset border path between ResetClient calls; each rebuild disposes the
        /// previous path before replacing it.
        /// </summary>
        private GraphicsPath clientBound = null;
        private int borderWidth = 2;
        private Color borderColor = Color.FromArgb(128, 155, 16);

        public ArcPanel()
        {
            ResetClient();
        }
        [DefaultValue(20)]
        public int Radius
        {
            get
            {
                return radius;
            }
            set
            {
                if (radius != value)
                {
                    radius = value;
                    // Both shapes depend on Radius, so they are rebuilt here rather than only
                    // repainted.
                    ResetClient();
                }
            }
        }
        protected GraphicsPath ClientBound
        {
            get { return clientBound; }
        }

        [DefaultValue(2)]
        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                if (borderWidth != value)
                {
                    borderWidth = value;
                    this.Invalidate();
                }
            }
        }
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                g.DrawPath(pen, ClientBound);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResetClient();
        }

        private void ResetClient()
        {
            if (clientBound != null) clientBound.Dispose();
            // For a 100×50 panel the Region path spans (0,0)-(99,49), while the border path is
            // built on (1,1,98,48) and spans (1,1)-(98,48), so the stroke follows the clipped
            // outline one pixel in.
            clientBound = ArcRegion.GetArcRegion(new Rectangle(0, 0, this.Width, this.Height), Radius);
            this.Region = new Region(ClientBound);
            // The full-size path is only needed to build the Region, so it is disposed before the
            // field is reused for the border path.
            clientBound.Dispose();
            clientBound = ArcRegion.GetArcRegion(new Rectangle(1, 1, this.Width - 2, this.Height - 2), Radius);
            this.Invalidate();
        }
    }
}
