using System;

namespace syviLix
{
    static class Program
    {
        /// <summary>
        /// Start of the point-cloud viewer; FormViewer reads the arguments (-file, -bond, -serverBM, -serverPC) itself.
        /// Logging is set up first, as in the other programs' starts: the licence manager logs through it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ralvelin.LogConfiguration.ConfigureStaticLogging("syviLix");
            FormViewer.CallMainForm();
        }
    }
}
