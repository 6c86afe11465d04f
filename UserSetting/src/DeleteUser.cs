/*
 * Dialog that deletes one user after the operator types that user's password twice. The grid row
 * passed in supplies the displayed name, the stored password value and the user id.
 * CheckValueVality compares the result of UserSettingDBAccess.Instance.md5 on the typed text with
 * the stored value. On success the user is deleted, the form hides and OnDeleteComplete fires.
 * Cancel sets DialogResult.Cancel, hides the form and raises OnCancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConsoleDBAccess;
using Controls;

namespace UserSetting
{
	public class DeleteUser : Form
	{
		private string m_strPassword;

		private string m_strUserID;

		private IContainer components;

		private Label lbdelete;

		private Label lbpasswd;

		private TextBox tbPasswd;

		private TextBox tbConifrmpd;

		private Label label1;

		private Label lbConfirm;

		private Label lbName;

		private Button btn_delete;

		private Button btn_cancel;

		public event EventHandler OnDeleteComplete;

		public event EventHandler OnCancel;

		public DeleteUser()
		{
			this.InitializeComponent();
		}

		public DeleteUser(DataGridViewRow dgvr) : this()
		{
			// With a null row, the name keeps its placeholder text and both stored fields stay
			// null.
			if (dgvr != null)
			{
				this.lbName.Text = dgvr.Cells["UserName"].Value.ToString();
				this.m_strPassword = dgvr.Cells["LoginPassword"].Value.ToString();
				this.m_strUserID = dgvr.Cells["LoginUserId"].Value.ToString();
			}
			this.tbPasswd.Focus();
		}

		/// <summary>
		/// Checks that both boxes are filled, then that they are equal, then that they match the
		/// stored value. The first failure sets strMsg and returns false.
		/// </summary>
		private bool CheckValueVality(ref string strMsg)
		{
			if (string.IsNullOrEmpty(this.tbPasswd.Text) || string.IsNullOrEmpty(this.tbConifrmpd.Text))
			{
				strMsg = "Password or Confirm Password can't be null";
				return false;
			}
			if (this.tbPasswd.Text != this.tbConifrmpd.Text)
			{
				strMsg = "Password and Confirm Password is not same";
				return false;
			}
			if (UserSettingDBAccess.Instance.md5(this.tbPasswd.Text) != this.m_strPassword)
			{
				strMsg = "Password is wrong";
				return false;
			}
			return true;
		}

		private void btn_delete_Click(object sender, EventArgs e)
		{
			string strMsg = null;
			if (!this.CheckValueVality(ref strMsg))
			{
				VELLABEXMessageBox.PromptInfo(strMsg, "Error");
			}
			else
			{
				UserSettingDBAccess.Instance.DeleteUserSystemSetting(this.m_strUserID);
				// The form is hidden rather than closed, and listeners are then notified.
				base.Hide();
				if (this.OnDeleteComplete != null)
				{
					this.OnDeleteComplete(this, e);
				}
			}
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Hide();
			if (this.OnCancel != null)
			{
				this.OnCancel(this, e);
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
			this.lbdelete = new Label();
			this.lbpasswd = new Label();
			this.tbPasswd = new TextBox();
			this.tbConifrmpd = new TextBox();
			this.label1 = new Label();
			this.lbConfirm = new Label();
			this.lbName = new Label();
			this.btn_delete = new Button();
			this.btn_cancel = new Button();
			base.SuspendLayout();
			this.lbdelete.AutoSize = true;
			this.lbdelete.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lbdelete.Location = new Point(38, 32);
			this.lbdelete.Margin = new Padding(4, 0, 4, 0);
			this.lbdelete.Name = "lbdelete";
			this.lbdelete.Size = new Size(125, 22);
			this.lbdelete.TabIndex = 1;
			this.lbdelete.Text = "Deleteing User:";
			this.lbpasswd.AutoSize = true;
			this.lbpasswd.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lbpasswd.Location = new Point(38, 112);
			this.lbpasswd.Margin = new Padding(4, 0, 4, 0);
			this.lbpasswd.Name = "lbpasswd";
			this.lbpasswd.Size = new Size(88, 22);
			this.lbpasswd.TabIndex = 2;
			this.lbpasswd.Text = "Password:";
			this.tbPasswd.Font = new Font("Trebuchet MS", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.tbPasswd.Location = new Point(223, 110);
			this.tbPasswd.Margin = new Padding(4);
			this.tbPasswd.Name = "tbPasswd";
			this.tbPasswd.PasswordChar = '*';
			this.tbPasswd.Size = new Size(250, 26);
			this.tbPasswd.TabIndex = 1;
			this.tbPasswd.UseSystemPasswordChar = true;
			this.tbConifrmpd.Font = new Font("Trebuchet MS", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.tbConifrmpd.Location = new Point(223, 150);
			this.tbConifrmpd.Margin = new Padding(4);
			this.tbConifrmpd.Name = "tbConifrmpd";
			this.tbConifrmpd.PasswordChar = '*';
			this.tbConifrmpd.Size = new Size(250, 26);
			this.tbConifrmpd.TabIndex = 2;
			this.tbConifrmpd.UseSystemPasswordChar = true;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label1.Location = new Point(38, 72);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(183, 22);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please input password.";
			this.lbConfirm.AutoSize = true;
			this.lbConfirm.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lbConfirm.Location = new Point(38, 152);
			this.lbConfirm.Margin = new Padding(4, 0, 4, 0);
			this.lbConfirm.Name = "lbConfirm";
			this.lbConfirm.Size = new Size(154, 22);
			this.lbConfirm.TabIndex = 6;
			this.lbConfirm.Text = "Confirm password:";
			this.lbName.AutoSize = true;
			this.lbName.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lbName.Location = new Point(175, 32);
			this.lbName.Margin = new Padding(4, 0, 4, 0);
			this.lbName.Name = "lbName";
			this.lbName.Size = new Size(66, 22);
			this.lbName.TabIndex = 7;
			this.lbName.Text = "xxxxxxx";
			this.btn_delete.BackColor = Color.White;
			this.btn_delete.Cursor = Cursors.Hand;
			this.btn_delete.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.btn_delete.ForeColor = Color.Black;
			this.btn_delete.Location = new Point(113, 207);
			this.btn_delete.Margin = new Padding(4);
			this.btn_delete.Name = "btn_delete";
			this.btn_delete.Size = new Size(100, 40);
			this.btn_delete.TabIndex = 3;
			this.btn_delete.Text = "Delete";
			this.btn_delete.UseVisualStyleBackColor = false;
			this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
			this.btn_cancel.BackColor = Color.White;
			this.btn_cancel.Cursor = Cursors.Hand;
			this.btn_cancel.Font = new Font("Trebuchet MS", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.btn_cancel.ForeColor = Color.Black;
			this.btn_cancel.Location = new Point(323, 207);
			this.btn_cancel.Margin = new Padding(4);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(100, 40);
			this.btn_cancel.TabIndex = 4;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.UseVisualStyleBackColor = false;
			this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
			base.AcceptButton = this.btn_delete;
			base.AutoScaleDimensions = new SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(549, 274);
			base.Controls.Add(this.btn_cancel);
			base.Controls.Add(this.btn_delete);
			base.Controls.Add(this.lbName);
			base.Controls.Add(this.lbConfirm);
			base.Controls.Add(this.tbConifrmpd);
			base.Controls.Add(this.tbPasswd);
			base.Controls.Add(this.lbpasswd);
			base.Controls.Add(this.lbdelete);
			base.Controls.Add(this.label1);
			this.Font = new Font("Trebuchet MS", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new Padding(4);
			base.Name = "DeleteUser";
			this.Text = "Delete User";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
