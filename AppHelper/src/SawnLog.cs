using System;

namespace AppHelper
{
    /// <summary>
    /// Log for the controls: one line per message, in the program's log file.
    /// </summary>
    public static class SawnLog
    {
        /// <summary>
        /// Appends the message with its time and the name of what reported it.
        /// </summary>
        public static void WriteLog(string source, string message)
        {
            LogHelper.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + source + "] " + message);
        }
    }
}
