/*
 * Tests that check the shipped database, schema and report files against the ordinals, SQL and XML
 * the program uses. Every test first calls TestHome.Fresh and then opens its own DBTask. Columns
 * maps ordinals to the names in a `SELECT *` result. Run executes a select, reads every row and
 * records any failure in a list that is asserted empty at the end. Reflection finds the EDIT_
 * constants and the select builders, so new ones are checked without changing these tests.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The shipped schema and data files against the program's column ordinals and SQL.
    public class SchemaTests
    {
        // Each table's `SELECT *` row: the column name at an ordinal.
        static Func<int, string> Columns(DBTask task, string table)
        {
            // `SELECT *` returns the columns in table-definition order, so the name at ordinal n
            // is the table's nth column.
            SqlCeResultSet rs = task.ExecuteResultSet("SELECT * FROM " + table, DBTask.DBTASK_RS_TYPE.READER, false);
            Assert.NotNull(rs);
            // The lambda captures rs and reads from it on each call, so rs is not disposed here.
            return ordinal => rs.GetName(ordinal);
        }

        [Fact]
        public void ColumnOrdinalsNameTheColumnsOfTheShippedSchema()
        {
            TestHome.Fresh();
            using (DBTask task = new DBTask())
            {
                Func<int, string> trans = Columns(task, "trans");
                Assert.Equal("comment", trans(TableTrans.COL.Comment));
                Assert.Equal("start", trans(TableTrans.COL.Start));
                Assert.Equal("stop", trans(TableTrans.COL.Stop));
                Assert.Equal("cli_nr", trans(TableTrans.COL.CliNr));
                Assert.Equal("proj_nr", trans(TableTrans.COL.ProjNr));
                Assert.Equal("ser_nr", trans(TableTrans.COL.SerNr));
                Assert.Equal("att_nr", trans(TableTrans.COL.AttNr));
                Assert.Equal("sername", trans(TableTrans.COL.SerText));
                Assert.Equal("pausetime", trans(TableTrans.COL.PauseTime));
                Assert.Equal("debquantity", trans(TableTrans.COL.DebQuantity));
                Assert.Equal("prnt", trans(TableTrans.COL.ParentNr));
                Assert.Equal("drawing", trans(TableTrans.COL.UserSignature));
                Assert.Equal("name", Columns(task, "cli")(TableCli.COL.Name));
                Assert.Equal("name", Columns(task, "proj")(TableProj.COL.Name));
                Assert.Equal("c_all_clients", Columns(task, "proj")(TableProj.COL.AllClients));
                Func<int, string> ser = Columns(task, "ser");
                Assert.Equal("name", ser(TableSer.COL.Caption));
                Assert.Equal("type", ser(TableSer.COL.Type));
                Assert.Equal("unit", ser(TableSer.COL.Unit));
                Assert.Equal("name", Columns(task, "att")(TableAtt.COL.Caption));

                // Every EDIT_X constant of the tables names column x of its table.
                foreach (Type type in new[] { typeof(TableTrans), typeof(TableCli), typeof(TableProj), typeof(TableSer), typeof(TableAtt), typeof(TableEmp) })
                {
                    // Single throws unless ProgramRows.Tables holds exactly one instance of each
                    // listed type.
                    TableBase table = ProgramRows.Tables().Single(t => t.GetType() == type);
                    Func<int, string> columns = Columns(task, table.Name);
                    // Only static non-public fields whose names start with EDIT_ are checked.
                    foreach (FieldInfo edit in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.Name.StartsWith("EDIT_")))
                    {
                        // Both sides carry the type and field name, so a failure message names the
                        // broken constant. For example, TableCli.EDIT_NAME passes only if its
                        // value is the ordinal of column "name", which uppercases to NAME. The
                        // cast needs the field to be a ushort, because unboxing any other type
                        // throws.
                        Assert.Equal(type.Name + "." + edit.Name, type.Name + ".EDIT_" + columns((ushort) edit.GetValue(null)).ToUpperInvariant());
                    }
                }
            }
        }

        [Fact]
        public void CheckDBVersionAndEmpFindFindsEmployeeOne()
        {
            TestHome.Fresh();
            Assert.True(TTSystem.CheckDBVersionAndEmpFind());
            // The fresh database must give employee 1 as the one that was found.
            Assert.Equal(1, TTSystem.EmpNr);
            using (DBTask task = new DBTask())
            {
                // The cached name must equal the one stored in the emp row with nr 1.
                Assert.Equal(task.ExecuteScalar("SELECT name FROM emp WHERE nr=1"), TTSystem.EmpName);
            }
        }

        [Fact]
        public void EverySelectTheTableClassesBuildRuns()
        {
            TestHome.Fresh();
            List<string> selects = new List<string>();
            List<string> failed = new List<string>();
            using (DBTask task = new DBTask())
            {
                foreach (TableBase table in ProgramRows.Tables())
                {
                    // Every select builder of the table (ListSelTextCmd, EditSelectCommand,
                    // ExportSelectCommand, DBListItemSelectCommand, SelectLastTimedToday, ...).
                    foreach (MethodInfo method in table.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .Where(m => m.ReturnType == typeof(string) && (m.Name.Contains("Sel") || m.Name == "IdentityCommand")
                            && m.GetParameters().All(p => p.ParameterType == typeof(long))))
                    {
                        // Every long parameter receives the same key, so a builder that takes two
                        // keys is called with (-1, -1) and (1, 1).
                        foreach (long key in new[] { -1L, 1L })
                        {
                            // The contacts of a project are never listed without the project: that
                            // call warns with a message box.
                            if (table is TableProjCon && method.Name == "ListSelTextCmd" && key < 0)
                            {
                                continue;
                            }
                            // Invoke passes the key boxed as object for each parameter, matching
                            // the long parameters chosen by the filter above.
                            string sql = (string) method.Invoke(table, method.GetParameters().Select(p => (object) key).ToArray());
                            // A builder that returns null or a non-SELECT command is skipped and
                            // not recorded.
                            if (sql != null && sql.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                            {
                                // The names are recorded so the end of the test can confirm that
                                // reflection reached the builders it expects.
                                selects.Add(table.GetType().Name + "." + method.Name);
                                Run(task, sql, failed);
                            }
                        }
                    }
                }

                // The transaction list's command: with parameters and the date range, with no
                // filter, with every filter box and with one box of each pair; and the report's.
                TableTrans trans = new TableTrans(false, null);
                trans.DateRangeHandler = new DateRangeHandler(new ComboClone(), true, new ImageButton(), new ImageButton(), new Label());
                // This sets the lowest CBFILTCODE_COUNT bits. With a count of 3, (1 << 3) - 1 = 7,
                // so bits 0 to 2 are all set.
                int all = (1 << TableTrans.CBFILTCODE_COUNT) - 1;
                // One box from each pair, so each filter is applied in only one direction.
                int pairs = TableTrans.CB_CODE_FILT_NORMTRANS | TableTrans.CB_CODE_FILT_PLANTRANS | TableTrans.CB_CODE_FILT_BILLABLE
                    | TableTrans.CB_CODE_FILT_INVOICED | TableTrans.CB_CODE_FILT_INVOICE | TableTrans.CB_CODE_FILT_DONE;
                // The filters are the default filter, every box with values 1 and "T", and the
                // pairs mask with values -1.
                foreach (TransFilterDefinition filter in new[] { new TransFilterDefinition(), new TransFilterDefinition(all, 1, 1, 1, "T", 0), new TransFilterDefinition(pairs, -1, -1, -1, "T", 0) })
                {
                    trans.FilterDef = filter;
                    SqlCeCommand list = trans.ListSelSqlCmd(-1);
                    // A null result set counts as a failure, and the command text is recorded.
                    if (task.ExecuteResultSet(list, DBTask.DBTASK_RS_TYPE.READER, false) == null)
                    {
                        failed.Add(list.CommandText);
                    }
                    // The report command is built from the same filter through TransWhereObject,
                    // and its text goes through Run like the other selects.
                    Run(task, ((IReportProvider) trans).ReportSelectCommand(new TransWhereObject(filter)).ToString(), failed);
                }
                // With key 1 instead of -1, the list command is built for a given parent key and
                // must also run.
                SqlCeCommand children = trans.ListSelSqlCmd(1);
                if (task.ExecuteResultSet(children, DBTask.DBTASK_RS_TYPE.READER, false) == null)
                {
                    failed.Add(children.CommandText);
                }
            }
            Assert.Contains("TableTrans.ExportSelectCommand", selects);
            Assert.Contains("TableColName.ListSelectCliUserCode", selects);
            // Failures are collected rather than asserted one at a time, so a single run reports
            // every broken select.
            Assert.Empty(failed);
        }

        [Fact]
        public void TheDefaultListSelectGivesTheNameFirstAndTheKeyLast()
        {
            // A listed row (RecordList.DataRow) takes its key from the last column.
            TestHome.Fresh();
            using (DBTask task = new DBTask())
            using (SqlCeResultSet rs = task.ExecuteResultSet(new TableBusarea().ListSelTextCmd(-1), DBTask.DBTASK_RS_TYPE.READER, false))
            {
                Assert.True(rs.Read());
                Assert.Equal("General", rs.GetString(0));
                // DataRow takes its key from the last column. Key 0 on the "General" row therefore
                // shows that the key column comes last.
                Assert.Equal(0L, new RecordList.DataRow(null, rs).PrimaryKey);
            }
        }

        static void Run(DBTask task, string sql, List<string> failed)
        {
            try
            {
                // READER gives a forward-only result set. Reading it to the end makes any
                // row-level error appear here.
                using (SqlCeResultSet rs = task.ExecuteResultSet(sql, DBTask.DBTASK_RS_TYPE.READER, false))
                {
                    if (rs == null)
                    {
                        // When no result set comes back, the same SQL is run again through
                        // ExecuteScalar so that any exception carries the database's message into
                        // the catch below. If it does not throw, the bare SQL is recorded.
                        task.ExecuteScalar(sql);
                        failed.Add(sql);
                    }
                    else
                    {
                        // Reading every row lets conversion or fetch errors appear as well as
                        // parse errors.
                        while (rs.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The SQL is stored with the exception message, so the final assert shows which
                // statement failed and why.
                failed.Add(sql + " -> " + e.Message);
            }
        }

        [Fact]
        public void ReporterLoadsTheShippedReportDefinitions()
        {
            TestHome.Fresh();
            // Reporter is given the report file name and a transaction table without a dialog
            // owner.
            Reporter reporter = new Reporter(TTSystem.ReportTransFile, new TableTrans(false, null));
            reporter.LoadFromXML();
            ComboBox reports = new ComboBox();
            // ListReports fills the combo box with the loaded report names, in their loaded order.
            reporter.ListReports(reports);

            XmlDocument shipped = new XmlDocument();
            // TestHome.File resolves the shipped file name inside the fresh test home.
            shipped.Load(TestHome.File(TTSystem.ReportTransFile));
            string[] names = shipped.GetElementsByTagName("Report").Cast<XmlElement>().Select(r => r.GetAttribute("Name")).ToArray();
            // Names must match the Report elements in document order, so a dropped, extra or
            // reordered report fails.
            Assert.Equal(names, reports.Items.Cast<object>().Select(r => r.ToString()).ToArray());
            Assert.Contains("Time per contact", names);
            Assert.Contains("Time per project", names);
        }
    }
}
