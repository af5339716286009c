/*
 * A value type that pairs a one-letter type code with a long and a short display caption. It also
 * holds a static table of five such entries and two lookups that find a code's caption by linear
 * search, returning an empty string when no entry matches.
 */
using System;
using System.Text;

namespace TimeTrackMobile
{
    public struct TTSerType
    {
        private string m_Caption;
        private string m_ShortCaption;
        private string m_Type;
        public TTSerType (string Caption, string ShortCaption, string Type)
        {
            m_Caption = Caption;
            m_ShortCaption = ShortCaption;
            m_Type = Type;
        }
        public string Caption { get { return m_Caption; } }
        public string ShortCaption { get { return m_ShortCaption; } }
        public string Type { get { return m_Type; } }

        /// <summary>
        /// Matching uses string equality, so it is exact and case-sensitive; a null or unknown code
        /// falls through the loop to the empty string.
        /// </summary>
        static internal string FindCaptionFromSerType (string SerType)
        {
            int i, n = SerTypes.Length;
            for (i=0; i<n; i++)
                if (SerTypes[i].Type == SerType)
                    return SerTypes[i].Caption;
            return string.Empty;
        }
        static internal string FindShortCaptionFromSerType (string SerType)
        {
            int i, n = SerTypes.Length;
            for (i=0; i<n; i++)
                if (SerTypes[i].Type == SerType)
                    return SerTypes[i].ShortCaption;
            return string.Empty;
        }

        /// <summary>
        /// Captions are read from resources once, during static initialization, and are not
        /// refreshed afterwards; both lookups return the first entry with a matching code.
        /// </summary>
        public static TTSerType[] SerTypes = new TTSerType[]
        {
            new TTSerType (Properties.Resources.sertypeTime,	  TTSystem.ResourceManager.GetString("sertypeTimeShort"),	"T"),
            new TTSerType (Properties.Resources.sertypeFixed,	  TTSystem.ResourceManager.GetString("sertypeFixedShort"),	"F"),
            new TTSerType (Properties.Resources.sertypeAbsence,	  TTSystem.ResourceManager.GetString("sertypeAbsenceShort"),	"A"),
            new TTSerType (Properties.Resources.sertypeCount,	  TTSystem.ResourceManager.GetString("sertypeCountShort"),	"C"),
            new TTSerType (Properties.Resources.sertypeDistance,  TTSystem.ResourceManager.GetString("sertypeDistanceShort"),	"D"),
        };
    }
}
