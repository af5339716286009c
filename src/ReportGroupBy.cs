/*
 * ReportGroupBy holds one grouping option for a report: the ID of the column it groups by, the SQL
 * column name, a display name, and flags for whether it is used and whether it is summed. It
 * round-trips through the Sql, ID and Code attributes of an XML element. The display name is not
 * stored; like ReportColumn, it is resolved through the provider's ReportGetColumnName by ID. Here
 * SetCode and HasCode are internal, so other classes can work with the flags directly.
 */
using System;

using System.Xml;

namespace TimeTrackMobile
{
    class ReportGroupBy
    {
        const string GROUPBY_XML_NAME = "Name";
        const string GROUPBY_XML_SQLCOLNAME = "Sql";
        const string GROUPBY_XML_ID = "ID";
        const string GROUPBY_XML_CODE = "Code";

        /// <summary>
        /// USE is 1 and SUM is 2, and the pair is saved as one integer, for example 3 when both are
        /// set.
        /// </summary>
        [Flags()]
        internal enum Codes
        {
            NONE = 0x0000,
            USE = 0x0001,
            SUM = 0x0002
        };
        Codes m_Code;

        string m_Name;
        string m_SqlColumnName;
        int m_ColumnID;

        internal ReportGroupBy(string Name, string SqlColumnName, int ColumnID,
                                bool Use, bool Sum)
        {
            m_Name = Name;
            m_SqlColumnName = SqlColumnName;
            m_ColumnID = ColumnID;
            SetCode(Codes.USE, Use);
            SetCode(Codes.SUM, Sum);
        }

        /// <summary>
        /// Sets or clears one bit and keeps the rest, for example m_Code 2 with USE set gives 3.
        /// </summary>
        internal void SetCode(Codes OneCode, bool Value)
        {
            if (Value)
                m_Code |= OneCode;
            else
                m_Code &= ~OneCode;
        }

        /// <summary>
        /// Returns true if any bit of the given mask is set.
        /// </summary>
        internal bool HasCode(Codes code)
        {
            return ((m_Code & code) != 0);
        }

        internal static ReportGroupBy CreateFromXML(XmlElement  xmlGroupBy,
                                                    IReportProvider Provider)
        {
            string           Sql = XmlHelper.GetAttributeValue(xmlGroupBy.Attributes[GROUPBY_XML_SQLCOLNAME]);
            int              ID = Convert.ToInt32(XmlHelper.GetAttributeValue(xmlGroupBy.Attributes[GROUPBY_XML_ID]));
            string           Name = Provider.ReportGetColumnName(ID);
            // Only USE and SUM are passed to the constructor, so any other bits in the stored
            // integer are lost.
            Codes            Code = (Codes)Convert.ToInt32(XmlHelper.GetAttributeValue(xmlGroupBy.Attributes[GROUPBY_XML_CODE]));

            return new ReportGroupBy(Name, Sql, ID, ((Code & Codes.USE) != 0),
                                                   ((Code & Codes.SUM) != 0));
        }

        /// <summary>
        /// The name is not written because CreateFromXML always gets it again from the provider by
        /// ID.
        /// </summary>
        internal void SaveToXML(XmlElement  xmlGroupBy)
        {
            XmlHelper.AddAttribute(xmlGroupBy, GROUPBY_XML_SQLCOLNAME,  m_SqlColumnName, false);
            XmlHelper.AddAttribute(xmlGroupBy, GROUPBY_XML_ID,          Convert.ToString(m_ColumnID), false);
            XmlHelper.AddAttribute(xmlGroupBy, GROUPBY_XML_CODE,        Convert.ToString((int)m_Code), false);
        }

        internal string Name
        {
            get { return m_Name; }
        }

        internal string SqlColumnName
        {
            get { return m_SqlColumnName; }
        }

        /// <summary>
        /// This ID is resolved through the same provider method as ReportColumn IDs.
        /// </summary>
        public int ReportColumnID
        {
            get { return m_ColumnID; }
        }

        internal bool Use
        {
            get { return (HasCode(Codes.USE)); }
            set { SetCode(Codes.USE, value); }
        }

        internal bool Sum
        {
            get { return (HasCode(Codes.SUM)); }
            set { SetCode(Codes.SUM, value); }
        }
    }
}
