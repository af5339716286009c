/*
 * Builds the SQL text and the list rows for projects, their client links and project types on top
 * of TableBase. TableProj composes list, single-row, insert, delete, lookup and export statements
 * in the shared m_tmpstr builder, which each method clears first. It turns each row of its list
 * query into a RecordList.DataRow whose cells are addressed by the LIST_ ordinals, and later
 * refreshes that row from an edit result set addressed by the EDIT_ ordinals, resolving names
 * through Cache. TableProjCon lists the clients linked to one project and needs the project nr as
 * its group key. TableProjType only sets its caption and returns the form it already holds.
 */
using System;
using System.Data.SqlServerCe;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace TimeTrackMobile
{
    /// <summary>
    /// Cache "proj.code"
    /// </summary>
    class TableProj : TableBase
    {
        /// <summary>
        /// Positions of the columns in m_ListSelectCommandBase's SELECT list: projnr, client name,
        /// attention name, type name, project name, done, started, comment. The trailing proj.nr
        /// has no constant, because it is read as the last field.
        /// </summary>
        internal const ushort LIST_PROJNR = 0;
        internal const ushort LIST_CLINAME = 1;
        internal const ushort LIST_ATTNAME = 2;
        internal const ushort LIST_TYPE = 3;
        internal const ushort LIST_NAME = 4;
        internal const ushort LIST_DONE = 5;
        internal const ushort LIST_STARTED = 6;
        private const ushort LIST_PROJ_TOSTRING_STOP = 3;
        private const ushort LIST_PROJ_COMMENT = 7;
        //
        internal const ushort EDIT_NR = 0;
        /// <summary>
        /// Positions in the edit result set. ListUpdateDataRow and GetForm index it by position, so
        /// these values must follow the column order of the proj result set they are given.
        /// </summary>
        internal const ushort EDIT_TS = 1;
        internal const ushort EDIT_REC_STATE = 2;
        internal const ushort EDIT_SRVNR = 3;
        internal const ushort EDIT_CODE = 4;
        internal const ushort EDIT_C_ALL_CLIENTS = 5;
        internal const ushort EDIT_C_NO_ATTEST = 6;
        internal const ushort EDIT_C_MAINEMP_ATTEST = 7;
        internal const ushort EDIT_C_EMPALLPROJ_ATTEST = 8;
        internal const ushort EDIT_C_IS_NOPROJECT_PROJECT = 9;
        internal const ushort EDIT_C_USE_PRICELIST = 10;
        internal const ushort EDIT_C_AUTO_SUM_BUDGET = 11;
        internal const ushort EDIT_C_EXTRA0 = 12;
        internal const ushort EDIT_C_EXTRA1 = 13;
        internal const ushort EDIT_C_EXTRA2 = 14;
        internal const ushort EDIT_C_EXTRA3 = 15;
        internal const ushort EDIT_C_EXTRA4 = 16;
        internal const ushort EDIT_C_EXTRA5 = 17;
        internal const ushort EDIT_C_EXTRA6 = 18;
        internal const ushort EDIT_C_EXTRA7 = 19;
        internal const ushort EDIT_C_EXTRA8 = 20;
        internal const ushort EDIT_C_EXTRA9 = 21;
        internal const ushort EDIT_PROJNR = 22;
        internal const ushort EDIT_NAME = 23;
        internal const ushort EDIT_STARTED = 24;
        internal const ushort EDIT_ENDED = 25;
        internal const ushort EDIT_UPDATED = 26;
        internal const ushort EDIT_COMMENT = 27;
        internal const ushort EDIT_EMP_NR = 28;
        internal const ushort EDIT_DONE = 29;
        internal const ushort EDIT_INTERN = 30;
        internal const ushort EDIT_DEBTYPE = 31;
        internal const ushort EDIT_CLI_NR = 32;
        internal const ushort EDIT_PROJTYPE_NR = 33;
        internal const ushort EDIT_WWW = 34;
        internal const ushort EDIT_HISTORY = 35;
        internal const ushort EDIT_NEW_HISTORY = 36;
        internal const ushort EDIT_PRICE = 37;
        internal const ushort EDIT_DISCOUNT = 38;
        internal const ushort EDIT_PRICELIST = 39;
        internal const ushort EDIT_DOCPATH = 40;
        internal const ushort EDIT_ATT_NR = 41;
        internal const ushort EDIT_USERCODE = 42;
        internal const ushort EDIT_USER0 = 43;
        internal const ushort EDIT_USER1 = 44;
        internal const ushort EDIT_USER2 = 45;
        internal const ushort EDIT_USER3 = 46;
        internal const ushort EDIT_USER4 = 47;
        internal const ushort EDIT_PRNT = 48;
        internal const ushort EDIT_DOC1 = 49;
        internal const ushort EDIT_DOC2 = 50;
        internal const ushort EDIT_DOC3 = 51;
        internal const ushort EDIT_CRNCY = 52;
        internal const ushort EDIT_EXTRA = 53;
        //
        /// <summary>
        /// Edit column ordinals by name (the EDIT_ values above).
        /// </summary>
        internal static class COL
        {
            /// <summary>
            /// Aliases with readable names for callers; each has the same value as its EDIT_
            /// constant.
            /// </summary>
            internal const ushort Nr = EDIT_NR;
            internal const ushort AllClients = EDIT_C_ALL_CLIENTS;
            internal const ushort Name = EDIT_NAME;
        }
        //
        internal const ushort DBLISTITEM_PROJ_NR = 0;
        /// <summary>
        /// Positions of nr, name and done as selected by both DBListItemSelectCommand and
        /// ClientProjsSelectCommand.
        /// </summary>
        internal const ushort DBLISTITEM_PROJ_NAME = 1;
        internal const ushort DBLISTITEM_PROJ_DONE = 2;

        /// <summary>
        /// Positions of nr and name as selected by AllProjsSelectCommand.
        /// </summary>
        internal const ushort ALLPROJS_PROJ_NR = 0;
        internal const ushort ALLPROJS_PROJ_NAME = 1;

        //
        static Pen m_RedPen = new Pen(Color.Red, TTSystem.IsVGA() ? 2 : 1);
        //
        private bool m_HideDoneProjs = false;

        /// <summary>
        /// Shared head of the list and single-row queries. It ends after the joins with a trailing
        /// space and no WHERE, so ListSelectCommandPK appends a WHERE clause. ListSelTextCmd
        /// appends AND clauses, which become part of the last INNER JOIN's ON condition and filter
        /// rows the same way. The INNER JOINs leave out projects whose client or type row is
        /// missing. The LEFT OUTER JOIN keeps projects without an attention, and their att.name is
        /// null.
        /// </summary>
        private string m_ListSelectCommandBase =
            @"SELECT proj.projnr, cli.name, att.name,
           projtype.name, proj.name, proj.done, proj.started, proj.comment, proj.nr
           FROM proj
           LEFT OUTER JOIN att ON proj.att_nr = att.nr
           INNER JOIN cli ON cli.nr = proj.cli_nr
           INNER JOIN projtype ON projtype.nr = proj.projtype_nr ";
        /// <summary>
        /// Read once, when the table is constructed, from TTSystem.Culture. Both row builders use
        /// it to format the started date.
        /// </summary>
        private string m_DatePattern = TTSystem.Culture.DateTimeFormat.ShortDatePattern;


        internal TableProj()
            : base("proj")
        {
            Caption = TTSystem.ResourceManager.GetString("lblProj");       
        }
        //
        internal static bool AllowNew()
        {
            return true;
        }
        //
        internal static bool AllowEdit()
        {
            return true;
        }
        //
        internal static bool AllowDel()
        {
            return true;
        }
        //
        public bool HideDoneProjs
        {
            // ListSelTextCmd reads this on every call, so a change takes effect at the next list
            // query.
            set { m_HideDoneProjs = value; }
            get { return m_HideDoneProjs; }
        }

        //
        internal override void ListCreateDrawRows(RecordList recordList)
        {
            int leftMargin = 30;
            int listRowHeight;
            RecordList.DrawRow drawRow;
            //
            listRowHeight = 2;
            // Four draw rows: name and project number on the first row (the only one flagged
            // true), the start date on its own row at the right, then client and attention
            // indented by leftMargin, then the comment spanning 960 from the margin.
            drawRow = recordList.AddDrawRow(true, listRowHeight);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_NAME, 10, 590));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_PROJNR, 620, 380));
            //
            listRowHeight = 1;
            drawRow = recordList.AddDrawRow(false, listRowHeight);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_STARTED, 730, 230));
            //
            listRowHeight = 2;
            drawRow = recordList.AddDrawRow(false, listRowHeight);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_CLINAME, leftMargin, 500));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_ATTNAME, 530, 430));
            //
            listRowHeight = 1;
            drawRow = recordList.AddDrawRow(false, listRowHeight);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_PROJ_COMMENT, leftMargin, 960));
        }
        //
        internal override string ListSelTextCmd(long GroupPK)
        {
            m_tmpstr.Length = 0;
            m_tmpstr.Append(m_ListSelectCommandBase);
            // A negative GroupPK means no project-type filter. Example: GroupPK 3 with
            // HideDoneProjs set appends "AND proj.projtype_nr = 3 AND proj.done='0'  ORDER BY
            // proj.done, proj.name". Sorting on done first puts open projects before finished
            // ones, each group ordered by name.
            if (GroupPK >= 0)
            {
                m_tmpstr.Append("AND proj.projtype_nr = ");
                m_tmpstr.Append(GroupPK);
            }
            if (m_HideDoneProjs)
            {
                m_tmpstr.Append(" AND proj.done='0' ");
            }
            m_tmpstr.Append(" ORDER BY proj.done, proj.name ");
            //
            return m_tmpstr.ToString();
        }
        //
        internal override string ListSelectCommandPK(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            m_tmpstr.Append(m_ListSelectCommandBase);
            // Narrows the same column list to one project, so ListCreateDataRow can build its row
            // exactly as it does for the full list.
            m_tmpstr.Append("WHERE proj.nr=");
            m_tmpstr.Append(PrimaryKey);
            //
            return m_tmpstr.ToString();
        }
        //
        internal override string GroupsSelectCommand()
        {
            //
            return "SELECT nr, name FROM projtype";
        }
        //
        internal override string DeleteCommand(long PrimaryKey, bool OneRecord)
        {
            // Project nr 1 is refused with a warning, and null is returned instead of a command.
            // Every other key goes to TableBase.DeleteCommand.
            if (PrimaryKey == 1)
            {
                TTSystem.WarnBoxOnlyOK(Properties.Resources.strBuiltInNoDeleteAllowed);
                return null;
            }
            else
            {
                return base.DeleteCommand(PrimaryKey, OneRecord);
            }
        }
        //
        internal override string InsertCommand()
        {
            m_tmpstr.Length = 0;
            // Inserts a project with an empty name, owned by the current employee. cli_nr comes
            // from DefaultValues[0] when defaults are set, otherwise it is 1. Example: EmpNr 7 and
            // DefaultValues[0] 12 end the statement with VALUES('',7,12).
            m_tmpstr.AppendFormat(@"INSERT INTO {0} (name, emp_nr, cli_nr) VALUES('',{1},", m_Name, TTSystem.EmpNr);
            if (DefaultValues != null)
            {
                m_tmpstr.AppendFormat("{0})", DefaultValues[0]);
            }
            else
            {
                m_tmpstr.Append("1)");  // Test
            }

            return m_tmpstr.ToString();
        }
        //
        internal override RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet ResultSet)
        {
            // The last selected field is proj.nr, which keys the row. The loop copies positions 0
            // to 3 (projnr, client, attention, type) as text, so a null attention becomes an empty
            // string through DBNull.ToString.
            int id_field = ResultSet.FieldCount - 1;
            RecordList.DataRow dataRow = new RecordList.DataRow(recordList,
                id_field, ResultSet.GetInt64(id_field));
            // Convest from nr to string
            for (int i = LIST_PROJNR; i <= LIST_TYPE; i++)   // From LIST_PROJNR to LIST_TYPE
            {
                dataRow[i] = new RecordList.DataCell(ResultSet.GetValue(i).ToString());
            }
            // Done projects get m_RedPen in the name cell's pen slot, the same pen
            // ListUpdateDataRow assigns as OverStrikePen; open projects get null.
            bool stroveredPen = ResultSet.GetBoolean(LIST_DONE);
            string projName = ResultSet.GetValue(LIST_NAME).ToString();
            Pen pen = stroveredPen ? m_RedPen : null;
            dataRow[LIST_NAME] = new RecordList.DataCell(projName, null, null, pen, null);

            // started must not be null, since GetDateTime reads it directly.
            DateTime started = ResultSet.GetDateTime(LIST_STARTED);

            dataRow[LIST_STARTED] = new RecordList.DataCell(started.ToString(m_DatePattern));
            // insert only first 60 comment chars
            m_tmpstr.Length = 0;
            //
            string str = ResultSet.GetValue(LIST_PROJ_COMMENT).ToString();
            // Keeps at most the first 60 characters: a 100-character comment keeps characters 0 to
            // 59, a 20-character one is copied whole, and a null comment gives an empty cell.
            m_tmpstr.Append(str, 0, Math.Min(60, str.Length));  // Max comment chars
            dataRow[LIST_PROJ_COMMENT] = new RecordList.DataCell(m_tmpstr.ToString());
            //
            return dataRow;
        }
        //
        internal override void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
        {
            // Refreshes a row already in the list from the edit result set rather than re-running
            // the list query. The edit set holds only keys, so names come from Cache, which must
            // hold the referenced client, attention and type.
            dataRow[LIST_PROJNR].Str = editRS[EDIT_PROJNR].ToString();
            //
            long CliNr = (long)editRS[EDIT_CLI_NR];
            Cache.Client Cli = Cache.CliFind(CliNr);
            dataRow[LIST_CLINAME].Str = Cli.Name;
            //
            if (Convert.IsDBNull(editRS[EDIT_ATT_NR]))
            {
                // A null att_nr clears the attention text. This matches the empty string the outer
                // join yields in ListCreateDataRow.
                dataRow[LIST_ATTNAME].Str = string.Empty;
            }
            else
            {
                long attNr = (long)editRS[EDIT_ATT_NR];
                Cache.Attention attribute = Cache.AttFind(attNr);
                dataRow[LIST_ATTNAME].Str = attribute.Name;
            }
            //
            short typeNr = (short)editRS[EDIT_PROJTYPE_NR];
            // projtype_nr is unboxed as short, so the column must arrive as a 16-bit integer; the
            // client and attention keys are unboxed as long.
            Cache.ProjType projType = Cache.ProjTypeFind(typeNr);
            dataRow[LIST_TYPE].Str = projType.Name;
            //
            bool stroveredPen = editRS.GetBoolean(EDIT_DONE);
            string str = editRS[EDIT_NAME].ToString();
            Pen pen = stroveredPen ? m_RedPen : null;
            dataRow[LIST_NAME].Str = str;
            dataRow[LIST_NAME].OverStrikePen = pen;
            //
            DateTime started = editRS.GetDateTime(EDIT_STARTED);
            dataRow[LIST_STARTED].Str = started.ToString(m_DatePattern);
            //
            m_tmpstr.Length = 0;
            string str2 = editRS[EDIT_COMMENT].ToString();
            m_tmpstr.Append(str2, 0, Math.Min(60, str2.Length));  // Max comment chars
            dataRow[LIST_PROJ_COMMENT] = new RecordList.DataCell(m_tmpstr.ToString());
        }
        //
        internal Boolean GetProjClientsModified()
        {
            // Returns true while no edit form exists. Otherwise it asks the form GetForm created,
            // so m_Form must be a FormEditProj.
            return (m_Form == null) ? true : ((FormEditProj)m_Form).ProjClientsModified;
        }

        //
        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            // ADMIN or MAIN EMPLOYEE can edit proj data. Others only read.
            if ((!TTSystem.EmpHasCode(2)) && (TTSystem.EmpNr != ResultSet.GetInt64(EDIT_EMP_NR)))
            {
                // Users without code 2 may open only projects whose emp_nr is their own; for any
                // other project a warning is shown and null is returned.
                TTSystem.WarnBoxOnlyOK(Properties.Resources.strNoPermisson);
                return null;
            }
            //
            if (m_Form == null)
            {
                // The form is created from the first result set opened and reused for every later
                // record.
                m_Form = new FormEditProj(ResultSet);
            }
            //
            return m_Form;
        }
        //
        internal string DBListItemSelectCommand(long ProjNr)
        {
            // A non-negative ProjNr selects that single project, for example WHERE nr=5. A
            // negative ProjNr selects every project, sorted by name descending.
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("SELECT nr, name, done FROM {0} ", m_Name);
            if (ProjNr >= 0)
            {
                m_tmpstr.AppendFormat("WHERE nr={0}", ProjNr);
            }
            else
            {
                //
                m_tmpstr.Append("ORDER BY name DESC");
            }
            return m_tmpstr.ToString();
        }
        //
        internal override string ExportSelectCommand(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // Exports names from the joined tables instead of keys. The loop adds proj.user0
            // through proj.user4, because i - EDIT_USER0 runs from 0 to 4.
            m_tmpstr.Append("SELECT proj.projnr,proj.name,proj.c_all_clients,cli.name,att.name,emp.name,projtype.name,proj.started,proj.ended,proj.done,proj.intern,proj.www,proj.comment");
            for (int i = EDIT_USER0; i <= EDIT_USER4; i++)   // From EDIT_USER0 to EDIT_USER4
            {
                m_tmpstr.AppendFormat(",proj.user{0}", (i - EDIT_USER0));
            }
            
            // Security privileges: Check whether the user has privileges to see price fields
            if (!TTSystem.EmpHasCode(8))
            {
                // Price columns are added only when TTSystem.EmpHasCode(8) returns false. They
                // come last, so leaving them out does not move any earlier export column.
                m_tmpstr.Append(",proj.c_use_pricelist,proj.pricelist,proj.price,proj.discount");
            }
            // The INNER JOIN on emp also leaves out projects whose emp_nr has no employee row.
            m_tmpstr.AppendFormat(@" FROM {0}  
                         LEFT OUTER JOIN att ON proj.att_nr = att.nr
                         INNER JOIN cli ON cli.nr = proj.cli_nr
                         INNER JOIN emp ON emp.nr = proj.emp_nr
                         INNER JOIN projtype ON projtype.nr = proj.projtype_nr", m_Name);
            // A negative PrimaryKey exports every project.
            if (PrimaryKey >= 0)
            {
                m_tmpstr.AppendFormat(" WHERE proj.nr={0}", PrimaryKey);
            }
            //
            m_tmpstr.Append(" ORDER BY proj.name DESC");
            return m_tmpstr.ToString();
        }
        //
        internal string ClientProjsSelectCommand(long CliNr)
        {
            m_tmpstr.Length = 0;
            // Lists projects linked to client CliNr through projcon, skipping those flagged
            // c_all_clients; those projects are what AllProjsSelectCommand returns.
            m_tmpstr.AppendFormat(@"SELECT proj.nr, proj.name, proj.done FROM {0}, projcon WHERE projcon.proj_nr=proj.nr AND proj.c_all_clients='0' AND projcon.cli_nr={1}",
                                       m_Name, CliNr);
            //
            return m_tmpstr.ToString();
        }
        //
        internal string AllProjsSelectCommand(long CliNr)
        {
            // CliNr is not used: the query returns the same all-clients projects whatever client
            // is passed.
            return "SELECT nr, name FROM proj WHERE c_all_clients='1'";
        }
    }

    /// <summary>
    /// Cache "projcon.cli_nr"
    /// </summary>
    class TableProjCon : TableBase
    {
        /// <summary>
        /// Positions of cli.name and projcon.cli_nr in the list query. The third column,
        /// projcon.nr, keys the row as the last field.
        /// </summary>
        internal const ushort LIST_CLI_NAME = 0;
        internal const ushort LIST_CLINR = 1;
        //
        internal const ushort EDIT_NR = 0;
        /// <summary>
        /// Positions in the projcon edit result set; ListUpdateDataRow reads EDIT_CLI_NR by
        /// position.
        /// </summary>
        internal const ushort EDIT_TS = 1;
        internal const ushort EDIT_REC_STATE = 2;
        internal const ushort EDIT_SRVNR = 3;
        internal const ushort EDIT_CODE = 4;
        internal const ushort EDIT_PRJCON_C_IS_ACTIVE = 5;
        internal const ushort EDIT_EXTRA0 = 6;
        internal const ushort EDIT_EXTRA1 = 7;
        internal const ushort EDIT_EXTRA2 = 8;
        internal const ushort EDIT_EXTRA3 = 9;
        internal const ushort EDIT_EXTRA4 = 10;
        internal const ushort EDIT_PROJ_NR = 11;
        internal const ushort EDIT_CLI_NR = 12;
        //
        private string m_ListSelectCommandBase = "SELECT cli.name, projcon.cli_nr, projcon.nr FROM projcon, cli ";


        internal TableProjCon()
            : base("projcon")
        {
            Caption = Properties.Resources.lblProjCon;
        }
        //
        internal override void ListCreateDrawRows(RecordList recordList)
        {
            // Only the client name is drawn; LIST_CLINR is filled in each row but has no cell.
            RecordList.DrawRow drawRow = recordList.AddDrawRow(false, 1);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_CLI_NAME, 10, 950));
        }
        //
        internal override string ListSelTextCmd(long GroupPK)
        {
            m_tmpstr.Length = 0;
            m_tmpstr.Append(m_ListSelectCommandBase);
            // GroupPK is the project nr whose client links are listed. The base query names both
            // tables with a comma, so the join condition cli.nr=projcon.cli_nr is carried in this
            // same WHERE clause. A negative GroupPK only raises a warning.
            if (GroupPK >= 0)
            {
                m_tmpstr.AppendFormat(@"WHERE projcon.proj_nr={0} AND cli.nr=projcon.cli_nr", GroupPK);
            }
            else
            {
                TTSystem.WarnBoxOnlyOK("INT: projcon must have GroupPK");
            }
            m_tmpstr.Append(@" ORDER BY cli.name");
            //
            return m_tmpstr.ToString();

        }
        //
        internal override string ListSelectCommandPK(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // projcon.nr
            m_tmpstr.AppendFormat(@"{0}WHERE projcon.nr={1} AND cli.nr=projcon.cli_nr", m_ListSelectCommandBase, PrimaryKey);
            return m_tmpstr.ToString();
        }
        //
        internal override string InsertCommand()
        {
            m_tmpstr.Length = 0;
            // DefaultValues must hold the project nr and then the client nr, both boxed as long,
            // since they are unboxed directly. Without defaults the returned command is an empty
            // string.
            if (DefaultValues != null)
            {
                m_tmpstr.AppendFormat(@"INSERT INTO {0} (proj_nr, cli_nr) VALUES({1}, {2})", m_Name,
                    (long)DefaultValues[0], (long)DefaultValues[1]);
            }
            return m_tmpstr.ToString();
        }
        //
        internal override string GroupsSelectCommand()
        {
            // No groups query for this table: an empty command is returned.
            return String.Empty;
        }
        //
        internal override RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet ResultSet)
        {
            // Copies cli.name and cli_nr as text; the last field, projcon.nr, keys the row.
            int id_field = ResultSet.FieldCount - 1;
            RecordList.DataRow dataRow = new RecordList.DataRow(recordList,
                id_field, ResultSet.GetInt64(id_field));
            for (int i = LIST_CLI_NAME; i <= LIST_CLINR; i++)   // From LIST_CLI_NAME to LIST_CLINR
            {
                dataRow[i] = new RecordList.DataCell(ResultSet.GetValue(i).ToString());
            }
            return dataRow;
        }
        //
        internal override void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
        {
            long CliNr = (long)editRS[EDIT_CLI_NR];
            Cache.Client Cli = Cache.CliFind(CliNr);
            // Reads the client name from Cache by cli_nr, so Cache must hold that client.
            dataRow[LIST_CLI_NAME].Str = Cli.Name;
            dataRow[LIST_CLINR].Str = editRS.GetValue(EDIT_CLI_NR).ToString();
        }
        //
        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            // No edit form for client links: null is returned for every record.
            return null;
        }
    }

    /// <summary>
    /// Cache "projtype"
    /// </summary>
    class TableProjType : TableBase
    {
        internal TableProjType()
            : base("projtype")
        {
            Caption = TTSystem.ResourceManager.GetString("lblProjType");
        }
        //
        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            // Returns whatever m_Form holds; this class never creates a form itself.
            return m_Form;
        }
    }
}
