/*
 * Checks DBTask's record creation, editing, deletion and backup on a fresh database. Every row
 * here is made through the program's own Table* classes. ProgramRows holds helpers shared with the
 * control tests. NewTrans and NewRow create rows the way the program does, while Dump writes every
 * row of every table a Table* class names. Dump emits one line per row, ordered by table name and
 * then nr, so two databases compare as plain strings.
 */
using System;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The database layer through the program's own DBTask and Table* classes, on a fresh
    // copy of the shipped database.
    public class DatabaseTests
    {
        [Fact]
        public void RowMadeByRecordNewIsFoundChangedAndDeleted()
        {
            TestHome.Fresh();
            TableCli table = new TableCli();
            using (DBTask task = new DBTask())
            {
                long nr = -1;
                SqlCeResultSet rs = null;
                // With no form, RecordNew returns the new key in nr and an open result set on the
                // new row. The key must be above 1, the shipped contact's key.
                Assert.True(task.RecordNew(null, table, ref nr, ref rs, false));
                Assert.True(nr > 1);
                rs.SetString(TableCli.COL.Name, "Acme");
                rs.SetString(TableCli.EDIT_ADR1, "Main Street 1");
                // Writes the name and address set on the result set to the row.
                rs.Update();

                SqlCeResultSet found = null;
                // Reopens the row by key without a form. The flags differ from the ones used when
                // a form is shown.
                Assert.True(task.RecordEdit(null, table, nr, ref found, false, false, true, false, null));
                Assert.Equal("Acme", found.GetString(TableCli.COL.Name));
                Assert.Equal("Main Street 1", found.GetString(TableCli.EDIT_ADR1));
                found.SetString(TableCli.EDIT_ADR1, "Side Street 2");
                found.Update();

                SqlCeResultSet again = null;
                Assert.True(task.RecordEdit(null, table, nr, ref again, false, false, true, false, null));
                Assert.Equal("Side Street 2", again.GetString(TableCli.EDIT_ADR1));

                // RecordDelete reports one row removed.
                Assert.Equal(1, task.RecordDelete(table, nr, true));
                SqlCeResultSet gone = null;
                // Once the row is gone, RecordEdit returns false and leaves the result set null.
                Assert.False(task.RecordEdit(null, table, nr, ref gone, false, false, true, false, null));
                Assert.Null(gone);
            }
        }

        [Fact]
        public void SecondContactOfTheSameNameIsRefusedWithTheUniqueMessage()
        {
            TestHome.Fresh();
            TableCli table = new TableCli();
            using (DBTask task = new DBTask())
            {
                long first = -1, second = -1;
                SqlCeResultSet a = null, b = null;
                Assert.True(task.RecordNew(null, table, ref first, ref a, false));
                a.SetString(TableCli.COL.Name, "Acme");
                a.Update();
                // The second row is made without complaint. The clash only arises when the
                // duplicate name is written.
                Assert.True(task.RecordNew(null, table, ref second, ref b, false));
                b.SetString(TableCli.COL.Name, "Acme");

                // An edit form's OK ends in Update; the list catches the error with ShowException.
                SqlCeException refused = Assert.Throws<SqlCeException>(() => b.Update());
                // The native error number the program's exception handling expects for this
                // refusal.
                Assert.Equal(25016, refused.NativeError);
                string shown = null;
                // ShowException shows a message box. It is answered OK and its text is captured.
                Dialogs.Answer(() => TTSystem.ShowException(refused),
                    Dialogs.Close(DialogResult.OK, box => shown = Dialogs.Text(box)));
                Assert.Equal(Properties.Resources.ttctrlMustBeUnique, shown);
            }
        }

        [Fact]
        public void BackupWritesAFileThatOpensWithTheSameRows()
        {
            TestHome.Fresh();
            // Adds a known row, so the comparison below can't pass on empty tables.
            ProgramRows.NewTrans("Before the backup");
            string backup = TestHome.File("backup-test.ttm");
            using (DBTask task = new DBTask())
            {
                Assert.True(task.Backup(backup));
            }
            string live = ProgramRows.Dump(TTSystem.ConnectionString);
            Assert.Contains("Before the backup", live);
            // The live database and the backup must give identical dumps.
            Assert.Equal(live, ProgramRows.Dump(TTSystem.CreateConnectionString(backup)));
        }
    }

    // Rows made the way the program makes them, and a dump of every table the Table* classes name.
    internal static class ProgramRows
    {
        // A transaction of now on the shipped contact, project and task 1, with the default values
        // FormListTrans.DoNewAnyTrans hands to RecordNew.
        internal static long NewTrans(string comment)
        {
            TableTrans table = new TableTrans(false, null);
            // Now, rounded down by the employee's rounding seconds, in SQL text form. The same
            // value goes in two slots of the defaults.
            string now = TTSystem.DateTime2SqlString(TTSystem.GetNowAsDTRoundedDown(TTSystem.EmpRoundSeconds));
            table.DefaultValues = new object[] { 0, 1L, 1L, 1L, TTSystem.EmpNr, now, now, comment, "Work", -1L, null, '0', '0', '0', '1' };
            long nr = -1;
            SqlCeResultSet rs = null;
            using (DBTask task = new DBTask())
            {
                Assert.True(task.RecordNew(null, table, ref nr, ref rs, false));
                // No Update is made here: the row RecordNew writes from the defaults is kept as it
                // is, and the find test sees these rows in the list.
                rs.Dispose();
            }
            return nr;
        }

        // A new row through the program's table code (DBTask.RecordNew without a form), filled and written.
        internal static long NewRow(TableBase table, object[] defaults, Action<SqlCeResultSet> fill)
        {
            using (DBTask db = new DBTask())
            {
                long nr = -1;
                SqlCeResultSet rs = null;
                // The defaults are set before RecordNew, which reads them when it makes the row.
                table.DefaultValues = defaults;
                Assert.True(db.RecordNew(null, table, ref nr, ref rs, false));
                fill(rs);
                // Writes what fill set on top of the defaults.
                rs.Update();
                rs.Dispose();
                return nr;
            }
        }

        // Every concrete Table* class of the program, made as the program makes it.
        internal static TableBase[] Tables()
        {
            // Finds every concrete subclass of TableBase. TableTrans is built through its
            // two-argument constructor, and each other class through its parameterless one, which
            // may be non-public.
            return typeof(TableBase).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(TableBase)) && !t.IsAbstract)
                .Select(t => t == typeof(TableTrans) ? new TableTrans(false, null) : (TableBase) Activator.CreateInstance(t, true))
                .ToArray();
        }

        internal static string Dump(string connectionString)
        {
            StringBuilder dump = new StringBuilder();
            using (SqlCeConnection conn = new SqlCeConnection(connectionString))
            {
                conn.Open();
                // Several classes may name one table, so names are deduplicated and then sorted,
                // giving two dumps the same order.
                foreach (string table in Tables().Select(t => t.Name).Distinct().OrderBy(n => n))
                {
                    SqlCeCommand cmd = conn.CreateCommand();
                    // Ordering by nr makes the row order the same in both databases.
                    cmd.CommandText = "SELECT * FROM " + table + " ORDER BY nr";
                    using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        while (rs.Read())
                        {
                            dump.Append(table);
                            for (int i = 0; i < rs.FieldCount; i++)
                            {
                                // Each field follows a '|', and a DBNull value appends as empty
                                // text.
                                dump.Append('|').Append(rs.GetValue(i));
                            }
                            dump.AppendLine();
                        }
                    }
                }
            }
            return dump.ToString();
        }
    }
}
