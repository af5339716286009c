/*
 * Wraps one SQL Server Compact connection and one reusable command for the rest of the program.
 * Callers open the connection on demand through ConnOpen, run text, table-direct or caller-built
 * commands, and receive scalars, row counts or updatable result sets. RecordEdit and RecordNew
 * combine these with a table's own insert, select and edit-form logic, handing a live result set
 * back by reference and disposing the one it replaces. The string-based methods all reuse m_Cmd,
 * so each call overwrites the command text and type left by the one before. ShowSqlError turns SQL
 * errors into warning boxes.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.IO;
using TimeTrackMobile.Properties;

namespace TimeTrackMobile
{
	internal class DBTask : IDisposable
	{
		/// <summary>
		/// Created without a connection string; ConnOpen assigns TTSystem.ConnectionString before
		/// each open.
		/// </summary>
		private SqlCeConnection m_Conn;
		private SqlCeCommand m_Cmd;
		private bool m_IsDisposed;

		/// <summary>
		/// requires closing the connection later with ConnClose
		/// </summary>
		internal DBTask()
		{
			m_Conn = new SqlCeConnection();
			m_Cmd = m_Conn.CreateCommand();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Closes the connection only on the first call with disposing true; the flag is set either
		/// way, so later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_IsDisposed)
			{
				if (disposing)
				{
					ConnClose();
				}
			}
			m_IsDisposed = true;
		}

		internal void ConnOpen()
		{
			// State is tested as a bit flag, so any state that includes Open skips reopening.
			if ((m_Conn.State & ConnectionState.Open) == 0)
			{
				m_Conn.ConnectionString = TTSystem.ConnectionString;
				m_Conn.Open();
			}
		}

		internal void ConnClose()
		{
			// Closes from any state other than Closed and does nothing when already closed, so
			// repeated calls are harmless.
			if (m_Conn.State != ConnectionState.Closed)
			{
				m_Conn.Close();
			}
		}

		internal SqlCeConnection ConnectionGet()
		{
			return m_Conn;
		}

		internal bool ConnectionIsOpen()
		{
			return ((m_Conn != null) && ((m_Conn.State & ConnectionState.Open) != 0));
		}

		/// <summary>
		/// Upgrades the database file with the wait cursor shown and treats native error 25139 as
		/// success. Other failures show a box and return false. Only after the file step succeeds
		/// does TableTrans.CheckVersion run, and its result becomes the return value.
		/// </summary>
		internal static bool DBUpgrade()
		{
			bool result = false;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				using (SqlCeEngine engine = new SqlCeEngine(TTSystem.ConnectionString))
				{
					engine.Upgrade();
					result = true;
				}
			}
			catch (SqlCeException sqlexcep)
			{
				if (sqlexcep.NativeError == 25139) // database is up to date
				{
					result = true;
				}
				else
				{
					ShowSqlError(sqlexcep);
				}
			}
			catch (Exception ex)
			{
				TTSystem.ShowException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			if (result)
			{
				result = TableTrans.CheckVersion();
			}
			return result;
		}

		/// <summary>
		/// Deletes any existing file at BackupFileName, then compacts the live database into it as
		/// a new file. Nothing is caught, so any exception reaches the caller and only the cursor
		/// is restored.
		/// </summary>
		internal bool Backup(string BackupFileName)
		{
			bool result = false;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				File.Delete(BackupFileName);
				using (SqlCeEngine engine = new SqlCeEngine(TTSystem.ConnectionString))
				{
					string backupConnectionString = TTSystem.CreateConnectionString(BackupFileName);
					engine.Compact(backupConnectionString);
					result = true;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			return result;
		}

		/// <summary>
		/// When TTSystem.UseStringRes is set, counts the rows of tblName; above 15 it shows
		/// TTSystem.ShowDemoBox and returns false, and callers then skip their insert or update.
		/// The connection must already be open, since this runs m_Cmd directly.
		/// </summary>
		internal bool vrc(string tblName)
		{
			if (TTSystem.UseStringRes)
			{
				m_Cmd.CommandType = CommandType.Text;
				m_Cmd.CommandText = "SELECT COUNT(*) FROM " + tblName;
				if ((int)m_Cmd.ExecuteScalar() > 15)
				{
					TTSystem.ShowDemoBox(true);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Opens the connection if needed. A SqlCeException yields null plus a warning box when
		/// ShowErrMsg is set, while other exceptions propagate.
		/// </summary>
		internal SqlCeResultSet ExecuteResultSet(SqlCeCommand sqlCmd, DBTASK_RS_TYPE RSType, bool ShowErrMsg)
		{
			SqlCeResultSet rs = null;
			try
			{
				ConnOpen();
				sqlCmd.Connection = m_Conn;
				rs = sqlCmd.ExecuteResultSet(GetResultSetOptions(RSType));
			}
			catch (SqlCeException sqlexcep)
			{
				rs = null;
				if (ShowErrMsg)
				{
					ShowSqlError(sqlexcep);
				}
			}
			return rs;
		}

		internal SqlCeResultSet ExecuteResultSet(string SelectCommand, DBTASK_RS_TYPE RSType, bool ShowErrMsg)
		{
			SqlCeResultSet rs = null;
			if (SelectCommand != null)
			{
				try
				{
					ConnOpen();
					m_Cmd.CommandType = CommandType.Text;
					m_Cmd.CommandText = SelectCommand;
					rs = m_Cmd.ExecuteResultSet(GetResultSetOptions(RSType));
				}
				catch (SqlCeException sqlexcep)
				{
					rs = null;
					if (ShowErrMsg)
					{
						ShowSqlError(sqlexcep);
					}
				}
			}
			return rs;
		}

		/// <summary>
		/// Reads TableName directly through index pk_nr, limited to rows whose key equals
		/// PrimaryKey. A negative key returns null without any query.
		/// </summary>
		internal SqlCeResultSet ExecuteResultSet(long PrimaryKey, string TableName, DBTASK_RS_TYPE RSType, bool ShowErrMsg)
		{
			SqlCeResultSet rs = null;
			if (PrimaryKey >= 0)
			{
				try
				{
					ConnOpen();
					m_Cmd.CommandType = CommandType.TableDirect;
					m_Cmd.CommandText = TableName;
					m_Cmd.IndexName = "pk_nr";
					m_Cmd.SetRange(DbRangeOptions.Match, new object[] { PrimaryKey }, null);
					rs = m_Cmd.ExecuteResultSet(GetResultSetOptions(RSType));
				}
				catch (SqlCeException sqlexcep)
				{
					rs = null;
					if (ShowErrMsg)
					{
						ShowSqlError(sqlexcep);
					}
				}
			}
			return rs;
		}

		/// <summary>
		/// READER gives None (forward-only, read-only), NORM gives scrollable and updatable, and
		/// FULL adds Sensitive so the set sees changes to the underlying data.
		/// </summary>
		private static ResultSetOptions GetResultSetOptions(DBTASK_RS_TYPE RSType)
		{
			ResultSetOptions opts = ResultSetOptions.None;
			if (RSType == DBTASK_RS_TYPE.NORM)
			{
				opts = ResultSetOptions.Scrollable | ResultSetOptions.Updatable;
			}
			else if (RSType == DBTASK_RS_TYPE.FULL)
			{
				opts = ResultSetOptions.Scrollable | ResultSetOptions.Updatable | ResultSetOptions.Sensitive;
			}
			return opts;
		}

		/// <summary>
		/// Opens the key's row as an updatable set and passes it to RecordEvent. With UseForm,
		/// Table.RecordEdit edits the row and Update writes it back; without UseForm a found row
		/// succeeds with no Update. On success the set replaces ResultSet, disposing the old one,
		/// and the caller then owns it. On failure the new set is disposed and ResultSet is
		/// untouched.
		/// </summary>
		internal bool RecordEdit(Form ParentForm, TableBase Table, long PrimaryKey, ref SqlCeResultSet ResultSet, bool UseForm, bool AlwaysDisposeForm, bool AllowEdit, bool IsNew, RecordList.OnRecordEditEvent RecordEvent)
		{
			bool result = false;
			SqlCeResultSet rs = ExecuteResultSet(PrimaryKey, Table.Name, DBTASK_RS_TYPE.NORM, true);
			if (rs != null)
			{
				result = rs.ReadFirst();
				if (result)
				{
					if (RecordEvent != null)
					{
						RecordEvent(rs);
					}
					if (UseForm)
					{
						result = Table.RecordEdit(ParentForm, AlwaysDisposeForm, rs, m_Conn, AllowEdit, IsNew);
						if (result)
						{
							result = false;
							rs.Update();
							result = true;
						}
					}
				}
			}
			if (result)
			{
				if (ResultSet != null)
				{
					ResultSet.Dispose();
				}
				ResultSet = rs;
			}
			else if (rs != null)
			{
				rs.Dispose();
			}
			return result;
		}

		internal bool RecordNew(Form ParentForm, TableBase Table, ref long PrimaryKey, ref SqlCeResultSet ResultSet, bool UseForm)
		{
			RecordList.DataRow newDataRow = null;
			return RecordNew(ParentForm, Table, ref PrimaryKey, ref ResultSet, UseForm, null, ref newDataRow);
		}

		/// <summary>
		/// Inserts through Table.InsertCommand and, only when exactly one row was affected, reads
		/// it back through Table.EditSelectCommand(-1) to put its key into PrimaryKey. If the edit
		/// form is cancelled, the new row is deleted again while PrimaryKey still holds its key.
		/// The returned set is owned as in RecordEdit.
		/// </summary>
		internal bool RecordNew(Form ParentForm, TableBase Table, ref long PrimaryKey, ref SqlCeResultSet editRS, bool UseForm, RecordList.OnRecordNewEvent RecordEvent, ref RecordList.DataRow newDataRow)
		{
			bool result = false;
			newDataRow = null;
			ConnOpen();
			if (!vrc(Table.Name))
			{
				return false;
			}
			m_Cmd.CommandType = CommandType.Text;
			m_Cmd.CommandText = Table.InsertCommand();
			SqlCeResultSet rs = null;
			int rowCount = m_Cmd.ExecuteNonQuery();
			if (rowCount == 1)
			{
				rs = ExecuteResultSet(Table.EditSelectCommand(-1),
					   DBTASK_RS_TYPE.NORM, true);
				result = (rs != null && rs.ReadFirst());
				if (result)
				{
					if (RecordEvent != null)
					{
						RecordEvent(rs, ref newDataRow);
					}
					PrimaryKey = rs.GetInt64(rs.GetOrdinal(Table.PKColumnName));
					if (UseForm)
					{
						result = Table.RecordEdit(ParentForm, false, rs, m_Conn, true, true);
						if (!result)
						{
							rs.Dispose();
							rs = null;
							RecordDelete(Table, PrimaryKey, false);
						}
					}
				}
			}
			if (result)
			{
				if (editRS != null)
				{
					editRS.Dispose();
				}
				editRS = rs;
			}
			else if (rs != null)
			{
				rs.Dispose();
			}
			return result;
		}

		/// <summary>
		/// A null or all-space delete command deletes nothing and returns 0; otherwise it returns
		/// the affected row count.
		/// </summary>
		internal int RecordDelete(TableBase Table, long PrimaryKey, bool OneRecord)
		{
			ConnOpen();
			m_Cmd.CommandType = CommandType.Text;
			m_Cmd.CommandText = Table.DeleteCommand(PrimaryKey, OneRecord);
			if (m_Cmd.CommandText != null && FieldBase.HasData(m_Cmd.CommandText))
			{
				return m_Cmd.ExecuteNonQuery();
			}
			return 0;
		}

		/// <summary>
		/// Returns 0 for a null command, when vrc refuses the table, and when the statement touches
		/// no rows alike.
		/// </summary>
		internal int ExecuteNonQuery(string Command, string tableName)
		{
			int result = 0;
			if (Command != null)
			{
				ConnOpen();
				if (!vrc(tableName))
				{
					return 0;
				}
				m_Cmd.CommandType = CommandType.Text;
				m_Cmd.CommandText = Command;
				result = m_Cmd.ExecuteNonQuery();
			}
			return result;
		}

		internal int ExecuteNonQuery(SqlCeCommand cmd, string tableName)
		{
			int result = 0;
			if (cmd != null)
			{
				ConnOpen();
				cmd.Connection = m_Conn;
				if (!vrc(tableName))
				{
					return 0;
				}
				result = cmd.ExecuteNonQuery();
			}
			return result;
		}

		internal object ExecuteScalar(SqlCeCommand cmd)
		{
			if (cmd != null)
			{
				ConnOpen();
				cmd.Connection = m_Conn;
				return cmd.ExecuteScalar();
			}
			return null;
		}

		/// <summary>
		/// Returns null for a null command; otherwise opens the connection and returns the first
		/// column of the first row.
		/// </summary>
		internal object ExecuteScalar(string Command)
		{
			if (Command != null)
			{
				ConnOpen();
				m_Cmd.CommandType = CommandType.Text;
				m_Cmd.CommandText = Command;
				return m_Cmd.ExecuteScalar();
			}
			return null;
		}

		/// <summary>
		/// Classifies by the first error only. For any other code it shows every error's message,
		/// one per line.
		/// </summary>
		internal static void ShowSqlError(SqlCeException sqlexcep)
		{
			if (sqlexcep.Errors[0].NativeError == 25016) // not unique
			{
				TTSystem.WarnBoxOnlyOK(Resources.ttctrlMustBeUnique);
			}
			else if (sqlexcep.Errors[0].NativeError == 25005) //not null
			{
				TTSystem.WarnBoxOnlyOK(Resources.ttctrlDataRequired);
			}
			else if (sqlexcep.Errors[0].NativeError == 25025) //ROW_NOT_FOUND
			{
				TTSystem.WarnBoxOnlyOK(Resources.ttctrlDeleteFailed);
			}
			else
			{
				System.Text.StringBuilder msg = new System.Text.StringBuilder(300);

				foreach (SqlCeError err in sqlexcep.Errors)
				{
					msg.Append(err.Message + "\r\n");
				}

				TTSystem.WarnBoxOnlyOK(msg.ToString());
			}
		}

		internal enum DBTASK_RS_TYPE
		{
			READER,
			NORM,
			FULL
		}

		/// <summary>
		/// Pairs a primary key with display text; ToString returns the text, so list controls show
		/// the name while nr keeps the key.
		/// </summary>
		internal class DBListItem
		{
			private long m_nr;
			private string m_name;

			public DBListItem(long PrimaryKey, string DisplayValue)
			{
				m_nr = PrimaryKey;
				m_name = DisplayValue;
			}

			public long nr
			{
				get
				{
					return m_nr;
				}
			}

			public string name
			{
				get
				{
					return m_name;
				}
				set
				{
					m_name = value;
				}
			}

			public override string ToString()
			{
				return m_name;
			}
		}

		/// <summary>
		/// Orders DBListItem objects by name, ignoring case; any other object type fails the cast
		/// with InvalidCastException.
		/// </summary>
		internal class DBListItemComparer : IComparer
		{
			#region IComparer Members

			public int Compare(object x, object y)
			{
				return string.Compare(((DBTask.DBListItem)x).name,
					((DBTask.DBListItem)y).name,
					true);
			}

			#endregion
		}
	}
}
