/*
 * Drives the key-management view through its WinForms controls: opening the sample key file,
 * adding, generating, deleting and sorting keys, saving a key file with passwords and reopening
 * it, and building key groups. Each test first opens a file through the base class helpers. It
 * then reads results back from the grid's DataTable or from the group tables of the
 * SecurityDataController singleton. Modal dialogs are answered by Dialogs.Answer, which runs the
 * click and returns the texts of the messages shown meanwhile. Expected texts come from the
 * resource strings, so the tests hold whatever those texts are.
 */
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
    /// Helpers such as open, find, shown, saveEKF, actions and browse come from KeyFileView; open
    /// returns the key list step for the file it loads.
    /// </summary>
    public class KeyManagementTests : KeyFileView
    {
        /// <summary>
        /// The sample file gives three rows, with Key0003 at CKRID 61440 and key ID 3. A key is
        /// then added and the file saved with an administrator and an operator password. Opened
        /// with the operator password and false, it shows four keys, hides the key and group
        /// editing buttons and leaves only Close on the action bar.
        /// </summary>
        [Fact]
        public void KeysShownInSettingBasesAndReadOnlyForTheOperatorAfterAnEncryptedSave()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            DataGridView grid = find<DataGridView>(keyList, "dgvKeyList");
            Assert.Equal(3, grid.Rows.Count);
            // Select takes a DataTable filter expression; indexing [0] throws if no row has that
            // alias, which fails the test at this line.
            DataRow kek = ((DataTable)grid.DataSource).Select("KeyAlias='Key0003'")[0];
            // The expected values are strings, so the cells must hold text: a boxed number would
            // not be equal to them.
            Assert.Equal("61440", kek["CKRID"]);
            Assert.Equal("3", kek["KeyID"]);
            Assert.True(find<Control>(keyList, "btnNewKey").Visible);
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_SaveToEKF, SecureFunc.Properties.Resources.P_Close }, actions().Select(b => b.Text));

            // Arguments are alias, algorithm, key type, CKRID and key ID, then the key value; on
            // refusal err holds the reason and becomes the assertion message.
            Assert.True(keyList.addNewRow("Added", "DES", "TEK", "7", "26", "0011223344556677", out string err), err);
            // Arguments are the administrator password, the operator password and an expiry far
            // enough ahead not to lapse; it returns the path written.
            string ekf = saveEKF("administrator-password", "operator-password-1", new DateTime(2099, 12, 31));

            keyList = open(ekf, "operator-password-1", false);
            grid = find<DataGridView>(keyList, "dgvKeyList");
            Assert.Equal(4, grid.Rows.Count);
            // The key ID entered as decimal 26 is shown in hexadecimal: 26 = 1×16 + 10, so "1A".
            Assert.Equal("1A", ((DataTable)grid.DataSource).Select("KeyAlias='Added'")[0]["KeyID"]);
            // Qualified because both System and Global are imported, and a bare Environment would
            // be ambiguous between them.
            Assert.False(Global.Environment.Instance.isAdmin);
            Assert.False(find<Control>(keyList, "btnNewKey").Visible);
            Assert.False(find<Control>(keyList, "btnDeleteKey").Visible);
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_Close }, actions().Select(b => b.Text));

            // shown switches the view to the step with that command name and returns its control.
            KeyGroupList groups = shown<KeyGroupList>("Cmd_KeyGroup");
            Assert.False(find<Control>(groups, "btnAddGroup").Visible);
            Assert.False(find<Control>(groups, "btnDeleteGroup").Visible);
            // The first group setting row is the sample's group; its dialog counts its two linked
            // keys, and for the operator its Save button stays disabled.
            using (AddKeysInGroup form = new AddKeysInGroup(groups, "Group1", SecurityDataController.Instance.m_tabDataGroupSetting.Rows[0]["Uuid"].ToString()))
            {
                Assert.False(find<Control>(form, "BtnSave").Enabled);
                Assert.Equal("2", find<Control>(form, "labSelectedNum").Text);
            }
        }

        [Fact]
        public void OpenRefusesWrongPasswordExpiredAndForeignFiles()
        {
            // Loads the sample so that both saves below write its keys; the second save's expiry
            // is yesterday.
            open(samplePath, "", true);
            string ekf = saveEKF("administrator-password", "operator-password-1", new DateTime(2099, 12, 31));
            string expired = saveEKF("administrator-password", "operator-password-1", DateTime.Today.AddDays(-1));
            // The saved file must not carry a key alias as readable text.
            Assert.DoesNotContain("Key0001", File.ReadAllText(ekf));
            // A fresh name in the temp folder keeps this file from meeting one left by another
            // run.
            string foreign = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ekf");
            File.WriteAllText(foreign, "not a key file at all");
            close();

            // The operator password that opened this file with false in the first test is refused
            // here with true; each refusal returns the one message shown.
            Assert.Equal(new[] { "The password is not correct." }, browse(ekf, "operator-password-1", true));
            // The administrator password is right here, so only the expiry of yesterday can refuse
            // the file.
            Assert.Equal(new[] { "The key file has expired." }, browse(expired, "administrator-password", true));
            Assert.Equal(new[] { "The file is not a valid key file." }, browse(foreign, "", true));
            // After three refusals the browse step is still the one shown.
            Assert.True(m_browse.Visible);
        }

        /// <summary>
        /// Each call collides on one field only, the sample's alias Key0001, CKRID 2 or key ID 3,
        /// so each message shows which check refused it.
        /// </summary>
        [Fact]
        public void AddKeyRefusesUsedAliasCkridAndKeyId()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            string err;
            Assert.False(keyList.addNewRow("Key0001", "DES", "TEK", "9", "9", "0011223344556677", out err));
            Assert.Equal(SecureFunc.Properties.Resources.EncryptionKeyList_KeyAliasExist, err);
            Assert.False(keyList.addNewRow("New", "DES", "TEK", "2", "9", "0011223344556677", out err));
            Assert.Equal(SecureFunc.Properties.Resources.EncryptionKeyList_CKRIDExist, err);
            Assert.False(keyList.addNewRow("New", "DES", "TEK", "9", "3", "0011223344556677", out err));
            Assert.Equal(SecureFunc.Properties.Resources.EncryptionKeyList_KeyIDExist, err);
        }

        /// <summary>
        /// Both tries are refused and answered with OK, and the grid keeps the sample's three rows.
        /// </summary>
        [Fact]
        public void AddKeyDialogRefusesEmptyAliasAndShortValue()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            using (frmAddEncryptionKey form = new frmAddEncryptionKey(keyList, false))
            {
                form.Show();
                find<TextBox>(form, "boxKeyAlias").Text = "";
                // The first click has an empty alias; the message it raises is closed with its
                // btnOK button and its text returned.
                List<string> messages = Dialogs.Answer(() => find<Button>(form, "btnOk").PerformClick(), "btnOK");
                find<TextBox>(form, "boxKeyAlias").Text = "Fresh";
                find<TextBox>(form, "boxKeyValue").Text = "ABCD";
                messages.AddRange(Dialogs.Answer(() => find<Button>(form, "btnOk").PerformClick(), "btnOK"));
                // The value message is a format string, filled with 64, the length the
                // four-character value falls short of.
                Assert.Equal(new[] { SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyAliasEmpty,
                    string.Format(SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyValueLessThan, 64) }, messages);
            }
            Assert.Equal(3, find<DataGridView>(keyList, "dgvKeyList").Rows.Count);
        }

        /// <summary>
        /// Both rounds ask for three URC4 KEK keys starting at CKRID 61440 and key ID 3, values
        /// Key0003 already uses. All six generated keys must skip them and each other: CKRIDs
        /// between 61441 and 65535, none with key ID 3, all distinct.
        /// </summary>
        [Fact]
        public void AutoGenerateSkipsUsedIdsAndKeepsKekRange()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            // Twice in a row through the button and its dialog, as a user does.
            for (int round = 0; round < 2; round++)
            {
                // PerformClick is passed as the action; the callback gets the dialog it opens and
                // fills each field before clicking OK.
                Dialogs.Answer(find<Button>(keyList, "btnAutoGenerateKeys").PerformClick, form =>
                {
                    find<NumericUpDown>(form, "updownUmberOfKeys").Value = 3;
                    find<TextBox>(form, "tbxNameAliasPrefix").Text = "Auto";
                    ComboBox algorithm = find<ComboBox>(form, "cbxAlgorithm");
                    // FindStringExact gives -1 when the text is missing, which would leave no
                    // algorithm selected.
                    algorithm.SelectedIndex = algorithm.FindStringExact("URC4");
                    ComboBox keyType = find<ComboBox>(form, "cbxKeyType");
                    keyType.SelectedIndex = keyType.FindStringExact("KEK");
                    find<NumericUpDown>(form, "updownIniialCkrID").Value = 61440;
                    find<NumericUpDown>(form, "updownlabInitialKeyID").Value = 3;
                    find<Button>(form, "btnOk").PerformClick();
                    return true;
                });
            }
            DataRow[] made = ((DataTable)find<DataGridView>(keyList, "dgvKeyList").DataSource).Select("KeyAlias LIKE 'Auto*'");
            Assert.Equal(6, made.Length);
            foreach (DataRow row in made)
            {
                int ckrid = Convert.ToInt32(row["CKRID"]);
                Assert.InRange(ckrid, 61441, 65535);
                // Key IDs are held as hexadecimal text, so they are parsed in base 16 before the
                // comparison with 3.
                Assert.NotEqual(3, Convert.ToInt32(row["KeyID"].ToString(), 16));
                // Each value generated for this algorithm has ten characters.
                Assert.Equal(10, row["KeyValue"].ToString().Length);
            }
            // Six distinct CKRIDs show that the second round also skipped the keys made by the
            // first.
            Assert.Equal(6, made.Select(r => r["CKRID"]).Distinct().Count());
        }

        /// <summary>
        /// Row 0 is selected before the sorts, and after both the descending and the ascending sort
        /// the selected row must still be Key0001.
        /// </summary>
        [Fact]
        public void KeyListSortsByTheHeaderMenuKeepingTheSelectedKey()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            DataGridView grid = find<DataGridView>(keyList, "dgvKeyList");
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            foreach (int item in new[] { 1, 0 })
            {
                // Right-click on the Key Alias header; the menu it opens has no name.
                click(grid, -1, "ColKeyName", MouseButtons.Right);
                ToolStrip menu = ToolStripManager.FindToolStrip("");
                Assert.True(menu.Visible);
                menu.Items[item].PerformClick();
                // Disposed so the next round's lookup cannot come back with this menu instead of
                // the new one.
                menu.Dispose();
                string[] order = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColKeyName"].Value.ToString()).ToArray();
                // Menu item 1 sorts descending and item 0 ascending.
                Assert.Equal(item == 1 ? new[] { "Key0003", "Key0002", "Key0001" } : new[] { "Key0001", "Key0002", "Key0003" }, order);
                Assert.Equal("Key0001", grid.SelectedRows[0].Cells["ColKeyName"].Value);
            }
        }

        /// <summary>
        /// Deleting after an accept leaves the row in the table in the Deleted state; the sort must
        /// pass over it and still reselect Key0003.
        /// </summary>
        [Fact]
        public void KeyListSortKeepsTheSelectedKeyWhileADeletedKeyIsNotYetAccepted()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            DataGridView grid = find<DataGridView>(keyList, "dgvKeyList");
            // Adding a key accepts the table's rows; a row deleted after that stays in it, marked.
            Assert.True(keyList.addNewRow("Added", "DES", "TEK", "7", "26", "0011223344556677", out string err), err);
            ((DataTable)grid.DataSource).Select("KeyAlias='Key0001'")[0].Delete();
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ColKeyName"].Value.ToString() == "Key0003").Selected = true;
            click(grid, -1, "ColKeyName", MouseButtons.Right);
            ToolStrip menu = ToolStripManager.FindToolStrip("");
            menu.Items[1].PerformClick();
            menu.Dispose();
            // The deleted Key0001 is absent, and descending order puts Added last because A sorts
            // before K.
            Assert.Equal(new[] { "Key0003", "Key0002", "Added" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColKeyName"].Value.ToString()));
            Assert.Equal("Key0003", grid.SelectedRows[0].Cells["ColKeyName"].Value);
        }

        /// <summary>
        /// The sample's group links two keys, Key0001 among them; deleting that key with Yes to the
        /// question leaves two keys and one group link.
        /// </summary>
        [Fact]
        public void DeleteKeysDropsTheirGroupLinks()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            DataGridView grid = find<DataGridView>(keyList, "dgvKeyList");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["colKeyName"].Value.ToString() == "Key0001").Selected = true;
            Dialogs.Answer(() => find<Button>(keyList, "btnDeleteKey").PerformClick(), "btnYes");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Single(SecurityDataController.Instance.m_tabDataGroupAndKey.Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Each row lists the administrator password, its confirmation, the operator password and
        /// its confirmation. Each row trips one check, in the order of the expected messages:
        /// empty, unconfirmed, too short, administrator mismatch, operator mismatch, then both
        /// passwords equal.
        /// </summary>
        [Fact]
        public void SaveRefusesMissingShortUnconfirmedOrEqualPasswords()
        {
            open(samplePath, "", true);
            string good = "0123456789abcdef";
            string[][] inputs =
            {
                new[] { "", "", good, good },
                new[] { good, "", good + "x", good + "x" },
                new[] { "short", "short", good, good },
                new[] { good, good + "x", good + "y", good + "y" },
                new[] { good, good, good + "y", good + "z" },
                new[] { good, good, good, good },
            };
            List<string> shown = Dialogs.Answer(action(SecureFunc.Properties.Resources.P_SaveToEKF).PerformClick, form =>
            {
                // Messages raised by each refused Save come back through this same callback while
                // the loop below is still running, and are closed here so the loop can go on.
                if (!(form is SaveEKF))
                {
                    form.Close();
                    return true;
                }
                foreach (string[] input in inputs)
                {
                    find<TextBox>(form, "tbxAdminPassword").Text = input[0];
                    find<TextBox>(form, "tbxConfirmAdminPassword").Text = input[1];
                    find<TextBox>(form, "tbxOperatorPassword").Text = input[2];
                    find<TextBox>(form, "tbxConfirmOperatorPassword").Text = input[3];
                    find<Button>(form, "btnSave").PerformClick();
                }
                // Cancel closes the save dialog so the action's click returns and Answer hands
                // back the six messages.
                find<Button>(form, "btnCancel").PerformClick();
                return true;
            });
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_PleaseInputPassword, SecureFunc.Properties.Resources.P_PleaseInputPasswordAgain,
                SecureFunc.Properties.Resources.P_PasswordOnly, SecureFunc.Properties.Resources.P_AdminPwdNotMatch,
                SecureFunc.Properties.Resources.P_OperatorPwdNotMatch, SecureFunc.Properties.Resources.P_AdminPwdSameOperatorPwd }, shown);
        }

        /// <summary>
        /// Shows the key-group step and adds a group named name; in its key dialog the keys are
        /// all ticked (or none) and saved. Returns the messages shown.
        /// </summary>
        private List<string> addGroup(string name, bool tickKeys)
        {
            KeyGroupList groups = shown<KeyGroupList>("Cmd_KeyGroup");
            find<TextBox>(groups, "tbxGroupName").Text = name;
            return Dialogs.Answer(() => find<Button>(groups, "btnAddGroup").PerformClick(), form =>
            {
                // The key dialog opens only for an accepted name; any other form, such as the
                // message for a refused name, is closed with OK.
                if (form is AddKeysInGroup)
                {
                    // btnSlelecAll ticks every key; without it the dialog saves with none ticked.
                    if (tickKeys) find<Button>(form, "btnSlelecAll").PerformClick();
                    find<Button>(form, "BtnSave").PerformClick();
                }
                else find<Button>(form, "btnOK").PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Names in the table's row order, which the tests compare as arrays.
        /// </summary>
        private static string[] groupNames()
        {
            return SecurityDataController.Instance.m_tabDataGroupSetting.Rows.Cast<DataRow>().Select(r => r["GroupName"].ToString()).ToArray();
        }

        /// <summary>
        /// Alpha and Beta each link all three keys, and the second grid row shows three keys.
        /// Deleting the first row, the sample's Group1, leaves Alpha and Beta. After a save with no
        /// passwords and a reopen, both remain with 3 + 3 = 6 links; Group1's links went with it.
        /// </summary>
        [Fact]
        public void GroupsAddedAndDeletedKeepTheirKeysThroughSave()
        {
            open(samplePath, "", true);
            Assert.Empty(addGroup("Alpha", true));
            Assert.Empty(addGroup("Beta", true));
            KeyGroupList groups = shown<KeyGroupList>("Cmd_KeyGroup");
            DataGridView grid = find<DataGridView>(groups, "dgvGroupList");
            Assert.Equal(string.Format(SecureFunc.Properties.Resources.KeyGroupList_NumOfKeys, 3), grid.Rows[1].Cells["colKeys"].Value);
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Dialogs.Answer(() => find<Button>(groups, "btnDeleteGroup").PerformClick(), "btnYes");
            Assert.Equal(new[] { "Alpha", "Beta" }, groupNames());

            // Saved without a password, which opens without one.
            open(saveEKF(null, null, new DateTime(2099, 12, 31)), "", true);
            Assert.Equal(new[] { "Alpha", "Beta" }, groupNames());
            Assert.Equal(6, SecurityDataController.Instance.m_tabDataGroupAndKey.Rows.Count);
        }

        /// <summary>
        /// Group1 is already in the sample, so the first add gives only the exists message. The
        /// second ticks no keys, and Contains allows other messages beside the zero-key one.
        /// Neither add changes the group list.
        /// </summary>
        [Fact]
        public void GroupWithUsedNameOrNoKeysIsRefused()
        {
            open(samplePath, "", true);
            Assert.Equal(new[] { SecureFunc.Properties.Resources.KeyGroupList_GroupExist }, addGroup("Group1", true));
            List<string> shown = addGroup("Empty", false);
            Assert.Contains(SecureFunc.Properties.Resources.KeyGroupList_ZeroKey, shown);
            Assert.Equal(new[] { "Group1" }, groupNames());
        }
    }
}
