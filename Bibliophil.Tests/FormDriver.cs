using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace TELSAVEL.Bibliophil.Tests
{
    /// <summary>
    /// Drives forms from a test: finds controls by name, pumps messages, and answers a modal dialog when it opens.
    /// </summary>
    internal static class FormDriver
    {
        private static readonly List<Timer> sPending = new List<Timer>();

        /// <summary>
        /// Drops the answers a test registered and did not use, so that they do not answer in the next test.
        /// </summary>
        public static void Reset()
        {
            foreach (Timer timer in sPending)
                timer.Dispose();
            sPending.Clear();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A tool strip item by name, also inside drop-down menus.
        /// </summary>
        public static ToolStripItem Item(Control parent, string name)
        {
            return AllToolStrips(parent).SelectMany(s => AllItems(s.Items)).First(i => i.Name == name);
        }

        private static ToolStripItem[] AllItems(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? AllItems(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0])).ToArray();
        }

        private static ToolStrip[] AllToolStrips(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is ToolStrip ? new[] { (ToolStrip)c } : new ToolStrip[0]).Concat(AllToolStrips(c))).ToArray();
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails after the timeout.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException("condition not reached");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// When a form of type T opens (also as a modal dialog), the action answers it once.
        /// </summary>
        public static void WhenOpened<T>(Action<T> answer) where T : Form
        {
            WhenOpened<T>(f => true, answer);
        }

        /// <summary>
        /// Answers the next message box (Mono shows it as a form of its own) with the given result.
        /// </summary>
        public static void AnswerMessageBox(DialogResult answer, int count = 1)
        {
            WhenOpened<Form>(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                box.DialogResult = answer;
                if (count > 1) AnswerMessageBox(answer, count - 1);
            });
        }

        public static void WhenOpened<T>(Func<T, bool> match, Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            sPending.Add(timer);
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                sPending.Remove(timer);
                answer(form);
            };
            timer.Start();
        }
    }
}
