/*
 * Connects the trans table of a SQL Server Compact database to the transaction list, the edit
 * form, the filter, reports, export and copying. One base SELECT sets the LIST_ column ordinals
 * and feeds list rows, report cells and the timer query. A WHERE part, built from the date range
 * and the filter bit mask, is shared by the list, report, delete and mark-as-invoiced statements.
 * Setting DateRangeHandler or FilterDef clears the cached list command text, so ListSelSqlCmd
 * builds it again on its next call. Static helpers work out net amounts, costs, real time and
 * quantity text from the first character of the service type, and both list rows and report cells
 * use them. Most statements are built in the inherited builder m_tmpstr, and ReportSelectCommand
 * returns that builder itself, so its text is valid only until the next call that writes it.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using System.Data.Common;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using TimeTrackMobile.Properties;

namespace TimeTrackMobile
{
    #region TableTrans

    /// <summary>
    /// The transactions table.
    /// </summary>
    class TableTrans : TableBase, IReportProvider
    {
        //---------------------------------------------------------------
        #region Internal consts

        // list definitions
        internal const ushort LIST_SERNAME			= 0;
		/// <summary>
		/// Each LIST_ value is the ordinal of a column in m_ListSelectCommandBase, from
		/// trans.sername at 0 to trans.prnt at 39. Adding, removing or moving a column in that
		/// SELECT shifts every ordinal after it. Such a change must be matched here, in ListCols,
		/// and in every reader access in ListCreateDataRow, RealTimeGet, ReportNetAmount and
		/// ReportGetCellValues.
		/// </summary>
		internal const ushort LIST_SERTYPE			= 1;
		internal const ushort LIST_UNIT			= 2;
		internal const ushort LIST_SERPRICE			= 3;
		internal const ushort LIST_SER_NR			= 4;
        internal const ushort LIST_FK_BUSAREA_NR	= 5;
		internal const ushort LIST_PAUSETIME		= 6;
		internal const ushort LIST_FK_CLI_NAME		= 7;
		internal const ushort LIST_FK_CLI_NR		= 8;
		internal const ushort LIST_FK_PROJ_NAME		= 9;
		internal const ushort LIST_FK_PROJ_NR		= 10;
        internal const ushort LIST_FK_ATT_NAME      = 11;
        internal const ushort LIST_FK_ATT_NR        = 12;

        /// <summary>
        /// ListCreateDataRow copies columns 0 through this value as plain strings with ToString.
        /// Every column up to the attention number must therefore be one whose ToString gives the
        /// text the list shows.
        /// </summary>
        internal const ushort LIST_TOSTRING_STOP    = 12;

        /// <summary>
        /// Ordinals 13 through 21, LIST_FK_PROJ_DONE to LIST_C_TIMER_RUNNING, are read in one loop
        /// with GetBoolean and stored as "1" or "0". They must stay a contiguous run of columns
        /// that GetBoolean can read.
        /// </summary>
        internal const ushort LIST_FK_PROJ_DONE		= 13;
		internal const ushort LIST_C_IS_DEB			= 14;
		internal const ushort LIST_C_IS_PLANTRANS	= 15;
		internal const ushort LIST_C_ALWAYS_SAMETIME	= 16;
		internal const ushort LIST_C_PLANTRANS_DONE	= 17;
		internal const ushort LIST_C_IS_TEMPLATE		= 18;
		internal const ushort LIST_C_INVOICED		= 19;
		internal const ushort LIST_C_NORMTRANS_NOINVOICE = 20;
		internal const ushort LIST_C_TIMER_RUNNING	= 21;
		
		internal const ushort LIST_COMMENT			= 22;
		internal const ushort LIST_DEBQUANTITY		= 23;
		internal const ushort LIST_STARTDAY			= 24;
		internal const ushort LIST_STARTDATE			= 25;
		internal const ushort LIST_START			= 26;
		internal const ushort LIST_STOP				= 27;
		internal const ushort LIST_FK_PROJ_PROJNR	= 28;
		internal const ushort LIST_FK_SER_SERNR		= 29;
		internal const ushort LIST_USER1				= 30;
		internal const ushort LIST_USER2				= 31;
		internal const ushort LIST_SERDISCOUNT		= 32;
		internal const ushort LIST_SERFIXCOST		= 33;
		internal const ushort LIST_SERCOSTPERUNIT	= 34;
		internal const ushort LIST_USER_COSTPERUNIT	= 35;
		internal const ushort LIST_FK_CLI_CUSTNR		= 36;
		internal const ushort LIST_C_COSTS_PAYED_BY_USER = 37;
        internal const ushort LIST_NR               = 38;
        internal const ushort LIST_PRNT             = 39;

        // filter check box codes
        internal const int CB_CODE_FILT_NORMTRANS           = 1;
        /// <summary>
        /// Each filter code is a single bit, 1 shifted left by 0 to 17. Codes combine by OR into
        /// TransFilterDefinition.CBCode, and HasCBFiltCode tests them with AND. For example, a
        /// CBCode of 1 | 4 = 5 sets the normal transaction box and the plan transaction box.
        /// </summary>
        internal const int CB_CODE_FILT_NORMTRANSTEMPL      = 2;
        internal const int CB_CODE_FILT_PLANTRANS           = 4;
        internal const int CB_CODE_FILT_PLANTRANSTEMPL      = 8;
        internal const int CB_CODE_FILT_BILLABLE            = 16;
        internal const int CB_CODE_FILT_NOTBILLABLE         = 32;
        internal const int CB_CODE_FILT_INVOICED            = 64;
        internal const int CB_CODE_FILT_NOTINVOICED         = 128;
        internal const int CB_CODE_FILT_INVOICE             = 256;
        internal const int CB_CODE_FILT_NOINVOICE           = 512;
        internal const int CB_CODE_FILT_DONE                = 1024;
        internal const int CB_CODE_FILT_NOTDONE             = 2048;
        internal const int CB_CODE_FILT_COSTSPAYEDBYUSER    = 4096;
        internal const int CB_CODE_FILT_CLI                 = 8192;
        internal const int CB_CODE_FILT_PROJ                = 16384;
        internal const int CB_CODE_FILT_SER                 = 32768;
        internal const int CB_CODE_FILT_SERTYPE             = 65536;
        internal const int CB_CODE_FILT_SERBUSAREA          = 131072;
        /// <summary>
        /// Equals the number of bit codes above, eighteen, one for each code from 1 up to 131072.
        /// </summary>
        internal const ushort CBFILTCODE_COUNT              = 18;

        // change code definitions
        internal const int CHANGECODE_ISPLANTRANS       = 0;
        /// <summary>
        /// These are the column ordinals of the five-column result of ChangeCodeSelectCommand, in
        /// the same order as its SELECT list.
        /// </summary>
        internal const int CHANGECODE_PLANTRANSDONE     = 1;
        internal const int CHANGECODE_ISTEMPLATE        = 2;
        internal const int CHANGECODE_INVOICED          = 3;
        internal const int CHANGECODE_TIMERRUNNING      = 4;

        // report column definitions
        internal const ushort REPORT_COL_STARTDATE              = 0;
        /// <summary>
        /// REPORT_COL_ values are report column IDs and also indexes into m_ColumnNames.
        /// GetColumnNamesCount cuts the column set at REPORT_COL_SER_PRICE or
        /// REPORT_COL_SER_FIXCOST, so price columns must stay after the general columns and cost
        /// columns after the price columns.
        /// </summary>
        internal const ushort REPORT_COL_CLI_NAME               = 1;
        internal const ushort REPORT_COL_PROJ_NAME              = 2;
        internal const ushort REPORT_COL_SER_NAME               = 3;
        internal const ushort REPORT_COL_COMMENT                = 4;
        internal const ushort REPORT_COL_REALTIME               = 5;
        internal const ushort REPORT_COL_DEBQUANTITY            = 6;
        internal const ushort REPORT_COL_PAUSETIME              = 7;
        internal const ushort REPORT_COL_STARTTIME              = 8;
        internal const ushort REPORT_COL_CLI_CUSTNR             = 9;
        internal const ushort REPORT_COL_ATT_NAME               = 10;
        internal const ushort REPORT_COL_PROJ_PROJNR            = 11;
        internal const ushort REPORT_COL_SER_SERNR              = 12;
        internal const ushort REPORT_COL_SER_TYPE               = 13;
        internal const ushort REPORT_COL_STOPDATE               = 14;
        internal const ushort REPORT_COL_STOPTIME               = 15;
        internal const ushort REPORT_COL_C_IS_DEB               = 16;
        internal const ushort REPORT_COL_C_INVOICED             = 17;
        internal const ushort REPORT_COL_C_COSTS_PAYED_BY_USER  = 18;
        internal const ushort REPORT_COL_C_IS_PLANTRANS         = 19;
        internal const ushort REPORT_COL_C_ALWAYS_SAMETIME      = 20;
        internal const ushort REPORT_COL_C_PLANTRANS_DONE       = 21;
        internal const ushort REPORT_COL_C_NORMTRANS_NOINVOICE  = 22;
        internal const ushort REPORT_COL_C_IS_TEMPLATE          = 23;
        internal const ushort REPORT_COL_USER1                  = 24;
        internal const ushort REPORT_COL_USER2                  = 25;
        internal const ushort REPORT_COL_SER_PRICE              = 26;
        internal const ushort REPORT_COL_SER_DISCOUNT           = 27;
        internal const ushort REPORT_COL_NETAMOUNT              = 28;
        internal const ushort REPORT_COL_SER_FIXCOST            = 29;
        internal const ushort REPORT_COL_SER_COSTPERUNIT        = 30;
        internal const ushort REPORT_COL_USER_COSTPERUNIT       = 31;
        internal const ushort REPORT_COL_TOTALCOST              = 32;
        internal const ushort REPORT_COL_RESULT                 = 33;
        /// <summary>
        /// One past the last column ID. It is the full column count, used only when
        /// m_EmpHideTransPrices is false and m_EmpEditCosts is true.
        /// </summary>
        internal const ushort REPORT_COL_COUNT                  = 34;

		#endregion
        //---------------------------------------------------------------
        #region Private consts and variables

        private const string m_ListSelectCommandBase =
            "SELECT trans.sername,trans.sertype,trans.serunit,trans.serprice,trans.ser_nr,ser.busarea_nr,\r\n" +
            "        trans.pausetime,cli.name,cli.nr,proj.name,proj.nr,\r\n" +
            "        CASE WHEN trans.att_nr IS NULL THEN '' ELSE att.name END AS att_name,\r\n" +
            "        CASE WHEN trans.att_nr IS NULL THEN -1 ELSE att.nr END,\r\n" +
            "        proj.done,trans.c_is_deb,trans.c_is_plantrans,trans.c_always_sametime,trans.c_plantrans_done, \r\n" +
            "        trans.c_is_template,trans.c_invoiced,trans.c_normtrans_noinvoice,\r\n" +
            "        trans.c_timer_running, trans.comment, \r\n" +
            "        trans.debquantity,trans.start AS StartDay,trans.start AS StartDate,trans.start AS StartSpan,trans.stop,\r\n" +
            "        proj.projnr,ser.sernr,trans.user1,trans.user2,\r\n" +
            "        trans.serdiscount,trans.serfixcost,trans.sercostperunit,trans.usercostperunit, \r\n" +
            "        cli.custnr,trans.c_costs_payed_by_user,trans.nr, trans.prnt\r\n" +
            "        FROM trans\r\n" +
            "        LEFT OUTER JOIN att ON (trans.att_nr = att.nr)\r\n" +
            "        INNER JOIN cli ON (cli.nr = trans.cli_nr)\r\n" +
            "        INNER JOIN proj ON (proj.nr = trans.proj_nr) \r\n" +
            "        INNER JOIN ser ON (ser.nr = trans.ser_nr) ";

        // for UpdateChildTrans
        private bool                m_HasChildList;
        /// <summary>
        /// The list this table fills. When it is not null, GetForm ties the edit form to the list's
        /// selected row and to its time-change notifications.
        /// </summary>
        private TransRecordList     m_TransRecordList;
        /// <summary>
        /// Both parameters belong to the inherited list command and carry the date bounds.
        /// ListSelSqlCmd sets their values on every call, even when it reuses the command text.
        /// </summary>
        private SqlCeParameter      m_sqlStartParam;
        private SqlCeParameter      m_sqlStopParam;
        /// <summary>
        /// The constructor creates only one of these two commands, chosen by hasChildList.
        /// Child-list instances get m_SqlUpdateChildTrans and the others get m_SqlCopyTransCmd, so
        /// Copy and UpdateChildTrans each work only on the matching kind of instance.
        /// </summary>
        private SqlCeCommand        m_SqlCopyTransCmd;
        private SqlCeCommand        m_SqlUpdateChildTrans;
        /// <summary>
        /// Null means no date limit. The list then binds TTSystem.MinDateTime and MaxDateTime, and
        /// AppendSqlWherePart writes no date condition.
        /// </summary>
        private DateRangeHandler    m_DateRangeHandler;
        /// <summary>
        /// Report column captions, filled once by CreateColumnNames. The array length is the report
        /// column count that CreateColumns and GetColumnNamesCount agree on.
        /// </summary>
        private string[]            m_ColumnNames;
        /// <summary>
        /// The columns the copy command takes over unchanged. start, stop, comment and prnt are
        /// missing because the copy computes them. nr is not listed, so the inserted row gets a new
        /// key, which Copy reads back through IdentityCommand.
        /// </summary>
        private string              m_SqlCopyTransColNames = "code, c_use_realtime, c_is_deb,  c_costs_payed_by_user,\r\n" +
                                                             "       c_is_plantrans,  c_always_sametime, c_normtrans_noinvoice, c_is_template,\r\n" +
                                                             "       c_extra0, c_extra1, c_extra2, c_extra3, c_extra4, c_extra5, c_extra6, c_extra7, c_extra8, c_extra9,\r\n" +
                                                             "       cli_nr, att_nr, emp_nr, ser_nr, proj_nr, sername, serprice, debquantity, sertype,\r\n" +
                                                             "       islong, usercostperunit, serfixcost, sercostperunit, pausetime, serdiscount,\r\n" +
                                                             "       priority, remind, overtime,  crncy, serunit";
        /// <summary>
        /// Indexes into m_SqlCopyTransCmd.Parameters. They follow the order in which
        /// CreateSqlCopyTrans adds the parameters, not the order the names appear in the SQL.
        /// </summary>
        private const ushort COPYTRANSPRM_START = 0;
        private const ushort COPYTRANSPRM_PRNT = 1;
        private const ushort COPYTRANSPRM_COPYFROM_NR = 2;
        private const ushort COPYTRANSPRM_COPY_COMMENT = 3;

        /// <summary>
        /// Indexes into m_SqlUpdateChildTrans.Parameters, in the order CreateSqlUpdateChildTrans
        /// adds them. A new parameter must be added at the index its constant gives.
        /// </summary>
        private const ushort CHLDPRM_PRNT = 0;
        private const ushort CHLDPRM_CLI_NR = 1;
        private const ushort CHLDPRM_ATT_NR = 2;
        private const ushort CHLDPRM_PROJ_NR = 3;
        private const ushort CHLDPRM_START = 4;
        private const ushort CHLDPRM_C_PLANTRANS_DONE = 5;
        private const ushort CHLDPRM_C_NORMTRANS_NOINVOICE = 6;
        private const ushort CHLDPRM_C_IS_TEMPLATE = 7;
        private const ushort CHLDPRM_C_CHECKED = 8;
        private const ushort CHLDPRM_C_INVOICED = 9;
        //----------
        // for ChangeCode
        bool        m_AllowChildEditForm = true;

        // Trans filter
        private TransFilterDefinition   m_FilterDef = new TransFilterDefinition();
        /// <summary>
        /// Holds the filter condition built by the FilterDef setter, with no leading WHERE or AND.
        /// AppendSqlWherePart adds the joining keyword. An empty builder goes with HasFilter being
        /// false.
        /// </summary>
        private StringBuilder           m_FilterSelectCommand = new StringBuilder(200);

        // Employee can see normal transaction prices
        private bool                    m_EmpHideTransPrices = TTSystem.EmpHasCode(65536L);
        /// <summary>
        /// These flags are read once, when the instance is created, from TTSystem.EmpHasCode. They
        /// decide which price and cost columns the report names, report cells and export include. A
        /// later change in what EmpHasCode returns is seen only by a new instance.
        /// </summary>
        private bool                    m_EmpEditCosts = TTSystem.EmpHasCode(4L);
        private bool                    m_EmpNotAllowInvoice = TTSystem.EmpHasCode(8L);

        #endregion
        //---------------------------------------------------------------
        #region Edit list

		#region Edit definitions
        /// <summary>
        /// Edit column definitions (for DBTask.CreateDataRow)
		/// If you change ANYTHING here, please make changes in CachedCheckBoxes.cs too.
        /// </summary>
		internal const ushort EDIT_NR      = 0;
		/// <summary>
		/// EDIT_ values are column ordinals of the edit result set, used by the form,
		/// ListUpdateDataRow, UpdateChildTrans and DebQuantityAsString. They number the columns
		/// differently from the LIST_ values, so rows from the edit set are indexed with EDIT_
		/// constants only.
		/// </summary>
		internal const ushort EDIT_TS      = 1;
		internal const ushort EDIT_REC_STATE = 2;
		internal const ushort EDIT_SRVNR   = 3;
		internal const ushort EDIT_CODE    = 4;
        internal const ushort EDIT_C_INVOICED           = 5;
        internal const ushort EDIT_C_ATTESTED           = 6;
        internal const ushort EDIT_C_CHECKED            = 7;
        internal const ushort EDIT_C_USE_REALTIME       = 8;
        internal const ushort EDIT_C_IS_DEB             = 9;
        internal const ushort EDIT_C_COSTS_PAYED_BY_USER = 10;
        internal const ushort EDIT_C_IS_PLANTRANS       = 11;
        internal const ushort EDIT_C_ALWAYS_SAMETIME    = 12;
        internal const ushort EDIT_C_PLANTRANS_DONE     = 13;
        internal const ushort EDIT_C_NORMTRANS_NOINVOICE = 14;
        internal const ushort EDIT_C_IS_TEMPLATE        = 15;
        internal const ushort EDIT_C_TIMER_RUNNING    = 16;
        internal const ushort EDIT_C_EXTRA0             = 17;
        internal const ushort EDIT_C_EXTRA1             = 18;
        internal const ushort EDIT_C_EXTRA2             = 19;
        internal const ushort EDIT_C_EXTRA3             = 20;
        internal const ushort EDIT_C_EXTRA4             = 21;
        internal const ushort EDIT_C_EXTRA5             = 22;
        internal const ushort EDIT_C_EXTRA6             = 23;
        internal const ushort EDIT_C_EXTRA7             = 24;
        internal const ushort EDIT_C_EXTRA8             = 25;
        internal const ushort EDIT_C_EXTRA9             = 26;
        internal const ushort EDIT_CLI_NR               = 27;
        internal const ushort EDIT_ATT_NR               = 28;
        internal const ushort EDIT_EMP_NR               = 29;
        internal const ushort EDIT_SER_NR               = 30;
        internal const ushort EDIT_PROJ_NR              = 31;
        internal const ushort EDIT_SERNAME              = 32;
        internal const ushort EDIT_SERPRICE             = 33;
        internal const ushort EDIT_START                = 34;
        internal const ushort EDIT_STOP                 = 35;
        internal const ushort EDIT_DEBQUANTITY          = 36;
        internal const ushort EDIT_REPDATE              = 37;
        internal const ushort EDIT_SERTYPE              = 38;
        internal const ushort EDIT_COMMENT              = 39;
        internal const ushort EDIT_ISLONG               = 40;
        internal const ushort EDIT_USERCOSTPERUNIT      = 41;
        internal const ushort EDIT_SERFIXCOST           = 42;
        internal const ushort EDIT_SERCOSTPERUNIT       = 43;
        internal const ushort EDIT_PAUSETIME            = 44;
        internal const ushort EDIT_SERDISCOUNT          = 45;
        internal const ushort EDIT_INVOICENR            = 46;
        internal const ushort EDIT_USER1                = 47;
        internal const ushort EDIT_USER2                = 48;
        internal const ushort EDIT_INTCOMMENT           = 49;
        internal const ushort EDIT_PRIORITY             = 50;
        internal const ushort EDIT_REMIND               = 51;
        internal const ushort EDIT_OVERTIME             = 52;
        internal const ushort EDIT_DRAWING              = 53;
        internal const ushort EDIT_PRNT                 = 54;
        internal const ushort EDIT_DOC1                 = 55;
        internal const ushort EDIT_DOC2                 = 56;
        internal const ushort EDIT_DOC3                 = 57;
        internal const ushort EDIT_CRNCY                = 58;
        internal const ushort EDIT_SERUNIT              = 59;
        internal const ushort EDIT_EXTRA                = 60;

        /// <summary>
        /// Edit column ordinals by name, as the edit form binds them (the EDIT_ values above).
        /// </summary>
        internal static class COL
        {
            internal const ushort Nr                    = EDIT_NR;
            internal const ushort Invoiced              = EDIT_C_INVOICED;
            internal const ushort Checked               = EDIT_C_CHECKED;
            internal const ushort IsDeb                 = EDIT_C_IS_DEB;
            internal const ushort CostsPayedByUser      = EDIT_C_COSTS_PAYED_BY_USER;
            internal const ushort IsPlanningTrans       = EDIT_C_IS_PLANTRANS;
            internal const ushort AlwaysSameTime        = EDIT_C_ALWAYS_SAMETIME;
            internal const ushort PlanDone              = EDIT_C_PLANTRANS_DONE;
            internal const ushort NormNoInvoice         = EDIT_C_NORMTRANS_NOINVOICE;
            internal const ushort IsPlanningTemplate    = EDIT_C_IS_TEMPLATE;
            internal const ushort TimerRunning          = EDIT_C_TIMER_RUNNING;
            internal const ushort CliNr                 = EDIT_CLI_NR;
            internal const ushort AttNr                 = EDIT_ATT_NR;
            internal const ushort SerNr                 = EDIT_SER_NR;
            internal const ushort ProjNr                = EDIT_PROJ_NR;
            internal const ushort SerText               = EDIT_SERNAME;
            internal const ushort SerPrice              = EDIT_SERPRICE;
            internal const ushort Start                 = EDIT_START;
            internal const ushort Stop                  = EDIT_STOP;
            internal const ushort DebQuantity           = EDIT_DEBQUANTITY;
            internal const ushort SerType               = EDIT_SERTYPE;
            internal const ushort Comment               = EDIT_COMMENT;
            internal const ushort OvernightWork         = EDIT_ISLONG;
            internal const ushort UserCostPerHour       = EDIT_USERCOSTPERUNIT;
            internal const ushort SerFixCost            = EDIT_SERFIXCOST;
            internal const ushort SerCostPerUnit        = EDIT_SERCOSTPERUNIT;
            internal const ushort PauseTime             = EDIT_PAUSETIME;
            internal const ushort SerDiscount           = EDIT_SERDISCOUNT;
            internal const ushort User1                 = EDIT_USER1;
            internal const ushort User2                 = EDIT_USER2;
            internal const ushort UserSignature         = EDIT_DRAWING;
            internal const ushort ParentNr              = EDIT_PRNT;
            internal const ushort Unit                  = EDIT_SERUNIT;
        }

        /// <summary>
        /// The edit record columns the time summer reads (TransTimeSummer).
        /// </summary>
        internal enum EditCols
        {
            SerType         = EDIT_SERTYPE,
            iTime           = EDIT_START,
            iEndTime        = EDIT_STOP,
            iBreak          = EDIT_PAUSETIME,
            ChggdIsDeb      = EDIT_C_IS_DEB,
            ChggdDebTime    = EDIT_DEBQUANTITY
        }

        /// <summary>
        /// The list record columns the time summer reads (TransTimeSummer).
        /// </summary>
        internal enum ListCols
        {
            Type            = LIST_SERTYPE,
            isDeb           = LIST_C_IS_DEB,
            DebTime         = LIST_DEBQUANTITY,
            Time            = LIST_START,
            EndTime         = LIST_STOP,
            Break           = LIST_PAUSETIME
        }
        #endregion

		/// <summary>
		/// Passes the table name trans to the base class. The list date parameters are added here
		/// once and keep positions 0 and 1 in the list command, because ListSelSqlCmd only changes
		/// their values afterwards.
		/// </summary>
		internal TableTrans(bool hasChildList, TransRecordList transRecordList) : base("trans")
		{
		    m_HasChildList = hasChildList;
            m_TransRecordList = transRecordList;

            // OBS: Behöver egen sträng! Ta inte ms 1.1 lsvTrans.Text...
            Caption = TTSystem.ResourceManager.GetString("lblTrans");
            m_sqlStartParam = m_ListSqlCmd.Parameters.Add("@START", SqlDbType.DateTime);
            m_sqlStopParam = m_ListSqlCmd.Parameters.Add("@STOP", SqlDbType.DateTime);
            if (m_HasChildList)
            {
                CreateSqlUpdateChildTrans();
            }
            else
            {
                // We do not need the copy transaction command for the childlist, so we don't
                // have to call CreateSqlCopyTrans too.
                CreateSqlCopyTrans();
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region Version check
        internal static bool CheckVersion()
        {
            // Tries to drop one foreign key constraint of trans by its fixed name. A
            // SqlCeException from the statement is ignored and the result stays true. Any other
            // exception is shown to the user and makes the result false.
            bool Result = true;
            DBTask task = new DBTask();
            try
            {
                task.ExecuteNonQuery("ALTER TABLE trans DROP CONSTRAINT FK__trans__0000000000000BEA", "trans");
            }
            catch(SqlCeException)
            {}
            catch (Exception exc)
            {
                Result = false;
                TTSystem.ShowException(exc);
            }
            finally
            {
                // The connection is closed on every path, including after a shown exception.
                task.ConnClose();
            }
            return Result;
        }
        #endregion
        //---------------------------------------------------------------
        #region Properties, statics, consts for ListSelSqlCmd

        internal static int GetSerTypeWidth()
        {
            return m_SerTypeWidth;
        }

        internal static int GetStartDateX()
        {
            return m_StartDateX;
        }

        /// <summary>
        /// Static fields are set up in the order they appear in the code. The derived positions are
        /// therefore 15 + 10 = 25 for the day column and 25 + 85 = 110 for the date column. If
        /// m_SerTypeWidth were moved below the fields that use it, they would read 0 instead.
        /// </summary>
        private static int m_SerTypeWidth = 15;
        private static int m_StartDayX = m_SerTypeWidth + 10;
        private static int m_StartDayWidth = 85;
        private static int m_StartDateX = m_StartDayX + m_StartDayWidth;

        internal bool HasChildList
        {
            get
            {
                return m_HasChildList;
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region TransList

        internal override void ListCreateDrawRows(RecordList recordList)
        {
            // columnX is 110, the date column position, so the service name, project name and
            // comment in the lower rows line up under the date in the first row.
            int columnX = m_StartDateX;
            int columnWidth = 425;
            int attX = 545;
            int rightColumnWidth = 450;
            int cellGap = 20;

            // Each draw row repeats a LIST_SERTYPE cell at x 0, 15 wide. The colour that
            // ListCreateDataRow gives that cell therefore forms a stripe down the whole record.
            RecordList.DrawRow drawRow = recordList.AddDrawRow(false, 5); // TimeRow
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_SERTYPE, 0, m_SerTypeWidth));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_STARTDAY, m_StartDayX, m_StartDayWidth));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_STARTDATE, m_StartDateX, 155));
            // The start cell begins at 15 + 10 + 240 = 265 and is 325 wide. The client name cell
            // therefore begins at 265 + 325 + 20 = 610.
            RecordList.DrawCellBase startCell = drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_START, m_SerTypeWidth + 10 + 240, 325));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_FK_CLI_NAME, 
                                                                    startCell.XBegin + startCell.Width + cellGap, rightColumnWidth, StringAlignment.Near));

            drawRow = recordList.AddDrawRow(true, 4); // MainDrawRow
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_SERTYPE, 0, m_SerTypeWidth));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_SERNAME, columnX, columnWidth));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_STOP, 585, 200, StringAlignment.Far));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_DEBQUANTITY, 600, 398, StringAlignment.Far));

            // The project and attention row is added only outside the child list, so a child list
            // record has three draw rows and any other record has four.
            if (!m_HasChildList)
            {
                drawRow = recordList.AddDrawRow(false, 3); // ProjectRow
                drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_SERTYPE, 0, m_SerTypeWidth));
                drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_FK_PROJ_NAME, columnX, columnWidth, StringAlignment.Near));
                drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_FK_ATT_NAME, attX, rightColumnWidth, StringAlignment.Near));
            }

            drawRow = recordList.AddDrawRow(false, 2); // CommentRow
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_SERTYPE, 0, m_SerTypeWidth));
            drawRow.AddCell(new RecordList.DrawCellTableColumn(LIST_COMMENT, columnX, 960, StringAlignment.Near));
        }

        // SqlCommand
        internal override SqlCeCommand ListSelSqlCmd(long GroupPK)
        {
            // A group key of zero or more selects the children of that parent, and the text is
            // rebuilt on every call. A negative key reuses the cached full-list text and rebuilds
            // it only after DateRangeHandler or FilterDef has cleared it.
            if (GroupPK >= 0)
            {
                m_tmpstr.Length = 0;
                m_tmpstr.Append(m_ListSelectCommandBase);
                m_tmpstr.AppendFormat(" WHERE trans.prnt={0}", GroupPK);
                m_ListSqlCmd.CommandText = m_tmpstr.ToString();
            }
            else if (string.IsNullOrEmpty(m_ListSqlCmd.CommandText))
            {
                // The text is built with @START and @STOP placeholders, so it serves any range
                // without a rebuild. ORDER BY is added only here, not in the shared WHERE builder,
                // because the delete and update statements reuse that builder.
                ReportAndListSelectBase(true);
                m_tmpstr.Append(" ORDER BY trans.start ");
                m_ListSqlCmd.CommandText = m_tmpstr.ToString();
            }
            // The date parameters are set on every path, including the parent-key path, whose text
            // has no date condition.
            if (m_DateRangeHandler == null)
            {
                m_sqlStartParam.Value = TTSystem.MinDateTime;
                m_sqlStopParam.Value = TTSystem.MaxDateTime;
            }
            else
            {
                m_sqlStartParam.Value = m_DateRangeHandler.StartDateTime;
                // BETWEEN is inclusive and stop is the midnight after the range, so one second is
                // taken off it, as for the literal dates in AppendSqlWherePart.
                m_sqlStopParam.Value = m_DateRangeHandler.StopDateTime.AddSeconds(-1);
            }
            return m_ListSqlCmd;
        }

        // string command
        internal override string ListSelTextCmd(long GroupPK)
        {
            // Gives no text form of the select. ListSelSqlCmd is the one that builds the list
            // query.
            return string.Empty;
        }
        private void ReportAndListSelectBase(bool useParams)
        {
            // Leaves the base select and the WHERE part in m_tmpstr, with no ORDER BY. Callers
            // append to that builder or read it, so nothing may reset it in between. useParams
            // chooses the @START/@STOP placeholders for the list or literal date strings for
            // reports.
            m_tmpstr.Length = 0;
            m_tmpstr.Append(m_ListSelectCommandBase);
            AppendSqlWherePart(useParams);
        }

        private void AppendSqlWherePart(bool useParams)
        {
            // Writes nothing, a date part, a filter part, or both joined by AND. With no date
            // range and no filter, the statement built on it covers every trans row. The date
            // condition applies only to rows that are not templates.
            if (m_DateRangeHandler != null)
            {
                m_tmpstr.Append("WHERE ((trans.c_is_template=0 AND trans.start BETWEEN ");
                if (useParams)
                {
                    m_tmpstr.Append("@START AND @STOP) ");
                }
                else
                {
                    // Literal dates are needed here because the report, delete and
                    // mark-as-invoiced statements are plain strings with no parameter collection.
                    // The stop bound is one second before the range's stop, as in the parameter
                    // path.
                    m_tmpstr.AppendFormat("'{0}' AND '{1}') ",
                        TTSystem.DateTime2SqlString(m_DateRangeHandler.StartDateTime),
                        TTSystem.DateTime2SqlString(m_DateRangeHandler.StopDateTime.AddSeconds(-1)));
                }
                // When either template box is set, the OR branch admits any row with
                // c_is_template='1', whatever its date. The filter part that follows still narrows
                // those rows by kind.
                if (HasCBFiltCode(CB_CODE_FILT_NORMTRANSTEMPL) || HasCBFiltCode(CB_CODE_FILT_PLANTRANSTEMPL))
                {
                    m_tmpstr.Append(" OR trans.c_is_template='1') ");
                }
                else
                {
                    m_tmpstr.Append(") ");
                }
            }
            // The filter builder holds only the condition, so the keyword depends on whether a
            // date part was written: AND after a date part, WHERE otherwise.
            if (HasFilter())
            {
                if (m_DateRangeHandler != null)
                {
                    m_tmpstr.Append(" AND ");
                }
                else
                {
                    m_tmpstr.Append("WHERE ");
                }
                m_tmpstr.Append(m_FilterSelectCommand);
            }
        }

        /// <summary>
        /// Deletes the trans rows matched by the current date range and filter, using literal
        /// dates. With no date range and no active filter there is no WHERE, and the statement
        /// deletes every row of the table.
        /// </summary>
        internal string ReportDeleteRecordsSqlCmd()
        {
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("DELETE FROM {0} ", m_Name);
            AppendSqlWherePart(false);
            return m_tmpstr.ToString();
        }

        internal string ReportMarkAsInvoicedSqlCmd()
        {
            m_tmpstr.Length = 0;
            // Besides marking rows as invoiced, the statement also stops any running timer on the
            // rows it marks.
            m_tmpstr.AppendFormat("UPDATE {0} SET c_invoiced='1', c_timer_running='0' ", m_Name);
            // The length saved before the WHERE part shows whether AppendSqlWherePart wrote
            // anything. Equal lengths mean no WHERE exists yet. For example, no range and no
            // filter gives SET c_invoiced='1', c_timer_running='0' WHERE c_is_plantrans='0' AND
            // c_invoiced='0' AND c_is_template='0'.
            int setLength = m_tmpstr.Length;
            AppendSqlWherePart(false);
            m_tmpstr.Append(m_tmpstr.Length == setLength ? " WHERE " : " AND ");
            // Only rows that are not plan rows, not yet invoiced and not templates are marked,
            // however wide the filter is.
            m_tmpstr.Append("c_is_plantrans='0' AND c_invoiced='0' AND c_is_template='0' ");

            return m_tmpstr.ToString();
        }

        internal override string ListSelectCommandPK(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // Gives one row in the same LIST_ column order as the list, so code that reads list
            // rows can read it too.
            m_tmpstr.AppendFormat("{0} WHERE trans.nr={1}", m_ListSelectCommandBase, PrimaryKey);
            return m_tmpstr.ToString();
        }

        internal override string DeleteCommand(long PrimaryKey, bool OneRecord)
        {
            m_tmpstr.Length = 0;
            // With OneRecord false, rows whose prnt is the key are removed in the same statement,
            // so a parent and its children go together. The condition reaches only rows whose prnt
            // is this key.
            m_tmpstr.AppendFormat("DELETE FROM {0} WHERE {1}={2}", m_Name, m_PKColumnName, PrimaryKey);
            if (!OneRecord)
            {
                m_tmpstr.AppendFormat(" OR prnt={0}", PrimaryKey);  // delete any children also
            }
            return m_tmpstr.ToString();
        }

        internal override string InsertCommand()
        {
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("INSERT INTO {0}", m_Name);
            // More than 15 default values means the five newer columns were supplied as well.
            // Exactly 15 writes only the base column list.
            bool hasNewColsInDB = DefaultValues.Length > 15;
            m_tmpstr.Append(" (c_is_plantrans,cli_nr,proj_nr,ser_nr,emp_nr,start,stop,comment,sername,att_nr,prnt, c_plantrans_done, c_normtrans_noinvoice, c_is_template, c_checked");
            if (hasNewColsInDB)
            {
                m_tmpstr.Append(", debquantity, c_always_sametime, islong, pausetime, priority");
            }
            m_tmpstr.Append(") VALUES(");
            // DefaultValues layout: 0 is c_is_plantrans. 1 to 4 are cli_nr, proj_nr, ser_nr and
            // emp_nr, written bare. 5 to 8 are start, stop, comment and sername, quoted. 9 is
            // att_nr, 10 is prnt, and 11 to 14 are the four flags. 15 to 19 are the newer columns.
            m_tmpstr.Append(DefaultValues[0]);

            const ushort JUSTAFTER_C_IS_PLANTRANS = 1;

            for (int i=JUSTAFTER_C_IS_PLANTRANS; i<JUSTAFTER_C_IS_PLANTRANS+4; i++)
            {
                m_tmpstr.AppendFormat(",{0}", DefaultValues[i]);
            }
            // These four values go inside single quotes, with every quote doubled by SqlEscape, so
            // text containing an apostrophe stays one literal.
            m_tmpstr.AppendFormat(",'{0}','{1}','{2}','{3}',", SqlEscape(DefaultValues[JUSTAFTER_C_IS_PLANTRANS+4]), 
                SqlEscape(DefaultValues[JUSTAFTER_C_IS_PLANTRANS+5]), SqlEscape(DefaultValues[JUSTAFTER_C_IS_PLANTRANS+6]), 
                SqlEscape(DefaultValues[JUSTAFTER_C_IS_PLANTRANS+7]));
            // att_nr must be a boxed long. A negative number means no attention and is written as
            // NULL.
            long attNr = (long)DefaultValues[JUSTAFTER_C_IS_PLANTRANS+8];
            if (attNr < 0)
            {
                m_tmpstr.Append("NULL,");
            }
            else
            {
                m_tmpstr.Append(attNr).Append(",");
            }
            // prnt is null for a top-level transaction, and otherwise a boxed long holding the
            // parent key.
            object prntNr = DefaultValues[JUSTAFTER_C_IS_PLANTRANS+9];
            if (prntNr == null)
            {
                m_tmpstr.Append("NULL");
            }
            else
            {
                m_tmpstr.Append((long)prntNr);
            }

            const ushort JUSTAFTER_PRNT = JUSTAFTER_C_IS_PLANTRANS + 10;
            for (int i=JUSTAFTER_PRNT; i<JUSTAFTER_PRNT+4; i++)
            {
                m_tmpstr.AppendFormat(",{0}",DefaultValues[i]);
            }
            if (hasNewColsInDB)
            {
                for (int i=JUSTAFTER_PRNT+4; i<JUSTAFTER_PRNT+9; i++)
                {
                    m_tmpstr.Append(",");
                    // Only string and SqlString values get quotes. Numbers and other values go in
                    // bare through their ToString. Entries 15 to 19 must not be null, because
                    // GetType is called on each.
                    bool needTicks = DefaultValues[i].GetType() == typeof(string) ||
                                        DefaultValues[i].GetType() == typeof(SqlString);
                    if (needTicks)
                    {
                        m_tmpstr.Append("'");
                    }
                    m_tmpstr.Append(needTicks ? (object)SqlEscape(DefaultValues[i]) : DefaultValues[i]);
                    if (needTicks)
                    {
                        m_tmpstr.Append("'");
                    }
                }
            }

            m_tmpstr.Append(") ");
            return m_tmpstr.ToString();
        }

        private static string SqlEscape(object value)
        {
            // Doubles each single quote, so it's becomes it''s inside a quoted SQL literal. A null
            // value becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion
        //---------------------------------------------------------------
        #region Update child trans (child trans cloned from cli, proj, ...)
        private void CreateSqlCopyTrans()
        {
            m_SqlCopyTransCmd = new SqlCeCommand();
            // The new row's start becomes @COPYTRANSPRM_START, and stop is moved by the same
            // offset, new start minus old start, so the duration stays the same. For example, a
            // row from 08:00 to 10:30 copied to 13:00 ends at 15:30. The comment is copied only
            // when the bit parameter is 1, and prnt comes from its parameter.
            m_SqlCopyTransCmd.CommandText = string.Format(
                "INSERT INTO {0} ({1}, start, stop, comment, prnt) \r\n" +
                "                            SELECT {1}, \r\n" +
                "                            start + @COPYTRANSPRM_START - start,\r\n" +
                "                            stop + @COPYTRANSPRM_START - start,\r\n" +
                "                            CASE WHEN @COPYTRANSPRM_COPY_COMMENT=1 THEN comment ELSE NULL END,\r\n" +
                "                            @COPYTRANSPRM_PRNT FROM {0} WHERE nr=@COPYTRANSPRM_COPYFROM_NR"
                , m_Name, m_SqlCopyTransColNames);
            // Parameters are added in the order of the COPYTRANSPRM_ indexes, which Copy uses to
            // set their values.
            m_SqlCopyTransCmd.Parameters.Add("@COPYTRANSPRM_START", SqlDbType.DateTime);
            m_SqlCopyTransCmd.Parameters.Add("@COPYTRANSPRM_PRNT", SqlDbType.BigInt);
            m_SqlCopyTransCmd.Parameters.Add("@COPYTRANSPRM_COPYFROM_NR", SqlDbType.BigInt);
            m_SqlCopyTransCmd.Parameters.Add("@COPYTRANSPRM_COPY_COMMENT", SqlDbType.Bit);
        }

        internal long Copy(bool IsChild, bool CopyChildren, bool CopyComment, DateTime DTNewStart,
                            long[]/*NrArr*/ PKs, DBTask dbTask)
        {
            // PKs must hold at least one key. PKs[0] is copied as a row with no parent, and its
            // new key is read with IdentityCommand on the same DBTask right after the insert. The
            // method returns -1 if the insert did not affect exactly one row or no key came back.
            long NewNr = -1;
            m_SqlCopyTransCmd.Parameters[COPYTRANSPRM_START].Value = DTNewStart;
            m_SqlCopyTransCmd.Parameters[COPYTRANSPRM_COPY_COMMENT].Value = CopyComment;

            m_SqlCopyTransCmd.Parameters[COPYTRANSPRM_PRNT].Value = DBNull.Value;
            m_SqlCopyTransCmd.Parameters[COPYTRANSPRM_COPYFROM_NR].Value = PKs[0];
            if (1 == dbTask.ExecuteNonQuery(m_SqlCopyTransCmd, this.Name))
            {
                object commandResult = dbTask.ExecuteScalar(IdentityCommand());
                if (commandResult != null && !Convert.IsDBNull(commandResult))
                {
                    NewNr = (long)commandResult;
                    if (!IsChild) // Here NewNr is the childlist record PK
                    {
                        // With CopyChildren, PKs[1] onward are copied with the new row as their
                        // parent, and each copy also starts at DTNewStart with its own duration.
                        // The loop stops at the first copy that does not insert exactly one row,
                        // and the children copied before it stay in place.
                        if (CopyChildren) // From childlist first record, activity.proj_nr is not (yet) set. 
                        {
                            m_SqlCopyTransCmd.Parameters[COPYTRANSPRM_PRNT].Value = NewNr;
                            for (int i = 1; i < PKs.Length; i++)
                            {
                                m_SqlCopyTransCmd.Parameters[COPYTRANSPRM_COPYFROM_NR].Value = PKs[i];
                                if(1 != dbTask.ExecuteNonQuery(m_SqlCopyTransCmd, this.Name))
                                    break;
                            }
                        }
                    }
                }
            }
            return NewNr;
        }
        private void CreateSqlUpdateChildTrans()
        {
            m_SqlUpdateChildTrans = new SqlCeCommand();
            // For service types T, F and A, children keep their time of day and move by the whole
            // days between their own start and the parent's start, and stop moves by the same
            // days. Other types get start and stop both set to the parent's start. For example, a
            // T child on day 2 from 09:00 to 11:00, with the parent now starting day 5 at 14:00,
            // becomes day 5 from 09:00 to 11:00.
            m_SqlUpdateChildTrans.CommandText = 
                "UPDATE trans SET cli_nr=@CHLDPRM_CLI_NR, att_nr=@CHLDPRM_ATT_NR, proj_nr=@CHLDPRM_PROJ_NR,\r\n" +
                "               start = CASE WHEN sertype='T' OR sertype='F' OR sertype='A' THEN DATEADD(day, DATEDIFF(day, start, @CHLDPRM_START), start) ELSE @CHLDPRM_START END,\r\n" +
                "               stop = CASE WHEN sertype='T' OR sertype='F' OR sertype='A' THEN DATEADD(day, DATEDIFF(day, start, @CHLDPRM_START), stop) ELSE @CHLDPRM_START END,\r\n" +
                "               c_plantrans_done=@CHLDPRM_C_PLANTRANS_DONE, c_normtrans_noinvoice=@CHLDPRM_C_NORMTRANS_NOINVOICE,\r\n" +
                "               c_is_template=@CHLDPRM_C_IS_TEMPLATE, c_checked=@CHLDPRM_C_CHECKED, c_invoiced=@CHLDPRM_C_INVOICED \r\n" +
                "               WHERE prnt=@CHLDPRM_PRNT";

            // Parameters are added in the order of the CHLDPRM_ indexes that UpdateChildTrans
            // uses.
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_PRNT", SqlDbType.BigInt);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_CLI_NR", SqlDbType.BigInt);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_ATT_NR", SqlDbType.BigInt);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_PROJ_NR", SqlDbType.BigInt);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_START", SqlDbType.DateTime);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_C_PLANTRANS_DONE", SqlDbType.Bit);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_C_NORMTRANS_NOINVOICE", SqlDbType.Bit);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_C_IS_TEMPLATE", SqlDbType.Bit);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_C_CHECKED", SqlDbType.Bit);
            m_SqlUpdateChildTrans.Parameters.Add("@CHLDPRM_C_INVOICED", SqlDbType.Bit);

        }
        internal void UpdateChildTrans(DBTask dbTask, SqlCeResultSet editRS)
        {
            // Reads the parent's values from the current edit row, so editRS must be positioned on
            // the saved parent. The attention value goes through TableAtt.GetAttNrDBValue before
            // it is bound.
            object attNr = TableAtt.GetAttNrDBValue(editRS[EDIT_ATT_NR]);
            DateTime start = editRS.GetDateTime((int)EDIT_START);
            UpdateChildTrans(dbTask, editRS.GetInt64(EDIT_NR), editRS.GetInt64(EDIT_CLI_NR), 
                                attNr, editRS.GetInt64(EDIT_PROJ_NR), start,
                                editRS.GetBoolean(EDIT_C_PLANTRANS_DONE), editRS.GetBoolean(EDIT_C_NORMTRANS_NOINVOICE),
                                editRS.GetBoolean(EDIT_C_IS_TEMPLATE), editRS.GetBoolean(EDIT_C_CHECKED),
                                editRS.GetBoolean(EDIT_C_INVOICED));
        }
        internal void UpdateChildTrans(DBTask dbTask, long prntNr, long cliNr, object attNr, long projNr, DateTime start,
                                        bool planTransDone, bool normTransNoInvoice, bool isTemplate,
                                        bool sync, bool invoiced)
        {
            // One statement updates every row whose prnt is this key, and a parent with no
            // children changes nothing. The value passed as sync is stored in c_checked of each
            // child.
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_PRNT].Value = prntNr;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_CLI_NR].Value = cliNr;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_ATT_NR].Value = attNr;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_PROJ_NR].Value = projNr;

            m_SqlUpdateChildTrans.Parameters[CHLDPRM_START].Value = start;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_C_PLANTRANS_DONE].Value = planTransDone;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_C_NORMTRANS_NOINVOICE].Value = normTransNoInvoice;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_C_IS_TEMPLATE].Value = isTemplate;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_C_CHECKED].Value = sync;
            m_SqlUpdateChildTrans.Parameters[CHLDPRM_C_INVOICED].Value = invoiced;
            dbTask.ExecuteNonQuery(m_SqlUpdateChildTrans, this.Name);
        }
        #endregion
        //---------------------------------------------------------------
        #region Data rows

        internal override RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet listRS)
        {
            // FieldCount - 1 is 39 for the list select, so the row gets one cell for each selected
            // column.
            int lastDataCellIndex = listRS.FieldCount - 1;
            // A null prnt is passed to the row as -1.
            long transPK = Convert.IsDBNull(listRS[LIST_PRNT]) ? -1 : listRS.GetInt64(LIST_PRNT);
            // The "DataRow.GetTimerRunningBitmap()"	method requires the bools to be already set:
            TransDataRow transDataRow = new TransDataRow(recordList, lastDataCellIndex, listRS.GetInt64(LIST_NR), transPK, listRS);
            // Text columns are copied as strings, then the bool run is stored as "1" or "0". Later
            // lines overwrite the cells that need formatting.
            for (int i = 0; i <= LIST_TOSTRING_STOP; i++)
                transDataRow[i] = new RecordList.DataCell(listRS.GetValue(i).ToString());
            for (int i = LIST_FK_PROJ_DONE; i <= LIST_C_TIMER_RUNNING; i++)
                transDataRow[i] = new RecordList.DataCell(listRS.GetBoolean(i) ? "1" : "0");
            m_tmpstr.Length = 0;
            string tmpCommentStr = listRS.GetValue(LIST_COMMENT).ToString();
            // Only the first 60 characters of the comment are shown. Math.Min keeps a shorter
            // comment whole instead of reading past its end.
            m_tmpstr.Append(tmpCommentStr, 0, Math.Min(60, tmpCommentStr.Length));
            transDataRow[LIST_COMMENT] = new RecordList.DataCell(m_tmpstr.ToString());

            Pen crntPen;
            SolidBrush crntBrush;
            bool IsTemplate = listRS.GetBoolean(LIST_C_IS_TEMPLATE);
            bool isPlanTrans = listRS.GetBoolean(LIST_C_IS_PLANTRANS);
            bool PlanTransDone = listRS.GetBoolean(LIST_C_PLANTRANS_DONE);
            bool Invoiced = listRS.GetBoolean(LIST_C_INVOICED);
            bool NoInvoice = listRS.GetBoolean(LIST_C_NORMTRANS_NOINVOICE);

            GetTransDataRowPenAndBrush(IsTemplate, isPlanTrans, PlanTransDone, Invoiced, NoInvoice, out crntPen, out crntBrush);

            // The service type column shows the transaction color.
            transDataRow[LIST_SERTYPE] = new RecordList.DataCell(string.Empty, crntBrush, null, null, null);
            // After the stripe gets its colour, the brush is cleared, so the other cells are drawn
            // without a background. Only the border pen carries the state into the quantity and
            // real time cells.
            crntBrush = null;

            SolidBrush textBrush = null;
            // DebQuantity
            transDataRow[LIST_DEBQUANTITY] = new RecordList.DataCell(transDataRow.DebQuantityAsString(),
                                                                        crntBrush, textBrush, crntPen, null);
            // RealtimeDay
            transDataRow[LIST_STARTDAY] = new RecordList.DataCell(transDataRow.RealtimeDay(), crntBrush, textBrush, null, null);
            // RealtimeDate
            transDataRow[LIST_STARTDATE] = new RecordList.DataCell(transDataRow.RealtimeDate(), crntBrush, textBrush, null, null);

            // RealtimeRange
            string rtRange = 
                TableSer.TypeHasRealTime(listRS.GetString(LIST_SERTYPE)[0]) || (!transDataRow.IsChild())
                    ? transDataRow.RealtimeRangeAsString() : string.Empty;
            // The time range is left empty for child rows whose service type has no real time.
            // Rows that are not children always get the range string.
            transDataRow[LIST_START] = new RecordList.DataCell(rtRange, crntBrush, textBrush, null, transDataRow.GetTimerRunningBitmap());

            // RealTime
            transDataRow[LIST_STOP] = new RecordList.DataCell(transDataRow.RealTimeAsString(), crntBrush, textBrush, crntPen, null);

            // Child rows hide the client name, which UpdateChildTrans keeps equal to the parent's.
            // The day cell stays visible only in the child list.
            if (transDataRow.IsChild())
            {
                if (!m_HasChildList)
                {
                    transDataRow[LIST_STARTDAY].Visible = false;
                }
                transDataRow[LIST_FK_CLI_NAME].Visible = false;
            }
            return transDataRow;
        }

        internal override void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
        {
            // Refreshes an existing list row from the edit result set. It mirrors
            // ListCreateDataRow, but reads EDIT_ ordinals and looks names up in Cache instead of
            // in joined columns.
            TransDataRow transDataRow = (TransDataRow)dataRow;
            Cache.Project ProjFind = Cache.ProjFind(editRS.GetInt64(EDIT_PROJ_NR));
            // UpdateFromRS gets the edit ordinals and the project's done state before any cell
            // text is worked out from transDataRow.
            transDataRow.UpdateFromRS(editRS, EDIT_START, EDIT_STOP, EDIT_PAUSETIME, EDIT_C_IS_DEB,
                EDIT_DEBQUANTITY, EDIT_SERTYPE, EDIT_SERUNIT, EDIT_C_ALWAYS_SAMETIME, EDIT_C_IS_TEMPLATE,
                EDIT_C_IS_PLANTRANS, EDIT_C_INVOICED, ProjFind.Done,
                EDIT_C_PLANTRANS_DONE, EDIT_C_NORMTRANS_NOINVOICE, EDIT_C_TIMER_RUNNING);

            dataRow[LIST_SERNAME].Str = editRS[EDIT_SERNAME].ToString();
            string serTypeStr = editRS[EDIT_SERTYPE].ToString();
            dataRow[LIST_SERTYPE].Str = serTypeStr;
            dataRow[LIST_UNIT].Str = editRS[EDIT_SERUNIT].ToString();
            dataRow[LIST_SERPRICE].Str = editRS[EDIT_SERPRICE].ToString();
            long serNr = (long)editRS[EDIT_SER_NR];
            dataRow[LIST_SER_NR].Str = serNr.ToString();
            Cache.Service ser = Cache.SerFind(serNr);
            dataRow[LIST_FK_BUSAREA_NR].Str = ser.BusareaNr.ToString();
            dataRow[LIST_PAUSETIME].Str = editRS[EDIT_PAUSETIME].ToString();
            long cliNr = (long)editRS[EDIT_CLI_NR];
            Cache.Client cliFind = Cache.CliFind(cliNr);
            dataRow[LIST_FK_CLI_NAME].Str = cliFind.Name;
            dataRow[LIST_FK_CLI_NR].Str = cliNr.ToString();
            long projNr = (long)editRS[EDIT_PROJ_NR];
            dataRow[LIST_FK_PROJ_NAME].Str = ProjFind.Name;
            dataRow[LIST_FK_PROJ_NR].Str = projNr.ToString();
            // A DBNull attention gives the same values as the list select's CASE: an empty name
            // and number -1.
            if (Convert.IsDBNull(editRS[EDIT_ATT_NR]))
            {
                dataRow[LIST_FK_ATT_NAME].Str = string.Empty;
                dataRow[LIST_FK_ATT_NR].Str = "-1";
            }
            else
            {
                long attNr = (long)editRS[EDIT_ATT_NR];
                Cache.Attention attPageFind = Cache.AttFind(attNr);
                dataRow[LIST_FK_ATT_NAME].Str = attPageFind.Name;
                dataRow[LIST_FK_ATT_NR].Str = attNr.ToString();
            }
            // Flags are stored as "1" or "0", the same encoding ListCreateDataRow uses for its
            // bool run.
            dataRow[LIST_FK_PROJ_DONE].Str = ProjFind.Done ? "1" : "0";
            dataRow[LIST_C_IS_DEB].Str = ((bool)editRS[EDIT_C_IS_DEB]) ? "1" : "0";
            dataRow[LIST_C_IS_PLANTRANS].Str = ((bool)editRS[EDIT_C_IS_PLANTRANS]) ? "1" : "0";
            dataRow[LIST_C_ALWAYS_SAMETIME].Str = ((bool)editRS[EDIT_C_ALWAYS_SAMETIME]) ? "1" : "0";
            dataRow[LIST_C_PLANTRANS_DONE].Str = ((bool)editRS[EDIT_C_PLANTRANS_DONE]) ? "1" : "0";
            dataRow[LIST_C_IS_TEMPLATE].Str = ((bool)editRS[EDIT_C_IS_TEMPLATE]) ? "1" : "0";
            dataRow[LIST_C_INVOICED].Str = ((bool)editRS[EDIT_C_INVOICED]) ? "1" : "0";
            dataRow[LIST_C_NORMTRANS_NOINVOICE].Str = ((bool)editRS[EDIT_C_NORMTRANS_NOINVOICE]) ? "1" : "0";
            dataRow[LIST_C_TIMER_RUNNING].Str = ((bool)editRS[EDIT_C_TIMER_RUNNING]) ? "1" : "0";
            m_tmpstr.Length = 0;
            string tmpCommentStr = editRS[EDIT_COMMENT].ToString();
            m_tmpstr.Append(tmpCommentStr, 0, Math.Min(60, tmpCommentStr.Length));
            dataRow[LIST_COMMENT].Str = tmpCommentStr;

            Pen crntPen;
            SolidBrush crntBrush;
            bool IsTemplate = editRS.GetBoolean(EDIT_C_IS_TEMPLATE);
            bool isPlanTrans = editRS.GetBoolean(EDIT_C_IS_PLANTRANS);
            bool PlanTransDone = editRS.GetBoolean(EDIT_C_PLANTRANS_DONE);
            bool Invoiced = editRS.GetBoolean(EDIT_C_INVOICED);
            bool NoInvoice = editRS.GetBoolean(EDIT_C_NORMTRANS_NOINVOICE);

            GetTransDataRowPenAndBrush(IsTemplate, isPlanTrans, PlanTransDone, Invoiced, NoInvoice, out crntPen, out crntBrush);

            // The service type column shows the transaction color.
            dataRow[LIST_SERTYPE].Str = string.Empty;
            // Same colour rule as ListCreateDataRow: the stripe brush goes on the service type
            // cell, no background on the other cells, and the border pen on quantity and real
            // time.
            dataRow[LIST_SERTYPE].BackBrush = crntBrush;
            crntBrush = null;
            SolidBrush textBrush = null;

            // DebQuantity
            dataRow[LIST_DEBQUANTITY].Str = transDataRow.DebQuantityAsString();
            dataRow[LIST_DEBQUANTITY].BackBrush = crntBrush;
            dataRow[LIST_DEBQUANTITY].TextBrush = textBrush;
            dataRow[LIST_DEBQUANTITY].OverStrikePen = crntPen;

            // RealtimeDay
            dataRow[LIST_STARTDAY].Str = transDataRow.RealtimeDay();
            dataRow[LIST_STARTDAY].BackBrush = crntBrush;
            dataRow[LIST_STARTDAY].TextBrush = textBrush;

            // RealtimeDate
            dataRow[LIST_STARTDATE].Str = transDataRow.RealtimeDate();
            dataRow[LIST_STARTDATE].BackBrush = crntBrush;
            dataRow[LIST_STARTDATE].TextBrush = textBrush;

            // RealtimeRange
            string rtRange =
                TableSer.TypeHasRealTime(serTypeStr[0]) || (!dataRow.IsChild())
                    ? transDataRow.RealtimeRangeAsString() : string.Empty;
            dataRow[LIST_START].Str = rtRange;
            dataRow[LIST_START].BackBrush = crntBrush;
            dataRow[LIST_START].TextBrush = textBrush;
            dataRow[LIST_START].Bitmap = transDataRow.GetTimerRunningBitmap();

            // RealTime
            dataRow[LIST_STOP].Str = transDataRow.RealTimeAsString();
            dataRow[LIST_STOP].BackBrush = crntBrush;
            dataRow[LIST_STOP].TextBrush = textBrush;
            dataRow[LIST_STOP].OverStrikePen = crntPen;
        }
        //----------
        /* Notes:
         * 
         * Normal transactions (both transaction templates and transactions not yet invoiced) are
         * shown in the standard colors (defined on the "Färger" page) but with the following differencies:
         * 
         * Red border marks the invoiced transactions.
         * Green border marks the normal transactions that should not be invoiced.
         * 
         * For plan transactions (and templates) the standard plan-transaction colors are 
         * used for the planned transactions (and templates). A green border marks the 
         * plan transactions that have been done...
         * */
        internal static void GetTransDataRowPenAndBrush(bool IsTemplate, bool IsPlanTrans, bool PlanTransDone,
            bool Invoiced, bool NoInvoice, out Pen crntPen, out SolidBrush crntBrush)
        {
            // The brush shows the kind of row and the pen shows its state. An invoiced normal row
            // gets the normal brush and a red pen. A done plan template gets the plan template
            // brush and a green pen. A plan row that is invoiced but not done gets no pen, because
            // the invoice flags are checked only for rows that are not plan rows.
            crntPen = null;
            crntBrush = m_NormTransBrush;
            if (IsPlanTrans)
            {
                crntBrush = IsTemplate ? m_PlanTemplateBrush : m_PlanTransBrush;

                // colored border indicates a plan trans/template that has been done
                if (PlanTransDone)
                    crntPen = m_GreenPen;
            }
            else
            {
                // Colored brush indicates a template.
                if (IsTemplate)
                {
                    crntBrush = m_NormTemplateBrush;
                }
                // Invoiced comes before NoInvoice, so a normal row with both flags set gets the
                // red pen.
                if (Invoiced)
                {
                    crntPen = m_RedPen;
                }
                else if (NoInvoice)
                {
                    crntPen = m_GreenPen;
                }
            }
        }
        //----------
        private static SolidBrush m_NormTransBrush = new SolidBrush(TTSystem.NormTransColor);
        private static SolidBrush	m_PlanTransBrush = new SolidBrush(TTSystem.PlanTransColor);
        private static SolidBrush	m_NormTemplateBrush = new SolidBrush(TTSystem.NormTemplateColor);
        private static SolidBrush	m_PlanTemplateBrush = new SolidBrush(TTSystem.PlanTemplateColor);
        private static SolidBrush	m_HighLightBrush = new SolidBrush(SystemColors.HighlightText);
        /// <summary>
        /// Border pens are 2 wide when TTSystem.IsVGA is true and 1 otherwise. They are created
        /// once and shared by all instances.
        /// </summary>
        private static Pen m_GreenPen = new Pen(Color.Green, TTSystem.IsVGA() ? 2.0f : 1.0f);
        private static Pen m_RedPen = new Pen(Color.Red, TTSystem.IsVGA() ? 2.0f : 1.0f);
        #endregion
        //---------------------------------------------------------------
        #region GetForm

        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            // The form is created once per table and then reused. m_AllowChildEditForm is read
            // only at that moment, so changing AllowChildEditForm later does not reach a form that
            // already exists.
            if (m_Form == null)
            {
                m_Form = new FormEditTrans(ResultSet, m_AllowChildEditForm);

                // Without a record list, the form is not linked to a selected row or to
                // time-change notifications.
                if (m_TransRecordList != null)
                {
                    m_Form.Load += this.m_Form_Load;
                    m_Form.Closed += this.m_Form_Closed;
                }
            }
            return m_Form;
        }

        private void m_Form_Load(object sender, EventArgs e)
        {
            FormEditTrans TransForm = (FormEditTrans)m_Form;
            // On load, the form gets the selected list row and starts receiving its time changes.
            // The selected item must be a TransDataRow, or the cast throws.
            TransForm.TransListDataRow = (TransDataRow)m_TransRecordList.SelectedItem;
            m_TransRecordList.OnSelectedTransTimesChanged +=
                new TransRecordList.NotifyObserverDelegate(TransForm.TransList_OnSelectedTransTimesChanged);
        }

        private void m_Form_Closed(object sender, EventArgs e)
        {
            FormEditTrans TransForm = (FormEditTrans)m_Form;
            TransForm.TransListDataRow = null;
            // Removing with a new delegate works because delegates compare equal by target and
            // method, so the handler added on load is the one removed here.
            m_TransRecordList.OnSelectedTransTimesChanged -=
                new TransRecordList.NotifyObserverDelegate(TransForm.TransList_OnSelectedTransTimesChanged);
        }
        #endregion
        //---------------------------------------------------------------
        #region ChangeCode

        public bool AllowChildEditForm
        {
            get { return m_AllowChildEditForm; }
            set { m_AllowChildEditForm = value; }
        }

        internal bool CliHasTransOnProj(long CliNr, long ProjNr)
        {
            // True as soon as one trans row has this client and project, since the reader is read
            // only once.
            bool RetnVal = true;
            DBTask task = new DBTask();
            try
            {
                m_tmpstr.Length = 0;
                m_tmpstr.AppendFormat("SELECT nr FROM {0} WHERE cli_nr={1} AND proj_nr={2}", m_Name, CliNr, ProjNr);
                SqlCeResultSet rs = task.ExecuteResultSet(m_tmpstr.ToString(),
                                                                DBTask.DBTASK_RS_TYPE.READER, true);
                RetnVal = rs.Read();
            }
            finally
            {
                task.ConnClose();
            }
            return RetnVal;
        }
        #endregion
        //---------------------------------------------------------------
        #region Net amounts

        internal static FixedDecimal GetNetAmount(FixedDecimal SerPrice, FixedDecimal SerDiscount,
            string SerType, long DebQuantity, bool IsDeb)
        {
            // Rows that are not billable give 0. For billable rows, the price is scaled by the
            // quantity according to the service type and then reduced by the discount percent.
            FixedDecimal NetAmount = 0;
            if (IsDeb)
            {
                NetAmount = SerPrice;
                switch (SerType[0])
                {
                    case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                        // For T, integer division keeps whole minutes of a quantity held in
                        // seconds: 5430 becomes 90 * 60 = 5400 before it is multiplied by the
                        // price and divided by HOURLEN.
                        DebQuantity = (DebQuantity / 60) * 60; // same principle as with pause time - truncate at minutes...
                        NetAmount = DebQuantity * NetAmount / TTSystem.HOURLEN;
                        break;
                    case TableSer.TYPEOFSER_D_STR:
                        NetAmount = DebQuantity * NetAmount;
                        break;
                    // C quantities are held in hundredths, as String2DebQuantity stores them, so
                    // 250 means 2.50 units, and a price of 40 gives 250 * 40 / 100 = 100.
                    case TableSer.TYPEOFSER_C_STR:
                        NetAmount = DebQuantity * NetAmount / 100;
                        break;
                    case TableSer.TYPEOFSER_A_STR:
                        NetAmount = 0;
                        break;
                    // For F, the price itself is the amount, whatever the quantity.
                    case TableSer.TYPEOFSER_F_STR:
                        break; // Fältservice
                    case TableSer.TYPEOFSER_E_STR:
                    case TableSer.TYPEOFSER_B_STR:
                    // Unknown types show a warning and keep the unscaled price, which the discount
                    // still reduces.
                    default:
                        TTSystem.WarnBoxOnlyOK(Resources.INTIllegalSerType);
                        break;
                }
                // disc
                NetAmount *= (100 - SerDiscount);
                // The discount is a percent: 600 with a discount of 10 becomes 600 * 90 / 100 =
                // 540.
                NetAmount /= 100;
            }

            return NetAmount;
        }

        internal static string NetAmountAsString(FixedDecimal SerPrice, FixedDecimal SerDiscount,
            string SerType, long DebQuantity, bool IsDeb)
        {
            // A rows show an empty amount instead of 0. Every other type is formatted as currency,
            // including 0 for rows that are not billable.
            if (SerType[0] == TableSer.TYPEOFSER_A_STR)
                return string.Empty;
            FixedDecimal NetAmount = 
                GetNetAmount(SerPrice, SerDiscount, SerType, DebQuantity, IsDeb);
            return TTSystem.Decimal2CurrencyString(NetAmount);
        }

        private static void ReportNetAmount(DbDataReader Reader, ref string StrVal,
            ref FixedDecimal SumVal)
        {
            // Reads the list select columns from a report reader, so the report select must keep
            // the list column order. StrVal gets the text and SumVal the amount that can be
            // summed.
            FixedDecimal SerPrice = (FixedDecimal)Reader.GetDecimal(LIST_SERPRICE);
            FixedDecimal SerDiscount = (FixedDecimal)Reader.GetDecimal((int)LIST_SERDISCOUNT);
            string SerType = Reader.GetString(LIST_SERTYPE);
            long DebQuantity = Reader.GetInt64(LIST_DEBQUANTITY);
            // Non-billable rows give an amount of 0.
            bool IsDeb = Reader.GetBoolean(LIST_C_IS_DEB);

            FixedDecimal NetAmount = GetNetAmount(SerPrice, SerDiscount, SerType, DebQuantity, IsDeb);
            StrVal = NetAmountAsString(SerPrice, SerDiscount, SerType, DebQuantity, IsDeb);
            SumVal = NetAmount;
        }

        internal static string PriceAsString(FixedDecimal SerPrice, string SerType)
        {
            // Only T, D, C and F show a price. A and any other type give an empty string.
            switch (SerType[0])
            {
                case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                case TableSer.TYPEOFSER_D_STR:
                case TableSer.TYPEOFSER_C_STR:
                case TableSer.TYPEOFSER_F_STR:
                    return SerPrice.ToString(TTSystem.CurrencyPattern);
            }
            return string.Empty;
        }

        internal static string DiscountAsString(FixedDecimal SerDiscount, string SerType)
        {
            // Shows the discount for the same types as PriceAsString, formatted with the f
            // fixed-point format specifier.
            switch (SerType[0])
            {
                case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                case TableSer.TYPEOFSER_D_STR:
                case TableSer.TYPEOFSER_C_STR:
                case TableSer.TYPEOFSER_F_STR:
                    return SerDiscount.ToString("f");
            }
            return string.Empty;
        }
        //----------
        internal static FixedDecimal TotalCost(FixedDecimal UserCostPerUnit, FixedDecimal SerFixCost, FixedDecimal SerCostPerUnit,
                long RealTime, long DebQuantity, string SerType, ref FixedDecimal UserCostRes, ref FixedDecimal SerCostRes)
        {
            // Both output costs are reset first, so a type that does not use one of them leaves it
            // at 0. Per-hour rates are applied to RealTime, and per-unit costs to DebQuantity.
            FixedDecimal RetnVal = 0;
            UserCostRes = 0;
            SerCostRes = 0;
            switch (SerType[0])
            {
                case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                    // T and F use the same formula: each per-hour rate is multiplied by the real
                    // time and divided by HOURLEN, then the fixed cost is added.
                    UserCostRes = UserCostPerUnit * RealTime / TTSystem.HOURLEN;
                    SerCostRes = SerCostPerUnit * RealTime / TTSystem.HOURLEN;
                    RetnVal = UserCostRes + SerCostRes + SerFixCost;
                    break;
                case TableSer.TYPEOFSER_C_STR:
                    // C divides by 100 because its quantity is held in hundredths.
                    SerCostRes = SerCostPerUnit * DebQuantity / 100;
                    RetnVal = SerCostRes + SerFixCost;
                    break;
                case TableSer.TYPEOFSER_D_STR:
                    SerCostRes = SerCostPerUnit * DebQuantity;
                    RetnVal = SerCostRes + SerFixCost;
                    break;
                case TableSer.TYPEOFSER_A_STR:
                    UserCostRes = UserCostPerUnit * RealTime / TTSystem.HOURLEN;
                    // A counts only the user cost, with no service cost and no fixed cost added.
                    RetnVal = UserCostRes;
                    break;
                case TableSer.TYPEOFSER_E_STR:
                case TableSer.TYPEOFSER_B_STR:
                // The default label comes before the F case. Order does not matter in a C# switch,
                // and unknown types show a warning and return 0.
                default:
                    TTSystem.WarnBoxOnlyOK(Resources.INTIllegalSerType);
                    break;
                case TableSer.TYPEOFSER_F_STR:
                    UserCostRes = UserCostPerUnit * RealTime / TTSystem.HOURLEN;
                    SerCostRes = SerCostPerUnit * RealTime / TTSystem.HOURLEN;
                    RetnVal = UserCostRes + SerCostRes + SerFixCost;
                    break;
            }

            return RetnVal;
        }

        internal static string RealtimeDay(StringBuilder RetString, DateTime dtStart)
        {
            // Clears the caller's builder before writing. The returned string is a copy, so the
            // builder can serve the next call.
            RetString.Length = 0;
            RetString.Append(TTSystem.GetShortestDayName(dtStart));
            return RetString.ToString();
        }

        internal static string RealtimeDate(StringBuilder RetString, DateTime dtStart, bool OnlyDayNamesInCrntWeek)
        {
            RetString.Length = 0;
            // With OnlyDayNamesInCrntWeek set, a date whose week number matches the current week's
            // is left empty, so only the day name shows.
            if (!OnlyDayNamesInCrntWeek || (TTSystem.GetWeekOfYear(dtStart) != TTSystem.GetWeekOfYear(DateTime.Now)))
                RetString.Append(dtStart.ToString(TTSystem.UltraShortDatePattern, TTSystem.Culture));
            return RetString.ToString();
        }

        internal static string RealtimeRangeAsString(StringBuilder RetString,
            DateTime dtStart, DateTime dtStop, string SerType)
        {
            RetString.Length = 0;
            RetString.Append(dtStart.ToString(TTSystem.UltraShortTimePattern, TTSystem.Culture));
            // Types without real time show only the start time. Types with real time show start, a
            // dash, and stop.
            if (TableSer.TypeHasRealTime(SerType[0]))
            {
                RetString.Append("-");
                RetString.Append(dtStop.ToString(TTSystem.UltraShortTimePattern, TTSystem.Culture));
            }
            return RetString.ToString();
        }
        //----------
        internal static long String2DebQuantity(string DebQString, string SerType)
        {
            // C text is parsed as a FixedDecimal and stored in hundredths. decimal.ToInt64 drops
            // the fraction, so 2.5 gives 250 and 2.505 also gives 250. D text must be a whole
            // number, or Convert.ToInt64 throws. Any other type, T included, shows a warning and
            // gives 0.
            long retVal = 0;
            switch (SerType[0])
            {
                case TableSer.TYPEOFSER_C_STR:
                    FixedDecimal debDecimal = FixedDecimal.Parse(DebQString, NumberStyles.Number, null);
                    retVal = decimal.ToInt64((decimal)(debDecimal * 100));
                    break;
                case TableSer.TYPEOFSER_D_STR:
                    retVal = Convert.ToInt64(DebQString);
                    break;
                default:
                    TTSystem.WarnBoxOnlyOK(Resources.INTIllegalSerType);
                    break;
            }
            return retVal;
        }

        internal static string DebQuantityAsString(SqlCeResultSet EditRS, string UnitStr)
        {
            // Same as the overload below, with quantity, billable flag and service type read from
            // the edit row by their EDIT_ ordinals.
            return DebQuantityAsString(EditRS.GetInt64(EDIT_DEBQUANTITY), EditRS.GetBoolean(EDIT_C_IS_DEB),
                EditRS.GetString(EDIT_SERTYPE), UnitStr);
        }

        internal static string DebQuantityAsString(long DebQuantity, bool IsDeb, string SerType, string UnitStr)
        {
            string RetnVal = string.Empty;
            // Rows that are not billable show nothing. The unit follows the number after a space,
            // or with no space when the unit string is empty.
            if (IsDeb)
            {
                string FillBlank = UnitStr.Equals(string.Empty) ? "":" ";
                switch (SerType[0])
                {
                    case TableSer.TYPEOFSER_A_STR:
                    case TableSer.TYPEOFSER_F_STR:
                        break; // fine, nothing to show here...

                    case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                        // T quantities are seconds, formatted by TTSystem.Seconds2String, and the
                        // unit string is not used.
                        RetnVal = string.Format("{0}", TTSystem.Seconds2String(DebQuantity));
                        break;
                    case TableSer.TYPEOFSER_C_STR:
                        bool neg = false;
                        if(DebQuantity < 0)
                        {
                            DebQuantity = -DebQuantity;
                            neg = true;
                        }
                        // Example: 250 gives "2" + separator + "50"; -250 gives "-2" + separator +
                        // "50", and -50 gives "-0" + separator + "50".
                        long valueBeforeDecPoint = DebQuantity/100;
                        long valueAfterDecPoint = DebQuantity%100;
                        if(neg)
                            valueBeforeDecPoint = -valueBeforeDecPoint;

                        RetnVal = string.Format("{0}{1:d}{2}{3:d2}{4}{5}", (neg && valueBeforeDecPoint == 0) ? "-" : "",
                                            valueBeforeDecPoint, TTSystem.DecimalSeparator, valueAfterDecPoint, FillBlank, UnitStr);
                        break;
                    case TableSer.TYPEOFSER_D_STR:
                        // D prints the whole number followed by the unit.
                        RetnVal = string.Format("{0:d}{1}{2}", DebQuantity, FillBlank, UnitStr);
                        break;
                    case TableSer.TYPEOFSER_E_STR:
                    case TableSer.TYPEOFSER_B_STR:
                    default:
                        TTSystem.WarnBoxOnlyOK(Resources.INTIllegalSerType);
                        break;
                }
            }
            return RetnVal;
        }
        //----------
        internal static long RealTimeGet(DbDataReader ListRS, ref string StrVal)
        {
            // Pass StrVal as null to skip the text. Any value that is not null is replaced with
            // the formatted real time. The pause column is read as seconds.
            DateTime dtStart = ListRS.GetDateTime(LIST_START);
            DateTime dtStop = ListRS.GetDateTime(LIST_STOP);
            TimeSpan tsPause = TTSystem.Seconds2TimeSpan(ListRS.GetInt32((int)LIST_PAUSETIME));
            string SerType = ListRS.GetString((int)LIST_SERTYPE);
            if (StrVal != null)
            {
                StrVal = RealTimeAsString(dtStart, dtStop, tsPause, SerType);
            }
            return RealTimeGet(dtStart, dtStop, tsPause, SerType);
        }

        internal static long RealTimeGet(DateTime dtStart, DateTime dtStop, TimeSpan tsPause, string SerType)
        {
            long RetnSec = 0;
            switch (SerType[0])
            {
                case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                case TableSer.TYPEOFSER_A_STR:
                case TableSer.TYPEOFSER_F_STR:
                    // Real time is stop minus start minus pause, so 08:00 to 10:30 with an
                    // 1800-second pause is two hours, returned through TTSystem.TimeSpan2Seconds.
                    TimeSpan tsReal = dtStop - dtStart - tsPause;
                    RetnSec = TTSystem.TimeSpan2Seconds(tsReal);
                    break;
                case TableSer.TYPEOFSER_C_STR:
                case TableSer.TYPEOFSER_D_STR:
                    // C and D give 0 real time.
                    break; // No time is used
                case TableSer.TYPEOFSER_E_STR:
                case TableSer.TYPEOFSER_B_STR:
                default:
                    TTSystem.WarnBoxOnlyOK(Resources.INTIllegalSerType);
                    break;
            }

            return RetnSec;
        }
        internal static string RealTimeAsString(DateTime dtStart, DateTime dtStop, TimeSpan tsPause, string SerType)
        {
            // Same case split as RealTimeGet, but the result is text. C and D give an empty string
            // rather than a zero.
            string RetnVal = string.Empty;
            switch (SerType[0])
            {
                case TableSer.TYPEOFSER_T_STR: // Non typed transaction:s was treated as "Overtid/Tim" in earlier versions. No problemo
                case TableSer.TYPEOFSER_A_STR:
                case TableSer.TYPEOFSER_F_STR:
                    TimeSpan tsReal = dtStop - dtStart - tsPause;
                    RetnVal = TTSystem.Seconds2String(TTSystem.TimeSpan2Seconds(tsReal));
                    break;
                case TableSer.TYPEOFSER_C_STR:
                case TableSer.TYPEOFSER_D_STR:
                    break; // No time is used
                case TableSer.TYPEOFSER_E_STR:
                case TableSer.TYPEOFSER_B_STR:
                default:
                    TTSystem.WarnBoxOnlyOK(Resources.INTIllegalSerType);
                    break;
            }

            return RetnVal;
        }
        #endregion
        //---------------------------------------------------------------
        #region Transaction list filtering

        internal DateRangeHandler DateRangeHandler
        {
            set
            {
                // Clearing the command text makes the next ListSelSqlCmd with a negative key build
                // the WHERE part for the new range. A null value removes the date condition.
                m_DateRangeHandler = value;
                m_ListSqlCmd.CommandText = string.Empty;
            }
        }
        /// <summary>
        /// A CBCode equal to this value counts as no filter, the same as a CBCode of 0.
        /// </summary>
        private static int m_NoFilterSelection = 4085;

        internal static int NoFilterSelection
        {
           get
            {
                return m_NoFilterSelection;
            }
        }

        internal bool HasFilter()
        {
            // True for any CBCode other than 0 and NoFilterSelection. The filter button colours
            // and both WHERE builders go by this test.
            return (m_FilterDef.CBCode == 0 || m_FilterDef.CBCode == m_NoFilterSelection) ? false : true;
        }
        internal void SetButtFilterColors(ImageButton buttFilter)
        {
            if(HasFilter())
            {
                // An active filter turns the filter button red and pink. Otherwise the button's
                // default colours are restored.
                buttFilter.EndColor = Color.Red;
                buttFilter.BeginColor = Color.LightPink;
            }
            else
            {
                buttFilter.SetDefColors();
            }
        }

        internal TransFilterDefinition FilterDef
        {
            get {return m_FilterDef;}
            set 
            {
                // The SQL is rebuilt only when a different instance is assigned. Changing fields
                // of the current definition and assigning it again keeps the old condition.
                if(m_FilterDef != value)
                {
                    m_ListSqlCmd.CommandText = string.Empty;
                    m_FilterDef = value;
                    m_FilterSelectCommand.Length = 0;
                    if(HasFilter())
                    {
                        // PlanDone selects rows with both flags 0, and NormDone selects templates
                        // that are not plan rows. PlanTemplDone selects plan rows that are not
                        // templates, and NormTemplDone selects plan templates. The kind boxes OR
                        // them into one bracket, so normal plus plan gives ((c_is_plantrans='0'
                        // AND c_is_template='0') OR (c_is_plantrans='1' AND c_is_template='0')).
                        string PlanDone = "(c_is_plantrans='0' AND c_is_template='0')";
                        string NormDone = "(c_is_plantrans='0' AND c_is_template='1')";
                        string PlanTemplDone = "(c_is_plantrans='1' AND c_is_template='0')";
                        string NormTemplDone = "(c_is_plantrans='1' AND c_is_template='1')";
                        string OnlyDocs = "sertype<>'A'";
                        // InvoicedState limits the invoiced pair to non-template, non-plan rows
                        // whose sertype is not A. InvoicableState also admits templates that are
                        // not plan rows.
                        string InvoicedState = "(" + PlanDone + " AND " + OnlyDocs + ")";
                        string InvoicableState = "((" + PlanDone + " OR " + NormDone + ") AND " + OnlyDocs +")";

                        if(HasCBFiltCode(CB_CODE_FILT_NORMTRANS))
                        {
                            m_FilterSelectCommand.Append("(").Append(PlanDone);
                        }

                        if(HasCBFiltCode(CB_CODE_FILT_NORMTRANSTEMPL))
                        {
                            if(m_FilterSelectCommand.Length == 0)
                            {
                                m_FilterSelectCommand.Append("(");
                            }
                            else
                            {
                                m_FilterSelectCommand.Append(" OR ");
                            }
                            m_FilterSelectCommand.Append(NormDone);
                        }                       
                        if(HasCBFiltCode(CB_CODE_FILT_PLANTRANS))
                        {
                            if(m_FilterSelectCommand.Length == 0)
                            {
                                m_FilterSelectCommand.Append("(");
                            }
                            else
                            {
                                m_FilterSelectCommand.Append(" OR ");
                            }
                            m_FilterSelectCommand.Append(PlanTemplDone);
                        }                    
                        if(HasCBFiltCode(CB_CODE_FILT_PLANTRANSTEMPL))
                        {
                            if(m_FilterSelectCommand.Length == 0)
                            {
                                m_FilterSelectCommand.Append("(");
                            }
                            else
                            {
                                m_FilterSelectCommand.Append(" OR ");
                            }
                            m_FilterSelectCommand.Append(NormTemplDone);
                        }

                        // With no kind box set, the bracket becomes (1=1), so the AND parts that
                        // follow still have a condition to join.
                        if(m_FilterSelectCommand.Length == 0)
                        {
                            m_FilterSelectCommand.Append("(1=1");
                        }
                        m_FilterSelectCommand.Append(") ");

                        // Each pair adds a condition only when exactly one of its two boxes is
                        // set, and both or neither leave that flag open. The condition also limits
                        // rows to its state text, so either billable box set alone drops A rows.
                        FilterAppendCBPair("c_is_deb", HasCBFiltCode(CB_CODE_FILT_BILLABLE),
                                                                HasCBFiltCode(CB_CODE_FILT_NOTBILLABLE), OnlyDocs);

                        FilterAppendCBPair("c_invoiced", HasCBFiltCode(CB_CODE_FILT_INVOICED),
                            HasCBFiltCode(CB_CODE_FILT_NOTINVOICED), InvoicedState);

                        // The invoice pair passes its boxes negated: INVOICE alone gives
                        // c_normtrans_noinvoice='0', and NOINVOICE alone gives '1'.
                        FilterAppendCBPair("c_normtrans_noinvoice", !HasCBFiltCode(CB_CODE_FILT_INVOICE),
                                            !HasCBFiltCode(CB_CODE_FILT_NOINVOICE), InvoicableState);

                        FilterAppendCBPair("c_plantrans_done", HasCBFiltCode(CB_CODE_FILT_DONE),
                            HasCBFiltCode(CB_CODE_FILT_NOTDONE), PlanTemplDone);

                        if(HasCBFiltCode(CB_CODE_FILT_COSTSPAYEDBYUSER))
                        {
                            m_FilterSelectCommand.Append(" AND trans.c_costs_payed_by_user='1'");
                        }
                        // Each key filter needs both its box and a key of zero or more. A negative
                        // key is ignored even when the box is set.
                        if(m_FilterDef.CliNr >= 0 && HasCBFiltCode(CB_CODE_FILT_CLI))
                        {
                            m_FilterSelectCommand.Append(" AND trans.cli_nr=").Append(m_FilterDef.CliNr);
                        }

                        if(m_FilterDef.ProjNr >= 0 && HasCBFiltCode(CB_CODE_FILT_PROJ))
                        {
                            m_FilterSelectCommand.Append(" AND trans.proj_nr=").Append(m_FilterDef.ProjNr);
                        }

                        if(m_FilterDef.SerNr >= 0 && HasCBFiltCode(CB_CODE_FILT_SER))
                        {
                            m_FilterSelectCommand.Append(" AND trans.ser_nr=").Append(m_FilterDef.SerNr);
                        }
                        if(m_FilterDef.SerType != null && HasCBFiltCode(CB_CODE_FILT_SERTYPE))
                        {
                            // Only the first character of SerType is compared, just as sertype is
                            // tested against single letters elsewhere.
                            m_FilterSelectCommand.Append(" AND trans.sertype='").Append(m_FilterDef.SerType[0]).Append("'");
                        }

                        if(m_FilterDef.SerBusareaNr >= 0 && HasCBFiltCode(CB_CODE_FILT_SERBUSAREA))
                        {
                            // The tasks of the area are looked up in ser, so that the condition
                            // also holds where trans stands alone (mark as invoiced, delete).
                            m_FilterSelectCommand.Append(" AND trans.ser_nr IN (SELECT nr FROM ser WHERE busarea_nr=").Append(m_FilterDef.SerBusareaNr).Append(")");
                        }
                    }
                }
            }
        }

        internal bool HasCBFiltCode(int OneCode)
        {
            // True when any bit of OneCode is set in CBCode. With a single-bit code this is a
            // plain box test.
            if((m_FilterDef.CBCode & OneCode) == 0)
                return false;
            return true;
        }


        private void FilterAppendCBPair(string SqlColumnName, bool State1, bool State2, string SqlPreText)
        {
            // State1 alone gives column='1', and State2 alone gives '0'. The result is always
            // joined with SqlPreText inside one bracket, for example AND ((c_is_plantrans='1' AND
            // c_is_template='0') AND c_plantrans_done='1').
            if(State1 != State2)
            {
                m_FilterSelectCommand.Append(" AND (").Append(SqlPreText);
                m_FilterSelectCommand.Append(" AND ").Append(SqlColumnName).Append("=");
                if(State1 && !State2)
                    m_FilterSelectCommand.Append("'1'");
                else if(!State1 && State2)
                    m_FilterSelectCommand.Append("'0'");
                m_FilterSelectCommand.Append(")");
            }
        }

        #endregion
        //---------------------------------------------------------------
        #region ExportSelectCommand

        internal override string ExportSelectCommand(long PrimaryKey)
        {
            // The first 19 columns are always present. Three price columns are added unless both
            // m_EmpHideTransPrices and m_EmpNotAllowInvoice are true, and three cost columns only
            // when m_EmpEditCosts is true. The result therefore has 19, 22 or 25 columns.
            m_tmpstr.Length = 0;
            m_tmpstr.Append("SELECT trans.start, trans.stop, trans.pausetime,\r\n" +
                "        trans.sername, trans.sertype,\r\n" +
                "        cli.custnr, cli.name, \r\n" +
                "        CASE WHEN trans.att_nr IS NULL THEN '' ELSE att.name END AS att_name,\r\n" +
                "        proj.projnr, proj.name, \r\n" +
                "        trans.c_is_deb, trans.c_is_plantrans,trans.c_plantrans_done, \r\n" +
                "        trans.c_invoiced, trans.c_normtrans_noinvoice, trans.c_is_template,\r\n" +
                "        trans.comment, trans.user1, trans.user2");

            if (!m_EmpHideTransPrices || !m_EmpNotAllowInvoice)
            {
                m_tmpstr.Append(", trans.debquantity, trans.serdiscount, trans.serprice");
            }
            if (m_EmpEditCosts)
            {
                m_tmpstr.Append(", trans.usercostperunit, trans.serfixcost, trans.sercostperunit");
            }

            m_tmpstr.Append(" FROM trans\r\n" +
                "        LEFT OUTER JOIN att ON (trans.att_nr = att.nr)\r\n" +
                "        INNER JOIN cli ON (cli.nr = trans.cli_nr)\r\n" +
                "        INNER JOIN proj ON (proj.nr = trans.proj_nr) \r\n" +
                "        INNER JOIN ser ON (ser.nr = trans.ser_nr)");

            // A negative key exports every trans row, ordered by start. Neither the date range nor
            // the filter applies to the export.
            if (PrimaryKey >= 0)
            {
                m_tmpstr.AppendFormat(" WHERE trans.nr={0}", PrimaryKey);
            }
            m_tmpstr.Append(" ORDER BY start ASC");
            return m_tmpstr.ToString();
        }

        internal string ChangeCodeSelectCommand(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // Column order matches the CHANGECODE_ constants, and a negative key selects every
            // row.
            m_tmpstr.Append("SELECT c_is_plantrans,c_plantrans_done,trans.c_is_template,c_invoiced,c_timer_running FROM trans");
            if (PrimaryKey >= 0)
            {
                m_tmpstr.AppendFormat(" WHERE trans.nr={0}", PrimaryKey);
            }
            return m_tmpstr.ToString();
        }
        #endregion
        //---------------------------------------------------------------
        #region Reports

        internal Report ReportCreateDefault()
        {
            // CreateColumnNames must run first, because CreateColumns and CreateGroupBys index
            // m_ColumnNames. The report starts with a new, empty TransWhereObject.
            int ColumnCount = CreateColumnNames();
            ReportColumn[] Columns = CreateColumns(ColumnCount);
            ReportGroupBy[] GroupBys = CreateGroupBys();

            return new Report(Resources.strDefaultReportName, Resources.strDefReportTitle, string.Empty,
                string.Empty, Columns, GroupBys, Report.Codes.BREAKLINES, TTSystem.ReportCSSFile, this,
                new TransWhereObject());
        }

        private int GetColumnNamesCount()
        {
            // Check employee setting for transaction price + cost viewing ability
            int ColumnNamesForNoPriceReport = REPORT_COL_SER_PRICE;
            int ColumnNamesForNoCostReport = REPORT_COL_SER_FIXCOST;

            // Hiding prices stops the report at REPORT_COL_SER_PRICE, 26 columns ending with
            // USER2. Without m_EmpEditCosts it stops at REPORT_COL_SER_FIXCOST, 29 columns ending
            // with the net amount. Otherwise all 34 columns are kept.
            int RetnCount = REPORT_COL_COUNT;
            if (m_EmpHideTransPrices)
                RetnCount = ColumnNamesForNoPriceReport;
            else if (!m_EmpEditCosts)
                RetnCount = ColumnNamesForNoCostReport;
            return RetnCount;
        }
        private ReportGroupBy[] CreateGroupBys()
        {
            // Five grouping choices, each pairing a caption and column ID with the SQL expression
            // to group on. The expressions use the table names joined in the list select.
            ReportGroupBy[] ArrReportGroup = new ReportGroupBy[5];
            ArrReportGroup[0] = new ReportGroupBy(m_ColumnNames[REPORT_COL_STARTDATE], "trans.start", REPORT_COL_STARTDATE, true, false);
            ArrReportGroup[1] = new ReportGroupBy(m_ColumnNames[REPORT_COL_CLI_NAME], "cli.name", REPORT_COL_CLI_NAME, false, false);
            ArrReportGroup[2] = new ReportGroupBy(m_ColumnNames[REPORT_COL_ATT_NAME], "att.name", REPORT_COL_ATT_NAME, false, false);
            ArrReportGroup[3] = new ReportGroupBy(m_ColumnNames[REPORT_COL_SER_NAME], "ser.name", REPORT_COL_SER_NAME, false, false);
            ArrReportGroup[4] = new ReportGroupBy(m_ColumnNames[REPORT_COL_PROJ_NAME], "proj.name", REPORT_COL_PROJ_NAME, false, false);

            return ArrReportGroup;
        }

        private ReportColumn[] CreateColumns(int ColumnCount)
        {
            ReportColumn[] ReportCols = new ReportColumn[ColumnCount];
            int i = 0;
            // The first four columns, start date to service name, are left-aligned strings.
            for(; i <= REPORT_COL_SER_NAME; ++i)
            {
                ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, true, false, ColumnAlignment.LEFT, string.Empty,
					typeof(string));
            }
			// After the loop i is 4, the same value as REPORT_COL_COMMENT, so the comment column
			// gets ID 4.
			ReportCols[REPORT_COL_COMMENT] = new ReportColumn(m_ColumnNames[REPORT_COL_COMMENT], i, true, true, ColumnAlignment.LEFT, string.Empty,
				typeof(string));

            // real time & quantity
            for(i = REPORT_COL_REALTIME; i <= REPORT_COL_DEBQUANTITY; ++i)
            {
                // Real time and quantity are long columns, matching the long sums
                // ReportGetCellValues assigns to them.
                ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, true, false, ColumnAlignment.RIGHT, string.Empty,
					typeof(long));
            }
            i = REPORT_COL_PAUSETIME;
            ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, false, false, ColumnAlignment.RIGHT, string.Empty,
                typeof(long));

            for(i = REPORT_COL_STARTTIME; i <= REPORT_COL_USER2; ++i)
            {
                ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, false, false, ColumnAlignment.LEFT, string.Empty,
					typeof(string));
            }

            // After the loop i is 26, so the price block is built only when the count goes past
            // USER2, that is, when prices are not hidden. After the price loop i is 28, which is
            // the net amount ID.
            if(i < ColumnCount)
            {
                bool hasTransPriceCols = false;
                for(i = REPORT_COL_SER_PRICE; i <= REPORT_COL_SER_DISCOUNT; ++i)
                {
                    ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, hasTransPriceCols, false, ColumnAlignment.RIGHT, string.Empty,
					    typeof(string));
                }

                // summable amount
                ReportCols[REPORT_COL_NETAMOUNT] = new ReportColumn(m_ColumnNames[REPORT_COL_NETAMOUNT], i, hasTransPriceCols, false,
                    ColumnAlignment.RIGHT, string.Empty, typeof(FixedDecimal));

                // With 29 columns neither cost loop runs, because both stop at ColumnCount.
                for(i = REPORT_COL_SER_FIXCOST; i <= REPORT_COL_USER_COSTPERUNIT && i < ColumnCount; ++i)
                {
                    ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, hasTransPriceCols, false, 
					    ColumnAlignment.RIGHT, string.Empty, typeof(string));
                }

                for(i = REPORT_COL_TOTALCOST; i < ColumnCount; ++i)
                {
                    ReportCols[i] = new ReportColumn(m_ColumnNames[i], i, hasTransPriceCols, false, 
					    ColumnAlignment.RIGHT, string.Empty, typeof(FixedDecimal));
                }
            }

            return ReportCols;
        }

        internal int CreateColumnNames()
        {
            // Built once per instance. Later calls only return the stored length.
            if (m_ColumnNames == null)
            {
                TTSystem.TTResourceManager ResMan = TTSystem.ResourceManager;
                int ColumnCount = GetColumnNamesCount();
                m_ColumnNames = new string[ColumnCount];
                m_ColumnNames[REPORT_COL_STARTDATE] = Resources.lblStartDate;
                m_ColumnNames[REPORT_COL_CLI_NAME] = ResMan.GetString("lblMainCli");
                m_ColumnNames[REPORT_COL_PROJ_NAME] = ResMan.GetString("lblProj");
                m_ColumnNames[REPORT_COL_SER_NAME] = ResMan.GetString("lblSer");
                m_ColumnNames[REPORT_COL_COMMENT] = Resources.lblComment;
                m_ColumnNames[REPORT_COL_REALTIME] = Resources.lblRealtime;
                m_ColumnNames[REPORT_COL_DEBQUANTITY] = Resources.lblDebQuantity;
                m_ColumnNames[REPORT_COL_PAUSETIME] = Resources.lblPause;
                m_ColumnNames[REPORT_COL_STARTTIME] = Resources.lblStartTime;
                m_ColumnNames[REPORT_COL_CLI_CUSTNR] = ResMan.GetString("lblCustNr");
                m_ColumnNames[REPORT_COL_ATT_NAME] = ResMan.GetString("lblAtt");
                m_ColumnNames[REPORT_COL_PROJ_PROJNR] = ResMan.GetString("lblProjProjNr");
                m_ColumnNames[REPORT_COL_SER_SERNR] = ResMan.GetString("lblSerSerNr");
                m_ColumnNames[REPORT_COL_SER_TYPE] = ResMan.GetString("cbSerType");
                m_ColumnNames[REPORT_COL_STOPDATE] = Resources.lblStopDate;
                m_ColumnNames[REPORT_COL_STOPTIME] = Resources.lblStopTime;
                m_ColumnNames[REPORT_COL_C_IS_DEB] = Resources.fldIsDeb;
                m_ColumnNames[REPORT_COL_C_INVOICED] = Resources.cbInvoiced;
                m_ColumnNames[REPORT_COL_C_COSTS_PAYED_BY_USER] = Resources.cbCostsPayedByUser;
                m_ColumnNames[REPORT_COL_C_IS_PLANTRANS] = ResMan.GetString("lblPlanTransSing");
                m_ColumnNames[REPORT_COL_C_ALWAYS_SAMETIME] = Resources.lblAlwaysSameTime;
                m_ColumnNames[REPORT_COL_C_PLANTRANS_DONE] = Resources.fldPlanDone;
                m_ColumnNames[REPORT_COL_C_NORMTRANS_NOINVOICE] = Resources.fldNormNoInvoice;
                m_ColumnNames[REPORT_COL_C_IS_TEMPLATE] = Resources.fldIsTemplate;
                m_ColumnNames[REPORT_COL_USER1] = Resources.fldUser1;
                m_ColumnNames[REPORT_COL_USER2] = Resources.fldUser2;

                // Captions are filled only up to the count from GetColumnNamesCount, so the array
                // holds no captions for columns cut off by that count.
                if (ColumnCount > REPORT_COL_SER_PRICE)
                {
                    m_ColumnNames[REPORT_COL_SER_PRICE] = Resources.lblUnitPrice;
                    m_ColumnNames[REPORT_COL_SER_DISCOUNT] = Resources.lblDiscount;
                    m_ColumnNames[REPORT_COL_NETAMOUNT] = Resources.lblSumAmount;
                    if (ColumnCount == REPORT_COL_COUNT)
                    {
                        m_ColumnNames[REPORT_COL_SER_FIXCOST] = ResMan.GetString("lblSerFixCost");
                        m_ColumnNames[REPORT_COL_SER_COSTPERUNIT] = ResMan.GetString("lblSerCostPerUnit");
                        m_ColumnNames[REPORT_COL_USER_COSTPERUNIT] = Resources.lblUserCostPerHour;
                        m_ColumnNames[REPORT_COL_TOTALCOST] = Resources.lblTotalCost;
                        m_ColumnNames[REPORT_COL_RESULT] = Resources.lblResult;
                    }
                }
            }
            return m_ColumnNames.Length;
        }

        private string ReportBool2String(bool val)
        {
            // Returns the fixed words Ja or Nej, not resource strings.
            return val ? "Ja" : "Nej";
        }

        StringBuilder IReportProvider.ReportSelectCommand(object SqlWhereObject)
        {
            // Assigning FilterDef rebuilds the filter if the saved definition is a new instance,
            // and clears the cached list text. The select is then built with literal dates and no
            // ORDER BY, and returned as the shared m_tmpstr builder.
            TransWhereObject sqlWhereObject = (TransWhereObject)SqlWhereObject;
            FilterDef = sqlWhereObject.FilterDef;
            ReportAndListSelectBase(false);
            return m_tmpstr;
        }

        string IReportProvider.ReportGetColumnName(int ColumnID)
        {
            // IDs outside the caption array, or a call before any names exist, give the
            // unknown-column resource string.
            return m_ColumnNames != null && ColumnID >= 0 && ColumnID < m_ColumnNames.Length
                ? m_ColumnNames[ColumnID]
                : Resources.strReportUnknownCol;
        }

        void IReportProvider.ReportGetCellValues(DbDataReader Reader, int ColumnID, ref string StrVal, ref ReportSummable SumVal)
        {
            // Reader rows come from ReportSelectCommand, so LIST_ ordinals address them. A
            // SqlNullValueException from any typed read is swallowed, leaving StrVal and SumVal as
            // they were for that cell.
            try
            {
                switch (ColumnID)
                {
                    case REPORT_COL_STARTDATE:
                        DateTime DTStart = Reader.GetDateTime((int)LIST_START);
                        StrVal = DTStart.ToString(TTSystem.ShortDatePattern); // DateAsString 
                        break;
                    case REPORT_COL_CLI_NAME:
                        StrVal = Reader.GetString(LIST_FK_CLI_NAME);
                        break;
                    case REPORT_COL_PROJ_NAME:
                        StrVal = Reader.GetString(LIST_FK_PROJ_NAME);
                        break;
                    case REPORT_COL_SER_NAME:
                        StrVal = Reader.GetString(LIST_SERNAME);
                        break;
                    case REPORT_COL_REALTIME:
                        SumVal.Assign(RealTimeGet(Reader, ref StrVal));
                        break;
                    case REPORT_COL_DEBQUANTITY:
                        long DebQ = Reader.GetInt64(LIST_DEBQUANTITY);
                        bool IsDeb = Reader.GetBoolean(LIST_C_IS_DEB);
                        string DebSerType = Reader.GetString(LIST_SERTYPE);
                        string SerUnit = Reader.GetString(LIST_UNIT);
                        StrVal = DebQuantityAsString(DebQ, IsDeb, DebSerType, SerUnit);
                        // Only types with deb time, and only billable rows, add their quantity to
                        // the column sum. Other rows show text but add nothing.
                        if (TableSer.TypeHasDebTime(DebSerType[0]))
                        {
                            if (IsDeb)
                                SumVal.Assign(DebQ);
                        }
                        break;
                    case REPORT_COL_PAUSETIME:
                        int nPause = Reader.GetInt32((int)LIST_PAUSETIME);
                        StrVal = TTSystem.Seconds2String(nPause);
                        // Pause time is summed as a long count of seconds.
                        SumVal.Assign((long)nPause);
                        break;
                    case REPORT_COL_STARTTIME:
                        DateTime DTStartTime = Reader.GetDateTime((int)LIST_START);
                        StrVal = DTStartTime.ToString(TTSystem.UltraShortTimePattern);
                        break;
                    case REPORT_COL_CLI_CUSTNR:
                        StrVal = Reader.GetString((int)LIST_FK_CLI_CUSTNR);
                        break;
                    case REPORT_COL_ATT_NAME:
                        StrVal = Reader.GetString(LIST_FK_ATT_NAME);
                        break;
                    case REPORT_COL_PROJ_PROJNR:
                        StrVal = Reader.GetString((int)LIST_FK_PROJ_PROJNR);
                        break;
                    case REPORT_COL_SER_SERNR:
                        StrVal = Reader.GetString((int)LIST_FK_SER_SERNR);
                        break;
                    case REPORT_COL_SER_TYPE:
                        StrVal = Reader.GetString(LIST_SERTYPE);
                        break;
                    case REPORT_COL_STOPDATE:
                        DateTime DTStopDate = Reader.GetDateTime((int)LIST_STOP);
                        StrVal = DTStopDate.ToString(TTSystem.ShortDatePattern);
                        break;
                    case REPORT_COL_STOPTIME:
                        DateTime DTStopTime = Reader.GetDateTime((int)LIST_STOP);
                        StrVal = DTStopTime.ToString(TTSystem.UltraShortTimePattern);
                        break;
                    case REPORT_COL_C_IS_DEB:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_IS_DEB));
                        break;
                    case REPORT_COL_C_INVOICED:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_INVOICED));
                        break;
                    case REPORT_COL_C_COSTS_PAYED_BY_USER:
                        StrVal = ReportBool2String(Reader.GetBoolean((int)LIST_C_COSTS_PAYED_BY_USER));
                        break;
                    case REPORT_COL_C_IS_PLANTRANS:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_IS_PLANTRANS));
                        break;
                    case REPORT_COL_C_ALWAYS_SAMETIME:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_ALWAYS_SAMETIME));
                        break;
                    case REPORT_COL_C_PLANTRANS_DONE:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_PLANTRANS_DONE));
                        break;
                    case REPORT_COL_C_NORMTRANS_NOINVOICE:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_NORMTRANS_NOINVOICE));
                        break;
                    case REPORT_COL_C_IS_TEMPLATE:
                        StrVal = ReportBool2String(Reader.GetBoolean(LIST_C_IS_TEMPLATE));
                        break;
                    case REPORT_COL_USER1:
                        StrVal = Reader.GetString((int)LIST_USER1);
                        break;
                    case REPORT_COL_USER2:
                        StrVal = Reader.GetString((int)LIST_USER2);
                        break;
                    case REPORT_COL_COMMENT:
                        StrVal = Reader.GetString(LIST_COMMENT);
                        break;

                    // Check employee setting for transaction price + cost viewing ability
                    case REPORT_COL_SER_PRICE:
                        // Price, discount and net amount stay empty when m_EmpHideTransPrices is
                        // true, matching the columns GetColumnNamesCount leaves out.
                        if (!m_EmpHideTransPrices)
                        {
                            FixedDecimal SerPrice = (FixedDecimal)Reader.GetDecimal(LIST_SERPRICE);
                            string PriceSerType = Reader.GetString(LIST_SERTYPE);
                            StrVal = PriceAsString(SerPrice, PriceSerType);
                        }
                        break;
                    case REPORT_COL_SER_DISCOUNT:
                        if (!m_EmpHideTransPrices)
                        {
                            FixedDecimal SerDiscount = (FixedDecimal)Reader.GetDecimal((int)LIST_SERDISCOUNT);
                            string DiscountSerType = Reader.GetString(LIST_SERTYPE);
                            StrVal = DiscountAsString(SerDiscount, DiscountSerType);
                        }
                        break;
                    case REPORT_COL_NETAMOUNT:
                        if (!m_EmpHideTransPrices)
                        {
                            FixedDecimal NetAmount = 0;
                            ReportNetAmount(Reader, ref StrVal, ref NetAmount);
                            SumVal.Assign(NetAmount);
                        }
                        break;
                    case REPORT_COL_SER_FIXCOST:
                        if (m_EmpEditCosts)
                        {
                            FixedDecimal SerFixCost = (FixedDecimal)Reader.GetDecimal((int)LIST_SERFIXCOST);
                            StrVal = TTSystem.Decimal2CurrencyString(SerFixCost);
                        }
                        break;
                    case REPORT_COL_SER_COSTPERUNIT:
                        if (m_EmpEditCosts)
                        {
                            FixedDecimal SerCostPerUnit = (FixedDecimal)Reader.GetDecimal((int)LIST_SERCOSTPERUNIT);
                            StrVal = TTSystem.Decimal2CurrencyString(SerCostPerUnit);
                        }
                        break;
                    case REPORT_COL_USER_COSTPERUNIT:
                        if (m_EmpEditCosts)
                        {
                            FixedDecimal UserCost = (FixedDecimal)Reader.GetDecimal((int)LIST_USER_COSTPERUNIT);
                            StrVal = TTSystem.Decimal2CurrencyString(UserCost);
                        }
                        break;
                    case REPORT_COL_TOTALCOST:
                    case REPORT_COL_RESULT:
                        if (m_EmpEditCosts)
                        {
                            FixedDecimal UserCostPerUnit = (FixedDecimal)Reader.GetDecimal((int)LIST_USER_COSTPERUNIT);
                            FixedDecimal SerCost = (FixedDecimal)Reader.GetDecimal(LIST_SERFIXCOST);
                            FixedDecimal SerCostUnit = (FixedDecimal)Reader.GetDecimal(LIST_SERCOSTPERUNIT);
                            // StrVal is passed here as a non-null value, so RealTimeGet overwrites
                            // it with the real time text before the currency text replaces it
                            // below.
                            long RealTime = RealTimeGet(Reader, ref StrVal);
                            long DebQuantity = Reader.GetInt64(LIST_DEBQUANTITY);
                            string CostSerType = Reader.GetString(LIST_SERTYPE);
                            FixedDecimal UserCostRes = 0, SerCostRes = 0;
                            FixedDecimal ResSum = TotalCost(UserCostPerUnit, SerCost, SerCostUnit, RealTime, DebQuantity,
                                CostSerType, ref UserCostRes, ref SerCostRes);
                            SumVal.Assign(ResSum);

                            // Result is the net amount minus user cost, service cost and fixed
                            // cost. For example, net 540, user cost 300, service cost 50 and fixed
                            // cost 20 give 170, which replaces the total cost in both SumVal and
                            // StrVal.
                            if (ColumnID == REPORT_COL_RESULT)
                            {
                                string temp0 = null;
                                FixedDecimal NetPrice = 0;
                                ReportNetAmount(Reader, ref temp0, ref NetPrice);

                                ResSum = NetPrice - UserCostRes - SerCostRes - SerCost;
                                SumVal.Assign(ResSum);
                            }
                            StrVal = TTSystem.Decimal2CurrencyString(ResSum);
                        }
                        break;
                }
            }
            catch (SqlNullValueException) { }
        }

        string IReportProvider.ReportFormatAsString(int ColumnID, ReportSummable SumVal)
        {
            switch (ColumnID)
            {
                // Formats column totals. Real time is shown as seconds. The quantity total is
                // shown as a T quantity with the T unit caption. Money columns are shown as
                // currency, and other columns have no total text.
                case REPORT_COL_REALTIME:
                    return TTSystem.Seconds2String(SumVal.ValAsInt64);
                case REPORT_COL_DEBQUANTITY:
                    string unitStr = TTSerType.FindShortCaptionFromSerType(TableSer.TYPEOFSER_T_STR.ToString());
                    return DebQuantityAsString(SumVal.ValAsInt64, true, TableSer.TYPEOFSER_T_STR.ToString(), unitStr);
                case REPORT_COL_NETAMOUNT:
                case REPORT_COL_TOTALCOST:
                case REPORT_COL_RESULT:
                    return TTSystem.Decimal2CurrencyString(SumVal.ValAsDecimal);
                default:
                    return string.Empty;
            }
        }

        public string ReportGetString(Report.REPSTRING_ID StringID)
        {
            switch (StringID)
            {
                case Report.REPSTRING_ID.SUBTITLE:
                    // Needs a date range handler to have been set. The subtitle is the time period
                    // label followed by the handler's text.
                    return Resources.strTimePeriod + m_DateRangeHandler.ToString();
                default:
                    return string.Empty;
            }
        }

        public void SaveWhereToXML(XmlElement xmlWhere, object SqlWhereObject)
        {
            TransWhereObject sqlWhereObject = (TransWhereObject)SqlWhereObject;
            // A null where object writes nothing to the XML element.
            if (sqlWhereObject != null)
            {
                sqlWhereObject.FilterDef.SaveToXML(xmlWhere);
            }
        }

        public object CreateWhereFromXml(XmlNode xmlWhere)
        {
            // Rebuilds the where object through TransFilterDefinition from the XML that
            // SaveWhereToXML wrote.
            return new TransWhereObject(TransFilterDefinition.CreateFromXML(xmlWhere));
        }
        #endregion
        //---------------------------------------------------------------
        #region Batch timer

        internal string SelectLastTimedToday()
        {
            // Today runs from midnight to one second before the next midnight, used as literal
            // BETWEEN bounds. Rows with a running timer in that span are selected in list column
            // order, with no ORDER BY.
            DateTime dtStart = DateTime.Now.Date;
            DateTime dtStop = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            m_tmpstr.Length = 0;
            m_tmpstr.AppendFormat("{0}WHERE (c_timer_running='1' AND trans.start BETWEEN '{1}' AND '{2}') ",
                m_ListSelectCommandBase, TTSystem.DateTime2SqlString(dtStart),
                TTSystem.DateTime2SqlString(dtStop));

            return m_tmpstr.ToString();
        }
        #endregion
    }

    #endregion

}
