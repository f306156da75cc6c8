using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Medical.Resident.Tests
{
    /// <summary>
    /// Runs WinForms code on one long-lived UI thread and answers the windows it opens (modal dialogs and message
    /// boxes) with scripted steps, so the program's own handlers can be driven as a user would.
    /// </summary>
    public static class Ui
    {
        public class Step
        {
            public string Name;
            public Func<Form, bool> Match;
            public Action<Form> Act;
        }

        private static System.Windows.Forms.Control invoker;
        private static readonly List<Step> pending = new List<Step>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static Exception stepError;

        /// <summary>Texts of every message box shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        private static void EnsureThread()
        {
            if (invoker != null) return;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                invoker = new System.Windows.Forms.Control();
                invoker.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                ready.Set();
                Application.Run();
            }, 64 * 1024 * 1024) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }

        public static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>A message box whose text contains <paramref name="text"/>, answered with <paramref name="answer"/>.</summary>
        public static Step Msg(string text, DialogResult answer = DialogResult.OK)
        {
            return new Step { Name = "message " + text, Match = f => (MessageText(f) ?? "").Contains(text), Act = f => f.DialogResult = answer };
        }

        /// <summary>A window of type T when it is shown.</summary>
        public static Step On<T>(Action<T> act) where T : Form
        {
            return new Step { Name = typeof(T).Name, Match = f => f is T && f.Visible, Act = f => act((T)f) };
        }

        /// <summary>Runs <paramref name="action"/> on the UI thread while <paramref name="steps"/> answer the windows it opens, in order.</summary>
        public static void Run(Action action, params Step[] steps)
        {
            EnsureThread();
            lock (pending)
            {
                pending.Clear();
                pending.AddRange(steps);
                Messages.Clear();
                stepError = null;
            }
            Exception error = null;
            var done = new ManualResetEventSlim();
            invoker.BeginInvoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }));
            if (!done.Wait(TimeSpan.FromSeconds(90)))
                throw new TimeoutException("UI action did not finish; steps left: " + string.Join(", ", pending.Select(s => s.Name))
                    + "; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + (MessageText(f) ?? f.Text))));
            if (error != null || stepError != null)
                throw new Exception("UI action failed", error ?? stepError);
            lock (pending)
                Assert.True(pending.Count == 0, "steps not reached: " + string.Join(", ", pending.Select(s => s.Name)));
        }

        /// <summary>Runs <paramref name="func"/> on the UI thread and returns its result.</summary>
        public static T Get<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => result = func());
            return result;
        }

        private static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).Reverse().ToList())
            {
                Step step;
                lock (pending)
                    step = pending.FirstOrDefault();
                if (step != null && step.Match(f))
                {
                    lock (pending)
                        pending.RemoveAt(0);
                    if (MessageText(f) != null)
                    {
                        answered.Add(f);
                        Messages.Add(MessageText(f));
                    }
                    // Acted on later from the message queue, so that a modal window the step opens keeps this timer going.
                    invoker.BeginInvoke((MethodInvoker)(() =>
                    {
                        try { step.Act(f); }
                        catch (Exception ex) { stepError = ex; }
                    }));
                    return;
                }
                if (MessageText(f) != null)
                {
                    // An unexpected message box is recorded and closed so that the test ends instead of hanging.
                    answered.Add(f);
                    Messages.Add(MessageText(f));
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
        }

        /// <summary>Calls a non-public instance method of the program's code, as its own event wiring would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>A non-public field of the program's code.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
