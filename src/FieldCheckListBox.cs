/*
 * Binds a column to a CheckListBox's Code property and reports that code as text for database use.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldCheckListBox : FieldBase
    {
        internal FieldCheckListBox(ushort Ordinal, CheckListBox Control, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
        }

        override protected string BindProperty()
        {
            return "Code";
        }

        /// <summary>
        /// The text comes from Code's own ToString.
        /// </summary>
        internal override string ControlDBValAsString()
        {
            return ((CheckListBox)m_Control).Code.ToString();
        }

    }
}
