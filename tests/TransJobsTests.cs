/*
 * Drives transactions and plannings through the main window and its dialogs, and checks the price,
 * rounding and date range rules they rest on. Fresh copies the shipped data and adds a contact,
 * its object and two tasks through the program's tables, keeping their keys in fields. Main runs
 * the window in a message loop and hands each form, in order, an answer built by Step, On or Last.
 * Those answers run their work 50 ms later, and a step runs only once no other step is still
 * running; the first failure is kept and thrown when the loop has ended. Most tests then read the
 * saved rows back with Row and TransNrs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // Transactions and plannings in the main window (FormListTrans, FormEditTrans and the
    // dialogs they open), behind the licence check as Program.RunProgram runs it; the rules they
    // rest on (price priority, rounding, the range moves of the date range bar).
    public class TransJobsTests
    {
        /// <summary>
        /// Read once, when the class is first used, so all tests compare with the same date.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        #region data made through the program's tables
        /// <summary>
        /// Keys of the rows Fresh makes. xUnit makes a new instance for each test, so a test that
        /// calls TestHome.Fresh directly leaves them at zero.
        /// </summary>
        private long m_Acme, m_Ann, m_Design, m_Drive;

        // A contact (discount 10 %, price list 2) with one object, a time task with 600 in price
        // list 2 and a distance task (km, 2 a unit), made as the program makes new rows.
        private void Fresh()
        {
            // Comes first, so the rows below go into the fresh copy of the shipped database.
            TestHome.Fresh();
            // Each main window adds its Edit handler to this static event; only this test's
            // window may answer it.
            typeof(FormRecordListFind).GetField("OnEditClick", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            TTSystem.TimerOnNew = false;
            // Discount and price are set as text and the price list as a short; the price rule
            // test starts from these values, list 2 and a 10 % discount.
            m_Acme = ProgramRows.NewRow(new TableCli(), null, rs =>
            {
                rs.SetString(TableCli.EDIT_NAME, "Acme");
                rs.SetString(TableCli.EDIT_DISCOUNT, "10");
                rs.SetInt16(TableCli.EDIT_PRICELIST, 2);
            });
            // Made with Acme's key, as the contact's one object; the new transaction test picks
            // Ann after picking Acme.
            m_Ann = ProgramRows.NewRow(new TableAtt(), new object[] { m_Acme }, rs => rs.SetString(TableAtt.COL.Caption, "Ann"));
            // Only list 2 gets a price here; the price rule test later adds one to list 1.
            m_Design = ProgramRows.NewRow(new TableSer(), null, rs =>
            {
                rs.SetString(TableSer.EDIT_NAME, "Design");
                rs.SetString(TableSer.EDIT_PRICE2, "600");
            });
            // Type "D" with unit km makes Drive the distance task. Its price is in list 0, the 2
            // that the planning test finds saved.
            m_Drive = ProgramRows.NewRow(new TableSer(), null, rs =>
            {
                rs.SetString(TableSer.EDIT_NAME, "Drive");
                rs.SetString(TableSer.EDIT_TYPE, "D");
                rs.SetString(TableSer.EDIT_UNIT, "km");
                rs.SetString(TableSer.EDIT_PRICE0, "2");
            });
        }

        // A transaction or planning as the main window's New inserts it (DoNewAnyTrans).
        private static long NewTrans(bool plan, DateTime start, DateTime stop, string comment, bool template = false)
        {
            // The plan flag is 1 or 0, and the template flag is a '1' or '0' character. Start and
            // stop go in as SQL strings, and the employee is the one TestHome.Fresh found. The
            // other values are the same for every row.
            object[] values = { plan ? 1 : 0, 1L, 1L, 1L, TTSystem.EmpNr, TTSystem.DateTime2SqlString(start),
                TTSystem.DateTime2SqlString(stop), comment, "Work", -1L, null, '0', '0', template ? '1' : '0', '1' };
            // All values are in the array, so the setter has nothing to add; the key of the new
            // row is returned.
            return ProgramRows.NewRow(new TableTrans(false, null), values, rs => { });
        }

        /// <summary>
        /// Reads one row by key; the assertion fails the test if there is none. The caller owns the
        /// returned result set.
        /// </summary>
        private static SqlCeResultSet Row(string table, long nr)
        {
            DBTask task = new DBTask();
            SqlCeResultSet rs = task.ExecuteResultSet(nr, table, DBTask.DBTASK_RS_TYPE.READER, true);
            task.ConnClose();
            Assert.True(rs.Read());
            return rs;
        }

        /// <summary>
        /// Keys in ascending order. Tests take index 0 as the first row made and later indices as
        /// later rows, which rests on keys growing with each insert.
        /// </summary>
        private static List<long> TransNrs()
        {
            List<long> nrs = new List<long>();
            DBTask task = new DBTask();
            using (SqlCeResultSet rs = task.ExecuteResultSet("SELECT nr FROM trans ORDER BY nr", DBTask.DBTASK_RS_TYPE.READER, true))
            {
                while (rs.Read())
                {
                    nrs.Add(rs.GetInt64(0));
                }
            }
            task.ConnClose();
            return nrs;
        }
        #endregion

        #region the main window
        /// <summary>
        /// Number of steps whose work is running; above zero while a step is waiting inside a
        /// dialog it opened.
        /// </summary>
        private int m_Depth;
        /// <summary>
        /// First exception from an answer's work, kept so Main can throw it after the loop has
        /// ended.
        /// </summary>
        private Exception m_Failure;

        // Runs the main window as Program.RunProgram does and answers, in order, the main window
        // (steps made with Step) and the forms and boxes the steps open; the Last step exits. A
        // step follows a form or box, as the main window is answered only when it is on top again.
        private void Main(params Action<Form>[] answers)
        {
            // The added last answer closes, with Yes, the question that Last's Exit raises.
            List<Action<Form>> all = new List<Action<Form>>(answers);
            all.Add(Dialogs.Close(DialogResult.Yes));
            // Returns once the main window has closed; Dialogs.Answer then asserts that every
            // answer was used.
            Dialogs.Answer(() => Application.Run(TTSystem.SetMainForm(new FormListTrans())), all.ToArray());
            // A failed answer closed its form instead of throwing, so that the loop could end; the
            // failure surfaces here.
            if (m_Failure != null)
            {
                throw new Exception("A step in the main window failed", m_Failure);
            }
        }

        // A step in the main window. The window is on top again once a dialog is hidden, which can
        // be before the step that opened the dialog has returned: a step waits for that one.
        private Action<Form> Step(Action<FormListTrans> work)
        {
            return Later(form => work((FormListTrans)form), true);
        }

        // The answer to a form the program opened, given once the form has loaded: Mono maps the
        // window, and may run the answer, before the form's Load.
        private Action<Form> On(Action<Form> work)
        {
            return Later(work, false);
        }

        private Action<Form> Later(Action<Form> work, bool isStep)
        {
            // Assigned null first so that the lambda can call itself to try again.
            Action<Form> run = null;
            run = form =>
            {
                // A new timer for each try, so the work runs from a later tick rather than inside
                // the call that delivered the answer.
                Timer later = new Timer();
                later.Interval = 50;
                later.Tick += delegate
                {
                    // Disposed on its first tick, which stops it, so each timer runs the work at
                    // most once.
                    later.Dispose();
                    // Example: a step clicks New, whose edit form is shown modally. When that form
                    // closes, the main window is on top and the next step arrives while the click
                    // has not yet returned. m_Depth is then 1, so the next step retries every 50
                    // ms until that click is done.
                    if (isStep && m_Depth > 0)
                    {
                        run(form);
                        return;
                    }
                    // Only steps are counted. An On answer runs inside the dialog a step opened
                    // and must not wait for that step.
                    m_Depth += isStep ? 1 : 0;
                    try
                    {
                        work(form);
                    }
                    catch (Exception e)
                    {
                        // Only the first failure is kept. Closing the form ends its message loop
                        // so the test does not hang; for the main window, closing it ends
                        // Application.Run.
                        m_Failure = m_Failure ?? e;
                        form.Close();
                    }
                    finally
                    {
                        // Decremented in finally, so a failed step does not leave later steps
                        // waiting forever.
                        m_Depth -= isStep ? 1 : 0;
                    }
                };
                later.Start();
            };
            return run;
        }

        /// <summary>
        /// Exit is clicked inside the same step, after the work, so the checks see the window
        /// before it closes.
        /// </summary>
        private Action<Form> Last(Action<FormListTrans> work)
        {
            return Step(main => { work(main); Dialogs.Click(main, "miExit_Click"); });
        }

        /// <summary>
        /// In list order; each entry is the comment column of one listed row.
        /// </summary>
        private static List<string> Comments(FormListTrans main)
        {
            List<string> comments = new List<string>();
            for (int i = 0; i < main.TransList.Items.Count; i++)
            {
                comments.Add(main.TransList.GetDataRow(i)[TableTrans.LIST_COMMENT].Str);
            }
            return comments;
        }

        /// <summary>
        /// Selects the first row with this comment. IndexOf gives -1 when none is listed, so the
        /// comments within a test must differ.
        /// </summary>
        private static void Select(FormListTrans main, string comment)
        {
            main.TransList.SelectedIndex = Comments(main).IndexOf(comment);
        }

        private static void Press(Form form, string button)
        {
            Dialogs.Tap(Dialogs.Field<ImageButton>(form, button));
        }

        /// <summary>
        /// PerformClick raises the item's Click, as the user's choice of the item does.
        /// </summary>
        private static void Menu(Form form, string item)
        {
            Dialogs.Field<MenuItem>(form, item).PerformClick();
        }

        // Picks the row with this key in a FormListGeneral opened to select a contact or task.
        private Action<Form> Pick(long nr)
        {
            return On(list =>
            {
                // Selecting by key keeps the pick independent of the list's order and sorting.
                Dialogs.Field<RecordList>(list, "recordList").SelRecPK = nr;
                Dialogs.Click(list, "buttOK_Click");
            });
        }

        private Action<Form> PickTime(int hour, int minute)
        {
            return On(picker =>
            {
                // Values outside the up-down's Minimum and Maximum throw, and Later's catch turns
                // that into a test failure.
                Dialogs.Field<NumericUpDown>(picker, "udHour").Value = hour;
                Dialogs.Field<NumericUpDown>(picker, "udMinute").Value = minute;
                Dialogs.Click(picker, "buttOK_Click");
            });
        }
        #endregion

        #region jobs
        [Fact]
        public void NewTransactionIsSavedFromTheFormAndListedForItsDayWithThePriceOfTheRules()
        {
            Fresh();
            string amount = null;
            FormListTrans window = null;
            // The answers follow the forms in the order they open. Setting the contact combo to
            // index 0 opens the contact list, fldSer_Click opens the task list, and each time
            // field opens its time picker; the edit form is answered again after each of these
            // closes.
            Main(Step(main => { window = main; Dialogs.Click(main, "buttNewNormTrans_Click"); }),
                On(edit => Dialogs.Field<ComboList>(edit, "fldCli").SelectedIndex = 0),
                Pick(m_Acme),
                On(edit =>
                {
                    Dialogs.Field<ComboList>(edit, "fldAtt").SelectedValue = m_Ann;
                    Dialogs.Click(edit, "fldSer_Click");
                }),
                Pick(m_Design),
                On(edit => Dialogs.Click(edit, "fldStart_Click")),
                PickTime(9, 0),
                On(edit => Dialogs.Click(edit, "fldStop_Click")),
                PickTime(11, 30),
                On(edit => Dialogs.Click(edit, "fldPause_Click")),
                PickTime(0, 30),
                On(edit =>
                {
                    // Read before OK, while the edit form still shows the amount it worked out.
                    amount = Dialogs.Field<Label>(edit, "txtSumAmount").Text;
                    Dialogs.Field<TextBox>(edit, "fldComment").Text = "Drawings";
                    // the signature, drawn on the Notes page
                    Signature pad = Dialogs.Field<Signature>(edit, "fldImage");
                    // The pad sits two levels below its tab page, and that page is selected before
                    // the strokes.
                    Dialogs.Field<TabControl>(edit, "tabCtrl").SelectedTab = (TabPage)pad.Parent.Parent;
                    // Mouse down, move and up on the pad, all at x 20, with y at 10 plus the
                    // method name's length: 21, 21 and 19.
                    foreach (string stroke in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
                    {
                        typeof(Signature).GetMethod(stroke, BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(pad, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 10 + stroke.Length, 0) });
                    }
                    Dialogs.Click(edit, "buttOK_Click");
                }),
                Last(main =>
                {
                    Assert.Equal(new[] { "Drawings" }, Comments(main));
                    RecordList.DataRow listed = main.TransList.GetDataRow(0);
                    Assert.Equal("Acme", listed[TableTrans.LIST_FK_CLI_NAME].Str);
                    Assert.Equal("Ann", listed[TableTrans.LIST_FK_ATT_NAME].Str);
                    Assert.Equal("Design", listed[TableTrans.LIST_SERNAME].Str);
                    // 7200 s twice: 11:30 less 9:00 is 9000 s, and the 30-minute pause takes 1800
                    // s off.
                    Assert.Equal(TTSystem.Seconds2String(7200) + "   " + TTSystem.Seconds2String(7200) + " (1)", Dialogs.Field<Label>(main, "lblSum").Text);
                }));
            // 2 hours at 600 (price list 2 of the contact) less the contact's 10 %
            Assert.Equal(TTSystem.Decimal2CurrencyString((FixedDecimal)1080m), amount);
            // Index 0 is the only row, the one the form saved.
            using (SqlCeResultSet rs = Row("trans", TransNrs()[0]))
            {
                Assert.Equal(m_Acme, rs.GetInt64(TableTrans.EDIT_CLI_NR));
                Assert.Equal(m_Ann, rs.GetInt64(TableTrans.EDIT_ATT_NR));
                Assert.Equal(m_Design, rs.GetInt64(TableTrans.EDIT_SER_NR));
                // The price is saved as the list price before the discount, which is kept in its
                // own column.
                Assert.Equal(600m, rs.GetDecimal(TableTrans.EDIT_SERPRICE));
                Assert.Equal(10m, rs.GetDecimal(TableTrans.EDIT_SERDISCOUNT));
                Assert.Equal(Today.AddHours(9), rs.GetDateTime(TableTrans.EDIT_START));
                Assert.Equal(Today.AddHours(11.5), rs.GetDateTime(TableTrans.EDIT_STOP));
                Assert.Equal(1800, rs.GetInt32(TableTrans.EDIT_PAUSETIME));
                Assert.Equal(7200, rs.GetInt64(TableTrans.EDIT_DEBQUANTITY));
                // The strokes were saved as a non-empty drawing.
                Assert.NotEmpty((byte[])rs.GetValue(TableTrans.EDIT_DRAWING));
            }
        }

        [Fact]
        public void NewPlanningTakesTheDistanceFromTheMeterFieldsAndThePlanningViewListsOnlyPlannings()
        {
            Fresh();
            // A transaction on the same day, so each view has a row to leave out.
            NewTrans(false, Today.AddHours(8), Today.AddHours(9), "work");
            List<string> plannings = null, transactions = null, all = null;
            // fldDebQuantity_Click opens the distance dialog for the billed quantity. The edit
            // form is answered again after the task list and after the dialog close.
            Main(Step(main => Dialogs.Click(main, "buttNewPlanTrans_Click")),
                On(edit => Dialogs.Click(edit, "fldSer_Click")),
                Pick(m_Drive),
                On(edit =>
                {
                    Dialogs.Field<TextBox>(edit, "fldUser1").Text = "1000";
                    Dialogs.Field<TextBox>(edit, "fldUser2").Text = "1042";
                    Dialogs.Field<TextBox>(edit, "fldComment").Text = "trip";
                    Dialogs.Click(edit, "fldDebQuantity_Click");
                }),
                // the distance dialog's default is the difference of the meter readings
                On(distance => Dialogs.Click(distance, "buttDefault_Click")),
                On(edit => Dialogs.Click(edit, "buttOK_Click")),
                Last(main =>
                {
                    Menu(main, "miViewPlanTrans");
                    plannings = Comments(main);
                    Menu(main, "miViewTrans");
                    transactions = Comments(main);
                    Menu(main, "miViewNoFilter");
                    all = Comments(main);
                }));
            Assert.Equal(new[] { "trip" }, plannings);
            Assert.Equal(new[] { "work" }, transactions);
            Assert.Equal(2, all.Count);
            // Index 1 is the planning, the second row made.
            using (SqlCeResultSet rs = Row("trans", TransNrs()[1]))
            {
                Assert.True(rs.GetBoolean(TableTrans.EDIT_C_IS_PLANTRANS));
                Assert.Equal("D", rs.GetString(TableTrans.EDIT_SERTYPE));
                Assert.Equal("km", rs.GetString(TableTrans.EDIT_SERUNIT));
                // 1042 less 1000, taken from the dialog's default.
                Assert.Equal(42, rs.GetInt64(TableTrans.EDIT_DEBQUANTITY));
                Assert.Equal("1000", rs.GetString(TableTrans.EDIT_USER1));
                Assert.Equal("1042", rs.GetString(TableTrans.EDIT_USER2));
                // Drive's list 0 price, set in Fresh.
                Assert.Equal(2m, rs.GetDecimal(TableTrans.EDIT_SERPRICE));
            }
        }

        [Fact]
        public void EditSavesTheChangedTimesAndCancelOrCloseKeepsTheRow()
        {
            Fresh();
            long nr = NewTrans(false, Today.AddHours(8), Today.AddHours(9), "before");
            // Three edits of the same row. OK saves the new stop and comment, while Cancel and the
            // window's Close each throw away the comment change. The second and third Edit use the
            // selection the first one left, as no later step selects again.
            Main(Step(main => { Select(main, "before"); Dialogs.Click(main, "buttEdit_Click"); }),
                On(edit => Dialogs.Click(edit, "fldStop_Click")),
                PickTime(10, 0),
                On(edit => { Dialogs.Field<TextBox>(edit, "fldComment").Text = "after"; Dialogs.Click(edit, "buttOK_Click"); }),
                Step(main => { Assert.Equal(new[] { "after" }, Comments(main)); Dialogs.Click(main, "buttEdit_Click"); }),
                On(edit => { Dialogs.Field<TextBox>(edit, "fldComment").Text = "cancelled"; Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick(); }),
                Step(main => Dialogs.Click(main, "buttEdit_Click")),
                // closed by its window's close button after an earlier OK: not saved either
                On(edit => { Dialogs.Field<TextBox>(edit, "fldComment").Text = "closed"; edit.Close(); }),
                Last(main => { }));
            using (SqlCeResultSet rs = Row("trans", nr))
            {
                Assert.Equal("after", rs.GetString(TableTrans.EDIT_COMMENT));
                // The picked 10:00 on the row's own day.
                Assert.Equal(Today.AddHours(10), rs.GetDateTime(TableTrans.EDIT_STOP));
            }
        }

        [Fact]
        public void CopyWithChildrenAndCommentMakesTheRowsOnTheNextDay()
        {
            Fresh();
            List<string> nextDay = null;
            // The child is made from the parent's second tab, whose New opens the task list first.
            // Copy's defaults already copy children and comment, and with the edit form turned off
            // the copy is saved at once.
            Main(Step(main => Dialogs.Click(main, "buttNewNormTrans_Click")),
                On(edit =>
                {
                    Dialogs.Field<TextBox>(edit, "fldComment").Text = "parent";
                    Dialogs.Field<TabControl>(edit, "tabCtrl").SelectedIndex = 1;
                    Dialogs.Click(edit, "buttNew_Click");
                }),
                Pick(m_Drive),
                On(child => { Dialogs.Field<TextBox>(child, "fldComment").Text = "child"; Dialogs.Click(child, "buttOK_Click"); }),
                On(edit => Dialogs.Click(edit, "buttOK_Click")),
                Step(main => { Select(main, "parent"); Dialogs.Click(main, "buttCopy_Click"); }),
                On(copy =>
                {
                    Assert.True(Dialogs.Field<CheckBox>(copy, "cbCopyChildTrans").Checked);
                    Assert.True(Dialogs.Field<CheckBox>(copy, "cbCopyComment").Checked);
                    Dialogs.Field<CheckBox>(copy, "cbShowEditForm").Checked = false;
                    Dialogs.Click(copy, "buttOK_Click");
                }),
                Last(main => { Press(main, "buttNextNoTranslate"); nextDay = Comments(main); }));
            // Next moved the day range one day on, to the day the copy dialog's default date gave
            // the copies.
            Assert.Equal(new[] { "parent", "child" }, nextDay);
            List<long> nrs = TransNrs();
            // The parent and child, then their copies, in that order of keys.
            Assert.Equal(4, nrs.Count);
            using (SqlCeResultSet parent = Row("trans", nrs[0]), copy = Row("trans", nrs[2]), childCopy = Row("trans", nrs[3]))
            {
                Assert.Equal(parent.GetDateTime(TableTrans.EDIT_START).AddDays(1), copy.GetDateTime(TableTrans.EDIT_START));
                // The copy is a top row, and its child's parent is the copy, not the original
                // parent.
                Assert.True(copy.IsDBNull(TableTrans.EDIT_PRNT));
                Assert.Equal(nrs[2], childCopy.GetInt64(TableTrans.EDIT_PRNT));
                Assert.Equal("child", childCopy.GetString(TableTrans.EDIT_COMMENT));
                Assert.Equal(m_Drive, childCopy.GetInt64(TableTrans.EDIT_SER_NR));
            }
        }

        [Fact]
        public void PlanningDoneAndMarkListedAsInvoicedSetTheirFlags()
        {
            Fresh();
            long work = NewTrans(false, Today.AddHours(8), Today.AddHours(9), "work");
            long plan = NewTrans(true, Today.AddHours(10), Today.AddHours(11), "plan");
            string question = null;
            // Both menu items run in one step. Plan done asks nothing, so the single box answered
            // here is the invoiced question, and Last gets the main window.
            Main(Step(main => { Select(main, "plan"); Dialogs.Click(main, "micPlanDone_Click"); Dialogs.Click(main, "miMarkAsInvoiced_Click"); }),
                Dialogs.Close(DialogResult.Yes, box => question = Dialogs.Text(box)),
                Last(main => { }));
            Assert.Equal(Properties.Resources.strQMarkAsInvoiced, question);
            using (SqlCeResultSet w = Row("trans", work), p = Row("trans", plan))
            {
                Assert.True(p.GetBoolean(TableTrans.EDIT_C_PLANTRANS_DONE));
                Assert.True(w.GetBoolean(TableTrans.EDIT_C_INVOICED));
                // plannings are not invoiced
                Assert.False(p.GetBoolean(TableTrans.EDIT_C_INVOICED));
            }
        }

        [Fact]
        public void DeleteSelectedAndDeleteListedRemoveTheRowsAfterTheQuestion()
        {
            Fresh();
            NewTrans(false, Today.AddHours(8), Today.AddHours(9), "one");
            NewTrans(false, Today.AddHours(9), Today.AddHours(10), "two");
            // On the next day, so outside today's list.
            long tomorrow = NewTrans(false, Today.AddDays(1).AddHours(8), Today.AddDays(1).AddHours(9), "tomorrow");
            List<string> left = null;
            // Each delete asks once and is answered Yes. The list read between them shows the
            // first delete took only the selected row.
            Main(Step(main => { Select(main, "one"); Dialogs.Click(main, "miDeleteSel_Click"); }),
                Dialogs.Close(DialogResult.Yes),
                Step(main => { left = Comments(main); Dialogs.Click(main, "miDeleteListed_Click"); }),
                Dialogs.Close(DialogResult.Yes),
                Last(main => { }));
            Assert.Equal(new[] { "two" }, left);
            // Delete listed took today's remaining row and left tomorrow's.
            Assert.Equal(new[] { tomorrow }, TransNrs());
        }

        // The timer's times are whole minutes: stopped late in one second, it starts
        // again early in the next, with no pause.
        [Fact]
        public void StartTimerBooksTheGapAsPauseStopTimerStopsItAndItStartsAgainInTheSameMinute()
        {
            Fresh();
            DateTime now = DateTime.Now;
            // Seconds dropped, so the row's times are whole minutes, like the timer's.
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            // Ten minutes of work, from 20 to 10 minutes before the current minute.
            long nr = NewTrans(false, now.AddMinutes(-20), now.AddMinutes(-10), "timed");
            bool running = false, again = false;
            Main(Last(main =>
            {
                // all dates, so that the row is listed just after midnight too
                Dialogs.Field<ComboClone>(main, "cmbDateRange").SelectedIndex = 9;
                Select(main, "timed");
                // Waits until the millisecond is at least 700 and the second at most 56. For
                // example, at 12.700 s the start and stop fall late in second 12, and the next
                // second, 13, is still in the same minute.
                while (DateTime.Now.Millisecond < 700 || DateTime.Now.Second > 56)
                {
                    System.Threading.Thread.Sleep(5);
                }
                Dialogs.Click(main, "micWork_Click");
                // Read between start and stop, while the timer runs.
                running = Row("trans", nr).GetBoolean(TableTrans.EDIT_C_TIMER_RUNNING);
                Dialogs.Click(main, "micPause_Click");
                // Waits for the next second, which is still in the same minute.
                for (int second = DateTime.Now.Second; DateTime.Now.Second == second; )
                {
                    System.Threading.Thread.Sleep(5);
                }
                DateTime start;
                // the check the start makes; refused, it shows a message box
                Assert.True(((TransDataRow)main.TransList.GetDataRow(main.TransList.SelectedIndex)).TimesAreOK(out start));
                Dialogs.Click(main, "micWork_Click");
                again = Row("trans", nr).GetBoolean(TableTrans.EDIT_C_TIMER_RUNNING);
                Dialogs.Click(main, "micPause_Click");
            }));
            Assert.True(running);
            Assert.True(again);
            using (SqlCeResultSet rs = Row("trans", nr))
            {
                Assert.False(rs.GetBoolean(TableTrans.EDIT_C_TIMER_RUNNING));
                DateTime stop = rs.GetDateTime(TableTrans.EDIT_STOP);
                Assert.True(stop >= now);
                // the time between the old stop and the start of the timer is a pause
                Assert.Equal((long)(stop - now.AddMinutes(-10)).TotalSeconds, rs.GetInt32(TableTrans.EDIT_PAUSETIME));
                // Example: now is 10:41, so the new stop is 10:41 and the pause runs from 10:31 to
                // 10:41, 600 s. The billed time, 10:21 to 10:41 less that pause, stays 600 s; a
                // minute change before the start moves stop and pause alike.
                Assert.Equal(600, rs.GetInt64(TableTrans.EDIT_DEBQUANTITY));
            }
        }

        [Fact]
        public void DateRangeBarListsTheRowsOfTheDayWeekMonthAndChosenDates()
        {
            Fresh();
            DateTime[] days = { Today, Today.AddDays(1), Today.AddDays(40) };
            foreach (DateTime day in days)
            {
                // each at midnight, where the day before ends
                NewTrans(false, day, day.AddHours(1), day.ToString("yyyy-MM-dd"));
            }
            // Days back to the week's first day: for a Wednesday with weeks starting on Monday, (3
            // - 1 + 7) % 7 = 2.
            int back = ((int)Today.DayOfWeek - (int)TTSystem.FirstDayOfWeek + 7) % 7;
            // the month is the one of the week's first day, where the week range left the start
            DateTime week = Today.AddDays(-back), month = week.AddDays(1 - week.Day);
            // The comments of the rows whose day is in [from, to), in yyyy-MM-dd form.
            Func<DateTime, DateTime, string[]> within = (from, to) =>
                Array.ConvertAll(Array.FindAll(days, d => d >= from && d < to), d => d.ToString("yyyy-MM-dd"));
            Dictionary<string, List<string>> seen = new Dictionary<string, List<string>>();
            ComboClone range = null;
            Main(Step(main =>
                {
                    range = Dialogs.Field<ComboClone>(main, "cmbDateRange");
                    seen["today"] = Comments(main);
                    Press(main, "buttNextNoTranslate");
                    seen["next"] = Comments(main);
                    Press(main, "buttPrevNoTranslate");
                    seen["prev"] = Comments(main);
                    // Index 4 is the week range and 6 the month range, as the assertions below
                    // show; 11 opens the dialog for chosen dates.
                    range.SelectedIndex = 4;
                    seen["week"] = Comments(main);
                    range.SelectedIndex = 6;
                    seen["month"] = Comments(main);
                    range.SelectedIndex = 11;
                }),
                On(dates =>
                {
                    Dialogs.Field<DateTimePicker>(dates, "dtStart").Value = Today;
                    Dialogs.Field<DateTimePicker>(dates, "dtStop").Value = Today.AddDays(40);
                    Dialogs.Click(dates, "buttOK_Click");
                }),
                Last(main => seen["chosen"] = Comments(main)));
            Assert.Equal(within(Today, Today.AddDays(1)), seen["today"]);
            Assert.Equal(within(Today.AddDays(1), Today.AddDays(2)), seen["next"]);
            Assert.Equal(seen["today"], seen["prev"]);
            Assert.Equal(within(week, week.AddDays(7)), seen["week"]);
            Assert.Equal(within(month, month.AddMonths(1)), seen["month"]);
            // The stop date is inclusive: the row at Today plus 40 is listed, so the expected
            // range ends a day later.
            Assert.Equal(within(Today, Today.AddDays(41)), seen["chosen"]);
        }

        // "Välj datum..." drops the picker's calendar down, its days readable; the picked
        // day is listed with its sums and shown on the bar.
        [Fact]
        public void DateBarChooseDateOpensTheCalendarAndListsThePickedDay()
        {
            Fresh();
            DateTime day = Today.AddDays(7);
            NewTrans(false, day.AddHours(9), day.AddHours(10.5), "picked");
            NewTrans(false, Today.AddHours(8), Today.AddHours(9), "today");
            bool dropped = false;
            int ink = 0;
            List<string> listed = null;
            string label = null, sums = null;
            Main(Last(main =>
            {
                DateTimePicker picker = Dialogs.Field<DateTimePicker>(Dialogs.Field<DateRangeHandler>(main, "m_DateRangeHandler"), "m_DatePicker");
                picker.DropDown += delegate { dropped = true; };
                Dialogs.Field<ComboClone>(main, "cmbDateRange").SelectedIndex = 10;
                MonthCalendar calendar = Dialogs.Field<MonthCalendar>(picker, "month_calendar");
                using (Bitmap shot = new Bitmap(calendar.Width, calendar.Height))
                {
                    calendar.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    // the rows of days, below the title and the day names
                    for (int y = shot.Height / 3; y < shot.Height * 3 / 4; y++)
                    {
                        for (int x = 0; x < shot.Width; x++)
                        {
                            ink += shot.GetPixel(x, y).GetBrightness() < 0.3 ? 1 : 0;
                        }
                    }
                }
                // what a tap on the day in the calendar does
                picker.Value = day;
                listed = Comments(main);
                label = Dialogs.Field<Label>(main, "lblTime").Text;
                sums = Dialogs.Field<Label>(main, "lblSum").Text;
            }));
            Assert.True(dropped);
            Assert.True(ink > 100, "no days drawn in the calendar: " + ink);
            Assert.Equal(new[] { "picked" }, listed);
            // The bar's label shows the picked day in short date form.
            Assert.Contains(day.ToString("d"), label);
            // 9:00 to 10:30 is 1:30.
            Assert.StartsWith("1:30", sums);
        }

        [Fact]
        public void ViewsAndTheFilterDialogListTheirKindsAndNoFilterListsAllOfTheRange()
        {
            Fresh();
            NewTrans(false, Today.AddHours(8), Today.AddHours(9), "work");
            NewTrans(true, Today.AddHours(10), Today.AddHours(11), "plan");
            // templates are listed whatever their date
            NewTrans(false, Today.AddDays(-30), Today.AddDays(-30), "template", true);
            Dictionary<string, List<string>> seen = new Dictionary<string, List<string>>();
            bool planChecked = false;
            // The filter dialog's planning button leaves the planning view chosen, as the check on
            // miViewPlanTrans shows.
            Main(Step(main =>
                {
                    Menu(main, "miViewTransTempl");
                    seen["templates"] = Comments(main);
                    Menu(main, "miViewPlanTransTempl");
                    seen["planning templates"] = Comments(main);
                    Menu(main, "miViewTrans");
                    seen["transactions"] = Comments(main);
                    Dialogs.Click(main, "miViewSetFilter_Click");
                }),
                On(filter => Dialogs.Click(filter, "buttPlanTrans_Click")),
                Last(main =>
                {
                    seen["filter"] = Comments(main);
                    planChecked = Dialogs.Field<MenuItem>(main, "miViewPlanTrans").Checked;
                    Menu(main, "miViewNoFilter");
                    seen["no filter"] = Comments(main);
                }));
            Assert.Equal(new[] { "template" }, seen["templates"]);
            Assert.Empty(seen["planning templates"]);
            Assert.Equal(new[] { "work" }, seen["transactions"]);
            Assert.Equal(new[] { "plan" }, seen["filter"]);
            Assert.True(planChecked);
            // The template, 30 days back, is outside today's range, so it is not listed without a
            // filter.
            Assert.Equal(new[] { "work", "plan" }, seen["no filter"]);
        }

        [Fact]
        public void FindSelectsTheRowWithTheTextAndEditOpensIt()
        {
            Fresh();
            NewTrans(false, Today.AddHours(8), Today.AddHours(9), "alpha");
            NewTrans(false, Today.AddHours(9), Today.AddHours(10), "bravo");
            string found = null, edited = null;
            FormListTrans window = null;
            // The find form is answered while the main window waits under it, so the window is
            // kept from the step to read its selection.
            Main(Step(main => { window = main; Dialogs.Click(main, "miFind_Click"); }),
                On(find =>
                {
                    // Upper case BRAV finds bravo, so the search ignores case.
                    Dialogs.Field<TextBox>(find, "txtFind").Text = "BRAV";
                    Dialogs.Click(find, "buttFind_Click");
                    found = Comments(window)[window.TransList.SelectedIndex];
                    Dialogs.Click(find, "buttEdit_Click");
                }),
                On(edit => { edited = Dialogs.Field<TextBox>(edit, "fldComment").Text; Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick(); }),
                Last(main => { }));
            Assert.Equal("bravo", found);
            Assert.Equal("bravo", edited);
        }
        #endregion

        #region rules
        [Fact]
        public void TransactionWithoutTaskTextIsRefusedWithTheProgramsMessage()
        {
            Fresh();
            string refusal = null;
            bool stayedOpen = false;
            // The empty task text is refused when OK is pressed. The box is answered first, then
            // the edit form comes on top again and is cancelled.
            Main(Step(main => Dialogs.Click(main, "buttNewNormTrans_Click")),
                On(edit => Dialogs.Click(edit, "buttTextSer_Click")),
                On(text => { Dialogs.Field<TextBox>(text, "txtValue").Text = ""; Dialogs.Click(text, "buttOK_Click"); }),
                On(edit => Dialogs.Click(edit, "buttOK_Click")),
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                On(edit => { stayedOpen = edit is FormEditTrans; Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick(); }),
                Last(main => { }));
            // The message names the field fldSer.
            Assert.Equal(string.Format(Properties.Resources.ttctrlDataRequiredWithField, "fldSer"), refusal);
            Assert.True(stayedOpen);
            // the new row is taken back
            Assert.Empty(TransNrs());
        }

        [Fact]
        public void PriceComesFromTaskProjectContactOrPriceListInThatOrder()
        {
            Fresh();
            long proj = ProgramRows.NewRow(new TableProj(), new object[] { m_Acme }, rs => rs.SetString(TableProj.EDIT_NAME, "Bridge"));
            // Reads the three rows and returns the price and discount that ComputeTransSerPrice
            // writes, joined by a space.
            Func<long, long, long, string> price = (cli, prj, ser) =>
            {
                string p = null, d = null;
                using (SqlCeResultSet c = Row("cli", cli), j = Row("proj", prj), s = Row("ser", ser))
                {
                    TTSystem.ComputeTransSerPrice(c, s, j, ref p, ref d);
                }
                return p + " " + d;
            };
            // The same form of text: the price as currency and the discount in format f.
            Func<decimal, decimal, string> expect = (p, d) => TTSystem.Decimal2CurrencyString((FixedDecimal)p) + " " + ((FixedDecimal)d).ToString("f");
            Action<string, long, Action<SqlCeResultSet>> change = (table, nr, set) =>
            {
                SqlCeResultSet rs = null;
                DBTask task = new DBTask();
                // RecordEdit opens the row for change, and Update writes it back before the next
                // price is read. The changes add up from one check to the next.
                Assert.True(task.RecordEdit(null, TableFor(table), nr, ref rs, false, false, false, false, null));
                set(rs);
                rs.Update();
                rs.Dispose();
                task.ConnClose();
            };
            // 4. the task's price in the contact's price list, the contact's discount
            Assert.Equal(expect(600, 10), price(m_Acme, proj, m_Design));
            // ... or in the project's price list when the project uses its own
            change("proj", proj, rs => { rs.SetBoolean(TableProj.EDIT_C_USE_PRICELIST, true); rs.SetInt16(TableProj.EDIT_PRICELIST, 1); });
            change("ser", m_Design, rs => rs.SetString(TableSer.EDIT_PRICE1, "500"));
            // Design's list 1 price, 500; the discount stays the contact's 10, as the project has
            // none yet.
            Assert.Equal(expect(500, 10), price(m_Acme, proj, m_Design));
            // 3. the contact's price for a time task
            change("cli", m_Acme, rs => rs.SetString(TableCli.EDIT_PRICE, "700"));
            Assert.Equal(expect(700, 10), price(m_Acme, proj, m_Design));
            // 2. the project's price and discount before the contact's
            change("proj", proj, rs => { rs.SetString(TableProj.EDIT_PRICE, "800"); rs.SetString(TableProj.EDIT_DISCOUNT, "5"); });
            Assert.Equal(expect(800, 5), price(m_Acme, proj, m_Design));
            // ... which counts for time tasks only: a distance task takes its price in the list
            change("ser", m_Drive, rs => rs.SetString(TableSer.EDIT_PRICE1, "3"));
            // Drive's 3 from list 1, the project's list, with the project's 5 % discount.
            Assert.Equal(expect(3, 5), price(m_Acme, proj, m_Drive));
            // 1. a task that is not billable has no price, and the project is passed over
            change("ser", m_Design, rs => rs.SetBoolean(TableSer.EDIT_C_NO_DEB, true));
            // The discount falls back to the contact's 10.
            Assert.Equal(expect(0, 10), price(m_Acme, proj, m_Design));
        }

        private static TableBase TableFor(string name)
        {
            // Any other name gives the task table; only cli, proj and ser are used.
            switch (name)
            {
                case "cli": return new TableCli();
                case "proj": return new TableProj();
                default: return new TableSer();
            }
        }

        [Fact]
        public void TimesAreRoundedToTheUsersStepAndOkOffersToRoundUp()
        {
            // 4200 s (70 min) goes up to the next 900 s step, 4500 s (75 min). Negative times
            // round away from zero, and rounding down gives 3600 s.
            Assert.Equal(4500, TTSystem.RoundTimeUp(4200, 900));
            Assert.Equal(-4500, TTSystem.RoundTimeUp(-4200, 900));
            Assert.Equal(3600, TTSystem.RoundTimeDown(4200, 900));
            // Drops the seconds: 10:41:59 becomes 10:41:00.
            Assert.Equal(new DateTime(2026, 3, 1, 10, 41, 0), TTSystem.TruncateDT2WholeMinutes(new DateTime(2026, 3, 1, 10, 41, 59)));

            Fresh();
            // the user's rounding step: 15 minutes
            SqlCeResultSet emp = null;
            DBTask task = new DBTask();
            Assert.True(task.RecordEdit(null, TTSystem.TableEmp, TTSystem.EmpNr, ref emp, false, false, false, false, null));
            // The step is stored in minutes; 15 becomes 900 s once the employee is read again
            // below.
            emp.SetInt16(EmpColName.transround, 15);
            emp.Update();
            emp.Dispose();
            task.ConnClose();
            Assert.True(TTSystem.CheckDBVersionAndEmpFind());
            Assert.Equal(900, TTSystem.EmpRoundSeconds);
            DateTime roundedNow = TTSystem.GetNowAsDTRoundedDown(900);
            Assert.True(roundedNow.Minute % 15 == 0 && roundedNow.Second == 0 && roundedNow <= DateTime.Now);

            string question = null;
            // 9:00 to 10:10 is 70 minutes, not a multiple of 15, so OK asks whether to round up.
            // Yes makes the stop 10:15 and the time 4500 s.
            Main(Step(main => Dialogs.Click(main, "buttNewNormTrans_Click")),
                On(edit => Dialogs.Click(edit, "fldStart_Click")),
                PickTime(9, 0),
                On(edit => Dialogs.Click(edit, "fldStop_Click")),
                PickTime(10, 10),
                On(edit => Dialogs.Click(edit, "buttOK_Click")),
                Dialogs.Close(DialogResult.Yes, box => question = Dialogs.Text(box)),
                Last(main => { }));
            Assert.Equal(Properties.Resources.strQRound, question);
            using (SqlCeResultSet rs = Row("trans", TransNrs()[0]))
            {
                Assert.Equal(Today.AddHours(10.25), rs.GetDateTime(TableTrans.EDIT_STOP));
                Assert.Equal(4500, rs.GetInt64(TableTrans.EDIT_DEBQUANTITY));
            }
        }

        [Fact]
        public void BilledTimeUnderAnHourOrCutToTheLimitKeepsItsMinus()
        {
            // The minus goes in front of the positive form, and parsing it back gives -1800.
            Assert.Equal("-" + TTSystem.Seconds2String(1800), TTSystem.Seconds2String(-1800));
            Assert.Equal(-1800, TTSystem.ParseElapsedString2Seconds(TTSystem.Seconds2String(-1800), true));
            // the picker as the edit form opens it for the billed time of a time task
            Func<long, long> picked = seconds =>
            {
                bool ok = false;
                // The picker opens with the given seconds and 3600, and OK keeps its value.
                Dialogs.Answer(() => ok = FormSelectElapsedTime.ShowSingleInstance(null, seconds, true, 3600L, 0),
                    form => Dialogs.Click(form, "buttOK_Click"));
                Assert.True(ok);
                return FormSelectElapsedTime.GetSingleInstance().ElapsedTimeAsSeconds;
            };
            Assert.Equal(-1800L, picked(-1800L));
            // -7200 is cut to -3600, the limit passed, and keeps its minus.
            Assert.Equal(-3600L, picked(-7200L));
        }

        [Fact]
        public void PreviousAndNextMoveWeeksAndMonthsOverTheirEnds()
        {
            TestHome.Fresh();
            ComboClone combo = new ComboClone();
            DateRangeHandler range = new DateRangeHandler(combo, true, new ImageButton(), new ImageButton(), new Label());
            Func<string> span = () => range.StartDateTime.ToString("yyyy-MM-dd") + ".." + range.StopDateTime.ToString("yyyy-MM-dd");

            range.GotoDate(new DateTime(2026, 12, 31));
            combo.SelectedIndex = 4;
            // The week's first day on or before the year's last day, a Thursday: with weeks
            // starting on Monday, that is three days back.
            DateTime first = new DateTime(2026, 12, 31).AddDays(-(((int)DayOfWeek.Thursday - (int)TTSystem.FirstDayOfWeek + 7) % 7));
            Assert.Equal(first.ToString("yyyy-MM-dd") + ".." + first.AddDays(7).ToString("yyyy-MM-dd"), span());
            range.Next();
            // Next and Prev move seven days, across the year end both ways.
            Assert.Equal(first.AddDays(7).ToString("yyyy-MM-dd") + ".." + first.AddDays(14).ToString("yyyy-MM-dd"), span());
            range.Prev();
            range.Prev();
            Assert.Equal(first.AddDays(-7).ToString("yyyy-MM-dd") + ".." + first.ToString("yyyy-MM-dd"), span());

            range.GotoDate(new DateTime(2027, 1, 31));
            combo.SelectedIndex = 6;
            // The month range after going to January's last day covers the whole month; Prev
            // crosses into the year before.
            Assert.Equal("2027-01-01..2027-02-01", span());
            range.Prev();
            Assert.Equal("2026-12-01..2027-01-01", span());
            range.Next();
            range.Next();
            Assert.Equal("2027-02-01..2027-03-01", span());
            range.GotoDate(new DateTime(2027, 2, 28));
            range.Next();
            // After this GotoDate the range is one day, so Next from February's last day gives the
            // first of March.
            Assert.Equal("2027-03-01..2027-03-02", span());
        }

        // The report form's bar takes the main window's range each time it opens (Reports...).
        [Fact]
        public void ReportBarTakesTheMainBarsRangeEachTimeItIsCopied()
        {
            TestHome.Fresh();
            Label mainTime = new Label(), reportTime = new Label();
            DateRangeHandler main = new DateRangeHandler(new ComboClone(), true, new ImageButton(), new ImageButton(), mainTime);
            DateRangeHandler report = new DateRangeHandler(new ComboClone(), false, new ImageButton(), new ImageButton(), reportTime);
            for (int opened = 0; opened < 2; opened++)
            {
                main.Prev();
                // Each opening copies the main bar again. After two Prevs the report shows today
                // minus 2 to today minus 1, the main bar's range, not a range moved on its own.
                report.CopySettings(main);
            }
            Assert.Equal(Today.AddDays(-2), report.StartDateTime);
            Assert.Equal(Today.AddDays(-1), report.StopDateTime);
            Assert.Equal(mainTime.Text, reportTime.Text);
        }

        [Fact]
        public void TheSameWeekNumberAYearBackIsNotThisWeek()
        {
            TestHome.Fresh();
            ComboClone combo = new ComboClone();
            Label time = new Label();
            DateRangeHandler range = new DateRangeHandler(combo, true, new ImageButton(), new ImageButton(), time);
            // Index 5 labels its range as this week.
            combo.SelectedIndex = 5;
            Assert.EndsWith(Properties.Resources.strTRThisWeek, time.Text);
            int week = TTSystem.GetWeekOfYear(range.StartDateTime);
            // Steps back until the week number matches again, about a year back; the label must
            // then not say this week.
            do
            {
                range.Prev();
            }
            while (TTSystem.GetWeekOfYear(range.StartDateTime) != week);
            Assert.DoesNotContain(Properties.Resources.strTRThisWeek, time.Text);
        }

        // Copy with "Open the edit form" from a day range: the list goes to the copy's day and the
        // edit form opens the copy.
        [Fact]
        public void CopyFromADayRangeListsTheCopysDayAndEditsTheCopy()
        {
            Fresh();
            DateTime day = Today.AddDays(-1), target = Today.AddDays(-3);
            long source = NewTrans(false, day.AddHours(9), day.AddHours(10), "source");
            long edited = -1;
            DateTime listed = DateTime.MinValue;
            // Prev lists yesterday, the source's day, so Select finds it.
            Main(Step(main => { Press(main, "buttPrevNoTranslate"); Select(main, "source"); Dialogs.Click(main, "buttCopy_Click"); }),
                On(copy =>
                {
                    Dialogs.Field<DateTimePicker>(copy, "dtDate").Value = target;
                    Dialogs.Field<CheckBox>(copy, "cbShowEditForm").Checked = true;
                    Dialogs.Click(copy, "buttOK_Click");
                }),
                On(edit =>
                {
                    // The key of the row the edit form holds.
                    edited = Dialogs.Field<SqlCeResultSet>(edit, "m_RS").GetInt64(TableTrans.EDIT_NR);
                    Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick();
                }),
                Last(main => listed = Dialogs.Field<DateRangeHandler>(main, "m_DateRangeHandler").StartDateTime));
            // The copy, the second row made, is the one edited, and it stays after Cancel.
            Assert.Equal(TransNrs()[1], edited);
            Assert.NotEqual(source, edited);
            // The list's range starts on the copy's day.
            Assert.Equal(target, listed);
        }

        // The form is reused: closed scrolled, it opens again with its panels where they were.
        [Fact]
        public void EditFormClosedScrolledOpensAgainWithItsPanelsInPlace()
        {
            Fresh();
            // The distance between the two panels' tops, compared on both openings.
            Func<Form, int> gap = edit => Dialogs.Field<Panel>(edit, "pnlReal").Top - Dialogs.Field<Panel>(edit, "pnlTop").Top;
            int first = 0, again = 0;
            Main(Step(main => Dialogs.Click(main, "buttNewNormTrans_Click")),
                On(edit =>
                {
                    first = gap(edit);
                    // Scrolled down 80 before Cancel, so that the form is closed scrolled.
                    Dialogs.Field<TabPage>(edit, "tabPage1").AutoScrollPosition = new Point(0, 80);
                    Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick();
                }),
                Step(main => Dialogs.Click(main, "buttNewNormTrans_Click")),
                On(edit => { again = gap(edit); Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick(); }),
                Last(main => { }));
            Assert.Equal(first, again);
        }

        // Saved with the name unchanged, the contact's and the project's rates price the new row.
        [Fact]
        public void NewTransactionTakesTheRateSavedInTheContactsOrProjectsProperties()
        {
            Fresh();
            string byContact = null, byProject = null;
            // The contact and project property forms open from the edit form. After each OK, the
            // edit form's task price shows the rate just saved.
            Main(Step(main => Dialogs.Click(main, "buttNewNormTrans_Click")),
                On(edit => Dialogs.Click(edit, "buttPropCli_Click")),
                On(cli => { Dialogs.Field<TextBox>(cli, "fldHourlyRate").Text = "700"; Dialogs.Click(cli, "buttOK_Click"); }),
                On(edit => { byContact = Dialogs.Field<TextBox>(edit, "fldSerPrice").Text; Dialogs.Click(edit, "buttPropProj_Click"); }),
                On(proj => { Dialogs.Field<TextBox>(proj, "fldHourlyRate").Text = "800"; Dialogs.Click(proj, "buttOK_Click"); }),
                On(edit => { byProject = Dialogs.Field<TextBox>(edit, "fldSerPrice").Text; Dialogs.Field<MenuItem>(edit, "buttCancel").PerformClick(); }),
                Last(main => { }));
            Assert.Equal(TTSystem.Decimal2CurrencyString((FixedDecimal)700m), byContact);
            Assert.Equal(TTSystem.Decimal2CurrencyString((FixedDecimal)800m), byProject);
        }

        [Fact]
        public void FindFindsTheOnlyListedRowAndAsksWhenTheTextIsMissing()
        {
            Fresh();
            NewTrans(false, Today.AddHours(8), Today.AddHours(9), "solo");
            int found = -1;
            string asked = null;
            // the question, answered Yes, searches the one row again and asks again
            Dialogs.InMainWindow(main =>
            {
                // No selection first, so index 0 afterwards was set by the find.
                main.TransList.SelectedIndex = -1;
                Dialogs.Click(main, "miFind_Click");
                // The find form is owned by the main window, and the click returns at once, so the
                // step goes on with that form.
                Form find = main.OwnedForms[0];
                Dialogs.Field<TextBox>(find, "txtFind").Text = "solo";
                Dialogs.Click(find, "buttFind_Click");
                found = main.TransList.SelectedIndex;
                Dialogs.Field<TextBox>(find, "txtFind").Text = "none";
                Dialogs.Click(find, "buttFind_Click");
                Dialogs.Click(find, "buttCancel_Click");
            }, true, Dialogs.Close(DialogResult.Yes, box => asked = Dialogs.Text(box)), Dialogs.Close(DialogResult.No));
            Assert.Equal(0, found);
            Assert.Equal(Properties.Resources.ttctrlQNotFound, asked);
        }

        [Fact]
        public void DistancePickerKeepsTheThousandsWhenADigitIsTapped()
        {
            // the picker as the edit form opens it for the billed quantity of a distance task
            bool ok = false;
            Dialogs.Answer(() => ok = FormSelectDistanceCount.ShowSingleInstance(null, 1234L, 0, true, "km"), picker =>
            {
                // Index 5 of the single list turns 1234 into 1235: only the last digit changes,
                // and the thousands stay.
                Dialogs.Field<ListBox>(picker, "lstbxSingle").SelectedIndex = 5;
                Dialogs.Click(picker, "buttOK_Click");
            });
            Assert.True(ok);
            Assert.Equal(1235L, FormSelectDistanceCount.GetSingleInstance().DebQValue);
        }
        #endregion
    }
}
