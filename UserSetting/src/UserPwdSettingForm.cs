/*
 * Lets the logged-in user change their own password. The Save handler first finds the user's row
 * among the Engineer-and-lower users that UserSettingDBAccess returns. It then checks the md5 of
 * the typed old password against the stored text and validates the new password in a fixed order,
 * stopping at the first failure with a message and focus on the field at fault. Only then does it
 * write the new password and clear all three fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ConsoleDBAccess;
using Controls;
using Global;

namespace UserSetting
{
    /// <summary>
    /// Changes the password of the user the program runs as (Environment's loginUserName).
    /// </summary>
    public partial class UserPwdSettingForm : BaseFunctionControl
    {
        public UserPwdSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the old, new and confirm boxes; Save calls it after a successful update.
        /// </summary>
        public void clearForm()
        {
            txbOldPassword.Clear();
            txbNewPassword.Clear();
            txbComfirmPassword.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stays null when the table is null (database unreadable) or no row matches the login
            // name; if several rows match, the last one is kept.
            DataRow user = null;
            DataTable dt = UserSettingDBAccess.Instance.GetUserSystemSetting(UserType.Engineer);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row["LoginUserName"].ToString() == Global.Environment.Instance.loginUserName)
                    {
                        user = row;
                    }
                }
            }
            // The null test runs first, so user["LoginUserPW"] is never read for a missing user;
            // both cases show the same old-password message.
            if (user == null || UserSettingDBAccess.Instance.md5(txbOldPassword.Text) != user["LoginUserPW"].ToString())
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_OldPasswordNotCorrect);
                this.txbOldPassword.Focus();
                return;
            }
            if (String.IsNullOrEmpty(txbNewPassword.Text))
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_NewPasswordNotEmpty);
                this.txbNewPassword.Focus();
                return;
            }
            // Only the trimmed length is measured: " ab " has length 4 but trims to "ab" (2) and
            // is rejected, while whitespace-only text gets past the empty check above and stops
            // here.
            if (txbNewPassword.Text.Trim().Length < 4)
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_PasswordRole);
                this.txbNewPassword.Focus();
                return;
            }
            // A plain, case-sensitive comparison of the typed texts.
            if (txbNewPassword.Text == txbOldPassword.Text)
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_NewPasswordNotSameOld);
                this.txbNewPassword.Focus();
                return;
            }
            if (txbNewPassword.Text != txbComfirmPassword.Text)
            {
                VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_NewPasswordNotMatch);
                this.txbComfirmPassword.Focus();
                return;
            }
            // The md5 of the new text is stored under the matched row's LoginUserId.
            UserSettingDBAccess.Instance.UpdateUserSystemSetting(user["LoginUserId"].ToString(), txbNewPassword.Text);
            VELLABEXMessageBox.PromptSuccess(UserSetting.UserSetting_SaveSuccessful);
            clearForm();
        }
    }
}
