/*
 * User control that only assigns its own Name; the static ExportScreenshot value is shared by all
 * instances.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.BMMacros
{
    public class xctrlViewer3dCAD : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlViewer3dCAD()
        {
            Name = "xctrlViewer3dCAD";
        }

        public static object ExportScreenshot { get; set; }
    }
}
