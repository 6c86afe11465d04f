/*
 * A settings control for the backup password: it checks the two text boxes, hashes the password
 * with UserSettingDBAccess.saltedHash and writes it into the tabBackupPassword table of a database
 * file under the user data folder. The eye button toggles masking on both boxes together.
 * initControl and resizeControl both place the control in the given rectangle on the parent.
 */
using ConsoleDBAccess;
using Controls;
using DatabaseAdapter;
using Global;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserSetting
{
    public partial class BackupPwdSettingForm : BaseFunctionControl
    {
        /// <summary>
        /// Built once when the type is first used; "Settings" is appended directly, so
        /// userdataFolderPath must already end with a separator.
        /// </summary>
        public static string dbPath = Global.Environment.Instance.userdataFolderPath
            + @"Settings" + System.IO.Path.DirectorySeparatorChar + "BackupPassword.db";
        DatabaseAdapter.DatabaseAdapter m_adapter = new DatabaseAdapter.DatabaseAdapter();
        /// <summary>
        /// Starts false, which matches the closed-eye image the designer sets.
        /// </summary>
        bool m_pwdVisible;
        public BackupPwdSettingForm()
        {
            InitializeComponent();
        }

        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            // The control stays hidden while it is moved, resized and brought to the front, then
            // is shown again; the empty rectangle is the return value.
            Visible = false;
            Location = rect.Location;
            Height = rect.Height;
            Width = rect.Width;
            parent.Controls.Add(this);
            BringToFront();
            Visible = true;
            return Rectangle.Empty;
        }

        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            Visible = false;
            Location = rect.Location;
            Height = rect.Height;
            Width = rect.Width;
            parent.Controls.Add(this);
            BringToFront();
            Visible = true;
            return Rectangle.Empty;
        }

        private void BtnEyes_Click(object sender, EventArgs e)
        {
            m_pwdVisible = !m_pwdVisible;
            updatePwdVisible();
        }

        private void updatePwdVisible()
        {
            if(m_pwdVisible)
            {
                BtnEyes.BackgroundImage = global::UserSetting.Properties.Resources.openeye_small_2;
                // new char() is '\0', which turns masking off.
                this.txbPassword.PasswordChar = new char();
                this.txbComfirmPassword.PasswordChar = new char();
            }
            else
            {
                BtnEyes.BackgroundImage = global::UserSetting.Properties.Resources.closeeye_small_2;
                this.txbPassword.PasswordChar = '*';
                this.txbComfirmPassword.PasswordChar = '*';
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if(String.IsNullOrEmpty(txbPassword.Text))
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_BackupPasswordNotEmpty);
                this.txbPassword.Focus();
                return;
            }
            // Only the trimmed length is checked, so " ab " is rejected, but the untrimmed text is
            // what gets compared and hashed.
            if(txbPassword.Text.Trim().Length < 4)
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_PasswordRole);
                this.txbPassword.Focus();
                return;
            }
            if (txbPassword.Text != txbComfirmPassword.Text)
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_BackupPasswordNotMatch);
                this.txbComfirmPassword.Focus();
                return;
            }
            // The statement has no WHERE clause, so it overwrites BackupPassword in every row of
            // the table.
            string sql = String.Format("Update tabBackupPassword Set BackupPassword='{0}';",
                ConsoleDBAccess.UserSettingDBAccess.Instance.saltedHash(txbPassword.Text));
            m_adapter.exec(dbPath, sql);
            VELLABEXMessageBox.PromptSuccess(UserSetting.UserSetting_SaveSuccessful);
            // The boxes are cleared only after a successful save; the eye state is kept.
            txbPassword.Clear();
            txbComfirmPassword.Clear();
        }

    }
}
