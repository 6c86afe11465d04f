using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SecureFunc;
using Xunit;

namespace EKF.Tests
{
    /// <summary>
    /// The Key Management step as the menu shows it: BrowseForEncryptionKeyFile in a window. Files
    /// are opened with its Browse button and saved with the key view's Save To EKF action, their
    /// dialogs answered as a user answers them. The program's log file is put back as it was when
    /// each test ends.
    /// </summary>
    public abstract class KeyFileView : IDisposable
    {
        protected static readonly string samplePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "Sample.ekf");
        protected readonly Form m_host = new Form { Size = new Size(1200, 700) };
        protected readonly BrowseForEncryptionKeyFile m_browse = new BrowseForEncryptionKeyFile();
        protected static readonly string logPath = Global.Environment.Instance.userdataFolderPath + "Settings" + Path.DirectorySeparatorChar + "log.csv";
        private readonly byte[] m_log = File.ReadAllBytes(logPath);

        protected KeyFileView()
        {
            m_host.Show();
            m_browse.initControl(m_host, m_host.ClientRectangle);
        }

        public virtual void Dispose()
        {
            File.WriteAllBytes(logPath, m_log);
            m_host.Dispose();
        }

        /// <summary>
        /// The key view of the open file.
        /// </summary>
        protected KeyManagementControl view
        {
            get { return descendants(m_host).OfType<KeyManagementControl>().Single(); }
        }

        /// <summary>
        /// Presses Browse and picks the file; an encrypted file gets the password and role. Returns
        /// the messages shown.
        /// </summary>
        protected List<string> browse(string path, string pwd, bool isAdmin)
        {
            return Dialogs.Answer(find<Button>(m_browse, "btnProgram").PerformClick, form =>
            {
                if (form is EKFPwdConfirmForm)
                {
                    find<TextBox>(form, "tbxPassword").Text = pwd;
                    find<RadioButton>(form, isAdmin ? "radioAdministritor" : "RadioOperator").Checked = true;
                    find<Button>(form, "button1").PerformClick();
                }
                else if (!answerFileDialog(form, path))
                {
                    form.Close();
                }
                return true;
            });
        }

        /// <summary>
        /// Closes the file that is open, if any, without saving it, then opens path and returns its
        /// first step, the key list.
        /// </summary>
        protected EncryptionKeyList open(string path, string pwd, bool isAdmin)
        {
            if (!m_browse.Visible)
            {
                close();
            }
            Assert.Empty(browse(path, pwd, isAdmin));
            Control control = find<Control>(view, "dgvKeyList");
            while (!(control is EncryptionKeyList)) control = control.Parent;
            return (EncryptionKeyList)control;
        }

        /// <summary>
        /// Presses Close, answering No if asked to save; the browse view comes back.
        /// </summary>
        protected void close()
        {
            Dialogs.Answer(action(SecureFunc.Properties.Resources.P_Close).PerformClick, "btnNo");
        }

        /// <summary>
        /// Presses Save To EKF and saves with the passwords given (none when adminPwd is null) and the
        /// expiry date. Returns the file's path.
        /// </summary>
        protected string saveEKF(string adminPwd, string operatorPwd, DateTime expiry)
        {
            string ekf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ekf");
            List<string> shown = Dialogs.Answer(action(SecureFunc.Properties.Resources.P_SaveToEKF).PerformClick, form =>
            {
                if (form is SaveEKF)
                {
                    find<CheckBox>(form, "cbxNeedPassword").Checked = adminPwd != null;
                    if (adminPwd != null)
                    {
                        find<TextBox>(form, "tbxAdminPassword").Text = find<TextBox>(form, "tbxConfirmAdminPassword").Text = adminPwd;
                        find<TextBox>(form, "tbxOperatorPassword").Text = find<TextBox>(form, "tbxConfirmOperatorPassword").Text = operatorPwd;
                    }
                    find<DateTimePicker>(form, "dtExpiredDate").Value = expiry;
                    find<Button>(form, "btnSave").PerformClick();
                }
                else if (!answerFileDialog(form, ekf))
                {
                    form.Close();
                }
                return true;
            });
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_CreateEKFSuccess }, shown);
            return ekf;
        }

        /// <summary>
        /// Answers a file dialog with path and returns true; returns false for any other form.
        /// </summary>
        protected static bool answerFileDialog(Form form, string path)
        {
            ComboBox fileName = descendants(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (fileName == null) return false;
            fileName.Text = path;
            descendants(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return true;
        }

        protected static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Shows the step of cmdName and returns it.
        /// </summary>
        protected T shown<T>(string cmdName) where T : Controls.stepControl
        {
            find<Button>(view, cmdName).PerformClick();
            return descendants(view).OfType<T>().First(step => step.Visible);
        }

        /// <summary>
        /// The buttons of the key view's action bar, left to right.
        /// </summary>
        protected Button[] actions()
        {
            return view.Controls.OfType<Controls.FunctionBar>().Single().Controls.OfType<Button>().OrderBy(b => b.Left).ToArray();
        }

        /// <summary>
        /// The action bar's button with that text.
        /// </summary>
        protected Button action(string text)
        {
            return actions().Single(b => b.Text == text);
        }

        /// <summary>
        /// Clicks the cell of the grid's row (-1: the header) and column, as a user does.
        /// </summary>
        protected static void click(DataGridView grid, int row, string column, MouseButtons button = MouseButtons.Left)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs e = new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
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
