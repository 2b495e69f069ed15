using System;
using System.Windows;
using TELSAVEL.BaseLib;

namespace TELSAVEL.Bibliophil.GUI
{
    /// <summary>
    /// Meldungen der WPF-Fenster: wie TELSAVEL.WinForms.Messages, mit den Typen von WPF.
    /// </summary>
    public class Messages
    {
        static SimpleLog sLog;
        Messages() { }

        /// <summary>
        /// Must be called before ShowAndLogMsg, since it logs through this field.
        /// </summary>
        public static void Init(SimpleLog log)
        {
            sLog = log;
        }

        public static MessageBoxResult ShowAndLogMsg(string caption, string text, string showonlytext, Exception logex, MessageBoxButton buttons, MessageBoxImage icon)
        {
            string logtext = text;
            if (logex != null)
                logtext += "\nFehlermeldung:\n" + logex.ToString();
            sLog.Log(logtext);
            string showtext = text;
            if (!String.IsNullOrWhiteSpace(showonlytext))
                showtext += "\n\n" + showonlytext;
            return MessageBox.Show(showtext, caption, buttons, icon);
        }
    }
}
