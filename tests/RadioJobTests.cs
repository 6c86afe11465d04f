/*
 * Runs the radio key jobs of the key-management steps against a radio reached through RadioLink
 * and KVLAPIController. The constructor connects, waits until the controller has stopped fetching
 * data by itself, sets the TEK keyset to 1, erases every key and opens the sample key file.
 * Replies arrive as callbacks; request subscribes for one reply type, sends, waits and unmarshals
 * the reply data. Radio conditions such as capacity or attachment are set through environment
 * variables, which the tests clear in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Global;
using SecureFunc;
using Xunit;

namespace EKF.Tests
{
    /// <summary>
    /// The radio key jobs of the key-management steps, against the UniRadio and kvllib stand-ins.
    /// Each test starts with an empty radio and ends with the radio attached and connected.
    /// </summary>
    public class RadioJobTests : KeyFileView
    {
        public RadioJobTests()
        {
            Assert.True(RadioLink.connect());
            Assert.True(RadioLink.waitFor(() => !KVLAPIController.Instance().isAutoGetData(), 15000));
            KVLAPIController.TEKKeysetID = 1;
            request(UniKVLMessageType.UniMessageType_Zeroize, () => KVLAPIController.Instance().DeleteAllkeys());
            open(samplePath, "", true);
        }

        /// <summary>
        /// Sends a request through KVLAPIController and waits for its reply; returns the reply's
        /// data read as T.
        /// </summary>
        private static T request<T>(UniKVLMessageType type, Func<int> send) where T : struct
        {
            // Stays default(T) when the reply carries no data pointer.
            T reply = default(T);
            bool done = false;
            KVLAPIController.RequestCallBackEvent handler = (reqId, replyType, errorCode, data) =>
            {
                // The handler sees every reply, so replies of another type are ignored and the
                // wait goes on.
                if (replyType != type) return;
                if (data != IntPtr.Zero) reply = (T)Marshal.PtrToStructure(data, typeof(T));
                done = true;
            };
            KVLAPIController.Instance().RequestCallBackEventHandler += handler;
            send();
            Assert.True(RadioLink.waitFor(() => done));
            KVLAPIController.Instance().RequestCallBackEventHandler -= handler;
            return reply;
        }

        private static void request(UniKVLMessageType type, Func<int> send)
        {
            // Any struct type serves here, since the reply data is discarded.
            request<byte>(type, send);
        }

        /// <summary>
        /// The aliases of the keys the radio holds, through the stand-in's key list.
        /// </summary>
        private static string[] radioKeys()
        {
            TListActivceKeyListResp resp = request<TListActivceKeyListResp>(UniKVLMessageType.UniMessageType_ListActivceKeyList,
                () => KVLAPIController.Instance().getListActivceKeyList(0));
            // Only the first count entries of the array are filled; names are sorted so the tests
            // can compare arrays.
            return resp.key.Take(resp.count).Select(k => k.KeyName).OrderBy(n => n).ToArray();
        }

        private static DataTable rowsOf(Control step, string gridName)
        {
            return (DataTable)find<DataGridView>(step, gridName).DataSource;
        }

        /// <summary>
        /// The messages shown by the last runKeys.
        /// </summary>
        private List<string> m_shown;

        /// <summary>
        /// Ticks the rows whose key alias is listed, then runs the step's action and answers its
        /// messages and its progress dialog once the work is done. Returns the grid's rows.
        /// </summary>
        private DataTable runKeys(string cmdName, params string[] aliases)
        {
            ProgramKeyToRadio step = shown<ProgramKeyToRadio>(cmdName);
            DataTable rows = rowsOf(step, "dgvAllKeys");
            // Every row is set to true or false, so unlisted rows are unticked and a call with no
            // aliases ticks none.
            foreach (DataRow row in rows.Rows) row["chkSelect"] = aliases.Contains(row["KeyAlias"].ToString());
            // Messages and the finished progress dialog are answered by whichever of btnOk or
            // btnOK they have.
            m_shown = Dialogs.Answer(step.BtnProgram_Click, "btnOk", "btnOK");
            return rows;
        }

        private static string status(DataTable rows, string alias)
        {
            return rows.Select(string.Format("KeyAlias='{0}'", alias))[0]["Status"].ToString();
        }

        [Fact]
        public void ProgramThenRemoveSelectedKeys()
        {
            // Programming three keys and then removing one adds 3 + 1 = 4 log lines, one per key;
            // the last names the removed key and ends with the radio's MSN.
            int logLines = File.ReadAllLines(logPath).Length;
            DataTable rows = runKeys("Cmd_ProgramKey", "Key0001", "Key0002", "Key0003");
            Assert.Equal(SecureFunc.Properties.Resources.P_Success, status(rows, "Key0003"));
            Assert.Equal(new[] { "Key0001", "Key0002", "Key0003" }, radioKeys());

            rows = runKeys("Cmd_RemoveKey", "Key0002");
            Assert.Equal(SecureFunc.Properties.Resources.P_Success, status(rows, "Key0002"));
            Assert.Equal(new[] { "Key0001", "Key0003" }, radioKeys());
            string[] log = File.ReadAllLines(logPath);
            Assert.Equal(logLines + 4, log.Length);
            Assert.Contains("Key0002", log.Last());
            Assert.EndsWith(FenleRoController.Instance().DeviceInfo.msn, log.Last());
        }

        /// <summary>
        /// With capacity 2, two of the three keys succeed and the third is marked memory full; only
        /// two reach the radio.
        /// </summary>
        [Fact]
        public void KeysPastTheRadiosCapacityAreMemoryFull()
        {
            System.Environment.SetEnvironmentVariable("KVL_KEY_CAPACITY", "2");
            try
            {
                DataTable rows = runKeys("Cmd_ProgramKey", "Key0001", "Key0002", "Key0003");
                Assert.Equal(2, rows.Select(string.Format("Status='{0}'", SecureFunc.Properties.Resources.P_Success)).Length);
                Assert.Single(rows.Select(string.Format("Status='{0}'", SecureFunc.Properties.Resources.P_FullMemory)));
                Assert.Equal(2, radioKeys().Length);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("KVL_KEY_CAPACITY", null);
            }
        }

        /// <summary>
        /// Nothing ticked gives the select message. With the radio detached, the step shows the
        /// same reason isSupportKVL returns. A task queued straight into ProgramController then
        /// fails once and still ends with AllTaskFinished, and after reconnecting the radio holds
        /// no keys.
        /// </summary>
        [Fact]
        public void NoRadioOrNothingTickedIsRefused()
        {
            runKeys("Cmd_ProgramKey");
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_PleaseSelectProgramKey }, m_shown);

            System.Environment.SetEnvironmentVariable("UNIRADIO_ATTACHED", "0");
            try
            {
                Assert.True(RadioLink.waitFor(() => FenleRoController.Instance().ConnectStatus != Global.FenleRo.UniConnectStatus.UniConnectStatus_Connected));
                string reason = "";
                Assert.False(KVLAPIController.Instance().isSupportKVL(ref reason));
                runKeys("Cmd_ProgramKey", "Key0001");
                Assert.Equal(new[] { reason }, m_shown);

                // Keys queued while no radio is connected fail once each, and the queue ends.
                List<KeyProgramTaskStatus> failed = new List<KeyProgramTaskStatus>();
                bool finished = false;
                // finished uses |= so a later status cannot clear it once the queue has ended.
                ProgramController.TaskStatusEvent onStatus = (sender, taskStatus, results) =>
                {
                    if (taskStatus == ProgramTaskStatus.ProgramTaskStatus_Fail) failed.AddRange(results);
                    finished |= taskStatus == ProgramTaskStatus.ProgramTaskStatus_AllTaskFinished;
                };
                DataTable tasks = ProgramController.Instance.getTaskClone();
                tasks.Rows.Add(Guid.NewGuid().ToString(), "program", "T1", "AES-256", "TEK", 1, 1, "00");
                ProgramController.Instance.TaskStatusEventHandler += onStatus;
                ProgramController.Instance.addTasks(tasks);
                bool ended = RadioLink.waitFor(() => finished);
                ProgramController.Instance.TaskStatusEventHandler -= onStatus;
                Assert.True(ended);
                Assert.Single(failed);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("UNIRADIO_ATTACHED", null);
            }
            Assert.True(RadioLink.connect());
            Assert.Empty(radioKeys());
        }

        [Fact]
        public void ProgramAndRemoveAKeyGroup()
        {
            foreach (string cmdName in new[] { "Cmd_ProgramGroup", "Cmd_RemoveGroup" })
            {
                ProgramAKeyGroupToRadio step = shown<ProgramAKeyGroupToRadio>(cmdName);
                click(find<DataGridView>(step, "dgvGroupList"), 0, "colGroupSelect");
                string finish = null;
                Dialogs.Answer(step.BtnProgram_Click, form =>
                {
                    Button ok = find<Button>(form, "btnOk");
                    // Returns false while OK is hidden, so the progress dialog is answered only
                    // once its work is done.
                    if (!ok.Visible) return false;
                    // The finish text sits in labReminder or lblMessage, whichever the form has.
                    finish = form.Controls.Find("labReminder", true).Concat(form.Controls.Find("lblMessage", true)).First().Text;
                    ok.PerformClick();
                    return true;
                });
                Assert.Equal(cmdName == "Cmd_ProgramGroup" ? SecureFunc.Properties.Resources.P_ProgrammingKeyFinish
                    : SecureFunc.Properties.Resources.P_RemovingKeyFinish, finish);
                Assert.Equal(SecureFunc.Properties.Resources.P_Success, rowsOf(step, "dgvGroupList").Rows[0]["Status"]);
                // Programming the group writes its two keys; removing it leaves the radio empty.
                Assert.Equal(cmdName == "Cmd_ProgramGroup" ? new[] { "Key0001", "Key0002" } : new string[0], radioKeys());
            }
        }

        /// <summary>
        /// Two keys are programmed and keyset 2 is made active; removing all keys must empty the
        /// radio and report keyset 1 as active again.
        /// </summary>
        [Fact]
        public void RemoveAllKeysErasesThemAndActivatesKeySetOne()
        {
            runKeys("Cmd_ProgramKey", "Key0001", "Key0003");
            TChangeActivceKeysetCmdAndResp toTwo = new TChangeActivceKeysetCmdAndResp { supersededKeysetID = 1, activatedKeysetID = 2 };
            request(UniKVLMessageType.UniMessageType_ChangeActivceKeyset, () => KVLAPIController.Instance().changeActice(toTwo));
            // Set to match the change just sent.
            KVLAPIController.TEKKeysetID = 2;

            Dialogs.Answer(shown<RemoveAllKeyDatafromRadio>("Cmd_RemoveAllKeys").BtnRemove_Click, "btnOk");

            Assert.Empty(radioKeys());
            TListActivceKeySetListResp sets = request<TListActivceKeySetListResp>(UniKVLMessageType.UniMessageType_ListActivceKeySetList,
                () => KVLAPIController.Instance().getListActivceKeySetList());
            Assert.Equal(1, sets.keySetID[0]);
        }

        [Fact]
        public void OtaUpdateSendsTheSelectedKey()
        {
            OTAUpdataKeyControl step = shown<OTAUpdataKeyControl>("Cmd_OTAUpdate");
            DataGridView grid = find<DataGridView>(step, "dgvAllKeys");
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            find<Button>(step, "btnSendKey").PerformClick();
            DataTable rows = (DataTable)grid.DataSource;
            // DoEvents runs pending window messages between checks, letting the grid's status
            // update while the test waits.
            Assert.True(RadioLink.waitFor(() => { Application.DoEvents(); return status(rows, "Key0002") == SecureFunc.Properties.Resources.P_Success; }));
            // Falls back to a fixed folder when the variable is unset.
            string filesDir = System.Environment.GetEnvironmentVariable("UNIRADIO_FILES_DIR") ?? "/tmp/uniradio/files";
            Assert.True(File.Exists(Path.Combine(filesDir, "key_1_2.bin")));
        }

        /// <summary>
        /// Seventeen tasks: fourteen AES-256 TEKs, one DES TEK, one KEK and one removal. They go
        /// out in five batches of 1, 12, 2, 1 and 1, which add up to 17. The radio ends with the 16
        /// programmed keys, since the removed CKRID 40 was never written.
        /// </summary>
        [Fact]
        public void BatchesHoldTwelveKeysOfOneKeySetAndAlgorithm()
        {
            DataTable tasks = ProgramController.Instance.getTaskClone();
            for (int i = 1; i <= 14; i++) tasks.Rows.Add(Guid.NewGuid().ToString(), "program", "T" + i, "AES-256", "TEK", i, i, "00");
            tasks.Rows.Add(Guid.NewGuid().ToString(), "program", "D1", "DES", "TEK", 20, 20, "00");
            tasks.Rows.Add(Guid.NewGuid().ToString(), "program", "K1", "AES-256", "KEK", 61440, 30, "00");
            // A key to remove is sent in a batch of its own.
            tasks.Rows.Add(Guid.NewGuid().ToString(), "remove", "R1", "AES-256", "TEK", 40, 40, "00");
            List<int> batches = new List<int>();
            bool finished = false;
            KVLAPIController.LoadAndDeleteMultiKeysEvent onBatch = (sender, reqId, errorCode, resp) => batches.Add(resp.count);
            ProgramController.TaskStatusEvent onStatus = (sender, taskStatus, results) => finished |= taskStatus == ProgramTaskStatus.ProgramTaskStatus_AllTaskFinished;
            KVLAPIController.Instance().LoadAndDeleteMultiKeysEventHandler += onBatch;
            ProgramController.Instance.TaskStatusEventHandler += onStatus;
            try
            {
                ProgramController.Instance.addTasks(tasks);
                Assert.True(RadioLink.waitFor(() => finished));
            }
            finally
            {
                KVLAPIController.Instance().LoadAndDeleteMultiKeysEventHandler -= onBatch;
                ProgramController.Instance.TaskStatusEventHandler -= onStatus;
            }
            Assert.Equal(new[] { 1, 12, 2, 1, 1 }, batches);
            Assert.Equal(16, radioKeys().Length);
        }

        [Fact]
        public void ProgressDialogEndsCancelledWhenItsWorkThrows()
        {
            using (frmProgramingOrRemoving dialog = new frmProgramingOrRemoving())
            {
                // Convert.ToInt32("x") throws FormatException, so the dialog's work fails and
                // ShowDialog must return Cancel.
                dialog.setMethod(typeof(Convert).GetMethod("ToInt32", new[] { typeof(string) }), new object[] { "x" }, this);
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }
        }
    }
}
