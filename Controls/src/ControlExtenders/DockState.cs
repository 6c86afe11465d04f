/*
 * Holds one docked control's container, handle and splitter, together with its original docking
 * parent, dock host, dock style and bounds.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ControlExtenders
{
    internal struct DockState
    {
        public ScrollableControl Container;
        public Control Handle;
        public Splitter Splitter;
        public Control OrgDockingParent;
        public Control OrgDockHost;
        public DockStyle OrgDockStyle;
        public Rectangle OrgBounds;
    }
}
