/*
 * ReportTransView connects one Report to the controls used to edit a transaction report.
 * SetReportInGUI copies the report's filter, texts, detailed or summed mode, line-break flag,
 * group-bys and columns into the controls, packing each item's two flags into two ulong bitmasks.
 * The move methods reorder the report array and the list item together, so list position i always
 * refers to report entry i. The update methods depend on that when they copy a check state back to
 * the selected entry. Every method does nothing while no report is set.
 */
using System.Windows.Forms;

namespace TimeTrackMobile
{
    class ReportTransView
    {
        private Report m_ViewReport;        

        internal Report ViewReport
        {
            get { return m_ViewReport; }
            set { m_ViewReport = value; }
        }

        internal void SetReportInGUI(TableTrans tableTrans, 
                                     TextBox txtTitle, TextBox txtSubTitle, TextBox txtFooter,
                                     ImageButton buttFilter, 
                                     RadioButton rbDetailed, RadioButton rbSummed, CheckBox cbBreakLines,
                                     CheckListBox chklbGroupBys, CheckListBox chklbColumns)
        {
            if (m_ViewReport == null)
                return;

            // The filter is copied only when the report's where object is a TransWhereObject;
            // otherwise the table keeps its current filter.
            TransWhereObject whereObj = m_ViewReport.SqlWhereObject as TransWhereObject;
            if (whereObj != null)
                tableTrans.FilterDef = whereObj.FilterDef;

            txtTitle.Text = m_ViewReport.Title;
            txtSubTitle.Text = m_ViewReport.SubTitle;
            txtFooter.Text = m_ViewReport.Footer;
            tableTrans.SetButtFilterColors(buttFilter);

            // The two radio buttons are set as opposites from the SUMMED flag, so a report without
            // that flag shows as detailed.
            rbSummed.Checked = m_ViewReport.HasCode(Report.Codes.SUMMED);
            rbDetailed.Checked = !rbSummed.Checked;
            cbBreakLines.Checked = m_ViewReport.HasCode(Report.Codes.BREAKLINES);

            // The list is emptied and refilled between SuspendLayout2 and ResumeLayout2.
            chklbGroupBys.SuspendLayout2();
            chklbGroupBys.ItemDeleteAll();
            // Bit i of bits marks group-by i as used and bit i of bits2 marks it as summed; for
            // example, using groups 0 and 2 gives bits = 0b101 = 5.
            ulong bits = 0x0000000000000000,
                  bits2 = 0x0000000000000000;
            int count = m_ViewReport.GroupBys.Length;
            for (int i = 0; i < count; i++)
            {
                // index is passed by ref, so it is set back to -2 before every insert.
                int index = -2;
                ReportGroupBy rgb = m_ViewReport.GroupBys[i];
                chklbGroupBys.ItemInsertAt(ref index, rgb.Name);
                if (rgb.Use)
                    bits |= (0x0000000000000001UL << i);
                if (rgb.Sum)
                    bits2 |= (0x0000000000000001UL << i);
            }
            // Both masks are assigned only after all items are inserted, so every bit position has
            // a matching item.
            chklbGroupBys.Code = bits;
            chklbGroupBys.Code2 = bits2;
            chklbGroupBys.ResumeLayout2();

            chklbColumns.SuspendLayout2();
            chklbColumns.ItemDeleteAll();
            // The masks are reused for the columns, where bits means Use and bits2 means Newline.
            bits = 0x0000000000000000;
            bits2 = 0x0000000000000000;
            count = m_ViewReport.Columns.Length;
            for (int i = 0; i < count; i++)
            {
                int index = -2;
                ReportColumn rc = m_ViewReport.Columns[i];
                chklbColumns.ItemInsertAt(ref index, rc.Name);
                if (rc.Use)
                    bits |= (0x0000000000000001UL << i);
                if (rc.Newline)
                    bits2 |= (0x0000000000000001UL << i);
            }
            chklbColumns.Code = bits;
            chklbColumns.Code2 = bits2;
            chklbColumns.ResumeLayout2();
        }

