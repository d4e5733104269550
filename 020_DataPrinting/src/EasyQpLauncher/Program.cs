using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

using EQPPLT;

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

            PlotDataIF QPlotData = new PlotDataIF();

            string QPath = Path.Combine(Application.StartupPath, "DATEN");
            string fileName = Path.Combine(QPath, "demo_easyQP.eqp");

            if (args.Length > 0)
            {
                fileName = args[0];

                QPath = Path.GetDirectoryName(Path.GetFullPath(fileName));
            }

            // Drops the folder and the extension, so "C:\x\run1.eqp" gives the label "run1".
            QPlotData.PROPactProjectName = Path.GetFileNameWithoutExtension(fileName);
            // Without the main program's project the preview keeps its print options in
            // <folder>/<label>/opt/<label>.pdr.
            QPlotData.OptionProjectPath = QPath;
            QPlotData.PROPactSelectedAxisName = QPlotData.PROPactProjectName;

            DataSet QDataSet = new DataSet();
            // The file is read as DataSet XML.
            QDataSet.ReadXml(fileName);

            QPlotData.DataSetEQP = QDataSet;
            QPlotData.SurfaceData = new EQPPLTData();
            QPlotData.CallPlot();
        }
    }
}
