/*
 * Builds the list, insert, delete and export SQL for services on top of TableBase, and holds the
 * rules for the one-letter service types. List rows come from a query joined to busarea and are
 * keyed by the trailing ser.nr. TTSerType turns the type letter into a caption, and the comment is
 * cut to 60 characters. ListUpdateDataRow refreshes the same cells from an edit result set read by
 * the EDIT_ ordinals. The static Type predicates map a letter to what that service type supports,
 * and the minimum-time helpers use two of them to turn mindtime minutes into seconds.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Data;

namespace TimeTrackMobile
{
    /// <summary>
    /// Cache "ser.sernr"
    /// </summary>
    class TableSer : TableBase
    {
        /// <summary>
        /// Number of price columns, EDIT_PRICE0 through EDIT_PRICE4, which the export loop walks.
        /// </summary>
        internal const ushort PRICELIST_COUNT = 5;
        //
        internal const ushort LIST_SERNR = 0;
        /// <summary>
        /// Positions in the list query: sernr, name, busarea name, type letter, comment. The final
        /// ser.nr keys the row.
        /// </summary>
        internal const ushort LIST_NAME = 1;
        internal const ushort LIST_BUSAREA = 2;
        private const ushort LIST_TOSTRING_STOP = 2;
        internal const ushort LIST_TYPE = 3;
        internal const ushort LIST_COMMENT = 4;
        //
        internal const ushort EDIT_NR = 0;
        /// <summary>
        /// Positions in the ser edit result set. EDIT_PRICE0 to EDIT_PRICE4 and EDIT_USER0 to
        /// EDIT_USER4 must stay consecutive, because the export loops derive column suffixes from
        /// their differences.
        /// </summary>
        internal const ushort EDIT_TS = 1;
        internal const ushort EDIT_REC_STATE = 2;
        internal const ushort EDIT_SRVNR = 3;
        internal const ushort EDIT_CODE = 4;
        internal const ushort EDIT_C_DEB_USERCOST = 5;
        internal const ushort EDIT_C_NO_DEB = 6;
        internal const ushort EDIT_C_COSTS_PAYED_BY_USER = 7;
        internal const ushort EDIT_C_DISABLED = 8;
        internal const ushort EDIT_C_ALWAYS_SAMETIME = 9;
        internal const ushort EDIT_C_ALWAYS_SHOW_COSTS = 10;
        internal const ushort EDIT_C_EXTRA0 = 11;
        internal const ushort EDIT_C_EXTRA1 = 12;
        internal const ushort EDIT_C_EXTRA2 = 13;
        internal const ushort EDIT_C_EXTRA3 = 14;
        internal const ushort EDIT_C_EXTRA4 = 15;
        internal const ushort EDIT_C_EXTRA5 = 16;
        internal const ushort EDIT_C_EXTRA6 = 17;
        internal const ushort EDIT_C_EXTRA7 = 18;
        internal const ushort EDIT_C_EXTRA8 = 19;
        internal const ushort EDIT_C_EXTRA9 = 20;
        internal const ushort EDIT_SERNR = 21;
        internal const ushort EDIT_NAME = 22;
        internal const ushort EDIT_TYPE = 23;
        internal const ushort EDIT_MINDTIME = 24;
        internal const ushort EDIT_PRICE0 = 25;
        internal const ushort EDIT_PRICE1 = 26;
        internal const ushort EDIT_PRICE2 = 27;
        internal const ushort EDIT_PRICE3 = 28;
        internal const ushort EDIT_PRICE4 = 29;
        internal const ushort EDIT_COMMENT = 30;
        internal const ushort EDIT_BUSAREA_NR = 31;
        internal const ushort EDIT_FIXCOST = 32;
        internal const ushort EDIT_COSTPERUNIT = 33;
        internal const ushort EDIT_SALEACCINDEX_DOMESTIC = 34;
        internal const ushort EDIT_SALEACCINDEX_EU = 35;
        internal const ushort EDIT_SALEACCINDEX_EXPORT = 36;
        internal const ushort EDIT_OVERTIME = 37;
        internal const ushort EDIT_USER0 = 38;
        internal const ushort EDIT_USER1 = 39;
        internal const ushort EDIT_USER2 = 40;
        internal const ushort EDIT_USER3 = 41;
        internal const ushort EDIT_USER4 = 42;
        internal const ushort EDIT_UNIT = 43;
        internal const ushort EDIT_EXTRA = 44;
        //
        /// <summary>
        /// Edit column ordinals by name (the EDIT_ values above).
        /// </summary>
        internal static class COL
        {
            /// <summary>
            /// Readable aliases for callers; Caption maps to the service name column.
            /// </summary>
            internal const ushort Nr = EDIT_NR;
            internal const ushort DefaultIsTemplate = EDIT_C_NO_DEB; // not billable by default
            internal const ushort CostsPayedByUser = EDIT_C_COSTS_PAYED_BY_USER;
            internal const ushort AlwaysSameTime = EDIT_C_ALWAYS_SAMETIME;
            internal const ushort Caption = EDIT_NAME;
            internal const ushort Type = EDIT_TYPE;
            internal const ushort FixCost = EDIT_FIXCOST;
            internal const ushort CostPerUnit = EDIT_COSTPERUNIT;
            internal const ushort Unit = EDIT_UNIT;
        }
        //
        // Service types: the letter in ser.type and trans.sertype (see TTSerType.SerTypes)
        internal const char TYPEOFSER_A_STR = 'A';   // absence
        internal const char TYPEOFSER_B_STR = 'B';   // not used here: an illegal type
        internal const char TYPEOFSER_C_STR = 'C';   // count, quantity in hundredths
        internal const char TYPEOFSER_D_STR = 'D';   // distance
        internal const char TYPEOFSER_E_STR = 'E';   // not used here: an illegal type
        internal const char TYPEOFSER_F_STR = 'F';   // fixed price, with real time
        internal const char TYPEOFSER_T_STR = 'T';   // time, quantity in seconds
        //
        // The same types as the edit form names them
        internal const char TYPE_REALTIME = TYPEOFSER_T_STR;
        internal const char TYPE_TEMPLATE = TYPEOFSER_F_STR;
        internal const char TYPE_ABSENCE = TYPEOFSER_A_STR;
        internal const char TYPE_COUNT = TYPEOFSER_C_STR;
        internal const char TYPE_DISTANCE = TYPEOFSER_D_STR;

        //
        private string m_ListSelectCommandBase =
            @"SELECT ser.sernr, ser.name, busarea.name, ser.type,
           ser.comment, ser.nr
           FROM ser, busarea
           WHERE busarea.nr = ser.busarea_nr ";


        internal TableSer()
            : base("ser")
        {
            Caption = TTSystem.ResourceManager.GetString("lblSer");
        }
        //
        internal static bool AllowEdit()
        {
            return true;
        }
        //
        internal static bool AllowNew()
        {
            // New records are allowed exactly when editing is.
            return AllowEdit();
        }

        //
        internal override void ListCreateDrawRows(RecordList recordList)
        {
            int margin = 30;
            int Type = 360, Area = 400, BusareaRight = 590;
            RecordList.DrawRow drawRow;
            //
            drawRow = recordList.AddDrawRow(true, 2);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_NAME, 10, 590));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_SERNR, 620, 380));
            drawRow = recordList.AddDrawRow(false, 2);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_TYPE, margin, Type));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_BUSAREA, Area, BusareaRight));
            drawRow = recordList.AddDrawRow(false, 1);
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_COMMENT, margin, 960));
        }
        //
        internal override void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
        {
            dataRow[LIST_SERNR].Str = editRS[EDIT_SERNR].ToString();
            dataRow[LIST_NAME].Str = editRS[EDIT_NAME].ToString();
            // Uses the same caption lookup as ListCreateDataRow, so new and refreshed rows show
            // the type the same way.
            dataRow[LIST_TYPE].Str = TTSerType.FindCaptionFromSerType(editRS[EDIT_TYPE].ToString());
            //
            long SerNr = (long)editRS[EDIT_NR];
            // The edit set has no business area name, so it is read from the cached service with
            // this nr, which Cache must hold.
            Cache.Service service = Cache.SerFind(SerNr);
            dataRow[LIST_BUSAREA].Str = service.BusareaName;
            dataRow[LIST_COMMENT].Str = editRS[EDIT_COMMENT].ToString();
        }
        //
        internal override string ListSelTextCmd(long GroupPK)
        {
            m_tmpstr.Length = 0;
            m_tmpstr.Append(m_ListSelectCommandBase);
            // The base query already ends in a WHERE, so the filter is appended with AND. For
            // example, GroupPK 2 adds "AND ser.busarea_nr=2" before the ORDER BY. A negative
            // GroupPK lists all business areas.
            if (GroupPK >= 0)
            {
                m_tmpstr.AppendFormat(@"AND ser.busarea_nr={0}", GroupPK);
            }
            m_tmpstr.Append(" ORDER BY ser.name ");
            //
            return m_tmpstr.ToString();
        }
        //
        internal override string ListSelectCommandPK(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // Single-row variant, also joined to the existing WHERE with AND.
            m_tmpstr.AppendFormat(@"{0}AND ser.nr={1}", m_ListSelectCommandBase, PrimaryKey);
            return m_tmpstr.ToString();
        }
        //
        internal override string GroupsSelectCommand()
        {
            // Groups for this list are the business areas.
            return "SELECT nr, name FROM busarea";
        }
        //
        internal override string DeleteCommand(long PrimaryKey, bool OneRecord)
        {
            // Service nr 1 is refused with a warning, and null is returned instead of a command.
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
            // Inserts a service with an empty name; every other column takes its database default.
            m_tmpstr.AppendFormat(@"INSERT INTO {0} (name) VALUES('')", m_Name);
            //
            return m_tmpstr.ToString();
        }
        //
        internal override RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet ResultSet)
        {
            // The last field, ser.nr, keys the row. Positions 0 to 2 are copied as text, and the
            // type letter is replaced by its caption.
            int id_field = ResultSet.FieldCount - 1;
            RecordList.DataRow dataRow = new RecordList.DataRow(recordList,
                id_field, ResultSet.GetInt64(id_field));
            // Convest from nr to string
            for (int i = LIST_SERNR; i <= LIST_BUSAREA; i++)   // From LIST_SERNR to LIST_BUSAREA
            {
                dataRow[i] = new RecordList.DataCell(ResultSet.GetValue(i).ToString());
            }
            // Create type from 'char'
            dataRow[LIST_TYPE] = new RecordList.DataCell(TTSerType.FindCaptionFromSerType(ResultSet.GetValue(LIST_TYPE).ToString()));
            // insert only first 60 comment chars
            m_tmpstr.Length = 0;
            //
            string str = ResultSet.GetValue(LIST_COMMENT).ToString();
            // Keeps at most the first 60 characters: a 75-character comment keeps characters 0 to
            // 59, and an empty comment gives an empty cell.
            m_tmpstr.Append(str, 0, Math.Min(60, str.Length));  // Max comment chars
            dataRow[LIST_COMMENT] = new RecordList.DataCell(m_tmpstr.ToString());
            //
            return dataRow;
        }
        //
        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            if (m_Form == null)
            {
                // The form is created from the first result set opened and reused for later
                // records.
                m_Form = new FormEditSer(ResultSet);
            }
            //
            return m_Form;
        }
        //
        internal override string ExportSelectCommand(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // Exports ser columns with no joins, so the business area appears only as its key if
            // at all. The loop adds user0 to user4.
            m_tmpstr.Append("SELECT sernr,name,type,mindtime,comment");
            for (int i = EDIT_USER0; i <= EDIT_USER4; i++)   // From EDIT_USER0 to EDIT_USER4
            {
                m_tmpstr.AppendFormat(",user{0}", i - EDIT_USER0);
            }
            // Cost, flag and price columns are appended only when EmpHasCode(8) is false, and they
            // follow the columns that are always exported.
            if (!TTSystem.EmpHasCode(8))
            {
                m_tmpstr.Append(@",fixcost,costperunit,c_deb_usercost,c_no_deb,c_costs_payed_by_user, 
                          c_disabled,c_always_sametime,c_always_show_costs");
                //
                for (int i = EDIT_PRICE0; i <= EDIT_PRICE4; i++)   // From EDIT_PRICE0 to EDIT_PRICE4
                {
                    m_tmpstr.AppendFormat(",price{0}", i - EDIT_PRICE0);
                }
            }
            m_tmpstr.AppendFormat(" FROM {0}", m_Name);
            if (PrimaryKey >= 0)
            {
                m_tmpstr.AppendFormat(" WHERE ser.nr={0}", PrimaryKey);
            }
            //
            m_tmpstr.Append(" ORDER BY name DESC");
            return m_tmpstr.ToString();
        }
        //
        internal long GetMinDTimeSecs(SqlCeResultSet EditSerRS)
        {
            string serType = EditSerRS.GetString(EDIT_TYPE);
            // The type string must have at least one character. Only type T yields a minimum:
            // mindtime 15 gives 15 * 60 = 900 seconds, and every other type gives 0. The Int16 is
            // widened to int, so even 32767 minutes (1966020 seconds) fits.
            return TypeHasMinDebTime(serType[0]) ? EditSerRS.GetInt16(EDIT_MINDTIME) * 60 : 0;
        }
        //
        internal long GetMinAbsenceTimeSecs(SqlCeResultSet EditSerRS)
        {
            string serType = EditSerRS.GetString(EDIT_TYPE);
            // Same conversion, applied only to the absence type A.
            return TypeHasMinAbsenceTime(serType[0]) ? EditSerRS.GetInt16(EDIT_MINDTIME) * 60 : 0;
        }

        //
        // Type conversion
        // T - täid, F - fix, A - akvär
        internal static bool TypeHasRealTime(char SerType)
        {
            // The predicates compare literal letters rather than the TYPEOFSER_ constants, so a
            // change to either must be made in both. Here T, F and A count as real time, and C and
            // D do not.
            return (SerType == 'T') || (SerType == 'F') || (SerType == 'A');
        }
        // Deb Normal Attendance
        internal static bool TypeHasDebTime(char SerType)
        {
            return (SerType == 'T');
        }
        // Deb Absence
        internal static bool TypeIsAbsence(char SerType)
        {
            return (SerType == 'A');
        }
        // Distance
        internal static bool TypeIsDistance(char SerType)
        {
            return (SerType == 'D');
        }
        // Countity
        internal static bool TypeIsCount(char SerType)
        {
            return (SerType == 'C');
        }
        //
        // Deb Normal Attendance & Count & Distance
        internal static bool TypeHasDebQuantity(char SerType)
        {
            // Types whose billed amount depends on an entered quantity: time, count and distance,
            // but not the fixed type F.
            return (SerType == 'T') || (SerType == 'C') || (SerType == 'D');
        }
        // Chargeable/Billable (Price = User_Price*Quantity)
        internal static bool TypeIsChargeable(char SerType)
        {
            return (SerType == 'T') || (SerType == 'F') || (SerType == 'C') || (SerType == 'D');
        }
        // Relevant for WorkCard saving
        internal static bool TypeHasMinDebTime(char SerType)
        {
            return (SerType == 'T');
        }
        //
        internal static bool TypeHasMinAbsenceTime(char SerType)
        {
            // Delegates to TypeIsAbsence, so the absence minimum applies exactly to type A.
            return TypeIsAbsence(SerType);
        }
        //
        internal static bool TypeHasUserCostPerUnit(char SerType)
        {
            // T, F and A carry a user cost per unit, while C and D carry service costs instead. So
            // A has user cost but no service costs, costs paid by user or VAT.
            return (SerType == 'T') || (SerType == 'F') || (SerType == 'A');
        }
        //
        internal static bool TypeHasSerCosts(char SerType)
        {
            return (SerType == 'T') || (SerType == 'F') || (SerType == 'C') || (SerType == 'D');
        }
        //
        internal static bool TypeHasCostsPayedByUser(char SerType)
        {
            return (SerType == 'T') || (SerType == 'F') || (SerType == 'C') || (SerType == 'D');
        }
        //
        internal static bool TypeHasVAT(char SerType)
        {
            // VAT applies to the same four letters as chargeable. B, E and any other letter return
            // false from every predicate.
            return (SerType == 'T') || (SerType == 'F') || (SerType == 'C') || (SerType == 'D');
        }
    }

}
