/*
 * Declares the shared vocabulary for building reports: bit-flag drawing states, column alignment,
 * a logging contract, and the contract a report provider fulfils. The engine asks the provider for
 * its SQL select, reads each cell from a data reader, formats summed values, fetches text, and
 * saves or restores its filter as XML.
 */
using System.Data.Common;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace TimeTrackMobile
{
    enum DrawItemState
	{
        None = 0,
        /// <summary>
        /// Each value is a distinct bit, so states combine with bitwise OR; for example Selected |
        /// Focus gives 0x0011.
        /// </summary>
        Selected = 0x0001,
        Disabled = 0x0004,
        Focus = 0x0010
	}

    enum ColumnAlignment
    {
        LEFT,
        CENTER,
        RIGHT
    }

    interface ILogger
    {
        void WriteLn(string time, string message);
        void ToBeRemoved();
    }

    interface IReportProvider
    {
        StringBuilder ReportSelectCommand(object SqlWhereObject);
        string ReportGetColumnName(int ColumnID);
        /// <summary>
        /// Both outputs are passed by ref so one call fills the display text and the value used for
        /// sums.
        /// </summary>
        void ReportGetCellValues(DbDataReader Reader, int ColumnID, ref string StrVal, ref ReportSummable SumVal);
        string ReportFormatAsString(int ColumnID, ReportSummable SumVal);
        string ReportGetString(Report.REPSTRING_ID StringID);

        /// <summary>
        /// The filter is typed as object, so only the provider knows its shape; CreateWhereFromXml
        /// must read back what SaveWhereToXML writes.
        /// </summary>
        void SaveWhereToXML(XmlElement xmlWhere, object SqlWhereObject);
        object CreateWhereFromXml(XmlNode xmlWhere);
    }
}
