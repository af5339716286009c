// Replacement for System.Data.SqlServerCe over SQLite (Mono.Data.Sqlite): the result set.
// A query's rows are read into memory when it runs, so a result set scrolls freely and outlives
// the statement. An updatable set remembers each row's rowid in its base table: Set* changes the
// current row, Update() writes the changed columns back (UPDATE ... WHERE rowid = ...).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// This SqlMetaData sits in System.Data.SqlServerCe and carries only name, type, length,
    /// precision and scale, unlike SQL Server Compact, whose GetSqlMetaData returns
    /// Microsoft.SqlServer.Server.SqlMetaData.
    /// </summary>
    public sealed class SqlMetaData
    {
        internal SqlMetaData(ColumnInfo column)
        {
            Name = column.Name;
            SqlDbType = column.SqlType;
            MaxLength = column.MaxLength;
            Precision = column.Precision;
            Scale = column.Scale;
        }

        public string Name { get; private set; }
        public SqlDbType SqlDbType { get; private set; }
        public long MaxLength { get; private set; }
        public byte Precision { get; private set; }
        public byte Scale { get; private set; }
    }

    public class SqlCeResultSet : DbDataReader, IListSource
    {
        /// <summary>One row: its values, and while changed and not yet written, the values it had before.</summary>
        internal sealed class Row
        {
            internal object[] Values;
            internal object[] Saved;
            internal bool[] Changed;
            internal readonly long RowId;

            internal Row(object[] values, long rowId)
            {
                Values = values;
                RowId = rowId;
            }
        }

        private readonly SqlCeConnection m_Connection;
        private readonly ColumnInfo[] m_Columns;
        private readonly List<Row> m_Rows;
        private readonly ResultSetOptions m_Options;
        private readonly string m_Table;
        private int m_Position = -1;
        private bool m_Closed;
        private ResultSetView m_View;

        internal SqlCeResultSet(SqlCeConnection connection, ColumnInfo[] columns, List<Row> rows, ResultSetOptions options, string table)
        {
            m_Connection = connection;
            m_Columns = columns;
            m_Rows = rows;
            m_Options = options;
            m_Table = table;
        }

        internal List<Row> Rows { get { return m_Rows; } }
        internal ColumnInfo[] Columns { get { return m_Columns; } }

        public bool Updatable { get { return (m_Options & ResultSetOptions.Updatable) != 0 && m_Table != null; } }

        public ResultSetView ResultSetView
        {
            get
            {
                if (m_View == null)
                    m_View = new ResultSetView(this);
                return m_View;
            }
        }

        // ------------------------------------------------------------ moving

        public bool ReadFirst()
        {
            CheckOpen();
            m_Position = 0;
            return m_Rows.Count > 0;
        }

        /// <summary>
        /// Moving goes forward only, from the first row: this stub has none of SqlCeResultSet's
        /// ReadPrevious, ReadLast, ReadAbsolute, ReadRelative or Seek, even though its rows sit in
        /// memory.
        /// </summary>
        public override bool Read()
        {
            CheckOpen();
            if (m_Position < m_Rows.Count)
                m_Position++;
            return m_Position < m_Rows.Count;
        }

        private void CheckOpen()
        {
            if (m_Closed)
                throw new InvalidOperationException("The result set is closed.");
        }

        private Row Current
        {
            get
            {
                if (m_Position < 0 || m_Position >= m_Rows.Count)
                    throw new InvalidOperationException("There is no current row.");
                return m_Rows[m_Position];
            }
        }

        // ------------------------------------------------------------ reading

        public override int FieldCount { get { return m_Columns.Length; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override object GetValue(int ordinal) { return Current.Values[ordinal]; }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override bool GetBoolean(int ordinal) { return Conv.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Conv.To<byte>(GetValue(ordinal)); }
        public override short GetInt16(int ordinal) { return Conv.To<short>(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Conv.To<int>(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Conv.To<long>(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Conv.To<decimal>(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Conv.To<double>(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Conv.To<float>(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Conv.ToDateTime(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Conv.ToString(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return GetString(ordinal)[0]; }
        public override Guid GetGuid(int ordinal) { return (Guid)Conv.Coerce(GetValue(ordinal), typeof(Guid), Conv.Inv); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = (byte[])GetValue(ordinal);
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, m_Columns.Length);
            Array.Copy(Current.Values, values, count);
            return count;
        }

        public override string GetName(int ordinal) { return m_Columns[ordinal].Name; }
        public override string GetDataTypeName(int ordinal) { return m_Columns[ordinal].DeclaredType ?? string.Empty; }
        public override Type GetFieldType(int ordinal) { return m_Columns[ordinal].Type ?? typeof(object); }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < m_Columns.Length; i++)
                if (string.Equals(m_Columns[i].Name, name, StringComparison.Ordinal))
                    return i;
            for (int i = 0; i < m_Columns.Length; i++)
                if (string.Equals(m_Columns[i].Name, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public SqlMetaData GetSqlMetaData(int ordinal)
        {
            return new SqlMetaData(m_Columns[ordinal]);
        }

        public override DataTable GetSchemaTable()
        {
            DataTable table = new DataTable("SchemaTable");
            table.Columns.Add("ColumnName", typeof(string));
            table.Columns.Add("ColumnOrdinal", typeof(int));
            table.Columns.Add("ColumnSize", typeof(int));
            table.Columns.Add("NumericPrecision", typeof(short));
            table.Columns.Add("NumericScale", typeof(short));
            table.Columns.Add("DataType", typeof(Type));
            table.Columns.Add("ProviderType", typeof(int));
            table.Columns.Add("AllowDBNull", typeof(bool));
            table.Columns.Add("IsKey", typeof(bool));
            table.Columns.Add("IsAutoIncrement", typeof(bool));
            table.Columns.Add("BaseTableName", typeof(string));
            table.Columns.Add("BaseColumnName", typeof(string));
            for (int i = 0; i < m_Columns.Length; i++)
            {
                ColumnInfo c = m_Columns[i];
                table.Rows.Add(c.Name, i, (int)Math.Min(c.MaxLength, int.MaxValue), (short)c.Precision, (short)c.Scale,
                    GetFieldType(i), (int)c.SqlType, c.AllowDBNull, c.IsKey, c.IsAutoIncrement,
                    (object)c.BaseTable ?? DBNull.Value, (object)c.BaseColumn ?? DBNull.Value);
            }
            return table;
        }

        // ------------------------------------------------------------ changing

        public void SetBoolean(int ordinal, bool value) { SetField(Current, ordinal, value, Conv.Inv); }
        /// <summary>
        /// This stub has only six typed setters, SetBoolean through SetString. SqlCeResultSet also
        /// offers SetValue, SetDecimal, SetDouble, SetGuid and others. Rows cannot be added or
        /// removed here, since CreateRecord, Insert and Delete are not present.
        /// </summary>
        public void SetInt16(int ordinal, short value) { SetField(Current, ordinal, value, Conv.Inv); }
        public void SetInt32(int ordinal, int value) { SetField(Current, ordinal, value, Conv.Inv); }
        public void SetInt64(int ordinal, long value) { SetField(Current, ordinal, value, Conv.Inv); }
        public void SetDateTime(int ordinal, DateTime value) { SetField(Current, ordinal, value, Conv.Inv); }
        public void SetString(int ordinal, string value) { SetField(Current, ordinal, value, Conv.Inv); }

        /// <summary>Writes the current row's changes to the base table.</summary>
        public void Update()
        {
            CheckOpen();
            WriteRow(Current);
        }

        internal void SetField(Row row, int ordinal, object value, IFormatProvider provider)
        {
            ColumnInfo c = m_Columns[ordinal];
            if (!Updatable)
                throw new InvalidOperationException("The result set is not updatable.");
            if (c.BaseColumn == null || !string.Equals(c.BaseTable, m_Table, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("The column " + c.Name + " cannot be updated.");
            object v = Conv.Coerce(value, c.Type, provider);
            if (row.Saved == null)
            {
                row.Saved = (object[])row.Values.Clone();
                row.Changed = new bool[m_Columns.Length];
            }
            row.Values[ordinal] = v;
            row.Changed[ordinal] = true;
        }

        /// <summary>UPDATE of the row's changed columns; a row that is gone raises 25025.</summary>
        internal void WriteRow(Row row)
        {
            if (row.Saved == null)
                return;
            using (SqliteCommand cmd = m_Connection.Native.CreateCommand())
            {
                StringBuilder sql = new StringBuilder("UPDATE ").Append(SqlTranslator.Quote(m_Table)).Append(" SET ");
                string separator = string.Empty;
                for (int i = 0; i < m_Columns.Length; i++)
                {
                    if (!row.Changed[i])
                        continue;
                    sql.Append(separator).Append(SqlTranslator.Quote(m_Columns[i].BaseColumn)).Append(" = @v").Append(i);
                    cmd.Parameters.Add(new SqliteParameter("@v" + i, Conv.ToDb(row.Values[i])));
                    separator = ", ";
                }
                cmd.CommandText = sql.Append(" WHERE rowid = @rowid").ToString();
                cmd.Parameters.Add(new SqliteParameter("@rowid", row.RowId));
                if (SqlCeException.Guard(() => cmd.ExecuteNonQuery()) == 0)
                    throw new SqlCeException(SqlCeException.RowNotFound, "The row cannot be found: it was deleted.");
            }
            row.Saved = null;
            row.Changed = null;
        }

        /// <summary>Takes back the changes not yet written.</summary>
        internal static void RestoreRow(Row row)
        {
            if (row.Saved != null)
            {
                row.Values = row.Saved;
                row.Saved = null;
                row.Changed = null;
            }
        }

        // ------------------------------------------------------------ the rest of a reader

        public override int Depth { get { return 0; } }
        public override bool HasRows { get { return m_Rows.Count > 0; } }
        public override bool IsClosed { get { return m_Closed; } }
        public override int RecordsAffected { get { return -1; } }
        public override bool NextResult() { return false; }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        /// <summary>
        /// Close here only sets the flag that makes later reads throw, because the rows were
        /// already read into memory when the query ran.
        /// </summary>
        public override void Close() { m_Closed = true; }

        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return ResultSetView; }
    }
}
