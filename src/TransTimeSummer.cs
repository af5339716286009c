/*
 * Keeps running totals of a count, debit-time seconds and real-time seconds, fed from the current
 * row of a SQL Server CE result set in either its list or edit column layout. For each row, the
 * first character of the service type decides, via TableSer, whether debit time and real time
 * count at all. Real time comes from begin, end and break through TableTrans.RealTimeGet. Totals
 * can be merged with another summer, shifted by a time span or turned into a difference against an
 * edited row; Init resets them to zero.
 */
namespace TimeTrackMobile
{
    internal class TransTimeSummer

    {
        private long m_Count;
        private long m_DebTime;
        private long m_RealTime;

        internal TransTimeSummer()
        {
            Init();
        }

        internal void Init()
        {
            m_Count = 0;
            m_DebTime = 0;
            m_RealTime = 0;
        }

        /// <summary>
        /// Reads whichever row ListRSTrans is positioned on. Count is added as passed, not taken
        /// from the row. An empty type string throws when its first character is read.
        /// </summary>
        internal void ListRSAdd(System.Data.SqlServerCe.SqlCeResultSet ListRSTrans, long Count)
        {
            m_Count += Count;
            string SerType = ListRSTrans.GetString((int)TableTrans.ListCols.Type);
            m_DebTime += ListRSDebTimeGet(ListRSTrans, SerType);
            m_RealTime += ListRSRealTimeGet(ListRSTrans, SerType);
        }

        internal void EditRSAdd(System.Data.SqlServerCe.SqlCeResultSet EditRSTrans, long Count)
        {
            m_Count += Count;
            string SerType = EditRSTrans.GetString((int)TableTrans.EditCols.SerType);
            m_DebTime += EditRSDebTimeGet(EditRSTrans, SerType);
            m_RealTime += EditRSRealTimeGet(EditRSTrans, SerType);

        }

        internal void Add(TransTimeSummer other)
        {
            m_Count += other.m_Count;
            m_DebTime += other.m_DebTime;
            m_RealTime += other.m_RealTime;
        }

        /// <summary>
        /// Real time always grows by the span's seconds; debit time grows only when IsDeb is true.
        /// </summary>
        internal void AddToBothTimes(System.TimeSpan tsTotalDiff, bool IsDeb)
        {
            long seconds = TTSystem.TimeSpan2Seconds(tsTotalDiff);
            if (IsDeb)
            {
                m_DebTime += seconds;
            }
            m_RealTime += seconds;

        }
      
        internal void Subtract(TransTimeSummer other)
        {
            m_Count += other.m_Count;
            m_DebTime -= other.m_DebTime;
            m_RealTime -= other.m_RealTime;
        }
       
        /// <summary>
        /// Yields the stored debit time only when the type allows debit time and the row's isDeb
        /// flag is set; otherwise 0.
        /// </summary>
        long ListRSDebTimeGet(System.Data.SqlServerCe.SqlCeResultSet ListRSTrans, string SerType)
        {
            long DebTime = 0;
            if (TableSer.TypeHasDebTime(SerType[0]))
            {
                if (ListRSTrans.GetBoolean((int)TableTrans.ListCols.isDeb))
                {
                    DebTime = ListRSTrans.GetInt64((int)TableTrans.ListCols.DebTime);
                }
            }
            return DebTime;
        }

        long ListRSRealTimeGet(System.Data.SqlServerCe.SqlCeResultSet ListRSTrans, string SerType)
        {
            long TrueTime = 0;
            if (TableSer.TypeHasRealTime(SerType[0]))
            {
                System.DateTime Begin = ListRSTrans.GetDateTime((int)TableTrans.ListCols.Time);
                System.DateTime End = ListRSTrans.GetDateTime((int)TableTrans.ListCols.EndTime);
                // The Break column holds whole seconds, wrapped as a TimeSpan for RealTimeGet.
                System.TimeSpan Break = new System.TimeSpan(0, 0, ListRSTrans.GetInt32((int)TableTrans.ListCols.Break));
                TrueTime = TableTrans.RealTimeGet(Begin, End, Break, SerType);
            }
            return TrueTime;
        }

        long EditRSRealTimeGet(System.Data.SqlServerCe.SqlCeResultSet EditRSTrans, string SerType)
        {
            long TrueTime = 0;
            if (TableSer.TypeHasRealTime(SerType[0]))
            {
                System.DateTime Begin = EditRSTrans.GetDateTime((int)TableTrans.EditCols.iTime);
                System.DateTime End = EditRSTrans.GetDateTime((int)TableTrans.EditCols.iEndTime);
                System.TimeSpan Break = new System.TimeSpan(0, 0, EditRSTrans.GetInt32((int)TableTrans.EditCols.iBreak));
                TrueTime = TableTrans.RealTimeGet(Begin, End, Break, SerType);
            }
            return TrueTime;
        }

        /// <summary>
        /// Same rule as the list version, but reads the changed flag and changed debit-time columns
        /// of the edit row.
        /// </summary>
        long EditRSDebTimeGet(System.Data.SqlServerCe.SqlCeResultSet EditRSTrans, string SerType)
        {
            long DebTime = 0;
            if (TableSer.TypeHasDebTime(SerType[0]))
            {
                if (EditRSTrans.GetBoolean((int)TableTrans.EditCols.ChggdIsDeb))
                {
                    DebTime = EditRSTrans.GetInt64((int)TableTrans.EditCols.ChggdDebTime);
                }
            }
            return DebTime;
        }


        /// <summary>
        /// Overwrites each time total with the edited row's value minus the current total, so
        /// calling it after adding the unedited row leaves the change. For example, a debit total
        /// of 3600 and an edited value of 5400 give 1800. The count is left as it was.
        /// </summary>
        internal void AssignAsDiffTimes(System.Data.SqlServerCe.SqlCeResultSet EditRSTrans)
        {
            string SerType = EditRSTrans.GetString((int)TableTrans.EditCols.SerType);
            m_DebTime = EditRSDebTimeGet(EditRSTrans, SerType) - m_DebTime;
            m_RealTime = EditRSRealTimeGet(EditRSTrans, SerType) - m_RealTime;
        }

        /// <summary>
        /// Real time comes first, then debit time, then the count in parentheses.
        /// </summary>
        public override string ToString() {
            return System.String.Format("{0}   {1} ({2:d})",
                                 TTSystem.Seconds2String(m_RealTime),
                                 TTSystem.Seconds2String(m_DebTime),
                                 m_Count
                );
        }
    }

}
