// Stand-in for the exchange-file part of the host CAD program's wrapper: the host CAD program is
// not there, so no exchange file is written and the path handed back names no file.
using System.Diagnostics;

namespace garvotor_cadWrapper
{
    public static class Management
    {
        internal const string NoHostCad = "Kein Host-CAD-Programm vorhanden.";

        /// <summary>
        /// Writes the exchange file of a map object for the host CAD program and returns its path.
        /// Without a host CAD program nothing is written and the path is empty.
        /// </summary>
        public static string C3DExchangeFile(object mapObject)
        {
            Trace.TraceWarning(NoHostCad);
            return string.Empty;
        }
    }
}
