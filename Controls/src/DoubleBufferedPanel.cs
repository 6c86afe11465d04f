/*
 * Panel base that turns on double buffering, takes focus when clicked, scrolls with the mouse
 * wheel when AutoScroll is on, and keeps its Dock pinned to a remembered default. The first
 * DockChanged while DefaultDockStyle is None records the current Dock. Every DockChanged then
 * calls the virtual LocalizationLayOut, which here sets Dock back to that recorded value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Controls
{
    /// <summary>
    /// 雙緩衝
    /// </summary>
    public class DoubleBufferedPanel : Panel
    {
        DockStyle m_defaultDockStyle;
        public DoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Redeclared only to carry DefaultValue(true), matching the constructor, so the designer
        /// treats true as the default.
        /// </summary>
        [DefaultValue(true)]
        public new bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!this.Focused)
                Focus();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (AutoScroll)
            {
                // One notch (Delta 120) with 3 scroll lines gives dir = 3. A positive dir lowers
                // VerticalScroll.Value by that amount and a negative one raises it, each clamped
                // to Minimum or Maximum.
                int dir = (e.Delta * SystemInformation.MouseWheelScrollLines) / 120;
                if (dir < 0)
                {
                    if ((VerticalScroll.Value - dir) > VerticalScroll.Maximum)
                        VerticalScroll.Value = VerticalScroll.Maximum;
                    else
                        VerticalScroll.Value -= dir;
                }
                else
                {
                    if ((VerticalScroll.Value - dir) < VerticalScroll.Minimum)
                        VerticalScroll.Value = VerticalScroll.Minimum;
                    else
                        VerticalScroll.Value -= dir;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {

            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 預設的Dock
        /// </summary>
        protected DockStyle DefaultDockStyle
        {
            get
            {
                return m_defaultDockStyle;
            }
            set
            {
                m_defaultDockStyle = value;
            }
        }

        /// <summary>
        /// 在Dock改變時重新定義位置
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            if (DefaultDockStyle == DockStyle.None)
            {
                this.DefaultDockStyle = this.Dock;
            }
            // A later Dock assignment also arrives here, so it is set back to DefaultDockStyle
            // unless a subclass overrides LocalizationLayOut.
            LocalizationLayOut();
        }
        /// <summary>
        /// 多語言方法
        /// </summary>
        public virtual void LocalizationLayOut()
        {
            this.Dock = DefaultDockStyle;
        }



        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ResumeLayout(false);

        }
    }
}
