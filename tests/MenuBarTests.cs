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
        // Views from this test assembly (MenuTestView below) and a step whose library is missing.
        private const string steps =
            "<StepItems>" +
            "<StepItem Name=\"View\" NormalImage=\"KeyManagement\" HighlightImage=\"KeyManagementSelected\" Selected=\"true\">" +
            "<Entry DLLPath=\"EKF.Tests.dll\" ClassName=\"EKF.Tests.MenuTestView\" EntryFuncName=\"initControl\" /></StepItem>" +
            "<StepItem Name=\"View with menu\" NormalImage=\"Setting\" HighlightImage=\"SettingSelected\">" +
            "<Entry DLLPath=\"EKF.Tests.dll\" ClassName=\"EKF.Tests.MenuTestViewWithMenu\" EntryFuncName=\"initControl\" /></StepItem>" +
            "<StepItem Name=\"Missing\" NormalImage=\"Setting\" HighlightImage=\"SettingSelected\">" +
            "<Entry DLLPath=\"Missing.dll\" ClassName=\"Missing.View\" EntryFuncName=\"initControl\" /></StepItem>" +
            "</StepItems>";

        private static MenuBarManager openMenu(Form form)
        {
            string shipped = Environment.Instance.stepItemXml;
            Environment.Instance.stepItemXml = steps;
            try
            {
                MenuBarManager menu = new MenuBarManager();
                menu.initControl(form, form.ClientRectangle);
                return menu;
            }
            finally
            {
                Environment.Instance.stepItemXml = shipped;
            }
        }

        private static string[] column(MenuBarManager menu, int index)
        {
            return menu.Controls["mainPanelMenuBar" + index].Controls.OfType<MenuButton>().Select(b => b.Text).ToArray();
        }

        private static string view(MenuBarManager menu)
        {
            return menu.panelMainInner.Controls.Cast<Control>().Single().Text;
        }

        [Fact]
        public void TopColumnOpensItsSelectedStepOnce()
        {
            using (Form form = new Form())
            {
                MenuBarManager menu = openMenu(form);

                Assert.Equal(new[] { "View", "View with menu", "Missing" }, column(menu, 1));
                MenuButton[] top = menu.Controls["mainPanelMenuBar1"].Controls.OfType<MenuButton>().ToArray();
                Assert.Equal(new[] { true, false, false }, top.Select(b => ((StepItem)b.Tag).Selected));
                Assert.Equal("      View", menu.labelMain.Text);
                Assert.Equal("runs: 1", view(menu));
                Assert.Null(menu.Controls["mainPanelMenuBar2"]);
            }
        }

        [Fact]
        public void StepWhoseViewHasAMenuAddsTheNextColumn()
        {
            using (Form form = new Form())
            {
                MenuBarManager menu = openMenu(form);

                menu.getToStep("View with menu");

                Assert.Equal(new[] { "Next" }, column(menu, 2));
                Assert.Equal("runs: 1", view(menu));
            }
        }

        [Fact]
        public void StepWhoseLibraryIsMissingLeavesTheViewEmpty()
        {
            using (Form form = new Form())
            {
                MenuBarManager menu = openMenu(form);
                menu.getToStep("View with menu");

                menu.getToStep("Missing");

                Assert.Equal("      Missing", menu.labelMain.Text);
                Assert.Empty(menu.panelMainInner.Controls);
                Assert.Null(menu.Controls["mainPanelMenuBar2"]);
            }
        }
    }

    /// <summary>
    /// A menu plug-in whose view tells how often it was entered.
    /// </summary>
    public class MenuTestView
    {
        private int m_runs = 0;

        public virtual string getFunctionMenu()
        {
            return "";
        }

        public Rectangle initControl(Control parent, Rectangle rect)
        {
            m_runs++;
            parent.Controls.Add(new Label() { Text = "runs: " + m_runs });
            return rect;
        }

        public Rectangle resizeControl(Control parent, Rectangle rect)
        {
            return rect;
        }
    }

    /// <summary>
    /// A plug-in that names one step for the next menu column.
    /// </summary>
    public class MenuTestViewWithMenu : MenuTestView
    {
        public override string getFunctionMenu()
        {
            return "<StepItems><StepItem Name=\"Next\" NormalImage=\"Setting\" HighlightImage=\"SettingSelected\">" +
                "<Entry DLLPath=\"Missing.dll\" ClassName=\"Missing.View\" EntryFuncName=\"initControl\" /></StepItem></StepItems>";
        }
    }
}
