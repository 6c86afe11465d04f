using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ControlExtenders;
using Controls;
using Controls.StepBar;
using Xunit;

namespace EKF.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void BaseFunctionControlPlacesItselfInTheParentsRectangle()
        {
            using (Panel parent = new Panel { Size = new Size(600, 400) })
            {
                BaseFunctionControl view = new BaseFunctionControl();
                Rectangle rect = new Rectangle(10, 20, 300, 200);
                Assert.Equal(rect, view.initControl(parent, rect));
                Assert.Same(parent, view.Parent);
                Assert.Equal(rect, view.Bounds);

                Rectangle bigger = new Rectangle(0, 0, 500, 350);
                Assert.Equal(bigger, view.resizeControl(parent, bigger));
                Assert.Equal(bigger, view.Bounds);
                Assert.Single(parent.Controls);
                Assert.Equal("", view.getFunctionMenu());
            }
        }

        [Fact]
        public void StepBarLoadsTheStepFileAndReportsTheSelectedStep()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Steps><Step CmdName=\"Cmd_UserList\" Desc=\"User List\" />"
                + "<Step CmdName=\"Cmd_BackupPwd\" Desc=\"Backup Password\" /></Steps>");
            try
            {
                using (Form form = new Form())
                {
                    FunctionStepBar stepBar = new FunctionStepBar { Dock = DockStyle.Fill };
                    form.Controls.Add(stepBar);
                    stepBar.ParseAndLoadStep(path, false);
                    List<string> raised = new List<string>();
                    stepBar.notifyList += (s, e) => raised.Add(e.CmdName + "|" + e.Desc);
                    form.Show();

                    stepBar.selectFirst();
                    Control steps = stepBar.Controls[0];
                    ((Button)steps.Controls[1]).PerformClick();

                    Assert.Equal(new[] { "Cmd_UserList|User List", "Cmd_BackupPwd|Backup Password" }, raised);
                    Assert.Equal(ButtonStatus.Normal, ((ImageButton)steps.Controls[0]).ButtonStatus);
                    Assert.Equal(ButtonStatus.Active, ((ImageButton)steps.Controls[1]).ButtonStatus);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void QuestionAnswersOkForYesAndCancelForNo()
        {
            Assert.Equal(DialogResult.OK, AnswerQuestion("btnYes"));
            Assert.Equal(DialogResult.Cancel, AnswerQuestion("btnNo"));
        }

        /// <summary>
        /// Asks a question and clicks the named button of the open dialog.
        /// </summary>
        private static DialogResult AnswerQuestion(string buttonName)
        {
            DialogResult answer = DialogResult.None;
            Dialogs.Answer(() => answer = VELLABEXMessageBox.Question("Delete this key?"), buttonName);
            return answer;
        }

        private class SortGrid : VELLABEXDataGridView
        {
            public void RightClickHeader(int columnIndex)
            {
                OnColumnHeaderMouseClick(new DataGridViewCellMouseEventArgs(columnIndex, -1, 5, 5,
                    new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            }
        }

        [Fact]
        public void GridSortsByTheHeaderMenu()
        {
            DataTable table = new DataTable();
            table.Columns.Add("KeyName");
            foreach (string name in new[] { "beta", "gamma", "alpha" })
                table.Rows.Add(name);

            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                SortGrid grid = new SortGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                grid.userStype1();
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "KeyName", HeaderText = "Key Name" });
                grid.SortColumnIndexList.Add(0);
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = table;

                ClickSortMenu(grid, 1);
                Assert.Equal(new[] { "gamma", "beta", "alpha" }, CellTexts(grid));
                ClickSortMenu(grid, 0);
                Assert.Equal(new[] { "alpha", "beta", "gamma" }, CellTexts(grid));
            }
        }

        /// <summary>
        /// Right-clicks the first header and clicks item 0 (ascending) or 1 (descending) of the menu
        /// it opens. The grid keeps no reference to that menu; it is found among the tool strips
        /// Mono's ToolStripManager tracks.
        /// </summary>
        private static void ClickSortMenu(SortGrid grid, int item)
        {
            grid.RightClickHeader(0);
            FieldInfo field = typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static);
            ContextMenuStrip menu = null;
            foreach (WeakReference w in (IEnumerable)field.GetValue(null))
            {
                ContextMenuStrip m = w.Target as ContextMenuStrip;
                if (m != null && m.Visible && m.Items.Count == 2)
                    menu = m;
            }
            Assert.NotNull(menu);
            menu.Items[item].PerformClick();
            menu.Close();
            menu.Dispose();
        }

        private static string[] CellTexts(DataGridView grid)
        {
            List<string> texts = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
                texts.Add(Convert.ToString(row.Cells[0].Value));
            return texts.ToArray();
        }

        [Fact]
        public void DockExtenderFloatsAPanelAndDocksItBack()
        {
            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                Panel host = new Panel { Dock = DockStyle.Fill };
                Panel panelMain = new Panel { Dock = DockStyle.Fill };
                Panel panelMainInner = new Panel { Name = "panelMainInner", Dock = DockStyle.Fill };
                Label labelMain = new Label { Dock = DockStyle.Top };
                panelMain.Controls.Add(panelMainInner);
                panelMain.Controls.Add(labelMain);
                host.Controls.Add(panelMain);
                form.Controls.Add(host);
                form.Show();

                IFloaty floaty = new DockExtender(host).Attach(panelMain, labelMain, null);
                bool innerInFloatingForm = false;
                object dockedBy = null;
                floaty.Resize += (s, e) => innerInFloatingForm = ((Form)s).Controls.Find("panelMainInner", true).Length == 1;
                floaty.Docking += (s, e) => dockedBy = s;

                floaty.Show();
                Assert.Same(floaty, panelMain.FindForm());
                Assert.True(innerInFloatingForm);

                floaty.Hide();
                Assert.Same(host, panelMain.Parent);
                Assert.Equal(DockStyle.Fill, panelMain.Dock);
                Assert.Same(floaty, dockedBy);
                Assert.False(((Form)floaty).Visible);
                ((Form)floaty).Dispose();
            }
        }
    }
}
