using System;
using System.Windows.Forms;

namespace synoNix
{
    static class Program
    {
        /// <summary>
        /// Starts the data transfer window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
