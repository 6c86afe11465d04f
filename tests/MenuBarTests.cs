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
        [Fact]
        public void ShippedStepsOpenTheirPlugInsAndKeepThem()
        {
            // The menu as the main window holds it (the main window's status bar stays out: its
            // radio handler outlives a closed window).
            using (Form window = new Form { Size = new Size(1000, 600) })
            {
                window.Show();
                MenuBarManager menu = new MenuBarManager();
                menu.initControl(window, window.ClientRectangle);
                Assert.Equal(new[] { "Key Management", "Setting" },
                    menu.Controls["mainPanelMenuBar1"].Controls.OfType<MenuButton>().Select(b => b.Text));
                Assert.Null(menu.Controls["mainPanelMenuBar2"]);
                Assert.Equal("      Key Management", menu.labelMain.Text);
                Control browse = (Control)Environment.Instance.activeUi;
                Assert.Equal("SecureFunc.BrowseForEncryptionKeyFile", browse.GetType().FullName);
                Assert.Same(menu.panelMainInner, browse.Parent);

                menu.getToStep("Setting");
                Assert.Equal("      Setting", menu.labelMain.Text);
                Control setting = (Control)Environment.Instance.activeUi;
                Assert.Equal("UserSetting.SettingMainView", setting.GetType().FullName);
                Assert.True(setting.Visible);

                menu.getToStep("Key Management");
                Assert.Same(browse, Environment.Instance.activeUi);
                Assert.True(browse.Visible);
            }
        }
    }
}
