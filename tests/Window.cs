using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dalrimex.Tests
{
    /// <summary>
    /// A Form1 made and shown as Program makes it; its handlers and fields are reached by name.
    /// </summary>
    sealed class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public Window()
        {
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)Field(name).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            Field(name).SetValue(Form, value);
        }

        public void Call(string handler)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
        }

        public Control Control(string name)
        {
            return Get<Control>(name);
        }

        public string Text(string control)
        {
            return Control(control).Text;
        }

        public ListView List(string name)
        {
            return Get<ListView>(name);
        }

        public string Cell(string list, int row, int column)
        {
            return List(list).Items[row].SubItems[column].Text;
        }

        /// <summary>
        /// Calls a handler that opens dialogs one after another, lets each reply answer the next
        /// dialog and returns the dialogs' captions and texts, or null when none opened.
        /// </summary>
        public string Answer(string handler, params Action<Form>[] replies)
        {
            string seen = null;
            int next = 0;
            Form last = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f != last && f.Visible);
                if (dialog == null) return;
                last = dialog;
                if (++next == replies.Length) timer.Stop();
                seen += dialog.Text + "|" + string.Join("|", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog)));
                replies[next - 1](dialog);
            };
            timer.Start();
            try
            {
                Call(handler);
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static void Ok(Form dialog)
        {
            dialog.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the stand-in board's line (DALRIMEX_PORT, set by tests/run.sh) with button88 and
        /// runs one link check at the given address.
        /// </summary>
        public void Connect(string address = "10")
        {
            Control("comboBox4").Text = Environment.GetEnvironmentVariable("DALRIMEX_PORT");
            Control("comboBox10").Text = address;
            Call("button88_Click");
            Call("timer_cs_Tick");
        }

        /// <summary>
        /// Ticks a stepping timer by hand until it stops itself.
        /// </summary>
        public void RunTimer(string timer)
        {
            for (int i = 0; i < 200 && Get<Timer>(timer).Enabled; i++) Call(timer + "_Tick");
            Assert.False(Get<Timer>(timer).Enabled);
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        FieldInfo Field(string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        }
    }
}
