using System;
using System.IO;
using System.Text;

namespace AppHelper
{
    /// <summary>
    /// Appends error entries to Log.txt beside the program.
    /// </summary>
    public static class LogHelper
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// The log file, in the folder of the running program.
        /// </summary>
        private static string LogFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt"); }
        }

        /// <summary>
        /// Logs an exception: its time, type, message and stack trace. dbConnection is the
        /// connection string of the job's database; the entry goes to the log file.
        /// </summary>
        public static void WriteLog(string dbConnection, Exception ex)
        {
            Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [Error] " + ex.GetType().FullName + ": " + ex.Message
                + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Logs an event of the given level (0 = error), raised by user, with the data it
        /// concerned and a message.
        /// </summary>
        public static void WriteLog(string dbConnection, int level, string user, string data, string message)
        {
            Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + user + " " + message
                + Environment.NewLine + "  data: " + data);
        }

        /// <summary>
        /// Appends one entry. Writers from several threads take turns.
        /// </summary>
        internal static void Append(string entry)
        {
            lock (_lock)
            {
                File.AppendAllText(LogFile, entry + Environment.NewLine, Encoding.UTF8);
            }
        }
    }
}
