/*
 * Turns one report definition into an HTML page, and loads or saves that definition as XML.
 * CreateFromXML and SaveToXML read and write the same attribute and element names, and the where
 * object is stored only through the provider. Execute is the only entry point for output. It
 * builds the SELECT with GetReader, which also creates the shared m_Buffer later reused by
 * HTMLWriteCSS and HTMLWriteOneCell. It then writes head, title block, body table and footer in
 * that order to a StreamWriter that exists only during the call. Group sums and column layout are
 * kept in execution fields that CreateOrInitExecuteVars allocates on the first run and resets on
 * each later one.
 */
namespace TimeTrackMobile
{
	using System;
	using System.Reflection;
	using System.Data;
	using System.Data.Common;
	using System.IO;
	using System.Text;
	using System.Xml;
	
	////////////////////////////////////////////////////////////////////
	// Report
	////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Report - One report definition, executed as HTML.
	/// </summary>
	/// <remarks>
	/// This object can load/save its config in a XML element.
	/// </remarks>
	internal class Report
	{
		/// <summary>
		/// Attribute and element names shared by CreateFromXML and SaveToXML, so a saved report
		/// reads back with the same keys.
		/// </summary>
		private const string	REPORT_XML_NAME			= "Name";
		private const string	REPORT_XML_TITLE		= "Title";
		private const string	REPORT_XML_SUBTITLE		= "Sub";
		private const string	REPORT_XML_FOOTER		= "Foot";
		private const string	REPORT_XML_CODE			= "Code";
		private const string	REPORT_XML_CSS			= "CSS";
		private const string	REPORT_XML_COLUMNS		= "Columns";	// Start block
		private const string	REPORT_XML_COLUMN		= "Col";
		private const string	REPORT_XML_GROUPBYS		= "GroupBys";	// Start block
		private const string	REPORT_XML_GROUPBY		= "GroupBy";
		private const string	REPORT_XML_SQLWHERE		= "Where";		// Single element, but could be a block

		/// <summary>
		/// Keys passed to IReportProvider.ReportGetString to fetch the generated text that is
		/// appended to the configured title, subtitle and footer.
		/// </summary>
		internal enum			REPSTRING_ID			{ TITLE = 0,
														  SUBTITLE = 1,
														  FOOTER = 2 };

		/// <summary>
		/// Bit flags combined in m_Code: SUMMED suppresses detail rows so only sum rows are
		/// written, and BREAKLINES drops the MobileOptimized meta tag.
		/// </summary>
		[Flags]
		internal enum			Codes					{ 	DEFAULT			= 0x00,
															SUMMED			= 0x01,
															BREAKLINES		= 0x02 };

		/// <summary>
		/// Scratch builder shared by GetReader, HTMLWriteCSS and HTMLWriteOneCell; it is created in
		/// GetReader, so those writers must run after it.
		/// </summary>
		private StringBuilder		m_Buffer;
		/// <summary>
		/// Set only inside Execute and closed and nulled in its finally block; every HTMLWrite
		/// method relies on it being open.
		/// </summary>
		private StreamWriter		m_StreamWriter;

		protected internal string	m_Name;
		protected internal string	m_Title;
		protected internal string	m_SubTitle;
		protected internal string	m_Footer;
		private ReportColumn[]		m_Columns;
		private ReportGroupBy[]		m_GroupBys;
		protected internal Codes	m_Code;
		protected internal string	m_CSSFile;
		protected internal IReportProvider m_Provider;
		/// <summary>
		/// Opaque filter produced by the provider's CreateWhereFromXml and handed back to it for
		/// both the SELECT text and saving.
		/// </summary>
		private object				m_SqlWhereObject;

		// Execution variables
		private int					m_MaxColCount;
		/// <summary>
		/// Column and group-by counts are fixed at construction, so the execution arrays sized from
		/// them are never resized on later runs.
		/// </summary>
		private int					m_GroupByCount;
		/// <summary>
		/// One row of sums per group-by level plus a final row at index m_GroupByCount for the
		/// grand total, with one entry per column.
		/// </summary>
		private ReportSummable[,]	m_ColumnSums;
		private ReportSummable[]	m_CrntCellSumVals;
		/// <summary>
		/// Indexes of used columns in column order, split into same-line and own-line columns; the
		/// first unused slot holds -1.
		/// </summary>
		private int[]				m_UseColumnsNotNL;
		private int[]				m_UseColumnsNL;
		private int					m_MaxNotNLIndex;
		private int					m_MaxNLIndex;

