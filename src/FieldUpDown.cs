/*
 * Binds a column to an up-down control through the default bound property and reports the
 * control's displayed text.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldUpDown : FieldBase
    {
        internal FieldUpDown(ushort Ordinal, UpDownBase Control, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
        }

		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}
	}
}
