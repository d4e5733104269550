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
        [STAThread]
        private static int Main()
        {
            return lorsaTra.basicSurfaceIF.CallMainForm();
        }
    }
}
