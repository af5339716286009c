// Replacement for System.Data.SqlServerCe over SQLite (Mono.Data.Sqlite): connection and engine.
// The connection string is the program's own: Data Source = <path with backslashes>; Password = "...".
// Only the Data Source is used (backslashes become '/'); the Password part is not passed to SQLite.
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string m_ConnectionString = string.Empty;
        private SqliteConnection m_Native;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                if (m_Native != null)
                    throw new InvalidOperationException("The connection string cannot be changed while the connection is open.");
                m_ConnectionString = value ?? string.Empty;
            }
        }

        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return FilePath(m_ConnectionString); } }
        /// <summary>
        /// Reports the SQLite library's version string rather than a SQL Server Compact version, so
        /// code that compares against Compact version numbers sees different values.
        /// </summary>
        public override string ServerVersion { get { return m_Native != null ? m_Native.ServerVersion : string.Empty; } }
        public override ConnectionState State { get { return m_Native != null ? ConnectionState.Open : ConnectionState.Closed; } }

        public override void Open()
        {
            if (m_Native != null)
                throw new InvalidOperationException("The connection is already open.");
            m_Native = OpenFile(DataSource);
        }

        public override void Close()
        {
            if (m_Native != null)
            {
                m_Native.Dispose();
                m_Native = null;
            }
        }

        public new SqlCeCommand CreateCommand()
        {
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = this;
            return cmd;
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>
        /// Transactions are not available in this stub: BeginTransaction always throws
        /// NotSupportedException, whereas SQL Server Compact's connection returns a
        /// SqlCeTransaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        internal SqliteConnection Native
        {
            get
            {
                if (m_Native == null)
                    throw new InvalidOperationException("The command requires an open connection.");
                return m_Native;
            }
        }

        /// <summary>Opens an existing database file (SQL Server Compact never creates one on Open).</summary>
        internal static SqliteConnection OpenFile(string path)
        {
            if (!File.Exists(path))
                throw new SqlCeException(SqlCeException.FileNotFound,
                    "The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            SqliteConnection conn = new SqliteConnection("Data Source=" + path);
            SqlCeException.Guard(() =>
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA foreign_keys = ON";
                    return cmd.ExecuteNonQuery();
                }
            });
            return conn;
        }

        /// <summary>The Data Source of a connection string, as a path with '/' separators.</summary>
        internal static string FilePath(string connectionString)
        {
            string cs = connectionString ?? string.Empty;
            int i = 0;
            while (i < cs.Length)
            {
                int eq = cs.IndexOf('=', i);
                if (eq < 0)
                    break;
                string key = cs.Substring(i, eq - i).Trim(' ', '\t', '\r', '\n', ';');
                int j = eq + 1;
                while (j < cs.Length && char.IsWhiteSpace(cs[j]))
                    j++;
                string value;
                if (j < cs.Length && (cs[j] == '"' || cs[j] == '\''))
                {
                    // quoted value: a doubled quote stands for one quote
                    char quote = cs[j++];
                    StringBuilder sb = new StringBuilder();
                    while (j < cs.Length)
                    {
                        if (cs[j] == quote)
                        {
                            if (j + 1 < cs.Length && cs[j + 1] == quote) { sb.Append(quote); j += 2; continue; }
                            j++;
                            break;
                        }
                        sb.Append(cs[j++]);
                    }
                    value = sb.ToString();
                    int semi = cs.IndexOf(';', j);
                    i = semi < 0 ? cs.Length : semi + 1;
                }
                else
                {
                    int semi = cs.IndexOf(';', j);
                    if (semi < 0)
                        semi = cs.Length;
                    value = cs.Substring(j, semi - j).Trim();
                    i = semi + 1;
                }
                if (string.Equals(key, "Data Source", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(key, "DataSource", StringComparison.OrdinalIgnoreCase))
                    return value.Replace('\\', '/');
            }
            throw new ArgumentException("The connection string has no Data Source.");
        }
    }

    /// <summary>Engine jobs on a database file: Upgrade (a SQLite file is always current) and Compact.</summary>
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string m_ConnectionString;

        public SqlCeEngine(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        /// <summary>Checks that the file is a readable database, then reports it as already current.</summary>
        public void Upgrade()
        {
            string path = SqlCeConnection.FilePath(m_ConnectionString);
            using (SqliteConnection conn = SqlCeConnection.OpenFile(path))
                Execute(conn, "PRAGMA schema_version");
            throw new SqlCeException(SqlCeException.AlreadyUpgraded,
                "The database is already upgraded. [ Data Source = " + path + " ]");
        }

        /// <summary>Writes a compacted copy to the other connection's file, which must not exist yet;
        /// without another connection string the file is compacted in place.</summary>
        public void Compact(string destConnectionString)
        {
            string source = SqlCeConnection.FilePath(m_ConnectionString);
            using (SqliteConnection conn = SqlCeConnection.OpenFile(source))
            {
                if (string.IsNullOrEmpty(destConnectionString))
                {
                    Execute(conn, "VACUUM");
                    return;
                }
                string dest = SqlCeConnection.FilePath(destConnectionString);
                if (File.Exists(dest))
                    throw new SqlCeException(SqlCeException.FileExists, "File already exists. [ Data Source = " + dest + " ]");
                Execute(conn, "VACUUM INTO '" + dest.Replace("'", "''") + "'");
            }
        }

        private static void Execute(SqliteConnection conn, string sql)
        {
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                SqlCeException.Guard(() => cmd.ExecuteNonQuery());
            }
        }

        /// <summary>
        /// Does nothing in this stub; SQL Server Compact's engine releases its native resources
        /// here.
        /// </summary>
        public void Dispose() { }
    }
}
