using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlTestBreakLines : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlTestBreakLines()
        {
            Name = "xCtrlTestBreakLines";
        }

        public double BreakLineAngle { get; set; }

        public double EdgeAngle { get; set; }
    }
}
