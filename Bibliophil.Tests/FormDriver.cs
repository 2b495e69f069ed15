using System;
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
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripItem Item(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Length == 0
                ? AllToolStrips(parent).Select(s => s.Items.Find(name, true).FirstOrDefault()).First(i => i != null)
                : null;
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
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }
    }
}
