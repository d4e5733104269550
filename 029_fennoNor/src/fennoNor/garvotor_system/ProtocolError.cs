/*
 * Appends timestamped, tab-separated lines to a file named when SetBasePath is called; until then
 * WriteLine does nothing. Each write opens, flushes and closes the file, so no handle stays open
 * between calls.
 */
using System;
using System.IO;

namespace fennoNor.garvotor_system
{
    public static class ProtocolError
    {
        static string filename = string.Empty;  // string name of the filename
        static string basepath = string.Empty;
        static string completefilepath = string.Empty;
        static StreamWriter sw = null;
        static bool IsReady = false;

        public static void SetBasePath(string bp)
        {
            basepath = bp;
            // Slashes and colons, which Windows file names cannot contain, are replaced in the
            // date-time text.
            filename = "ProtocolError_" + DateTime.Now.ToString().Replace('/', '-').Replace(':', '.') + ".txt";
            completefilepath = Path.Combine(basepath, filename);
            IsReady = true;
        }
        private static void OpenFile()
        {
            sw = new StreamWriter(completefilepath, true);
        }

        private static void CloseFile()
        {
            sw.Flush();
            sw.Close();
        }

        public static void WriteLine(string text)
        {
            if (IsReady == false) return;
            OpenFile();
            sw.WriteLine(DateTime.Now.ToString() + "\t" + text);
            CloseFile();
        }
    }
}
