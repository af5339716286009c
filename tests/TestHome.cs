using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeTrackMobile.Tests
{
    // The program's home (the folder of TimeTrackMobile.exe, TTSystem.HomePath) laid out as at a first
    // start: the registry value the device would have, and a fresh copy of the shipped data of org/.
    internal static class TestHome
    {
        internal static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(TTSystem).Assembly.CodeBase).LocalPath);

        static TestHome()
        {
            // TTSystem's static constructor reads this value; without it, it shows a modal box.
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Shell").SetValue("HasKeyboard", 1);
        }

        // Copies the shipped database, settings and report files over the ones in the home folder, loads
        // the settings and finds the employee, as Program.Main does after the licence check.
        internal static void Fresh()
        {
            foreach (string name in new[] { "ttmo.ttm", "ttmo.xml", "ttmorep.css", "ttmoreptra.xml" })
            {
                System.IO.File.Copy(Path.Combine(Dir, "org", name), Path.Combine(Dir, name), true);
            }
            TTSystem.LoadSettings();
            Assert.True(TTSystem.CheckDBVersionAndEmpFind());
            // The program runs one message loop, the tests one each; Mono disposes the list's one
            // progress box when the loop it is shown in ends, so a later test gets a new one.
            System.Reflection.FieldInfo progress = typeof(RecordList).GetField("m_ModelessDlg", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            if (((Form)progress.GetValue(null)).IsDisposed)
            {
                progress.SetValue(null, new FormProgress(Properties.Resources.ttctrlLoading));
            }
        }

        internal static string File(string name)
        {
            return Path.Combine(Dir, name);
        }
    }

    // Answers the forms, dialogs and message boxes that an action opens, one answer a form, in order:
    // a timer that runs inside the message loop hands each new top form to the next answer.
    internal static class Dialogs
    {
        internal static void Answer(Action action, params Action<Form>[] answers)
        {
            Run(action, false, answers);
        }

        // The main window behind the licence check as Program.RunProgram runs it; the action, its
        // dialogs, then Exit + Yes. With eachOnce each form gets one answer: a dialog closed by an
        // answer leaves its message loop only at a later message, and a tick in between finds the
        // form below it (the main window or the dialog that opened it) on top again, which would
        // otherwise get the next answer.
        internal static void InMainWindow(Action<FormListTrans> action, bool eachOnce, params Action<Form>[] dialogs)
        {
            Action<Form>[] answers = new Action<Form>[dialogs.Length + 2];
            answers[0] = main =>
            {
                action((FormListTrans) main);
                Click(main, "miExit_Click");
            };
            dialogs.CopyTo(answers, 1);
            answers[answers.Length - 1] = Close(DialogResult.Yes);
            Run(() => Application.Run(TTSystem.SetMainForm(new FormListTrans())), eachOnce, answers);
        }

        private static void Run(Action action, bool eachOnce, Action<Form>[] answers)
        {
            int next = 0;
            Form last = null;
            HashSet<Form> answered = new HashSet<Form>();
            List<Form> older = new List<Form>();
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = null;
                List<Form> open = new List<Form>();
                foreach (Form form in Application.OpenForms)
                {
                    open.Add(form);
                    if (form.Visible)
                    {
                        top = form;
                    }
                }
                // A dialog that an answer closed leaves its message loop only at a later message; until
                // then a form that was open before it was answered may be on top, and the program has not
                // yet gone on. A form its answer opened is answered.
                if (top == null || (eachOnce ? answered.Contains(top) : top == last) || next >= answers.Length || !Current(top)
                    || (last != null && last.Modal && (!last.Visible || last.DialogResult != DialogResult.None) && older.Contains(top)))
                {
                    return;
                }
                older = open;
                last = top;
                answered.Add(top);
                Action<Form> answer = answers[next++];
                // Answered from the message queue, not inside the tick, so that a dialog the answer
                // opens gets its own ticks.
                top.BeginInvoke((MethodInvoker) delegate
                {
                    try
                    {
                        answer(top);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        top.Close();
                    }
                });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("Answering a dialog failed", failure);
            }
            Assert.Equal(answers.Length, next);
        }

        // The program's forms are answered once they are the current form, which their Load makes
        // them and their closing undoes: a dialog that is closing, or not loaded yet, is not.
        internal static bool Current(Form form)
        {
            return !(form is FormBase) || form == typeof(FormBase).GetField("m_CrntForm",
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        }

        // The text a form shows: a message box's message, else the form's caption.
        internal static string Text(Form form)
        {
            System.Reflection.FieldInfo message = form.GetType().GetField("msgbox_text",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return message != null ? (string) message.GetValue(form) : form.Text;
        }

        // Runs a private handler of a form (a menu item's or button's Click) as the user's click does.
        internal static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(target, new object[] { target, EventArgs.Empty });
        }

        // A tap on a control (a button, a link) as the user's tap raises its Click.
        internal static void Tap(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        // A private field of a form (a control, a list).
        internal static T Field<T>(object target, string name)
        {
            return (T) target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .GetValue(target);
        }

        // An answer that records the dialog's text and closes it with the given result.
        internal static Action<Form> Close(DialogResult result, Action<Form> seen = null)
        {
            return form =>
            {
                if (seen != null)
                {
                    seen(form);
                }
                form.DialogResult = result;
            };
        }
    }
}
