using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppLogic.Forms;
using Xunit;

namespace LorvaDor.Tests
{
    /// <summary>
    /// Plays the operator at the program's windows: from a thread of its own it waits for
    /// each expected window in turn and acts in it on the window's own thread, as a click would
    /// arrive. A modal window that no step expects fails the test and is closed, so that a test
    /// never hangs on it. A new Operator stops the one before it, which a failed test left running.
    /// Messages holds the text of every message box answered.
    /// </summary>
    public class Operator
    {
        public class Step
        {
            public string Name;
            public Func<Form, bool> Matches;
            public Action<Form> Act;
        }

        public readonly List<string> Messages = new List<string>();
        private readonly Step[] steps;
        private readonly Thread thread;
        private volatile bool finished, stopped;
        private static Operator current;
        private string failure;

        public Operator(params Step[] steps)
        {
            if (current != null) current.stopped = true;
            current = this;
            this.steps = steps;
            thread = new Thread(run) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Clicks the button with this text in the window that shows it.
        /// </summary>
        public static Step Click(string text)
        {
            return new Step { Name = "click " + text, Matches = f => find<Button>(f, b => b.Text == text) != null, Act = f => find<Button>(f, b => b.Text == text).PerformClick() };
        }

        /// <summary>
        /// Chooses this file in the file dialog.
        /// </summary>
        public static Step Open(string path)
        {
            return new Step
            {
                Name = "open " + path,
                Matches = f => f.GetType().Name == "DialogForm" && find<Button>(f, b => b.Text == "Open") != null,
                Act = f =>
                {
                    find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    find<Button>(f, b => b.Text == "Open").PerformClick();
                }
            };
        }

        /// <summary>
        /// Types the e-mail and password into the log-in dialog and accepts it.
        /// </summary>
        public static Step LogIn(string user, string password)
        {
            return new Step
            {
                Name = "log in as " + user,
                Matches = f => f is Login,
                Act = f =>
                {
                    f.Controls["tUser"].Text = user;
                    f.Controls["tPassword"].Text = password;
                    ((Button)f.Controls["bAccept"]).PerformClick();
                }
            };
        }

        /// <summary>
        /// Closes the window with this title.
        /// </summary>
        public static Step Close(string title)
        {
            return new Step { Name = "close " + title, Matches = f => f.Text == title, Act = f => f.Close() };
        }

        /// <summary>
        /// Waits for the steps to end; fails the test when one found no window or an unexpected one
        /// came.
        /// </summary>
        public void Done()
        {
            finished = true;
            thread.Join();
            Assert.True(failure == null, failure);
        }

        private static T find<T>(Control parent, Predicate<T> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c is T && c.Visible && match((T)c) ? (T)c : find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        private static List<Form> openForms()
        {
            try
            {
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                return forms;
            }
            catch (InvalidOperationException)
            {
                return new List<Form>();
            }
        }

        private void run()
        {
            int next = 0;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!stopped && (next < steps.Length || !finished))
            {
                Thread.Sleep(50);
                if (stopped) return;
                if (next < steps.Length && DateTime.Now > deadline)
                {
                    failure = failure ?? "no window to " + steps[next].Name;
                    next = steps.Length;
                }
                Form form = openForms().FindLast(f => f.Visible);
                if (form == null || !form.Modal && (next == steps.Length || !steps[next].Matches(form))) continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                string message = text == null ? form.Text : (string)text.GetValue(form);
                if (next < steps.Length && steps[next].Matches(form))
                {
                    Step step = steps[next++];
                    deadline = DateTime.Now.AddSeconds(30);
                    ManualResetEvent hidden = new ManualResetEvent(false);
                    form.BeginInvoke(new MethodInvoker(() =>
                    {
                        form.VisibleChanged += (s, e) => hidden.Set();
                        lock (Messages) Messages.Add(message);
                        step.Act(form);
                    }));
                    if (form.Modal) hidden.WaitOne(5000);
                }
                else
                {
                    failure = failure ?? "unexpected window: " + message;
                    form.Invoke(new MethodInvoker(() => form.DialogResult = DialogResult.Cancel));
                }
            }
        }
    }
}
