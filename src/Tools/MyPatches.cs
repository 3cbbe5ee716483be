/*
 * Applies schema patches to the MySQL database and offers checks for whether a database, table,
 * foreign key or column exists. Each patch tests the current schema with these checks and builds
 * SQL only for what is missing. Running the patches again on a patched database therefore changes
 * nothing. RunQuery executes the built SQL in a transaction. The existence checks catch their own
 * errors, show them in a message box and return false, which callers cannot tell apart from a
 * missing object.
 */
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.Properties;
using MySql.Data.MySqlClient;
using System;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorbeRia.Tools
{
    public class MyPatches
    {
        #region Methods

        /// <summary>
        /// Patches run in the listed order, and each one reports and swallows its own errors, so
        /// this call does not throw from them.
        /// </summary>
        public static void RunPatches()
        {
            Patch1_0_4();
        }

        /// <summary>
        /// Returns true on success and otherwise rolls back and rethrows, so it never returns
        /// false. The caller attributes fill lineNumber and caller from the call site, and both are
        /// printed to the console before the query runs.
        /// </summary>
        public static bool RunQuery(string query, [CallerLineNumber] int lineNumber = 0, [CallerMemberName] string caller = null)
        {
            using (DbContext context = new DbContext())
            using (DbContextTransaction dbContextTransaction = context.Database.BeginTransaction())
            {
                try
                {
                    // The timeout is in seconds, which gives long schema changes up to twenty
                    // minutes.
                    context.Database.CommandTimeout = 1200;
                    Console.WriteLine($@"Line {lineNumber} ({caller})");
                    context.Database.ExecuteSqlCommand(query);
                    dbContextTransaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    dbContextTransaction.Rollback();
                    throw;
                }
            }
        }

        public static bool DbExists(string dbName)
        {
            try
            {
                using (MySqlConnection cn = new MySqlConnection(MyConnection.ConString(false, "", "", "", "", false)))
                {
                    cn.Open();
                    using (var cm = new MySqlCommand("SELECT COUNT(SCHEMA_NAME) FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = @dbName", cn))
                    {
                        cm.Parameters.AddWithValue("@dbName", dbName ?? "");
                        int exists = ElveVoNumbers.GetIntegerNumber(cm.ExecuteScalar()?.ToString(), false);
                        // Only a count of exactly one is treated as the schema existing.
                        return exists == 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Table ERROR\n" + ex);
                return false;
            }
        }

        public static bool TableExists(string tableName)
        {
            try
            {
                using (DbContext context = new DbContext())
                {
                    // Backticks in the database name are doubled so the name stays inside the
                    // quoted identifier. The table name is passed to LIKE as a parameter, with its
                    // % and _ escaped so that they match only themselves.
                    string sql = $"USE `{Settings.Default.DbName?.Replace("`", "``")}`; SHOW TABLES LIKE @tableName;";
                    // For example, "my_tab" is sent as "my\_tab", so it no longer also matches
                    // "myXtab"; any returned row means the table exists.
                    string[] exists = context.Database.SqlQuery<string>(sql, new MySqlParameter("@tableName", (tableName ?? "").Replace(@"\", @"\\").Replace("%", @"\%").Replace("_", @"\_"))).ToArray();
                    return exists.Length != 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Table ERROR\n" + ex);
                return false;
            }
        }

        public static bool TableForeignKeyExists(string referenceTableName, string keyName)
        {
            try
            {
                using (DbContext context = new DbContext())
                {
                    // Matches a constraint by name in the configured schema that references the
                    // given table. SELECT NULL is enough because only the number of rows returned
                    // is checked.
                    string sql = @"
SELECT NULL
FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE
WHERE REFERENCED_TABLE_NAME = @referenceTableName
AND TABLE_SCHEMA = @dbName
AND CONSTRAINT_NAME = @keyName;
";
                    string[] exists = context.Database.SqlQuery<string>(sql,
                        new MySqlParameter("@referenceTableName", referenceTableName ?? ""),
                        new MySqlParameter("@dbName", Settings.Default.DbName ?? ""),
                        new MySqlParameter("@keyName", keyName ?? "")).ToArray();
                    return exists.Length != 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Column ERROR\n" + ex);
                return false;
            }
        }

        private static bool TableColumnExists(string tableName, string columnName)
        {
            try
            {
                using (DbContext context = new DbContext())
                {
                    // Looks only in the configured database schema, so a table with the same name
                    // in another schema is ignored.
                    string sql = @"SELECT NULL FROM INFORMATION_SCHEMA.COLUMNS
                            WHERE TABLE_SCHEMA = @dbName
                            AND TABLE_NAME = @tableName
                            AND COLUMN_NAME = @columnName";
                    string[] exists = context.Database.SqlQuery<string>(sql,
                        new MySqlParameter("@dbName", Settings.Default.DbName ?? ""),
                        new MySqlParameter("@tableName", tableName ?? ""),
                        new MySqlParameter("@columnName", columnName ?? "")).ToArray();
                    return exists.Length != 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Column ERROR\n" + ex);
                return false;
            }
        }

        private static void Patch1_0_4()
        {
            try
            {
                string sql = "";

                // The column and its foreign key to definition.Id are added together in one ALTER,
                // and only while the column is missing, so the patch is skipped once applied.
                if (!TableColumnExists("vehicle", "Status2Id"))
                {
                    sql += @"
ALTER TABLE `vehicle` 
ADD COLUMN `Status2Id` int(11) NULL AFTER `StatusId`,
ADD FOREIGN KEY (`Status2Id`) REFERENCES `definition` (`Id`);
";
                }

                // Nothing is sent to the database when no change is needed.
                if(!string.IsNullOrEmpty(sql))
                    RunQuery(sql);
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so RunPatches returns normally.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        #endregion Methods
    }
}
