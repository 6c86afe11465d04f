/*
 * Shows and stores the connection port and timeout kept in Setting.db under the user data folder.
 * The tabConnectionSetting table holds a current row with SettingID '11111111' and a defaults row
 * with '00000000'. init loads the current row into the controls. The defaults action copies the
 * defaults row into the controls without saving, and BtnSave_Click writes the controls back to the
 * current row. Both init and the defaults action select the "USB" connection type.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Controls;
using DatabaseAdapter;
using Global;
 
 

namespace SecureFunc
{
    public partial class ConnectionSetting : stepControl
    {
        /// <summary>
        /// Built once when the class is first used; userdataFolderPath is concatenated directly, so
        /// it must end with a separator.
        /// </summary>
        public static string SettingDbPath = Global.Environment.Instance.userdataFolderPath +  "Settings" + Path.DirectorySeparatorChar + "Setting.db";
        public static DataTable getTabConnectionSetting()
        {
            DatabaseAdapter.DatabaseAdapter databaseAdapter = new DatabaseAdapter.DatabaseAdapter();
            string sql = "SELECT * FROM tabConnectionSetting WHERE SettingID='11111111';";
            return databaseAdapter.getTable(SettingDbPath, sql);
        }

        public ConnectionSetting()
        {
            InitializeComponent();

        }

        public override void init()
        {
            // IndexOf gives -1 when "USB" is not an item, which clears the selection.
            cbxConnectionType.SelectedIndex = cbxConnectionType.Items.IndexOf("USB");
            bindDataSource();
        }

        private void bindDataSource()
        {
            DataTable tabConnectionSetting = getTabConnectionSetting();
            // Only the first row is read, so an empty result throws; a stored port outside
            // nud_Port's 49165–65535 range makes the Value setter throw.
            nud_Port.Value = Convert.ToInt32(tabConnectionSetting.Rows[0]["RadioPort"]);
            UpDownConnectionTimeout.Value = Convert.ToInt32(tabConnectionSetting.Rows[0]["ConnectionTimeout"].ToString());
        }

        public void BtnDefaultSetting_Click()
        {
            DatabaseAdapter.DatabaseAdapter databaseAdapter = new DatabaseAdapter.DatabaseAdapter();
             string sql = "SELECT * FROM tabConnectionSetting WHERE SettingID='00000000';";
            DataTable defaultConnectionSetting = databaseAdapter.getTable(SettingDbPath, sql);
            cbxConnectionType.SelectedIndex = cbxConnectionType.Items.IndexOf("USB");
            nud_Port.Value = Convert.ToInt32(defaultConnectionSetting.Rows[0]["RadioPort"]);
            UpDownConnectionTimeout.Value = Convert.ToInt32(defaultConnectionSetting.Rows[0]["ConnectionTimeout"].ToString());

        }

        /// <summary>
        /// With showPromptInfo false, the success and failure boxes are suppressed but a validation
        /// message is still shown; any exception from the update is caught and not rethrown.
        /// </summary>
        public void BtnSave_Click(bool showPromptInfo = true)
        {
            string errorMsg = "";
            if (!CheckDataValid(out errorMsg))
            {
                VELLABEXMessageBox.PromptInfo(errorMsg);
                return;
            }

            try
            {
                DatabaseAdapter.DatabaseAdapter databaseAdapter = new DatabaseAdapter.DatabaseAdapter();
                // Both values come from numeric controls, so only numbers are formatted into the
                // SQL text; the port is converted to int, while the timeout decimal is inserted as
                // is.
                string sql = string.Format("UPDATE tabConnectionSetting SET RadioPort = {0},ConnectionTimeout = {1} WHERE SettingID='11111111';",
                    Convert.ToInt32(nud_Port.Value), UpDownConnectionTimeout.Value);
                databaseAdapter.exec(SettingDbPath, sql);

                if (showPromptInfo)
                {
                    VELLABEXMessageBox.PromptInfo(Properties.Resources.P_SaveSuccess);
                }

            }
            catch
            {
                if (showPromptInfo)
                {                   
                    VELLABEXMessageBox.PromptInfo(Properties.Resources.P_SaveFailed);
                }
               
            }
        }

        private bool CheckDataValid(out string errorMsg)
        {
            // Returns true with an empty message for every input.
            errorMsg = "";
            return true;
        }
    }
}
