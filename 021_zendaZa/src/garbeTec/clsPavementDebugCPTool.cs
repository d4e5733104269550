/*
 * Holds one debug window in static fields: Ini creates the form and its 2D drawing control and
 * shows it, and each later drawDebug call retitles the form and replaces the drawing with three
 * lines and a cut point.
 */
using GeometrieManager;
using zendaZa;
using solsaBex;
using lorlaZa;
using talneRa;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace garbeTec
{
    public static class clsPavementDebugCPTool
    {
        private static garvotorForm nF;
        private static xCtrlPavement3DDebugCP debugCtrl;

        public static void Ini()
        {
            nF = new garvotorForm("Pavement 3D - ControlPoint - Debug", false, true, true);
            debugCtrl = new xCtrlPavement3DDebugCP();
            nF.AddControl(debugCtrl);
            nF.Show();
        }

        public static void drawDebug(GeoLine line1, GeoLine line2, GeoLine line3, GeoPoint cutP, string comment)
        {
            // Ini must run first; only the control field is checked, and nF is set alongside it.
            if (debugCtrl == null) throw new Exception("Form not initialized!");

            nF.Text = comment;

            debugCtrl.drawDebug(line1, line2, line3, cutP);
        }
    }
}
