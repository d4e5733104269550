/*
 * A user control that sets only its name and offers a static DisplayDialog entry point that takes
 * a triangle-to-layer export tool.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrlEasyDGMExportToLayer : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMExportToLayer()
        {
            Name = "xctrlEasyDGMExportToLayer";
        }

        public static void DisplayDialog(briraVik.bridaVik.FunctionExport.ExportToolTriangleToLayer exportToolTriangleToLayer1)
        {
        }
    }
}
