/*
 * Collects one encryption key entry (alias, algorithm, key type, CKRID, key ID and a hex key
 * value) and hands it to an EncryptionKeyList as a new row or as an edit of the row at a given
 * index. The parameterless constructor sets the default selections and the number bases from
 * SecurityDataController, and the second constructor chains to it before filling the fields for
 * add, edit or read-only view. The algorithm's selected index fixes the required hex length (0
 * gives 64, 1 gives 16, 2 gives 10), and the same mapping is repeated in the counter, max length,
 * validation, paste check and generator. OK validates first, then writes, and closes with
 * DialogResult.OK only when both steps succeed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using Controls;

namespace SecureFunc
{
    public partial class frmAddEncryptionKey : Form
    {
        #region 共有变量
        public EncryptionKeyList _encryptionKeyList = null;
        #endregion       

        #region 私有变量
        bool m_isedit;
        private Control centerParent = null;
        /// <summary>
        /// Last algorithm index seen by cboAlgorithm_SelectedIndexChanged; starting at -1 makes the
        /// first selection count as a change.
        /// </summary>
        private int cboAlgorithm_value = -1;

        private int currentRowIndex;
        #endregion

        #region 构造函数
        public frmAddEncryptionKey()
        {
            InitializeComponent();
            
            //初始化控件数据项数据
            cboAlgorithm.SelectedIndex = cboAlgorithm.FindString("AES-256");//默认算法显示AES-256
            cboKeyType.SelectedIndex = cboKeyType.FindString("TEK");//默认密钥类型显示TEK

            //获取CKRID进制
            labCKRID.Text = string.Format(SecureFunc.Properties.Resources.frmAddEncryptionKey_CKRID, (SecurityDataController.Instance.ckrIDFormat == 10) ? "DEC" : "HEX");
            // The label reads DEC only for format 10, so any other format is labelled HEX, while
            // hexadecimal display is switched on only for 16.
            newPPSCKRID.Hexadecimal = SecurityDataController.Instance.ckrIDFormat == 16;

            //获取KeyID进制
            labKeyID.Text = string.Format(SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyID, (SecurityDataController.Instance.keyIDFormat == 10) ? "DEC" : "HEX");
            newVELLABEXKeyID.Hexadecimal = SecurityDataController.Instance.keyIDFormat == 16;
            GetCurrentNum();
        }

        public frmAddEncryptionKey(object encryptionKeyList,bool isedit,int rowIndex = 0, DataRow drKeysetting = null, bool ReadOnly = false)
            : this()
        {
            // The argument is accepted by its runtime type name; anything else leaves
            // _encryptionKeyList null.
            if ((encryptionKeyList != null) && (encryptionKeyList.GetType().Name == "EncryptionKeyList"))
            {
                _encryptionKeyList = (EncryptionKeyList)encryptionKeyList;
            }

            m_isedit = isedit;
            currentRowIndex = rowIndex;
            if (isedit)
            {
                this.boxKeyAlias.Text = drKeysetting["KeyAlias"].ToString();
                // Order matters here: setting the algorithm text clears boxKeyValue through its
                // change handler, and setting the key type sets the CKRID range, so the key value
                // and CKRID are assigned afterwards.
                this.cboAlgorithm.Text = drKeysetting["Algorithm"].ToString();
                this.cboKeyType.Text = drKeysetting["KeyType"].ToString();
                // The stored text is parsed in the configured base, e.g. "F000" with base 16 gives
                // 61440, which must fit the range just set by the key type.
                this.newPPSCKRID.Value = Convert.ToInt32(drKeysetting["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat);
                this.newVELLABEXKeyID.Value = Convert.ToInt32(drKeysetting["KeyID"].ToString(),SecurityDataController.Instance.keyIDFormat);
                this.boxKeyValue.Text = drKeysetting["KeyValue"].ToString();

                this.cboAlgorithm.Enabled = false;
                this.cboKeyType.Enabled = false;
                this.newPPSCKRID.Enabled = false;

                this.Text = SecureFunc.Properties.Resources.frmAddEncryptionKey_EditEncryptionKey;

                if (ReadOnly)
                {
                    this.Text = SecureFunc.Properties.Resources.frmAddEncryptionKey_ViewEncryptionKey;
                    BtnCancle.Text = SecureFunc.Properties.Resources.P_Close;
                    this.boxKeyAlias.Enabled = false;
                    this.newVELLABEXKeyID.Enabled = false;
                    this.boxKeyValue.Enabled = false;
                    BtnOk.Enabled = false;
                    this.labKeyValueCurrentNum.Visible = false;
                }
            }
            else
            {
                if (_encryptionKeyList != null)
                {
                    this.boxKeyAlias.Text = _encryptionKeyList.GetCorrectKeyAlias();
                    this.newVELLABEXKeyID.Value = Convert.ToInt32(_encryptionKeyList.GetCorrectKeyID());
                    generateCKRID();
                }
                this.cboAlgorithm.Enabled = true;
                this.cboKeyType.Enabled = false;
                this.newPPSCKRID.Enabled = true;
                this.Text = SecureFunc.Properties.Resources.frmAddEncryptionKey_AddEncryptionKey;
            }
            // In edit mode the existing key value is masked and locked; the only way to change it
            // is Clear, which unmasks and unlocks the box.
            this.boxKeyValue.PasswordChar = isedit ? '*' : '\0';
            this.btn_Generate.Visible = !isedit;
            button_Clear.Visible = isedit && (!ReadOnly);
            boxKeyValue.Enabled = !isedit;
        } 
        #endregion

        #region 事件
        //密钥值输入时需计算当前位数
        private void boxKeyValue_TextChanged(object sender, EventArgs e)
        {
            GetCurrentNum();
        }
        //当前密钥值位数
        private void GetCurrentNum()
        {
            // Shows typed length against required length, e.g. 12 characters with algorithm index
            // 1 gives "12/16"; with no algorithm selected the label is left unchanged.
            string cureentNum = boxKeyValue.TextLength.ToString();
            if (cboAlgorithm.SelectedIndex == 0)
            {
                labKeyValueCurrentNum.Text = string.Format("{0}/64", cureentNum);
            }
            else if (cboAlgorithm.SelectedIndex == 1)
            {
                labKeyValueCurrentNum.Text = string.Format("{0}/16", cureentNum);
            }
            else if (cboAlgorithm.SelectedIndex == 2)
            {
                labKeyValueCurrentNum.Text = string.Format("{0}/10", cureentNum);
            }
        }

        //密钥添加的逻辑
        private void BtnOk_Click(object sender, EventArgs e)
        {
            string errstr = string.Empty;

            // Any failure shows the message and keeps the dialog open, so the user can correct the
            // input and retry.
            if (!CheckDataValid(_encryptionKeyList, out errstr))
            {
                VELLABEXMessageBox.PromptInfo(errstr);
            }
            else if (!createNewRowData(m_isedit,out errstr))
            {
                VELLABEXMessageBox.PromptInfo(errstr);
            }
            else
                DialogResult = DialogResult.OK;
        }

        //处理新增数据
        private bool createNewRowData(bool isedit, out string errorMsg)
        {
            string keyAlias = boxKeyAlias.Text;
            string algorithm = cboAlgorithm.SelectedItem.ToString();
            string keyType = cboKeyType.SelectedItem.ToString();

            // CKRID值用十进制表示，需要先转换
            string CKRID = Convert.ToInt32(newPPSCKRID.Value).ToString(); 

            // Both IDs go to the list as decimal text whatever the display base, e.g. a CKRID
            // shown as F000 is passed as "61440".
            string KeyID = Convert.ToInt32(newVELLABEXKeyID.Value).ToString();
            // The box already upper-cases typed input, and this keeps the stored value upper case
            // for text set in code as well.
            string KeyValue = boxKeyValue.Text.ToUpper();
            if (!isedit)
            {
                if(!_encryptionKeyList.addNewRow(keyAlias, algorithm, keyType, CKRID, KeyID, KeyValue, out errorMsg))
                {
                    return false;
                }
            }
            else
            {
                if(!_encryptionKeyList.editCurrentRow(keyAlias, algorithm, keyType, CKRID, KeyID, KeyValue, currentRowIndex, out errorMsg))
                {
                    return false;
                }
            }
            errorMsg = "";
            return true;
        }

        /// <summary>
        /// 校验输入数据的合法性
        /// </summary>
        /// <returns>数据是否合法</returns>
        private bool CheckDataValid(EncryptionKeyList encryptionKeyList,out string errorMsg)
        {
            // Any index other than 1 or 2, including none selected, requires 64 characters.
            int len = 64;
            if (cboAlgorithm.SelectedIndex == 1) len = 16;
            else if (cboAlgorithm.SelectedIndex == 2) len = 10;

            if (boxKeyAlias.Text == string.Empty)
            {
                errorMsg = SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyAliasEmpty;
                return false;
            }
            if (boxKeyValue.Text == string.Empty)
            {
                errorMsg = SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyValueEmpty;
                return false;
            }
            // Only the lower bound is checked here; the upper bound comes from MaxLength set when
            // the algorithm changes.
            if (boxKeyValue.Text.Length < len)
            {
                errorMsg = string.Format(SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyValueLessThan,len);
                return false;
            }
           
            errorMsg = null;
            return true;
        }

        //对话框居中
        //显示密钥设置界面时，设置其显示位置为参考界面的中间
        public Control CenterParent
        {
            set
            {
                // StartPosition is forced to Manual so that showing the form does not replace the
                // Location computed below.
                centerParent = value;
                if (StartPosition != FormStartPosition.Manual)
                {
                    StartPosition = FormStartPosition.Manual;
                }
                Control c = centerParent;
                if (c != null)
                {
                    Point p = c.Location;
                    // Adds each ancestor's Location to the control's own, e.g. a control at
                    // (10,20) inside a panel at (100,50) on a form at (300,200) ends at (410,270).
                    while (c.Parent != null)
                    {
                        c = c.Parent;
                        p = new Point(p.X + c.Location.X, p.Y + c.Location.Y);
                    }
                    Point center = new Point(p.X + centerParent.Size.Width / 2, p.Y + centerParent.Size.Height / 2);
                    // Offsets by half this form's size so its centre lands on the reference
                    // control's centre.
                    Location = new Point(center.X - Size.Width / 2, center.Y - Size.Height / 2);
                }
            }
        }

        //限定只输入十六进制字符和控制键
        private void boxKeyValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // Control keys pass through except a paste shortcut whose clipboard text holds a
            // non-hex character, e.g. "ab12" is let through while "ab-12" shows an error and is
            // marked handled.
            if (char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == 22)//22为CTRL+V快捷键的值
                {
                    string txt = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(txt))
                    {
                        for (int i = 0; i < txt.Length; i++)
                        {
                            if ("0123456789ABCDEF".IndexOf(char.ToUpper(txt[i])) < 0)
                            {
                                int len = 64;
                                if (cboAlgorithm.SelectedIndex == 1) len = 16;
                                else if (cboAlgorithm.SelectedIndex == 2) len = 10;

                                VELLABEXMessageBox.Error(string.Format(SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyFormat,len));
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                e.Handled = false;
            }
            else
            {
                // Printable keys are upper-cased first, so 'a' becomes 'A' and is accepted, while
                // 'g' becomes 'G' and is dropped.
                e.KeyChar = char.ToUpper(e.KeyChar);
                e.Handled = "0123456789ABCDEF".IndexOf(e.KeyChar) < 0;
            }
        }

        //处理取消事件
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        //当类型改变时，重新计算CKRID的取值范围
        private void cboKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region CKRID值为动态修改
            // Captured before the new limits are set, because changing Minimum or Maximum clamps
            // the current Value.
            decimal oldCKRID = newPPSCKRID.Value;
            if (cboKeyType.SelectedIndex == 0)                           
            {
                // Key type index 0 allows 0 to 4095; a previous value above that is replaced by a
                // CKRID suggested by the list.
                newPPSCKRID.Maximum = 4095;
                newPPSCKRID.Minimum = 0;
                if (oldCKRID > newPPSCKRID.Maximum) generateCKRID();
            }
            else if (cboKeyType.SelectedIndex == 1)
            {
                // Key type index 1 allows 61440 to 65535 (0xF000 to 0xFFFF); a previous value
                // below that is replaced by a suggested CKRID.
                newPPSCKRID.Maximum = 65535;
                newPPSCKRID.Minimum = 61440;
                if (oldCKRID < newPPSCKRID.Minimum) generateCKRID();
            }
            #endregion
        }

        //生成密钥值
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            int len = 64;
            if (cboAlgorithm.SelectedIndex == 1) len = 16;
            else if (cboAlgorithm.SelectedIndex == 2) len = 10;
            else len = 64;
            // Masking is cleared so the newly generated value is visible.
            boxKeyValue.PasswordChar = '\0';
            boxKeyValue.Text = EncryptionKeyList.GetRandomKeyValue(len);
        }

        //生成CKRID
        private void generateCKRID()
        {
            // Without a list nothing is suggested and the numeric control keeps its current value.
            string keyType = cboKeyType.SelectedItem.ToString();
            if (_encryptionKeyList != null)
            {
                newPPSCKRID.Value = Convert.ToInt32(_encryptionKeyList.GetCorrectCKRID(keyType));
            }
        }

        private void cboAlgorithm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The key value is cleared only when the index really changes, so repeated events for
            // the same algorithm keep the typed text.
            if (cboAlgorithm_value != cboAlgorithm.SelectedIndex)
            {
                boxKeyValue.Text = "";
                cboAlgorithm_value = cboAlgorithm.SelectedIndex;
            }
            if (cboAlgorithm.SelectedIndex == 0) boxKeyValue.MaxLength = 64;
            else if (cboAlgorithm.SelectedIndex == 1) boxKeyValue.MaxLength = 16;
            else if (cboAlgorithm.SelectedIndex == 2) boxKeyValue.MaxLength = 10;
            else boxKeyValue.MaxLength = 64;
            // Called directly because clearing an already empty box does not raise TextChanged, so
            // the counter's required length would otherwise stay stale.
            GetCurrentNum();
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Only a confirmed OK resets the box; on confirmation the form returns to the add-mode
            // layout, with an unmasked editable key value and Generate shown in place of Clear.
            if(VELLABEXMessageBox.Question(SecureFunc.Properties.Resources.frmAddEncryptionKey_KeyClean) == DialogResult.OK)
            {
                boxKeyValue.PasswordChar = '\0';
                boxKeyValue.Text = "";
                btn_Generate.Visible = true;
                button_Clear.Visible = false;
                boxKeyValue.Enabled = true;
                boxKeyValue.Focus();
            }
        }
        #endregion
    }
}
