using System.Data;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Controls;
using Global;
using Global.Common;
using SecureFunc.Properties;

namespace SecureFunc
{
	/// <summary>
	/// Create and init operation log UI with settings and creating log data methods.
	/// </summary>
	public partial class OperationLog : stepControl
	{
		#region member field not on designer support
		private static Dictionary<string, string> m_AlgorithmValueToString = new Dictionary<string,string>() { { "0", "AES-256" }, { "1", "DES" }, { "2", "URC4" } };
		private static Dictionary<string, string> m_AlgorithmStringToValue = new Dictionary<string, string>() { { "AES-256", "0" }, { "DES", "1" }, { "URC4", "2" } };

		/// <summary> 
		/// log data file path
		/// </summary>
		static string dataFile = Global.Environment.Instance.userdataFolderPath+"Settings"+System.IO.Path.DirectorySeparatorChar+"log.csv";
		/// <summary>
		/// Filled by init, so the search and Clear All handlers assume init has already run.
		/// </summary>
		DataTable orgTab = null;
		#endregion

		#region Public method
		/// <summary>
		/// initial form components and setting some column sort type and searching criteria index.
		/// </summary>
		public OperationLog()
		{
			InitializeComponent();
			// Column indexes come from the designer columns, so this must run after
			// InitializeComponent.
			dgvLogRecord.SortColumnIndexList.Add(colUserType.Index);
			dgvLogRecord.SortColumnIndexList.Add(colDateTime.Index);
			dgvLogRecord.SortColumnIndexList.Add(colLog.Index);
			dgvLogRecord.SortColumnIndexList.Add(colRadioMSN.Index);
			dgvLogRecord.PrimaryKeyColumnIndex = colLogNO.Index;
			dgvLogRecord.userStype1();
		}

		/// <summary>
		/// Algorithm value to algorithm name map.
		/// </summary>
		public static Dictionary<string, string> AlgorithmValueToString
		{
			get { return m_AlgorithmValueToString; }
		}

		/// <summary>
		/// Algorithm name to algorithm value map.
		/// </summary>
		public static Dictionary<string, string> AlgorithmStringToValue
		{
			get { return m_AlgorithmStringToValue; }
		}

        #region key operation
		/// <summary>
		/// Write ota send key log data at log file.
		/// </summary>
		/// <param name="keyAlias">key alias on UI</param>
		/// <param name="AlgorithmType">key algorithm type</param>
		/// <param name="keyType">key type</param>
		/// <param name="CRKID">CRKL</param>
		/// <param name="KeyID">KeyId</param>
		/// <param name="RadioMSN">Radio MSN</param>
		public static void writeLogBySendKey(string keyAlias, string AlgorithmType, string keyType, string CRKID, string KeyID, string RadioMSN)
		{
			// Fields are joined with commas; the Log text is quoted by CsvFileConverter.csvField
			// when it holds a comma or a quote, so the line keeps the four CSV columns Date Time,
			// User Type, Log and Radio MSN. CRKID and KeyID must parse as Int32, or Convert.ToInt32
			// throws and nothing is written. Each ID is logged both in decimal and in upper-case hex, so
			// "255" also gives "FF".
			string outputStr = string.Format("{0},{1},{2},{3}",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											Global.Environment.Instance.isAdmin ? Resources.P_Administrator : Resources.P_Operator,
											CsvFileConverter.csvField(string.Format(Resources.OpertionLog_SendOTAUpKey, keyAlias, AlgorithmType, keyType, CRKID, Convert.ToString(Convert.ToInt32(CRKID), 16).ToUpper(), KeyID, Convert.ToString(Convert.ToInt32(KeyID), 16).ToUpper())),
											RadioMSN);
			writeData(outputStr);
		}

		/// <summary>
		/// Write program key log data at log file.
		/// </summary>
		/// <param name="keyAlias">key alias on UI</param>
		/// <param name="AlgorithmType">key algorithm type</param>
		/// <param name="keyType">key type</param>
		/// <param name="CRKID">CRKL</param>
		/// <param name="KeyID">KeyId</param>
		/// <param name="RadioMSN">Radio MSN</param>
		public static void writeLogByProgramKey(string keyAlias, string AlgorithmType, string keyType, string CRKID, string KeyID, string RadioMSN)
		{
			string outputStr = string.Format("{0},{1},{2},{3}",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											Global.Environment.Instance.isAdmin ? Resources.P_Administrator : Resources.P_Operator,
											CsvFileConverter.csvField(string.Format(Resources.OpertionLog_ProgramKey, keyAlias, AlgorithmType, keyType, CRKID, Convert.ToString(Convert.ToInt32(CRKID), 16).ToUpper(), KeyID, Convert.ToString(Convert.ToInt32(KeyID), 16).ToUpper())),
											RadioMSN);
			writeData(outputStr);

		}

