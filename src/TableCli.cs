/*
 * Builds the SQL text and list-row contents for the client table, and adds two small tables for
 * client types and user-defined column names, all on top of TableBase. The client list query
 * selects eight columns in a fixed order: the first seven positions match the LIST_ constants and
 * the last is the nr primary key. ListCreateDataRow reads rows of that shape, and
 * ListUpdateDataRow refreshes the same cells from an edit result set indexed by the EDIT_
 * ordinals. Every command method clears and reuses the inherited m_tmpstr builder, so each
 * returned string must be taken before the next call. The client edit form is created on first use
 * and kept in m_Form.
 */
using System;
using System.Data;

using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	//
	// Client Table
	// -------------------
	//
	internal class TableCli : TableBase
	{
		//
		// Lists
		//
		internal const ushort LIST_CUSTNR =	0;
		/// <summary>
		/// LIST_ values are the column positions in m_ListSelectCommandBase (custnr 0 through
		/// comment 6), and they are also the cell indexes of a list DataRow.
		/// </summary>
		internal const ushort LIST_NAME =	1;
		internal const ushort LIST_DEP =	2;
		internal const ushort LIST_ADR1 =	3;
		internal const ushort LIST_ADR2=	4;
		internal const ushort LIST_PADR =	5;
		internal const ushort LIST_COMMENT =6;
		/// <summary>
		/// Columns 0 through 5 are copied whole into list cells, while the comment column (6) is
		/// handled separately so it can be shortened.
		/// </summary>
		private const ushort LIST_TOSTRING_STOP = 5;

		//
		//  Fixed edit index values
		//
		internal const ushort EDIT_NR =				0;
		/// <summary>
		/// These ordinals index the edit result set directly, for example in ListUpdateDataRow, so
		/// each must equal that column's position in the cli edit row.
		/// </summary>
		internal const ushort EDIT_TS =				1;
		internal const ushort EDIT_REC_STATE =		2;
		internal const ushort EDIT_SRVNR =			3;
		internal const ushort EDIT_CODE =				4;
		internal const ushort EDIT_C_DEFSERVICE =		5;
		internal const ushort EDIT_C_NOVAT =			6;
		internal const ushort EDIT_C_DEFPROJECT =		7;
		internal const ushort EDIT_C_IS_ACONTO_CLI =	8;
		internal const ushort EDIT_C_ALLOW_NEG_ACONTO_INVOICE =		9;
		internal const ushort EDIT_C_USE_DEF_PROJ_ACONTO =			10;
		internal const ushort EDIT_C_XOR_ONLY_TOTALS =				11;
		internal const ushort EDIT_C_DISABLED =		12;
		internal const ushort EDIT_C_EXTRA0 =			13;
		internal const ushort EDIT_C_EXTRA1 =			14;
		internal const ushort EDIT_C_EXTRA2 =			15;
		internal const ushort EDIT_C_EXTRA3 =			16;
		internal const ushort EDIT_C_EXTRA4 =			17;
		internal const ushort EDIT_C_EXTRA5 =			18;
		internal const ushort EDIT_C_EXTRA6 =			19;
		internal const ushort EDIT_C_EXTRA7 =			20;
		internal const ushort EDIT_C_EXTRA8 =			21;
		internal const ushort EDIT_C_EXTRA9 =			22;
		internal const ushort EDIT_CUSTNR =			23;
		internal const ushort EDIT_NAME =				24;
		internal const ushort EDIT_DEP =				25;
		internal const ushort EDIT_ADR1 =				26;
		internal const ushort EDIT_ADR2 =				27;
		internal const ushort EDIT_PADR =				28;
		internal const ushort EDIT_STATE =			29;
		internal const ushort EDIT_ZIP =				30;
		internal const ushort EDIT_COUNTRY =			31;
		internal const ushort EDIT_DATE =				32;
		internal const ushort EDIT_CLITYPE_NR =		33;
		internal const ushort EDIT_PAYTERMS =			34;
		internal const ushort EDIT_COMMENT =			35;
		internal const ushort EDIT_COUNTRY_C =		36;
		internal const ushort EDIT_VATNR =			37;
		internal const ushort EDIT_SNI =				38;
		internal const ushort EDIT_USERCODE =			39;
		internal const ushort EDIT_USER0 =			40;
		internal const ushort EDIT_USER1 =			41;
		internal const ushort EDIT_USER2 =			42;
		internal const ushort EDIT_USER3 =			43;
		internal const ushort EDIT_USER4 =			44;
		internal const ushort EDIT_USER5 =			45;
		internal const ushort EDIT_USER6 =			46;
		internal const ushort EDIT_USER7 =			47;
		internal const ushort EDIT_USER8 =			48;
		internal const ushort EDIT_USER9 =			49;
		internal const ushort EDIT_USER10 =			50;
		internal const ushort EDIT_USER11 =			51;
		internal const ushort EDIT_USER12 =			52;
		internal const ushort EDIT_USER13 =			53;
		internal const ushort EDIT_USER14 =			54;
		internal const ushort EDIT_USER15 =			55;
		internal const ushort EDIT_AREA =				56;
		internal const ushort EDIT_HISTORY =			57;
		internal const ushort EDIT_NEW_HISTORY =		58;
		internal const ushort EDIT_PRICE =			59;
		internal const ushort EDIT_WWW =				60;
		internal const ushort EDIT_MODIFIEDBY =		61;
		internal const ushort EDIT_CREATEDBY =		62;
		internal const ushort EDIT_DISCOUNT =			63;
		internal const ushort EDIT_PRICELIST =		64;
		internal const ushort EDIT_DOCPATH =			65;
		internal const ushort EDIT_PICTURE =			66;
		internal const ushort EDIT_CRNCY =			67;
		internal const ushort EDIT_EXTRA = 68;

		/// <summary>
		/// Edit column ordinals by name (the EDIT_ values above).
		/// </summary>
		internal static class COL
		{
			internal const ushort Name = EDIT_NAME;
		}

		// DBListItem used for storing Client alternative index in list
		internal const ushort DBLISTITEM_CLI_NR = 0;
		/// <summary>
		/// These are the positions of nr and name in the SELECT built by DBListItemSelectCommand.
		/// </summary>
		internal const ushort DBLISTITEM_CLI_NAME = 1;

		/// <summary>
		/// The trailing space lets WHERE or ORDER BY be appended straight after it, and nr is kept
		/// last because ListCreateDataRow reads the key from the final field.
		/// </summary>
		private static string m_ListSelectCommandBase =
			"SELECT custnr, name, dep, adr1, adr2, padr, comment, nr FROM cli ";

		internal TableCli()
			: base("cli")
		{
			Caption = TTSystem.ResourceManager.GetString("lblCli");
		}

		internal static bool AllowNew()
		{
			return true;
		}

		internal static bool AllowEdit()
		{
			return AllowNew();
		}

		internal static bool AllowDel()
		{
			return true;
		}

		internal override void ListCreateDrawRows(RecordList recordList)
		{
			int iNameLeft = 30;
			// The name column starts at 30 with width 460, and the second column starts at 500
			// with width 490, so both lower rows end at 990.
			int iNameWidth = iNameLeft + 430;
			int iCustNrLeft = iNameLeft + 470;
			int iCustNrWidth = iCustNrLeft - 10;

			RecordList.DrawRow drawRow;
			// The first row, flagged true, holds name at 10..600 and custnr at 620..1000, and the
			// comment row below spans 30..990.
			drawRow = recordList.AddDrawRow(true, 2);
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_NAME, 10, 590));
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_CUSTNR, 620, 380));

			drawRow = recordList.AddDrawRow(false, 2);
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_DEP,
				iNameLeft, iNameWidth));
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_ADR1,
				iCustNrLeft, iCustNrWidth));

			drawRow = recordList.AddDrawRow(false, 2);
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_ADR2,
				iNameLeft, iNameWidth));
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_PADR,
				iCustNrLeft, iCustNrWidth));

			drawRow = recordList.AddDrawRow(false, 1);
			drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_COMMENT, 30, 960));
		}

		/// <summary>
		/// A negative GroupPK lists all clients, while a non-negative one filters by client type;
		/// GroupPK 3 gives "...FROM cli WHERE cli.clitype_nr=3 ORDER BY name ", sorted ascending.
		/// </summary>
		internal override string ListSelTextCmd(long GroupPK)
		{
			m_tmpstr.Length = 0;
			m_tmpstr.Append(m_ListSelectCommandBase);
			if (GroupPK >= 0)
				m_tmpstr.AppendFormat(@"WHERE cli.clitype_nr={0}", GroupPK);
			m_tmpstr.Append(@" ORDER BY name ");

			return m_tmpstr.ToString();
		}

		/// <summary>
		/// No ORDER BY is added because the key selects a single client, for example "...FROM cli
		/// WHERE nr=42".
		/// </summary>
		internal override string ListSelectCommandPK(long PrimaryKey)
		{
			m_tmpstr.Length = 0;
			m_tmpstr.AppendFormat("{0}WHERE nr={1}", m_ListSelectCommandBase, PrimaryKey);
			return m_tmpstr.ToString();
		}
		/// <summary>
		/// The groups for ListSelTextCmd come from clitype; their nr is the value matched against
		/// cli.clitype_nr.
		/// </summary>
		internal override string GroupsSelectCommand()
		{
			return "SELECT nr, name FROM clitype";
		}

		internal override string DeleteCommand(long PrimaryKey, bool OneRecord)
		{
			// Client 1 is refused with a warning, and null is returned in place of SQL; every
			// other key is passed on to the base command.
			if (PrimaryKey == 1)
			{
				TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strBuiltInNoDeleteAllowed);
				return null;
			}
			return base.DeleteCommand(PrimaryKey, OneRecord);
		}

		internal override string InsertCommand()
		{
			m_tmpstr.Length = 0;
			// Only name is given, as an empty string, so every other column of the new row takes
			// the table's default.
			m_tmpstr.AppendFormat("INSERT INTO {0} (name) VALUES('')", m_Name);
			return m_tmpstr.ToString();
		}

		internal override RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet ResultSet)
		{
			int iFieldCount;
			RecordList.DataCell dataCell;

			int i;
			iFieldCount = ResultSet.FieldCount;
			// The last field (index 7 of 8) is read as the nr key, and FieldCount - 1 (7) is
			// passed as the cell count, which covers LIST_CUSTNR through LIST_COMMENT.
			RecordList.DataRow dataRow = new RecordList.DataRow(recordList, iFieldCount - 1, ResultSet.GetInt64(iFieldCount - 1));

			for (i = 0; i <= LIST_TOSTRING_STOP; i++)
			{
				// DBNull values become empty strings through ToString.
				dataCell = new RecordList.DataCell(ResultSet.GetValue(i).ToString());
				dataRow[i] = dataCell;
			}
			m_tmpstr.Length = 0;
			string comment = ResultSet.GetValue(LIST_COMMENT).ToString();
			// Only the first 60 characters are kept, so a 100-character comment shows 60 while a
			// 25-character one is copied whole; Math.Min keeps Append inside the string.
			m_tmpstr.Append(comment, 0, Math.Min(60, comment.Length));
			dataCell = new RecordList.DataCell(m_tmpstr.ToString());
			dataRow[LIST_COMMENT] = dataCell;

			return dataRow;
		}

		/// <summary>
		/// Refreshes an existing list row after editing, copying the same columns and applying the
		/// same 60-character cut as ListCreateDataRow so the edited and freshly loaded rows look
		/// alike.
		/// </summary>
		internal override void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
		{
			dataRow[LIST_CUSTNR].Str = editRS[EDIT_CUSTNR].ToString();
			dataRow[LIST_NAME].Str = editRS[EDIT_NAME].ToString();
			dataRow[LIST_DEP].Str = editRS[EDIT_DEP].ToString();
			dataRow[LIST_ADR1].Str = editRS[EDIT_ADR1].ToString();
			dataRow[LIST_ADR2].Str = editRS[EDIT_ADR2].ToString();
			dataRow[LIST_PADR].Str = editRS[EDIT_PADR].ToString();
			m_tmpstr.Length = 0;
			string comment = editRS[EDIT_COMMENT].ToString();
			m_tmpstr.Append(comment, 0, Math.Min(60, comment.Length));
			dataRow[LIST_COMMENT].Str = m_tmpstr.ToString();
		}

		protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
		{
			// The form is built once from the first result set, and later calls return it without
			// using their ResultSet argument.
			if (m_Form == null)
			{
				m_Form = new FormEditCli(ResultSet);
			}
			return m_Form;
		}

		internal string DBListItemSelectCommand(long CliNr)
		{
			m_tmpstr.Length = 0;
			m_tmpstr.AppendFormat(@"SELECT nr, name FROM {0} ", m_Name);
			// A non-negative CliNr selects one client, while a negative one returns all clients
			// sorted by name descending.
			if (CliNr >= 0)
			{
				m_tmpstr.AppendFormat("WHERE nr={0}", CliNr);
			}
			else
			{
				m_tmpstr.Append("ORDER BY name DESC");
			}
			return m_tmpstr.ToString();
		}

		internal override string ExportSelectCommand(long PrimaryKey)
		{
			m_tmpstr.Length = 0;
			// Exports fixed columns plus user0 to user15 from the 16-step loop; the price-related
			// columns are added only when the employee lacks code 8, the value of
			// TableEmp.EMP_C_NOT_ALLOW_INVOICE.
			m_tmpstr.Append("SELECT custnr,name,dep,adr1,adr2,padr,country,www,comment");
			for (int x = 0, xmax = 16; x < xmax; x++)
				m_tmpstr.AppendFormat(",user{0}", x);
			if (TTSystem.EmpHasCode(8) == false)
				m_tmpstr.Append(",c_novat,payterms,pricelist,discount,price");
			m_tmpstr.AppendFormat(" FROM {0}", m_Name);
			// A negative PrimaryKey exports every client.
			if (PrimaryKey >= 0L)
			{
				m_tmpstr.AppendFormat(" WHERE cli.nr={0}", PrimaryKey);
			}
			m_tmpstr.Append(" ORDER BY name DESC");
			return m_tmpstr.ToString();
		}

		internal string ProjClientsSelectCommand(long ProjNr)
		{
			// List only clients in projcon
			m_tmpstr.Length = 0;
			// The join keeps only clients that have a projcon row for the given project.
			m_tmpstr.AppendFormat("SELECT cli.nr, cli.name FROM cli, projcon " +
				"WHERE projcon.cli_nr=cli.nr AND projcon.proj_nr={0} ORDER BY cli.name DESC", ProjNr);
			return m_tmpstr.ToString();
		}

		internal bool GetClientAttsModified()
		{
			// Returns true when no client form exists yet; otherwise it returns the form's
			// ClientAttsModified.
			return m_Form == null || ((FormEditCli)m_Form).ClientAttsModified;
		}
	}

	//
	// Client types Table
	// -------------------
	//
	internal class TableCliType : TableBase
	{
		internal TableCliType()
			: base("clitype")
		{
			Caption = TTSystem.ResourceManager.GetString("lblCliType");
		}
		protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
		{
			// Returns whatever m_Form holds, since no form is created here.
			return m_Form;
		}
	}

	//
	// User defined fields Table
	// -------------------
	//
	internal class TableColName : TableBase
	{
		/// <summary>
		/// The base ends at "tbl=", so every caller must supply a quoted SQL literal.
		/// </summary>
		private string m_ListSelectCommandBase = @"SELECT name, nr FROM colname WHERE tbl=";

		internal TableColName()
			: base("colname")
		{
			Caption = TimeTrackMobile.Properties.Resources.lblColName;
		}

		private string ListSelectSome(string tblwhere)
		{
			m_tmpstr.Length = 0;
			m_tmpstr.Append(m_ListSelectCommandBase);
			// tblwhere is appended as given; for example, ListSelectCliUserFields yields "SELECT
			// name, nr FROM colname WHERE tbl='clifld' ORDER BY ordinal".
			m_tmpstr.Append(tblwhere);
			m_tmpstr.Append(" ORDER BY ordinal");
			return m_tmpstr.ToString();
		}

		internal string ListSelectCliUserFields()
		{
			// Each area (cli, att, proj) has a "fld" selector for user fields and a "cb" selector
			// for user codes.
			return ListSelectSome(@"'clifld'");
		}

		internal string ListSelectCliUserCode()
		{
			return ListSelectSome(@"'clicb'");
		}

		internal string ListSelectAttUserFields()
		{
			return ListSelectSome(@"'attfld'");
		}
		internal string ListSelectAttUserCode()
		{
			return ListSelectSome(@"'attcb'");
		}

		internal string ListSelectProjUserFields()
		{
			return ListSelectSome(@"'projfld'");
		}
		internal string ListSelectProjUserCode()
		{
			return ListSelectSome(@"'projcb'");
		}

		protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
		{
			return m_Form;
		}
	}
}
