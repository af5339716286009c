using System;
using System.Collections;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;

namespace TimeTrackMobile
{
    /// <summary>
    /// Base for local table helpers: builds SQL text for listing, editing and deleting, and keeps
    /// one reusable edit form per table.
    /// </summary>
    internal abstract class TableBase
    {
        /// <summary>
        /// Every table handled here uses "nr" as its primary key column.
        /// </summary>
        protected const string m_PKColumnName = "nr";
        protected readonly string m_Name;
        private string m_Caption;
        private object[] m_DefaultValues = null;
        protected FormEditBase m_Form = null;
        /// <summary>
        /// Tables whose edit form is kept alive after editing, so low-memory cleanup can find and
        /// dispose those forms.
        /// </summary>
        private static ArrayList m_PrevTables = new ArrayList(6);

        protected abstract FormEditBase GetForm(SqlCeResultSet ResultSet);

        internal string Name
        {
            get { return (m_Name); }
        }

        internal string PKColumnName
        {
            get { return (m_PKColumnName); }
        }
        internal string Caption
        {
            get { return (m_Caption); }
            set { m_Caption = value; }
        }

        /// <summary>
        /// Shared buffer reused by each command builder, so every builder resets Length to 0 before
        /// appending.
        /// </summary>
        protected StringBuilder m_tmpstr = new StringBuilder(100);
        protected SqlCeCommand m_ListSqlCmd = new SqlCeCommand();

        protected TableBase(string TableName)
        {
            m_Name = TableName;
        }

        #region Listing
        /// <summary>
        /// Inherited classes that need specific data should override this and create the DataRow from the result set.
        /// </summary>
        internal virtual RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet listRS)
        {
            return new RecordList.DataRow(recordList, listRS);
        }

        internal virtual void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
        {
            throw new Exception("INT: ListUpdateDataRow() not implemented for this table");
        }

        internal virtual void ListCreateDrawRows(RecordList recordList)
        {
        }

        /// <summary>
        /// Create select command to list table.
        /// </summary>
        internal virtual string ListSelTextCmd(long GroupPK)
        {
            // Builds for example "SELECT name, nr FROM busarea"; GroupPK is ignored at this level.
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("SELECT name, nr FROM {0}", m_Name);
            return (m_tmpstr.ToString());
        }

        internal virtual SqlCeCommand ListSelSqlCmd(long GroupPK)
        {
            return null;
        }

        internal virtual string ListDisplayMember()
        {
            return ("name");
        }

        internal virtual string ListValueMember()
        {
            return (m_PKColumnName); // "nr"
        }

        /// <summary>
        /// "name" and PK must come as fixed columns respectivly 0 and last, rest is inbetweem
        /// Override to return different select command if some lookup value should be included.
        /// </summary>
        internal virtual string ListSelectCommandPK(long PrimaryKey)
        {
            return (string.Empty);
        }
        #endregion //Listing

        #region GroupsListing
        internal virtual string GroupsSelectCommand()
        {
            return (string.Empty);
        }
        #endregion //GroupsListing

        #region Deletion
        internal virtual string DeleteCommand(long PrimaryKey, bool OneRecord)
        {
            m_tmpstr.Length = 0;
            // The key is written into the SQL text as a number, so a key of 42 gives "DELETE FROM
            // att WHERE nr=42".
            m_tmpstr.AppendFormat("DELETE FROM {0} WHERE {1}={2}", m_Name, m_PKColumnName, PrimaryKey);
            return (m_tmpstr.ToString());
        }

        /// <summary>
        /// Make sure local table is empty.
        /// </summary>
        internal string DeleteAll()
        {
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("DELETE FROM {0}", m_Name);
            return (m_tmpstr.ToString());
        }
        #endregion // Deletion

        #region Editing
        internal string EditSelectCommand(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("SELECT * FROM {0} WHERE {1}=", m_Name, m_PKColumnName);
            // A negative key means a new row, so the select uses the identity of the last insert.
            if (PrimaryKey >= 0)
                m_tmpstr.Append(PrimaryKey);
            else
                m_tmpstr.Append("@@IDENTITY"); // For SQL Compact this value still refers to a new row!
            return (m_tmpstr.ToString());
        }

        internal string IdentityCommand()
        {
            return (string.Format("SELECT {1} FROM {0} WHERE {1}=@@IDENTITY", m_Name, m_PKColumnName));
        }

        internal object[] DefaultValues
        {
            get { return (m_DefaultValues); }
            set { m_DefaultValues = value; }
        }

