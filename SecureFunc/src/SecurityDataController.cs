/*
 * Holds the key, group and group-to-key tables, plus two ID format settings stored in
 * Settings/Setting.db under the user data folder. The shared instance is created when the type is
 * first used, and its constructor immediately reads the format settings. getData replaces the
 * three tables from a text file read by Global.CsvFileConverter. saveKeySetting writes the formats
 * back to the database and to the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace SecureFunc
{
    class SecurityDataController
    {

        #region 单例

        /// <summary>
        /// Created eagerly by the static initializer. The constructor stays public, so other
        /// instances can exist, and each one reads the database when it is constructed.
        /// </summary>
        private static SecurityDataController m_instance = new SecurityDataController();

        /// <summary>
        /// 静态实例
        /// </summary>
        public static SecurityDataController Instance
        {
            get
            {
                return m_instance;
            }
        }

        #endregion


        #region 变量

        /// <summary>
        /// getData replaces these public fields with new objects, so a reference kept from before a
        /// reload still points at the old table.
        /// </summary>
        public DataTable m_tabDataAllKeySetting = new DataTable();
        public DataTable m_tabDataGroupSetting = new DataTable();
        public DataTable m_tabDataGroupAndKey = new DataTable();

        /// <summary>
        /// These defaults are kept when the settings table is empty; initKeySetting only ever sets
        /// 10 or 16.
        /// </summary>
        public int ckrIDFormat = 10;
        public int keyIDFormat = 16;
        #endregion

        public SecurityDataController()
        {
            initKeySetting();
        }

        public bool getData(string path)
        {
            try
            {
                // Reset first so a table missing from the file ends up empty instead of keeping
                // old data. If reading throws afterwards, the tables stay reset and false is
                // returned.
                m_tabDataAllKeySetting = new DataTable();
                m_tabDataGroupSetting = new DataTable();
                m_tabDataGroupAndKey = new DataTable();
                List<DataTable> tablelist;
                Global.CsvFileConverter.readTxtFile(path, out tablelist);
                GetDataTable(tablelist);
                // Only the two group tables are named and given columns; the key table keeps
                // whatever the file supplied.
                nameTable(m_tabDataGroupSetting, "tabGroup", "Uuid", "GroupName");
                nameTable(m_tabDataGroupAndKey, "tabGroupkey", "GroupUuid", "KeyUuid");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }

        private void GetDataTable(List<DataTable> tablelist)
        {
            foreach (DataTable dt in tablelist)
            {
                // Tables are matched by exact name, so list order does not matter, unknown names
                // are ignored, and a repeated name keeps the last copy.
                if (dt.TableName == "tabEncryptionKey")
                {
                    // Assigns through Instance rather than this, and copies, so later changes to
                    // the list's tables do not reach the stored ones.
                    Instance.m_tabDataAllKeySetting = dt.Copy();
                }
                else if (dt.TableName == "tabGroup")
                {
                    Instance.m_tabDataGroupSetting = dt.Copy();
                }
                else if (dt.TableName == "tabGroupkey")
                {
                    Instance.m_tabDataGroupAndKey = dt.Copy();
                }
            }
        }

        /// <summary>
        /// A file without groups still gets the group tables, named and with their columns.
        /// </summary>
        private static void nameTable(DataTable table, string name, params string[] columns)
        {
            table.TableName = name;
            foreach (string column in columns)
            {
                // The Contains check stops an existing column from being added twice, which
                // DataColumnCollection would reject; new columns get the default string type.
                if (!table.Columns.Contains(column)) table.Columns.Add(column);
            }
        }

        private void initKeySetting()
        {
            DatabaseAdapter.DatabaseAdapter Adapter = new DatabaseAdapter.DatabaseAdapter();
            string sql = "SELECT * FROM tabkeySetting;";
            string dbpath = Global.Environment.Instance.userdataFolderPath +
                "Settings" + Path.DirectorySeparatorChar +
                "Setting.db";
            DataTable dt = Adapter.getTable(dbpath, sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is read; a stored 0 gives 10 and any other number gives 16.
                ckrIDFormat = Convert.ToInt32(dt.Rows[0]["CKRIDFormat"]) == 0 ? 10 : 16;
                keyIDFormat = Convert.ToInt32(dt.Rows[0]["KeyIDFormat"]) == 0 ? 10 : 16;
            }
        }

        public bool saveKeySetting(int _ckrIDFormat,int _keyIDFormat)
        {
            try
            {
                DatabaseAdapter.DatabaseAdapter Adapter = new DatabaseAdapter.DatabaseAdapter();
                // The reverse mapping: 10 is written as 0 and any other value as 1, to every row
                // of tabkeySetting.
                string sql = string.Format("UPDATE tabkeySetting set CKRIDFormat = '{0}',KeyIDFormat = '{1}';", _ckrIDFormat == 10 ? 0 : 1, _keyIDFormat == 10 ? 0 : 1);
                string dbpath = Global.Environment.Instance.userdataFolderPath +
                    "Settings" + Path.DirectorySeparatorChar +
                    "Setting.db";
                Adapter.exec(dbpath, sql);
                // The fields change only after exec returns without throwing, and the arguments
                // are stored as given.
                ckrIDFormat = _ckrIDFormat;
                keyIDFormat = _keyIDFormat;
                return true;
            }
            catch (Exception exp)
            {
                Log.Log.exceptionToLog(exp);
                return false;
            }
        }
    }
}
