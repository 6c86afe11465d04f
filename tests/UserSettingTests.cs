/*
 * Each test copies the shipped user and backup password databases to its own temp files, points
 * the two static dbPath fields at them, and restores and deletes them in Dispose, so every test
 * starts with one user, admin, whose password is admin. Open hosts SettingMainView in a 1000 by
 * 600 form. Page returns whatever page the step bar currently shows, and Find, SetText and Click
 * reach controls by name. Answer feeds each modal dialog that comes up to the next scripted step
 * and returns the message box texts. Those texts are compared with the resource strings from Text,
 * and results are checked in both the grid and the database rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ConsoleDBAccess;
using UserSetting;
using Xunit;

namespace EKF.Tests
{
    /// <summary>
    /// The Setting step as the menu shows it: SettingMainView in a window, its pages clicked through,
    /// the modal dialogs answered from a timer. Each test works on copies of the shipped user and
    /// backup password databases.
    /// </summary>
    public class UserSettingTests : IDisposable
    {
        /// <summary>
        /// Guid-based names keep the copies unique, so File.Copy, which throws when the target
        /// already exists, never collides with another test's files.
        /// </summary>
        private readonly string userDb = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        private readonly string backupDb = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        /// <summary>
        /// The real paths are captured before the constructor overwrites these static fields, so
        /// Dispose can put them back for code run outside this class.
        /// </summary>
        private readonly string realUserDb = UserSettingDBAccess.dbPath;
        private readonly string realBackupDb = BackupPwdSettingForm.dbPath;
        /// <summary>
        /// The size matches the rectangle passed to initControl in Open.
        /// </summary>
        private readonly Form host = new Form { ClientSize = new Size(1000, 600) };
        private SettingMainView view;

        public UserSettingTests()
        {
            // The databases as shipped (bin/Settings/), whatever the user's copies hold now.
            string shipped = Global.Environment.Instance.programFolderPath + "Settings" + Path.DirectorySeparatorChar;
            // Each test gets a fresh instance and so fresh copies, and rows added by one test
            // never reach another.
            File.Copy(shipped + "UserSetting.db", userDb);
            File.Copy(shipped + "BackupPassword.db", backupDb);
            // Both fields are static, so the redirection covers every caller in the process until
            // Dispose resets it.
            UserSettingDBAccess.dbPath = userDb;
            BackupPwdSettingForm.dbPath = backupDb;
        }

        /// <summary>Opens the Setting step as the menu does; it shows the user list.</summary>
        private void Open()
        {
            // The host is shown before the view is built, and modal dialogs opened from the view
            // later have a visible owner.
            host.Show();
            view = new SettingMainView();
            view.initControl(host, new Rectangle(0, 0, 1000, 600));
        }

        public void Dispose()
        {
            host.Dispose();
            UserSettingDBAccess.dbPath = realUserDb;
            BackupPwdSettingForm.dbPath = realBackupDb;
            File.Delete(userDb);
            File.Delete(backupDb);
        }

        private static string Text(string key)
        {
            // GetString looks the key up for the current UI culture, so the expected messages
            // match the language the view itself displays.
            return new ResourceManager("UserSetting.UserSetting", typeof(SettingMainView).Assembly).GetString(key);
        }

        private static Control Find(Control root, string name)
        {
            Control[] found = root.Controls.Find(name, true);
            // An absent control fails the test with a clear assertion rather than an index
            // exception.
            Assert.NotEmpty(found);
            return found[0];
        }

        private static void SetText(Control root, string name, string text)
        {
            Find(root, name).Text = text;
        }

        private static void Click(Control root, string name)
        {
            ((Button)Find(root, name)).PerformClick();
        }

        /// <summary>The page the step bar shows now.</summary>
        private Control Page()
        {
            // Controlpnl holds the current page as its first child, so this changes after each
            // step button is clicked.
            return Find(view, "Controlpnl").Controls[0];
        }

        private DataRow User(string name)
        {
            // The test relies on this query returning the Customer-type users it adds. The method
            // returns null when no row has the name, which tests use to prove a user was not
            // stored or was deleted.
            foreach (DataRow row in UserSettingDBAccess.Instance.GetUserSystemSetting(Global.UserType.Engineer).Rows)
            {
                if (row["LoginUserName"].ToString() == name) return row;
            }
            return null;
        }

        private DataGridView SelectUser(string name)
        {
            DataGridView grid = (DataGridView)Find(Page(), "dgvUserList");
            // The selection is cleared first, so only the named row ends up selected. With an
            // unknown name nothing is selected, and the grid is still returned for GridNames.
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Cells["UserName"].Value.ToString() == name) row.Selected = true;
            }
            return grid;
        }

        private static List<string> GridNames(DataGridView grid)
        {
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in grid.Rows) names.Add(row.Cells["UserName"].Value.ToString());
            return names;
        }

        private static string Md5(string text)
        {
            return UserSettingDBAccess.Instance.md5(text);
        }

        /// <summary>
        /// Runs action; each time a modal dialog is up (again) it gets the next of steps. A dialog
        /// that stays open after its step, as AddUser does after a refusal, gets another step.
        /// Returns the texts of the message boxes among them.
        /// </summary>
        private static List<string> Answer(Action action, params Action<Form>[] steps)
        {
            int next = 0;
            // Each dialog takes the next step in order. Extra dialogs beyond the scripted steps
            // overrun the array and throw.
            List<string> messages = Dialogs.Answer(action, form => { steps[next++](form); return false; });
            // This fails when fewer dialogs came up than steps were given, so no scripted answer
            // can go unused.
            Assert.Equal(steps.Length, next);
            return messages;
        }

        private static Action<Form> Press(string button)
        {
            return f => Click(f, button);
        }

        private static Action<Form> AddUser(string name, string pwd, string confirm)
        {
            // The dialog's fields are filled and saved once. When it refuses, the message box and
            // a reopened or still-open dialog each take a further step.
            return f =>
            {
                SetText(f, "txtName", name);
                SetText(f, "txtPwd", pwd);
                SetText(f, "txtConfirm", confirm);
                Click(f, "btnSave");
            };
        }

        [Fact]
        public void UserListShowsTheUsersOfTheDatabase()
        {
            UserSettingDBAccess.Instance.AddUserSystemSetting(Global.UserType.Customer, "operator", "pass1");
            Open();

            // The Setting step opens on the user list page. Only admin ships in the database, so
            // the grid lists admin and the added operator in that order.
            Assert.IsType<UserSettingFormC>(Page());
            Assert.Equal(new[] { "admin", "operator" }, GridNames(SelectUser("admin")));
        }

        [Fact]
        public void AddedUserIsListedAndStored()
        {
            Open();
            Answer(() => Click(Page(), "btnAdd"), AddUser("tester", "abcd", "abcd"));

            // After the modal add dialog closes, the host must be usable again.
            Assert.True(host.Enabled);
            Assert.Contains("tester", GridNames(SelectUser("tester")));
            DataRow user = User("tester");
            // Passwords are stored as the MD5 hash from UserSettingDBAccess. A user added through
            // the dialog gets the Customer type.
            Assert.Equal(Md5("abcd"), user["LoginUserPW"].ToString());
            Assert.Equal(((int)Global.UserType.Customer).ToString(), user["LoginVellabexType"].ToString());
        }

        [Fact]
        public void AddRefusesEmptyOrExistingNameAndShortOrUnconfirmedPassword()
        {
            Open();
            // Each refusal shows a message box answered with btnOK while the add dialog stays open
            // for the next attempt, and btnBack finally closes it. Only message boxes are
            // collected, so four texts come back: empty name, existing admin, "abc" with only
            // three characters, and a confirm that differs from the password.
            List<string> messages = Answer(() => Click(Page(), "btnAdd"),
                AddUser("", "abcd", "abcd"), Press("btnOK"),
                AddUser("admin", "abcd", "abcd"), Press("btnOK"),
                AddUser("tester", "abc", "abc"), Press("btnOK"),
                AddUser("tester", "abcd", "abce"), Press("btnOK"),
                Press("btnBack"));
            Assert.Equal(new[] { Text("UserSetting_UserNameNotEmpty"), Text("UserSetting_UserNameExist"),
                Text("UserSetting_PasswordRole"), Text("UserSetting_PasswordNotMatch") }, messages);
            Assert.True(host.Enabled);
            Assert.Null(User("tester"));
        }

        [Fact]
        public void EditSetsTheSelectedUsersNewPassword()
        {
            UserSettingDBAccess.Instance.AddUserSystemSetting(Global.UserType.Customer, "tester", "abcd");
            Open();
            SelectUser("tester");
            string shownName = null;
            Answer(() => Click(Page(), "btnEdit"), f =>
            {
                // The edit dialog must come prefilled with the selected user's name.
                shownName = Find(f, "txtName").Text;
                SetText(f, "txtPwd", "wxyz");
                SetText(f, "txtConfirm", "wxyz");
                Click(f, "btnSave");
            });

            Assert.Equal("tester", shownName);
            Assert.Equal(Md5("wxyz"), User("tester")["LoginUserPW"].ToString());
            // Only the selected user changes, and admin keeps the hash of "admin".
            Assert.Equal(Md5("admin"), User("admin")["LoginUserPW"].ToString());
        }

        [Fact]
        public void DeleteRemovesTheSelectedUserOnlyWhenConfirmed()
        {
            UserSettingDBAccess.Instance.AddUserSystemSetting(Global.UserType.Customer, "tester", "abcd");
            UserSettingDBAccess.Instance.AddUserSystemSetting(Global.UserType.Customer, "other", "abcd");
            Open();

            SelectUser("tester");
            // Delete asks for confirmation. Answering btnNo leaves the user in the database.
            Assert.Equal(new[] { Text("UserSetting_DeleteThisUser") }, Answer(() => Click(Page(), "btnDel"), Press("btnNo")));
            Assert.NotNull(User("tester"));

            SelectUser("tester");
            // After btnYes the row leaves the database and the grid, and admin and other remain in
            // that order.
            Answer(() => Click(Page(), "btnDel"), Press("btnYes"));
            Assert.Null(User("tester"));
            Assert.Equal(new[] { "admin", "other" }, GridNames(SelectUser("admin")));
        }

        [Fact]
        public void OwnPasswordIsChangedAfterTheOldOneIsChecked()
        {
            Open();
            // The old-password check is against the logged-in user, which the test expects to be
            // admin.
            Assert.Equal("admin", Global.Environment.Instance.loginUserName);
            Click(view, "Cmd_UserPwd");
            Control page = Page();
            Assert.IsType<UserPwdSettingForm>(page);
            SetText(page, "txbOldPassword", "admin");
            SetText(page, "txbNewPassword", "secret");
            SetText(page, "txbComfirmPassword", "secret");
            Assert.Equal(new[] { Text("UserSetting_SaveSuccessful") }, Answer(() => Click(page, "btnSave"), Press("btnOK")));

            Assert.Equal(Md5("secret"), User("admin")["LoginUserPW"].ToString());
            // After a successful save the page empties its fields.
            Assert.Equal("", Find(page, "txbOldPassword").Text);
        }

        [Fact]
        public void OwnPasswordRefusesWrongOldAndShortSameOrUnconfirmedNew()
        {
            Open();
            Click(view, "Cmd_UserPwd");
            Control page = Page();
            string[][] inputs =
            {
                new[] { "wrong", "secret", "secret" },
                new[] { "admin", "abc", "abc" },
                new[] { "admin", "admin", "admin" },
                new[] { "admin", "secret", "secreT" },
            };
            // All four attempts run in one action on the same page, and each click shows one
            // message box. The cases are a wrong old password, the three-character "abc", a new
            // password equal to the old, and a confirm that differs only in case.
            List<string> messages = Answer(() =>
            {
                foreach (string[] input in inputs)
                {
                    SetText(page, "txbOldPassword", input[0]);
                    SetText(page, "txbNewPassword", input[1]);
                    SetText(page, "txbComfirmPassword", input[2]);
                    Click(page, "btnSave");
                }
            }, Press("btnOK"), Press("btnOK"), Press("btnOK"), Press("btnOK"));
            Assert.Equal(new[] { Text("UserSetting_OldPasswordNotCorrect"), Text("UserSetting_PasswordRole"),
                Text("UserSetting_NewPasswordNotSameOld"), Text("UserSetting_NewPasswordNotMatch") }, messages);
            // No refused attempt may change admin's stored hash.
            Assert.Equal(Md5("admin"), User("admin")["LoginUserPW"].ToString());

            // Going to another page and back empties the fields.
            Click(view, "Cmd_UserList");
            // The check reads the page object held from before, so that same instance must have
            // had its fields emptied.
            Click(view, "Cmd_UserPwd");
            Assert.Equal("", Find(page, "txbNewPassword").Text);
        }

        private string BackupPassword()
        {
            // This reads the first row of tabBackupPassword straight from this test's copy,
            // bypassing the page.
            return new DatabaseAdapter.DatabaseAdapter().getTable(backupDb, "SELECT BackupPassword FROM tabBackupPassword;").Rows[0][0].ToString();
        }

        [Fact]
        public void BackupPasswordIsStoredAsASaltedHash()
        {
            Open();
            Click(view, "Cmd_BackupPwd");
            Control page = Page();
            List<string> stored = new List<string>();
            // The same password is saved twice so the two stored values can be compared.
            foreach (int time in new[] { 1, 2 })
            {
                SetText(page, "txbPassword", "backup1");
                SetText(page, "txbComfirmPassword", "backup1");
                Assert.Equal(new[] { Text("UserSetting_SaveSuccessful") }, Answer(() => Click(page, "btnSave"), Press("btnOK")));
                stored.Add(BackupPassword());
            }
            // Each save takes a new salt; the hash is PBKDF2-SHA256 of the password with it.
            Assert.NotEqual(stored[0], stored[1]);
            // The stored value has the form "salt:hash", with both parts in base64.
            string[] saltAndHash = stored[1].Split(':');
            // The hash is recomputed with the salt from the stored value, 10000 iterations and a
            // 32-byte output, and must equal the stored hash part.
            using (var pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes("backup1", Convert.FromBase64String(saltAndHash[0]), 10000, System.Security.Cryptography.HashAlgorithmName.SHA256))
            {
                Assert.Equal(saltAndHash[1], Convert.ToBase64String(pbkdf2.GetBytes(32)));
            }
        }

        [Fact]
        public void BackupPasswordRefusesEmptyShortOrUnconfirmed()
        {
            Open();
            Click(view, "Cmd_BackupPwd");
            Control page = Page();
            string before = BackupPassword();
            List<string> messages = Answer(() =>
            {
                // The three inputs are empty, three characters, and mismatched. Each gets one
                // message, and the stored value read before must stay as it was.
                foreach (string[] input in new[] { new[] { "", "" }, new[] { "abc", "abc" }, new[] { "abcd", "abce" } })
                {
                    SetText(page, "txbPassword", input[0]);
                    SetText(page, "txbComfirmPassword", input[1]);
                    Click(page, "btnSave");
                }
            }, Press("btnOK"), Press("btnOK"), Press("btnOK"));
            Assert.Equal(new[] { Text("UserSetting_BackupPasswordNotEmpty"), Text("UserSetting_PasswordRole"),
                Text("UserSetting_BackupPasswordNotMatch") }, messages);
            Assert.Equal(before, BackupPassword());
        }
    }
}