        internal virtual string InsertCommand()
        {
            return (string.Empty);
        }
        #endregion // Editing

        #region Record Editing & Displaying
        /// <summary>
        /// Open an edit form by this virtual call since each form type is different.
        /// </summary>
        /// <param name="ParentForm"></param>
        /// <param name="AlwaysDisposeForm">Always dispose form after editing.</param>
        /// <param name="resultSet"></param>
        /// <param name="AllowEdit"></param>
        internal bool RecordEdit(Form ParentForm, bool AlwaysDisposeForm, SqlCeResultSet resultSet, SqlCeConnection Connection, bool AllowEdit, bool IsNew)
        {
            // Returns true only when the form reports a change; any exception shows an error and
            // returns false.
            bool resultChanged = false;
            FormEditBase editForm = null;
            try
            {
                // Take progress to indicate to the user that the containerfrom (main form) is busy (not perfect), and disable GUI lock (inconsistency workaround)
                FormEditBase.ProgressBegin();

                // If no form exists yet hold reference to current table
                bool holdForm = (m_Form == null && !AlwaysDisposeForm);
                // Subclasses may return null, and then no form is shown.
                editForm = GetForm(resultSet);
                if (editForm != null)
                {
                    // The owner stays set while the dialog runs; clearing it afterwards marks the
                    // form as free for low-memory disposal.
                    editForm.Owner = ParentForm; // Make sure ShowDialog is modal to our window due to dublicate 'nr' and writing to table.

                    // Only a newly created form that is to be kept is recorded, so each table
                    // enters the list once.
                    if (holdForm)
                    {
                        m_PrevTables.Add(this);
                    }

                    editForm.RS = resultSet;
                    editForm.Conn = Connection;
                    editForm.AllowEdit = AllowEdit;
                    editForm.IsNew = IsNew;
                    editForm.ShowDialog();
                    resultChanged = editForm.FormModified();
                    editForm.Owner = null;
                }
            }
            catch (Exception ex)
            {
                resultChanged = false;
                TTSystem.ShowException(ex);
            }
            finally
            {
                // The finally block always runs, so the form is released and the progress
                // indicator always ends, even after an error.
                if (AlwaysDisposeForm)
                {
                    DisposeForm();
                }

                DisposeFormsAndGCIfLowMem(false);

                // Release frames
                FormEditBase.ProgressEnd();
            }
            return (resultChanged);
        }

        /// <summary>
        /// Dispose edit forms for tables that lost their owner.
        /// This to save memory.
        /// </summary>
        public static bool DisposeFormsAndGCIfLowMem(bool force)
        {
            // Returns true when cleanup ran, either forced or because memory was low.
            bool disposed = false;

            // Manage memory and close old editform that has lost its owner
            TTSystem.MemoryStatus mem_stat;
            TTSystem.GlobalMemoryStatus(out mem_stat);
            // The threshold is 10,000,000 bytes, about 10 MB of free physical memory.
            if (force || mem_stat.AvailablePhysical < (10 * 1000 * 1000)) // "AvailablePhysical" is specified in bytes
            {
                disposed = true;
                int size = m_PrevTables.Count;
                if (size > 0)
                {
                    int i = 0;
                    // The index advances only when nothing is removed, because disposing a form
                    // removes the current entry from the list.
                    while (i < m_PrevTables.Count)
                    {
                        TableBase tableBase = (TableBase)m_PrevTables[i];
                        if (tableBase.m_Form.Owner == null)
                        {
                            tableBase.DisposeForm();
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                // Collection runs even when no form was disposed.
                GC.Collect();
            }

            return (disposed);
        }

        /// <summary>
        /// Disposes this table's kept form and takes its entry off the shared list if found; does
        /// nothing when there is no form.
        /// </summary>
        protected void DisposeForm()
        {
            if (m_Form != null)
            {
                int i = 0;
                for (; i < m_PrevTables.Count; i++)
                {
                    if (((TableBase)m_PrevTables[i]).m_Form == m_Form)
                    {
                        break;
                    }
                }
                m_Form.Dispose();
                m_Form = null;
                if (i < m_PrevTables.Count)
                {
                    m_PrevTables.RemoveAt(i);
                }
            }

        }
        #endregion // Record Editing & Displaying

        #region Export
        internal virtual string ExportSelectCommand(long PrimaryKey)
        {
            return (string.Empty);
        }
        #endregion // Export
    }
}
