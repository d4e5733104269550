using System;
using System.Reflection;

// WelvaNix.Version reads this file's version; the registry key HKLM\SOFTWARE\GARVOTOR/Baustellenmanager/<major> follows it.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyProduct("GARVOTOR-baustellenmanager")]

namespace GARVOTOR_baustellenmanager
{
    internal static class Program
    {
        /// <summary>
        /// Logging is set up first, as in the other programs' starts: the licence manager logs through it.
        /// </summary>
        [STAThread]
        private static int Main()
        {
            ralvelin.LogConfiguration.ConfigureStaticLogging("GARVOTOR-baustellenmanager");
            return lorsaTra.basicSurfaceIF.CallMainForm();
        }
    }
}
