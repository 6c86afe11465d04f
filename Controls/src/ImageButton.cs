using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Controls
{
    /// <summary>
    /// Button drawn as its background image (stretched) with its text on top. It has a Normal and
    /// an Active status; an active button draws its text in ActivedForeColor. The text is laid out
    /// between TextLeft and TextRightGap from the right edge, aligned by TextAlign.
    /// </summary>
    [DefaultEvent("Click")]
    public class ImageButton : Button
    {
        private ButtonStatus buttonStatus = ButtonStatus.Normal;
        private Color activedForeColor = Color.White;
        private string m_languagekey;
        private bool setLocation = true;
        private int textLeft = 0;
        private int textRightGap = 0;

        public ImageButton()
            : base()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Raised before ButtonStatus changes; setting Cancel keeps the old status.
        /// </summary>
        public event CancelEventHandler BeforeButtonStatusChanged;

        /// <summary>
        /// Raised after ButtonStatus has changed.
        /// </summary>
        public event EventHandler ButtonStatusChanged;

        [DefaultValue(ButtonStatus.Normal)]
        public ButtonStatus ButtonStatus
        {
            get { return buttonStatus; }
            set
            {
                if (buttonStatus == value)
                    return;

                CancelEventArgs args = new CancelEventArgs(false);
                OnBeforeButtonStatusChanged(args);
                if (args.Cancel)
                    return;

                buttonStatus = value;
                Invalidate();
                OnButtonStatusChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnBeforeButtonStatusChanged(CancelEventArgs e)
        {
            if (BeforeButtonStatusChanged != null)
            {
                BeforeButtonStatusChanged(this, e);
            }
        }

        protected virtual void OnButtonStatusChanged(EventArgs e)
        {
            if (ButtonStatusChanged != null)
            {
                ButtonStatusChanged(this, e);
            }
        }

        /// <summary>
        /// Text colour while ButtonStatus is Active.
        /// </summary>
        public Color ActivedForeColor
        {
            get { return activedForeColor; }
            set
            {
                activedForeColor = value;
                Invalidate();
            }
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

        /// <summary>
        /// Left edge of the text area, in pixels from the button's left edge.
        /// </summary>
        [DefaultValue(0)]
        public int TextLeft
        {
            get { return textLeft; }
            set
            {
                textLeft = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Space kept free between the text area and the button's right edge, in pixels.
        /// </summary>
        [DefaultValue(0)]
        public int TextRightGap
        {
            get { return textRightGap; }
            set
            {
                textRightGap = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Back colour (or the parent through a transparent one) and the background image.
            base.OnPaintBackground(pevent);

            if (string.IsNullOrEmpty(Text))
                return;

            Color color = !Enabled ? SystemColors.GrayText : (ButtonStatus == ButtonStatus.Active ? ActivedForeColor : ForeColor);
            Rectangle textRect = new Rectangle(TextLeft, 0, Math.Max(0, Width - TextLeft - TextRightGap), Height);
            TextRenderer.DrawText(pevent.Graphics, Text, Font, textRect, color, GetTextFormatFlags(TextAlign));
        }

        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            switch (align)
            {
                case ContentAlignment.TopLeft: flags |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                case ContentAlignment.TopCenter: flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: flags |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                case ContentAlignment.MiddleLeft: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                case ContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                case ContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
                default: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
            }
            return flags;
        }
    }
}
