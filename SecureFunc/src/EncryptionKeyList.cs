/*
 * Loads the key-setting table held by SecurityDataController into a grid, lets an admin add, edit,
 * delete and bulk-generate keys, and writes the grid's table back when saved. init must run first:
 * bindDataSource turns stored codes into display text (KeyType 0/1 to TEK/KEK, algorithm codes to
 * names, IDs into the configured display bases) and binds the result to dgvKeyList. Every later
 * change works on that bound DataTable. save reverses the conversion into a copy and replaces the
 * controller's table. Key alias, CKRID and KeyID must be unique across rows, and updatedgvUI keeps
 * the add and generate buttons disabled once the grid reaches 1024 rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Global;

namespace SecureFunc
{
    public partial class EncryptionKeyList : stepControl
    {
        /// <summary>
        /// Read from the global environment in bindDataSource. It decides which buttons are shown,
        /// which grid style is used, whether the context menu opens and the last argument passed to
        /// the edit dialog.
        /// </summary>
        private bool m_isadmin;
        public EncryptionKeyList()
        {
            // Column sorting is set up after InitializeComponent because the column indexes only
            // exist once the columns have been added.
            InitializeComponent();
            dgvKeyList.SortColumnIndexList.Add(ColKeyName.Index);
            dgvKeyList.SortColumnIndexList.Add(colAlgorithm.Index);
            dgvKeyList.SortColumnIndexList.Add(colKeyType.Index);
            dgvKeyList.SortColumnIndexList.Add(colCKRID.Index);
            dgvKeyList.SortColumnIndexList.Add(colKeyID.Index);
            // KeyID is displayed in a configurable base, so sorting on it uses the hidden decimal
            // KeyIDValue column instead. CKRID and KeyID are also listed as integer-sorted columns
            // so that, for example, 10 sorts after 9.
            dgvKeyList.SortColumnIndexsConvertMap.Add(colKeyID.Index, colKeyIDValue.Index);
            dgvKeyList.SortColumnIndexConvertToIntList.Add(colCKRID.Index);
            dgvKeyList.SortColumnIndexConvertToIntList.Add(colKeyID.Index);
            dgvKeyList.PrimaryKeyColumnIndex = colKeyID.Index;
            dgvKeyList.userStype3();
        }

        /// <summary>
        /// Rebuilds the display table from the controller's stored rows. Stored KeyID is hex text
        /// and stored KeyType is 0 or 1. Any other KeyType value or unknown algorithm code throws
        /// on the dictionary lookup.
        /// </summary>
        private void bindDataSource()
        {
            m_isadmin = Global.Environment.Instance.isAdmin;
            btnNewKey.Visible =  m_isadmin;
            btnDeleteKey.Visible = m_isadmin;
            btnAutoGenerateKeys.Visible = m_isadmin;
            if (m_isadmin)
            {
                dgvKeyList.userStype3();
            }else
            {
                dgvKeyList.userStype1();
            }
            // Maps stored KeyType codes to display names. save holds the reverse map.
            Dictionary<int, string> map = new Dictionary<int, string> { { 0, "TEK" }, { 1, "KEK" } };
            DataTable tabkeys = new DataTable();
            DataTable tabDataAllKeySetting = SecurityDataController.Instance.m_tabDataAllKeySetting;
            tabkeys.Columns.Add("Uuid");
            tabkeys.Columns.Add("KeyNo",typeof(Int32));
            tabkeys.Columns.Add("KeyAlias");
            tabkeys.Columns.Add("Algorithm");
            tabkeys.Columns.Add("KeyType");
            tabkeys.Columns.Add("CKRID");
            tabkeys.Columns.Add("KeyID");
            tabkeys.Columns.Add("KeyValue");
            tabkeys.Columns.Add("KeyValueShow");
            tabkeys.Columns.Add("KeyIDValue");
            // With no stored rows, the grid is still bound to an empty table that has the full
            // column set, so addNewRow can append to it.
            if (tabDataAllKeySetting != null && tabDataAllKeySetting.Rows.Count > 0)
            {
                // KeyNo is a 1-based running number in stored order, not a stored value.
                int rowIndex = 1;
                foreach (DataRow row in tabDataAllKeySetting.Rows)
                {
                    string strkeyID = row["KeyID"].ToString();
                    // Stored KeyID is parsed as hex, so "1A" gives 26. The display column then
                    // shows it in keyIDFormat, and KeyIDValue keeps the decimal "26" for sorting.
                    int keyID =Convert.ToInt32(strkeyID, 16);
                    DataRow newRow = tabkeys.NewRow();
                    newRow["KeyNo"] = rowIndex;
                    rowIndex++;
                    newRow["Uuid"] = row["Uuid"].ToString();
                    newRow["KeyAlias"] = row["KeyAlias"].ToString();
                    newRow["Algorithm"] = OperationLog.AlgorithmValueToString[row["Algorithm"].ToString()];
                    newRow["KeyType"] = map[Convert.ToInt32(row["KeyType"].ToString())];
                    // Stored CKRID is decimal text. It is rendered in ckrIDFormat and upper-cased,
                    // so 61440 shows as "F000" when the format is 16.
                    newRow["CKRID"] = Convert.ToString(Convert.ToInt32(row["CKRID"].ToString()), SecurityDataController.Instance.ckrIDFormat).ToUpper();
                    newRow["KeyID"] = Convert.ToString(keyID, SecurityDataController.Instance.keyIDFormat).ToUpper();
                    newRow["KeyValue"] = row["KeyValue"].ToString();
                    newRow["KeyValueShow"] = formatKeyValueShow(newRow["KeyValue"].ToString());
                    newRow["KeyIDValue"] = keyID.ToString();
                    tabkeys.Rows.Add(newRow);
                }
            }
            // Column binding relies on the DataPropertyName values set in the designer, so no
            // extra columns are generated.
            dgvKeyList.AutoGenerateColumns = false;
            dgvKeyList.DataSource = tabkeys;
            dgvKeyList.Update();
        }

        private void btnNewKey_Click(object sender, EventArgs e)
        {
            // Opens the add dialog modally with this control as owner. The dialog is expected to
            // call addNewRow, and updatedgvUI runs after it closes to refresh the count and button
            // states.
            new frmAddEncryptionKey(this, false, 0, null, false) { CenterParent = dgvKeyList }.ShowDialog();
            updatedgvUI();
        }

        /// <summary>
        /// CKRID and KeyID arrive as decimal strings. They are checked for uniqueness, then stored
        /// in the display bases, with KeyID also kept in decimal for sorting. On failure errorMsg
        /// holds a resource message and no row is added.
        /// </summary>
        public bool addNewRow(string KeyAlias, string Algorithm, string KeyType, string CKRID, string KeyID, string KeyValue, out string errorMsg)
        {
            if (!checkNewRow(KeyAlias, Algorithm, KeyType, CKRID, KeyID, KeyValue, out errorMsg,false,0))
            {
                return false;
            }
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            DataRow newRow = tabkeys.NewRow();
            // A fresh Guid becomes the Uuid that group links refer to when a key is deleted.
            newRow["Uuid"] = Guid.NewGuid();
            newRow["KeyNo"] =  MaxKeysNo();
            newRow["KeyAlias"] = KeyAlias;
            newRow["Algorithm"] = Algorithm;
            newRow["KeyType"] = KeyType;
            newRow["CKRID"] = Convert.ToString(Convert.ToInt32(CKRID), SecurityDataController.Instance.ckrIDFormat).ToUpper();
            newRow["KeyID"] = Convert.ToString(Convert.ToInt32(KeyID), SecurityDataController.Instance.keyIDFormat).ToUpper();
            newRow["KeyValue"] = KeyValue;
            newRow["KeyIDvalue"] = KeyID;
            newRow["KeyValueShow"] = formatKeyValueShow(newRow["KeyValue"].ToString());
            tabkeys.Rows.Add(newRow);
            // AcceptChanges marks the new row unchanged so the table holds no pending Added state.
            tabkeys.AcceptChanges();
            updatedgvUI();
            // The new row is selected and made current so it is visible at the bottom of the grid.
            SelectRow(dgvKeyList, dgvKeyList.Rows.Count - 1);
            dgvKeyList.CurrentCell = dgvKeyList.Rows[dgvKeyList.Rows.Count - 1].Cells["colKeyNum"];
            errorMsg = "";
            return true;
        }

        /// <summary>
        /// Splits a 64-character value into two 32-character lines for the wrapping display column.
        /// Any other length, such as a 16-character DES value, is shown unchanged.
        /// </summary>
        public static string formatKeyValueShow(string keyValue)
        {
            if (keyValue.Length == 64)
                return keyValue.Substring(0, 32) + System.Environment.NewLine + keyValue.Substring(32, 32);
            return keyValue;
        }

        /// <summary>
        /// Gathers every existing alias, CKRID and KeyID into lookup maps and rejects a candidate
        /// that matches any of them. Checks run in order alias, CKRID, KeyID, and the first match
        /// decides the message. When editing, the row at currentRowIndex is removed from a copy
        /// first, so a row never clashes with its own values.
        /// </summary>
        private bool checkNewRow(string KeyAlias, string Algorithm, string KeyType, string CKRID, string KeyID, string KeyValue, out string errorMsg,bool isedit,int currentRowIndex)
        {
            Dictionary<string, int> mapKeyeAlias = new Dictionary<string, int>();
            Dictionary<int, int> mapCKRID = new Dictionary<int, int>();
            Dictionary<int, int> mapKeyID = new Dictionary<int, int>();
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            DataTable tabkeysDel = tabkeys.Copy();

            if (isedit)
            {
                tabkeysDel.Rows.RemoveAt(currentRowIndex);
            }
            foreach (DataRow key in tabkeysDel.Rows)
            {
                mapKeyeAlias.Add(key["KeyAlias"].ToString(), 0);
                // Existing IDs are parsed from their display bases back to integers. The incoming
                // CKRID and KeyID are parsed as decimal below.
                mapCKRID.Add(Convert.ToInt32(key["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat), 0);
                mapKeyID.Add(Convert.ToInt32(key["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat), 0);
            }
            if (mapKeyeAlias.ContainsKey(KeyAlias))
            {
                errorMsg = Properties.Resources.EncryptionKeyList_KeyAliasExist;
                return false;
            }
            else if (mapCKRID.ContainsKey(Convert.ToInt32(CKRID)))
            {
                errorMsg = Properties.Resources.EncryptionKeyList_CKRIDExist;
                return false;
            }
            else if (mapKeyID.ContainsKey(Convert.ToInt32(KeyID)))
            {
                errorMsg = Properties.Resources.EncryptionKeyList_KeyIDExist;
                return false;
            }
            errorMsg = "";
            return true;
        }

        /// <summary>
        /// Returns one more than the largest KeyNo in the grid, or 1 if the grid is empty. Rows
        /// numbered 1, 2 and 5 give 6, so numbers are never reused after a deletion.
        /// </summary>
        private int MaxKeysNo()
        {
            int max = 1;
            int result;
            foreach (DataGridViewRow dr in dgvKeyList.Rows)
            {
                if (dr.Cells["colKeyNum"].Value != null && !string.IsNullOrEmpty(dr.Cells["colKeyNum"].Value.ToString()))
                {
                    result = Convert.ToInt32(dr.Cells["colKeyNum"].Value);
                    if (result >= max)
                    {
                        max = result + 1;
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// Deletes every selected row after confirmation, then removes group-to-key links that
        /// point at the deleted Uuids.
        /// </summary>
        private void btnDeleteKey_Click(object sender, EventArgs e) //删除按钮
        {
            if (dgvKeyList.SelectedRows.Count < 1) return;
            DialogResult result = VELLABEXMessageBox.Question(Properties.Resources.P_QueryDelete);
            if (result != DialogResult.OK) return;
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            string uuidstr = string.Empty;
            //选定行的所有Index中最小的
            int minIndex = tabkeys.Rows.Count - 1;
            foreach (DataGridViewRow dr in dgvKeyList.SelectedRows)
            {
                // Builds a quoted, comma-separated Uuid list for the DataTable.Select IN
                // expression. Single quotes are doubled so a quote inside a value cannot end the
                // literal.
                uuidstr += string.Format("'{0}',", dr.Cells["colKeyUuid"].Value.ToString().Replace("'", "''"));
                int rowIndex = dr.Index;
                tabkeys.Rows.RemoveAt(rowIndex);
                minIndex = Math.Min(minIndex, rowIndex);
            }
            uuidstr = uuidstr.TrimEnd(',');
            tabkeys.AcceptChanges();
            // If the deleted row was the last one, the index now points past the end and is moved
            // back by one. Deleting index 4 of 5 rows leaves RowCount 4, so row 3 is selected.
            if (dgvKeyList.RowCount <= minIndex) //当最后一行是选中行时
            {
                minIndex--;
            }
            SelectRow(dgvKeyList, minIndex);
            updatedgvUI();
            // Links are removed from the shared controller table right away, not on save.
            if (SecurityDataController.Instance.m_tabDataGroupAndKey.Rows.Count > 0)
            {
                var delRows = SecurityDataController.Instance.m_tabDataGroupAndKey.Select(string.Format("KeyUuid in ({0})", uuidstr));
                if (delRows != null && delRows.Count() > 0)
                {
                    foreach (var item in delRows)
                    {
                        SecurityDataController.Instance.m_tabDataGroupAndKey.Rows.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Clears every selection and selects one row. A null grid or an out-of-range index does
        /// nothing, which covers an empty grid.
        /// </summary>
        private void SelectRow(VELLABEXDataGridView dgv, int selectIndex)
        {
            if (dgv == null) return;
            if (selectIndex < 0 || selectIndex >= dgv.Rows.Count) return;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Selected = false;
            }
            dgv.Rows[selectIndex].Selected = true;
        }
        /// <summary>
        /// Only alias, KeyID and KeyValue are written to the row. Algorithm, KeyType and CKRID take
        /// part only in the duplicate check, so the row keeps its existing values for those.
        /// </summary>
        internal bool editCurrentRow(string KeyAlias, string Algorithm, string KeyType, string CKRID, string KeyID, string KeyValue, int currentRowIndex, out string errorMsg)
        {
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;

            if (!checkNewRow(KeyAlias, Algorithm, KeyType, CKRID, KeyID, KeyValue, out errorMsg,true, currentRowIndex))
            {
                return false;
            }
            tabkeys.Rows[currentRowIndex]["KeyAlias"] = KeyAlias;
            tabkeys.Rows[currentRowIndex]["KeyID"] = Convert.ToString(Convert.ToInt32(KeyID), SecurityDataController.Instance.keyIDFormat).ToUpper();
            tabkeys.Rows[currentRowIndex]["KeyIDvalue"] = KeyID;
            tabkeys.Rows[currentRowIndex]["KeyValue"] = KeyValue;
            tabkeys.Rows[currentRowIndex]["KeyValueShow"] = formatKeyValueShow(KeyValue);
            errorMsg = "";
            return true;
        }

        /// <summary>
        /// The generate dialog is expected to call autoGenerateKeys with its inputs.
        /// </summary>
        private void btnAutoGenerateKeys_Click(object sender, EventArgs e)
        {
            new frmAutoGenerateKeys(this) { CenterParent = dgvKeyList }.ShowDialog();

        }

        /// <summary>
        /// Appends up to nums new keys. For each key it takes the next free alias, CKRID and KeyID
        /// and a random hex value, then selects the last row.
        /// </summary>
        internal void autoGenerateKeys(string nums, string preName, string Algorithm, string KeyType, string CKRID, string KeyID)
        {
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            Dictionary<string, int> mapKeyeAlias = new Dictionary<string, int>();
            Dictionary<int, int> mapCKRID = new Dictionary<int, int>();
            Dictionary<int, int> mapKeyID = new Dictionary<int, int>();
            // The maps are filled once, and the Get helpers add each value they hand out, so keys
            // generated in the same batch never collide.
            foreach (DataRow key in tabkeys.Rows)
            {
                mapKeyeAlias.Add(key["KeyAlias"].ToString(), 0);
                mapCKRID.Add(Convert.ToInt32(key["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat), 0);
                mapKeyID.Add(Convert.ToInt32(key["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat), 0);
            }
            // Key value length in hex characters: 16 for DES, 10 for URC4, 64 for any other
            // algorithm.
            int length = 64;
            if (Algorithm == "DES") length = 16;
            else if (Algorithm == "URC4") length = 10;
            // Caps the batch so the table never exceeds 1024 rows. With 1000 rows and nums "50" it
            // gives 24; with 10 rows it gives 50.
            int gainNum = 1024 - tabkeys.Rows.Count > Convert.ToInt32(nums) ? Convert.ToInt32(nums) : 1024 - tabkeys.Rows.Count;
            for (int i = 0; i < gainNum; i++)
            {
                DataRow newRow = tabkeys.NewRow();
                newRow["Uuid"] = Guid.NewGuid();
                newRow["KeyNo"] = MaxKeysNo();
                newRow["KeyAlias"] = GetCorrectKeyAlias(preName, ref mapKeyeAlias);
                newRow["Algorithm"] = Algorithm;
                newRow["KeyType"] = KeyType;
                string tempCKRID = GetCorrectCKRID(CKRID, mapCKRID, newRow["KeyType"].ToString());
                newRow["CKRID"] = Convert.ToString(Convert.ToInt32(tempCKRID), SecurityDataController.Instance.ckrIDFormat).ToUpper();
                string tempKeyID = GetCorrectKeyID(KeyID, mapKeyID);
                newRow["KeyID"] = Convert.ToString(Convert.ToInt32(tempKeyID), SecurityDataController.Instance.keyIDFormat).ToUpper();
                newRow["KeyValue"] = GetRandomKeyValue(length);
                newRow["KeyValueShow"] = formatKeyValueShow(newRow["KeyValue"].ToString());
                newRow["KeyIDvalue"] = tempKeyID;
                tabkeys.Rows.Add(newRow);
            }
            SelectRow(dgvKeyList, dgvKeyList.Rows.Count - 1);
            updatedgvUI();
            dgvKeyList.CurrentCell = dgvKeyList.Rows[dgvKeyList.Rows.Count - 1].Cells["colKeyNum"];
        }

        /// <summary>
        /// Shows the row count and gates the buttons. Add and generate need fewer than 1024 rows,
        /// and delete needs at least two rows, so the last key cannot be deleted.
        /// </summary>
        private void updatedgvUI()
        {
            lbKeyNum.Text = dgvKeyList.RowCount.ToString();
            btnNewKey.Enabled = 1024 - dgvKeyList.RowCount > 0;
            btnAutoGenerateKeys.Enabled = 1024 - dgvKeyList.RowCount > 0;
            btnDeleteKey.Enabled = dgvKeyList.Rows.Count > 1;
        }

        /// <summary>
        /// Starts at the requested ID and steps up to the first unused value, wrapping from 65535
        /// back to 0. With 5 and 6 taken, a request for 5 returns 7. The chosen value is added to
        /// the map.
        /// </summary>
        private string GetCorrectKeyID(string KeyID, Dictionary<int, int> mapKeyID)
        {
            int Id = Convert.ToInt32(KeyID);
            while (mapKeyID.Keys.Contains(Id))
            {
                Id++;
                if (Id > 65535)
                {
                    Id = 0;
                }
            }
            mapKeyID.Add(Id, 0);
            return Id.ToString();
        }

        /// <summary>
        /// Clamps the starting CKRID into the range for the key type (TEK 0 to 4095, KEK 61440 to
        /// 65535), then steps up to the first unused value and wraps inside the same range. A KEK
        /// request for 1 becomes 61440, or 61441 if that is taken. Any other type string is not
        /// clamped.
        /// </summary>
        private string GetCorrectCKRID(string CKRID, Dictionary<int, int> mapCKRID, string KeyType)
        {
            int Id = Convert.ToInt32(CKRID);
            if (KeyType == "TEK")
            {
                if (Id > 4095)
                    Id = 0;
                else if (Id < 0)
                    Id = 0;
            }
            else if (KeyType == "KEK")
            {
                if (Id > 65535)
                    Id = 61440;
                else if (Id < 61440)
                    Id = 61440;
            }
            while (mapCKRID.Keys.Contains(Id))
            {
                Id++;
                if (KeyType == "TEK")
                {
                    if (Id > 4095)
                        Id = 0;
                    else if (Id < 0)
                        Id = 0;
                }
                else if (KeyType == "KEK")
                {
                    if (Id > 65535)
                        Id = 61440;
                    else if (Id < 61440)
                        Id = 61440;
                }
            }
            mapCKRID.Add(Id, 0);
            return Id.ToString();
        }

        /// <summary>
        /// Tries PreName followed by a four-digit counter from 1, so "Key" gives "Key0001", then
        /// "Key0002", until an unused alias is found. That alias is added to the map.
        /// </summary>
        private string GetCorrectKeyAlias(string PreName, ref Dictionary<string, int> mapKeyAlias)
        {
            int Id = 1;
            string keyAlias = PreName + Id.ToString().PadLeft(4, '0');
            while (mapKeyAlias.Keys.Contains(keyAlias))
            {
                Id++;
                keyAlias = PreName + Id.ToString().PadLeft(4, '0');
            }
            mapKeyAlias.Add(keyAlias, 0);
            return keyAlias;
        }

        private void dgvKeyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            // A header double-click has row index -1 and is ignored.
            if (e.RowIndex == -1 ) return;
            DataRow row = tabkeys.Rows[e.RowIndex];
            int keyrow = e.RowIndex;
            // Opens the edit dialog for the clicked row. Non-admins get !m_isadmin as the last
            // argument, and the dialog is expected to call editCurrentRow with keyrow.
            new frmAddEncryptionKey(this, true, keyrow, row, !m_isadmin) { CenterParent = dgvKeyList }.ShowDialog();

        }

        /// <summary>
        /// Works on a copy so the grid's display table stays bound and unchanged. The display-only
        /// columns are dropped, and codes and ID bases are restored to the stored form before the
        /// copy replaces the controller's table.
        /// </summary>
        public override bool save()
        {
            DataTable tabDataAllKeySetting = (DataTable)dgvKeyList.DataSource;
            DataTable tabkeys = tabDataAllKeySetting.Copy();
            if(tabkeys.Columns.Contains("KeyNo"))tabkeys.Columns.Remove("KeyNo");
            if(tabkeys.Columns.Contains("KeyValueShow"))tabkeys.Columns.Remove("KeyValueShow");
            if(tabkeys.Columns.Contains("KeyIDValue"))tabkeys.Columns.Remove("KeyIDValue");
            Dictionary<string, string> map = new Dictionary<string, string> { { "TEK", "0" }, { "KEK", "1" } };
            foreach (DataRow dr in tabkeys.Rows)
            {
                dr["Algorithm"] = OperationLog.AlgorithmStringToValue[dr["Algorithm"].ToString()];
                dr["KeyType"] = map[dr["KeyType"].ToString()];
                // CKRID is stored in decimal, so a hex display value is converted back: "F000"
                // becomes "61440".
                if (SecurityDataController.Instance.ckrIDFormat == 16)
                    dr["CKRID"] = Convert.ToInt32(dr["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat).ToString();
                // KeyID is stored in hex, so a decimal display value is converted: "100" becomes
                // "64".
                if (SecurityDataController.Instance.keyIDFormat == 10)
                    dr["KeyID"] = Convert.ToString(Convert.ToInt32(dr["KeyID"]), 16);
            }
            SecurityDataController.Instance.m_tabDataAllKeySetting = tabkeys;
            // The table names are set on each save so that both tables carry fixed names.
            SecurityDataController.Instance.m_tabDataAllKeySetting.TableName = "tabEncryptionKey";
            SecurityDataController.Instance.m_tabDataGroupSetting.TableName = "tabGroup";
            return true;
        }

        /// <summary>
        /// Binding must come before updatedgvUI, which reads the row count of the bound grid.
        /// </summary>
        public override void init()
        {
            bindDataSource();
            updatedgvUI();
        }

        /// <summary>
        /// Builds a string of iLength characters from a 16-character alphabet. Each character comes
        /// from one RNGCryptoServiceProvider byte taken modulo 16, so byte 200 gives index 8, which
        /// is '8'.
        /// </summary>
        public static string GetRandomKeyValue(int iLength)
        {
            string chStr = "0123456789ABCDFE";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int len = chStr.Length;
            using (System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < iLength; i++)
                {
                    random.GetBytes(buffer);
                    sb.Append(chStr.Substring(buffer[0] % len, 1));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Clicking a cell in a described column passes that column's help key name to
        /// helpKeyEvent. Other columns do nothing.
        /// </summary>
        private void dgvKeyList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColKeyName.Index)
            {
                helpKeyEvent("lblKeyAlias");
            }
            else if (e.ColumnIndex == colAlgorithm.Index)
            {
                helpKeyEvent("lblAlgorithm");
            }
            else if (e.ColumnIndex == colKeyType.Index)
            {
                helpKeyEvent("lblType");
            }
            else if (e.ColumnIndex == colCKRID.Index)
            {
                helpKeyEvent("lblCKRID");
            }
            else if (e.ColumnIndex == colKeyID.Index)
            {
                helpKeyEvent("lblKeyID");
            }
            else if (e.ColumnIndex == colKeyValueShow.Index)
            {
                helpKeyEvent("lblKeyValue");
            }
        }

        /// <summary>
        /// Suggests the next free alias for the add dialog, using the resource prefix P_Key and the
        /// current aliases.
        /// </summary>
        public string GetCorrectKeyAlias()
        {
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            Dictionary<string, int> mapKeyeAlias = new Dictionary<string, int>();
            foreach (DataRow key in tabkeys.Rows)
            {
                mapKeyeAlias.Add(key["KeyAlias"].ToString(),0);
            }
            return GetCorrectKeyAlias(Properties.Resources.P_Key, ref mapKeyeAlias);
        }

        /// <summary>
        /// Suggests the lowest unused KeyID, searching upward from 1 over the IDs in the grid.
        /// </summary>
        public string GetCorrectKeyID()
        {
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            Dictionary<int, int> mapKeyID = new Dictionary<int, int>();
            foreach (DataRow key in tabkeys.Rows)
            {
                mapKeyID.Add(Convert.ToInt32(key["KeyID"].ToString(), SecurityDataController.Instance.keyIDFormat),0);
            }
            return GetCorrectKeyID("1", mapKeyID);
        }

        /// <summary>
        /// Suggests the first unused CKRID within the key type's range, starting from 1, which the
        /// KEK range lifts to 61440.
        /// </summary>
        public string GetCorrectCKRID(string KeyType)
        {
            DataTable tabkeys = (DataTable)dgvKeyList.DataSource;
            Dictionary<int, int> mapCKRID = new Dictionary<int, int>();
            foreach (DataRow key in tabkeys.Rows)
            {
                mapCKRID.Add(Convert.ToInt32(key["CKRID"].ToString(), SecurityDataController.Instance.ckrIDFormat),0);
            }
            return GetCorrectCKRID("1", mapCKRID, KeyType);
        }

        /// <summary>
        /// The context menu entry runs the same confirmation and delete path as the delete button.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnDeleteKey_Click(null, null);
        }

        /// <summary>
        /// Shows the context menu only for a right-click on a data cell of an already selected row,
        /// and only for admins. Header cells and unselected rows do nothing.
        /// </summary>
        private void dgvKeyList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (!dgvKeyList.Rows[e.RowIndex].Selected) return;
                    if (!m_isadmin) return;
                    Point p = dgvKeyList.PointToClient(Cursor.Position);
                    contextMenuStrip1.Show(dgvKeyList, p);
                }
            }
        }
    }
}
