/*
 * Caches typed values from the currently selected row of a RecordList so other code can read them
 * through getters. The constructor starts from fixed defaults. SetSelections then overwrites every
 * field from the row at SelectedIndex, but only when the list reports a selection, so after a
 * false return the getters still give the earlier values.
 */
using System;

namespace TimeTrackMobile
{
    class ListTransSelection
    {
        private RecordList m_recordList;

        private long m_SelCliNr;
        private long m_SelAttNr;
        private long m_SelProjNr;
        private long m_SelSerNr;
        private string m_SelSerType;
        private int m_SelSerBusareaNr;
        private string m_SelSerName;
        private bool m_IsPlanTrans;
        private bool m_PlanDone;
        private bool m_Invoiced;
        private bool m_ProjDone;

        internal ListTransSelection(RecordList recordList)
        {
            m_recordList = recordList;
            SetSelectionDefaults();
        }

        /// <summary>
        /// Returns whether a row was selected, letting the caller tell whether the getters now
        /// reflect a new row.
        /// </summary>
        internal bool SetSelections()
        {
            bool hasSelection = m_recordList.HasSelection();
            if (hasSelection)
            {
                // Columns are read by fixed position; a non-numeric cell makes Convert throw
                // FormatException, and null cell text converts to 0.
                RecordList.DataRow dataRow = m_recordList.GetDataRow(m_recordList.SelectedIndex);
                m_SelCliNr = Convert.ToInt64(dataRow[8].Str);
                m_SelAttNr = Convert.ToInt64(dataRow[12].Str);
                m_SelProjNr = Convert.ToInt64(dataRow[10].Str);
                m_SelSerNr = Convert.ToInt64(dataRow[4].Str);
                m_SelSerType = dataRow[1].Str;
                m_SelSerBusareaNr = Convert.ToInt32(dataRow[5].Str);
                m_SelSerName = dataRow[0].Str;
                // A flag is true only for the exact text "1"; "0", empty or any other text gives
                // false.
                m_IsPlanTrans = dataRow[15].Str == "1";
                m_PlanDone = dataRow[17].Str == "1";
                m_Invoiced = dataRow[19].Str == "1";
                m_ProjDone = dataRow[13].Str == "1";
            }
            return hasSelection;
        }
        internal void SetSelectionDefaults()
        {
            // These are the fallback values used when nothing has been selected; SelAttNr starts
            // at -1 while the other numbers start at 1.
            m_SelCliNr = 1;
            m_SelAttNr = -1;
            m_SelProjNr = 1;
            m_SelSerNr = 1;
            m_SelSerType = "T";
            m_SelSerBusareaNr = 0;
            m_SelSerName = String.Empty;
        }

        // Properties
        internal long SelCliNr
        {
            get { return m_SelCliNr; }
        }
        internal long SelAttNr
        {
            get { return m_SelAttNr; }
        }
        internal long SelProjNr
        {
            get { return m_SelProjNr; }
        }
        internal long SelSerNr
        {
            get { return m_SelSerNr; }
        }
        internal string SelSerType
        {
            get { return m_SelSerType; }
        }
        internal int SelSerBusareaNr
        {
            get { return m_SelSerBusareaNr; }
        }
        internal string SelSerName
        {
            get { return m_SelSerName; }
        }
        internal bool IsPlanTrans
        {
            get { return m_IsPlanTrans; }
        }
        public bool PlanDone
        {
            get { return m_PlanDone; }
        }
        internal bool Invoiced
        {
            get { return m_Invoiced; }
        }
        public bool ProjDone
        {
            get { return m_ProjDone; }
        }
    }
}
