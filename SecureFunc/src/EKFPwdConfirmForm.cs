/*
 * Modal dialog that collects a password and a user type. OK requires a non-empty password, copies
 * it into m_pword, sets isAdmin from the radio buttons and closes with DialogResult.OK; callers
 * then read getPwd() and isAdmin. The eye button toggles masking of the password, and CenterParent
 * places the dialog over a given control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SecureFunc
{
    public partial class EKFPwdConfirmForm : Form
    {
        public string m_pword = "";

        bool m_pwdVisible = false;

        /// <summary>
        /// The designer checks the admin radio, so after OK this is true unless the operator option
        /// was chosen.
        /// </summary>
        public bool isAdmin = false;

        private Control centerParent = null;
        /// <summary>
        /// Switches to manual start position and computes the location once, from the current
        /// sizes. The loop adds each ancestor's Location to the control's own. For example, a
        /// control at (10,20) in a panel at (5,5) on a form at (100,100) gives (115,125); with a
        /// 200x100 control the centre is (215,175), and a 300x150 dialog is placed at (65,100).
        /// </summary>
        public Control CenterParent
        {
            set
            {
                centerParent = value;
                if (StartPosition != FormStartPosition.Manual)
                    StartPosition = FormStartPosition.Manual;

                Control ctl = centerParent;
                if (ctl != null)
                {
                    Point p = ctl.Location;
                    while (ctl.Parent != null)
                    {
                        ctl = ctl.Parent;
                        p = new Point(p.X + ctl.Location.X, p.Y + ctl.Location.Y);
                    }
                    Point pCenter = new Point(p.X + centerParent.Size.Width / 2, p.Y + centerParent.Size.Height / 2);
                    this.Location = new Point(pCenter.X - this.Size.Width / 2, pCenter.Y - this.Size.Height / 2);
                }
            }
        }

        public EKFPwdConfirmForm()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            // On an empty password an error box appears, focus returns to the box, and the dialog
            // stays open.
            if (!checkPWD(ref strMsg))
            {
                MessageBox.Show(strMsg, Properties.Resources.P_Error);
                return;
            }
            else
            {
                m_pword = tbxPassword.Text;

                if (radioAdministritor.Checked)
                {
                    isAdmin = true;
                }
                else if (RadioOperator.Checked)
                {
                    isAdmin = false;
                }

                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
        }

        private bool checkPWD(ref string strMsg)
        {
            if (String.IsNullOrEmpty(tbxPassword.Text))
            {
                strMsg = Properties.Resources.EKFPwdConfirmForm_PleaseInputPwd;
                tbxPassword.Focus();
                return false;
            }
            return true;
        }

        public string getPwd()
        {
            return m_pword;
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            m_pwdVisible = !m_pwdVisible;
            updatePwdVisible();
        }

        private void updatePwdVisible()
        {
            if (m_pwdVisible)
            {
                imageButton1.BackgroundImage = Properties.Resources.openeye_small_2;
                // '\0' shows the text plainly; '*' masks each character.
                tbxPassword.PasswordChar = '\0';
            }
            else
            {
                imageButton1.BackgroundImage = Properties.Resources.closeeye_small_2;
                tbxPassword.PasswordChar = '*';
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult returns Cancel, which callers
            // treat as no input.
            this.Close();
        }
    }
}
