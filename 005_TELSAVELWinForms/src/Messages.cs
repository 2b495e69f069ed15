/*
 * Writes a message to a shared log and then shows it in a modal message box, returning the button
 * the user pressed. Init must run first to set the log, since every overload calls it before
 * showing anything. Each overload splits its input: some text goes only to the log, some only to
 * the box, and the common text goes to both.
 */
using System;
using TELSAVEL.BaseLib;
using System.Windows.Forms;

namespace TELSAVEL.WinForms
{
    public class Messages
    {
        /// <summary>
        /// Set by Init and used by every overload.
        /// </summary>
        static SimpleLog sLog;
        Messages() { }

        public static void Init(SimpleLog log)
        {
            sLog = log;
        }

        #region MessageBox

        public static DialogResult ShowAndLogMsg(string caption, string text, string showonlytext, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Passes an empty log-only text, so only text is logged.
            return ShowAndLogMsg(caption, text, showonlytext, "", buttons, icon);
        }
        public static DialogResult ShowAndLogMsg(string caption, string text, string showonlytext, string logonlytext, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string logtext = text;
            // Extra log text goes on its own line and never appears in the box.
            if(logonlytext != "")
                logtext +=  "\n" + logonlytext;
            sLog.Log(logtext);
            string showtext = text;
            // Whitespace-only showonlytext is dropped, so the box gets no trailing blank lines.
            if (!System.String.IsNullOrWhiteSpace(showonlytext))
                showtext += "\n\n" + showonlytext;
            DialogResult diagres = MessageBox.Show(showtext, caption, buttons, icon);
            return diagres;
        }
        public static DialogResult ShowAndLogMsg(string caption, string text, string showonlytext, Exception logex, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string logtext = text;
            // The exception's ToString output, including its stack trace, goes only to the log.
            if(logex != null)
                logtext +=  "\nFehlermeldung:\n" + logex.ToString();
            sLog.Log(logtext);
            string showtext = text;
            if (!System.String.IsNullOrWhiteSpace(showonlytext))
                showtext += "\n\n" + showonlytext;
            DialogResult diagres = MessageBox.Show(showtext, caption, buttons, icon);
            return diagres;
}
        #endregion
    }
}