		/// <summary>
		/// Write remove key log data at log file.
		/// </summary>
		/// <param name="keyAlias">key alias on UI</param>
		/// <param name="AlgorithmType">key algorithm type</param>
		/// <param name="keyType">key type</param>
		/// <param name="CRKID">CRKL</param>
		/// <param name="KeyID">KeyId</param>
		/// <param name="RadioMSN">Radio MSN</param>
		public static void writeLogByRemoveKey(string keyAlias, string AlgorithmType, string keyType, string CRKID, string KeyID, string RadioMSN)
		{
			string outputStr = string.Format("{0},{1},{2},{3}",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											Global.Environment.Instance.isAdmin ? Resources.P_Administrator : Resources.P_Operator,
											CsvFileConverter.csvField(string.Format(Resources.OpertionLog_RemoveKey, keyAlias, AlgorithmType, keyType, CRKID, Convert.ToString(Convert.ToInt32(CRKID), 16).ToUpper(), KeyID, Convert.ToString(Convert.ToInt32(KeyID), 16).ToUpper())),
											RadioMSN);
			writeData(outputStr);
		}

		/// <summary>
		/// Write remove all key log data at log file.
		/// </summary>
		/// <param name="RadioMSN">Radio MSN</param>
		public static void writeLogByRemoveAllKey(string RadioMSN)
		{
			// The Log column holds only the resource text, with no key details.
			string outputStr = string.Format("{0},{1},{2},{3}",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											Global.Environment.Instance.isAdmin ? Resources.P_Administrator : Resources.P_Operator,
											Resources.OpertionLog_EraseAllKey,
											RadioMSN);
			writeData(outputStr);
		}
		#endregion

		#region key group operation

		/// <summary>
		/// Write program Key group log data at log file
		/// </summary>
		/// <param name="groupName">key group name</param>
		/// <param name="RadioMSN">Radio MSN</param>
		public static void writeLogByProgramKeyGroup(string groupName,string RadioMSN)
		{
			string outputStr = string.Format("{0},{1},{2},{3}",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											Global.Environment.Instance.isAdmin ? Resources.P_Administrator : Resources.P_Operator,
											CsvFileConverter.csvField(string.Format(Resources.OpertionLog_ProgramKeyGroup, groupName)),
											RadioMSN);
			writeData(outputStr);
		}


		/// <summary>
		/// Write remove key group log data at log file
		/// </summary>
		/// <param name="groupName">key group name</param>
		/// <param name="RadioMSN">Radio MSN</param>
		public static void writeLogByRemoveKeyGroup(string groupName, string RadioMSN)
		{
			string outputStr = string.Format("{0},{1},{2},{3}",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											Global.Environment.Instance.isAdmin ? Resources.P_Administrator : Resources.P_Operator,
											CsvFileConverter.csvField(string.Format(Resources.OpertionLog_RemoveKeyGroup, groupName)),
											RadioMSN);
			writeData(outputStr);
		}
		#endregion

		/// <summary>
		/// write new data to log file, can be called by other class withour this object reference
		/// </summary>
		/// <param name="inputData">have tranformed to string log data,for write to log file</param>
		public static void writeData(string inputData)
		{
			string folderPath = Path.GetDirectoryName(dataFile);
			if (!Directory.Exists(folderPath))
				Directory.CreateDirectory(folderPath);
			List<string> dataList = new List<string>();
			dataList.Add(inputData);
			// Encoding.Default is the system ANSI code page. The trim here and loadLog's rewrite
			// must use an encoding that stays compatible with it, or non-ASCII aliases and group
			// names are garbled.
			File.AppendAllLines(dataFile, dataList, Encoding.Default);

			//if log file size over 2M, cut the log file and save recent 10K datas
			FileInfo logFile = new FileInfo(dataFile);
			// Trims once the file passes 1024*1000*2 = 2,048,000 bytes. The first line, read as
			// the CSV header, is kept, and the last 9,999 lines follow it, so the rewritten file
			// holds 10,000 lines in all.
			if (logFile.Length > (1024 * 1000 * 2))
			{
				string[] fileData = File.ReadAllLines(dataFile);
				string[] newdataSet = new string[10000];
				newdataSet[0] = fileData[0];
				// Copies the last 9,999 lines, the one just appended included. With 25,000 lines,
				// lines 15,001 to 24,999 (zero-based) land in slots 1 to 9,999.
				System.Array.Copy(fileData,
									fileData.Length - 9999,
									newdataSet, 1, 9999);
				File.WriteAllLines(dataFile, newdataSet, Encoding.Default);
			}
		}

