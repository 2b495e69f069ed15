using System;
using System.IO;
using System.Threading;


namespace TELSAVEL.BaseLib {

    /// <summary>
    /// Simple class to write to a logfile
    /// </summary>
    public class SimpleLog {
        /// <summary>
        /// Raised when writing to the logfile failed
        /// </summary>
        public event EventHandler<LogWritingFailedEventArgs> LogWritingFailed;

        /// <summary>
        /// Set this property to prepend every line written by Log with a timestamp consisting of date and time, otherwise Log doesn't write a timesatmp. Setter has no effect if logfile is disabled.
        /// </summary>
        public bool UseTimestamp {
            get { return mUseTimestamp; }
            set { mUseTimestamp = value; }
        }

        /// <summary>
        /// Set this property to include miliseconds in the timestamp written by Log. Setter has no effect if logfile is disabled.
        /// </summary>
        public bool UseMiliseconds {
            get { return mUseMiliseconds; }
            set {
                mUseMiliseconds = value;
                // The padding is set only here and in the constructor, so it has to follow every
                // change to the milliseconds flag.
                if (UseMiliseconds)
                    mTimestampSpace = "                          ";
                else
                    mTimestampSpace = "                      ";
            }
        }

        /// <summary>
        /// Create a log instance with the SimpleLog class within its parameters supplied logging directory and filename
        /// </summary>
        /// <param name="dir">Directory where the logfile will be stored</param>
        /// <param name="filename">Filename within the directory specified in the first parameter</param>
        public SimpleLog(String dir, String filename)
            : this() {
            mDirname = dir;
            mFilename = filename;
            mPathname = System.IO.Path.Combine(dir, filename);
        }


        /// <summary>
        /// Write text to the logfile of the SimpleLog object.
        /// Text can include Environment.NewLine characters. 
        /// </summary>
        /// <param name="text">Text to write to log</param>
        public void Log(String text) {
            if (!mbDoLog)
                return;

            try {
                FileInfo logFileInfo = new FileInfo(mPathname);
                // Rotation happens before the write, so the current message always lands in a
                // fresh file once the size passes 200,000 bytes. Example: a 200,001-byte log is
                // moved to ".1" and this text starts the new file.
                if (logFileInfo.Exists && logFileInfo.Length > 200 * 1000) {
                    //ggf. alte Logs löschen: alte Logs auf 8 ist zurückkopieren, dann Hauptlog auf die 1 kopieren und Hauptlog löschen 
                    for (int j = 8; j > 0; j--) {
                        // Runs from 8 down to 1 so each backup is copied before its own slot is
                        // overwritten. ".8" becomes ".9", and whatever was in ".9" is lost, so at
                        // most nine backups exist.
                        if (File.Exists(mPathname + '.' + j))
                            File.Copy(mPathname + '.' + j, mPathname + '.' + (j + 1), true);
                    }

                    logFileInfo.CopyTo(mPathname + ".1", true);
                    // Deleting after the copy means the StreamWriter below creates a new, empty
                    // file.
                    logFileInfo.Delete();
                }

                // The writer is disposed when the try block is left, also when writing throws.
                using StreamWriter sw = new StreamWriter(mPathname, true);
                if (text == "")
                    sw.WriteLine();
                else {
                    // Only '\n' is split on, so a "\r\n" input leaves a '\r' at the end of each
                    // piece except the last.
                    String[] lines = text.Split('\n');
                    //Timestamp davor, falls entsprechend gesetzt
                    if (this.UseTimestamp) {
                        text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                        if (this.UseMiliseconds)
                            text = text + "." + DateTime.Now.Millisecond.ToString("000");
                        text = text + ":  " + lines[0];
                    } else {
                        text = lines[0];
                    }

                    for (int i = 1; i < lines.Length; ++i) {
                        if (UseTimestamp) {
                            // Continuation lines are indented by mTimestampSpace so they line up
                            // under the first line's text. Its width depends on UseMiliseconds.
                            text = text + Environment.NewLine + mTimestampSpace + lines[i];
                        } else {
                            text = text + Environment.NewLine + lines[i];
                        }
                    }
                    sw.WriteLine(text);
                }
                sw.Close();
            } catch (Exception ex) {
                // The listeners are notified on a separate thread, so a handler never runs inside
                // Log. After this, mbDoLog stays false and every later Log call returns at once,
                // which means the event fires at most once.
                Thread t = new Thread(OnLogWritingFailed);
                t.Start(ex);
                mbDoLog = false;
            }
        }

        /// <summary>
        /// Write a string together with an exceptions' type, message and stacktrace to the logfile  
        /// </summary>
        /// <param name="text">Text to write to logfile</param>
        /// <param name="ex">Exception to be appended to logfile</param>
        public void Log(String text, Exception ex) {
            String s = "";
            if (!String.IsNullOrEmpty(text))
                s = text + "\nFehlermeldung:\n";
            // ex must not be null, because its type is read without a check. When text is null or
            // empty, only the exception details are written.
            s = s + ex.GetType().ToString() + "\n" + ex.Message + "\n" + ex.StackTrace;
            Log(s);
        }

        /// <summary>
        /// The defaults are the timestamp on, no milliseconds, and padding that matches that
        /// setting. The public constructor chains here before it sets the paths.
        /// </summary>
        SimpleLog() {
            mbDoLog = true;
            mUseTimestamp = true;
            mUseMiliseconds = false;
            mPathname = "";
            mFilename = "";
            mDirname = "";
            mTimestampSpace = "                      ";
        }

        /// <summary>
        /// This runs on the notification thread. data is the exception passed to Thread.Start.
        /// </summary>
        void OnLogWritingFailed(Object data) {
            Exception ex = data as Exception;
            string s = "Fehler, aufgetreten " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString()
                            + ":\nLogfile '" + mPathname + "' kann nicht geschrieben werden.";
            LogWritingFailed?.Invoke(this, new LogWritingFailedEventArgs(s, ex));
        }

        bool mbDoLog;
        bool mUseTimestamp;
        bool mUseMiliseconds;
        string mFilename;
        string mDirname;
        string mPathname;
        string mTimestampSpace;
    }

    /// <summary>
    /// Class defining the arguments passed to an event in case writing to the log failed
    /// </summary>
    public class LogWritingFailedEventArgs : EventArgs {
        internal LogWritingFailedEventArgs(string message, Exception ex) {
            Message = message;
            LogException = ex;
        }
        /// <summary>
        /// A message describing what happended
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// The exception that occured while the SimpleLog object was trying to write to the logfile
        /// </summary>
        public Exception LogException { get; private set; }
    }

}