		internal Report(string Name, 
						string Title, 
						string SubTitle, 
						string Footer, 
						ReportColumn[] Columns, 
						ReportGroupBy[] GroupBys, 
						Codes code, 
						string CSSFile,
						IReportProvider Provider,
						object WhereObject)
		{
			// Only the name must pass XmlHelper.HasData; the other strings may be empty but not
			// null, and both arrays must exist even if empty.
			if(!XmlHelper.HasData(Name) || Title == null || SubTitle == null || Footer == null ||
				Columns == null || GroupBys == null || CSSFile == null) {
				throw new ArgumentException();
			}

			m_Name = Name;
			m_Title = Title;
			m_SubTitle = SubTitle;
			m_Footer = Footer;
			m_Columns = Columns;
			m_GroupBys = GroupBys;
			m_Code = code;
			m_CSSFile = CSSFile;
			m_Provider = Provider;
			m_SqlWhereObject = WhereObject;

			// Cached lengths used to size all execution arrays in CreateOrInitExecuteVars.
			m_MaxColCount = m_Columns.Length;
			m_GroupByCount = m_GroupBys.Length;
		}

		internal static Report CreateFromXML(XmlElement xmlReport, IReportProvider Provider)
		{
			string name = XmlHelper.GetAttributeValue(xmlReport.Attributes[REPORT_XML_NAME]);
			string title = XmlHelper.GetAttributeValue(xmlReport.Attributes[REPORT_XML_TITLE]);
			string subtitle = XmlHelper.GetAttributeValue(xmlReport.Attributes[REPORT_XML_SUBTITLE]);
			string footer = XmlHelper.GetAttributeValue(xmlReport.Attributes[REPORT_XML_FOOTER]);

			ReportColumn[] columns = CreateColumnsFromXML(xmlReport, Provider);
			ReportGroupBy[] groupBys = CreateGroupBysFromXML(xmlReport, Provider);

			// The Code attribute stores the integer value of the flags, as written by SaveToXML.
			Codes code = (Codes) Convert.ToInt32(XmlHelper.GetAttributeValue(xmlReport.Attributes[REPORT_XML_CODE]));
			string css = XmlHelper.GetAttributeValue(xmlReport.Attributes[REPORT_XML_CSS]);
			object whereObject = null;
			// A Where element is optional; without it the provider receives a null where object
			// when building the SELECT.
			XmlNode whereNode = xmlReport.SelectSingleNode(REPORT_XML_SQLWHERE);
			if(whereNode != null) {
				whereObject = Provider.CreateWhereFromXml(whereNode);
			}
			// A missing Columns or GroupBys block gives a null array, which makes the constructor
			// throw ArgumentException.
			return new Report(name, title, subtitle, footer, columns, groupBys, code, css, Provider, whereObject);
		}

		private static ReportGroupBy[] CreateGroupBysFromXML(XmlElement xmlReport, IReportProvider Provider)
		{
			// Stays null when the GroupBys block is absent; an empty block gives a zero-length
			// array instead.
			ReportGroupBy[] result = null;
			XmlNode groupBysNode = xmlReport.SelectSingleNode(REPORT_XML_GROUPBYS);
			if(groupBysNode != null) {
				XmlNodeList groupBys = groupBysNode.SelectNodes(REPORT_XML_GROUPBY);
				int count = groupBys.Count;
				result = new ReportGroupBy[count];
				for (int i=0; i < count; i++) {
					XmlElement el = (XmlElement) groupBys[i];
					result[i] = ReportGroupBy.CreateFromXML(el, Provider);
				}
			}
			return result;
		}

		private static ReportColumn[] CreateColumnsFromXML(XmlElement xmlReport, IReportProvider Provider)
		{
			ReportColumn[] result = null;
			XmlNode columnsNode = xmlReport.SelectSingleNode(REPORT_XML_COLUMNS);
			if(columnsNode != null) {
				XmlNodeList columns = columnsNode.SelectNodes(REPORT_XML_COLUMN);
				int count = columns.Count;
				result = new ReportColumn[count];
				for (int i=0; i < count; i++) {
					XmlElement el = (XmlElement) columns[i];
					result[i] = ReportColumn.CreateFromXML(el, Provider);
				}
			}
			return result;
		}

