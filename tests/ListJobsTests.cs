/*
 * Drives the File menu's list and edit forms through a real message loop and then checks what
 * reached the SqlCe database. Each test starts from TestHome.Fresh, whose database already holds
 * the built-in contact "Internal" and employee 1. MainMenu queues one answer for each form or
 * message box as it opens: it clicks the menu item on the main window first, then runs the test's
 * answers in order, then exits and confirms. After Application.Run returns, Query reads the rows
 * back over TTSystem.ConnectionString with a fresh connection and joins them with '|', so each
 * assertion compares one string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The File menu's lists and forms, behind the licence check as Program.RunProgram runs them:
    // Contacts (FormListGeneral over TableCli, FormEditCli, its objects in FormEditAtt), Projects
    // (FormEditProj), Tasks/Products (FormEditSer), Groups (FormEditGroups) and User (FormEditEmp).
    // Values are entered as a user does: the field's tab is selected, the field gets the focus and
    // its value changes; the bindings carry them into the row.
    public class ListJobsTests
    {
        [Fact]
        public void NewContactWithTypeUserFieldCodeAndObjectIsSaved()
        {
            // The answers below run in the order the forms open, and the contact form is answered
            // twice: before its object form opens and after it closes.
            TestHome.Fresh();
            MainMenu("miContacts_Click",
                list => Dialogs.Click(list, "buttNew_Click"),
                cli =>
                {
                    Enter(Dialogs.Field<TextBox>(cli, "fldName"), "Acme Ltd");
                    Enter(Dialogs.Field<TextBox>(cli, "fldAdr1"), "1 Main Street");
                    // Index 2 of the type list is saved as clitype_nr 2, as the last assertion
                    // expects.
                    Pick(Dialogs.Field<ComboList>(cli, "fldCliType"), 2);
                    CheckListBox codes = Dialogs.Field<CheckListBox>(cli, "fldUserCode");
                    // The check list's rows 0 and 2 are stored as code 5, which is 1 + 4, as the
                    // assertion at the end reads it.
                    Toggle(codes, 0);
                    Toggle(codes, 2);
                    // The box at index 1 of the user fields is stored in column user1.
                    Enter(Dialogs.Field<LabelFieldListBox>(cli, "fldUserFields").GetItemTextBox(1), "North");
                    // The New button on the second tab opens the object form FormEditAtt rather
                    // than another contact.
                    Dialogs.Field<TabControl>(cli, "tabCtrl").SelectedIndex = 1;
                    Dialogs.Click(cli, "buttNew_Click");
                },
                att =>
                {
                    Assert.IsType<FormEditAtt>(att);
                    Enter(Dialogs.Field<TextBox>(att, "fldName"), "John Smith");
                    Enter(Dialogs.Field<TextBox>(att, "fldPhone"), "555 123");
                    Dialogs.Click(att, "buttOK_Click");
                },
                cli =>
                {
                    // The object is already in the contact's list before the contact is saved.
                    Assert.Single(Dialogs.Field<RecordList>(cli, "fldAtt").Items);
                    Dialogs.Click(cli, "buttOK_Click");
                },
                list =>
                {
                    // Two rows: the built-in "Internal" and the new contact.
                    Assert.Equal(2, Dialogs.Field<RecordList>(list, "recordList").Items.Count);
                    Dialogs.Click(list, "buttOK_Click");
                });
            // The columns come back in the SELECT order, so this reads as address, type number,
            // code and first user field.
            Assert.Equal("1 Main Street|2|5|North", Query("SELECT adr1, clitype_nr, code, user1 FROM cli WHERE name='Acme Ltd'"));
            Assert.Equal("555 123", Query("SELECT att.phone FROM att, cli WHERE att.cli_nr=cli.nr AND cli.name='Acme Ltd' AND att.name='John Smith'"));
        }

        [Fact]
        public void ContactIsEditedAndDeletedButTheBuiltInOneIsNotDeleted()
        {
            TestHome.Fresh();
            // The extra contact goes in through a parameter named @p0, which Command binds to the
            // first value.
            Sql("INSERT INTO cli (name) VALUES (@p0)", "Acme Ltd");
            string refusal = null;
            MainMenu("miContacts_Click",
                list =>
                {
                    Select(list, "Acme Ltd");
                    Dialogs.Click(list, "buttEdit_Click");
                },
                cli =>
                {
                    Assert.Equal("Acme Ltd", cli.Text);
                    Enter(Dialogs.Field<TextBox>(cli, "fldDep"), "Sales");
                    Dialogs.Click(cli, "buttOK_Click");
                },
                list =>
                {
                    // The edit is already in the database while the list is still open, so the
                    // contact form wrote the row when OK was pressed.
                    Assert.Equal("Sales", Query("SELECT dep FROM cli WHERE name='Acme Ltd'"));
                    Select(list, "Internal");
                    // Deleting the built-in contact first asks for confirmation (answered Yes) and
                    // only then shows the refusal captured below.
                    Dialogs.Click(list, "buttDelete_Click");
                },
                Dialogs.Close(DialogResult.Yes),
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                list =>
                {
                    Select(list, "Acme Ltd");
                    Dialogs.Click(list, "buttDelete_Click");
                },
                Dialogs.Close(DialogResult.Yes, box => Assert.Equal(Properties.Resources.ttctrlQDelete, Dialogs.Text(box))),
                list =>
                {
                    // Only "Internal" is left in the list.
                    Assert.Single(Dialogs.Field<RecordList>(list, "recordList").Items);
                    Dialogs.Click(list, "buttOK_Click");
                });
            Assert.Equal(Properties.Resources.strBuiltInNoDeleteAllowed, refusal);
            Assert.Equal("Internal", Query("SELECT name FROM cli"));
        }

        [Fact]
        public void ContactWithoutNameIsRefusedAndTheFormStaysOpen()
        {
            TestHome.Fresh();
            string refusal = null;
            MainMenu("miContacts_Click",
                list => Dialogs.Click(list, "buttNew_Click"),
                cli =>
                {
                    Enter(Dialogs.Field<TextBox>(cli, "fldAdr1"), "1 Main Street");
                    Dialogs.Click(cli, "buttOK_Click");
                },
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                cli =>
                {
                    Assert.IsType<FormEditCli>(cli);
                    Assert.True(cli.Visible);
                    // The cancel handler is looked up on FormEditBase with non-public instance
                    // flags, because that is where it is declared.
                    typeof(FormEditBase).GetMethod("buttCancel_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(cli, new object[] { cli, EventArgs.Empty });
                },
                list => Dialogs.Click(list, "buttOK_Click"));
            // The missing-field message names the field by its control name, fldName.
            Assert.Equal(string.Format(Properties.Resources.ttctrlDataRequiredWithField, "fldName"), refusal);
            Assert.Equal("Internal", Query("SELECT name FROM cli"));
        }

        [Fact]
        public void ContactWithANameInUseIsRefusedAndTheFormStaysOpen()
        {
            TestHome.Fresh();
            string refusal = null;
            MainMenu("miContacts_Click",
                list => Dialogs.Click(list, "buttNew_Click"),
                cli =>
                {
                    // "internal" differs from the built-in name only in case and is still refused,
                    // so the uniqueness check ignores case.
                    Enter(Dialogs.Field<TextBox>(cli, "fldName"), "internal");
                    Dialogs.Click(cli, "buttOK_Click");
                },
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                cli =>
                {
                    Assert.True(cli.Visible);
                    Enter(Dialogs.Field<TextBox>(cli, "fldName"), "Internal 2");
                    Dialogs.Click(cli, "buttOK_Click");
                },
                list => Dialogs.Click(list, "buttOK_Click"));
            Assert.Equal(Properties.Resources.ttctrlMustBeUnique, refusal);
            // The list is ordered by nr, so the row saved after the refusal comes second.
            Assert.Equal("Internal|Internal 2", Query("SELECT name FROM cli ORDER BY nr"));
        }

        [Fact]
        public void NewProjectWithTypeAndChosenContactIsSaved()
        {
            TestHome.Fresh();
            Sql("INSERT INTO cli (name) VALUES (@p0)", "Acme Ltd");
            MainMenu("miProjects_Click",
                list => Dialogs.Click(list, "buttNew_Click"),
                proj =>
                {
                    Enter(Dialogs.Field<TextBox>(proj, "fldProjNr"), "P-7");
                    Enter(Dialogs.Field<TextBox>(proj, "fldName"), "Bridge");
                    Pick(Dialogs.Field<ComboList>(proj, "fldProjType"), 1);
                    // The contact button opens a contact list answered by the next action, and the
                    // chosen contact becomes the project's cli_nr.
                    Dialogs.Click(proj, "fldMainCli_Click");
                },
                contacts =>
                {
                    Select(contacts, "Acme Ltd");
                    Dialogs.Click(contacts, "buttOK_Click");
                },
                proj => Dialogs.Click(proj, "buttOK_Click"),
                list => Dialogs.Click(list, "buttOK_Click"));
            // emp_nr is 1, the seeded user, although the form never set it.
            Assert.Equal("P-7|1|Acme Ltd|1", Query("SELECT proj.projnr, proj.projtype_nr, cli.name, proj.emp_nr FROM proj, cli WHERE proj.cli_nr=cli.nr AND proj.name='Bridge'"));
        }

        [Fact]
        public void NewTaskWithTypeBusinessAreaAndPriceIsSaved()
        {
            TestHome.Fresh();
            MainMenu("miServices_Click",
                list => Dialogs.Click(list, "buttNew_Click"),
                ser =>
                {
                    // a new task is billable: its prices can be entered
                    Assert.True(Dialogs.Field<TextBox>(ser, "fldPrice1").Enabled);
                    Enter(Dialogs.Field<TextBox>(ser, "fldDescription"), "Driving");
                    // Index 4 of the type list is saved as type "D", and index 2 of the business
                    // area list as busarea_nr 2.
                    Pick(Dialogs.Field<ComboList>(ser, "fldType"), 4);
                    Pick(Dialogs.Field<ComboList>(ser, "fldBusarea"), 2);
                    Enter(Dialogs.Field<TextBox>(ser, "fldPrice1"), "40");
                    Dialogs.Click(ser, "buttOK_Click");
                },
                list =>
                {
                    // the saved row shows its type's caption, as the list shows it when loaded
                    RecordList records = Dialogs.Field<RecordList>(list, "recordList");
                    // The new row is appended last in the list.
                    int row = records.Items.Count - 1;
                    Assert.Equal("Driving", records.GetDataRow(row)[TableSer.LIST_NAME].Str);
                    Assert.Equal(TTSerType.FindCaptionFromSerType("D"), records.GetDataRow(row)[TableSer.LIST_TYPE].Str);
                    Dialogs.Click(list, "buttOK_Click");
                });
            // price1 is cast to INTEGER, so the text compared is "40" however the decimal column
            // formats.
            Assert.Equal("D|2|40", Query("SELECT type, busarea_nr, CAST(price1 AS INTEGER) FROM ser WHERE name='Driving'"));
        }

        [Fact]
        public void GroupsRenamesAContactTypeAndAProjectType()
        {
            TestHome.Fresh();
            MainMenu("miGroups_Click",
                groups =>
                {
                    ListBox names = Dialogs.Field<ListBox>(groups, "lstbxGroups");
                    ComboBox register = Dialogs.Field<ComboBox>(groups, "cmbRegister");
                    names.SelectedIndex = 1;
                    Enter(Dialogs.Field<TextBox>(groups, "fldNewValue"), "Customers");
                    // Focusing the register list makes the value box lose the focus and validate,
                    // which commits "Customers" before the register changes.
                    Enter(register, null);
                    register.SelectedIndex = 1;
                    names.SelectedIndex = 3;
                    Enter(Dialogs.Field<TextBox>(groups, "fldNewValue"), "Fixed price");
                    Dialogs.Click(groups, "buttOK_Click");
                });
            // Index 1 of the contact types renamed clitype nr 1, and index 3 of the project types
            // renamed projtype nr 3; the untouched neighbours keep "Group 3".
            Assert.Equal("Customers|Group 3", Query("SELECT name FROM clitype WHERE nr IN (1, 2) ORDER BY nr"));
            Assert.Equal("Group 3|Fixed price", Query("SELECT name FROM projtype WHERE nr IN (2, 3) ORDER BY nr"));
        }

        [Fact]
        public void UserEditsTheEmployeeRowAndTheProgramTakesItUp()
        {
            TestHome.Fresh();
            MainMenu("miUser_Click",
                emp =>
                {
                    Assert.IsType<FormEditEmp>(emp);
                    Enter(Dialogs.Field<TextBox>(emp, "fldName"), "Ann Smith");
                    Enter(Dialogs.Field<TextBox>(emp, "fldInit"), "AS");
                    Dialogs.Click(emp, "buttOK_Click");
                });
            Assert.Equal("Ann Smith|AS", Query("SELECT name, init FROM emp WHERE nr=1"));
            // After OK the program holds the new initials in memory, not only in the emp row.
            Assert.Equal("AS", TTSystem.EmpInit);
        }

        [Fact]
        public void UserSeesAndChangesTheWorkTimePerDayOnTheSettingsPage()
        {
            TestHome.Fresh();
            MainMenu("miUser_Click",
                emp =>
                {
                    LinkLabel hours = Dialogs.Field<LinkLabel>(emp, "fldWorkTimeHour");
                    // Passing no text only selects the Settings page and focuses the link, so the
                    // labels are shown as laid out.
                    Enter(hours, null);
                    Assert.Equal("8 h 0 m", WorkTime(emp));
                    // The links show on their page's window, not on Mono's hidden parking window.
                    foreach (LinkLabel link in new[] { hours, Dialogs.Field<LinkLabel>(emp, "fldWorkTimeMin") })
                    {
                        Assert.Equal(link.Parent.PointToScreen(link.Location), link.PointToScreen(System.Drawing.Point.Empty));
                    }
                    Dialogs.Tap(hours);
                },
                time =>
                {
                    Assert.IsType<FormSelectElapsedTime>(time);
                    Dialogs.Field<ListBox>(time, "lstbxHour").SelectedIndex = 7;
                    // Hour index 7 and minute index 6 are saved as 7 h 30 m, as the final query
                    // expects.
                    Dialogs.Field<ListBox>(time, "lstbxMinute").SelectedIndex = 6;
                    Dialogs.Click(time, "buttOK_Click");
                },
                emp => Dialogs.Click(emp, "buttOK_Click"),
                main => Dialogs.Click(main, "miUser_Click"),
                Dialogs.Close(DialogResult.Cancel, emp => Assert.Equal("7 h 30 m", WorkTime(emp))));
            Assert.Equal("7|30", Query("SELECT worktime_hour, worktime_min FROM emp WHERE nr=1"));
        }

        // Opens the main window, runs the File menu item, answers the forms it opens, then exits.
        private static void MainMenu(string menuHandler, params Action<Form>[] answers)
        {
            // The queue is ordered: menu click, the test's answers, then the main window again,
            // Exit and Yes. If a test answers too few or too many forms, the FormListTrans check
            // fails.
            List<Action<Form>> all = new List<Action<Form>>();
            all.Add(main => Dialogs.Click(main, menuHandler));
            all.AddRange(answers);
            all.Add(main =>
            {
                Assert.IsType<FormListTrans>(main);
                Dialogs.Click(main, "miExit_Click");
            });
            all.Add(Dialogs.Close(DialogResult.Yes));
            // TTSystem.SetMainForm registers the window before Application.Run shows it. Run
            // returns once Exit is confirmed, so the queries that follow see the final data.
            Dialogs.Answer(() => Application.Run(TTSystem.SetMainForm(new FormListTrans())), all.ToArray());
        }

        // Selects the field's tab, gives it the focus and types the text; leaving it validates it.
        private static void Enter(Control field, string text)
        {
            // Every enclosing TabPage is selected, including pages of nested tabs. A control on a
            // page that is not shown is not visible and cannot take the focus.
            for (Control parent = field.Parent; parent != null; parent = parent.Parent)
            {
                TabPage page = parent as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            field.Focus();
            // A null text only moves the focus. The field that had it loses it and validates.
            if (text != null)
            {
                field.Text = text;
            }
        }

        // The work time per day as FormEditEmp's Settings page shows it.
        private static string WorkTime(Form emp)
        {
            return Dialogs.Field<LinkLabel>(emp, "fldWorkTimeHour").Text + " h " + Dialogs.Field<LinkLabel>(emp, "fldWorkTimeMin").Text + " m";
        }

        // Picks a row of the drop-down list as a tap on it does.
        private static void Pick(ComboList combo, int index)
        {
            // Focusing the list first lets the field edited before it validate, as a tap moving to
            // the list would.
            Enter(combo, null);
            combo.SelectedIndex = index;
        }

        // Checks a row of a check list as the space key on the selected row does.
        private static void Toggle(CheckListBox list, int index)
        {
            Enter(list, null);
            list.SelectedIndex = index;
            // OnKeyDown is protected on Control, so it is reached by reflection with a Space key
            // on the row just selected.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { new KeyEventArgs(Keys.Space) });
        }

        // Selects the row of a FormListGeneral that shows the name, as a tap on it does.
        private static void Select(Form list, string name)
        {
            RecordList records = Dialogs.Field<RecordList>(list, "recordList");
            for (int i = 0; i < records.Items.Count; i++)
            {
                // Rows are matched on TableCli's list name column, which also serves the contact
                // list opened from the project form.
                if (records.GetDataRow(i)[TableCli.LIST_NAME].Str == name)
                {
                    records.SelectedIndex = i;
                    return;
                }
            }
            // A name not in the list fails the test instead of acting on another row.
            throw new ArgumentException(name);
        }

        private static SqlCeCommand Command(SqlCeConnection conn, string sql, object[] values)
        {
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // Values bind in order as @p0, @p1 and so on, matching the placeholders in the SQL.
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.Add(new SqlCeParameter { ParameterName = "@p" + i, Value = values[i] });
            }
            return cmd;
        }

        private static void Sql(string sql, params object[] values)
        {
            // Each call opens its own connection and disposes of it, so nothing stays open while
            // the program runs.
            using (SqlCeConnection conn = new SqlCeConnection(TTSystem.ConnectionString))
            {
                conn.Open();
                Command(conn, sql, values).ExecuteNonQuery();
            }
        }

        // The rows' values joined with '|'.
        private static string Query(string sql)
        {
            List<string> values = new List<string>();
            using (SqlCeConnection conn = new SqlCeConnection(TTSystem.ConnectionString))
            {
                conn.Open();
                using (SqlCeResultSet rs = Command(conn, sql, new object[0]).ExecuteResultSet(ResultSetOptions.None))
                {
                    // Every column of every row is added in order; a NULL gives an empty string,
                    // so no rows at all gives "".
                    while (rs.Read())
                    {
                        for (int i = 0; i < rs.FieldCount; i++)
                        {
                            values.Add(Convert.ToString(rs.GetValue(i)));
                        }
                    }
                }
            }
            return string.Join("|", values);
        }
    }
}
