/*
 * Drives the main window's report, export, backup and restore jobs end to end through their real
 * dialogs, then checks what they leave behind: the report HTML, the export text and the trans
 * table. Seed fills a fresh database through the program's own table code, InMainWindow starts the
 * main window, and the queued per-form answers follow one another, so their order has to match the
 * order in which the program opens those forms. Rows splits the report HTML into a class and its
 * cell texts, while Time and Line build the expected text with the program's own formatters.
 * Scalar reads and changes the database directly, outside the UI.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // Reports..., Export..., Backup... and Restore... of the main window, on transactions that the
    // program's table code wrote: today Acme/Roof 1:30 and 0:30, Bolt/Wall 1:00; yesterday Bolt/Wall 0:45.
    public class ReportJobsTests
    {
        /// <summary>
        /// Both the view's temporary page and the saved copy are read with this encoding, so the
        /// two compare as equal strings and accented terms come back intact.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        // Mono's file dialog opens in the folder of its last use, which it keeps in this file; one
        // that is gone (an earlier run's home) leaves it on its Desktop view, where a typed path is
        // not opened.
        static ReportJobsTests()
        {
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono/mwf_config"));
        }

        [Fact]
        public void ReportOfTodayPerContactHoldsItsRowsAndSumsIsSavedAndMarksThemInvoiced()
        {
            // Seed starts from a fresh home, so the report only ever covers the four transactions
            // described above the class.
            Seed();
            string saved = TestHome.File("report-today.htm");
            // Removed beforehand so the assertions below can only pass on a file written by this
            // run.
            File.Delete(saved);
            string shown = null;
            // The answers come in the order the forms appear: the report form, the report view,
            // the save dialog, and then the done dialog that runs after the report.
            InMainWindow(main => Dialogs.Click(main, "miReports_Click"),
                report =>
                {
                    ComboBox reports = Dialogs.Field<ComboBox>(report, "cmbReports");
                    // Index 1 is expected to be "Time per contact", and the next line checks that
                    // the list order still puts it there.
                    reports.SelectedIndex = 1;
                    Assert.Equal("Time per contact", reports.Text);
                    Dialogs.Click(report, "buttOK_Click");
                },
                view =>
                {
                    // Mono's WebBrowser shows nothing; the page is the file the view was given.
                    shown = File.ReadAllText(Dialogs.Field<string>(view, "m_FileName"), Latin1);
                    // This is scheduled before Save so that, once the report form's Closing
                    // handler has disposed the view, the report form is cancelled and the flow
                    // goes on to the done dialog.
                    WhenDisposed(view, report => report.DialogResult = DialogResult.Cancel);
                    Dialogs.Click(view, "buttSave_Click");
                },
                FileDialog(saved),
                ProcessDone("rbMarkAsInvoiced"));

            // The page declares iso-8859-1, and the terms (Tjänst/Artikel) must read back in it.
            string html = File.ReadAllText(saved, Latin1);
            Assert.Equal(shown, html);
            Assert.Contains("<title>Time per contact</title>", html);
            // The page must carry the stylesheet's second line, so the CSS has to be written
            // inline rather than linked.
            Assert.Contains(File.ReadAllLines(TestHome.File("ttmorep.css"))[1], html);
            Assert.Contains(Properties.Resources.strTimePeriod, html);
            string day = DateTime.Today.ToString(TTSystem.ShortDatePattern);
            // Each duration goes through the program's own formatter; for example, Time(90)
            // formats 5400 seconds, the 1:30 of "first".
            string h030 = Time(30), h100 = Time(60), h130 = Time(90), h200 = Time(120), h300 = Time(180);
            // A header row, then each transaction followed by a row holding its comment, then a
            // sum per contact (Acme 1:30 + 0:30 = 2:00, Bolt 1:00), then a grand total of 3:00.
            // Even and odd rows alternate within a contact, and yesterday's 0:45 is not included.
            string[][] expected =
            {
                new[] { "BodyColumnTitle", TTSystem.ResourceManager.GetString("lblMainCli"), Properties.Resources.lblStartDate,
                    TTSystem.ResourceManager.GetString("lblProj"), TTSystem.ResourceManager.GetString("lblSer"),
                    Properties.Resources.lblRealtime, Properties.Resources.lblDebQuantity },
                new[] { "BodyEvenRow", "Acme", day, "Roof", "Paint", h130, h130 },
                new[] { "BodyEvenRow", "first" },
                new[] { "BodyOddRow", "Acme", day, "Roof", "Paint", h030, h030 },
                new[] { "BodyOddRow", "second" },
                new[] { "BodySumRow", "Acme", "", "", "", h200, h200 },
                new[] { "BodyEvenRow", "Bolt", day, "Wall", "Paint", h100, h100 },
                new[] { "BodyEvenRow", "third" },
                new[] { "BodySumRow", "Bolt", "", "", "", h100, h100 },
                new[] { "BodySumRow", "", "", "", "", h300, h300 },
            };
            Assert.Equal(expected, Rows(html));
            // Only the three reported rows are marked; yesterday's row lies outside the report and
            // keeps its flag, as the next line checks.
            Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM trans WHERE c_invoiced=1 AND comment<>'yesterday'"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM trans WHERE c_invoiced=1 AND comment='yesterday'"));
        }

        [Fact]
        public void SummedReportShowsOnlyTheSumsAndDeleteRemovesTheReportedTransactions()
        {
            Seed();
            string saved = TestHome.File("report-summed.htm");
            File.Delete(saved);
            string question = null, save = null;
            // It starts at -1 so that the assertion fails if the main-window action never reached
            // this point.
            int listed = -1;
            InMainWindow(main =>
                {
                    Dialogs.Click(main, "miReports_Click");
                    // This is read after the whole report flow, including the delete, has
                    // returned, so 0 shows that the list was refreshed once the today rows were
                    // gone.
                    listed = main.TransList.Items.Count;
                },
                report =>
                {
                    // Setting Checked from code does not raise Click, so the next line calls the
                    // handler that applies the summed type itself.
                    Dialogs.Field<ComboBox>(report, "cmbReports").SelectedIndex = 2;   // Time per project
                    Dialogs.Field<RadioButton>(report, "rbSummed").Checked = true;
                    Dialogs.Click(report, "rbSummed_Click");
                    Dialogs.Click(report, "buttOK_Click");
                },
                view =>
                {
                    WhenDisposed(view, report => report.DialogResult = DialogResult.Cancel);
                    Dialogs.Click(view, "buttSave_Click");
                },
                FileDialog(saved),
                ProcessDone("rbDelete"),
                Dialogs.Close(DialogResult.Yes, box => question = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.No, box => save = Dialogs.Text(box)));

            Assert.Equal(Properties.Resources.strQDeleteItems, question);
            Assert.Equal(Properties.Resources.strReportQSave, save);
            string[][] rows = Rows(File.ReadAllText(saved, Latin1));
            // Summed output has no detail or comment rows, only the header, one sum per project
            // (Roof 2:00, Wall 1:00) and the 3:00 total.
            Assert.Equal(4, rows.Length);
            Assert.Equal(new[] { "BodySumRow", "Roof", "", "", "", Time(120), Time(120) }, rows[1]);
            Assert.Equal(new[] { "BodySumRow", "Wall", "", "", "", Time(60), Time(60) }, rows[2]);
            Assert.Equal(new[] { "BodySumRow", "", "", "", "", Time(180), Time(180) }, rows[3]);
            Assert.Equal(0, listed);
            // Deleting removed only the reported today rows, so yesterday's is the only one left.
            Assert.Equal("yesterday", Scalar("SELECT comment FROM trans"));
        }

        [Fact]
        public void ReportPerContactAndTaskClosesTheTaskWithItsContactAndLeavesNonBillableAmountsOut()
        {
            Seed();
            // "Time per contact" as a user saves it with the task grouped and summed inside the
            // contact, and the net amount shown.
            string file = TestHome.File("ttmoreptra.xml");
            // The stored "Time per contact" definition is cut out up to, but not including, its
            // closing tag. Two codes are changed in it, and it is written back before the main
            // window loads the file.
            string xml = File.ReadAllText(file);
            int at = xml.IndexOf("<Report Name=\"Time per contact\"");
            int end = xml.IndexOf("</Report>", at);
            string report = xml.Substring(at, end - at).Replace("<Col ID=\"28\" Code=\"0\"", "<Col ID=\"28\" Code=\"1\"")
                .Replace("<GroupBy Sql=\"ser.name\" ID=\"3\" Code=\"0\"", "<GroupBy Sql=\"ser.name\" ID=\"3\" Code=\"3\"");
            File.WriteAllText(file, xml.Substring(0, at) + report + xml.Substring(end));
            // Every task is priced at 100, and "second" is made non-billable. For Acme, that
            // leaves 1:30 billed, or 150 at 100 per hour; for Bolt, 1:00 billed, or 100.
            Scalar("UPDATE trans SET serprice=100");
            Scalar("UPDATE trans SET c_is_deb=0 WHERE comment='second'");
            string shown = null;
            InMainWindow(main => Dialogs.Click(main, "miReports_Click"),
                form =>
                {
                    Dialogs.Field<ComboBox>(form, "cmbReports").SelectedIndex = 1;
                    Dialogs.Click(form, "buttOK_Click");
                },
                view =>
                {
                    shown = File.ReadAllText(Dialogs.Field<string>(view, "m_FileName"), Latin1);
                    WhenDisposed(view, form => form.DialogResult = DialogResult.Cancel);
                    // Done closes the view without saving, so neither a save dialog nor a done
                    // dialog is queued after it.
                    Dialogs.Click(view, "buttDone_Click");
                });

            string h100 = Time(60), h130 = Time(90), h200 = Time(120), h230 = Time(150), h300 = Time(180);
            // The program's currency formatter is used so that the expected amounts follow the
            // same culture as the page.
            Func<int, string> amount = n => TTSystem.Decimal2CurrencyString((decimal)n);
            string[][] sums =
            {
                new[] { "BodySumRow", "Acme", "", "", "Paint", h200, h130, amount(150) },
                new[] { "BodySumRow", "Acme", "", "", "", h200, h130, amount(150) },
                new[] { "BodySumRow", "Bolt", "", "", "Paint", h100, h100, amount(100) },
                new[] { "BodySumRow", "Bolt", "", "", "", h100, h100, amount(100) },
                new[] { "BodySumRow", "", "", "", "", h300, h230, amount(250) },
            };
            // Only the sum rows are compared. Each task sum inside a contact comes directly before
            // that contact's own sum.
            Assert.Equal(sums, Array.FindAll(Rows(shown), row => row[0] == "BodySumRow"));
        }

        [Fact]
        public void ExportOfTheListedTransactionsWritesALineEachAndDeletesThem()
        {
            Seed();
            // A comma and double quotes in a comment check the export's quoting: each quote must
            // come out doubled, as expected on the third line below.
            Scalar("UPDATE trans SET comment='third, \"quoted\"' WHERE comment='third'");
            string file = TestHome.File("export-today.txt");
            File.Delete(file);
            string succeeded = null, question = null;
            InMainWindow(main => Dialogs.Click(main, "miExport_Click"),
                export =>
                {
                    // The export form opens with "in list" selected, so the three today rows the
                    // main list shows are what gets exported.
                    Assert.True(Dialogs.Field<RadioButton>(export, "rbExportInList").Checked);
                    Dialogs.Click(export, "buttOK_Click");
                },
                FileDialog(file),
                Dialogs.Close(DialogResult.OK, box => succeeded = Dialogs.Text(box)),
                ProcessDone("rbDelete"),
                Dialogs.Close(DialogResult.Yes, box => question = Dialogs.Text(box)));

            Assert.Equal(Properties.Resources.strExportSucceeded, succeeded);
            Assert.Equal(Properties.Resources.strQDeleteAllItems, question);
            // The export is UTF-16 with CRLF line ends. RemoveEmptyEntries drops the empty piece
            // after the last line break.
            string[] lines = File.ReadAllText(file, Encoding.Unicode).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, lines.Length);
            DateTime today = DateTime.Today;
            // start, stop, pause, task, type, contact nr and name, object, project nr and name, flags,
            // comment, user fields, the billed quantity in seconds, then discount, price and costs
            Assert.StartsWith(Line(today.AddHours(8), today.AddHours(9.5), "Acme", "Roof", "first", 5400), lines[0]);
            Assert.StartsWith(Line(today.AddHours(10), today.AddHours(10.5), "Acme", "Roof", "second", 1800), lines[1]);
            Assert.StartsWith(Line(today.AddHours(13), today.AddHours(14), "Bolt", "Wall", "third, \"\"quoted\"\"", 3600), lines[2]);
            Assert.Equal("yesterday", Scalar("SELECT comment FROM trans"));
        }

        [Fact]
        public void RestoreOfABackupBringsBackATransactionDeletedAfterIt()
        {
            Seed();
            string backup = TestHome.File("backup-today.ttm");
            File.Delete(backup);
            string made = null, question = null, restored = null;
            int afterDelete = -1, afterRestore = -1;
            InMainWindow(main =>
                {
                    // The sequence is backup, delete the first listed row, then restore over it.
                    // The list count is taken after each step: 3 today rows minus 1 gives 2, and
                    // the restore brings it back to 3.
                    Dialogs.Click(main, "miBackup_Click");
                    main.TransList.SelectedIndex = 0;
                    Dialogs.Click(main, "miDeleteSel_Click");
                    afterDelete = main.TransList.Items.Count;
                    Dialogs.Click(main, "miRestore_Click");
                    afterRestore = main.TransList.Items.Count;
                },
                FileDialog(backup),
                Dialogs.Close(DialogResult.OK, box => made = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.Yes),
                FileDialog(backup),
                Dialogs.Close(DialogResult.Yes, box => question = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.OK, box => restored = Dialogs.Text(box)));

            Assert.Equal(Properties.Resources.strBackupOK, made);
            Assert.Equal(Properties.Resources.strQRestoreFile, question);
            Assert.Equal(Properties.Resources.strRestoreOK, restored);
            Assert.Equal(2, afterDelete);
            Assert.Equal(3, afterRestore);
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM trans WHERE comment='first'"));
        }

        [Fact]
        public void BackupOntoTheProgramsOwnDatabaseIsRefused()
        {
            Seed();
            string refusal = null;
            InMainWindow(main => Dialogs.Click(main, "miBackup_Click"),
                FileDialog(TestHome.File("ttmo.ttm")),
                Dialogs.Close(DialogResult.Yes),                                   // the dialog's "replace it?"
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)));
            Assert.Equal(Properties.Resources.strIsTimeTrackDB, refusal);
            // All four seeded rows are still there, so the refused backup left the database
            // untouched.
            Assert.Equal(4L, Scalar("SELECT COUNT(*) FROM trans"));
        }

        [Fact]
        public void RestoreOfAFileThatIsNoDatabaseIsReportedAsFailed()
        {
            Seed();
            string notDb = TestHome.File("not-a-database.ttm");
            // Plain text with the backup extension, so the restore gets as far as opening it.
            File.WriteAllText(notDb, "This is not a TimeTrack database.");
            string error = null, failed = null;
            InMainWindow(main => Dialogs.Click(main, "miRestore_Click"),
                FileDialog(notDb),
                Dialogs.Close(DialogResult.Yes),
                Dialogs.Close(DialogResult.OK, box => error = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.OK, box => failed = Dialogs.Text(box)));
            // The error box must show some text, but its wording is not fixed here.
            Assert.NotEmpty(error);
            Assert.Equal(Properties.Resources.strRestoreFailed, failed);
            Assert.Equal(4L, Scalar("SELECT COUNT(*) FROM trans"));
        }

        // Each list sits in its tab's window, which Mono does not move it into once it has a window
        // of its own before the tab has one; each header shows its text.
        [Fact]
        public void ReportFieldsAndArrangeTabsShowTheirListsAndHeaders()
        {
            Seed();
            List<string> wrong = new List<string>();
            InMainWindow(main => Dialogs.Click(main, "miReports_Click"),
                report =>
                {
                    // Each entry lists a tab page field, the list expected inside it, and the
                    // header labels that must show ink.
                    foreach (string[] tab in new[] { new[] { "tabPage2", "chklbColumns", "lblUse2", "lblNewline" },
                        new[] { "tabPage3", "chklbGroupBys", "lblUse1", "lblSum" } })
                    {
                        TabPage page = Dialogs.Field<TabPage>(report, tab[0]);
                        Dialogs.Field<TabControl>(report, "tabCtrl").SelectedTab = page;
                        // Lets the newly selected tab process its messages before any handles are
                        // compared.
                        Application.DoEvents();
                        CheckListBox list = Dialogs.Field<CheckListBox>(report, tab[1]);
                        // The list's X window must have the page's window as its grandparent.
                        // Reading Handle creates the list's window if it has none yet.
                        if (XParent(XParent(list.Handle)) != page.Handle)
                        {
                            wrong.Add(tab[1] + " is outside its tab");
                        }
                        for (int i = 2; i < tab.Length; i++)
                        {
                            Label header = Dialogs.Field<Label>(report, tab[i]);
                            // The label is drawn into a bitmap, and pixels darker than 0.3
                            // brightness count as ink; if none are found, the header is reported
                            // as blank.
                            using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(header.Width, header.Height))
                            {
                                header.DrawToBitmap(shot, new System.Drawing.Rectangle(System.Drawing.Point.Empty, shot.Size));
                                int ink = 0;
                                for (int x = 0; x < shot.Width; x++)
                                {
                                    for (int y = 0; y < shot.Height; y++)
                                    {
                                        ink += shot.GetPixel(x, y).GetBrightness() < 0.3 ? 1 : 0;
                                    }
                                }
                                if (ink == 0)
                                {
                                    wrong.Add(tab[i] + " is blank");
                                }
                            }
                        }
                    }
                    // Cancelling closes the report form so that the main window can return.
                    report.DialogResult = DialogResult.Cancel;
                });
            Assert.Empty(wrong);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        /// <summary>
        /// Returns the X parent of a window, found through XQueryTree on the display named by the
        /// environment. The root and child outputs are not used.
        /// </summary>
        private static IntPtr XParent(IntPtr window)
        {
            IntPtr root, parent, children;
            int count;
            XQueryTree(XOpenDisplay(IntPtr.Zero), window, out root, out parent, out children, out count);
            return parent;
        }

        // A report of the summed type opens with Summed checked, not Detailed.
        [Fact]
        public void ReportFormOpensWithTheTypeOfTheSelectedReport()
        {
            // No transactions are seeded, because the test reads only the report definitions and
            // never runs a report.
            TestHome.Fresh();
            // Both start opposite to the expected state, so an answer that never ran fails the
            // test.
            bool summed = false, detailed = true;
            using (FormReport form = new FormReport())
            {
                // Selected before ShowDialog, so the form must take the report type from this
                // selection as it opens.
                Dialogs.Field<ComboBox>(form, "cmbReports").SelectedIndex = 3;   // Amounts per contact and project
                Dialogs.Answer(() => form.ShowDialog(), report =>
                {
                    summed = Dialogs.Field<RadioButton>(report, "rbSummed").Checked;
                    detailed = Dialogs.Field<RadioButton>(report, "rbDetailed").Checked;
                    report.DialogResult = DialogResult.Cancel;
                });
            }
            Assert.True(summed);
            Assert.False(detailed);
        }

        // Mark as invoiced and Delete of the done dialog work on trans alone, with the report's filter.
        [Fact]
        public void MarkAsInvoicedAndDeleteKeepToTheReportsBusinessArea()
        {
            Seed();
            // A second task, Sand, in business area 1 is given to "first" and "yesterday", so only
            // those two carry that area.
            long sand = NewRow(new TableSer(), null, "Sand");
            Scalar("UPDATE ser SET busarea_nr=1 WHERE nr=" + sand);
            Scalar("UPDATE trans SET ser_nr=" + sand + " WHERE comment IN ('first', 'yesterday')");
            TableTrans table = new TableTrans(false, null);
            table.DateRangeHandler = new DateRangeHandler(new ComboClone(), false, new ImageButton(), new ImageButton(), new Label());
            // The filter combines the no-selection flags with the task business area flag. The
            // rows it selects are whatever the assertions below show.
            table.FilterDef = new TransFilterDefinition(TableTrans.NoFilterSelection | TableTrans.CB_CODE_FILT_SERBUSAREA, -1, -1, -1, null, 1);
            using (DBTask db = new DBTask())
            {
                // Only "first" is marked: "yesterday" has the area but falls outside the range,
                // and the other rows lack the area.
                db.ExecuteNonQuery(table.ReportMarkAsInvoicedSqlCmd(), table.Name);
                Assert.Equal("first", Scalar("SELECT comment FROM trans WHERE c_invoiced='1'"));
                // The delete uses the same filter, so it removes only "first" and leaves three
                // rows.
                db.ExecuteNonQuery(table.ReportDeleteRecordsSqlCmd(), table.Name);
            }
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM trans WHERE comment='first'"));
            Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM trans"));
        }

        // ------------------------------------------------------------------ data

        private static void Seed()
        {
            // Contacts and projects are created first, because each project needs its contact's
            // number and each transaction needs all three numbers.
            TestHome.Fresh();
            long acme = NewRow(new TableCli(), null, "Acme");
            long bolt = NewRow(new TableCli(), null, "Bolt");
            long roof = NewRow(new TableProj(), new object[] { acme }, "Roof");
            long wall = NewRow(new TableProj(), new object[] { bolt }, "Wall");
            long paint = NewRow(new TableSer(), null, "Paint");
            DateTime today = DateTime.Today;
            Trans(acme, roof, paint, today.AddHours(8), 90, "first");
            Trans(acme, roof, paint, today.AddHours(10), 30, "second");
            Trans(bolt, wall, paint, today.AddHours(13), 60, "third");
            Trans(bolt, wall, paint, today.AddDays(-1).AddHours(9), 45, "yesterday");
        }

        // A transaction with the values FormListTrans.DoNewAnyTrans gives a new one, plus the
        // billed quantity (the worked seconds), always-same-time, long, pause and priority.
        private static void Trans(long cli, long proj, long ser, DateTime start, int minutes, string comment)
        {
            // The values follow the order of TableTrans's default columns. The billed quantity is
            // the worked time in seconds, for example 90 minutes gives 5400.
            object[] values = { 0, cli, proj, ser, TTSystem.EmpNr, TTSystem.DateTime2SqlString(start),
                TTSystem.DateTime2SqlString(start.AddMinutes(minutes)), comment, "Paint", -1L, null, '0', '0', '0', '1',
                minutes * 60L, '0', '0', 0, 0 };
            // No name is written, since transactions have no name column of their own.
            NewRow(new TableTrans(false, null), values, null);
        }

        // A new row through DBTask.RecordNew and the table's InsertCommand (as New does, without
        // the edit form), with its name written to the new row's result set.
        private static long NewRow(TableBase table, object[] defaults, string name)
        {
            using (DBTask db = new DBTask())
            {
                SqlCeResultSet rs = null;
                long nr = -1;
                // Defaults are set before RecordNew, which inserts the new row with them and
                // returns its number in nr.
                table.DefaultValues = defaults;
                Assert.True(db.RecordNew(null, table, ref nr, ref rs, false));
                // The result set is disposed even when there is no name to write.
                using (rs)
                {
                    if (name != null)
                    {
                        rs.SetString(rs.GetOrdinal("name"), name);
                        // Update writes the changed name back through the open result set.
                        rs.Update();
                    }
                }
                return nr;
            }
        }

        private static object Scalar(string sql)
        {
            using (DBTask db = new DBTask())
            {
                db.ConnOpen();
                using (SqlCeCommand cmd = db.ConnectionGet().CreateCommand())
                {
                    cmd.CommandText = sql;
                    object value = cmd.ExecuteScalar();
                    // SQL CE returns COUNT(*) as int. It is widened to long so that assertions
                    // against values such as 3L match; other values, including null from an
                    // UPDATE, pass through unchanged.
                    return value is int ? (long) (int) value : value;
                }
            }
        }

        private static string Time(int minutes)
        {
            // The program's formatter is used so that expected durations match what the report
            // prints.
            return TTSystem.Seconds2String(minutes * 60L);
        }

        private static string Line(DateTime start, DateTime stop, string cli, string proj, string comment, long quantity)
        {
            // Builds the quoted CSV prefix of an export line: fields are joined by "," and a
            // trailing comma is added because discount, price and costs follow. The dates use
            // DateTime.ToString, so they must match the export's own format.
            return "\"" + string.Join("\",\"", start, stop, "0", "Paint", "T", "", cli, "", "", proj,
                "True", "False", "False", "False", "False", "False", comment, "", "", quantity) + "\",";
        }

        // The report's table rows: the row's class, then the text of each cell.
        private static string[][] Rows(string html)
        {
            List<string[]> rows = new List<string[]>();
            // Singleline lets one row span several lines, and the lazy match stops at the first
            // closing tag. Cells are matched without Singleline, so each cell's text must sit on
            // one line.
            foreach (Match tr in Regex.Matches(html, "<tr class=\"(\\w+)\">(.*?)</tr>", RegexOptions.Singleline))
            {
                List<string> cells = new List<string> { tr.Groups[1].Value };
                foreach (Match td in Regex.Matches(tr.Groups[2].Value, "<td[^>]*>(.*?)</td>"))
                {
                    // Non-breaking spaces are removed so that empty cells read as "".
                    cells.Add(td.Groups[1].Value.Replace("&nbsp;", string.Empty));
                }
                rows.Add(cells.ToArray());
            }
            return rows.ToArray();
        }

        // ------------------------------------------------------------------ dialogs

        // The main window behind the licence check, each form answered once.
        private static void InMainWindow(Action<FormListTrans> action, params Action<Form>[] dialogs)
        {
            Dialogs.InMainWindow(action, true, dialogs);
        }

        // Done on the report form once its Closing handler, which showed the report view, is over
        // (it disposes the view last).
        private static void WhenDisposed(Form view, Action<Form> answer)
        {
            // The owner is taken now, while the view is still alive, so the answer gets the report
            // form.
            Form owner = view.Owner;
            Timer timer = new Timer();
            // A Windows Forms timer ticks on the UI thread, so the check runs between the
            // program's own message handling, every 50 ms.
            timer.Interval = 50;
            timer.Tick += delegate
            {
                if (view.IsDisposed)
                {
                    // Stopped and disposed before answering, so the answer runs only once.
                    timer.Stop();
                    timer.Dispose();
                    answer(owner);
                }
            };
            timer.Start();
        }

        // Mono's file dialogs are forms (CommonDialog.DialogForm): the file name is typed into the
        // dialog's name box and its Save/Open button pressed, as a user does.
        private static Action<Form> FileDialog(string path)
        {
            return form =>
            {
                // The dialog form's private owner field holds the FileDialog, whose private name
                // box receives the path. The dialog's accept button then saves or opens it.
                object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.IsAssignableFrom<FileDialog>(dialog);
                ((ComboBox) typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(dialog)).Text = path;
                ((IButtonControl) form.AcceptButton).PerformClick();
            };
        }

        private static Action<Form> ProcessDone(string choice)
        {
            return done =>
            {
                // Fails if the form that appears is not the done dialog, before any choice is
                // checked and OK is pressed.
                Assert.IsType<FormTransProcessDone>(done);
                Dialogs.Field<RadioButton>(done, choice).Checked = true;
                Dialogs.Click(done, "buttOK_Click");
            };
        }
    }
}
