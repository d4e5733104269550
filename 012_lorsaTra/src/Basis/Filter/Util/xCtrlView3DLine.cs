using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlView3DLine : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlView3DLine(object object1)
        {
            Name = "xCtrlView3DLine";
        }

        public xCtrlView3DLine(torvaRel.CommonDataLineGroupInternal commonDataLineGroupInternal1)
        {
            Name = "xCtrlView3DLine";
        }

        public void iniGraphic()
        {
        }
    }
}
