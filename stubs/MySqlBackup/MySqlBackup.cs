// Stand-in for MySqlBackup.NET's MySql.Data build (MySql.Data.MySqlClient.MySqlBackup): hands the work to MySqlBackup.NET.MySqlConnector.
using System;
using System.IO;
using System.Reflection;
using Mc = MySqlConnector;

namespace MySql.Data.MySqlClient
{
    public class ExportInformations
    {
        public int MaxSqlLength { get; set; } = 5 * 1024 * 1024;
    }

    public class MySqlBackup : IDisposable
    {
        private readonly MySqlCommand _cmd;

        public ExportInformations ExportInfo { get; } = new ExportInformations();

        // The command's connection is read at each export/import: callers set it after construction.
        public MySqlBackup(MySqlCommand cmd) { _cmd = cmd ?? throw new ArgumentNullException(nameof(cmd)); }

        public void ExportToFile(string filePath) => Run(b => b.ExportToFile(filePath));
        public void ExportToMemoryStream(MemoryStream ms) => Run(b => b.ExportToMemoryStream(ms));
        public void ImportFromFile(string filePath) => Run(b => b.ImportFromFile(filePath));
        public void ImportFromMemoryStream(MemoryStream ms) => Run(b => b.ImportFromMemoryStream(ms));
        public void ImportFromString(string sqlDump) => Run(b => b.ImportFromString(sqlDump));

        public void Dispose() { }

        private void Run(Action<Mc.MySqlBackup> work)
        {
            var source = _cmd.Connection ?? throw new InvalidOperationException("The MySqlCommand has no connection.");
            using (var cn = new Mc.MySqlConnection(ConnectorString(source)))
            using (var cmd = cn.CreateCommand())
            using (var mb = new Mc.MySqlBackup(cmd))
            {
                cn.Open();
                if (!string.IsNullOrEmpty(source.Database) && cn.Database != source.Database) cn.ChangeDatabase(source.Database);
                mb.ExportInfo.MaxSqlLength = ExportInfo.MaxSqlLength;
                work(mb);
                // The import stops at its first SQL error and keeps it instead of throwing.
                if (mb.LastError != null) throw mb.LastError;
            }
        }

        // MySql.Data drops the password from ConnectionString once the connection is open
        // (PersistSecurityInfo=false), so the full settings are read from its internal builder.
        private static string ConnectorString(MySqlConnection source)
        {
            var settings = typeof(MySqlConnection).GetProperty("Settings", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(source) as MySqlConnectionStringBuilder;
            var from = settings ?? new MySqlConnectionStringBuilder(source.ConnectionString);
            var to = new Mc.MySqlConnectionStringBuilder();
            foreach (string key in from.Keys)
            {
                if (!from.ShouldSerialize(key)) continue;
                try { to[key] = from[key]; } catch (ArgumentException) { } // an option MySqlConnector does not know
            }
            return to.ConnectionString;
        }
    }
}
