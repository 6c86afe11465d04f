using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExtenders
{
    /// <summary>
    /// The floating window of one attached container. Show moves the container out of its parent
    /// into this window (filling it) and raises Resize; Hide puts it back where it was, with its
    /// old dock style, bounds and place among its siblings, and raises Docking. Closing the window
    /// docks the container too. The sender of both events is this window.
    /// </summary>
    internal class Floaty : Form, IFloaty
    {
        /// <summary>
        /// With DockOnInside off, a drop docks only within this many pixels of the host's edge.
        /// </summary>
        private const int DockEdge = 32;

        private DockState state;
        private int orgChildIndex = -1;
        private bool floating = false;
        private bool dockOnHostOnly = true;
        private bool dockOnInside = true;

        private bool mouseDown = false;
        private bool movedWhileFloating = false;
        private bool dragFromFloating = false;
        private Point dragStart;
        private Point dragOffset;

        public event EventHandler Docking;

        public Floaty(DockState state)
        {
            this.state = state;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;

            state.Handle.MouseDown += new MouseEventHandler(Handle_MouseDown);
            state.Handle.MouseMove += new MouseEventHandler(Handle_MouseMove);
            state.Handle.MouseUp += new MouseEventHandler(Handle_MouseUp);
        }

        /// <summary>
        /// When true (the default) a drop docks only over the dock host; when false, anywhere over
        /// the host's form.
        /// </summary>
        public bool DockOnHostOnly
        {
            get { return dockOnHostOnly; }
            set { dockOnHostOnly = value; }
        }

        /// <summary>
        /// When true (the default) a drop anywhere inside the dock area docks; when false, only a
        /// drop near its edge.
        /// </summary>
        public bool DockOnInside
        {
            get { return dockOnInside; }
            set { dockOnInside = value; }
        }

        /// <summary>
        /// Floats the container where it is on the screen.
        /// </summary>
        public new void Show()
        {
            Control c = state.Container;
            Point location = (c.Parent != null) ? c.Parent.PointToScreen(c.Location) : c.Location;
            Float(location);
        }

        /// <summary>
        /// Docks the container back and hides the window.
        /// </summary>
        public new void Hide()
        {
            DockBack();
        }

        private void Float(Point screenLocation)
        {
            if (floating)
                return;

            Control c = state.Container;
            state.OrgDockingParent = c.Parent;
            state.OrgDockStyle = c.Dock;
            state.OrgBounds = c.Bounds;
            orgChildIndex = (c.Parent != null) ? c.Parent.Controls.GetChildIndex(c) : -1;
            if (state.Splitter != null)
                state.Splitter.Visible = false;

            floating = true;
            this.ClientSize = c.Size;
            this.Location = screenLocation;
            this.Controls.Add(c);
            c.Dock = DockStyle.Fill;
            if (this.Owner == null && state.OrgDockHost != null)
                this.Owner = state.OrgDockHost.FindForm();
            base.Show();
            // The container now has the window's size: the host lays its content out again.
            OnResize(EventArgs.Empty);
        }

        private void DockBack()
        {
            if (!floating)
                return;

            Control c = state.Container;
            floating = false;
            base.Hide();
            c.Dock = state.OrgDockStyle;
            c.Bounds = state.OrgBounds;
            if (state.OrgDockingParent != null)
            {
                state.OrgDockingParent.Controls.Add(c);
                if (orgChildIndex >= 0)
                    state.OrgDockingParent.Controls.SetChildIndex(c, orgChildIndex);
            }
            if (state.Splitter != null)
                state.Splitter.Visible = true;
            OnDocking(EventArgs.Empty);
        }

        protected virtual void OnDocking(EventArgs e)
        {
            if (Docking != null)
            {
                Docking(this, e);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the user docks the container instead of disposing it with the window.
            if (e.CloseReason == CloseReason.UserClosing && floating)
            {
                e.Cancel = true;
                DockBack();
            }
            base.OnFormClosing(e);
        }

        private void Handle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            mouseDown = true;
            movedWhileFloating = false;
            dragFromFloating = floating;
            dragStart = Control.MousePosition;
            Control c = state.Container;
            Point origin = floating ? this.Location : ((c.Parent != null) ? c.Parent.PointToScreen(c.Location) : c.Location);
            dragOffset = new Point(dragStart.X - origin.X, dragStart.Y - origin.Y);
        }

        private void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDown)
                return;
            Point p = Control.MousePosition;
            Point location = new Point(p.X - dragOffset.X, p.Y - dragOffset.Y);
            if (!floating)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(p.X - dragStart.X) > drag.Width || Math.Abs(p.Y - dragStart.Y) > drag.Height)
                {
                    Float(location);
                }
            }
            else
            {
                this.Location = location;
                movedWhileFloating = true;
            }
            // Moving the handle into the window, or the window itself, loses the mouse capture;
            // take it back so the same drag goes on moving the window.
            if (floating)
                state.Handle.Capture = true;
        }

        private void Handle_MouseUp(object sender, MouseEventArgs e)
        {
            if (!mouseDown)
                return;
            mouseDown = false;
            // Only a drag of the floating window docks; the drag that floated it does not.
            if (floating && dragFromFloating && movedWhileFloating && CanDockAt(Control.MousePosition))
            {
                DockBack();
            }
        }

        private bool CanDockAt(Point screen)
        {
            Control target = state.OrgDockHost;
            if (target == null)
                return false;
            if (!DockOnHostOnly && target.FindForm() != null)
                target = target.FindForm();

            Rectangle area = target.RectangleToScreen(target.ClientRectangle);
            if (!area.Contains(screen))
                return false;
            if (DockOnInside)
                return true;
            area.Inflate(-DockEdge, -DockEdge);
            return !area.Contains(screen);
        }
    }
}
