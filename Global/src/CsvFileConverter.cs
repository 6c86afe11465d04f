/*
 * Both readers pass the text through readRecords, which splits it into records of fields and
 * undoes the quoting, then fill tables from those records. Both writers build the whole text in
 * memory through appendTable, appendRecord and csvField, then hand it to write, which turns common
 * file errors into false. Text files are read and written as UTF-8 and CSV files in the system's
 * default encoding, so a file has to go back through the reader of its own kind.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Global
{
    /// <summary>
    /// Reads and writes DataTables as comma-separated text. A text file (readTxtFile/writeTxtFile)
    /// holds several tables, each opened by a line "[TableName]" and followed by its header line
    /// and rows; a CSV file (readCsvFile/writeCsvFile) holds one table, its first line the header.
    /// Fields holding a comma, a quote or a line break are quoted, quotes doubled.
    /// </summary>
    public static class CsvFileConverter
    {
        public static void readTxtFile(string path, out List<DataTable> tables)
        {
            tables = new List<DataTable>();
            // Stays null until the first bracketed record, so records before it have no table and
            // are dropped.
            DataTable table = null;
            foreach (List<string> fields in readRecords(File.ReadAllText(path, Encoding.UTF8)))
            {
                // A record whose only field is bracketed, e.g. [Keys], starts a table named Keys;
                // the next record names its columns and every later one is a row.
                if (fields.Count == 1 && fields[0].StartsWith("[") && fields[0].EndsWith("]"))
                {
                    table = new DataTable(fields[0].Substring(1, fields[0].Length - 2));
                    tables.Add(table);
                }
                else if (table != null && table.Columns.Count == 0)
                {
                    foreach (string name in fields) table.Columns.Add(name);
                }
                else if (table != null)
                {
                    // DataRowCollection.Add throws when a record has more fields than the table
                    // has columns; with fewer fields the remaining columns stay empty.
                    table.Rows.Add(fields.ToArray());
                }
            }
        }

        public static bool writeTxtFile(string path, List<DataTable> tables)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataTable table in tables)
            {
                // Each table is written as its bracket line, its header and all of its rows, the
                // layout readTxtFile reads back.
                text.Append("[").Append(table.TableName).Append("]\r\n");
                appendTable(text, table, 0, true);
            }
            return write(path, text.ToString(), Encoding.UTF8);
        }

        public static bool readCsvFile(string path, ref DataTable table)
        {
            // A missing file returns false and leaves the caller's table untouched; an existing
            // file with no non-empty line returns false with a new, empty table.
            if (!File.Exists(path)) return false;
            table = new DataTable();
            foreach (List<string> fields in readRecords(File.ReadAllText(path, Encoding.Default)))
            {
                if (table.Columns.Count == 0)
                {
                    foreach (string name in fields) table.Columns.Add(name);
                }
                else
                {
                    table.Rows.Add(fields.ToArray());
                }
            }
            return table.Columns.Count > 0;
        }

        /// <summary>
        /// Writes the rows from startRow on, after the header line when withHeader is set.
        /// </summary>
        public static bool writeCsvFile(string path, DataTable table, int startRow, bool withHeader)
        {
            StringBuilder text = new StringBuilder();
            appendTable(text, table, startRow, withHeader);
            return write(path, text.ToString(), Encoding.Default);
        }

        private static bool write(string path, string text, Encoding encoding)
        {
            try
            {
                File.WriteAllText(path, text, encoding);
                return true;
            }
            catch (IOException)
            {
                // Only I/O and access errors become false; other exceptions, such as one for an
                // invalid path, still reach the caller.
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static void appendTable(StringBuilder text, DataTable table, int startRow, bool withHeader)
        {
            List<string> fields = new List<string>();
            if (withHeader)
            {
                foreach (DataColumn column in table.Columns) fields.Add(column.ColumnName);
                appendRecord(text, fields);
            }
            // A startRow at or past the row count writes no rows.
            for (int i = startRow; i < table.Rows.Count; i++)
            {
                // Reading ItemArray of a deleted row throws, so such rows are left out.
                if (table.Rows[i].RowState == DataRowState.Deleted) continue;
                fields.Clear();
                // DBNull prints as an empty string, the same as null.
                foreach (object value in table.Rows[i].ItemArray) fields.Add(value == null ? "" : value.ToString());
                appendRecord(text, fields);
            }
        }

        private static void appendRecord(StringBuilder text, List<string> fields)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                if (i > 0) text.Append(',');
                text.Append(csvField(fields[i]));
            }
            text.Append("\r\n");
        }

        /// <summary>
        /// The field as a record holds it: quoted, its quotes doubled, when it holds a comma, a
        /// quote or a line break.
        /// </summary>
        public static string csvField(string field)
        {
            // Example: say "hi" becomes "say ""hi""", quotes included; a field with none of these
            // four characters is returned unchanged.
            if (field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                field = "\"" + field.Replace("\"", "\"\"") + "\"";
            }
            return field;
        }

        /// <summary>
        /// Splits the text into records of fields; empty lines are skipped.
        /// </summary>
        private static List<List<string>> readRecords(string text)
        {
            List<List<string>> records = new List<List<string>>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            // Quoted is true between an opening and a closing quote; lineHasText marks a line that
            // has had any character, so blank lines make no record.
            bool quoted = false;
            bool lineHasText = false;
            // Example: a,"b,""c""" then a blank line then d gives two records, [a | b,"c"] and
            // [d].
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes a doubled quote stands for one quote, and commas and line
                    // breaks stay part of the field.
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"') { quoted = true; lineHasText = true; }
                else if (c == ',') { fields.Add(field.ToString()); field.Clear(); lineHasText = true; }
                else if (c == '\r' || c == '\n')
                {
                    // CR LF counts as one break; a lone CR or LF also ends the line.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    // A line holding only a comma still counts and gives two empty fields.
                    if (lineHasText)
                    {
                        fields.Add(field.ToString());
                        records.Add(fields);
                        fields = new List<string>();
                    }
                    field.Clear();
                    lineHasText = false;
                }
                else { field.Append(c); lineHasText = true; }
            }
            // Keeps the last line when the text does not end with a break.
            if (lineHasText)
            {
                fields.Add(field.ToString());
                records.Add(fields);
            }
            return records;
        }
    }
}
