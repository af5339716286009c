/*
 * Binds a string column to a link label's Tag, clearing the Tag when the field is built, and
 * reports the Tag's text as the field's database value.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldLinkLabelStringTag : FieldBase
    {
        internal FieldLinkLabelStringTag(ushort Ordinal, LinkLabel Control, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
            Control.Tag = null;
        }

        override protected string BindProperty()
        {
            return "Tag";
        }

        internal override string ControlDBValAsString()
        {
            return m_Control.Tag.ToString();
        }

	}
}
