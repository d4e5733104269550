/*
 * An empty DevExpress user control whose constructor sets only its Name and adds no child
 * controls.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Linienspeicher
{
    public class xCtrlAlignPoints : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlAlignPoints()
        {
            Name = "xCtrlAlignPoints";
        }
    }
}
