using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBZTS.Tests
{
    /// <summary>
    /// Drives the program's windows: reaches their private parts and answers their modal dialogs.
    /// </summary>
    public static class Ui
    {
        static Ui()
        {
            // an exception in a window fails the test instead of waiting behind Mono's error dialog
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Data.StartEmpty();
        }

        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Runs an action on the next modal window of a type (a MessageBox: "MessageBoxForm") once it shows.
        /// </summary>
        private static readonly List<Timer> _pending = new List<Timer>();

        public static void Answer(string typeName, Action<Form> answer)
        {
            Timer timer = new Timer();
            _pending.Add(timer);
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                if (form != null)
                {
                    timer.Stop();
                    _pending.Remove(timer);
                    answer(form);
                }
            };
            timer.Start();
        }

        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(typeof(T).Name, f => answer((T)f));
        }

        public static void AnswerMessage(DialogResult result, List<string> texts = null)
        {
            Answer("MessageBoxForm", f =>
            {
                texts?.Add(f.Text + " " + string.Join(" ", AllControls(f).Select(c => c.Text)) + " " + Get<string>(f, "msgbox_text"));
                f.DialogResult = result;
            });
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }

        public static void Click(Form form, string buttonText)
        {
            AllControls(form).OfType<Button>().First(b => b.Text == buttonText).PerformClick();
        }

        public static void SetText(Form form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static Form1 StartProgram()
        {
            // answers a test left unused do not reach the next test's windows
            _pending.ForEach(t => t.Stop());
            _pending.Clear();
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Starts the program with a tournament open, as File > Open Tournament leaves it.
        /// </summary>
        public static Form1 StartProgram(Tournament t)
        {
            Form1 form = StartProgram();
            Call(form, "_ShowTournament", t);
            return form;
        }

        public static void Menu(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// Answers a file dialog of the program with a file.
        /// </summary>
        public static void AnswerFile(FileDialog dialog, string path)
        {
            Answer("DialogForm", f =>
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        /// <summary>
        /// Answers the round dialog with a round, then the print dialog with OK.
        /// </summary>
        public static void AnswerRoundAndPrint(int round)
        {
            Answer<DlgRoundSelect>(d =>
            {
                Get<ComboBox>(d, "cboRound").SelectedItem = round;
                Click(d, "OK");
                AnswerPrint();
            });
        }

        public static void AnswerPrint()
        {
            Answer("DialogForm", f => Click(f, "OK"));
        }
    }
}
