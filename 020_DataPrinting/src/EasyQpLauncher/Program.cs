using System;
using System.Windows.Forms;
using System.Data;

using DataPrinting;

namespace EasyQpLauncher
{
    static class Launcher
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DataHelpers QHelpers = new DataHelpers();

            string QPath = Application.StartupPath + "\\DATEN";
            string fileName = QPath + "\\demo_easyQP.eqp";

            if (args.Length > 0)
            {
                fileName = args[0];

                // Paths are split on the last backslash; a bare file name with no backslash makes
                // LastIndexOf return -1 and Substring throw.
                QPath = fileName.Substring(0, fileName.LastIndexOf(@"\"));
                QHelpers.ReferenceLabel = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
                // Drops the extension, so "C:\x\run1.eqp" gives the label "run1"; a name without a
                // dot throws here.
                QHelpers.ReferenceLabel = QHelpers.ReferenceLabel.Substring(0, QHelpers.ReferenceLabel.LastIndexOf("."));
            }

            DataSet QDataSet = new DataSet();
            // The file is read as DataSet XML.
            QDataSet.ReadXml(fileName);

            QHelpers.DataSet = QDataSet;
            QHelpers.ProfileData = null;
            QHelpers.LoadPlotData(null);
        }
    }
}
