/*
 * Runs the main window's Options, License, About, web and contact menu jobs and checks what they
 * show, save or hand out. InMainWindow runs the window through Dialogs.InMainWindow and then saves
 * the settings to ttmo.xml. Tests that change settings restore the defaults in a finally block,
 * because the values stay in memory for later tests in the same process. Outside effects are
 * caught in two ways: standard error is captured for the phone and mail messages, and pages handed
 * to xdg-open land in a log written by a script placed first on PATH. Rows are seeded directly
 * with ProgramRows.NewRow.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlServerCe;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // From the main window (behind the licence check, as Program.RunProgram runs it): Options,
    // License, About, Help/Home page/Buy, the contact menu (Call, SMS, E-mail, Web) and Exit.
    public class OptionsJobsTests
    {
        [Fact]
        public void OptionsOkSavesFontTermAndFlagAndTheMainWindowFollows()
        {
            TestHome.Fresh();
            string restart = null;
            object fontShown = null;
            System.Drawing.Font mainFont = null;
            try
            {
                InMainWindow(main =>
                    {
                        Dialogs.Click(main, "miOptions_Click");
                        // The click returns only after the Options dialog and its message box are
                        // answered, so the font read here is the one applied after OK.
                        mainFont = main.Font;
                    },
                    options =>
                    {
                        fontShown = Dialogs.Field<ComboClone>(options, "cmbFontName").SelectedItem;
                        Dialogs.Field<ComboClone>(options, "cmbFontSize").SelectedIndex = 1;   // 7
                        Dialogs.Field<ComboClone>(options, "cmbTermName").SelectedIndex = 2;   // |CLISING|
                        TextBox term = Dialogs.Field<TextBox>(options, "txtTermValue");
                        // The form's KeyDown handler runs as a typed key would, before the term
                        // text changes.
                        KeyDown(options, "txtTermValue_KeyDown", term);
                        term.Text = "Customer";
                        Dialogs.Field<CheckBox>(options, "cbDecTimes").Checked = true;
                        Dialogs.Click(options, "buttOK_Click");
                    },
                    Dialogs.Close(DialogResult.OK, box => restart = Dialogs.Text(box)));

                Assert.Equal("Tahoma", fontShown);   // the shipped font
                Assert.Equal(Properties.Resources.strMustRestartApp, restart);
                Assert.Equal(7f, mainFont.Size);
                XmlDocument saved = new XmlDocument();
                // The file was written by the SaveSettings call in InMainWindow after the window
                // closed.
                saved.Load(TestHome.File("ttmo.xml"));
                Assert.Equal("Tahoma", Setting(saved, "FontName"));
                Assert.Equal("7", Setting(saved, "FontSize"));
                Assert.Equal("Customer", Setting(saved, "|CLISING|"));
                Assert.Equal("1", Setting(saved, "DecTimes"));
                // Reloading from the file shows that font size and decimal times survive a save
                // and a load.
                TTSystem.LoadSettings();
                Assert.Equal(7f, TTSystem.Font.Size);
                Assert.True(TTSystem.DecTimes);
            }
            finally
            {
                RestoreDefaultSettings();
            }
        }

        [Fact]
        public void OptionsRefusesPasswordsThatDoNotMatch()
        {
            TestHome.Fresh();
            string refusal = null;
            bool stayedOpen = false;
            InMainWindow(main => Dialogs.Click(main, "miOptions_Click"),
                options =>
                {
                    KeyDown(options, "txtPassword_KeyDown", Dialogs.Field<TextBox>(options, "txtPassword"));
                    Dialogs.Field<TextBox>(options, "txtPassword").Text = "secret";
                    // The two entries differ only in the case of one letter, and that is enough to
                    // refuse them.
                    Dialogs.Field<TextBox>(options, "txtConfirmPW").Text = "secreT";
                    Dialogs.Click(options, "buttOK_Click");
                },
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                options =>
                {
                    stayedOpen = options.Visible;
                    // Closing with Cancel ends the dialog without saving, so the stored password
                    // setting stays empty.
                    options.DialogResult = DialogResult.Cancel;
                });
            Assert.Equal(Properties.Resources.strPWMismatch, refusal);
            Assert.True(stayedOpen);
            Assert.Equal(string.Empty, TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_CODE));
        }

        [Fact]
        public void LicenseFromTheMenuShowsTheStoredLicenceAndRefusesAMadeUpCode()
        {
            TestHome.Fresh();
            TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_COMPANY, "Stored Company");
            TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_USER, "Stored User");
            TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_LICCODE, "01-02-03");
            string[] shown = null;
            string refusal = null;
            bool stayedOpen = false;
            try
            {
                InMainWindow(main => Dialogs.Click(main, "miLicense_Click"),
                    aux =>
                    {
                        shown = new[] { Dialogs.Field<TextBox>(aux, "fldCompany").Text, Dialogs.Field<TextBox>(aux, "fldName").Text,
                            Dialogs.Field<TextBox>(aux, "fldCode").Text };
                        // The code typed over the stored one is rejected by the licence check, and
                        // the stored code is kept, as the last assertion shows.
                        Dialogs.Field<TextBox>(aux, "fldCode").Text = "03-11-22-33-44-55-66-77-88-99-AA-BB";
                        Dialogs.Click(aux, "buttOK_Click");
                    },
                    Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                    aux =>
                    {
                        // From the menu the dialog has no Cancel and closes only with a valid code,
                        // which no test has: let it close as a cancelable one does, without Exit.
                        stayedOpen = aux.Visible && Dialogs.Field<MainMenu>(aux, "mainMenu1").MenuItems.Count == 1;
                        ((FormAux) aux).AllowCancel = true;
                        // Setting DialogResult ends the modal loop once AllowCancel permits it.
                        aux.DialogResult = DialogResult.Cancel;
                    });
                Assert.Equal(new[] { "Stored Company", "Stored User", "01-02-03" }, shown);
                Assert.Equal(Properties.Resources.strIL, refusal);
                Assert.True(stayedOpen);
                Assert.Equal("01-02-03", TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_LICCODE));
            }
            finally
            {
                RestoreDefaultSettings();
            }
        }

        [Fact]
        public void AboutShowsNameVersionAndMemoryFigures()
        {
            TestHome.Fresh();
            string about = null;
            string memory = null;
            InMainWindow(main => Dialogs.Click(main, "miAbout_Click"),
                form =>
                {
                    about = Dialogs.Field<TextBox>(form, "txtAbout").Text;
                    Dialogs.Click(form, "buttMemory_Click");
                },
                Dialogs.Close(DialogResult.OK, box => memory = Dialogs.Text(box)),
                form => Dialogs.Click(form, "buttOK_Click"));
            Assert.Contains(TTSystem.GetProgramName() + ", " + TTSystem.GetVersion(), about);
            Assert.StartsWith(Properties.Resources.strMemPhys, memory);
            Assert.Contains(Properties.Resources.strMemLoad, memory);
            // Free / total MB (free %) of this machine, as the native GlobalMemoryStatus stand-in answers.
            System.Text.RegularExpressions.Match phys = System.Text.RegularExpressions.Regex.Match(memory,
                @"^([\d.,]+) / ([\d.,]+) MB \((\d+) %\)", System.Text.RegularExpressions.RegexOptions.Multiline);
            Assert.True(phys.Success, memory);
            double free = double.Parse(phys.Groups[1].Value), total = double.Parse(phys.Groups[2].Value);
            Assert.True(total > 0);
            // The percent may be the floor of free*100/total or one below it. With 3000 of 8000 MB
            // free, 37.5 gives 37, so 36 to 37 passes.
            Assert.InRange(int.Parse(phys.Groups[3].Value), (int) (free * 100 / total) - 1, (int) (free * 100 / total));
        }

        [Fact]
        public void HelpHomePageAndBuyHandTheirPagesToTheOpener()
        {
            TestHome.Fresh();
            // Three pages are expected, so Opened waits for three log lines.
            string opened = Opened(() => InMainWindow(main =>
            {
                Dialogs.Click(main, "miHelp_Click");
                Dialogs.Click(main, "miHome_Click");
                Dialogs.Click(main, "miBuy_Click");
            }), 3);
            // Three processes: their lines may come in any order.
            string[] lines = opened.TrimEnd('\n').Split('\n');
            // Sorting makes the comparison independent of which opener process wrote first.
            Array.Sort(lines, StringComparer.Ordinal);
            Assert.Equal(new[]
                {
                    "file://" + TestHome.Dir + "/HTML/index.html",
                    "http://www.shareit.com/product.html?productid=300148075",
                    "http://www.vendor.example/timetrackmobile.html",
                },
                lines);
            // The help page is a file under the test home that is opened by a file URL.
            Assert.True(File.Exists(Path.Combine(TestHome.Dir, "HTML", "index.html")));
        }

        [Fact]
        public void ContactMenuCallsTextsMailsAndOpensTheWebOfTheTransactionsContact()
        {
            TestHome.Fresh();
            // The contact has a web address, and its object has an e-mail address, a phone number
            // and a mobile number, so each menu item has something to use.
            long cli = ProgramRows.NewRow(new TableCli(), null, rs =>
            {
                rs.SetString(TableCli.EDIT_NAME, "Acme");
                rs.SetString(TableCli.EDIT_WWW, "www.acme.example");
            });
            long att = ProgramRows.NewRow(new TableAtt(), new object[] { cli }, rs =>
            {
                rs.SetString(TableAtt.EDIT_NAME, "Anna");
                rs.SetString(TableAtt.EDIT_EMAIL, "anna@acme.example");
                rs.SetString(TableAtt.EDIT_PHONE, "08-123 45");
                rs.SetString(TableAtt.EDIT_MOBPHONE, "070-987 65");
            });
            NewTrans(cli, att);

            string[] choices = null;
            string messages = null;
            // Standard error is captured inside the PATH change, so both the messages and the
            // opened page come from the same run.
            string opened = Opened(() => messages = StdErr(() => InMainWindow(main =>
                {
                    SelectFirst(main);
                    Dialogs.Click(main, "micEmail_Click");
                    Dialogs.Click(main, "micPhone_Click");
                    Dialogs.Click(main, "micSMS_Click");
                    Dialogs.Click(main, "micWeb_Click");
                },
                list =>
                {
                    ListBox numbers = Dialogs.Field<ListBox>(list, "lstBox");
                    choices = new[] { numbers.Items[0].ToString(), numbers.Items[1].ToString() };
                    // The phone menu offers the phone then the mobile number; index 1 dials the
                    // mobile.
                    numbers.SelectedIndex = 1;
                    list.DialogResult = DialogResult.OK;
                },
                list => list.DialogResult = DialogResult.OK)), 1);

            Assert.Equal(new[] { "08-123 45", "070-987 65" }, choices);
            Assert.Contains("E-mail to ", messages);
            Assert.Contains("<anna@acme.example>", messages);
            Assert.Contains("Dial 070-987 65", messages);
            Assert.Contains("SMS to 08-123 45", messages);
            Assert.Equal("http://www.acme.example\n", opened);
        }

        [Fact]
        public void ContactMenuWithoutNumberAddressOrWebShowsTheProgramsMessage()
        {
            TestHome.Fresh();
            long cli = ProgramRows.NewRow(new TableCli(), null, rs => rs.SetString(TableCli.EDIT_NAME, "Bare"));
            long att = ProgramRows.NewRow(new TableAtt(), new object[] { cli }, rs => rs.SetString(TableAtt.EDIT_NAME, "Nobody"));
            NewTrans(cli, att);
            string[] shown = new string[3];
            InMainWindow(main =>
                {
                    SelectFirst(main);
                    Dialogs.Click(main, "micPhone_Click");
                    Dialogs.Click(main, "micEmail_Click");
                    Dialogs.Click(main, "micWeb_Click");
                },
                Dialogs.Close(DialogResult.OK, box => shown[0] = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.OK, box => shown[1] = Dialogs.Text(box)),
                Dialogs.Close(DialogResult.OK, box => shown[2] = Dialogs.Text(box)));
            string none = Properties.Resources.strNoUrlEmailOrNumber;
            // Each of the three menu items shows the same message when there is nothing to use.
            Assert.Equal(new[] { none, none, none }, shown);
        }

        // The main window as Program.RunProgram runs it; the action, its dialogs, then Exit + Yes and
        // the settings saved as RunProgram saves them after the window closes.
        static void InMainWindow(Action<FormListTrans> action, params Action<Form>[] dialogs)
        {
            Dialogs.InMainWindow(action, false, dialogs);
            // RunProgram saves the settings after its window closes, so the tests do the same
            // here.
            TTSystem.SaveSettings();
        }

        static void SelectFirst(FormListTrans main)
        {
            // NewTrans made the only transaction, so any other row in the list fails the test.
            Assert.Equal(1, main.TransList.Items.Count);
            main.TransList.SelectedIndex = 0;
        }

        // A key press in a text box, as the form's KeyDown handler gets it.
        static void KeyDown(Form form, string handler, TextBox box)
        {
            // The handler is non-public on the form's own type and gets the text box as its
            // sender.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { box, new KeyEventArgs(Keys.A) });
        }

        // Today's transaction for the contact and object, with the defaults the main window's New gives.
        static void NewTrans(long cli, long att)
        {
            long proj = ProgramRows.NewRow(new TableProj(), new object[] { cli }, rs => rs.SetString(TableProj.EDIT_NAME, "Support"));
            long ser = ProgramRows.NewRow(new TableSer(), null, rs => rs.SetString(TableSer.EDIT_NAME, "Service"));
            // Start and end are both the current time cut to whole minutes, in the program's SQL
            // date format.
            string now = TTSystem.DateTime2SqlString(TTSystem.TruncateDT2WholeMinutes(DateTime.Now));
            ProgramRows.NewRow(new TableTrans(false, null),
                new object[] { 0, cli, proj, ser, TTSystem.EmpNr, now, now, "", "Service", att, null, '0', '0', '0', '1' },
                rs => { });
        }

        // What the action writes to standard error (the phone and messaging stand-ins).
        static string StdErr(Action action)
        {
            TextWriter before = Console.Error;
            StringWriter err = new StringWriter();
            Console.SetError(err);
            try
            {
                action();
            }
            finally
            {
                // Standard error is restored even when the action throws, so later tests print
                // normally.
                Console.SetError(before);
            }
            return err.ToString();
        }

        // What the action hands to xdg-open: an opener first on PATH that writes its argument to a file.
        static string Opened(Action action, int count)
        {
            string dir = Path.Combine(TestHome.Dir, "opener");
            string log = Path.Combine(dir, "opened.txt");
            string opener = Path.Combine(dir, "xdg-open");
            Directory.CreateDirectory(dir);
            File.Delete(log);
            // The script appends all its arguments as one line to the log.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$*\" >> '" + log + "'\n");
            Process.Start("chmod", "+x '" + opener + "'").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH makes this script the xdg-open that is found; the
            // old PATH is restored in finally.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string opened = string.Empty;
            // The opener runs as a separate process and may write after the action returns, so the
            // log is polled up to 100 times 50 ms. Three lines ending in '\n' split into four
            // parts, more than the count of 3.
            for (int wait = 0; wait < 100; wait++)
            {
                opened = File.Exists(log) ? File.ReadAllText(log) : string.Empty;
                if (opened.Split('\n').Length > count)
                {
                    break;
                }
                System.Threading.Thread.Sleep(50);
            }
            // After the wait runs out, whatever was read is returned and the assertion shows it.
            return opened;
        }

        static string Setting(XmlDocument settings, string key)
        {
            // The settings are the children of the root's first element, each with key and value
            // attributes.
            foreach (XmlElement set in settings.DocumentElement.FirstChild.ChildNodes)
            {
                if (set.GetAttribute("key") == key)
                {
                    return set.GetAttribute("value");
                }
            }
            // A missing key gives null, so the assertion shows an absent setting.
            return null;
        }

        // The settings live on in memory for the next tests of this process: back to the defaults.
        static void RestoreDefaultSettings()
        {
            // The loop runs over the enum's values from KEY_EMPNR up to and including LastTermKey,
            // resetting each to its default.
            for (TTSystem.PersistKeyEnum key = TTSystem.PersistKeyEnum.KEY_EMPNR; key <= TTSystem.LastTermKey; key++)
            {
                TTSystem.SetSetting(key, TTSystem.GetSettingDefault(key));
            }
            // TestHome.Fresh then resets the files, so the next test starts from the shipped
            // state.
            TestHome.Fresh();
        }
    }
}
