/*
 * Appends timestamped messages to a log file, but only while the static Logging switch is on. Each
 * public LogEvent opens the file in append mode and hands the writer to a private Log overload.
 * That overload writes the lines and a dashed separator, and the writer is disposed when the call
 * returns.
 */
using System;

namespace lorsaTra
{

    internal static class Logger
    {
        // Gültige Ordnerstruktur:
        private static string logDevExpressFileName = @"..\logDevExpress";
        /// <summary>
        /// Defaults to false, so nothing is written until a caller sets it to true.
        /// </summary>
        internal static bool Logging = false;

        internal static void LogEvent(string message)
        {
            if (!Logging) return;
            using (System.IO.StreamWriter w = System.IO.File.AppendText(logDevExpressFileName))
            {
                Logger.Log(message, w);
            }
        }
        internal static void LogEvent(string[] messages)
        {
            if (!Logging) return;
            using (System.IO.StreamWriter w = System.IO.File.AppendText(logDevExpressFileName))
            {
                Logger.Log(messages, w);
            }
        }


        private static void Log(string logMessage, System.IO.TextWriter w)
        {
            w.WriteLine(System.DateTime.Now.ToLongTimeString() + " " +
                        System.DateTime.Now.ToLongDateString() + "  :  " + logMessage);
            w.WriteLine("-------------------------------");
        }
        private static void Log(string[] logMessages, System.IO.TextWriter w)
        {
            // The prefix is built once, so every message from one call shares the same timestamp.
            string prefix = System.DateTime.Now.ToLongTimeString() + " " + System.DateTime.Now.ToLongDateString();
            foreach (string mssg in logMessages)
            {
                w.WriteLine(prefix + "  :  " + mssg);
            }
            w.WriteLine("-------------------------------");
        }
    }

}
