// Replacement for System.Data.SqlServerCe over SQLite (Mono.Data.Sqlite): running the program's SQL on SQLite.
//
// Dates are stored as text in one format, 'yyyy-MM-ddTHH:mm:ss' (the program's own SQL date literal,
// TTSystem.DateTime2SqlString), so text comparison and ORDER BY follow time order. DateTime
// parameters and Set* values are written that way; date columns read back as DateTime.
// Booleans are stored as 1/0, decimals as SQLite numbers.
//
// What SQLite lacks is rewritten before a Text command runs:
//   @@IDENTITY                    -> last_insert_rowid()
//   DATEADD(part, n, date)        -> strftime(<format>, date, n || ' days' ...)   (day, hour, minute, second, month, year)
//   DATEDIFF(part, start, end)    -> number of part boundaries between the two    (day, hour, minute, second)
//   col + @dateParam - col        -> datetime arithmetic (SQL Server adds datetimes as day counts)
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>What a result set knows about one of its columns.</summary>
    internal sealed class ColumnInfo
    {
        internal string Name;
        internal string DeclaredType;
        internal string BaseTable;
        internal string BaseColumn;
        internal Type Type;
        internal SqlDbType SqlType = SqlDbType.Variant;
        internal bool AllowDBNull = true;
        internal bool IsKey;
        internal bool IsAutoIncrement;
        internal long MaxLength;
        internal byte Precision;
        internal byte Scale;

        /// <summary>Type, sizes and precision from the declared column type, e.g. nvarchar(50), numeric(10,2).</summary>
        internal void Describe()
        {
            Match m = Regex.Match(DeclaredType ?? string.Empty, @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
            string name = m.Groups[1].Value.ToLowerInvariant();
            long size = m.Groups[2].Success ? long.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) : -1;
            byte scale = m.Groups[3].Success ? byte.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) : (byte)0;
            switch (name)
            {
                case "bit": case "bool": case "boolean": Set(typeof(bool), SqlDbType.Bit, 1, 1, 0); break;
                case "tinyint": Set(typeof(byte), SqlDbType.TinyInt, 1, 3, 0); break;
                case "smallint": Set(typeof(short), SqlDbType.SmallInt, 2, 5, 0); break;
                case "int": Set(typeof(int), SqlDbType.Int, 4, 10, 0); break;
                // SQLite's INTEGER (the type of an INTEGER PRIMARY KEY) is 64 bits wide
                case "integer": case "bigint": Set(typeof(long), SqlDbType.BigInt, 8, 19, 0); break;
                case "money": Set(typeof(decimal), SqlDbType.Money, 8, 19, 4); break;
                case "numeric": case "decimal": Set(typeof(decimal), SqlDbType.Decimal, 17, size > 0 ? (byte)size : (byte)18, scale); break;
                case "float": case "double": Set(typeof(double), SqlDbType.Float, 8, 53, 0); break;
                case "real": Set(typeof(float), SqlDbType.Real, 4, 24, 0); break;
                case "datetime": case "date": case "smalldatetime": Set(typeof(DateTime), SqlDbType.DateTime, 8, 23, 3); break;
                case "uniqueidentifier": Set(typeof(Guid), SqlDbType.UniqueIdentifier, 16, 0, 0); break;
                case "image": case "blob": Set(typeof(byte[]), SqlDbType.Image, 1073741823, 0, 0); break;
                case "varbinary": case "binary": case "rowversion": case "timestamp":
                    Set(typeof(byte[]), SqlDbType.VarBinary, size > 0 ? size : 8000, 0, 0); break;
                case "ntext": case "text": Set(typeof(string), SqlDbType.NText, 536870911, 0, 0); break;
                case "nvarchar": case "varchar": case "nchar": case "char":
                    Set(typeof(string), name.EndsWith("varchar") ? SqlDbType.NVarChar : SqlDbType.NChar,
                        size > 0 ? size : 4000, 0, 0); break;
                case "":
                    // an expression: COUNT(...) is an int as in SQL Server, the rest keep SQLite's type
                    if (Name.StartsWith("COUNT(", StringComparison.OrdinalIgnoreCase))
                        Set(typeof(int), SqlDbType.Int, 4, 10, 0);
                    break;
                default: Set(typeof(string), SqlDbType.NVarChar, size > 0 ? size : 4000, 0, 0); break;
            }
        }

        private void Set(Type type, SqlDbType sqlType, long maxLength, byte precision, byte scale)
        {
            Type = type;
            SqlType = sqlType;
            MaxLength = maxLength;
            Precision = precision;
            Scale = scale;
        }
    }

    /// <summary>Value conversions between the program's .NET values and what SQLite stores.</summary>
    internal static class Conv
    {
        /// <summary>
        /// Dates keep whole seconds only. This format drops milliseconds, whereas SQL Server
        /// Compact's datetime keeps about a three-hundredth of a second, so a value written and
        /// read back can differ from the one given.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss";
        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd'T'HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF",
            "yyyy-MM-dd'T'HH:mm", "yyyy-MM-dd HH:mm", "yyyy-MM-dd"
        };
        internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>A .NET value as SQLite gets it.</summary>
        internal static object ToDb(object v)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (v is DateTime)
                return ((DateTime)v).ToString(DateFormat, Inv);
            if (v is bool)
                return (bool)v ? 1L : 0L;
            // Decimals are stored as double, so values with more than about 15 significant digits
            // lose precision, unlike SQL Server Compact's numeric, which is exact up to 38 digits.
            if (v is decimal)
                return (double)(decimal)v;
            // A Guid is stored as its text form, not as the 16 bytes that SQL Server Compact
            // keeps, so comparisons and ordering on such a column follow the text.
            if (v is char || v is Guid)
                return v.ToString();
            if (v is Enum)
                return Convert.ToInt64(v, Inv);
            return v;
        }

        /// <summary>A value turned into a column's type (null type: left as it is).</summary>
        internal static object Coerce(object v, Type type, IFormatProvider provider)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (type == null || type == typeof(object) || type.IsInstanceOfType(v))
                return v;
            if (type == typeof(DateTime))
                return ToDateTime(v);
            if (type == typeof(bool))
                return ToBoolean(v);
            if (type == typeof(string))
                return v is DateTime ? ((DateTime)v).ToString(DateFormat, Inv) : Convert.ToString(v, provider);
            if (type == typeof(Guid))
                return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
            if (type == typeof(byte[]))
                throw new InvalidCastException("A " + v.GetType().Name + " value cannot be stored in a binary column.");
            return Convert.ChangeType(v, type, provider);
        }

        private static object NotNull(object v)
        {
            if (v == null || v is DBNull)
                throw new SqlNullValueException();
            return v;
        }

        internal static bool ToBoolean(object v)
        {
            string s = NotNull(v) as string;
            if (s == null)
                return Convert.ToBoolean(v, Inv);
            s = s.Trim();
            return s == "1" || (s != "0" && bool.Parse(s));
        }

        internal static DateTime ToDateTime(object v)
        {
            if (NotNull(v) is DateTime)
                return (DateTime)v;
            return DateTime.ParseExact(Convert.ToString(v, Inv).Trim(), DateFormats, Inv, DateTimeStyles.None);
        }

        internal static string ToString(object v)
        {
            return (string)Coerce(NotNull(v), typeof(string), Inv);
        }

        internal static T To<T>(object v)
        {
            return (T)Convert.ChangeType(NotNull(v), typeof(T), Inv);
        }

        /// <summary>Equality that ignores the width of numbers (a bound int finds a bigint key).</summary>
        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b))
                return true;
            if (a == null || b == null || a is DBNull || b is DBNull || a is string || b is string)
                return false;
            IConvertible ca = a as IConvertible, cb = b as IConvertible;
            if (ca == null || cb == null || a is DateTime || b is DateTime)
                return false;
            try
            {
                return ca.ToDecimal(Inv) == cb.ToDecimal(Inv);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    internal static class SqlTranslator
    {
        private const string StrfFormat = "'%Y-%m-%dT%H:%M:%S'";
        private static readonly Regex Identity = new Regex(@"@@IDENTITY\b", RegexOptions.IgnoreCase);
        private static readonly Regex DateFunction = new Regex(@"\b(DATEADD|DATEDIFF)\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex DateSum = new Regex(@"\b(?<x>[A-Za-z_][\w.]*)\s*\+\s*(?<p>@\w+)\s*-\s*(?<y>[A-Za-z_][\w.]*)\b");
        private static readonly Regex Parameter = new Regex(@"(?<![@\w])@\w+");
        private static readonly Regex FromTable = new Regex(@"\GFROM\s+(?<t>[A-Za-z_]\w*)(?:\s+(?:AS\s+)?(?<a>[A-Za-z_]\w*))?", RegexOptions.IgnoreCase);
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "WHERE", "ORDER", "GROUP", "HAVING", "LEFT", "RIGHT", "INNER", "OUTER", "CROSS", "FULL", "NATURAL", "JOIN", "ON", "UNION", "LIMIT" };

        internal static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        // ---------------------------------------------------------------- translation

        internal static string Translate(string sql, SqlCeParameterCollection parameters)
        {
            // Only @@IDENTITY, DATEADD, DATEDIFF and the date sum are rewritten. Other T-SQL, such
            // as GETDATE or CONVERT, reaches SQLite unchanged and fails there unless SQLite knows
            // it. After an insert into a table without an identity column, last_insert_rowid()
            // still gives the new rowid, where SQL Server Compact gives NULL.
            sql = ReplaceOutsideQuotes(sql, Identity, m => "last_insert_rowid()");
            sql = DateFunctions(sql);
            return ReplaceOutsideQuotes(sql, DateSum, m =>
            {
                SqlCeParameter p = parameters == null ? null : parameters.Find(m.Groups["p"].Value);
                if (p == null || !(p.Value is DateTime || p.SqlDbType == SqlDbType.DateTime || p.SqlDbType == SqlDbType.SmallDateTime))
                    return m.Value;
                return "strftime(" + StrfFormat + ", " + Seconds(m.Groups["x"].Value) + " + " + Seconds(m.Groups["p"].Value)
                    + " - " + Seconds(m.Groups["y"].Value) + ", 'unixepoch')";
            });
        }

        private static string Seconds(string date)
        {
            return "CAST(strftime('%s', " + date + ") AS INTEGER)";
        }

        /// <summary>Marks the characters inside '...', "..." and [...].</summary>
        private static bool[] Quoted(string sql)
        {
            bool[] quoted = new bool[sql.Length];
            char close = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (close != '\0')
                {
                    quoted[i] = true;
                    if (c == close)
                    {
                        if (close != ']' && i + 1 < sql.Length && sql[i + 1] == close)
                            quoted[++i] = true;
                        else
                            close = '\0';
                    }
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    close = c == '[' ? ']' : c;
                    quoted[i] = true;
                }
            }
            return quoted;
        }

        private static string ReplaceOutsideQuotes(string sql, Regex regex, MatchEvaluator evaluator)
        {
            bool[] quoted = Quoted(sql);
            return regex.Replace(sql, m => quoted[m.Index] ? m.Value : evaluator(m));
        }

        private static string DateFunctions(string sql)
        {
            bool[] quoted = Quoted(sql);
            foreach (Match m in DateFunction.Matches(sql))
            {
                if (quoted[m.Index])
                    continue;
                int open = m.Index + m.Length - 1, depth = 0, start = open + 1, close = -1;
                List<string> args = new List<string>();
                for (int i = open; i < sql.Length && close < 0; i++)
                {
                    if (quoted[i])
                        continue;
                    if (sql[i] == '(')
                        depth++;
                    else if (sql[i] == ')' && --depth == 0)
                        close = i;
                    else if (sql[i] == ',' && depth == 1)
                    {
                        args.Add(sql.Substring(start, i - start));
                        start = i + 1;
                    }
                }
                if (close < 0 || args.Count != 2)
                    throw new SqlCeException(0, "There is an error in the arguments of " + m.Groups[1].Value + ".");
                args.Add(sql.Substring(start, close - start));
                for (int i = 0; i < args.Count; i++)
                    args[i] = DateFunctions(args[i]).Trim();
                string part = args[0].ToLowerInvariant();
                string replacement = m.Groups[1].Value.ToUpperInvariant() == "DATEADD"
                    ? "strftime(" + StrfFormat + ", " + args[2] + ", CAST(" + args[1] + " AS INTEGER) || ' " + DateAddUnit(part) + "')"
                    : DateDiff(part, args[1], args[2]);
                return sql.Substring(0, m.Index) + replacement + DateFunctions(sql.Substring(close + 1));
            }
            return sql;
        }

        private static string DateAddUnit(string part)
        {
            switch (part)
            {
                case "day": case "dd": case "d": return "days";
                case "hour": case "hh": return "hours";
                case "minute": case "mi": case "n": return "minutes";
                case "second": case "ss": case "s": return "seconds";
                case "month": case "mm": case "m": return "months";
                case "year": case "yy": case "yyyy": return "years";
            }
            // Date parts such as week, quarter, dayofyear, weekday and millisecond end here with
            // an error, although SQL Server Compact's DATEADD accepts them.
            throw new SqlCeException(0, "DATEADD: the date part '" + part + "' is not supported.");
        }

        private static string DateDiff(string part, string start, string end)
        {
            int unit;
            switch (part)
            {
                case "day": case "dd": case "d":
                    return "CAST(julianday(date(" + end + ")) - julianday(date(" + start + ")) AS INTEGER)";
                case "hour": case "hh": unit = 3600; break;
                case "minute": case "mi": case "n": unit = 60; break;
                case "second": case "ss": case "s": unit = 1; break;
                // DATEDIFF here knows only day, hour, minute and second. Month, year, week,
                // quarter and millisecond, which SQL Server Compact accepts, throw instead.
                default: throw new SqlCeException(0, "DATEDIFF: the date part '" + part + "' is not supported.");
            }
            return "(" + Seconds(end) + " / " + unit + " - " + Seconds(start) + " / " + unit + ")";
        }

        /// <summary>The position of the outermost FROM, or -1.</summary>
        private static int TopLevelFrom(string sql)
        {
            bool[] quoted = Quoted(sql);
            int depth = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                if (quoted[i])
                    continue;
                if (sql[i] == '(')
                    depth++;
                else if (sql[i] == ')')
                    depth--;
                else if (depth == 0 && i + 4 <= sql.Length && string.Compare(sql, i, "FROM", 0, 4, StringComparison.OrdinalIgnoreCase) == 0
                         && (i == 0 || !IsWordChar(sql[i - 1])) && (i + 4 == sql.Length || !IsWordChar(sql[i + 4])))
                    return i;
            }
            return -1;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@';
        }

        // ---------------------------------------------------------------- execution

        /// <summary>A SQLite command for translated SQL, with the parameters the text names.</summary>
        private static SqliteCommand Prepare(SqlCeConnection connection, string sql, SqlCeParameterCollection parameters)
        {
            SqliteCommand cmd = connection.Native.CreateCommand();
            cmd.CommandText = sql;
            bool[] quoted = Quoted(sql);
            HashSet<string> seen = new HashSet<string>(StringComparer.Ordinal);
            foreach (Match m in Parameter.Matches(sql))
            {
                if (quoted[m.Index] || !seen.Add(m.Value))
                    continue;
                SqlCeParameter p = parameters == null ? null : parameters.Find(m.Value);
                if (p == null)
                {
                    cmd.Dispose();
                    throw new SqlCeException(0, "The parameter " + m.Value + " has no value.");
                }
                cmd.Parameters.Add(new SqliteParameter(m.Value, Conv.ToDb(p.Value)));
            }
            return cmd;
        }

        internal static int NonQuery(SqlCeConnection connection, string sql, SqlCeParameterCollection parameters)
        {
            using (SqliteCommand cmd = Prepare(connection, Translate(sql, parameters), parameters))
                return SqlCeException.Guard(() => cmd.ExecuteNonQuery());
        }

        /// <summary>Runs a query and reads all its rows. An updatable set also reads the rowid of its
        /// base table (the first table after the outermost FROM, or the TableDirect table).</summary>
        internal static SqlCeResultSet Query(SqlCeConnection connection, string sql, SqlCeParameterCollection parameters,
            ResultSetOptions options, string table)
        {
            sql = Translate(sql, parameters);
            bool rowid = false;
            if ((options & ResultSetOptions.Updatable) != 0)
            {
                int from = TopLevelFrom(sql);
                string alias = table == null ? null : Quote(table);
                if (from >= 0 && table == null)
                {
                    Match m = FromTable.Match(sql, from);
                    if (m.Success)
                    {
                        table = m.Groups["t"].Value;
                        alias = m.Groups["a"].Success && !Keywords.Contains(m.Groups["a"].Value) ? m.Groups["a"].Value : table;
                    }
                }
                if (from >= 0 && table != null)
                {
                    sql = sql.Insert(from, ", " + alias + ".rowid AS __ce_rowid ");
                    rowid = true;
                }
            }
            using (SqliteCommand cmd = Prepare(connection, sql, parameters))
                return SqlCeException.Guard(() => Read(connection, cmd, options, rowid ? table : null));
        }

        private static SqlCeResultSet Read(SqlCeConnection connection, SqliteCommand cmd, ResultSetOptions options, string table)
        {
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                int count = reader.FieldCount - (table != null ? 1 : 0);
                DataTable schema = reader.GetSchemaTable();
                ColumnInfo[] columns = new ColumnInfo[count];
                for (int i = 0; i < count; i++)
                {
                    DataRow s = schema.Rows[i];
                    ColumnInfo c = new ColumnInfo();
                    c.Name = reader.GetName(i);
                    c.DeclaredType = reader.GetDataTypeName(i);
                    c.BaseTable = s["BaseTableName"] as string;
                    c.BaseColumn = s["BaseColumnName"] as string;
                    c.AllowDBNull = !(s["AllowDBNull"] is bool) || (bool)s["AllowDBNull"];
                    c.IsKey = s["IsKey"] is bool && (bool)s["IsKey"];
                    c.IsAutoIncrement = s["IsAutoIncrement"] is bool && (bool)s["IsAutoIncrement"];
                    c.Describe();
                    columns[i] = c;
                }
                List<SqlCeResultSet.Row> rows = new List<SqlCeResultSet.Row>();
                while (reader.Read())
                {
                    object[] values = new object[count];
                    for (int i = 0; i < count; i++)
                        values[i] = Conv.Coerce(reader.GetValue(i), columns[i].Type, Conv.Inv);
                    rows.Add(new SqlCeResultSet.Row(values, table != null ? Convert.ToInt64(reader.GetValue(count)) : 0));
                }
                // an expression column takes the type of its first value
                for (int i = 0; i < count; i++)
                    for (int r = 0; columns[i].Type == null && r < rows.Count; r++)
                        if (!(rows[r].Values[i] is DBNull))
                            columns[i].Type = rows[r].Values[i].GetType();
                return new SqlCeResultSet(connection, columns, rows, options, table);
            }
        }

        /// <summary>SELECT for a TableDirect command; the key values go into keys as @__key0, ...</summary>
        internal static string TableDirectSql(SqlCeConnection connection, string table, string index, object[] key,
            SqlCeParameterCollection keys)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM ").Append(Quote(table));
            if (string.IsNullOrEmpty(index))
                return sql.ToString();
            List<string> columns = IndexColumns(connection, table, index);
            for (int i = 0; key != null && i < key.Length; i++)
            {
                if (i >= columns.Count)
                    throw new SqlCeException(0, "The range has more values than the index " + index + " has columns.");
                sql.Append(i == 0 ? " WHERE " : " AND ").Append(Quote(columns[i])).Append(" = @__key").Append(i);
                keys.Add("@__key" + i, SqlDbType.Variant).Value = key[i];
            }
            sql.Append(" ORDER BY ");
            for (int i = 0; i < columns.Count; i++)
                sql.Append(i == 0 ? string.Empty : ", ").Append(Quote(columns[i]));
            return sql.ToString();
        }

        /// <summary>The columns of a table's index. SQLite index names hold for the whole file, so
        /// "name_table" or "table_name" also counts as the table's index "name"; a name starting with "pk" that is no
        /// index means the primary key (SQLite keeps an INTEGER PRIMARY KEY without an index).</summary>
        private static List<string> IndexColumns(SqlCeConnection connection, string table, string index)
        {
            List<string> columns = new List<string>();
            foreach (object[] row in Pragma(connection, "PRAGMA index_list(" + Quote(table) + ")"))
            {
                string name = (string)row[1];
                if (string.Equals(name, index, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(name, index + "_" + table, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(name, table + "_" + index, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (object[] col in Pragma(connection, "PRAGMA index_info(" + Quote(name) + ")"))
                        columns.Add((string)col[2]);
                    return columns;
                }
            }
            if (index.StartsWith("pk", StringComparison.OrdinalIgnoreCase))
            {
                SortedList<long, string> key = new SortedList<long, string>();
                foreach (object[] col in Pragma(connection, "PRAGMA table_info(" + Quote(table) + ")"))
                    if (Convert.ToInt64(col[5]) > 0)
                        key.Add(Convert.ToInt64(col[5]), (string)col[1]);
                columns.AddRange(key.Values);
            }
            if (columns.Count == 0)
                throw new SqlCeException(0, "The specified index does not exist. [ " + index + ", " + table + " ]");
            return columns;
        }

        private static List<object[]> Pragma(SqlCeConnection connection, string sql)
        {
            using (SqliteCommand cmd = connection.Native.CreateCommand())
            {
                cmd.CommandText = sql;
                return SqlCeException.Guard(() =>
                {
                    List<object[]> rows = new List<object[]>();
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    return rows;
                });
            }
        }
    }
}