		internal void SaveToXML(XmlElement xmlReport)
		{
			XmlHelper.AddAttribute(xmlReport, REPORT_XML_NAME, m_Name, false);
			XmlHelper.AddAttribute(xmlReport, REPORT_XML_TITLE, m_Title, false);
			XmlHelper.AddAttribute(xmlReport, REPORT_XML_SUBTITLE, m_SubTitle, false);
			XmlHelper.AddAttribute(xmlReport, REPORT_XML_FOOTER, m_Footer, false);
			// Flags are stored as their integer value so CreateFromXML can cast them back.
			XmlHelper.AddAttribute(xmlReport, REPORT_XML_CODE, Convert.ToString((int) m_Code), false);
			XmlHelper.AddAttribute(xmlReport, REPORT_XML_CSS, m_CSSFile, false);
			
			XmlElement columnsNode = XmlHelper.AddElement(xmlReport, REPORT_XML_COLUMNS, null);
			for(int i = 0; i < m_Columns.Length; i++) {
				XmlElement col = XmlHelper.AddElement(columnsNode, REPORT_XML_COLUMN, null);
				m_Columns[i].SaveToXML(col);
			}

			XmlElement groupBysNode = XmlHelper.AddElement(xmlReport, REPORT_XML_GROUPBYS, null);
			for(int i = 0; i < m_GroupBys.Length; i++) {
				XmlElement groupBy = XmlHelper.AddElement(groupBysNode, REPORT_XML_GROUPBY, null);
				m_GroupBys[i].SaveToXML(groupBy);
			}

			// The Where element is written only when a filter exists, which matches the optional
			// read in CreateFromXML.
			if(m_SqlWhereObject != null) {
				XmlElement xmlWhere = XmlHelper.AddElement(xmlReport, REPORT_XML_SQLWHERE, null);
				m_Provider.SaveWhereToXML(xmlWhere, m_SqlWhereObject);
			}
		}

		internal void SetCode(Codes OneCode, bool Value)
		{
			if(Value) {
				m_Code |= OneCode;
			}
			else {
				// Clears just the bits in OneCode and leaves the other flags as they are.
				m_Code &= ~OneCode;
			}
		}

		internal bool HasCode(Codes code)
		{
			// True if any bit of the mask is set, so HasCode(Codes.DEFAULT) is always false.
			return (m_Code & code) != 0;
		}

		/// <summary>
		/// Executes the report.
		/// </summary>
		/// <returns>true in case of success and false when no reader was returned by the query.</returns>
		internal bool Execute(DbConnection Connection,
							 Stream Stream)
		{
			bool result = false;

			if(Connection == null || Stream == null) {
				throw new ArgumentException();
			}

			if(!XmlHelper.HasData(m_Name) || m_Provider == null || m_Columns == null || m_Columns.Length == 0) {
				throw new ReporterProviderException();
			}

			// The connection is opened and later closed only when it arrived closed, so a
			// connection the caller already opened is left open.
			bool bOpenedConnection = (Connection.State == ConnectionState.Closed);
			
			try {
				if(bOpenedConnection) {
					Connection.Open();
				}

				if((Connection.State & ConnectionState.Open) != 0) {
					if(!Stream.CanWrite) {
						throw new ReporterStreamException();
					}
					// Output is encoded as ISO-8859-1 to match the charset declared in the meta
					// tag written by HTMLWriteBegin.
					m_StreamWriter = new StreamWriter(Stream, Encoding.GetEncoding("iso-8859-1"));

					// A null reader makes Execute return false without writing any HTML, though
					// the writer is still created and closed.
					using(DbDataReader reader = GetReader(Connection)) {
					if(reader != null) {
						
						HTMLWriteBegin();
						
						HTMLWriteHeader();

						HTMLWriteBody(reader);
						
						HTMLWriteFooter();

						HTMLWriteEnd();
						result = true;
					}
					}
				}
			}
			finally {
				// This cleanup runs even when a provider or HTML step throws.
				if(Connection != null) {
					if(bOpenedConnection) {
						Connection.Close();
					}
				}
				// Closing the StreamWriter also closes the caller's stream, so the stream cannot
				// be written to after Execute returns.
				Stream.Flush();
				if(m_StreamWriter != null) {
					m_StreamWriter.Close();
					m_StreamWriter = null;
				}
			}
			return result;
		}

		private void HTMLWriteBegin()
		{
			m_StreamWriter.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
			m_StreamWriter.WriteLine("<html>");
			m_StreamWriter.WriteLine("<head>");
			m_StreamWriter.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">");
			
