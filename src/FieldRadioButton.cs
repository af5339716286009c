/*
 * Binds a column to a radio button's Checked property and reports the state as 1 when checked and
 * 0 otherwise, the same form the check box field uses.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldRadioButton : FieldBase
    {
        internal FieldRadioButton(ushort Ordinal, RadioButton Control, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
        }

        override protected string BindProperty()
        {
            return "Checked";
        }

        internal override string ControlDBValAsString()
        {
            return (((RadioButton)m_Control).Checked ? "1" : "0");
        }
    }
}
