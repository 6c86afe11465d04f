using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Global;
using SecureFunc;
using Xunit;

namespace EKF.Tests
{
    /// <summary>
    /// The key-management view as BrowseForEncryptionKeyFile joins it: an EKF file read by
    /// EKFFileConverter, handed to KeyManagementControl.initFileParam, its steps shown in a window.
    /// </summary>
    public abstract class KeyFileView : IDisposable
    {
        protected static readonly string samplePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "Sample.ekf");
        protected readonly Form m_host = new Form { Size = new Size(1200, 700) };
        protected readonly KeyManagementControl m_view = new KeyManagementControl();

        protected KeyFileView()
        {
            m_host.Show();
        }

        public virtual void Dispose()
        {
            m_host.Dispose();
        }

        /// <summary>
        /// Opens the file as the browse view does and shows its first step, the key list.
        /// </summary>
        protected EncryptionKeyList open(string path, string pwd, bool isAdmin)
        {
            string err = "";
            EKFParam param = EKFFileConverter.ReadFile(pwd, isAdmin, path, ref err);
            Assert.Equal("", err);
            m_view.initFileParam(param.filePath, isAdmin);
            File.Delete(param.filePath);
            m_view.initControl(m_host, m_host.ClientRectangle);
            Control control = find<Control>(m_view, "dgvKeyList");
            while (!(control is EncryptionKeyList)) control = control.Parent;
            return (EncryptionKeyList)control;
        }

        protected static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        protected static string saveEKF(string adminPwd, string operatorPwd)
        {
            string txt = Path.GetTempFileName();
            string ekf = txt + ".ekf";
            Assert.True(CsvFileConverter.writeTxtFile(txt, new List<DataTable> { SecurityDataController.Instance.m_tabDataAllKeySetting,
                SecurityDataController.Instance.m_tabDataGroupSetting, SecurityDataController.Instance.m_tabDataGroupAndKey }));
            Assert.True(EKFFileConverter.SaveEKFFile(Security.Security_true, new DateTime(2099, 12, 31), adminPwd, operatorPwd, txt, ekf));
            return ekf;
        }


        /// <summary>
        /// Shows the step of cmdName and returns it.
        /// </summary>
        protected T shown<T>(string cmdName) where T : Controls.stepControl
        {
            find<Button>(m_view, cmdName).PerformClick();
            return descendants(m_view).OfType<T>().First(step => step.Visible);
        }

        /// <summary>
        /// The buttons of the view's action bar, left to right.
        /// </summary>
        protected Button[] actions()
        {
            return m_view.Controls.OfType<Controls.FunctionBar>().Single().Controls.OfType<Button>().OrderBy(b => b.Left).ToArray();
        }

        /// <summary>
        /// Clicks the cell of the grid's row and column with the left mouse button, as a user does.
        /// </summary>
        protected static void click(DataGridView grid, int row, string column)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { e });
            }
        }

        protected static IEnumerable<Control> descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(descendants(child)));
        }
    }
}
