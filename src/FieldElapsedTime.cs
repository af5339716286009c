/*
 * Shows a stored number of seconds as hours and minutes on a link label, and turns edited text
 * back into seconds through the binding's Format and Parse events. Format uses one static handler
 * shared by every field. Parse is made per field because it reads that field's AllowNeg setting.
 * The separator and the scratch builder are static and shared. With TTSystem.DecTimes set, minutes
 * are written and read as hundredths of an hour after the decimal separator.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldElapsedTime : FieldBase
    {
        private static string m_TimeSep = ":";
        private static StringBuilder m_TmpTimeVal = new StringBuilder(30);
        static ConvertEventHandler m_StaticFormatHandler = new ConvertEventHandler(Format);
        bool m_AllowNeg;

        static internal string TimeSeparator
        {
            get
            {
                return m_TimeSep;
            }
            set
            {
                m_TimeSep = value;
            }
        }

        static internal string Seconds2String(long secs)
        {
            string shortTime;
            bool negative = false;
            if (secs < 0)
            {
                // The sign is removed so both divisions truncate toward zero and minutes stay
                // non-negative, and it is put back on the hours only. A value under one hour
                // gets the sign written before its zero hours, so -1800 shows as -0:30.
                secs = -secs;
                negative = true;
            }
            string sep;
            long minutes = (secs / 60) % 60;
            if (TTSystem.DecTimes)
            {
                // Scales 0 to 59 minutes into 0 to 98 hundredths, truncating: 30 becomes 50 and 45
                // becomes 75.
                minutes = minutes * 10 / 6;
                sep = TTSystem.DecimalSeparator;
            }
            else
                sep = m_TimeSep;
            // With an hour of 3600 seconds, 5400 gives hours 1 and minutes 30, so it shows as
            // 1:30, or as 1.50 in decimal mode.
            long hours = secs / TTSystem.HOURLEN;
            if (negative)
                hours = -hours;
            shortTime = String.Format("{0}{1:d}{2}{3:d2}", (negative && hours == 0) ? "-" : "", hours, sep, minutes);
            return shortTime;
        }

        // convert the string H:M to number of seconds
        static internal long StringHM2Seconds(string CtrlText, bool AllowNeg)
        {
            long lNewVal = 0;
            m_TmpTimeVal.Length = 0;
            int i, length;
            // Skips everything before the first digit, or before a minus sign when negatives are
            // allowed. If neither is found, i ends past the text and the result is 0.
            for (i = 0, length = CtrlText.Length - 1; i <= length; i++)
            {
                if (Char.IsDigit(CtrlText[i]) || (AllowNeg && (CtrlText[i] == '-')))
                    break;
            }
            m_TmpTimeVal.Length = 0;
            // Collects the hours digits. A minus sign is taken only as the first character.
            for (; i <= length; i++)
            {
                if (Char.IsDigit(CtrlText[i]) || ((m_TmpTimeVal.Length == 0) && (CtrlText[i] == '-')))
                {
                    m_TmpTimeVal.Append(CtrlText[i]);
                    continue;
                }
                else
                    break;
            }
            // The sign comes from the text rather than from the parsed number, so -0:30 still
            // counts as negative even though -0 parses as zero.
            bool negHours = (m_TmpTimeVal.Length > 0) && (m_TmpTimeVal[0] == '-');
            if (m_TmpTimeVal.Length > 0)
                lNewVal += Convert.ToInt64(m_TmpTimeVal.ToString()) * TTSystem.HOURLEN;
            // Skips the separator, whatever character it is, up to the next group of digits.
            for (; i <= length; i++)
            {
                if (Char.IsDigit(CtrlText[i]))
                    break;
            }
            m_TmpTimeVal.Length = 0;
            for (; i <= length; i++)
            {
                if (Char.IsDigit(CtrlText[i]))
                {
                    m_TmpTimeVal.Append(CtrlText[i]);
                    continue;
                }
                else
                    break;
            }
            // -1:30 gives -3600 - 1800 = -5400, and 1.50 in decimal mode gives 3600 + 50*36 =
            // 5400. With no second group, the lone number is read as minutes by dividing by 60, so
            // 90 gives 90*3600/60 = 5400.
            if (m_TmpTimeVal.Length > 0)
            {
                if (TTSystem.DecTimes)
                {
                    long lminutes = Convert.ToInt64(m_TmpTimeVal.ToString()) * 36;
                    if (negHours)
                        lNewVal -= lminutes;
                    else
                        lNewVal += lminutes;                    
                }
                else
                {
                    long lminutes = Convert.ToInt64(m_TmpTimeVal.ToString()) * 60;
                    if (negHours)
                        lNewVal -= lminutes;
                    else
                        lNewVal += lminutes;
                }
            }
            else
                lNewVal /= 60;
            return lNewVal;
        }

        internal FieldElapsedTime(ushort Ordinal, LinkLabel Control, bool AllowNeg, SqlCeResultSet ResultSet)
            : base(Ordinal, Control, ResultSet)
        {
            m_AllowNeg = AllowNeg;
            m_FormatHandler = m_StaticFormatHandler;
            m_ParseHandler = new ConvertEventHandler(Parse);
        }

        private static void Format(object sender, ConvertEventArgs cevent)
        {
            if (cevent.DesiredType == typeof(string))
                cevent.Value = Seconds2String(Convert.ToInt64(cevent.Value.ToString()));
        }

        private void Parse(object sender, ConvertEventArgs cevent)
        {
            if ((cevent.DesiredType == typeof(long)) || (cevent.DesiredType == typeof(int)))
                cevent.Value = StringHM2Seconds(cevent.Value.ToString(), m_AllowNeg);
        }

		/// <summary>
		/// Returns the displayed hours-and-minutes text, not the count of seconds.
		/// </summary>
		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}

    }
}
