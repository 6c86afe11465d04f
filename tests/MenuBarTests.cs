/*
 * Tests MenuBarManager inside a plain Form. It covers the steps the manager lists, the views it
 * opens for them and keeps, and where its column sits after a resize. It also covers the active
 * view floating out into its own window when its title is dragged and docking back when that
 * window closes. The current view is read from Environment.Instance.activeUi after each step
 * change, and mouse input reaches the title label by calling its protected handlers through
 * reflection.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Global;
using MenuBar;
using Xunit;

namespace EKF.Tests
{
    public class MenuBarTests
    {
        /// <summary>
        /// Shows the window with the menu in it as the main window holds it (the main window's status
        /// bar stays out: its radio handler outlives a closed window).
        /// </summary>
        private static MenuBarManager showMenu(Form window)
        {
            // Sized and shown before initControl so ClientRectangle gives the real area the menu
            // fills.
            window.Size = new Size(1000, 600);
            window.Show();
            MenuBarManager menu = new MenuBarManager();
            menu.initControl(window, window.ClientRectangle);
            return menu;
        }

        [Fact]
        public void ShippedStepsOpenTheirPlugInsAndKeepThem()
        {
            using (Form window = new Form())
            {
                MenuBarManager menu = showMenu(window);
                // The first column holds exactly these two steps and there is no second column;
                // Key Management is shown first.
                Assert.Equal(new[] { "Key Management", "Setting" },
                    menu.Controls["mainPanelMenuBar1"].Controls.OfType<MenuButton>().Select(b => b.Text));
                Assert.Null(menu.Controls["mainPanelMenuBar2"]);
                Assert.Equal("      Key Management", menu.labelMain.Text);
                Control browse = (Control)Environment.Instance.activeUi;
                // Compared by full type name, so the test checks the view's type without
                // referencing it.
                Assert.Equal("SecureFunc.BrowseForEncryptionKeyFile", browse.GetType().FullName);
                Assert.Same(menu.panelMainInner, browse.Parent);

                menu.getToStep("Setting");
                Assert.Equal("      Setting", menu.labelMain.Text);
                Control setting = (Control)Environment.Instance.activeUi;
                Assert.Equal("UserSetting.SettingMainView", setting.GetType().FullName);
                Assert.True(setting.Visible);

                menu.getToStep("Key Management");
                // Going back gives the same instance, not a new one, and it is shown again.
                Assert.Same(browse, Environment.Instance.activeUi);
                Assert.True(browse.Visible);
            }
        }

        [Fact]
        public void ColumnsStayAtTheMenusLeftEdgeWhenTheMenuIsPlacedFurtherRight()
        {
            using (Form window = new Form())
            {
                MenuBarManager menu = showMenu(window);
                // Placed at x 30 in the window, the menu moves there while its column stays at 0
                // inside it.
                menu.resizeControl(window, new Rectangle(30, 0, 900, 500));
                Assert.Equal(30, menu.Left);
                Assert.Equal(0, menu.Controls["mainPanelMenuBar1"].Left);
            }
        }

        /// <summary>
        /// Raises the control's mouse event as the mouse does, the pointer put at screen first.
        /// </summary>
        private static void mouse(Control control, string name, Point screen)
        {
            Cursor.Position = screen;
            Point at = control.PointToClient(screen);
            // OnMouseDown and the others are protected, so they are called through reflection with
            // a left-button event at the client point.
            typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }

        [Fact]
        public void ViewFloatsWhenItsTitleIsDraggedAndDocksBackWhenClosed()
        {
            using (Form window = new Form())
            {
                MenuBarManager menu = showMenu(window);
                Control view = (Control)Environment.Instance.activeUi;
                // The drag starts 40 by 5 pixels into the title label and moves 30 pixels right
                // and down before release.
                Point start = menu.labelMain.PointToScreen(new Point(40, 5));
                mouse(menu.labelMain, "OnMouseDown", start);
                mouse(menu.labelMain, "OnMouseMove", new Point(start.X + 30, start.Y + 30));
                mouse(menu.labelMain, "OnMouseUp", new Point(start.X + 30, start.Y + 30));

                Form floating = view.FindForm();
                Assert.NotSame(window, floating);
                Assert.True(floating.Visible);
                // Floating or docked, the view keeps the size of the menu's inner panel.
                Assert.Equal(menu.panelMainInner.Size, view.Size);

                floating.Close();
                Assert.Same(window, view.FindForm());
                Assert.False(floating.Visible);
                Assert.Equal(menu.panelMainInner.Size, view.Size);
            }
        }
    }
}
