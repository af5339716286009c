// Replacement for System.Data.SqlServerCe over SQLite (Mono.Data.Sqlite): the exception and its errors.
// SQLite failures are given the native error numbers of SQL Server Compact that the callers test:
// 25016 unique violation, 25005 NOT NULL violation, 25025 row missing / key still referenced.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeError
    {
        internal SqlCeError(int nativeError, string message)
        {
            NativeError = nativeError;
            Message = message;
        }

        public int NativeError { get; private set; }
        public string Message { get; private set; }

        public override string ToString()
        {
            return Message;
        }
    }

    public sealed class SqlCeErrorCollection : IEnumerable
    {
        private readonly List<SqlCeError> m_Errors = new List<SqlCeError>();

        internal SqlCeErrorCollection(SqlCeError error)
        {
            m_Errors.Add(error);
        }

        public SqlCeError this[int index] { get { return m_Errors[index]; } }
        public int Count { get { return m_Errors.Count; } }
        public IEnumerator GetEnumerator() { return m_Errors.GetEnumerator(); }
    }

    public sealed class SqlCeException : DbException
    {
        internal const int UniqueViolation = 25016;
        internal const int NullViolation = 25005;
        internal const int RowNotFound = 25025;
        internal const int FileNotFound = 25046;
        internal const int FileExists = 25114;
        internal const int AlreadyUpgraded = 25139;

        private readonly SqlCeErrorCollection m_Errors;

        internal SqlCeException(int nativeError, string message, Exception inner = null)
            : base(message, inner)
        {
            m_Errors = new SqlCeErrorCollection(new SqlCeError(nativeError, message));
        }

        public SqlCeErrorCollection Errors { get { return m_Errors; } }
        public int NativeError { get { return m_Errors[0].NativeError; } }

        /// <summary>Maps a SQLite failure; errors without a Compact equivalent keep SQLite's code.</summary>
        internal static SqlCeException From(SqliteException e)
        {
            string msg = e.Message;
            int native = (int)e.ErrorCode;
            if (msg.Contains("UNIQUE constraint failed") || msg.Contains("PRIMARY KEY constraint failed"))
                native = UniqueViolation;
            else if (msg.Contains("NOT NULL constraint failed"))
                native = NullViolation;
            else if (msg.Contains("FOREIGN KEY constraint failed"))
                native = RowNotFound;
            return new SqlCeException(native, msg, e);
        }

        /// <summary>Runs a SQLite call and turns its failures into SqlCeException.</summary>
        internal static T Guard<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException e)
            {
                throw From(e);
            }
        }
    }
}
