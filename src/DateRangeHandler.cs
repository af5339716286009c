/*
 * Keeps a date range with an inclusive start and an exclusive stop, chooses it through a combo box
 * of range kinds, steps it with previous and next buttons, and writes a text for it on a label.
 * Picking a kind runs cmb_SelectedIndexChanged, which has SetRangeFromComboIndex compute start and
 * stop. CheckDateAndShowOnLabel then builds the label, which also clamps the range and raises
 * RangeChanged. The pick-a-date kind shows a hidden DateTimePicker whose ValueChanged sets a new
 * start, and the pick-a-period kind runs a FormSelDates dialog. These steps set the combo index
 * again, so the m_Processing flag stops the handler from re-entering while a change is under way.
 */
namespace TimeTrackMobile
{
    using Microsoft.WindowsCE.Forms;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    internal class DateRangeHandler
    {
        /// <summary>
        /// Entries are in the order of DATE_RANGE_ENUM, so a combo index casts straight to a kind;
        /// GetDateLabelText uses entry 9 as the text for the all-dates kind.
        /// </summary>
        private static string[] DateRangeStrings = new string[] { 
            "Dag", 
            "Idag", 
            "Imorgon", 
            "Igår", 
            "Vecka", 
            "Denna vecka", 
            "Månad", 
            "Denna månad", 
            "Period", 
            "Alla", 
            "Välj datum...", 
            "Välj Period..."
        };
        /// <summary>
        /// Backing delegate for RangeChanged; GetDateLabelText invokes it each time it builds a
        /// label text, including when called through ToString.
        /// </summary>
        private RangeChangedEventHandler m_RangeChanged;
        /// <summary>
        /// Set while a combo change, a browse step or a new-day update runs. Setting SelectedIndex
        /// inside those steps raises cmb_SelectedIndexChanged again, and this flag makes that
        /// nested call return without acting.
        /// </summary>
        private bool m_Processing;
        private DateTimePicker m_DatePicker;
        /// <summary>
        /// Cleared around code that sets the picker value itself, so m_DatePicker_ValueChanged only
        /// acts on values the user picks.
        /// </summary>
        private bool m_AllowDTValueChangeEvents;
        private ComboClone m_Combo;
        /// <summary>
        /// Last kind whose range was applied, or -1 before the first one. The pick-a-date entry
        /// sets the combo back to this kind before it shows the picker.
        /// </summary>
        private int m_PrevComboIndex;
        private Label m_lblTime;
        private DateTime m_StartDateTime;
        private DateTime m_StopDateTime;
        /// <summary>
        /// Day and week number used to mark labels as today, yesterday, tomorrow, this week or this
        /// month; set here at construction and by SetNewDay.
        /// </summary>
        private DateTime m_ThisDay;
        private int m_ThisWeek;
        /// <summary>
        /// Length in days of the PERIOD kind; it stays 1 until a period is accepted in the dialog.
        /// </summary>
        private int m_PeriodLen;
        /// <summary>
        /// Shared by the Format methods, which each clear it first, so each result must be turned
        /// into a string before the next call.
        /// </summary>
        private StringBuilder m_Buffer;

        /// <summary>
        /// Wires the combo and both buttons to this handler. The picker is created here but stays
        /// hidden and without a parent until the pick-a-date entry is chosen.
        /// </summary>
        internal DateRangeHandler(ComboClone Combo, bool SetVisibleRowCount, ImageButton buttPrev, ImageButton buttNext, Label lblTime)
        {
            this.m_PeriodLen = 1;
            this.m_lblTime = lblTime;
            this.m_AllowDTValueChangeEvents = true;
            this.m_DatePicker = new DateTimePicker();
            this.m_DatePicker.Visible = false;
            this.m_DatePicker.MaxDate = TTSystem.MaxDateTime;
            this.m_DatePicker.MinDate = TTSystem.MinDateTime;
            this.m_DatePicker.ValueChanged += new EventHandler(this.m_DatePicker_ValueChanged);
            this.m_DatePicker.LostFocus += new EventHandler(this.m_DatePicker_LostFocus);
            this.m_Processing = false;
            this.m_Buffer = new StringBuilder(60);
            this.m_StartDateTime = new DateTime();
            this.m_StopDateTime = new DateTime();
            this.m_ThisDay = TTSystem.DateTime2DayStart(DateTime.Now);
            this.m_ThisWeek = TTSystem.GetWeekOfYear(this.m_ThisDay);
            this.m_Combo = Combo;
            // Mono's calendar leaves the days blank in its default font, whose text its graphics
            // measures one pixel taller than the font's height. The picker and its calendar take
            // the bar's font.
            this.m_DatePicker.Font = Combo.Font;
            this.m_PrevComboIndex = -1;
            // Sizes the combo's list to the number of kinds.
            if (SetVisibleRowCount)
            {
                this.m_Combo.VisibleRowCount = DateRangeStrings.Length;
            }
            this.m_Combo.SetDataSource(DateRangeStrings);
            // The handler is attached before the index is set, so setting index 1 (THISDAY) runs
            // it and fills in today's range and the label before the constructor returns.
            this.m_Combo.SelectedIndexChanged += new EventHandler(this.cmb_SelectedIndexChanged);
            this.m_Combo.SelectedIndex = 1;
            buttPrev.Click += new EventHandler(this.buttPrev_Click);
            buttNext.Click += new EventHandler(this.buttNext_Click);
        }

        /// <summary>
        /// Builds the label text, which also clamps the range and raises RangeChanged.
        /// </summary>
        public override string ToString()
        {
            return this.GetDateLabelText();
        }

        /// <summary>
        /// Takes the other's range and kind, and shows the range on the label even when the kind
        /// was already selected.
        /// </summary>
        internal void CopySettings(DateRangeHandler other)
        {
            this.m_StartDateTime = other.m_StartDateTime;
            this.m_StopDateTime = other.m_StopDateTime;
            this.m_PeriodLen = other.m_PeriodLen;
            this.m_Combo.SelectedIndex = other.m_Combo.SelectedIndex;
            this.CheckDateAndShowOnLabel();
        }

        /// <summary>
        /// The synchronized accessors lock on this instance while a delegate is added or removed.
        /// </summary>
        public event RangeChangedEventHandler RangeChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_RangeChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_RangeChanged -= value;
            }
        }

        internal bool DateIsInRange(DateTime dt)
        {
            // Start is inclusive and stop is exclusive. Stop is the midnight after the last covered
            // day, so a value exactly at stop is outside the range.
            return ((dt >= this.m_StartDateTime) && (dt < this.m_StopDateTime));
        }

        /// <summary>
        /// Refresh redraws the label at once instead of waiting for the next paint.
        /// </summary>
        private void CheckDateAndShowOnLabel()
        {
            this.m_lblTime.Text = this.GetDateLabelText();
            this.m_lblTime.Refresh();
        }

        /// <summary>
        /// Before it chooses the text, brings a start outside the system limits back inside. A
        /// start past MaxDateTime gives the single day that ends at MaxDateTime, and a start before
        /// MinDateTime gives the single day that begins there. Every call then raises RangeChanged
        /// with this handler as sender.
        /// </summary>
        private string GetDateLabelText()
        {
            if (this.m_StartDateTime > TTSystem.MaxDateTime)
            {
                this.m_StopDateTime = TTSystem.MaxDateTime;
                this.m_StartDateTime = this.m_StopDateTime.AddDays(-1.0);
            }
            else if (this.m_StartDateTime < TTSystem.MinDateTime)
            {
                this.m_StartDateTime = TTSystem.MinDateTime;
                this.m_StopDateTime = this.m_StartDateTime.AddDays(1.0);
            }

            string label = string.Empty;
            // Relative kinds share the text of their fixed kind, and the format methods add the
            // today or this-week marker themselves. The two pick kinds fall to the default and get
            // an empty text.
            switch ((DATE_RANGE_ENUM)this.m_Combo.SelectedIndex)
            {
                case DATE_RANGE_ENUM.DAY:
                case DATE_RANGE_ENUM.THISDAY:
                case DATE_RANGE_ENUM.TOMORROW:
                case DATE_RANGE_ENUM.YESTERDAY:
                    label = this.FormatDayString(true);
                    break;

                case DATE_RANGE_ENUM.WEEK:
                case DATE_RANGE_ENUM.THISWEEK:
                    label = this.FormatWeekString(true);
                    break;

                case DATE_RANGE_ENUM.MONTH:
                case DATE_RANGE_ENUM.THISMONTH:
                    label = this.FormatMonthString(true);
                    break;

                case DATE_RANGE_ENUM.ALL:
                    label = DateRangeStrings[9];
                    break;

                case DATE_RANGE_ENUM.PERIOD:
                    label = this.FormatPeriodString();
                    break;

                default:
                    label = string.Empty;
                    break;
            }
            if (m_RangeChanged != null)
            {
                m_RangeChanged(this);
            }

            return label;
        }

        /// <summary>
        /// Writes the shortest day name and the short date of start. With AppendStr it adds the
        /// today, yesterday or tomorrow text when start falls on m_ThisDay or on the day either
        /// side of it; every caller passes true.
        /// </summary>
        private string FormatDayString(bool AppendStr)
        {
            this.m_Buffer.Length = 0;
            string shortestDayName = TTSystem.GetShortestDayName(this.m_StartDateTime);
            this.m_Buffer.AppendFormat("{0} {1}", shortestDayName, this.m_StartDateTime.ToString(TTSystem.ShortDatePattern));
            if (AppendStr)
            {
                if (this.m_StartDateTime.Date == this.m_ThisDay.Date)
                {
                    this.m_Buffer.Append(" ").Append(TimeTrackMobile.Properties.Resources.strTRThisDay);
                }
                else if (this.m_StartDateTime.Date == this.m_ThisDay.AddDays(-1.0).Date)
                {
                    this.m_Buffer.Append(" ").Append(TimeTrackMobile.Properties.Resources.strTRYesterday);
                }
                else if (this.m_StartDateTime.Date == this.m_ThisDay.AddDays(1.0).Date)
                {
                    this.m_Buffer.Append(" ").Append(TimeTrackMobile.Properties.Resources.strTRTomorrow);
                }
            }
            return this.m_Buffer.ToString();
        }

        /// <summary>
        /// Writes the week word, the week number of start and the short date of start.
        /// </summary>
        private string FormatWeekString(bool AppendStr)
        {
            this.m_Buffer.Length = 0;
            int weekOfYear = TTSystem.GetWeekOfYear(this.m_StartDateTime);
            this.m_Buffer.AppendFormat("{0} {1} {2}", TimeTrackMobile.Properties.Resources.strTRWeek, weekOfYear, this.m_StartDateTime.ToString(TTSystem.ShortDatePattern));
            // The same week number less than a week away is this week, not one of another year.
            if (AppendStr && (weekOfYear == this.m_ThisWeek) && (Math.Abs((this.m_StartDateTime - this.m_ThisDay).TotalDays) < 7.0))
            {
                this.m_Buffer.AppendFormat(" {0}", TimeTrackMobile.Properties.Resources.strTRThisWeek);
            }
            return this.m_Buffer.ToString();
        }

        /// <summary>
        /// Writes the first three letters of the culture's month name and the year; a start in
        /// March reads MonthNames[2]. Adds the this-month text when both month and year match
        /// m_ThisDay.
        /// </summary>
        private string FormatMonthString(bool AppendStr)
        {
            this.m_Buffer.Length = 0;
            string str = TTSystem.Culture.DateTimeFormat.MonthNames[this.m_StartDateTime.Month - 1];
            this.m_Buffer.Append(str.Substring(0, 3)).Append(" ").Append(this.m_StartDateTime.Year);
            if (AppendStr && (this.m_StartDateTime.Month == this.m_ThisDay.Month) && (this.m_StartDateTime.Year == this.m_ThisDay.Year))
            {
                this.m_Buffer.Append(" ").Append(TimeTrackMobile.Properties.Resources.strTRThisMonth);
            }
            return this.m_Buffer.ToString();
        }

        /// <summary>
        /// Stop is exclusive, so the last shown day is stop minus one. A start on the 10th with a
        /// length of 3 has its stop on the 13th and shows the 10th to the 12th. A one-day period
        /// shows the start only.
        /// </summary>
        private string FormatPeriodString()
        {
            this.m_Buffer.Length = 0;
            this.m_Buffer.AppendFormat("{0}", this.m_StartDateTime.ToString(TTSystem.ShortDatePattern));
            if (this.m_PeriodLen > 1)
            {
                this.m_Buffer.AppendFormat(" - {0}", this.m_StopDateTime.AddDays(-1.0).ToString(TTSystem.ShortDatePattern));
            }
            return this.m_Buffer.ToString();
        }

        /// <summary>
        /// Switches to the single-day kind at the given day. With that kind already selected, no
        /// index change comes, so the handler is run here.
        /// </summary>
        internal void GotoDate(DateTime gotoDate)
        {
            // Start is set before the index changes because the DAY case keeps start and only
            // derives stop from it.
            this.m_StartDateTime = TTSystem.DateTime2DayStart(gotoDate);
            if (this.m_Combo.SelectedIndex == 0)
            {
                this.cmb_SelectedIndexChanged(this, EventArgs.Empty);
            }
            else
            {
                this.m_Combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Applies a new kind. The label is updated and the kind recorded as m_PrevComboIndex only
        /// when SetRangeFromComboIndex reports a finished range; pick-a-date and a cancelled period
        /// dialog leave both as they were.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_Processing)
            {
                this.m_Processing = true;
                if (this.SetRangeFromComboIndex())
                {
                    this.CheckDateAndShowOnLabel();
                    this.m_PrevComboIndex = this.m_Combo.SelectedIndex;
                }
                this.m_Processing = false;
            }
        }

        /// <summary>
        /// Maps a relative kind to the fixed kind of the same span, for example THISWEEK (5) to
        /// WEEK (4), and selects it. The index is only set when it differs, so an equal kind raises
        /// no change event.
        /// </summary>
        private void ChangeComboIndex2NoRelativeRange(DATE_RANGE_ENUM ComboIndex)
        {
            DATE_RANGE_ENUM selectedIndex = (DATE_RANGE_ENUM)this.m_Combo.SelectedIndex;
            if (((ComboIndex == DATE_RANGE_ENUM.THISDAY) || (ComboIndex == DATE_RANGE_ENUM.TOMORROW)) || (ComboIndex == DATE_RANGE_ENUM.YESTERDAY))
            {
                ComboIndex = DATE_RANGE_ENUM.DAY;
            }
            else if (ComboIndex == DATE_RANGE_ENUM.THISWEEK)
            {
                ComboIndex = DATE_RANGE_ENUM.WEEK;
            }
            else if (ComboIndex == DATE_RANGE_ENUM.THISMONTH)
            {
                ComboIndex = DATE_RANGE_ENUM.MONTH;
            }
            if (selectedIndex != ComboIndex)
            {
                this.m_Combo.SelectedIndex = (int)ComboIndex;
            }
        }

        /// <summary>
        /// Sets start and stop for the selected kind and returns whether the range is final. Fixed
        /// kinds build on the current start, and relative kinds build on today. The two pick kinds
        /// hand the choice to the picker or to a dialog.
        /// </summary>
        private bool SetRangeFromComboIndex()
        {
            bool flag = true;
            switch ((DATE_RANGE_ENUM)this.m_Combo.SelectedIndex)
            {
                case DATE_RANGE_ENUM.DAY:
                    // DAY keeps start as it is, so callers set it first; stop is one day after
                    // start.
                    this.m_StopDateTime = this.m_StartDateTime.AddDays(1.0);
                    break;

                case DATE_RANGE_ENUM.THISDAY:
                    this.SetStartDT2NowDayStart();
                    this.m_StopDateTime = this.m_StartDateTime.AddDays(1.0);
                    break;

                // Tomorrow and yesterday shift today's start by one day forward or back and cover
                // that single day.
                case DATE_RANGE_ENUM.TOMORROW:
                    this.SetStartDT2NowDayStart();
                    this.m_StartDateTime = this.m_StartDateTime.AddDays(1.0);
                    this.m_StopDateTime = this.m_StartDateTime.AddDays(1.0);
                    break;

                case DATE_RANGE_ENUM.YESTERDAY:
                    this.SetStartDT2NowDayStart();
                    this.m_StartDateTime = this.m_StartDateTime.AddDays(-1.0);
                    this.m_StopDateTime = this.m_StartDateTime.AddDays(1.0);
                    break;

                case DATE_RANGE_ENUM.WEEK:
                    this.SetWeekRange();
                    break;

                // The relative week and month kinds start from today and then widen to the week or
                // month that holds it.
                case DATE_RANGE_ENUM.THISWEEK:
                    this.SetStartDT2NowDayStart();
                    this.SetWeekRange();
                    break;

                case DATE_RANGE_ENUM.MONTH:
                    this.SetMonthRange();
                    break;

                case DATE_RANGE_ENUM.THISMONTH:
                    this.SetStartDT2NowDayStart();
                    this.SetMonthRange();
                    break;

                case DATE_RANGE_ENUM.PERIOD:
                    // The period keeps its length in days from the last accepted dialog and is
                    // laid out from the current start.
                    this.m_StopDateTime = this.m_StartDateTime.AddDays((double)this.m_PeriodLen);
                    break;

                case DATE_RANGE_ENUM.ALL:
                    // Covers everything from MinDateTime up to MaxDateTime.
                    this.m_StartDateTime = TTSystem.MinDateTime;
                    this.m_StopDateTime = TTSystem.MaxDateTime;
                    break;

                case DATE_RANGE_ENUM.SELDATE:
                {
                    // Returns false, so cmb_SelectedIndexChanged neither redraws the label nor
                    // records this kind; m_DatePicker_ValueChanged sets the range later.
                    flag = false;
                    // The picker is primed with the current start while its change events are off,
                    // so priming it does not count as a pick.
                    this.m_AllowDTValueChangeEvents = false;
                    this.m_DatePicker.Value = this.m_StartDateTime;
                    this.m_AllowDTValueChangeEvents = true;
                    // Puts the combo back on the last applied kind, with relative kinds turned
                    // into fixed ones, so the picked date is later applied as that kind. After
                    // THISWEEK, a picked date gives the week that holds it.
                    this.ChangeComboIndex2NoRelativeRange((DATE_RANGE_ENUM)this.m_PrevComboIndex);
                    // Without a form above the combo, the picker is not shown.
                    Form form = this.FindForm(this.m_Combo);
                    if (form != null)
                    {
                        // Layout stays suspended while the picker is open, and HideDatePicker
                        // resumes it.
                        form.SuspendLayout();
                        this.m_DatePicker.Parent = form;
                        // Placed at the form's left edge, level with the top of the combo's
                        // container.
                        this.m_DatePicker.Location = new Point(0, this.m_Combo.Parent.Top);

                        this.m_DatePicker.Show();
                        
                        // The message goes straight to the picker's own window handle, with a
                        // point packed into lParam.
                        Microsoft.WindowsCE.Forms.Message m = new Microsoft.WindowsCE.Forms.Message();
                        m.HWnd = m_DatePicker.Handle;
                        m.Msg = 0x201;
                        m.WParam = (IntPtr)1;
                        // The lParam sent to the picker depends on whether the screen is VGA: x on
                        // its drop-down button, y in the middle of it (Mono's button lies inside the
                        // picker's border).
                        int lparam = (TTSystem.IsVGA() ? 176 : 196) | (this.m_DatePicker.Height / 2) << 16;
                        // The point holds x in the low 16 bits and y in the high 16 bits. For a
                        // picker 22 pixels high on a VGA screen, y is 11 and the value is 176 |
                        // (11 << 16).
                        m.LParam = (IntPtr)lparam;
                        MessageWindow.SendMessage(ref m);
                        int res = (int)m.Result;
                    }
                    break;
                }
                case DATE_RANGE_ENUM.SELPERIOD:
                {
                    // Declared outside the try so that finally can dispose the dialog whether it
                    // was accepted, cancelled or failed.
                    FormSelDates dialog = null;
                    try
                    {
                        dialog = new FormSelDates();
                        dialog.Start = this.m_StartDateTime;
                        // The dialog shows the last covered day, one day before the exclusive
                        // stop; an accepted stop gets that day added back.
                        dialog.Stop = this.m_StopDateTime.AddDays(-1.0);
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            this.m_StartDateTime = dialog.Start;
                            this.m_StopDateTime = dialog.Stop.AddDays(1.0);
                            // Counts whole days between the day starts. An accepted range from the
                            // 10th to the 12th gives a stop on the 13th and a length of 3.
                            this.m_PeriodLen = (int)(this.m_StopDateTime.Date - this.m_StartDateTime.Date).TotalDays;
                            this.FormatPeriodString();
                        }
                        else
                        {
                            flag = false;
                        }
                        // Selects PERIOD (8) after both OK and cancel. Because m_Processing is
                        // set, the nested change event does nothing and this call settles the
                        // outcome itself.
                        this.m_Combo.SelectedIndex = 8;
                    }
                    catch (Exception ex)
                    {
                        TTSystem.ShowException(ex);
                    }
                    finally
                    {
                        if (dialog != null)
                        {
                            dialog.Dispose();
                        }
                    }
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Walks up the parent chain from ctrl to the first Form and returns null when there is
        /// none.
        /// </summary>
        private Form FindForm(Control ctrl)
        {
            while (ctrl != null)
            {
                if (ctrl is Form)
                {
                    return (Form)ctrl;
                }
                ctrl = ctrl.Parent;
            }
            return null;
        }

        /// <summary>
        /// Acts only on user picks: it closes the picker, takes the picked value as start and
        /// recomputes the range for the kind restored when the picker opened.
        /// </summary>
        private void m_DatePicker_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_AllowDTValueChangeEvents)
            {
                this.HideDatePicker();
                this.m_StartDateTime = this.m_DatePicker.Value;
                this.SetRangeFromComboIndex();
                this.CheckDateAndShowOnLabel();
            }
        }

        /// <summary>
        /// Hides the picker and resumes the form layout that was suspended when it opened; this
        /// runs both after a pick and on loss of focus.
        /// </summary>
        private void HideDatePicker()
        {
            this.m_DatePicker.Hide();
            Form form = this.FindForm(this.m_Combo);
            if (form != null)
            {
                form.ResumeLayout();
            }
        }

        private void m_DatePicker_LostFocus(object sender, EventArgs e)
        {
            this.HideDatePicker();
        }

        /// <summary>
        /// Moves the reference day to the day start of now for the label markers. Only the relative
        /// kinds recompute their range, taking it from the clock. Returns true when that happened
        /// and the label was redrawn. While other processing runs, it does nothing and returns
        /// false.
        /// </summary>
        internal bool SetNewDay(DateTime now)
        {
            bool flag = false;
            if (!this.m_Processing)
            {
                this.m_Processing = true;
                this.m_ThisDay = TTSystem.DateTime2DayStart(now);
                this.m_ThisWeek = TTSystem.GetWeekOfYear(this.m_ThisDay);
                switch ((DATE_RANGE_ENUM)this.m_Combo.SelectedIndex)
                {
                    case DATE_RANGE_ENUM.THISDAY:
                    case DATE_RANGE_ENUM.TOMORROW:
                    case DATE_RANGE_ENUM.YESTERDAY:
                    case DATE_RANGE_ENUM.THISWEEK:
                    case DATE_RANGE_ENUM.THISMONTH:
                        flag = this.SetRangeFromComboIndex();
                        break;
                }
                if (flag)
                {
                    this.CheckDateAndShowOnLabel();
                }
                this.m_Processing = false;
            }
            return flag;
        }

        /// <summary>
        /// Moves start back to day 1 of its month and keeps the time of day; a start on the 17th
        /// moves back 16 days. Stop is the same point one month later.
        /// </summary>
        private void SetMonthRange()
        {
            this.m_StartDateTime = this.m_StartDateTime.AddDays((double)(-this.m_StartDateTime.Day + 1));
            this.m_StopDateTime = this.m_StartDateTime.AddMonths(1);
        }

        /// <summary>
        /// Moves start back to the first day of its week as TTSystem.FirstDayOfWeek sets it, with
        /// the offset wrapped into 0 to 6. For a Sunday (0) with Monday (1) first, -1 becomes 6 and
        /// start moves back six days. Stop is seven days later.
        /// </summary>
        private void SetWeekRange()
        {
            int num = ((int)this.m_StartDateTime.DayOfWeek) - ((int)TTSystem.FirstDayOfWeek);
            if (num < 0)
            {
                num = 7 + num;
            }
            this.m_StartDateTime = this.m_StartDateTime.AddDays((double)-num);
            this.m_StopDateTime = this.m_StartDateTime.AddDays(7.0);
        }

        private void SetStartDT2NowDayStart()
        {
            this.m_StartDateTime = TTSystem.DateTime2DayStart(DateTime.Now);
        }

        private void buttNext_Click(object sender, EventArgs e)
        {
            this.BrowseSetStartDate(1);
        }

        private void buttPrev_Click(object sender, EventArgs e)
        {
            this.BrowseSetStartDate(-1);
        }

        /// <summary>
        /// Steps the range one unit forward (1) or back (-1). Relative kinds are first turned into
        /// fixed ones, so a step forward from THISDAY lands on tomorrow as a DAY range. Week and
        /// month steps move start, and SetRangeFromComboIndex then snaps it to the start of the
        /// week or month. ALL is reset to the full range.
        /// </summary>
        private void BrowseSetStartDate(int Direction)
        {
            if (!this.m_Processing)
            {
                this.m_Processing = true;
                // The index change made here is ignored by the guarded handler, so the range is
                // settled further down in this method.
                this.ChangeComboIndex2NoRelativeRange((DATE_RANGE_ENUM)this.m_Combo.SelectedIndex);
                switch ((DATE_RANGE_ENUM)this.m_Combo.SelectedIndex)
                {
                    case DATE_RANGE_ENUM.DAY:
                        this.m_StartDateTime = this.m_StartDateTime.AddDays((double)Direction);
                        break;

                    case DATE_RANGE_ENUM.WEEK:
                        this.m_StartDateTime = this.m_StartDateTime.AddDays((double)(Direction * 7));
                        break;

                    case DATE_RANGE_ENUM.MONTH:
                        this.m_StartDateTime = this.m_StartDateTime.AddMonths(Direction);
                        break;

                    case DATE_RANGE_ENUM.PERIOD:
                        // A period moves by its own length, so consecutive periods join without a
                        // gap or an overlap.
                        this.m_StartDateTime = this.m_StartDateTime.AddDays((double)(Direction * this.m_PeriodLen));
                        break;
                    case DATE_RANGE_ENUM.THISWEEK:
                        break;
                    case DATE_RANGE_ENUM.THISMONTH:
                        break;
                }
                // Recomputes stop for the kind now selected, and for weeks and months also snaps
                // start.
                this.SetRangeFromComboIndex();
                this.CheckDateAndShowOnLabel();
                this.m_Processing = false;
            }
        }

        /// <summary>
        /// True while a change is being applied; SetNewDay and the browse steps do nothing during
        /// that time.
        /// </summary>
        public bool Processing
        {
            get
            {
                return this.m_Processing;
            }
        }

        public DateTime StartDateTime
        {
            get
            {
                return this.m_StartDateTime;
            }
        }

        /// <summary>
        /// The first moment past the range, not part of it.
        /// </summary>
        public DateTime StopDateTime
        {
            get
            {
                return this.m_StopDateTime;
            }
        }

        internal void Prev()
        {
            // Steps back one unit, the same as pressing the previous button.
            this.buttPrev_Click(this, EventArgs.Empty);
        }

        internal void Next()
        {
            this.buttNext_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// The values match the combo indexes and the entry order of DateRangeStrings.
        /// </summary>
        private enum DATE_RANGE_ENUM
        {
            DAY,
            THISDAY,
            TOMORROW,
            YESTERDAY,
            WEEK,
            THISWEEK,
            MONTH,
            THISMONTH,
            PERIOD,
            ALL,
            SELDATE,
            SELPERIOD
        }

        /// <summary>
        /// sender is the handler whose range was just computed.
        /// </summary>
        public delegate void RangeChangedEventHandler(object sender);
    }
}
