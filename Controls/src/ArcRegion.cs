/*
 * Static builders for outline paths that the controls clip to, stroke or fill, plus a helper that
 * centres an image in a box. Each path method returns a new GraphicsPath that the caller owns and
 * must dispose. The rounded shapes use corner arcs whose bounding square is radius pixels wide.
 * Their right and bottom arcs are shifted one pixel in, so they end on column x + w - 1 and row y
 * + h - 1.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Controls
{
    /// <summary>
    /// 目前控制項有指定的圖示都用以下的函數產生
    /// </summary>
    public static class ArcRegion
    {
        /// <summary>
        /// 產生圓弧的圓角矩型
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetArcRegion(Rectangle rec, int radius)
        {
            int x = rec.X;
            int y = rec.Y;
            int w = rec.Width;
            int h = rec.Height;
            GraphicsPath clientBound = new GraphicsPath();
            // Arcs run clockwise from the top-left corner (start angles 180, 270, 0 and 90).
            // GraphicsPath joins each arc to the next with a straight edge, and CloseAllFigures
            // adds the left edge.
            clientBound.AddArc(x, y, radius, radius, 180, 90);
            // Example: rec (0,0,100,50) with radius 20 puts the right arcs' squares at x = 79,
            // reaching x = 99, and the bottom arcs' squares at y = 29, reaching y = 49.
            clientBound.AddArc((x + w - radius) - 1, y, radius, radius, 270, 90);
            clientBound.AddArc((x + w - radius) - 1, (y + h - radius) - 1, radius, radius, 0, 90);
            clientBound.AddArc(x, (y + h - radius) - 1, radius, radius, 90, 90);
            clientBound.CloseAllFigures();
            return clientBound;
        }

        /// <summary>
        /// 產生上方是圓弧的圓角矩型(跟GetArcRegion一樣但忽略最下面的部份)
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetUpArcRegion(Rectangle rec, int radius)
        {
            int x = rec.X;
            int y = rec.Y;
            int w = rec.Width;
            int h = rec.Height;
            GraphicsPath clientBound = new GraphicsPath();
            clientBound.AddArc(x, y, radius, radius, 180, 90);
            clientBound.AddArc((x + w - radius) - 1, y, radius, radius, 270, 90);
            // The bottom edge runs right to left at y + h, one row below GetArcRegion's bottom.
            // Closing the figure then draws the left side up to the first arc.
            clientBound.AddLine((x + w) - 1, y + h, x, y + h);
            clientBound.CloseAllFigures();
            return clientBound;
        }

        /// <summary>
        /// 產生上方是圓弧的圓角矩型(不封閉)
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetUpArcOpenRegion(Rectangle rec, int radius)
        {
            int x = rec.X;
            int y = rec.Y;
            int w = rec.Width;
            int h = rec.Height;
            GraphicsPath clientBound = new GraphicsPath();
            // The path goes left side, top-left arc, top edge, top-right arc, right side. With no
            // CloseAllFigures the bottom stays open, so a drawn outline has no bottom line.
            clientBound.AddLine(x, y + h, x, y + radius / 2);
            clientBound.AddArc(x, y, radius, radius, 180, 90);
            clientBound.AddLine(x + radius / 2, y, x + w - radius / 2, y);
            clientBound.AddArc((x + w - radius) - 1, y, radius, radius, 270, 90);
            clientBound.AddLine(x + w - 1, y + radius / 2, x + w - 1, y + h);
            return clientBound;
        }

        /// <summary>
        /// 產生下方是圓弧的圓角矩型
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetDownArcRegion(Rectangle rec, int radius)
        {
            int x = rec.X;
            int y = rec.Y;
            int w = rec.Width;
            int h = rec.Height;
            GraphicsPath clientBound = new GraphicsPath();
            // Mirror of the open top shape: right side down, bottom-right arc, bottom edge,
            // bottom-left arc, then the left side up to y, leaving the top open.
            clientBound.AddLine((x + w) - 1, y, (x + w) - 1, (y + h) - radius);
            clientBound.AddArc((x + w - radius) - 1, (y + h - radius) - 1, radius, radius, 0, 90);
            clientBound.AddLine((x + w - radius) - 1, (y + h) - 1, (x + radius) - 1, (y + h) - 1);
            clientBound.AddArc(x, (y + h - radius) - 1, radius, radius, 90, 90);
            clientBound.AddLine(x, (y + h) - radius, x, y);
            return clientBound;
        }

        /// <summary>
        /// 產生斜角矩型
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetHypotenuseRegion(Rectangle rec, int radius)
        {
            int x = rec.X;
            int y = rec.Y;
            int w = rec.Width;
            int h = rec.Height;
            int r = radius;
            // Each cut corner is three straight segments bending through points arcW and r / 2
            // from the corner. With r = 12, arcW is 2 and the top-left points are (x, y+12), (x+2,
            // y+6), (x+6, y+2), (x+12, y). For r below 6, integer division makes arcW 0.
            int arcW = r / 6;
            GraphicsPath path = new GraphicsPath();
            path.AddLines(new Point[]{
                new Point(x ,y + r), 
                new Point(x + arcW, y + r/2),
                new Point(x + r/2, y + arcW),
                new Point(x+ r, y)});
            path.AddLines(new Point[]{
                new Point(x + w - r ,y), 
                new Point(x + w - r/2, y + arcW),
                new Point(x + w - arcW, y + r/2),
                new Point(x + w, y + r)});
            // The bottom edge lies on x + w and y + h, not pixel-inset as in the arc shapes;
            // closing the figure adds the left side.
            path.AddLine(x + w, y + h, x, y + h);
            path.CloseAllFigures();
            return path;
        }

        /// <summary>
        /// 產生三角形的路徑
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <returns></returns>
        public static GraphicsPath GetTriangleRegion(Point p1, Point p2, Point p3)
        {
            GraphicsPath clientBound = new GraphicsPath();
            clientBound.AddLine(p1, p2);
            clientBound.AddLine(p2, p3);
            clientBound.AddLine(p3, p1);
            return clientBound;
        }

        /// <summary>
        /// 產生img在rec中繪圖的位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="img"></param>
        /// <returns></returns>
        public static Rectangle GetImageRectangle(int x, int y, int w, int h, Image img)
        {
            // Centres and shrinks only along a dimension where the box is larger than the image,
            // and otherwise keeps the box size. For x = 0, w = 100 and a 60-pixel-wide image, x
            // becomes 20 and w becomes 60; an odd gap of 41 rounds down to 20.
            if (w > img.Width)
            {
                x += (w - img.Width) / 2;
                w = img.Width;
            }
            if (h > img.Height)
            {
                y += (h - img.Height) / 2;
                h = img.Height;
            }
            return new Rectangle(x, y, w, h);
        }
    }
}
