using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MenuBar;
using Xunit;

namespace EKF.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Raises the control's mouse event as the mouse does, the pointer put at screen first.
        /// </summary>
        private static void mouse(Control control, string name, Point screen)
        {
            Cursor.Position = screen;
            Point at = control.PointToClient(screen);
            typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }

        [Fact]
        public void ViewFloatsWhenItsTitleIsDraggedAndDocksBackWhenClosed()
        {
            // The menu as the main window holds it (the main window's status bar stays out: its
            // radio handler outlives a closed window).
            using (Form window = new Form { Size = new Size(1000, 600) })
            {
                window.Show();
                MenuBarManager menu = new MenuBarManager();
                menu.initControl(window, window.ClientRectangle);
                Control view = (Control)Global.Environment.Instance.activeUi;
                Point start = menu.labelMain.PointToScreen(new Point(40, 5));
                mouse(menu.labelMain, "OnMouseDown", start);
                mouse(menu.labelMain, "OnMouseMove", new Point(start.X + 30, start.Y + 30));
                mouse(menu.labelMain, "OnMouseUp", new Point(start.X + 30, start.Y + 30));

                Form floating = view.FindForm();
                Assert.NotSame(window, floating);
                Assert.True(floating.Visible);
                Assert.Equal(menu.panelMainInner.Size, view.Size);

                floating.Close();
                Assert.Same(window, view.FindForm());
                Assert.False(floating.Visible);
                Assert.Equal(menu.panelMainInner.Size, view.Size);
            }
        }
    }
}