		/// <summary>
		/// when user control on list to go this function, must call initial function before UI show
		/// </summary>
		public override void init()
		{
			// The grid shows a copy that has an extra "No" column. orgTab stays without it so it
			// can be filtered again, and so Clear All can save it in the file's own four-column
			// layout.
			orgTab = loadLog(dataFile);
			//creat new dataTable with No column
			DataTable newTab = orgTab.Copy();
			newTab.Columns.Add("No");
			int newNo = 1;
			//add the No. "1"~"x" to each row.
			foreach (DataRow row in newTab.Rows)
			{
				// Row numbers follow the newest-first order, so 1 is the latest entry.
				row["No"] = newNo.ToString();
				newNo++;
			}
			dgvLogRecord.AutoGenerateColumns = false;
			//binging data to dgv
			dgvLogRecord.DataSource = newTab;
			initCbox();
		}

		/// <summary>
		/// Initial combo box on UI.
		/// </summary>
		void initCbox()
		{
			DataView dView = new DataView(orgTab);

			//init user type combo box
			List<NameValueVModel> userTypeVMs = new List<NameValueVModel>();
			userTypeVMs.Add(new NameValueVModel { Name = Resources.P_AllUser, Value = "All User" });
			// ToTable(true, ...) gives only distinct values, so each user type appears once after
			// the fixed "All User" entry at index 0.
			DataTable tab = dView.ToTable(true, "User Type");//get user type form data source but not repeat
			foreach (DataRow row in tab.Rows)
			{
				userTypeVMs.Add(new NameValueVModel { Name = row["User Type"].ToString(), Value = row["User Type"].ToString() });
			}
			cbxUserType.DisplayMember = "Name";
			cbxUserType.ValueMember = "Value";
			cbxUserType.DataSource = userTypeVMs;
			// Index 0 always means no filter, and BtnSearch_Click checks the index, not the value.
			cbxUserType.SelectedIndex = 0;

			//init Radio MSN combo box
			List<NameValueVModel> radioMSNVMs = new List<NameValueVModel>();
			radioMSNVMs.Add(new NameValueVModel { Name = Resources.P_AllRadio, Value = "All Radio" });
			tab = dView.ToTable(true, "Radio MSN");//get radio msn form data source but not repeat
			foreach (DataRow row in tab.Rows)
			{
				radioMSNVMs.Add(new NameValueVModel { Name = row["Radio MSN"].ToString(), Value = row["Radio MSN"].ToString() });
			}
			cbxRadioMSN.DisplayMember = "Name";
			cbxRadioMSN.ValueMember = "Value";
			cbxRadioMSN.DataSource = radioMSNVMs;
			cbxRadioMSN.SelectedIndex = 0;
		}


		/// <summary>
		/// Load log data from file.
		/// </summary>
		/// <param name="dataFile">file path</param>
		/// <returns>log data</returns>
		static DataTable loadLog(string dataFile)
		{
			DataTable tab = null;
			bool succes = CsvFileConverter.readCsvFile(dataFile, ref tab);
			if (succes)
			{
				// Keeps the newest 9,999 data rows by dropping from the front, which assumes the
				// file is in append order, oldest first. It writes back to disk only when rows
				// were removed.
				if (tab.Rows.Count > 9999)
				{
					while (tab.Rows.Count > 9999) //if log number over 9999, delete front records, only save recent 9999 records
					{
						tab.Rows.RemoveAt(0);
					}
					// AcceptChanges makes the removals final before the table is saved.
					tab.AcceptChanges();
					CsvFileConverter.writeCsvFile(dataFile, tab, 0, true);
				}
				// The sort is on text. The "yyyy-MM-dd HH:mm:ss" stamp makes text order match time
				// order, so changing the timestamp format in the writers would break newest-first
				// display.
				tab.DefaultView.Sort = "[Date Time] Desc";
				tab = tab.DefaultView.ToTable();
				return tab;
			}
			else
			{
				// A failed read yields an empty table with the same four column names, so
				// initCbox, the search and export still find the columns they look up by name.
				tab = new DataTable();
				tab.Columns.Add("Date Time");
				tab.Columns.Add("User Type");
				tab.Columns.Add("Log");
				tab.Columns.Add("Radio MSN");
				return tab;
			}

		}

