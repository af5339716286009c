/*
 * Runs the program's start the way Program.Main does. The licence form is given a made-up code,
 * which is refused, and then cancelled; the main window opens on the fresh data and exits. Each
 * test first resets the home folder, then answers the forms in the order they come on top.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // Program.Main's path: the licence check, then (behind it) the main window that RunProgram runs.
    public class StartTests
    {
        [Fact]
        public void LicenceDialogRefusesAMadeUpCodeAndCancelEndsTheStart()
        {
            TestHome.Fresh();
            string refusal = null;
            bool started = true;
            // Three answers, in order: the licence form, then the refusal box its OK opens, then
            // the licence form again once the box has closed.
            Dialogs.Answer(() => started = TTSystem.Aux(null),
                aux =>
                {
                    Assert.IsType<FormAux>(aux);
                    Dialogs.Field<TextBox>(aux, "fldCompany").Text = "Made-up Company";
                    Dialogs.Field<TextBox>(aux, "fldName").Text = "Made-up User";
                    Dialogs.Field<TextBox>(aux, "fldCode").Text = "03-11-22-33-44-55-66-77-88-99-AA-BB";
                    Dialogs.Click(aux, "buttOK_Click");
                },
                Dialogs.Close(DialogResult.OK, box => refusal = Dialogs.Text(box)),
                aux => Dialogs.Click(aux, "buttCancel_Click"));
            Assert.False(started);
            Assert.Equal(Properties.Resources.strIL, refusal);
            Assert.Equal(string.Empty, TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_LICCODE));
        }

        [Fact]
        public void MainWindowOpensWithTodaysListAndExitSavesTheSettings()
        {
            TestHome.Fresh();
            // Deleted so that the file existing at the end shows SaveSettings wrote it.
            File.Delete(TestHome.File("ttmo.xml"));
            int rows = -1;
            Dialogs.Answer(() => Application.Run(TTSystem.SetMainForm(new FormListTrans())),
                main =>
                {
                    FormListTrans list = (FormListTrans) main;
                    rows = list.TransList.Items.Count;
                    // Exit asks a question; the next answer closes it with Yes, which ends
                    // Application.Run.
                    Dialogs.Click(list, "miExit_Click");
                },
                Dialogs.Close(DialogResult.Yes));
            TTSystem.SaveSettings();
            Assert.Equal(0, rows);
            Assert.True(File.Exists(TestHome.File("ttmo.xml")));
        }
    }
}
