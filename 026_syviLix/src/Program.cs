using System;

namespace syviLix
{
    static class Program
    {
        /// <summary>
        /// Start of the point-cloud viewer; FormViewer reads the arguments (-file, -bond, -serverBM, -serverPC) itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args) => FormViewer.CallMainForm();
    }
}