        internal void MoveGroupByInGUI(CheckListBox chklbGroupBys, bool Up)
        {
            if (m_ViewReport == null)
                return;

            // SelectedIndex is -1 when nothing is selected, and then nothing moves.
            int curIndex = chklbGroupBys.SelectedIndex;
            if (curIndex >= 0)  // initial state == -1
            {
               // Moving up needs an item above and moving down needs an item below; at either end
               // the call does nothing.
               if (((Up) && (curIndex > 0)) ||
                   ((!Up) && (curIndex < chklbGroupBys.Items.Count - 1)))
               {
                    chklbGroupBys.SuspendLayout2();

                    // For example, curIndex 2 moving up swaps entries 2 and 1 and leaves entry 1
                    // selected.
                    int otherIndex = ((Up) ? curIndex - 1 : curIndex + 1);

                    ReportGroupBy  temp = m_ViewReport.GroupBys[curIndex];
                    m_ViewReport.GroupBys[curIndex] = m_ViewReport.GroupBys[otherIndex];
                    m_ViewReport.GroupBys[otherIndex] = temp;

                    // The list items are swapped exactly as the report entries were, so the list
                    // order keeps matching the array.
                    chklbGroupBys.ItemSwap(curIndex, otherIndex);
                    
                    chklbGroupBys.ResumeLayout2();
                    // The selection is set after ResumeLayout2 so that it follows the item that
                    // moved.
                    chklbGroupBys.SelectedIndex = otherIndex;
               }
            }
        }

        internal void MoveColumnInGUI(CheckListBox chklbColumns, bool Up)
        {
            if (m_ViewReport == null)
                return;

            int curIndex = chklbColumns.SelectedIndex;
            if (curIndex >= 0)  // initial state == -1
            {
               if (((Up) && (curIndex > 0)) ||
                   ((!Up) && (curIndex < chklbColumns.Items.Count - 1)))
               {
                    chklbColumns.SuspendLayout2();
                    
                    int otherIndex = ((Up) ? curIndex - 1 : curIndex + 1);

                    // Same swap as for group-bys, so the columns list stays in step with Columns.
                    ReportColumn  temp = m_ViewReport.Columns[curIndex];
                    m_ViewReport.Columns[curIndex] = m_ViewReport.Columns[otherIndex];
                    m_ViewReport.Columns[otherIndex] = temp;

                    chklbColumns.ItemSwap(curIndex, otherIndex);

                    chklbColumns.ResumeLayout2();
                    chklbColumns.SelectedIndex = otherIndex;
               }
            }
        }

        internal void UpdateColumnUse(CheckListBox chklbColumns)
        {
            if (m_ViewReport == null)
                return;

            // The selected list index is used directly as the array index, which holds because the
            // move methods keep both orders the same.
            int curIndex = chklbColumns.SelectedIndex;
            if (curIndex >= 0)
                m_ViewReport.Columns[curIndex].Use = chklbColumns.CheckedAt(curIndex);
        }

        internal void UpdateColumnNL(CheckListBox chklbColumns)
        {
            if (m_ViewReport == null)
                return;

            int curIndex = chklbColumns.SelectedIndex;
            // The second check state of the item is stored as Newline.
            if (curIndex >= 0)
                m_ViewReport.Columns[curIndex].Newline = chklbColumns.Checked2At(curIndex);
        }

        internal void UpdateGroupByUse(CheckListBox chklbGroupBys)
        {
            if (m_ViewReport == null)
                return;

            int curIndex = chklbGroupBys.SelectedIndex;
            // The first check state of the item is stored as the group-by's Use flag.
            if (curIndex >= 0)
                m_ViewReport.GroupBys[curIndex].Use = chklbGroupBys.CheckedAt(curIndex);
        }

        internal void UpdateGroupBySum(CheckListBox chklbGroupBys)
        {
            if (m_ViewReport == null)
                return;

            int curIndex = chklbGroupBys.SelectedIndex;
            // The second check state of the item is stored as Sum.
            if (curIndex >= 0)
                m_ViewReport.GroupBys[curIndex].Sum = chklbGroupBys.Checked2At(curIndex);
        }

    }
}
