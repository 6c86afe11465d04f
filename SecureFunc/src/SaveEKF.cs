/*
 * Collects an expiry date and optional administrator and operator passwords, then writes an EKF
 * key distribution file. The save button first runs checkPWD and then asks for a target path. It
 * dumps the three tables held by SecurityDataController.Instance to a temporary text file at
 * Txtpath, passes that file with the passwords and date to Global.EKFFileConverter.SaveEKFFile,
 * and deletes the temporary file afterwards. The password check box enables and clears the four
 * password boxes, and the eye button toggles whether they mask their text. CenterParent places the
 * form over a given control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DatabaseAdapter;
using System.IO;

namespace SecureFunc
{
    /// <summary>
    /// 保存EKF密钥分发文件
    /// </summary>
    public class SaveEKF : Form
    {
        #region 设置

        /// <summary>
        /// 有效日期格式长度
        /// </summary>
        public const int DateLen = 10;

        /// <summary>
        /// 激活码长度
        /// </summary>
        public const int MsnLen = 16;

        /// <summary>
        /// UUID长度
        /// </summary>
        public const int UUIDLen = 32;

        /// <summary>
        /// 激活码数量
        /// </summary>
        public const int MSNCount = 1;

        #endregion

        #region 控件

        private Controls.VELLABEXLabel labAdminPassword;
        private Controls.VELLABEXLabel labConfirmAdminPassword;
        private Controls.VELLABEXLabel labOperatorPassword;
        private Controls.VELLABEXLabel labConfirmOperatorPassword;
        private Controls.VELLABEXTextBox tbxAdminPassword;
        private Controls.VELLABEXTextBox tbxConfirmAdminPassword;
        private Controls.VELLABEXTextBox tbxOperatorPassword;
        private Controls.VELLABEXTextBox tbxConfirmOperatorPassword;
        private Button btnSave;
        private Button btnCancel;
        private Controls.ImageButton BtnEyes;
        private DateTimePicker dtExpiredDate;
        private CheckBox cbxNeedPassword;

        #endregion

        #region 变量

        /// <summary>
        /// Starts false, matching the closed-eye image the designer assigns to BtnEyes; each eye
        /// click flips it.
        /// </summary>
        private bool m_pwdVisible = false;
        /// <summary>
        /// Upper bound applied to all four password boxes. With the 16-character minimum in
        /// checkPWD, an accepted password is 16 to 32 characters long.
        /// </summary>
        int maxPWordLen = 32;
        /// <summary>
        /// Temporary text file the tables are written to before packing. The path is built once,
        /// when the form is constructed, and the file is deleted after each save attempt.
        /// </summary>
        string Txtpath = Global.Environment.Instance.tempdataFolderPath
                + Global.Environment.Instance.productName + ".txt";

        /// <summary>
        /// 父窗口
        /// </summary>
        private Control centerParent = null;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public SaveEKF()
        {
            InitializeComponent();

            InitUI();
        }

        #region 界面显示

        /// <summary>
        /// 界面变量的初始化
        /// </summary>
        private void InitUI()
        {
            // Limits typing only; the minimum length is enforced separately when saving.
            tbxAdminPassword.MaxLength = maxPWordLen;
            tbxConfirmAdminPassword.MaxLength = maxPWordLen;
            tbxOperatorPassword.MaxLength = maxPWordLen;
            tbxConfirmOperatorPassword.MaxLength = maxPWordLen;

            // The boxes start disabled, and only the check box handler turns them on.
            tbxAdminPassword.Enabled = false;
            tbxConfirmAdminPassword.Enabled = false;
            tbxOperatorPassword.Enabled = false;
            tbxConfirmOperatorPassword.Enabled = false;

            // Must come after the disabling above. If the box was unchecked, this raises
            // CheckedChanged, whose handler enables the four boxes again, so the form opens with
            // passwords required and editable.
            cbxNeedPassword.Checked = true;

        }

        #endregion

        #region 事件

        /// <summary>
        /// 保存EKF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Filled by checkPWD with the resource message for the first rule that failed.
            string strMsg = "";
            if (!checkPWD(ref strMsg))
            {
                MessageBox.Show(strMsg, Properties.Resources.P_Fail);
                return;
            }
            SaveFileDialog dlgSave = new SaveFileDialog();
            // Read before the dialog opens, so the date on screen when Save is pressed is the one
            // that goes into the file.
            DateTime dt = dtExpiredDate.Value;
            dlgSave.Title = Properties.Resources.P_SaveTo;
            dlgSave.CheckFileExists = false;
            dlgSave.OverwritePrompt = true;
            dlgSave.Filter = String.Format("{0}(*.ekf)|*.ekf", Properties.Resources.P_EKFDataFile);
            // The proposed name is the product name plus twelve digits from the current time, two
            // each for year, month, day, hour, minute and second.
            dlgSave.FileName = string.Format("{0}_{1}.ekf", Global.Environment.Instance.productName, DateTime.Now.ToString("yyMMddHHmmss"));
            // Cancelling the dialog writes nothing, keeps the form open and leaves DialogResult
            // unchanged.
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                Global.Security need;
                // An unchecked box sends Security_false with empty password strings, because
                // unchecking clears the boxes.
                if (cbxNeedPassword.Checked)
                    need = Global.Security.Security_true;
                else
                    need = Global.Security.Security_false;
                // The tables go to writeTxtFile in this order: all key settings, group settings,
                // then the group-to-key mapping.
                List<DataTable> dtlist = new List<DataTable>();
                dtlist.Add(SecurityDataController.Instance.m_tabDataAllKeySetting);
                dtlist.Add(SecurityDataController.Instance.m_tabDataGroupSetting);
                dtlist.Add(SecurityDataController.Instance.m_tabDataGroupAndKey);
                // A failed text write shows the failure, and no EKF file is packed from Txtpath.
                if (!Global.CsvFileConverter.writeTxtFile(Txtpath, dtlist))
                {
                    MessageBox.Show(Properties.Resources.P_CreateEKFFail, Properties.Resources.P_Fail);
                }
                else if (!Global.EKFFileConverter.SaveEKFFile(need, dt, tbxAdminPassword.Text, tbxOperatorPassword.Text, Txtpath, dlgSave.FileName))
                {
                    MessageBox.Show(Properties.Resources.P_CreateEKFFail, Properties.Resources.P_Fail);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.P_CreateEKFSuccess, Properties.Resources.P_Success);
                }
                // Runs after the success and after both failures, so the plain-text table dump
                // does not stay in the temp folder.
                if (File.Exists(Txtpath))
                {
                    File.Delete(Txtpath);
                }

                // Set after any of the three outcomes once a file name was chosen; on a modal form
                // this closes the dialog.
                DialogResult = DialogResult.OK;
            }
            // Reached whether or not a file was chosen.
            dlgSave.Dispose();
        }

        /// <summary>
        /// Returns true with strMsg untouched when no password is required. Otherwise the checks
        /// run in a fixed order and stop at the first failure: both passwords present, both
        /// confirmations present, each password at least 16 characters after trimming, each
        /// matching its confirmation exactly, and the two passwords differing.
        /// </summary>
        private bool checkPWD(ref string strMsg)
        {
            if (cbxNeedPassword.Checked)
            {
                if (string.IsNullOrEmpty(tbxAdminPassword.Text) || string.IsNullOrEmpty(tbxOperatorPassword.Text))
                {
                    strMsg = Properties.Resources.P_PleaseInputPassword;
                    return false;
                }
                if (string.IsNullOrEmpty(tbxConfirmAdminPassword.Text) || string.IsNullOrEmpty(tbxConfirmOperatorPassword.Text))
                {
                    strMsg = Properties.Resources.P_PleaseInputPasswordAgain;
                    return false;
                }
                // Length is measured on the trimmed text, but the text is stored untrimmed. A
                // 16-character entry ending in a space counts as 15 and is rejected.
                if (tbxAdminPassword.Text.Trim().Length < 16 || tbxOperatorPassword.Text.Trim().Length < 16)
                {
                    strMsg = Properties.Resources.P_PasswordOnly;
                    return false;
                }
                // Mismatch failures also move focus to the box to correct; the earlier empty and
                // length failures do not.
                if (tbxAdminPassword.Text != tbxConfirmAdminPassword.Text)
                {
                    strMsg = Properties.Resources.P_AdminPwdNotMatch;
                    tbxAdminPassword.Focus();
                    return false;
                }
                else if (tbxOperatorPassword.Text != tbxConfirmOperatorPassword.Text)
                {
                    strMsg = Properties.Resources.P_OperatorPwdNotMatch;
                    tbxOperatorPassword.Focus();
                    return false;
                }
                else if (tbxAdminPassword.Text == tbxOperatorPassword.Text)
                {
                    // Equal administrator and operator passwords are refused even when each
                    // matches its confirmation.
                    strMsg = Properties.Resources.P_AdminPwdSameOperatorPwd;
                    tbxOperatorPassword.Focus();
                    return false;
                }
                else
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Keeps the four boxes' Enabled state in step with the check box.
        /// </summary>
        void cbxNeedPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxNeedPassword.Checked)
            {
                tbxAdminPassword.Enabled = true;
                tbxConfirmAdminPassword.Enabled = true;
                tbxOperatorPassword.Enabled = true;
                tbxConfirmOperatorPassword.Enabled = true;
            }
            else
            {
                tbxAdminPassword.Enabled = false;
                tbxConfirmAdminPassword.Enabled = false;
                tbxOperatorPassword.Enabled = false;
                tbxConfirmOperatorPassword.Enabled = false;

                // Clearing on uncheck means re-checking starts with empty boxes, and a save with
                // the box unchecked passes empty passwords.
                tbxAdminPassword.Clear();
                tbxConfirmAdminPassword.Clear();
                tbxOperatorPassword.Clear();
                tbxConfirmOperatorPassword.Clear();
            }
        }
        #endregion

        #region 窗口

        /// <summary>
        /// 绑定控件使窗口相对于该控件居中
        /// </summary>
        public Control CenterParent
        {
            set
            {
                centerParent = value;
                if (StartPosition != FormStartPosition.Manual)
                {
                    // Manual positioning is needed for the Location set below to be used when the
                    // form is shown.
                    StartPosition = FormStartPosition.Manual;
                }
                // A null value only switches to manual positioning and leaves Location as it is.
                if (centerParent != null)
                {
                    // Walks up the Parent chain, adding each ancestor's Location to the control's
                    // own. For example, a control at (10,20) of size 80x40 inside a form at
                    // (100,200) gives (110,220) and a centre of (150,240), so a 300x200 dialog is
                    // placed at (0,140).
                    Control tmpParent = centerParent;
                    Point parentLocation = tmpParent.Location;
                    while (tmpParent.Parent != null)
                    {
                        tmpParent = tmpParent.Parent;
                        parentLocation = new Point(parentLocation.X + tmpParent.Location.X, parentLocation.Y + tmpParent.Location.Y);
                    }
                    Point centerParentLoc = new Point(parentLocation.X + centerParent.Size.Width / 2, parentLocation.Y + centerParent.Size.Height / 2);
                    // Uses this form's current Size, so the size must be final before CenterParent
                    // is assigned.
                    this.Location = new Point(centerParentLoc.X - Size.Width / 2, centerParentLoc.Y - Size.Height / 2);
                }
            }
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modal form without saving.
            DialogResult = DialogResult.Cancel;
        }
        private void BtnEyes_Click(object sender, EventArgs e)
        {
            // Each click flips the state and reapplies it to all four boxes and the button image.
            m_pwdVisible = !m_pwdVisible;
            updatePwdVisible();
        }
        private void updatePwdVisible()
        {
            if (m_pwdVisible)
            {
                BtnEyes.BackgroundImage = Properties.Resources.openeye_small_2;
                // A null PasswordChar shows the typed text in clear.
                tbxAdminPassword.PasswordChar = '\0';
                tbxConfirmAdminPassword.PasswordChar = '\0';
                tbxOperatorPassword.PasswordChar = '\0';
                tbxConfirmOperatorPassword.PasswordChar = '\0';
            }
            else
            {
                BtnEyes.BackgroundImage = Properties.Resources.closeeye_small_2;
                tbxAdminPassword.PasswordChar = '*';
                tbxConfirmAdminPassword.PasswordChar = '*';
                tbxOperatorPassword.PasswordChar = '*';
                tbxConfirmOperatorPassword.PasswordChar = '*';
            }
        }
        #region 界面初始化
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal; the base form then
            // releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveEKF));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.BtnEyes = new Controls.ImageButton();
            this.tbxConfirmOperatorPassword = new Controls.VELLABEXTextBox();
            this.tbxOperatorPassword = new Controls.VELLABEXTextBox();
            this.tbxConfirmAdminPassword = new Controls.VELLABEXTextBox();
            this.tbxAdminPassword = new Controls.VELLABEXTextBox();
            this.labConfirmOperatorPassword = new Controls.VELLABEXLabel();
            this.labOperatorPassword = new Controls.VELLABEXLabel();
            this.labConfirmAdminPassword = new Controls.VELLABEXLabel();
            this.labAdminPassword = new Controls.VELLABEXLabel();
            this.dtExpiredDate = new System.Windows.Forms.DateTimePicker();
            this.cbxNeedPassword = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BtnEyes
            // 
            resources.ApplyResources(this.BtnEyes, "BtnEyes");
            this.BtnEyes.ActivedForeColor = System.Drawing.Color.White;
            this.BtnEyes.BackColor = System.Drawing.Color.Transparent;
            this.BtnEyes.BackgroundImage = global::SecureFunc.Properties.Resources.closeeye_small_2;
            this.BtnEyes.LanguageKey = null;
            this.BtnEyes.Name = "BtnEyes";
            this.BtnEyes.SetLocation = false;
            this.BtnEyes.Click += new System.EventHandler(this.BtnEyes_Click);
            // 
            // tbxConfirmOperatorPassword
            // 
            resources.ApplyResources(this.tbxConfirmOperatorPassword, "tbxConfirmOperatorPassword");
            this.tbxConfirmOperatorPassword.HelpKey = null;
            this.tbxConfirmOperatorPassword.Name = "tbxConfirmOperatorPassword";
            this.tbxConfirmOperatorPassword.SetLocation = false;
            // 
            // tbxOperatorPassword
            // 
            resources.ApplyResources(this.tbxOperatorPassword, "tbxOperatorPassword");
            this.tbxOperatorPassword.HelpKey = null;
            this.tbxOperatorPassword.Name = "tbxOperatorPassword";
            this.tbxOperatorPassword.SetLocation = false;
            // 
            // tbxConfirmAdminPassword
            // 
            resources.ApplyResources(this.tbxConfirmAdminPassword, "tbxConfirmAdminPassword");
            this.tbxConfirmAdminPassword.HelpKey = null;
            this.tbxConfirmAdminPassword.Name = "tbxConfirmAdminPassword";
            this.tbxConfirmAdminPassword.SetLocation = false;
            // 
            // tbxAdminPassword
            // 
            resources.ApplyResources(this.tbxAdminPassword, "tbxAdminPassword");
            this.tbxAdminPassword.HelpKey = null;
            this.tbxAdminPassword.Name = "tbxAdminPassword";
            this.tbxAdminPassword.SetLocation = false;
            // 
            // labConfirmOperatorPassword
            // 
            resources.ApplyResources(this.labConfirmOperatorPassword, "labConfirmOperatorPassword");
            this.labConfirmOperatorPassword.HelpKey = null;
            this.labConfirmOperatorPassword.LanguageKey = null;
            this.labConfirmOperatorPassword.Name = "labConfirmOperatorPassword";
            this.labConfirmOperatorPassword.SetLocation = true;
            // 
            // labOperatorPassword
            // 
            resources.ApplyResources(this.labOperatorPassword, "labOperatorPassword");
            this.labOperatorPassword.HelpKey = null;
            this.labOperatorPassword.LanguageKey = null;
            this.labOperatorPassword.Name = "labOperatorPassword";
            this.labOperatorPassword.SetLocation = true;
            // 
            // labConfirmAdminPassword
            // 
            resources.ApplyResources(this.labConfirmAdminPassword, "labConfirmAdminPassword");
            this.labConfirmAdminPassword.HelpKey = null;
            this.labConfirmAdminPassword.LanguageKey = null;
            this.labConfirmAdminPassword.Name = "labConfirmAdminPassword";
            this.labConfirmAdminPassword.SetLocation = true;
            // 
            // labAdminPassword
            // 
            resources.ApplyResources(this.labAdminPassword, "labAdminPassword");
            this.labAdminPassword.HelpKey = null;
            this.labAdminPassword.LanguageKey = null;
            this.labAdminPassword.Name = "labAdminPassword";
            this.labAdminPassword.SetLocation = true;
            // 
            // dtExpiredDate
            // 
            resources.ApplyResources(this.dtExpiredDate, "dtExpiredDate");
            this.dtExpiredDate.Name = "dtExpiredDate";
            this.dtExpiredDate.Value = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            // 
            // cbxNeedPassword
            // 
            resources.ApplyResources(this.cbxNeedPassword, "cbxNeedPassword");
            this.cbxNeedPassword.Name = "cbxNeedPassword";
            this.cbxNeedPassword.UseVisualStyleBackColor = true;
            this.cbxNeedPassword.CheckedChanged += new System.EventHandler(this.cbxNeedPassword_CheckedChanged);
            // 
            // SaveEKF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.cbxNeedPassword);
            this.Controls.Add(this.dtExpiredDate);
            this.Controls.Add(this.BtnEyes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbxConfirmOperatorPassword);
            this.Controls.Add(this.tbxOperatorPassword);
            this.Controls.Add(this.tbxConfirmAdminPassword);
            this.Controls.Add(this.tbxAdminPassword);
            this.Controls.Add(this.labConfirmOperatorPassword);
            this.Controls.Add(this.labOperatorPassword);
            this.Controls.Add(this.labConfirmAdminPassword);
            this.Controls.Add(this.labAdminPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveEKF";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
