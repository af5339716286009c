/*
 * Binds a text column to a link label without overriding the bound property, and caps input length
 * at the column's maximum length from the result set's metadata.
 */
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	class FieldLinkLabel : FieldBase
    {
        internal FieldLinkLabel(ushort Ordinal, LinkLabel Control, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
            Control.MaxLength = (int)ResultSet.GetSqlMetaData(Ordinal).MaxLength;
        }

        internal override string ControlDBValAsString()
        {
            return m_Control.Text;
        }
	}
}
