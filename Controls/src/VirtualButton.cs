/*
 * Draws a rounded, glossy button onto a host Control without being a control itself, and drives it
 * from the host's mouse events. Assigning Parent subscribes the button to the parent's Paint,
 * MouseMove, MouseDown, MouseUp and MouseLeave events. Paint calls OnPaint, and the mouse handlers
 * hit-test the pointer against ClientRectangle in the parent's coordinates to move MouseStatus
 * between Out, In and Down. Each property setter calls Refresh when its value changes; Refresh
 * invalidates the button's area and paints it at once. OnPaint layers a gradient fill with a
 * gloss, a border, and then the image and text, with colours chosen by Enabled and MouseStatus.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Controls
{
    /// <summary>
    /// Declared abstract, so it is used through derived classes; several buttons can share one
    /// parent, each hooking its own handlers and painting its own area.
    /// </summary>
    public abstract class VirtualButton
    {
        #region ① 变量
        // basic attribute
        private DockStyle dock = System.Windows.Forms.DockStyle.None;
        /// <summary>
        /// Position and size are in the parent's client coordinates, the same space as the mouse
        /// locations the parent forwards.
        /// </summary>
        private int left = 0;
        private int top = 0;
        private int width = 0;
        private int height = 0;
        /// <summary>
        /// Corner radius handed to ArcRegion.GetArcRegion; DrawBackground also subtracts it from
        /// the gloss width.
        /// </summary>
        private int radius = 12;
        /// <summary>
        /// Pen width of the border; DrawBorder adds one while the button is pressed, and
        /// DrawBackground subtracts twice this value from the gloss width.
        /// </summary>
        private int borderSize = 2;

        //color
        private Color borderNormalColor = Color.FromArgb(114, 180, 245);
        /// <summary>
        /// Border colours by state: the normal colour for Out, this one for In and Down, the
        /// invalid colour whenever Enabled is false.
        /// </summary>
        private Color borderEnableColor = Color.FromArgb(0, 115, 229);
        private Color borderInvalidColor = Color.FromArgb(201, 202, 202);
        /// <summary>
        /// Fill gradient pairs, chosen by the same state rules as the border colours; the deep
        /// colour sits at the top edge and the light one at the bottom.
        /// </summary>
        private Color normalDeepColor = Color.FromArgb(139, 188, 248);
        private Color normalLightColor = Color.FromArgb(249, 250, 250);
        private Color enableDeepColor = Color.FromArgb(47, 93, 195);
        private Color enableLightColor = Color.FromArgb(115, 217, 255);
        private Color invalidDeepColor = Color.FromArgb(204, 204, 204);
        private Color invalidLightColor = Color.FromArgb(249, 250, 250);
        /// <summary>
        /// Colour of the gloss, drawn from fully opaque down to fully transparent across the top
        /// half of the button.
        /// </summary>
        private Color brightColor = Color.FromArgb(255, 255, 255);
        private Image image = null;

        // text param
        private Font font = new Font("Trebuchet MS", 9);
        private Color foreColor = Color.Black;
        private string text;
        /// <summary>
        /// With Near vertical and Center horizontal alignment, text sits at the top of the button
        /// and is centred across it by default.
        /// </summary>
        private StringAlignment textAlign_Ver = System.Drawing.StringAlignment.Near;
        private StringAlignment textAlign_Hor = System.Drawing.StringAlignment.Center;

        // control param
        private bool enabled = true;
        private bool visible = true;
        /// <summary>
        /// Raised from OnMouseDown with the button as sender.
        /// </summary>
        public event EventHandler Click = null;
        /// <summary>
        /// Starts at Out; the MouseStatus setter repaints, while ClearMouseStatus(false) writes
        /// this field directly and skips the repaint.
        /// </summary>
        private MouseStatus mouseStatus = MouseStatus.Out;
        private object tag = null;

        // owner
        private Control parent;
        #endregion

        #region ② 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="left">左Left</param>
        /// <param name="top">顶部Top</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="radius">圆角</param>
        public VirtualButton(int left, int top, int width, int height, int radius)
        {
            this.left = left;
            this.top = top;
            this.width = width;
            this.height = height;
            this.radius = radius;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        protected VirtualButton() { }

        #endregion

        #region ③ PROPERTY (getter/setter properties)
        /// <summary>
        /// Dock属性改变，控件重绘
        /// </summary>
        public DockStyle Dock
        {
            get { return dock; }
            set
            {
                if (dock != value)
                {
                    dock = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// left属性改变，控件重绘
        /// </summary>
        public int Left
        {
            get { return left; }
            set
            {
                if (left != value)
                {
                    // The old bounds are invalidated too (as in Top, Width and Height), so the
                    // parent repaints over the button's old image.
                    if (Parent != null) Parent.Invalidate(ClientRectangle);
                    left = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// top属性改变，控件重绘
        /// </summary>
        public int Top
        {
            get { return top; }
            set
            {
                if (top != value)
                {
                    if (Parent != null) Parent.Invalidate(ClientRectangle);
                    top = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// width属性改变，控件重绘
        /// </summary>
        public int Width
        {
            get { return width; }
            set
            {
                if (width != value)
                {
                    if (Parent != null) Parent.Invalidate(ClientRectangle);
                    width = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// height属性改变，控件重绘
        /// </summary>
        public int Height
        {
            get { return height; }
            set
            {
                if (height != value)
                {
                    if (Parent != null) Parent.Invalidate(ClientRectangle);
                    height = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// radius属性改变，控件重绘
        /// </summary>
        public int Radius
        {
            get { return radius; }
            set
            {
                // The bounds do not move here, so unlike Left or Top no old area is invalidated
                // first; Refresh repaints the same rectangle.
                if (radius != value)
                {
                    radius = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// borderSize属性改变，控件重绘
        /// </summary>
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                if (borderSize != value)
                {
                    borderSize = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// borderNormalColor属性改变，控件重绘
        /// </summary>
        public Color BorderNormalColor
        {
            get { return borderNormalColor; }
            set
            {
                // Color.Equals also compares named-colour state, so a named colour and the same
                // ARGB built with FromArgb count as different and cause one extra repaint.
                if (!borderNormalColor.Equals(value))
                {
                    borderNormalColor = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// borderEnableColor属性改变，控件重绘
        /// </summary>
        public Color BorderEnableColor
        {
            get { return borderEnableColor; }
            set
            {
                if (!borderEnableColor.Equals(value))
                {
                    borderEnableColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// borderInvalidColor属性改变，控件重绘
        /// </summary>
        public Color BorderInvalidColor
        {
            get { return borderInvalidColor; }
            set
            {
                if (!borderInvalidColor.Equals(value))
                {
                    borderInvalidColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// normalDeepColor属性改变，控件重绘
        /// </summary>
        public Color NormalDeepColor
        {
            get { return normalDeepColor; }
            set
            {
                if (!normalDeepColor.Equals(value))
                {
                    normalDeepColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// normalLightColor属性改变，控件重绘
        /// </summary>
        public Color NormalLightColor
        {
            get { return normalLightColor; }
            set
            {
                if (!normalLightColor.Equals(value))
                {
                    normalLightColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// enableDeepColor属性改变，控件重绘
        /// </summary>
        public Color EnableDeepColor
        {
            get { return enableDeepColor; }
            set
            {
                if (!enableDeepColor.Equals(value))
                {
                    enableDeepColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// enableLightColor属性改变，控件重绘
        /// </summary>
        public Color EnableLightColor
        {
            get { return enableLightColor; }
            set
            {
                if (!enableLightColor.Equals(value))
                {
                    enableLightColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// invalidDeepColor属性改变，控件重绘
        /// </summary>
        public Color InvalidDeepColor
        {
            get { return invalidDeepColor; }
            set
            {
                if (!invalidDeepColor.Equals(value))
                {
                    invalidDeepColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// invalidLightColor属性改变，控件重绘
        /// </summary>
        public Color InvalidLightColor
        {
            get { return invalidLightColor; }
            set
            {
                if (!invalidLightColor.Equals(value))
                {
                    invalidLightColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// brightColor属性改变，控件重绘
        /// </summary>
        public Color BrightColor
        {
            get { return brightColor; }
            set
            {
                if (!brightColor.Equals(value))
                {
                    brightColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// image属性改变，控件重绘
        /// </summary>
        public Image Image
        {
            get { return image; }
            set
            {
                // Image and Font are compared by reference, so a different object with equal
                // content still repaints; the setter keeps the new reference and does not dispose
                // the old one.
                if (image != value)
                {
                    image = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// font属性改变，控件重绘
        /// </summary>
        public Font Font
        {
            get { return font; }
            set
            {
                if (font != value)
                {
                    font = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// foreColor属性改变，控件重绘
        /// </summary>
        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                if (!foreColor.Equals(value))
                {
                    foreColor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// 文本属性改变，控件重绘
        /// </summary>
        public virtual string Text
        {
            get { return text; }
            set
            {
                // String.Compare treats null as less than any string, so switching between null
                // and empty repaints, although neither draws any text.
                if (String.Compare(text, value) != 0)
                {
                    text = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// textAlign属性改变，控件重绘
        /// </summary>
        public StringAlignment TextAlign_Ver
        {
            get { return textAlign_Ver; }
            set
            {
                if (textAlign_Ver != value)
                {
                    textAlign_Ver = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// TextAlign水平对齐属性改变，控件重绘
        /// </summary>
        public StringAlignment TextAlign_Hor
        {
            get { return textAlign_Hor; }
            set
            {
                if (textAlign_Hor != value)
                {
                    textAlign_Hor = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// enabled属性改变，控件重绘
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    // Changing Enabled repaints with the invalid or the state colours; the stored
                    // mouse status is left as it was.
                    enabled = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// visible属性改变，控件重绘
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    // Hiding still calls Refresh; its invalidation lets the parent paint over the
                    // old image, while OnPaint draws nothing.
                    visible = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// 鼠标状态改变，控件重绘
        /// </summary>
        protected virtual MouseStatus MouseStatus
        {
            get { return mouseStatus; }
            set
            {
                if (mouseStatus != value)
                {
                    mouseStatus = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// 只读属性，让其可以获取范围
        /// </summary>
        public virtual Rectangle ClientRectangle
        {
            get
            {
                // A new Rectangle in parent coordinates on each read; the mouse hit-tests and the
                // invalidations both use it.
                return new Rectangle(Left, Top, Width, Height);
            }
        }
        /// <summary>
        /// 只读属性
        /// </summary>
        public virtual GraphicsPath ClientBound
        {
            get
            {
                // OnPaint disposes the path it reads from here once drawing is done.
                return ArcRegion.GetArcRegion(new Rectangle(Left, Top, Width, Height), Radius);
            }
        }
        /// <summary>
        /// parent属性改变(如果有parent则加入paint事件)，控件重绘
        /// </summary>
        public virtual Control Parent
        {
            get { return parent; }
            set
            {
                if (parent != value)
                {
                    // The handlers leave the old parent before the field changes, so that parent
                    // stops forwarding paint and mouse events.
                    if (parent != null)
                    {
                        parent.Paint -= new PaintEventHandler(parent_Paint);
                        parent.MouseMove -= new MouseEventHandler(parent_MouseMove);
                        parent.MouseDown -= new MouseEventHandler(parent_MouseDown);
                        parent.MouseUp -= new MouseEventHandler(parent_MouseUp);
                        parent.MouseLeave -= new EventHandler(parent_MouseLeave);
                    }

                    parent = value;

                    // Refresh draws on the new parent at once if it already has a handle; the
                    // Paint subscription below redraws the button on every later repaint.
                    Refresh();

                    if (parent != null)
                    {
                        // Each handler is removed before it is added, so it is attached exactly
                        // once even if these events were already hooked.
                        parent.Paint -= new PaintEventHandler(parent_Paint);
                        parent.Paint += new PaintEventHandler(parent_Paint);
                        parent.MouseMove -= new MouseEventHandler(parent_MouseMove);
                        parent.MouseMove += new MouseEventHandler(parent_MouseMove);
                        parent.MouseDown -= new MouseEventHandler(parent_MouseDown);
                        parent.MouseDown += new MouseEventHandler(parent_MouseDown);
                        parent.MouseUp -= new MouseEventHandler(parent_MouseUp);
                        parent.MouseUp += new MouseEventHandler(parent_MouseUp);
                        parent.MouseLeave -= new EventHandler(parent_MouseLeave);
                        parent.MouseLeave += new EventHandler(parent_MouseLeave);
                    }
                }
            }
        }
        /// <summary>
        /// tag字段
        /// </summary>
        [DefaultValue(null)]
        public virtual object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        #endregion

        #region ④ EVENTS - implementation
        /// <summary>
        /// 绘画图面引用
        /// </summary>
        void parent_Paint(object sender, PaintEventArgs e)
        {
            // Draws on the parent's Graphics during each parent repaint, clipped to the region
            // being repainted.
            OnPaint(e.Graphics);
        }
        protected virtual void Refresh()
        {
            // Created is false until the parent has a window handle; until then nothing is drawn,
            // and the parent's first Paint shows the button.
            if (Parent != null && Parent.Created)
            {
                // 无效端
                Parent.Invalidate(ClientRectangle);
                //控件重绘
                using (Graphics g = Parent.CreateGraphics())
                {
                    // Invalidate only queues a later Paint. Drawing now through CreateGraphics
                    // shows the change at once, and the queued Paint draws it again through
                    // parent_Paint.
                    OnPaint(g);
                }
            }
        }
        /// <summary>
        /// 控件绘制
        /// </summary>
        /// <param name="g"></param>
        public virtual void OnPaint(Graphics g)
        {
            if (!Visible) { return; }

            g.SmoothingMode = SmoothingMode.HighQuality;

            // One path and one rectangle are read per paint and passed to every step, so all
            // layers share the same bounds: fill first, border over its edge, then image and text
            // on top.
            GraphicsPath clientBound = ClientBound;
            Rectangle clientRectangle = ClientRectangle;

            // 1)背景
            DrawBackground(g, clientBound, clientRectangle);

            // 2)边框
            DrawBorder(g, clientBound, clientRectangle);

            // 3)文本
            DrawImageAndString(g, clientBound, clientRectangle);
            clientBound.Dispose();
        }
        /// <summary>
        /// 背景绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gp"></param>
        /// <param name="rec"></param>
        protected virtual void DrawBackground(Graphics g, GraphicsPath gp, Rectangle rec)
        {
            // LinearGradientBrush throws on a rectangle with zero width or height, so a button
            // with an empty size draws no fill.
            if (rec.Width <= 0 || rec.Height <= 0) { return; }

            // Disabled takes priority over any mouse state; In and Down share the fill colours,
            // and only the border tells them apart.
            if (!Enabled)
            {
                DrawBackground(g, InvalidDeepColor, InvalidLightColor, gp, rec);
            }
            else
            {
                switch (this.MouseStatus)
                {
                    case MouseStatus.Out:
                        DrawBackground(g, NormalDeepColor, NormalLightColor, gp, rec);
                        break;
                    case MouseStatus.In:
                    case MouseStatus.Down:
                        DrawBackground(g, EnableDeepColor, EnableLightColor, gp, rec);
                        break;
                }
            }
        }
        /// <summary>
        /// 重载扩展背景函数，比如渐变色 不同状态色，进入离开等。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bDeepColor">Background Deep Color</param>
        /// <param name="bLightColor">Background Light Color</param>
        /// <param name="gp"></param>
        /// <param name="rec"></param>
        private void DrawBackground(Graphics g, Color bDeepColor, Color bLightColor, GraphicsPath gp, Rectangle rec)
        {
            //下阴影色块
            using (LinearGradientBrush brush = new LinearGradientBrush(rec, bDeepColor, bLightColor, LinearGradientMode.Vertical))
            {
                // LinearGradientMode.Vertical puts bDeepColor at the top edge and bLightColor at
                // the bottom; the fill follows the rounded path.
                g.FillPath(brush, gp);
            }

            //中间空白色块
            int glossWidth = rec.Width - Radius - BorderSize * 2;
            // Example for the width: a 100 px button with radius 12 and border 2 gives glossWidth
            // 100 - 12 - 4 = 84, leaving 8 px on each side.
            int glossHeight = rec.Height / 2;
            // A button too narrow or too flat for the gloss gets none: its brush would be built
            // over an empty rectangle.
            if (glossWidth <= 0 || glossHeight <= 0) { return; }
            // The ellipse is centred horizontally and starts half a button height above the top.
            // Example: height 30 gives glossHeight 15, and rectE runs from Y - 15 to Y + 15.
            Rectangle rectE = new Rectangle(rec.X + (rec.Width - glossWidth) / 2, rec.Y - glossHeight, glossWidth, glossHeight * 2);
            // The brush spans from rectE.Y + glossHeight + 1, one pixel below the button's top
            // edge, down by glossHeight, so BrightColor starts fully opaque near the top and fades
            // to transparent at the middle.
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(rectE.X, rectE.Y + glossHeight + 1, glossWidth, glossHeight), Color.FromArgb(255, BrightColor), Color.FromArgb(0, BrightColor), LinearGradientMode.Vertical))
            {
                // A pie starting at 0 and sweeping 180 degrees clockwise is the lower half of the
                // ellipse; since the ellipse is centred on the button's top edge, that half covers
                // the top half of the button.
                g.FillPie(brush, rectE, 0, 180);
            }
        }
        /// <summary>
        /// 边界线绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gp"></param>
        /// <param name="rec"></param>
        protected virtual void DrawBorder(Graphics g, GraphicsPath gp, Rectangle rec)
        {
            // The state rules match the fill; Down draws with a pen one pixel wider than
            // BorderSize, the only visible difference from In.
            if (!Enabled)
            {
                using (Pen pen = new Pen(BorderInvalidColor, BorderSize))
                {
                    g.DrawPath(pen, gp);
                }
            }
            else
            {
                switch (this.MouseStatus)
                {
                    case MouseStatus.Out:
                        using (Pen pen = new Pen(BorderNormalColor, BorderSize))
                        {
                            g.DrawPath(pen, gp);
                        }
                        break;
                    case MouseStatus.In:
                        using (Pen pen = new Pen(BorderEnableColor, BorderSize))
                        {
                            g.DrawPath(pen, gp);
                        }
                        break;
                    case MouseStatus.Down:
                        using (Pen pen = new Pen(BorderEnableColor, BorderSize + 1))
                        {
                            g.DrawPath(pen, gp);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 绘制文本前景和文本串
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gp"></param>
        /// <param name="rec"></param>
        protected virtual void DrawImageAndString(Graphics g, GraphicsPath gp, Rectangle rec)
        {
            // The image does not change with state, and it is drawn before the text so the text
            // lies over it.
            if (Image != null)
            {
                g.DrawImage(Image, GetImageBound(Left, Top, Width, Height));
            }
            if (!string.IsNullOrEmpty(Text))
            {
                // While pressed, the text area loses 2 px at the bottom. With Center line
                // alignment that lifts the text by 1 px (height 30: centre 15 becomes 14); the
                // default Near alignment leaves it in place.
                if (this.MouseStatus == MouseStatus.Down)
                {
                    using (StringFormat sf = new StringFormat())
                    using (SolidBrush brush = new SolidBrush(ForeColor))
                    {
                        sf.Alignment = textAlign_Hor;
                        sf.LineAlignment = textAlign_Ver;
                        g.DrawString(Text, Font, brush, new Rectangle(rec.X, rec.Y, rec.Width, rec.Height - 2), sf);
                    }
                }
                else
                {
                    using (StringFormat sf = new StringFormat())
                    using (SolidBrush brush = new SolidBrush(ForeColor))
                    {
                        sf.Alignment = textAlign_Hor;
                        sf.LineAlignment = textAlign_Ver;
                        g.DrawString(Text, Font, brush, new Rectangle(rec.X, rec.Y, rec.Width, rec.Height), sf);
                    }
                }
            }
        }

        /// <summary>
        /// 返回绘图范围
        /// </summary>
        /// <param name="x">左</param>
        /// <param name="y">顶部</param>
        /// <param name="w">宽度</param>
        /// <param name="h">高度</param>
        /// <returns></returns>
        private Rectangle GetImageBound(int x, int y, int w, int h)
        {
            // The image is centred where the button is larger and scaled to the button where it is
            // smaller, one dimension at a time. Example: a button at (10, 20) sized 100×30 with a
            // 16×16 image gives (52, 27, 16, 16).
            if (w > Image.Width)
            {
                x += (w - Image.Width) / 2;
                w = Image.Width;
            }
            if (h > Image.Height)
            {
                y += (h - Image.Height) / 2;
                h = Image.Height;
            }
            return new Rectangle(x, y, w, h);
        }
        /// <summary>
        /// 离开事件
        /// </summary>
        void parent_MouseLeave(object sender, EventArgs e)
        {
            // Fires when the pointer leaves the whole parent, which no MouseMove reports, so the
            // button falls back to Out.
            OnMouseLeave();
        }
        /// <summary>
        /// 松开事件
        /// </summary>
        void parent_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        void parent_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        void parent_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        /// <summary>
        /// 鼠标移动函数
        /// </summary>
        /// <param name="mevent"></param>
        public virtual void OnMouseMove(MouseEventArgs mevent)
        {
            // Disabled or hidden buttons ignore movement and keep their current status.
            if (!Enabled || !Visible) { return; }

            // Event locations are in the parent's client space, like ClientRectangle. Any move
            // inside, even while pressed, sets In, so the wider Down border lasts only until the
            // pointer moves.
            if (ClientRectangle.Contains(mevent.Location))
            {
                if (this.MouseStatus != MouseStatus.In)
                {
                    this.MouseStatus = MouseStatus.In;
                }
            }
            else
            {
                if (this.MouseStatus != MouseStatus.Out)
                {
                    this.MouseStatus = MouseStatus.Out;
                }
            }
        }

        /// <summary>
        /// 鼠标按下函数
        /// </summary>
        /// <param name="mevent"></param>
        public virtual void OnMouseDown(MouseEventArgs mevent)
        {
            if (!Enabled || !Visible) { return; }

            // Click fires on press, not on release, for any mouse button; the status becomes Down
            // and is repainted before the handlers run.
            if (ClientRectangle.Contains(mevent.Location))
            {
                this.MouseStatus = MouseStatus.Down;
                OnClick(EventArgs.Empty); // 真正执行点击事件内容
            }
        }
        /// <summary>
        /// 鼠标弹出
        /// </summary>
        /// <param name="mevent"></param>
        public virtual void OnMouseUp(MouseEventArgs mevent)
        {
            if (!Enabled || !Visible) { return; }

            // The status is set from where the pointer is released, whatever it was before.
            if (ClientRectangle.Contains(mevent.Location))
            {
                this.MouseStatus = MouseStatus.In;
            }
            else
            {
                this.MouseStatus = MouseStatus.Out;
            }
        }
        /// <summary>
        /// 离开
        /// </summary>
        public virtual void OnMouseLeave()
        {
            // There is no Enabled or Visible check here, so a disabled button is also reset when
            // the pointer leaves the parent.
            if (this.MouseStatus != MouseStatus.Out)
            {
                this.MouseStatus = MouseStatus.Out;
            }
        }
        /// <summary>
        /// 清除鼠标状态解除
        /// </summary>
        /// <param name="refresh">标志是否进行控件重绘</param> 
        internal void ClearMouseStatus(bool refresh)
        {
            // With refresh false, the field is written directly, skipping the setter's repaint;
            // the button shows Out only at its next paint.
            if (refresh)
            {
                this.MouseStatus = MouseStatus.Out;
            }
            else
            {
                this.mouseStatus = MouseStatus.Out;
            }
        }
        protected virtual void OnClick(EventArgs e)
        {
            // Handlers receive this button as sender; with none attached, nothing happens.
            if (Click != null)
            {
                Click(this, e);
            }
        }
        #endregion
    }
}
