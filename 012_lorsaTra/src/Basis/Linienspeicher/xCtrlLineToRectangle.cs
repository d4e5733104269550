/*
 * A DevExpress user control with no child controls or handlers, whose construction only assigns
 * its Name property.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Linienspeicher
{
    public class xCtrlLineToRectangle : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlLineToRectangle()
        {
            Name = "xCtrlLineToRectangle";
        }
    }
}
