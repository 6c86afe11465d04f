using System.Windows.Forms;

namespace ControlExtenders
{
    /// <summary>
    /// Lets panels inside a dock host float in their own window and dock back. Attach returns the
    /// floating window of one panel.
    /// </summary>
    public class DockExtender
    {
        private Control dockHost;

        public DockExtender(Control dockHost)
        {
            this.dockHost = dockHost;
        }

        /// <summary>
        /// Makes container floatable: dragging handle (a control inside container, such as its
        /// title label) floats it, and dropping the floating window's handle back over the dock
        /// host docks it again. The splitter, if any, is hidden while the container floats.
        /// </summary>
        public IFloaty Attach(ScrollableControl container, Control handle, Splitter splitter)
        {
            DockState state = new DockState();
            state.Container = container;
            state.Handle = handle;
            state.Splitter = splitter;
            state.OrgDockHost = dockHost;
            return new Floaty(state);
        }
    }
}
