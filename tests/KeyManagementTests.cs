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
    public class KeyManagementTests : KeyFileView
    {
        [Fact]
        public void KeysShownInSettingBasesAndKeptThroughAnEncryptedSave()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            DataGridView grid = find<DataGridView>(keyList, "dgvKeyList");
            Assert.Equal(3, grid.Rows.Count);
            DataRow kek = ((DataTable)grid.DataSource).Select("KeyAlias='Key0003'")[0];
            Assert.Equal("61440", kek["CKRID"]);
            Assert.Equal("3", kek["KeyID"]);
            Assert.True(find<Control>(keyList, "btnNewKey").Visible);
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_SaveToEKF, SecureFunc.Properties.Resources.P_Close }, actions().Select(b => b.Text));

            Assert.True(keyList.addNewRow("Added", "DES", "TEK", "7", "26", "0011223344556677", out string err), err);
            m_view.saveData();
            string ekf = saveEKF("administrator-password", "operator-password-1");

            keyList = open(ekf, "operator-password-1", false);
            grid = find<DataGridView>(keyList, "dgvKeyList");
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal("1A", ((DataTable)grid.DataSource).Select("KeyAlias='Added'")[0]["KeyID"]);
            Assert.False(Global.Environment.Instance.isAdmin);
            Assert.False(find<Control>(keyList, "btnNewKey").Visible);
            Assert.False(find<Control>(keyList, "btnDeleteKey").Visible);
            Assert.Equal(new[] { SecureFunc.Properties.Resources.P_Close }, actions().Select(b => b.Text));
        }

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

        [Fact]
        public void AddKeyDialogRefusesEmptyAliasAndShortValue()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            using (frmAddEncryptionKey form = new frmAddEncryptionKey(keyList, false))
            {
                form.Show();
                find<TextBox>(form, "boxKeyAlias").Text = "";
                List<string> messages = Dialogs.Answer(() => find<Button>(form, "btnOk").PerformClick(), "btnOK");
                find<TextBox>(form, "boxKeyAlias").Text = "Fresh";
                find<TextBox>(form, "boxKeyValue").Text = "ABCD";
                messages.AddRange(Dialogs.Answer(() => find<Button>(form, "btnOk").PerformClick(), "btnOK"));
                Assert.Equal(new[] { SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyAliasEmpty,
                    string.Format(SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyValueLessThan, 64) }, messages);
            }
            Assert.Equal(3, find<DataGridView>(keyList, "dgvKeyList").Rows.Count);
        }

        [Fact]
        public void AutoGenerateSkipsUsedIdsAndKeepsKekRange()
        {
            EncryptionKeyList keyList = open(samplePath, "", true);
            // Twice in a row through the button and its dialog, as a user does.
            for (int round = 0; round < 2; round++)
            {
                Dialogs.Answer(find<Button>(keyList, "btnAutoGenerateKeys").PerformClick, form =>
                {
                    find<NumericUpDown>(form, "updownUmberOfKeys").Value = 3;
                    find<TextBox>(form, "tbxNameAliasPrefix").Text = "Auto";
                    ComboBox algorithm = find<ComboBox>(form, "cbxAlgorithm");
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
                Assert.NotEqual(3, Convert.ToInt32(row["KeyID"].ToString(), 16));
                Assert.Equal(10, row["KeyValue"].ToString().Length);
            }
            Assert.Equal(6, made.Select(r => r["CKRID"]).Distinct().Count());
        }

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

        [Fact]
        public void SaveRefusesShortUnconfirmedOrEqualPasswords()
        {
            using (SaveEKF form = new SaveEKF())
            {
                Func<string, string, string, string, string> check = (admin, adminAgain, op, opAgain) =>
                {
                    find<TextBox>(form, "tbxAdminPassword").Text = admin;
                    find<TextBox>(form, "tbxConfirmAdminPassword").Text = adminAgain;
                    find<TextBox>(form, "tbxOperatorPassword").Text = op;
                    find<TextBox>(form, "tbxConfirmOperatorPassword").Text = opAgain;
                    object[] args = { "" };
                    bool ok = (bool)typeof(SaveEKF).GetMethod("checkPWD", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);
                    return ok ? null : (string)args[0];
                };
                string good = "0123456789abcdef";
                Assert.Null(check(good, good, good + "x", good + "x"));
                Assert.NotNull(check("short", "short", good, good));
                Assert.NotNull(check(good, good + "x", good + "y", good + "y"));
                Assert.NotNull(check(good, good, good, good));
            }
        }

        /// <summary>
        /// Shows the key-group step and adds a group named name; in its key dialog the keys are
        /// all ticked (or none) and saved. Returns the messages shown.
        /// </summary>
        private List<string> addGroup(string name, bool tickKeys)
        {
            find<Button>(m_view, "Cmd_KeyGroup").PerformClick();
            KeyGroupList groups = (KeyGroupList)find<Control>(m_view, "dgvGroupList").Parent;
            find<TextBox>(groups, "tbxGroupName").Text = name;
            return Dialogs.Answer(() => find<Button>(groups, "btnAddGroup").PerformClick(), form =>
            {
                if (form is AddKeysInGroup)
                {
                    if (tickKeys) find<Button>(form, "btnSlelecAll").PerformClick();
                    find<Button>(form, "BtnSave").PerformClick();
                }
                else find<Button>(form, "btnOK").PerformClick();
                return true;
            });
        }

        private static string[] groupNames()
        {
            return SecurityDataController.Instance.m_tabDataGroupSetting.Rows.Cast<DataRow>().Select(r => r["GroupName"].ToString()).ToArray();
        }

        [Fact]
        public void GroupsAddedAndDeletedKeepTheirKeysThroughSave()
        {
            open(samplePath, "", true);
            Assert.Empty(addGroup("Alpha", true));
            Assert.Empty(addGroup("Beta", true));
            KeyGroupList groups = (KeyGroupList)find<Control>(m_view, "dgvGroupList").Parent;
            DataGridView grid = find<DataGridView>(groups, "dgvGroupList");
            Assert.Equal(string.Format(SecureFunc.Properties.Resources.KeyGroupList_NumOfKeys, 3), grid.Rows[1].Cells["colKeys"].Value);
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Dialogs.Answer(() => find<Button>(groups, "btnDeleteGroup").PerformClick(), "btnYes");
            Assert.Equal(new[] { "Alpha", "Beta" }, groupNames());

            m_view.saveData();
            open(saveEKF("administrator-password", "operator-password-1"), "administrator-password", true);
            Assert.Equal(new[] { "Alpha", "Beta" }, groupNames());
            Assert.Equal(6, SecurityDataController.Instance.m_tabDataGroupAndKey.Rows.Count);
        }

        [Fact]
        public void GroupWithUsedNameOrNoKeysIsRefused()
        {
            open(samplePath, "", true);
            Assert.Equal(new[] { SecureFunc.Properties.Resources.KeyGroupList_GroupExist }, addGroup("Group1", true));
            List<string> shown = addGroup("Empty", false);
            Assert.Contains(SecureFunc.Properties.Resources.KeyGroupList_ZeroKey, shown);
            Assert.Equal(new[] { "Group1" }, groupNames());
        }

        [Fact]
        public void OperatorSeesGroupsReadOnly()
        {
            open(samplePath, "", true);
            m_view.saveData();
            open(saveEKF("administrator-password", "operator-password-1"), "operator-password-1", false);
            find<Button>(m_view, "Cmd_KeyGroup").PerformClick();
            KeyGroupList groups = (KeyGroupList)find<Control>(m_view, "dgvGroupList").Parent;
            Assert.False(find<Control>(groups, "btnAddGroup").Visible);
            Assert.False(find<Control>(groups, "btnDeleteGroup").Visible);
            using (AddKeysInGroup form = new AddKeysInGroup(groups, "Group1", SecurityDataController.Instance.m_tabDataGroupSetting.Rows[0]["Uuid"].ToString()))
            {
                Assert.False(find<Control>(form, "BtnSave").Enabled);
                Assert.Equal("2", find<Control>(form, "labSelectedNum").Text);
            }
        }
    }
}
