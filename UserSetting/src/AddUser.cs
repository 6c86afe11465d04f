/*
 * Dialog that either creates a new customer login or changes an existing user's password,
 * depending on the isAdd flag given at construction. In edit mode the user record is loaded by id,
 * and its login name is shown but cannot be changed. Save first runs CheckDataValueVality. Only
 * when that passes does it write through UserSettingDBAccess, close the form and raise
 * OnSaveComplete. Back closes the form and raises OnCancel, and the eye button toggles masking on
 * both password boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Business.SystemData;
using ConsoleDBAccess;
using Controls;
using Global;
using UserSetting.Properties;

namespace UserSetting
{
	public class AddUser : Form
	{
		/// <summary>
		/// Starts false, which matches the closed-eye image set in InitializeComponent.
		/// </summary>
		private bool m_pwdVisible;

		private bool _isAdd;

		/// <summary>
		/// Loaded only in edit mode and null when adding, so only the edit branch of btnSave_Click
		/// reads it.
		/// </summary>
		private SystemSetting _user;

		private IContainer components;

		private Label label1;

		private TextBox txtName;

		private TextBox txtPwd;

		private Label label2;

		private TextBox txtConfirm;

		private Label label3;

		private Button btnSave;

		private Button btnBack;

		private ImageButton BtnEyes;

		public event EventHandler OnSaveComplete;

		public event EventHandler OnCancel;

		public AddUser(bool isAdd, string id = null)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because initUI writes to the controls that it
			// creates.
			initUI(isAdd, id);
		}

		private void initUI(bool isAdd, string id)
		{
			_isAdd = isAdd;
			this.txtName.Enabled = _isAdd;
			if (!_isAdd)
			{
				base.Text = UserSetting.UserSetting_EditUserPassword;
				this.label2.Text = UserSetting.UserSetting_NewPassword;
				this._user = UserSettingDBAccess.Instance.GetSingleUserSystemSettingById(id);
				this.txtName.Text = this._user.SysLoginUserName;
			}
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, which puts its message in strMsg. The
		/// name-taken lookup applies only when adding. The length rule uses the trimmed password,
		/// so "ab c" (4 characters) passes and "abc" fails.
		/// </summary>
		private bool CheckDataValueVality(ref string strMsg)
		{
			if (string.IsNullOrEmpty(this.txtName.Text))
			{
				strMsg = UserSetting.UserSetting_UserNameNotEmpty;
				return false;
			}
			if (this._isAdd && UserSettingDBAccess.Instance.IsExistUserName(this.txtName.Text))
			{
				strMsg = UserSetting.UserSetting_UserNameExist;
				this.txtName.Select();
				return false;
			}
			if (string.IsNullOrEmpty(this.txtPwd.Text))
			{
				if (this._isAdd)
				{
					strMsg = UserSetting.UserSetting_PasswordNotEmpty;
				}
				else
				{
					strMsg = UserSetting.UserSetting_NewPasswordNotEmpty;
				}
				this.txtPwd.Focus();
				return false;
			}
			if (this.txtPwd.Text.Trim().Length < 4)
			{
				strMsg = UserSetting.UserSetting_PasswordRole;
				this.txtPwd.Focus();
				return false;
			}
			if (this.txtPwd.Text != this.txtConfirm.Text)
			{
				strMsg = UserSetting.UserSetting_PasswordNotMatch;
				return false;
			}
			return true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			string strMsg = "";
			if (!this.CheckDataValueVality(ref strMsg))
			{
				VELLABEXMessageBox.PromptInfo(strMsg, UserSetting.Error);
			}
			else
			{
				if (this._isAdd)
				{
					// Confirm text equals the password here because validation passed. A false
					// result shows the name-taken message and leaves the form open.
					if (!UserSettingDBAccess.Instance.AddUserSystemSetting(UserType.Customer, this.txtName.Text, this.txtConfirm.Text))
					{
						VELLABEXMessageBox.PromptInfo(UserSetting.UserSetting_UserNameExist, UserSetting.Error);
						return;
					}
				}
				else
				{
					UserSettingDBAccess.Instance.UpdateUserSystemSetting(this._user.SysLoginUserId, this.txtPwd.Text);
				}
				// The form closes before OnSaveComplete is raised, so handlers run after the
				// dialog is gone.
				base.Close();
				if (this.OnSaveComplete != null)
				{
					this.OnSaveComplete(this, e);
				}
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			base.Close();
			if (this.OnCancel != null)
			{
				this.OnCancel(this, e);
			}
		}

		private void BtnEyes_Click(object sender, EventArgs e)
		{
			this.m_pwdVisible = !this.m_pwdVisible;
			this.updatePwdVisible();
		}

		private void updatePwdVisible()
		{
			if (this.m_pwdVisible)
			{
				this.BtnEyes.BackgroundImage = Resources.openeye_small_2;
				// The '\0' value turns masking off, so the typed text is shown.
				this.txtPwd.PasswordChar = '\0';
				this.txtConfirm.PasswordChar = '\0';
			}
			else
			{
				this.BtnEyes.BackgroundImage = Resources.closeeye_small_2;
				this.txtPwd.PasswordChar = '*';
				this.txtConfirm.PasswordChar = '*';
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AddUser));
			this.label1 = new Label();
			this.txtName = new TextBox();
			this.txtPwd = new TextBox();
			this.label2 = new Label();
			this.txtConfirm = new TextBox();
			this.label3 = new Label();
			this.btnSave = new Button();
			this.btnBack = new Button();
			this.BtnEyes = new ImageButton();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			componentResourceManager.ApplyResources(this.txtPwd, "txtPwd");
			this.txtPwd.Name = "txtPwd";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.txtConfirm, "txtConfirm");
			this.txtConfirm.Name = "txtConfirm";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.BackColor = Color.White;
			this.btnSave.Cursor = Cursors.Hand;
			this.btnSave.ForeColor = Color.Black;
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			componentResourceManager.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.BackColor = Color.White;
			this.btnBack.Cursor = Cursors.Hand;
			this.btnBack.ForeColor = Color.Black;
			this.btnBack.Name = "btnBack";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			componentResourceManager.ApplyResources(this.BtnEyes, "BtnEyes");
			this.BtnEyes.ActivedForeColor = Color.White;
			this.BtnEyes.BackColor = Color.Transparent;
			this.BtnEyes.BackgroundImage = Resources.closeeye_small_2;
			this.BtnEyes.LanguageKey = null;
			this.BtnEyes.Name = "BtnEyes";
			this.BtnEyes.SetLocation = false;
			this.BtnEyes.Click += new EventHandler(this.BtnEyes_Click);
			base.AcceptButton = this.btnSave;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.Controls.Add(this.BtnEyes);
			base.Controls.Add(this.btnBack);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.txtConfirm);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.txtPwd);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txtName);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "AddUser";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
