using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xCtrlRemoveSmallBorderTris : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlRemoveSmallBorderTris()
        {
            Name = "xCtrlRemoveSmallBorderTris";
        }

        public bool IsOr { get; set; }

        public double maxAngleGRAD { get; set; }

        public double minArea { get; set; }

        public double minGauge { get; set; }
    }
}