			// The MobileOptimized hint is written only when BREAKLINES is off.
			if((m_Code & Codes.BREAKLINES) == 0) {
				m_StreamWriter.WriteLine("<meta name=\"MobileOptimized\" content=\"240\">");
			}

			m_StreamWriter.WriteLine("{0}{1}{2}", "<title>", m_Name, "</title>");

			HTMLWriteCSS();

			m_StreamWriter.WriteLine("</head>");
			m_StreamWriter.WriteLine("<body>");
		}

		private void HTMLWriteCSS()
		{
			// Any failure while locating or reading the stylesheet is swallowed, so a missing or
			// unreadable CSS file only leaves the page unstyled.
			try {
				if(XmlHelper.HasData(m_CSSFile)) {
					// A path that exists as given is used directly; otherwise the name is resolved
					// against the folder of the executing assembly.
					m_Buffer.Length = 0;
					if(File.Exists(m_CSSFile)) {
						m_Buffer.Append(m_CSSFile);
					}
					else {
						m_Buffer.Append(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath)).Append("\\").Append(m_CSSFile);
					}

					string CSSPath = m_Buffer.ToString();
					if(File.Exists(CSSPath)) {
						using(StreamReader sr = new StreamReader(CSSPath)) {
							m_StreamWriter.WriteLine("<style type=\"text/css\" media=\"all\">");
							string sLine;
							while ((sLine = sr.ReadLine()) != null) {
								// Lines are written with no line breaks, so the stylesheet is
								// inlined as one run of text.
								m_StreamWriter.Write(sLine);
							}
							m_StreamWriter.WriteLine("</style>");
						}
					}
				}
			}
			catch(Exception) {}
		}

		private void HTMLWriteBody(DbDataReader Reader)
		{
			// Must run first, because the title row and the group mapping below read the
			// used-column arrays it fills.
			CreateOrInitExecuteVars();
			
			// Main table must have the CSS class 'ReportBody'
			m_StreamWriter.WriteLine("<table cellspacing=\"0\" class=\"ReportBody\">");
			
			// Body - Col Titles
			HTMLWriteBodyTitle();
			int CrntTransIndex = 0;
			string[] RecordStrVals = new string[m_MaxColCount];
			string[] PrevRecordGroupByStrVals = new string[m_GroupByCount];
			int[] MapGroupBy2Column = new int[m_GroupByCount];

			// Maps each group-by to the index of its column among the same-line used columns; -1
			// means the group has no break detection and no sums.
			for(int i = 0; i < m_GroupByCount; i++) {
				int ColID = m_GroupBys[i].ReportColumnID;
				int j = 0;
				for(; j < m_MaxNotNLIndex; j++) {
					int ColIndex = m_UseColumnsNotNL[j];
					ReportColumn CrntColumn = m_Columns[ColIndex];
					if(ColID == CrntColumn.ID) {
						MapGroupBy2Column[i] = ColIndex;
						break;
					}
				}
				// The loop reached the end without a match, so the group-by refers to an unused or
				// own-line column.
				if(j == m_MaxNotNLIndex) {
					MapGroupBy2Column[i] = -1;
				}
			}

			bool firstTime = true;
			while(Reader.Read()) {
				
				// Not New Line
				for(int NotNLIndex = 0; NotNLIndex < m_MaxNotNLIndex; NotNLIndex++) {
					int ColIndex = m_UseColumnsNotNL[NotNLIndex];
					if(GetCellValues(Reader, RecordStrVals, ColIndex) == false) {
						break;
					}
				}
				
				// New Line
				for(int ColNLIndex = 0; ColNLIndex < m_MaxNLIndex; ColNLIndex++) {
					int ColIndex = m_UseColumnsNL[ColNLIndex];
					if(GetCellValues(Reader, RecordStrVals, ColIndex) == false) {
						break;
					}
				}

				// Levels run innermost first, so outer entries of PrevRecordGroupByStrVals still
				// hold the old group when an inner sum row is labelled and when OuterGroupChanged
				// compares them. Example with groups Project, Task and rows (A,x),(A,y),(B,y): on
				// row 3 Task stays y, but OuterGroupChanged sees A change to B, so the Task sum
				// for (A,y) is written, then the Project sum for A.
				for(int i = m_GroupByCount - 1; i >= 0; i--) {
					int MapIndex = MapGroupBy2Column[i];
					ReportGroupBy crntGroupBy = m_GroupBys[i];
					// If this is a shown column and this column exists in the query
					if(crntGroupBy.Use && MapIndex >= 0) {
						string PrevStr = PrevRecordGroupByStrVals[i];
						// A null previous value marks the first row, which starts a group without
						// writing a sum row.
						if(PrevStr == null || PrevStr != RecordStrVals[MapIndex] ||
							OuterGroupChanged(i, MapGroupBy2Column, PrevRecordGroupByStrVals, RecordStrVals)) {
							// The sum row for the finished group comes before the current record
							// is written, so it follows that group's detail rows.
							if(crntGroupBy.Sum) {
								// Write the summary of the previous group
								if(firstTime == false) {
									HTMLWriteSumRow(i, PrevRecordGroupByStrVals);
								}
								for(int j = 0; j < m_MaxColCount; j++) {
									m_ColumnSums[i,j].Zero();
								}
							}
							PrevRecordGroupByStrVals[i] = RecordStrVals[MapIndex];
						}
						// Every record is added to its group's sums, including the first record of
						// a new group, after the reset above.
						if(crntGroupBy.Sum) {
							for(int j = 0; j < m_MaxColCount; j++) {
								m_ColumnSums[i,j].Add(m_CrntCellSumVals[j]);
							}
						}
					}
				}
				// Add the current cell values to the total column sums
				for(int i = 0; i < m_MaxColCount; i++) {
					// The extra last row of m_ColumnSums collects the grand total over all
					// records.
					m_ColumnSums[m_GroupByCount,i].Add(m_CrntCellSumVals[i]);
				}
				
				// With SUMMED set, values are still read and summed but only sum rows reach the
				// HTML.
				if((m_Code & Codes.SUMMED) == 0) {
					HTMLWriteRecord(CrntTransIndex, RecordStrVals);
				}
				
				firstTime = false;
				CrntTransIndex++;
			}
			
			// Closes the last open group at each summed level, again innermost first, only if at
			// least one record was read.
			if(firstTime == false) {
				for(int i = m_GroupByCount - 1; i >= 0; i--) {
					int MapIndex = MapGroupBy2Column[i];
					ReportGroupBy crntGroupBy = m_GroupBys[i];
					// If this is a shown column, a Sum column and this column exists in the query
					if(crntGroupBy.Use && crntGroupBy.Sum && MapIndex >= 0) {
						HTMLWriteSumRow(i, PrevRecordGroupByStrVals);
					}
				}
			}
			
			// Body - Sum
			HTMLWriteSumBody();

			m_StreamWriter.WriteLine("</table>");
		}
		
		/// <summary>
		/// Returns true when any outer, used and mapped group-by level has a different value in
		/// this record than in the previous one.
		/// </summary>
		private bool OuterGroupChanged(int GroupByIndex, int[] MapGroupBy2Column, string[] PrevVals, string[] RecordStrVals)
		{
			for(int k = 0; k < GroupByIndex; k++) {
				int MapIndex = MapGroupBy2Column[k];
				if(m_GroupBys[k].Use && MapIndex >= 0 && PrevVals[k] != RecordStrVals[MapIndex]) {
					return true;
				}
			}
			return false;
		}

		private void HTMLWriteRecord(int CrntTransIndex, string[] RecordStrVals)
		{
			// First display all the non-newline columns in one line
			HTMLWriteRecordTRBegin(CrntTransIndex);
			for(int i = 0; i < m_MaxNotNLIndex; i++) {
				int ColIndex = m_UseColumnsNotNL[i];
				if(ColIndex >= 0) {
					ReportColumn CrntColumn = m_Columns[ColIndex];
				
					// Export Body - column value
					HTMLWriteOneCell(CrntColumn, RecordStrVals[ColIndex], CrntColumn.Align, 1);
				}
			}
			HTMLWriteRecordTREnd(CrntTransIndex);

			// Then display the newline columns in their own lines.
			for(int i = 0; i < m_MaxNLIndex; i++) {
				// Own-line columns get a row each, with the same even or odd class as the record
				// they belong to.
				int ColIndex = m_UseColumnsNL[i];
				// Only display the value if it exists
				if(ColIndex >= 0 && XmlHelper.HasData(RecordStrVals[ColIndex])) {
					// Empty own-line values write no row at all, unlike same-line cells, which get
					// a non-breaking space.
					HTMLWriteRecordTRBegin(CrntTransIndex);
					ReportColumn CrntColumn = m_Columns[ColIndex];

					// Always set the ColSpan in case there are multiple columns so all NL 
					// columns line up
					HTMLWriteOneCell(CrntColumn, RecordStrVals[ColIndex], CrntColumn.Align, 
									(m_MaxNotNLIndex > 1)?m_MaxNotNLIndex:1);

					HTMLWriteRecordTREnd(CrntTransIndex);
				}
			}
		}

		private void HTMLWriteRecordTRBegin(int CrntTransIndex)
		{
			// Export Body - TR Begin
			string className = (CrntTransIndex % 2 == 0)?"BodyEvenRow":"BodyOddRow";
			// Row classes alternate by record index, starting with BodyEvenRow for record 0.
			m_StreamWriter.WriteLine("<tr class=\"{0}\">",className);
		}

		private void HTMLWriteRecordTREnd(int CrntTransIndex)
		{
			m_StreamWriter.WriteLine("</tr>");
		}

		private bool GetCellValues(DbDataReader Reader, string[] RecordStrVals, int ColIndex)
		{
			bool bResult = ColIndex >= 0;

			if(bResult) {
				// Only pull the values if the column is used
				ReportColumn CrntColumn = m_Columns[ColIndex];
				// Both outputs are reset before the provider fills them, so a value the provider
				// does not set appears as empty and adds zero to the sums.
				RecordStrVals[ColIndex] = String.Empty;
				m_CrntCellSumVals[ColIndex].Zero();

				m_Provider.ReportGetCellValues(Reader, CrntColumn.ID, ref RecordStrVals[ColIndex], ref m_CrntCellSumVals[ColIndex]);
			}
			return bResult;
		}

		private void CreateOrInitExecuteVars()
		{
			m_MaxNotNLIndex = 0;
			m_MaxNLIndex = 0;

			// Create the objects on first use, otherwise reset them.
			if(m_ColumnSums == null) {
				
				// Allocated only on the first Execute; later runs call Zero with the current
				// SumType on the existing objects.
				m_ColumnSums = new ReportSummable[m_GroupByCount + 1, m_MaxColCount];
				m_CrntCellSumVals = new ReportSummable[m_MaxColCount];
				m_UseColumnsNotNL = new int[m_MaxColCount];
				m_UseColumnsNL = new int[m_MaxColCount];
				for(int i = 0; i < m_MaxColCount; i++) {
					ReportColumn CrntColumn = m_Columns[i];
					Type CrntSumType = CrntColumn.SumType;
					for(int j = 0; j < m_GroupByCount + 1; j++) {
						m_ColumnSums[j,i] = new ReportSummable(CrntSumType);
					}
					m_CrntCellSumVals[i] = new ReportSummable(CrntSumType);
					AssignUseColumnsArrays(ref m_MaxNotNLIndex, ref m_MaxNLIndex, i, CrntColumn);
				}
			}
			else {
				// Use and Newline are re-read here on every run, so flag changes on the column
				// objects take effect at the next Execute.
				for(int i = 0; i < m_MaxColCount; i++) {
					ReportColumn CrntColumn = m_Columns[i];
					Type CrntSumType = CrntColumn.SumType;
					for(int j = 0; j < m_GroupByCount + 1; j++) {
						m_ColumnSums[j,i].Zero(CrntSumType);
					}
					m_CrntCellSumVals[i].Zero(CrntSumType);
					AssignUseColumnsArrays(ref m_MaxNotNLIndex, ref m_MaxNLIndex, i, CrntColumn);
				}
			}
			// Terminate the index arrays with -1 if there are unused columns
			if(m_MaxNLIndex < m_MaxColCount) {
				m_UseColumnsNL[m_MaxNLIndex] = -1;
			}
			if(m_MaxNotNLIndex < m_MaxColCount) {
				m_UseColumnsNotNL[m_MaxNotNLIndex] = -1;
			}
		}

		private void AssignUseColumnsArrays(ref int NotNLIndex, ref int NLIndex, int ColIndex, ReportColumn CrntColumn)
		{
			// Columns with Use off are left out of both arrays and so are neither read nor
			// written.
			if(CrntColumn.Use) {
				if(CrntColumn.Newline) {
					m_UseColumnsNL[NLIndex] = ColIndex;
					NLIndex++;
				}
				else {
					m_UseColumnsNotNL[NotNLIndex] = ColIndex;
					NotNLIndex++;
				}
			}
		}

		private void HTMLWriteSumBody()
		{
			// Level m_GroupByCount selects the grand-total row, and the null label array makes
			// every cell show a sum.
			HTMLWriteSumRow(m_GroupByCount, null);
		}

		private void HTMLWriteSumRow(int CrntGroupByIndex, string[] PrevRecordGroupByStrVals)
		{
			m_StreamWriter.WriteLine("<tr class=\"BodySumRow\">");

			for(int ColIndex = 0; ColIndex < m_MaxNotNLIndex; ColIndex++) {
				int RealColIndex = m_UseColumnsNotNL[ColIndex];
				if(RealColIndex >= 0) {
					ReportColumn CrntColumn = m_Columns[RealColIndex];
					bool bWroteTheCell = false;
					// In a group sum row, the columns of this level and of any outer summed level
					// show the group value (left-aligned) instead of a sum, so the row reads as
					// the group's label.
					if(PrevRecordGroupByStrVals != null) {
						for(int GroupByColIndex = 0; GroupByColIndex <= CrntGroupByIndex; GroupByColIndex++) {
							ReportGroupBy crntGroupBy = m_GroupBys[GroupByColIndex];
							// If this is a shown column and this column exists in the query
							if(crntGroupBy.Use && crntGroupBy.Sum) {
								int ReportColumnID = crntGroupBy.ReportColumnID;
								if(ReportColumnID >= 0 && ReportColumnID == CrntColumn.ID) {
									HTMLWriteOneCell(CrntColumn, PrevRecordGroupByStrVals[GroupByColIndex], ColumnAlignment.LEFT, 1);
									bWroteTheCell = true;
									break;
								}
							}
						}
					}
					if(!bWroteTheCell) {
						// The provider formats the summed value for the column; columns without a
						// label get their total here.
						string SumText = m_Provider.ReportFormatAsString(CrntColumn.ID, m_ColumnSums[CrntGroupByIndex,RealColIndex]);
						HTMLWriteOneCell(CrntColumn, SumText, CrntColumn.Align, 1);
					}
				}
			}
			
			m_StreamWriter.WriteLine("</tr>");
		}

		private void HTMLWriteBodyTitle()
		{
			// Export Body - TR Begin
			m_StreamWriter.WriteLine("<tr class=\"BodyColumnTitle\">");

			for(int ColIndex = 0; ColIndex < m_MaxNotNLIndex; ColIndex++) {
				int RealColIndex = m_UseColumnsNotNL[ColIndex];
				if(RealColIndex >= 0) {
					ReportColumn CrntColumn = m_Columns[RealColIndex];
					
					HTMLWriteOneCell(CrntColumn, CrntColumn.Name, ColumnAlignment.LEFT, 1);
				}
			}

			m_StreamWriter.WriteLine("</tr>");
		}

		private void HTMLWriteOneCell(ReportColumn CrntColumn, string StrVal, ColumnAlignment Align, int ColSpan)
		{
			m_Buffer.Length = 0;
			if(XmlHelper.HasData(CrntColumn.CSSClass)) {
				m_Buffer.Append("class=\"").Append(CrntColumn.CSSClass).Append("\"");
			}

			string sAlign = string.Empty;
			if (Align == ColumnAlignment.RIGHT) {
				sAlign = "align=\"right\"";
			}
			else if (Align == ColumnAlignment.CENTER) {
				sAlign = "align=\"center\"";
			}

			// An empty value becomes a non-breaking space so the cell is still drawn.
			if(!XmlHelper.HasData(StrVal)) {
				StrVal = "&nbsp;";
			}

			// Format slot 3 carries the span; it is written only for spans above 1, as used by
			// own-line rows.
			if(ColSpan > 1) {
				m_StreamWriter.WriteLine("<td {0} {1} valign=\"top\" colspan=\"{3}\">{2}</td>", 							
										m_Buffer.ToString(),
										sAlign,
										StrVal,
										ColSpan);
			}
			else {
				m_StreamWriter.WriteLine("<td {0} {1} valign=\"top\">{2}</td>", 							
										m_Buffer.ToString(),
										sAlign,
										StrVal);
			}
		}

		private void HTMLWriteHeader()
		{
			string GeneratedRepStr = m_Provider.ReportGetString(REPSTRING_ID.TITLE);
			// Configured and provider text are joined with a space, and a null part counts as
			// empty.
			bool bWroteTitle = XmlHelper.HasData(m_Title) || XmlHelper.HasData(GeneratedRepStr);
			if(bWroteTitle) {
				m_StreamWriter.WriteLine("<span class=\"ReportTitle\">{0} {1}</span>",
										(m_Title != null)?m_Title : String.Empty,
										(GeneratedRepStr != null)?GeneratedRepStr : String.Empty);
			}

			GeneratedRepStr = m_Provider.ReportGetString(REPSTRING_ID.SUBTITLE);
			if(XmlHelper.HasData(m_SubTitle) || XmlHelper.HasData(GeneratedRepStr)) {
				// The line break is written only when a title was output, so a lone subtitle
				// starts the page.
				if(bWroteTitle) {
					m_StreamWriter.Write("<br>");
				}
				m_StreamWriter.WriteLine("<span class=\"ReportSubTitle\">{0} {1}</span>",
										(m_SubTitle != null)?m_SubTitle : String.Empty,
										(GeneratedRepStr != null)?GeneratedRepStr : String.Empty);
			}
		}

		private void HTMLWriteFooter()
		{
			string GeneratedRepStr = m_Provider.ReportGetString(REPSTRING_ID.FOOTER);
			if(XmlHelper.HasData(m_Footer) || XmlHelper.HasData(GeneratedRepStr)) {
				m_StreamWriter.WriteLine("<span class=\"ReportFooter\">{0} {1}</span>",
										(m_Footer != null)?m_Footer : String.Empty,
										(GeneratedRepStr != null)?GeneratedRepStr : String.Empty);
			}
		}

		private void HTMLWriteEnd()
		{
			m_StreamWriter.WriteLine("</body>");
			m_StreamWriter.WriteLine("</html>");
		}

		private DbDataReader GetReader(DbConnection Connection)
		{
			if(m_Buffer == null) {
				m_Buffer = new StringBuilder(200);
			}
			m_Buffer.Length = 0;
		
			// The provider's SELECT is the base; an empty result throws ReporterSelectException
			// before any HTML is written.
			m_Buffer.Append((m_Provider.ReportSelectCommand(m_SqlWhereObject)));
			if(!XmlHelper.HasData(m_Buffer.ToString())) {
				throw new ReporterSelectException();
			}
			
			int count;
			bool bFirstTime;
			int i;
			if(m_GroupBys != null) {
				count = m_GroupBys.Length;
				if(count > 0) {
					bFirstTime = true;
					// Used group-bys are added to ORDER BY in group order, so equal group values
					// come back adjacent and HTMLWriteBody can find group breaks by comparing each
					// row with the previous one.
					for(i = 0; i < count; i++) {
						if(m_GroupBys[i].Use) {
							if(bFirstTime) {
								m_Buffer.Append(" ORDER BY ");
								bFirstTime = false;
							}
							else {
								m_Buffer.Append(",");
							}
							m_Buffer.Append(m_GroupBys[i].SqlColumnName);
						}
					}
				}
			}
			DbCommand cmd = Connection.CreateCommand();
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = m_Buffer.ToString();
			// The command is never disposed here; the reader returned is disposed by the using
			// block in Execute.
			return cmd.ExecuteReader();
		}


		public override string ToString()
		{
			return m_Name;
		}
		
		public string Name
		{
			get {
				return m_Name;
			}
			set {
				m_Name = value;
			}
		}
		
		protected internal string Title
		{
			get {
				return m_Title;
			}
			set {
				m_Title = value;
			}
		}
		
		protected internal string SubTitle
		{
			get {
				return m_SubTitle;
			}
			set {
				m_SubTitle = value;
			}
		}
		
		protected internal string Footer
		{
			get {
				return m_Footer;
			}
			set {
				m_Footer = value;
			}
		}
		
		/// <summary>
		/// Only the array reference is exposed; its elements can be changed, but the column count
		/// stays as fixed at construction.
		/// </summary>
		protected internal ReportColumn[] Columns
		{
			get {
				return m_Columns;
			}
		}
		
		protected internal ReportGroupBy[] GroupBys
		{
			get {
				return m_GroupBys;
			}
		}
		
		protected internal object SqlWhereObject
		{
			get 
			{
				return m_SqlWhereObject;
			}

			set 
			{
				m_SqlWhereObject = value;
			}
		}
	}
}
