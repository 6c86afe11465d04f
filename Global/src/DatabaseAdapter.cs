using System;
using System.Data;
using System.Data.SQLite;

namespace DatabaseAdapter
{
    /// <summary>
    /// Runs SQL against a SQLite database file.
    /// </summary>
    public class DatabaseAdapter
    {
        /// <summary>
        /// The rows the query returns, or null when the file or the query fails.
        /// </summary>
        public DataTable getTable(string dbFile, string sql, params SQLiteParameter[] parameters)
        {
            try
            {
                using (SQLiteConnection connection = open(dbFile))
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                {
                    command.Parameters.AddRange(parameters);
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
            catch (Exception e)
            {
                Log.Log.exceptionToLog(e);
                return null;
            }
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed; throws when it fails.
        /// </summary>
        public int exec(string dbFile, string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = open(dbFile))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                return command.ExecuteNonQuery();
            }
        }

        private static SQLiteConnection open(string dbFile)
        {
            if (!System.IO.File.Exists(dbFile))
            {
                throw new System.IO.FileNotFoundException("Database file not found.", dbFile);
            }
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + dbFile);
            connection.Open();
            return connection;
        }
    }
}