		/// <summary>
		/// Export log datas on file.
		/// </summary>
		public void BtnExport_Click()
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Title = Resources.P_ExportTo;
			sfd.Filter = string.Format("{0} (*.csv)|*.csv", Resources.P_OperationLogData);
			sfd.CheckFileExists = false;
			sfd.OverwritePrompt = true;
			sfd.FileName = string.Format("{0}_Log_{1}.csv", Global.Environment.Instance.productName, DateTime.Now.ToString("yyyyMMdd"));
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				string path = sfd.FileName;
				// Exports the grid's current source, so an active filter limits what is exported.
				// "No" is dropped so the exported file has the same columns as the log file.
				DataTable tab = (DataTable)dgvLogRecord.DataSource;
				DataTable expTab = tab.Copy();
				expTab.Columns.Remove("No");
				if (!CsvFileConverter.writeCsvFile(path, expTab, 0,true))
				{

					MessageBox.Show(this,
									Resources.P_ExportFail,
									Resources.P_Error,
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);
					return;
				}
				MessageBox.Show(this,
								Resources.P_ExportSuccess,
								Resources.P_Prompt,
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk);
			}
		}


		/// <summary>
		/// Clear all log data.
		/// </summary>
		public void BtnClearAll_Click()
		{
			string msg = Resources.P_ClearAllLog;
			if (VELLABEXMessageBox.Question(msg) == DialogResult.OK)
			{
				// orgTab keeps its columns, so the file written below holds only the header.
				orgTab.Clear();
				DataTable newTab = orgTab.Copy();
				//creat new DataTable with No column, for bind dgv
				newTab.Columns.Add("No");
				dgvLogRecord.DataSource = newTab;
				CsvFileConverter.writeCsvFile(dataFile, orgTab, 0,true);
			}
			// Runs whether or not the user confirms, so the filter boxes always reset to index 0.
			initCbox();
		}
		#endregion



		#region Cotrol evevt
        /// <summary>
        /// Find log data by search combo box.
        /// </summary>
        /// <param name="sender">BtnFind</param>
        /// <param name="e">event</param>
		void BtnSearch_Click(object sender, EventArgs e)
		{
			string serachStr = string.Empty;
			//if not select All User
			if (cbxUserType.SelectedIndex != 0)
			{
				// Single quotes are doubled so a value that contains one stays a valid
				// DataTable.Select literal.
				serachStr = string.Format("[User Type] = '{0}' ", cbxUserType.SelectedValue.ToString().Replace("'", "''"));
			}
			//if not select All radio
			if (cbxRadioMSN.SelectedIndex != 0)
			{
				if (!String.IsNullOrEmpty(serachStr))//if user type search string has not empty
				{
					serachStr += "and ";//must add "and" symbol, or statement not work
				}
				serachStr += string.Format("[Radio MSN] = '{0}'", cbxRadioMSN.SelectedValue.ToString().Replace("'", "''"));
			}
			//find result match search criteria
			DataTable resultTab = null;
			if (String.IsNullOrEmpty(serachStr))
			{
				// With no filter, a copy is used so adding the "No" column leaves orgTab
				// unchanged.
				resultTab = orgTab.Copy();
			}
			else
			{
				// Clone copies only the schema. Matching rows are copied in by value, because a
				// DataRow cannot belong to two tables.
				resultTab = orgTab.Clone();
				DataRow[] rows = orgTab.Select(serachStr);
				foreach (var row in rows)
				{
					var newRow = resultTab.NewRow();
					newRow.ItemArray = row.ItemArray;
					resultTab.Rows.Add(newRow);
				}
			}
			//creat new dataTable with No column
			resultTab.Columns.Add("No");
			int newNo = 1;
			//add the No. "1"~"x" to each row.
			foreach (DataRow row in resultTab.Rows)
			{
				row["No"] = newNo.ToString();
				newNo++;
			}
			dgvLogRecord.DataSource = resultTab;
		}
		#endregion
	}
}
