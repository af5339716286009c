/*
 * Binds an image column to a Signature control's PNG byte property. A database null is shown as an
 * empty byte array, and an empty array is stored back as null, so a blank signature leaves the
 * column null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldImage : FieldBase
    {
        internal FieldImage(ushort Ordinal, Signature Control, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
            m_FormatHandler = new ConvertEventHandler(Format);
            m_ParseHandler = new ConvertEventHandler(Parse);
        }

        private void Format(object sender, ConvertEventArgs cevent)
        {
            if (cevent.Value == DBNull.Value)
                cevent.Value = new byte[0];
        }

        private void Parse(object sender, ConvertEventArgs cevent)
        {
            if (((byte[])cevent.Value).GetLength(0) == 0)
                cevent.Value = DBNull.Value;
            
        }

        override protected string BindProperty()
        {
            return "ImageBytesAsPNG";
        }

        /// <summary>
        /// Reports 1 when the control holds a drawing and an empty string otherwise, never the
        /// image bytes.
        /// </summary>
        internal override string ControlDBValAsString()
        {
            return (((Signature)m_Control).HasData ? "1" : String.Empty);
        }

    }
}
