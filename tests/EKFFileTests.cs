using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Global;
using Xunit;

namespace EKF.Tests
{
    public class EKFFileTests
    {
        private static string tempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        private static string saveEKF(Security security, DateTime expiry, string text)
        {
            string txt = tempFile(".txt");
            string ekf = tempFile(".ekf");
            File.WriteAllText(txt, text);
            Assert.True(EKFFileConverter.SaveEKFFile(security, expiry, "administrator-pass", "operator-password", txt, ekf));
            return ekf;
        }

        private static string open(string ekf, string pwd, bool isAdmin, out string err)
        {
            err = "";
            EKFParam param = EKFFileConverter.ReadFile(pwd, isAdmin, ekf, ref err);
            return string.IsNullOrEmpty(err) ? File.ReadAllText(param.filePath) : null;
        }

        [Fact]
        public void EncryptedFileOpensWithEitherRolesPasswordOnly()
        {
            string ekf = saveEKF(Security.Security_true, new DateTime(2099, 12, 31), "keys");
            Assert.Equal((byte)ENUM_STORAGESTATE.ENCRYPTED, File.ReadAllBytes(ekf)[3]);
            Assert.DoesNotContain("keys", File.ReadAllText(ekf));
            string err;
            Assert.Equal("keys", open(ekf, "administrator-pass", true, out err));
            Assert.Equal("keys", open(ekf, "operator-password", false, out err));
            Assert.Null(open(ekf, "operator-password", true, out err));
            Assert.Equal("The password is not correct.", err);
        }

        [Fact]
        public void PlainFileOpensWithoutPassword()
        {
            string ekf = saveEKF(Security.Security_false, new DateTime(2099, 12, 31), "plain keys");
            Assert.Equal((byte)ENUM_STORAGESTATE.PLAINTEXT, File.ReadAllBytes(ekf)[3]);
            string err;
            Assert.Equal("plain keys", open(ekf, "", true, out err));
        }

        [Fact]
        public void ExpiredAndForeignFilesAreRefused()
        {
            string err;
            string expired = saveEKF(Security.Security_true, DateTime.Today.AddDays(-1), "keys");
            Assert.Null(open(expired, "administrator-pass", true, out err));
            Assert.Equal("The key file has expired.", err);

            string foreign = tempFile(".ekf");
            File.WriteAllText(foreign, "not a key file at all");
            Assert.Null(open(foreign, "", true, out err));
            Assert.Equal("The file is not a valid key file.", err);
        }

        [Fact]
        public void TextFileKeepsNamedTablesWithTheirValues()
        {
            DataTable keys = new DataTable("tabEncryptionKey");
            keys.Columns.Add("KeyAlias");
            keys.Columns.Add("KeyValue");
            keys.Rows.Add("Key, \"one\"", "00FF");
            keys.Rows.Add("line\r\nbreak", "");
            DataTable groups = new DataTable("tabGroup");
            groups.Columns.Add("Uuid");
            groups.Columns.Add("GroupName");

            string path = tempFile(".txt");
            Assert.True(CsvFileConverter.writeTxtFile(path, new List<DataTable> { keys, groups }));
            List<DataTable> tables;
            CsvFileConverter.readTxtFile(path, out tables);

            Assert.Equal(new[] { "tabEncryptionKey", "tabGroup" }, tables.ConvertAll(t => t.TableName));
            Assert.Equal("Key, \"one\"", tables[0].Rows[0]["KeyAlias"]);
            Assert.Equal("line\r\nbreak", tables[0].Rows[1]["KeyAlias"]);
            Assert.Equal("", tables[0].Rows[1]["KeyValue"]);
            Assert.Equal(0, tables[1].Rows.Count);
            Assert.Equal("GroupName", tables[1].Columns[1].ColumnName);
        }

        [Fact]
        public void CsvFileHasOneHeaderLine()
        {
            DataTable log = new DataTable();
            log.Columns.Add("Date Time");
            log.Columns.Add("Log");
            log.Rows.Add("2026-01-01 10:00:00", "Program key");
            string path = tempFile(".csv");
            Assert.True(CsvFileConverter.writeCsvFile(path, log, 0, true));
            Assert.Equal(new[] { "Date Time,Log", "2026-01-01 10:00:00,Program key" }, File.ReadAllLines(path));

            DataTable read = null;
            Assert.True(CsvFileConverter.readCsvFile(path, ref read));
            Assert.Equal("Program key", read.Rows[0]["Log"]);
            Assert.False(CsvFileConverter.readCsvFile(tempFile(".csv"), ref read));
        }

        [Fact]
        public void DatabaseAdapterReadsAndWritesSettingDb()
        {
            string db = Global.Environment.Instance.userdataFolderPath + "Settings" + Path.DirectorySeparatorChar + "Setting.db";
            string copy = tempFile(".db");
            File.Copy(db, copy);
            DatabaseAdapter.DatabaseAdapter adapter = new DatabaseAdapter.DatabaseAdapter();
            adapter.exec(copy, "UPDATE tabConnectionSetting SET RadioPort = 50001 WHERE SettingID='11111111';");
            DataTable rows = adapter.getTable(copy, "SELECT * FROM tabConnectionSetting ORDER BY SettingID;");
            Assert.Equal("50001", rows.Rows[1]["RadioPort"].ToString());
            Assert.Equal("00000000", rows.Rows[0]["SettingID"].ToString());
            Assert.Null(adapter.getTable(copy, "SELECT * FROM noSuchTable;"));
            Assert.ThrowsAny<Exception>(() => adapter.exec(tempFile(".db"), "DELETE FROM tabkeySetting;"));
        }
    }
}
