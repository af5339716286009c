/*
 * Binds an Int64 column to a link label's Tag, which starts at -1, and caps input length at the
 * column's maximum length.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldLinkLabelInt64Tag : FieldBase
    {
        bool m_Signed;
        internal FieldLinkLabelInt64Tag(ushort Ordinal, LinkLabel Control, bool Signed, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
            m_Signed = Signed;
            Control.Tag = (long)-1;
            Control.MaxLength = (int)ResultSet.GetSqlMetaData(Ordinal).MaxLength;
        }

        override protected string BindProperty()
        {
            return "Tag";
        }

		internal override string ControlDBValAsString()
		{
            // For an unsigned field, any negative Tag, including the starting -1, is reported as
            // an empty string. A signed field reports it as a number.
            if (!m_Signed && ((long)m_Control.Tag < 0))
                return String.Empty;
            return m_Control.Tag.ToString();
		}

	}
}
