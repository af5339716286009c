/*
 * ReportColumn holds one report column's settings: its ID, display name, flags for whether it is
 * used and whether it starts a new line, its alignment, its CSS class and the type its values are
 * summed as. CreateFromXML rebuilds a column from an XML element's attributes and gets the display
 * name from the provider by ID rather than from the XML. SaveToXML writes the attributes back and
 * leaves out the defaults that CreateFromXML restores on its own. The two flags live together in
 * one Codes bit field, which is stored as a single integer.
 */
using System;
using System.Xml;

namespace TimeTrackMobile
{
    class ReportColumn
    {
        const string COLUMN_XML_NAME = "Name";
        const string COLUMN_XML_ID = "ID";
        const string COLUMN_XML_CODE = "Code";
        const string COLUMN_XML_ALIGN = "Align";
        const string COLUMN_XML_CSS = "CSS";
        const string COLUMN_XML_TYPE = "Type";

        /// <summary>
        /// Codes is stored in the Code attribute as an integer, so USE together with NEWLINE is
        /// written as 3.
        /// </summary>
        [Flags()]
        private enum Codes
        {
            NONE = 0x0000,
            USE = 0x0001,
            NEWLINE = 0x0002
        };
        /// <summary>
        /// m_Code starts at NONE (0), so setting both bits in the constructor fully defines it.
        /// </summary>
        Codes m_Code;

         string m_Name;
         int m_ID;

         ColumnAlignment m_Align;
         string m_CSSClass;
         Type m_SumType;

         internal ReportColumn(string Name, int ID, bool Use, bool Newline, ColumnAlignment Align,
                               string CSSClass, Type SumType)
         {
            m_Name = Name;
            m_ID = ID;
            SetCode(Codes.USE, Use);
            SetCode(Codes.NEWLINE, Newline);
            m_Align = Align;
            m_CSSClass = CSSClass;
            m_SumType = SumType;
         }

         /// <summary>
         /// Sets or clears one bit and leaves the others alone, for example m_Code 3 with USE
         /// cleared gives 3 &amp; ~1 = 2.
         /// </summary>
         private void  SetCode(Codes OneCode, bool Set)
         {
            if (Set)
               m_Code |= OneCode;
            else
               m_Code &= ~OneCode;
         }

         /// <summary>
         /// Returns true if any bit of the given mask is set in m_Code.
         /// </summary>
         private bool HasCode(Codes OneCode)
         {
            return ((m_Code & OneCode) != 0);
         }

         internal static ReportColumn CreateFromXML(XmlElement xmlCol,
                                                    IReportProvider Provider)
         {
             // The ID is read first because the display name is looked up through the provider by
             // this ID.
             int      ID = Convert.ToInt32(XmlHelper.GetAttributeValue(xmlCol.Attributes[COLUMN_XML_ID]));
             string   Name = Provider.ReportGetColumnName(ID);
             // Only the USE and NEWLINE bits are tested when the column is built, so any other
             // bits in the stored integer are dropped.
             Codes    Code = (Codes)Convert.ToInt32(XmlHelper.GetAttributeValue(xmlCol.Attributes[COLUMN_XML_CODE]));

             // Alignment stays LEFT when the attribute is missing or its value matches neither
             // "RIGHT" nor "CENTER"; the match is case-sensitive.
             ColumnAlignment Align = ColumnAlignment.LEFT;
             XmlAttribute al = xmlCol.Attributes[COLUMN_XML_ALIGN];
             if (al != null)
             {
                 switch (al.Value)  // default is LEFT
                 {
                                                      case "RIGHT":   Align = ColumnAlignment.RIGHT;   break;
                     case "CENTER":  Align = ColumnAlignment.CENTER;  break;
                 }
             }
             string CSSClass = XmlHelper.GetAttributeValue(xmlCol.Attributes[COLUMN_XML_CSS]);
             string SumType = XmlHelper.GetAttributeValue(xmlCol.Attributes[COLUMN_XML_TYPE]);

             // The sum type falls back to string when the Type attribute has no data; otherwise
             // the stored name is resolved with Type.GetType.
             Type       RealSumType = typeof(string);
             if (XmlHelper.HasData(SumType))
                 RealSumType = System.Type.GetType(SumType);
      
             return new ReportColumn(Name, ID, ((Code & Codes.USE) != 0), ((Code & Codes.NEWLINE) != 0),
                                     Align, CSSClass, RealSumType);
         }

         internal void SaveToXML(XmlElement  xmlCol)
         {
             XmlHelper.AddAttribute(xmlCol, COLUMN_XML_ID,   Convert.ToString(m_ID), false);
             // The flags are written as their integer value, for example "3" for a column that is
             // used and starts a new line.
             XmlHelper.AddAttribute(xmlCol, COLUMN_XML_CODE, Convert.ToString((int)m_Code), false);

             // LEFT is not written because CreateFromXML falls back to LEFT when the attribute is
             // absent.
             if (m_Align != ColumnAlignment.LEFT)  // default is LEFT
                 XmlHelper.AddAttribute(xmlCol, COLUMN_XML_ALIGN, m_Align.ToString(), false);

             XmlHelper.AddAttribute(xmlCol, COLUMN_XML_CSS,  m_CSSClass, false);      
             // Neither null nor string is written, since a missing attribute is read back as
             // string.
             if (m_SumType != null && m_SumType != typeof(string))                 
                XmlHelper.AddAttribute(xmlCol, COLUMN_XML_TYPE, m_SumType.ToString(), false);
         }

         internal string Name
         {
             get { return m_Name; }
         }

         internal int ID
         {
             get { return m_ID; }
         }

         internal bool Use
         {
             // Use and Newline can be changed after construction; every other property is
             // read-only.
             get { return (HasCode(Codes.USE)); }
             set { SetCode(Codes.USE, value); }
         }

         internal bool Newline
         {
             get { return (HasCode(Codes.NEWLINE)); }
             set { SetCode(Codes.NEWLINE, value); }
         }

        internal ColumnAlignment Align
        {
            get { return m_Align; }
        }

         public string CSSClass
         {
             get { return m_CSSClass; }
         }

         public Type SumType
         {
             get { return m_SumType; }
         }

    }
}
