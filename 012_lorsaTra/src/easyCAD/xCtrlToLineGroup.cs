/*
 * An empty user control that sets only its control name.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.easyCAD
{
    public class xCtrlToLineGroup : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlToLineGroup()
        {
            Name = "xCtrlToLineGroup";
        }
    }
}
