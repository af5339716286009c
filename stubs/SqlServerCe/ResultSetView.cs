// Replacement for System.Data.SqlServerCe over SQLite (Mono.Data.Sqlite): the view of a result set
// for WinForms data binding. ResultSetView is an IBindingList/ITypedList of RowView items with one
// property per column (named as in Columns), so Binding("Text", view, "name") shows a row's column
// and writes an edited value back into that row. The edit stays in the result set until
// SqlCeResultSet.Update() or the binding's EndCurrentEdit (RowView.EndEdit) writes it to the table;
// CancelCurrentEdit takes it back.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    public sealed class ResultSetView : IBindingList, ITypedList
    {
        private readonly SqlCeResultSet m_ResultSet;
        private readonly RowView[] m_Items;
        private readonly string[] m_Columns;
        private readonly PropertyDescriptorCollection m_Properties;

        internal ResultSetView(SqlCeResultSet resultSet)
        {
            m_ResultSet = resultSet;
            ColumnInfo[] columns = resultSet.Columns;
            m_Columns = new string[columns.Length];
            PropertyDescriptor[] properties = new PropertyDescriptor[columns.Length];
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < columns.Length; i++)
            {
                // a name that comes twice (cli.name, proj.name) gets a number
                string name = columns[i].Name;
                for (int n = 1; !names.Add(name); n++)
                    name = columns[i].Name + n.ToString(CultureInfo.InvariantCulture);
                m_Columns[i] = name;
                properties[i] = new ColumnDescriptor(resultSet, i, name);
            }
            m_Properties = new PropertyDescriptorCollection(properties, true);
            m_Items = new RowView[resultSet.Rows.Count];
            for (int i = 0; i < m_Items.Length; i++)
                m_Items[i] = new RowView(this, resultSet.Rows[i]);
        }

        /// <summary>The column names, in ordinal order; binding members of the view.</summary>
        public string[] Columns { get { return m_Columns; } }

        internal SqlCeResultSet ResultSet { get { return m_ResultSet; } }
        internal PropertyDescriptorCollection Properties { get { return m_Properties; } }

        public event ListChangedEventHandler ListChanged;

        internal void OnItemChanged(RowView item)
        {
            ListChangedEventHandler handler = ListChanged;
            if (handler != null)
                handler(this, new ListChangedEventArgs(ListChangedType.ItemChanged, Array.IndexOf(m_Items, item)));
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) { return m_Properties; }
        public string GetListName(PropertyDescriptor[] listAccessors) { return string.Empty; }

        public bool AllowEdit { get { return m_ResultSet.Updatable; } }
        public bool AllowNew { get { return false; } }
        public bool AllowRemove { get { return false; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return true; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public object AddNew() { throw new NotSupportedException(); }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public void RemoveSort() { throw new NotSupportedException(); }
        public void AddIndex(PropertyDescriptor property) { }
        public void RemoveIndex(PropertyDescriptor property) { }

        /// <summary>The first row whose column equals key; numbers of any width compare by value.</summary>
        public int Find(PropertyDescriptor property, object key)
        {
            for (int i = 0; i < m_Items.Length; i++)
                if (Conv.SameValue(property.GetValue(m_Items[i]), key))
                    return i;
            return -1;
        }

        public object this[int index]
        {
            get { return m_Items[index]; }
            set { throw new NotSupportedException(); }
        }

        public int Count { get { return m_Items.Length; } }
        public bool IsReadOnly { get { return !m_ResultSet.Updatable; } }
        public bool IsFixedSize { get { return true; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }
        public bool Contains(object value) { return IndexOf(value) >= 0; }
        public int IndexOf(object value) { return Array.IndexOf(m_Items, value); }
        public int Add(object value) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public void CopyTo(Array array, int index) { m_Items.CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    /// <summary>One row of a ResultSetView.</summary>
    public sealed class RowView : CustomTypeDescriptor, IEditableObject
    {
        private readonly ResultSetView m_View;
        internal readonly SqlCeResultSet.Row Row;

        internal RowView(ResultSetView view, SqlCeResultSet.Row row)
        {
            m_View = view;
            Row = row;
        }

        public SqlCeUpdatableRecord UpdatableRecord { get { return new SqlCeUpdatableRecord(m_View.ResultSet, Row); } }

        public override PropertyDescriptorCollection GetProperties() { return m_View.Properties; }
        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return m_View.Properties; }

        // Changes are remembered from the first one on, so there is nothing to start here.
        public void BeginEdit() { }

        public void EndEdit()
        {
            if (Row.Saved != null)
            {
                m_View.ResultSet.WriteRow(Row);
                m_View.OnItemChanged(this);
            }
        }

        public void CancelEdit()
        {
            SqlCeResultSet.RestoreRow(Row);
        }

        public override string ToString()
        {
            return Row.Values.Length > 0 ? Convert.ToString(Row.Values[0], CultureInfo.CurrentCulture) : string.Empty;
        }
    }

    /// <summary>A row of a result set read and changed by ordinal.</summary>
    public sealed class SqlCeUpdatableRecord
    {
        /// <summary>
        /// Only Int16, Int64 and String accessors exist here, and the indexer only reads; the SQL
        /// Server Compact record has typed getters and setters for the other column types too.
        /// </summary>
        private readonly SqlCeResultSet m_ResultSet;
        private readonly SqlCeResultSet.Row m_Row;

        internal SqlCeUpdatableRecord(SqlCeResultSet resultSet, SqlCeResultSet.Row row)
        {
            m_ResultSet = resultSet;
            m_Row = row;
        }

        public object this[int ordinal] { get { return m_Row.Values[ordinal]; } }
        public short GetInt16(int ordinal) { return Conv.To<short>(this[ordinal]); }
        public long GetInt64(int ordinal) { return Conv.To<long>(this[ordinal]); }
        public string GetString(int ordinal) { return Conv.ToString(this[ordinal]); }
        public void SetString(int ordinal, string value) { m_ResultSet.SetField(m_Row, ordinal, value, Conv.Inv); }
    }

    /// <summary>A column of a ResultSetView as a property of its rows.</summary>
    internal sealed class ColumnDescriptor : PropertyDescriptor
    {
        private readonly SqlCeResultSet m_ResultSet;
        private readonly int m_Ordinal;

        internal ColumnDescriptor(SqlCeResultSet resultSet, int ordinal, string name)
            : base(name, null)
        {
            m_ResultSet = resultSet;
            m_Ordinal = ordinal;
        }

        public override Type ComponentType { get { return typeof(RowView); } }
        public override bool IsReadOnly { get { return !m_ResultSet.Updatable; } }
        public override Type PropertyType { get { return m_ResultSet.GetFieldType(m_Ordinal); } }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }

        public override object GetValue(object component)
        {
            return ((RowView)component).Row.Values[m_Ordinal];
        }

        /// <summary>A blank text for a column that holds no text is stored as NULL.</summary>
        public override void SetValue(object component, object value)
        {
            string text = value as string;
            if (text != null && text.Trim().Length == 0 && PropertyType != typeof(string))
                value = DBNull.Value;
            m_ResultSet.SetField(((RowView)component).Row, m_Ordinal, value, CultureInfo.CurrentCulture);
            OnValueChanged(component, EventArgs.Empty);
        }
    }
}
