using System.IO;
using System.Windows.Forms;

namespace fennoNor.fenreNo
{
    // Provide methods to check if the BetaINI.dll file is present.
    // This file is typically present ONLY on beta versions, and identifies it as such.
    public static class BetaINI
    {
        /// <summary>
        /// Presence of the file in the executable's folder alone marks a beta build; its contents
        /// are never read.
        /// </summary>
        public static bool FileExists()
        {
            return File.Exists(Application.StartupPath + "\\BetaINI.dll");
        }

        public static bool NoFileExists()
        {
            return !File.Exists(Application.StartupPath + "\\BetaINI.dll");
        }
    }
}
