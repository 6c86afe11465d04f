/*
 * Dialog that gathers settings for generating a batch of keys and passes them to an
 * EncryptionKeyList. The constructor picks default combo entries and sets the ID labels and hex or
 * decimal display from SecurityDataController's format values. Changing the key type narrows the
 * allowed CKR ID range. OK sends every value as a string to autoGenerateKeys and closes with OK,
 * so it needs the list given to the second constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SecureFunc {
    public partial class frmAutoGenerateKeys : Form {
        private EncryptionKeyList _encryptionKeyList;
        private System.Windows.Forms.Control centerParent = null;
        public frmAutoGenerateKeys() {
            InitializeComponent();

            cbxAlgorithm.SelectedIndex = cbxAlgorithm.FindString("AES-256");
            // The SelectedIndexChanged handler is already wired by InitializeComponent, so this
            // line also applies the matching CKR ID range.
            cbxKeyType.SelectedIndex = cbxKeyType.FindString("TEK");
            // A format of 10 labels the field DEC and any other value labels it HEX, but hex
            // display is switched on only for exactly 16.
            labInitialCKRID.Text = string.Format(Properties.Resources.frmAutoGenerateKeys_CKRID, SecurityDataController.Instance.ckrIDFormat == 10 ? "DEC" : "HEX");
            updownIniialCkrID.Hexadecimal = SecurityDataController.Instance.ckrIDFormat == 16;
            labInitialKeyID.Text=string.Format(Properties.Resources.frmAutoGenerateKeys_KeyID, SecurityDataController.Instance.keyIDFormat == 10 ? "DEC" : "HEX");
            updownlabInitialKeyID.Hexadecimal = SecurityDataController.Instance.keyIDFormat == 16;
        }

        public frmAutoGenerateKeys(EncryptionKeyList encryptionKeyList)
            : this() {
            _encryptionKeyList = encryptionKeyList;
        }

        /// <summary>
        /// Write-only. It adds the Location of the control and each of its ancestors to find its
        /// position, then centers this dialog on it. Example: a 400x300 control at (100,50) inside
        /// a form at (200,100) gives (300,150) and a center of (500,300), so a 200x100 dialog is
        /// placed at (400,250).
        /// </summary>
        public System.Windows.Forms.Control CenterParent {
            set {
                centerParent = value;
                if (StartPosition != System.Windows.Forms.FormStartPosition.Manual) {
                    StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                }
                if (centerParent != null) {
                    Control tmp = centerParent;
                    Point currentPos = tmp.Location;
                    while (tmp.Parent != null) {
                        tmp = tmp.Parent;
                        currentPos = new Point(currentPos.X + tmp.Location.X, currentPos.Y + tmp.Location.Y);
                    }
                    Point centerPos = new Point(currentPos.X + centerParent.Size.Width / 2, currentPos.Y + centerParent.Size.Height / 2);
                    this.Location = new Point(centerPos.X - this.Size.Width / 2, centerPos.Y - this.Size.Height / 2);
                }
            }
        }

        private void btnCancle_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // Hexadecimal only changes how the value is shown, so the IDs are sent as decimal
            // text; a key ID shown as 1F is sent as "31".
            string number = this.updownUmberOfKeys.Value.ToString();
            string name = this.tbxNameAliasPrefix.Text;
            string algorithm=this.cbxAlgorithm.SelectedItem.ToString();
            string keyType=this.cbxKeyType.SelectedItem.ToString();
            string initCkrID=this.updownIniialCkrID.Value.ToString();
            string initKeyID=this.updownlabInitialKeyID.Value.ToString(); 
            this._encryptionKeyList.autoGenerateKeys(number, name, algorithm, keyType, initCkrID, initKeyID);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Index 0 allows 0–4095 and index 1 allows 61440–65535 (F000–FFFF in hex). The old value
        /// is saved first because changing the limits clamps Value. An old value outside the new
        /// range resets to the new minimum, so 61440 becomes 0 rather than 4095.
        /// </summary>
        private void cbxKeyType_SelectedIndexChanged(object sender, EventArgs e) {
            decimal ckrID=updownIniialCkrID.Value;
            if (cbxKeyType.SelectedIndex == 0) {
                updownIniialCkrID.Maximum = 4095;
                updownIniialCkrID.Minimum = 0;
                if (ckrID > updownIniialCkrID.Maximum) updownIniialCkrID.Value = updownIniialCkrID.Minimum;

            } else if (cbxKeyType.SelectedIndex == 1) {
                updownIniialCkrID.Maximum = 65535;
                updownIniialCkrID.Minimum = 61440;
                if (ckrID < updownIniialCkrID.Minimum) updownIniialCkrID.Value = updownIniialCkrID.Minimum;
            }
        }
    }
}
