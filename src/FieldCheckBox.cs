/*
 * Binds a column to a check box's Checked property and reports the box as 1 or 0 text. When
 * Inverted is set, the value is flipped in both directions.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldCheckBox : FieldBase
    {
        private bool m_Inverted;

        internal FieldCheckBox(ushort Ordinal, CheckBox Control, bool Inverted, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
            m_Inverted = Inverted;
            m_FormatHandler = new ConvertEventHandler(Format);
            m_ParseHandler = new ConvertEventHandler(Parse);
        }

        override protected string BindProperty()
        {
            return "Checked";
        }

		/// <summary>
		/// Format and Parse both flip the value, so a round trip is unchanged: a stored true shows
		/// as unchecked, and unchecked saves back as true. Only Boolean conversions are touched.
		/// </summary>
		private void Format(object sender, ConvertEventArgs cevent)
		{
			if (m_Inverted && (cevent.DesiredType == typeof(Boolean)))
				cevent.Value = !((Boolean)cevent.Value);
		}

		private void Parse(object sender, ConvertEventArgs cevent)
		{
			if (m_Inverted && (cevent.DesiredType == typeof(Boolean)))
				cevent.Value = !((Boolean)cevent.Value);
		}

        internal override string ControlDBValAsString()
        {
            return (((CheckBox)m_Control).Checked ? "1" : "0");
        }
    }
}
