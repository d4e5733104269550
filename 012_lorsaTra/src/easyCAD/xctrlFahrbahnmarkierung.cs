/*
 * An empty user control whose only setting is its own control name.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.easyCAD
{
    public class xctrlFahrbahnmarkierung : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlFahrbahnmarkierung()
        {
            Name = "xctrlFahrbahnmarkierung";
        }
    }
}
