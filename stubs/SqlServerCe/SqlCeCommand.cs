// Replacement for System.Data.SqlServerCe over SQLite (Mono.Data.Sqlite): command and parameters.
// Text commands keep the program's SQL; SqlTranslator rewrites what SQLite lacks before it runs.
// TableDirect: CommandText is a table, IndexName an index (or "pk..." = the primary key) and
// SetRange(Match, key) selects the rows whose index columns equal the key; without a range all rows.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only Match is declared; the SQL Server Compact enum also has Prefix and inclusive or
    /// exclusive bounds, which SetRange here rejects.
    /// </summary>
    public enum DbRangeOptions
    {
        Match
    }

    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 1,
        Scrollable = 2,
        Sensitive = 4
    }

    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqlCeParameterCollection m_Parameters = new SqlCeParameterCollection();
        private string m_CommandText = string.Empty;
        private object[] m_RangeKey;

        public SqlCeCommand() { }

        public override string CommandText
        {
            get { return m_CommandText; }
            set { m_CommandText = value ?? string.Empty; }
        }

        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeParameterCollection Parameters { get { return m_Parameters; } }
        public string IndexName { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return m_Parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Only startData is kept as the key; endData is not read.
        /// </summary>
        public void SetRange(DbRangeOptions dbRangeOptions, object[] startData, object[] endData)
        {
            if (dbRangeOptions != DbRangeOptions.Match)
                throw new NotSupportedException("Only DbRangeOptions.Match is supported.");
            m_RangeKey = startData;
        }

        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            return SqlTranslator.NonQuery(OpenConnection(), SqlText(), m_Parameters);
        }

        /// <summary>First column of the first row, or null without rows.</summary>
        public override object ExecuteScalar()
        {
            SqlCeResultSet rs = ExecuteResultSet(ResultSetOptions.None);
            return rs.Read() ? rs.GetValue(0) : null;
        }

        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            SqlCeConnection conn = OpenConnection();
            if (CommandType == CommandType.TableDirect)
            {
                SqlCeParameterCollection keys = new SqlCeParameterCollection();
                string sql = SqlTranslator.TableDirectSql(conn, m_CommandText, IndexName, m_RangeKey, keys);
                return SqlTranslator.Query(conn, sql, keys, options, m_CommandText);
            }
            return SqlTranslator.Query(conn, SqlText(), m_Parameters, options, null);
        }

        /// <summary>
        /// The behavior argument is ignored here, so flags such as CloseConnection do nothing,
        /// unlike SQL Server Compact, which honours them.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteResultSet(ResultSetOptions.None);
        }

        private SqlCeConnection OpenConnection()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command requires an open connection.");
            return Connection;
        }

        private string SqlText()
        {
            if (CommandType == CommandType.TableDirect)
                return "SELECT * FROM " + SqlTranslator.Quote(m_CommandText);
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("CommandType " + CommandType + " is not supported.");
            return m_CommandText;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        public SqlCeParameter() { }

        internal SqlCeParameter(string name, SqlDbType type)
        {
            ParameterName = name;
            SqlDbType = type;
        }

        /// <summary>
        /// SqlDbType and DbType are stored apart here, whereas setting one of them in SQL Server
        /// Compact also changes the other.
        /// </summary>
        public SqlDbType SqlDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> m_List = new List<SqlCeParameter>();

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            SqlCeParameter p = new SqlCeParameter(parameterName, type);
            m_List.Add(p);
            return p;
        }

        public new SqlCeParameter this[int index] { get { return m_List[index]; } }

        /// <summary>The parameter of that name, with or without its '@', or null.</summary>
        internal SqlCeParameter Find(string name)
        {
            string bare = name.TrimStart('@');
            foreach (SqlCeParameter p in m_List)
                if (p.ParameterName != null && string.Equals(p.ParameterName.TrimStart('@'), bare, StringComparison.OrdinalIgnoreCase))
                    return p;
            return null;
        }

        public override int Count { get { return m_List.Count; } }
        public override object SyncRoot { get { return ((ICollection)m_List).SyncRoot; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override int Add(object value) { m_List.Add((SqlCeParameter)value); return m_List.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { m_List.Clear(); }
        public override bool Contains(object value) { return m_List.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)m_List).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return m_List.GetEnumerator(); }
        public override int IndexOf(object value) { return m_List.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string parameterName) { return m_List.IndexOf(Find(parameterName)); }
        public override void Insert(int index, object value) { m_List.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { m_List.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { m_List.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { m_List.Remove(Find(parameterName)); }
        protected override DbParameter GetParameter(int index) { return m_List[index]; }
        protected override DbParameter GetParameter(string parameterName) { return Find(parameterName); }
        protected override void SetParameter(int index, DbParameter value) { m_List[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { m_List[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }
}
