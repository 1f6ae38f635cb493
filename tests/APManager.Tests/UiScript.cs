using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace APManager.Tests
{
    /// <summary>
    /// Drives the program's own dialogs as a user would. The first dialog is shown modally on a
    /// thread of its own; a timer on that thread acts on the dialogs that open, one step after the
    /// other, and answers message boxes (their texts are kept in Messages).
    /// </summary>
    sealed class UiScript
    {
        class Step
        {
            public Type FormType;
            public Func<Form, bool> Ready;
            public Action<Form> Act;
        }

        readonly List<Step> steps = new List<Step>();

        /// <summary>Texts of the message boxes that were shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>Answer given to Yes/No and OK/Cancel message boxes.</summary>
        public DialogResult MessageAnswer = DialogResult.Yes;

        /// <summary>Acts once on the next form of type T when ready(form) holds.</summary>
        public UiScript On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            steps.Add(new Step
            {
                FormType = typeof(T),
                Ready = f => ready == null || ready((T)f),
                Act = f => act((T)f),
            });
            return this;
        }

        /// <summary>
        /// One UI thread for every script: Mono hands the completions of background work (a
        /// BackgroundWorker, a task continued on a window) to the thread that made the first window.
        /// </summary>
        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = StartUiThread();

        static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>Shows the dialog that open() makes, runs the steps and returns when it closes.</summary>
        public void Run(Func<Form> open, int timeoutSeconds = 120)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                DateTime deadline = DateTime.Now.AddSeconds(timeoutSeconds);
                var handled = new HashSet<Form>();
                timer.Tick += (s, e) =>
                {
                    try
                    {
                        List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                        if (failure != null)
                        {
                            throw failure;
                        }
                        if (DateTime.Now > deadline)
                        {
                            throw new TimeoutException("UI script stuck; open: " + string.Join(", ", forms.Select(f => f.GetType().Name)));
                        }
                        foreach (Form box in forms.Where(f => f.GetType().Name == "MessageBoxForm" && handled.Add(f)))
                        {
                            Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                            var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            box.DialogResult = (buttons == MessageBoxButtons.OK) ? DialogResult.OK : MessageAnswer;
                            return;
                        }
                        if (steps.Count > 0)
                        {
                            Form form = forms.LastOrDefault(f => f.GetType() == steps[0].FormType && f.Visible);
                            if (form != null && steps[0].Ready(form))
                            {
                                Step step = steps[0];
                                steps.RemoveAt(0);
                                // Acted on outside the tick, so that a dialog it opens runs its own loop while
                                // the timer goes on ticking.
                                form.BeginInvoke((Action)(() =>
                                {
                                    try
                                    {
                                        step.Act(form);
                                    }
                                    catch (Exception ex)
                                    {
                                        failure = failure ?? ex;
                                    }
                                }));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        timer.Stop();
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        {
                            f.Dispose();
                        }
                    }
                };
                timer.Start();
                try
                {
                    using (Form first = open())
                    {
                        first.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                timer.Stop();
                timer.Dispose();
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromSeconds(timeoutSeconds + 60)))
            {
                throw new TimeoutException("UI script did not end");
            }
            if (failure != null)
            {
                throw new Exception("UI script failed", failure);
            }
            if (steps.Count > 0)
            {
                throw new Exception("UI script ended before the step on " + steps[0].FormType.Name);
            }
        }

        /// <summary>The control named name (its Designer field name) inside root.</summary>
        public static T Get<T>(Control root, string name) where T : Control
        {
            Control found = root.Controls.Find(name, true).FirstOrDefault();
            if (found == null)
            {
                FieldInfo field = root.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                found = (Control)field?.GetValue(root);
            }
            if (found == null)
            {
                throw new ArgumentException(root.GetType().Name + " has no control " + name);
            }
            return (T)found;
        }

        public static void Click(Control root, string name)
        {
            Get<Button>(root, name).PerformClick();
        }

        public static void Type(Control root, string name, string text)
        {
            Get<Control>(root, name).Text = text;
        }

        /// <summary>
        /// Answers the next file dialog with path, as a user who types the name and clicks 開く/保存.
        /// Mono shows an Open/SaveFileDialog as a form of its own (CommonDialog.DialogForm); its
        /// file name box and button are the FileDialog's private fields.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                object dialog = form.GetType().GetField("owner", flags).GetValue(form);
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }
    }
}
