/*
 * Tests the operation log and connection setting steps against the program's log file and its
 * saved connection table. The constructor seeds the log with a header and three lines not in date
 * order, then opens the sample key file. xUnit builds a new instance for each test, so every test
 * starts from that same log. Log tests check the grid's DataTable or the file itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SecureFunc;
using Xunit;

namespace EKF.Tests
{
    /// <summary>
    /// The operation log and connection setting steps of the key-management view. The log file
    /// and Setting.db are the program's own; each test puts them back as they were.
    /// </summary>
    public class LogAndConnectionTests : KeyFileView
    {
        public LogAndConnectionTests()
        {
            File.WriteAllLines(logPath, new[] {
                "Date Time,User Type,Log,Radio MSN",
                "2026-01-02 10:00:00,Administrator,Program key A,MSN1",
                "2026-01-03 10:00:00,Operator,Program key B,MSN2",
                "2026-01-01 10:00:00,Operator,Remove key C,MSN1" });
            open(samplePath, "", true);
        }

        /// <summary>
        /// Showing the step again rebuilds its table from the file, which the first test needs
        /// after writing a line.
        /// </summary>
        private OperationLog showLog()
        {
            return shown<OperationLog>("Cmd_OperationLog");
        }

        private static string[] shownLogs(OperationLog log)
        {
            // Joins the No column to the Log text so that order and numbering are checked
            // together.
            return ((DataTable)find<DataGridView>(log, "dgvLogRecord").DataSource).Rows.Cast<DataRow>().Select(r => r["No"] + " " + r["Log"]).ToArray();
        }

        /// <summary>
        /// Picks the user type filter with that text and searches.
        /// </summary>
        private static void filterUserType(OperationLog log, string userType)
        {
            ComboBox userTypes = find<ComboBox>(log, "cbxUserType");
            userTypes.SelectedIndex = userTypes.FindStringExact(userType);
            find<Button>(log, "BtnSearch").PerformClick();
        }

        /// <summary>
        /// The seeded lines are shown newest first, not in file order, and numbered from 1;
        /// filtering to Operator renumbers the two left as 1 and 2.
        /// </summary>
        [Fact]
        public void LogShownNewestFirstNumberedAndFiltered()
        {
            OperationLog log = showLog();
            Assert.Equal(new[] { "1 Program key B", "2 Program key A", "3 Remove key C" }, shownLogs(log));
            filterUserType(log, "Operator");
            Assert.Equal(new[] { "1 Program key B", "2 Remove key C" }, shownLogs(log));

            // A group name with a comma stays in the Log column.
            OperationLog.writeLogByProgramKeyGroup("North, West", "MSN3");
            log = showLog();
            // Row 0 holds the newest line, so the line just written comes first.
            DataRow newest = ((DataTable)find<DataGridView>(log, "dgvLogRecord").DataSource).Rows[0];
            Assert.Equal(string.Format(SecureFunc.Properties.Resources.OpertionLog_ProgramKeyGroup, "North, West"), newest["Log"]);
            Assert.Equal("MSN3", newest["Radio MSN"]);
        }

        [Fact]
        public void ExportWritesTheShownRows()
        {
            OperationLog log = showLog();
            filterUserType(log, "Operator");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // answerFileDialog fills the save dialog with path; any form it does not take is
            // closed.
            Dialogs.Answer(log.BtnExport_Click, form =>
            {
                if (!answerFileDialog(form, path)) form.Close();
                return true;
            });
            // Only the header and the two Operator lines are written, in the order the filtered
            // grid shows them.
            Assert.Equal(new[] { "Date Time,User Type,Log,Radio MSN", "2026-01-03 10:00:00,Operator,Program key B,MSN2",
                "2026-01-01 10:00:00,Operator,Remove key C,MSN1" }, File.ReadAllLines(path));
        }

        [Fact]
        public void ClearAllEmptiesTheLogAfterTheQuestion()
        {
            OperationLog log = showLog();
            // No leaves the header and all three lines; Yes empties the grid and rewrites the file
            // to its header alone.
            Dialogs.Answer(log.BtnClearAll_Click, "btnNo");
            Assert.Equal(4, File.ReadAllLines(logPath).Length);
            Dialogs.Answer(log.BtnClearAll_Click, "btnYes");
            Assert.Empty(shownLogs(log));
            Assert.Equal(new[] { "Date Time,User Type,Log,Radio MSN" }, File.ReadAllLines(logPath));
        }

        [Fact]
        public void LogAboveItsSizeKeepsTheNewestLines()
        {
            // Seeds 20000 lines of about a hundred characters each behind the header, each
            // numbered by its index.
            string filler = new string('x', 70);
            File.WriteAllLines(logPath, new[] { "Date Time,User Type,Log,Radio MSN" }
                .Concat(Enumerable.Range(0, 20000).Select(i => "2026-01-01 10:00:00,Operator," + i + filler + ",MSN1")));
            OperationLog.writeData("2026-01-03 10:00:00,Operator,latest,MSN1");
            string[] lines = File.ReadAllLines(logPath);
            // After one write the file holds 10000 lines: the header, the last 9998 old lines
            // (indexes 10002 to 19999) and the new line at the end, so the oldest lines go first.
            Assert.Equal(10000, lines.Length);
            Assert.Equal("Date Time,User Type,Log,Radio MSN", lines[0]);
            Assert.Equal("2026-01-01 10:00:00,Operator,10002" + filler + ",MSN1", lines[1]);
            Assert.Equal("2026-01-03 10:00:00,Operator,latest,MSN1", lines[9999]);
        }

        [Fact]
        public void ConnectionSettingSavesAndLoadsDefaults()
        {
            // Copy of the saved connection table, used to check the shown port and in finally to
            // put both values back.
            DataTable saved = ConnectionSetting.getTabConnectionSetting();
            ConnectionSetting setting = shown<ConnectionSetting>("Cmd_ConnectionSetting");
            NumericUpDown port = find<NumericUpDown>(setting, "nud_Port");
            NumericUpDown timeout = find<NumericUpDown>(setting, "UpDownConnectionTimeout");
            Assert.Equal(Convert.ToDecimal(saved.Rows[0]["RadioPort"]), port.Value);
            try
            {
                // Typed in, as a user does.
                port.Text = "60000";
                timeout.Text = "45";
                // With true the save shows one success message, answered with OK.
                List<string> shown = Dialogs.Answer(() => setting.BtnSave_Click(true), "btnOK");
                Assert.Equal(new[] { SecureFunc.Properties.Resources.P_SaveSuccess }, shown);
                DataTable now = ConnectionSetting.getTabConnectionSetting();
                Assert.Equal("60000", now.Rows[0]["RadioPort"].ToString());
                Assert.Equal("45", now.Rows[0]["ConnectionTimeout"].ToString());

                // Default Setting, then Save, through the action bar.
                action(SecureFunc.Properties.Resources.P_DefaultSetting).PerformClick();
                Assert.Equal("USB", find<ComboBox>(setting, "cbxConnectionType").Text);
                Dialogs.Answer(action(SecureFunc.Properties.Resources.P_Save).PerformClick, "btnOK");
                now = ConnectionSetting.getTabConnectionSetting();
                Assert.Equal("50000", now.Rows[0]["RadioPort"].ToString());
                Assert.Equal("30", now.Rows[0]["ConnectionTimeout"].ToString());
            }
            finally
            {
                port.Value = Convert.ToDecimal(saved.Rows[0]["RadioPort"]);
                timeout.Value = Convert.ToDecimal(saved.Rows[0]["ConnectionTimeout"]);
                // Called outside Dialogs.Answer, so with false the save must not wait on a
                // message.
                setting.BtnSave_Click(false);
            }
        }
    }
}
