using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BarCode.Tests
{
    /// <summary>
    /// Drives the program's windows as a person would: runs a step on an STA thread and answers every dialog and
    /// message box that the step shows (the message texts are kept).
    /// </summary>
    public sealed class Ui
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Func<Form, Ui, bool> _onDialog;
        private readonly HashSet<Form> _busy = new HashSet<Form>();
        private readonly HashSet<Form> _done = new HashSet<Form>();

        private Ui(Func<Form, Ui, bool> onDialog)
        {
            _onDialog = onDialog;
        }

        /// <summary>
        /// Runs the step; onDialog gets each other modal form shown (again on each tick, never re-entered) and returns
        /// true once it has answered it; a print dialog it does not answer is confirmed.
        /// </summary>
        public static Ui Run(Action step, Func<Form, Ui, bool> onDialog = null)
        {
            Ui ui = new Ui(onDialog);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) => ui.Answer();
                    timer.Start();
                    try
                    {
                        step();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true; // a step left hanging does not keep the test run from ending
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("UI step did not finish; open: " + string.Join(",", ui.Messages));
            }
            if (error != null)
            {
                throw new Exception("UI step failed", error);
            }
            return ui;
        }

        /// <summary>
        /// Shows a form as the program's start runs it: one that closes itself while loading (Mono throws then) stays closed.
        /// </summary>
        public static void Show(Form form)
        {
            try
            {
                form.Show();
            }
            catch (ObjectDisposedException) when (form.IsDisposed)
            {
            }
        }

        /// <summary>Lets the step's windows work (up to about two seconds) until done.</summary>
        public static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Finds a control of a form by its name.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>Reads a private field of a form (the Designer's controls are private).</summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            FieldInfo field = null;
            while (field == null && type != null)
            {
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                type = type.BaseType;
            }
            return (T)field.GetValue(owner);
        }

        /// <summary>Presses a button of the print dialog ("OK" prints, "Cancel" does not); false for any other form.</summary>
        public static bool PressPrint(Form form, string button)
        {
            Button press = form.GetType().Name == "DialogForm" && form.Text == "Print"
                ? form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button) : null;
            press?.PerformClick();
            return press != null;
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || _done.Contains(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    _done.Add(form);
                    Messages.Add(Field<string>(form, "msgbox_text"));
                    Field<Button[]>(form, "buttons")[0].PerformClick();
                }
                else if (form.Modal && _busy.Add(form))
                {
                    // A print dialog that the step's own answers leave is confirmed, as a user printing would.
                    if ((_onDialog != null && _onDialog(form, this)) || PressPrint(form, "OK"))
                    {
                        _done.Add(form);
                    }
                    _busy.Remove(form);
                }
            }
        }
    }
}
