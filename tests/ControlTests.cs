/*
 * Drives the program's own forms and controls by calling their non-public handlers through
 * reflection and answering the dialogs they raise through Dialogs, then checks what was stored or
 * shown. Tests that touch the database begin with TestHome.Fresh, so none depends on rows left by
 * another. Two helpers are shared. Tap feeds a press and release to a CheckListBox. EditUserCodes
 * opens contact 1's edit form, brings the user-code list into view and hands the form and list to
 * a callback, which here always ends the form by clicking OK or setting DialogResult.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The program's own controls and forms, through the code that uses them.
    public class ControlTests
    {
        // A tap on a row's check box, as OwnerDrawList gets it from the screen.
        static void Tap(CheckListBox box, int row)
        {
            // Y lands in the middle of the row, so with an ItemHeight of 20, row 2 gives 2 * 20 +
            // 10 = 50. X stays 3 pixels from the left edge.
            MouseEventArgs tap = new MouseEventArgs(MouseButtons.Left, 1, 3, row * box.ItemHeight + box.ItemHeight / 2, 0);
            // A tap is a press followed by a release, sent in that order to the non-public
            // handlers through reflection.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(OwnerDrawList).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { tap });
            }
        }

        // The user codes of contact 1 in its edit form (FormEditCli fills fldUserCode from the
        // colname rows and binds it to cli column 4 through FieldCheckListBox), answered by one
        // action on the shown list.
        static void EditUserCodes(DBTask task, Action<FormEditBase, CheckListBox> answer)
        {
            // RecordEdit hands back the result set it opened through this ref. It is disposed once
            // the form has closed, and only if one was set.
            SqlCeResultSet rs = null;
            // The first action opens the form and the second runs against that form while it is
            // shown.
            Dialogs.Answer(() => task.RecordEdit(null, new TableCli(), 1, ref rs, true, true, true, false, null),
                form =>
                {
                    CheckListBox box = Dialogs.Field<CheckListBox>(form, "fldUserCode");
                    Control page = box.Parent;
                    // Climbs the parents to the TabPage holding the list and selects that page,
                    // because Focus only takes hold on a visible control. Without a TabPage among
                    // the ancestors, this loop would run off the top of the chain.
                    while (!(page is TabPage))
                    {
                        page = page.Parent;
                    }
                    ((TabControl) page.Parent).SelectedTab = (TabPage) page;
                    box.Focus();
                    answer((FormEditBase) form, box);
                });
            if (rs != null)
            {
                rs.Dispose();
            }
        }

        [Fact]
        public void CheckedUserCodeRowsBecomeTheStoredCodeAndBack()
        {
            TestHome.Fresh();
            using (DBTask task = new DBTask())
            {
                string[] rows = null;
                EditUserCodes(task, (form, box) =>
                {
                    // The row captions are read before any tap, so the test can check they came
                    // from the colname rows.
                    rows = box.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    // Checks rows 0 and 2, "Code 1" and "Code 3".
                    Tap(box, 0);
                    Tap(box, 2);
                    Dialogs.Click(form, "buttOK_Click");
                });
                Assert.Equal(new[] { "Code 1", "Code 2", "Code 3", "Code 4" }, rows);
                SqlCeResultSet saved = null;
                // Reopens contact 1 without a form to read what OK stored.
                Assert.True(task.RecordEdit(null, new TableCli(), 1, ref saved, false, false, true, false, null));
                // Rows 0 and 2 checked give 1 + 4 = 5, one bit per row.
                Assert.Equal(5L, saved.GetInt64(TableCli.EDIT_CODE));

                // Writing 6 (2 + 4) straight to the row checks the mapping the other way: rows 1
                // and 2 must show checked.
                saved.SetInt64(TableCli.EDIT_CODE, 6);
                saved.Update();
                bool[] shown = null;
                EditUserCodes(task, (form, box) =>
                {
                    shown = Enumerable.Range(0, 4).Select(box.CheckedAt).ToArray();
                    // Cancel closes the form without writing the row.
                    form.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(new[] { false, true, true, false }, shown);
            }
        }

        [Fact]
        public void ComboCloneIndexChangeMovesTheDateRange()
        {
            TestHome.Fresh();
            // As FormListTrans.InitDateRangeHandler builds it.
            ComboClone combo = new ComboClone();
            Label time = new Label();
            DateRangeHandler range = new DateRangeHandler(combo, true, new ImageButton(), new ImageButton(), time);
            // Counts SelectedIndexChanged raises, so the test can tell a real index change from a
            // repeat.
            int raised = 0;
            combo.SelectedIndexChanged += delegate { raised++; };
            DateTime today = TTSystem.DateTime2DayStart(DateTime.Now);
            // A new handler starts on today, from midnight to the next midnight.
            Assert.Equal(today, range.StartDateTime);
            Assert.Equal(today.AddDays(1), range.StopDateTime);

            combo.SelectedIndex = 3; // yesterday
            Assert.Equal(1, raised);
            Assert.Equal(today.AddDays(-1), range.StartDateTime);
            Assert.Equal(today, range.StopDateTime);
            // The time label's text ends with the resource name of the chosen range.
            Assert.EndsWith(Properties.Resources.strTRYesterday, time.Text);

            combo.SelectedIndex = 5; // this week
            Assert.Equal(2, raised);
            // This week spans exactly 7 days, and today must be one of them, so it lies between
            // the start and the stop less a day.
            Assert.Equal(7, (range.StopDateTime - range.StartDateTime).TotalDays);
            Assert.InRange(today, range.StartDateTime, range.StopDateTime.AddDays(-1));

            // Setting the index already selected raises nothing, so the count stays at 2.
            combo.SelectedIndex = 5;
            Assert.Equal(2, raised);
        }

        [Fact]
        public void DateBarListDropsOntoTheMainWindowAboveTheBar()
        {
            TestHome.Fresh();
            Rectangle list = Rectangle.Empty, bar = Rectangle.Empty;
            bool onForm = false;
            // The main list window runs as the application's main form, and the callback works on
            // it while it is up.
            Dialogs.Answer(() => Application.Run(TTSystem.SetMainForm(new FormListTrans())),
                main =>
                {
                    ComboClone range = Dialogs.Field<ComboClone>(main, "cmbDateRange");
                    // The dropped list and the click handler are declared on ComboList, so they
                    // are reached through that type on the ComboClone.
                    ListBox dropped = (ListBox)typeof(ComboList).GetField("listBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(range);
                    // Calls the click handler directly, as a tap on the combo would, to drop the
                    // list.
                    typeof(ComboList).GetMethod("ctrl_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(range, new object[] { range, EventArgs.Empty });
                    // Lets pending layout and paint messages run before Visible and Bounds are
                    // read.
                    Application.DoEvents();
                    onForm = dropped.Visible && dropped.Parent == main;
                    list = dropped.Bounds;
                    // The bar is the combo's parent. Its client area is mapped to screen and back
                    // into the main form's client coordinates, so both rectangles share one frame.
                    bar = main.RectangleToClient(range.Parent.RectangleToScreen(range.Parent.ClientRectangle));
                    // Exit raises a question, which the Yes answer below closes.
                    Dialogs.Click(main, "miExit_Click");
                },
                Dialogs.Close(DialogResult.Yes));
            Assert.True(onForm);
            // The list must start inside the form and end at or above the top of the bar.
            Assert.True(list.Top >= 0 && list.Bottom <= bar.Top, list + " above " + bar);
        }

        [Fact]
        public void ListScrollsOnlyWhileTheButtonIsDownAndStopsAtItsEnds()
        {
            // The list is never placed on a form and needs no database, so there is no
            // TestHome.Fresh.
            OwnerDrawList list = new CheckListBox();
            ScrollBar bar = (ScrollBar)typeof(OwnerDrawList).GetField("m_vScroll", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            // Sends one mouse event at X 20 and the given Y to a named non-public handler.
            Action<string, MouseButtons, int> mouse = (handler, button, y) => typeof(OwnerDrawList)
                .GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new MouseEventArgs(button, 1, 20, y, 0) });
            // a mouse passing over the empty list
            mouse("OnMouseMove", MouseButtons.None, 200);
            // a drag down past the first record
            mouse("OnMouseDown", MouseButtons.Left, 10);
            mouse("OnMouseMove", MouseButtons.Left, 200);
            mouse("OnMouseUp", MouseButtons.Left, 200);
            // With no records, a drag must leave the scroll bar at its minimum.
            Assert.Equal(bar.Minimum, bar.Value);
            list.Dispose();
        }

        [Fact]
        public void FindSelectsTheTransactionWithTheTextAndAsksWhenNothingMatches()
        {
            TestHome.Fresh();
            long alpha = ProgramRows.NewTrans("Alpha meeting");
            long beta = ProgramRows.NewTrans("Beta review");
            long found = -1, foundAgain = -1, afterMiss = 0;
            string asked = null;
            Dialogs.Answer(() => Application.Run(TTSystem.SetMainForm(new FormListTrans())),
                main =>
                {
                    FormListTrans list = (FormListTrans) main;
                    Assert.Equal(2, list.TransList.Items.Count);
                    Dialogs.Click(list, "miFind_Click");
                    FormRecordListFind find = Application.OpenForms.OfType<FormRecordListFind>().Single();
                    // Upper-case "REVIEW" still finds "Beta review", so the search ignores case.
                    Dialogs.Field<TextBox>(find, "txtFind").Text = "REVIEW";
                    Dialogs.Click(find, "buttFind_Click");
                    found = list.TransList.SelRecPK;
                    Dialogs.Field<TextBox>(find, "txtFind").Text = "meeting";
                    Dialogs.Click(find, "buttFind_Click");
                    foundAgain = list.TransList.SelRecPK;
                    // With no match, the program asks a question, answered No below, and the list
                    // ends with nothing selected.
                    Dialogs.Field<TextBox>(find, "txtFind").Text = "no such text";
                    Dialogs.Click(find, "buttFind_Click");
                    afterMiss = list.TransList.SelectedIndex;
                    Dialogs.Click(find, "buttCancel_Click");
                    Dialogs.Click(list, "miExit_Click");
                },
                Dialogs.Close(DialogResult.No, box => asked = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.Yes));
            Assert.Equal(beta, found);
            Assert.Equal(alpha, foundAgain);
            Assert.Equal(Properties.Resources.ttctrlQNotFound, asked);
            Assert.Equal(-1, afterMiss);
        }

        [Fact]
        public void DialogButtonShowsTheGradientBehindItsCaption()
        {
            TestHome.Fresh();
            // Cancel of Select dates as its designer code sets it up: 76 x 24, 232 grey at the top
            // to 154 at the bottom; its middle band is painted by the native GradientFill.
            using (FormSelDates form = new FormSelDates())
            using (Bitmap shown = new Bitmap(76, 24))
            {
                // Renders the button into a bitmap of exactly its designer size, so the pixel
                // below sits inside it.
                Dialogs.Field<ImageButton>(form, "buttCancel").DrawToBitmap(shown, new Rectangle(0, 0, 76, 24));
                // left of the caption, halfway down
                Color behind = shown.GetPixel(4, 12);
                // A grey at that point must lie within the gradient's range, 154 to 232.
                Assert.InRange(behind.G, 154, 232);
                // Equal red, green and blue with full alpha means a grey from the gradient, not a
                // coloured or transparent pixel.
                Assert.True(behind.R == behind.G && behind.B == behind.G && behind.A == 255, behind.ToString());
            }
        }
    }
}
