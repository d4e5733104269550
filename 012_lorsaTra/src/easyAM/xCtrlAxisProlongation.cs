using System;
using System.Windows.Forms;

namespace lorsaTra.easyAM
{
    public class xCtrlAxisProlongation : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlAxisProlongation(bool bool1, AchsManager.Data.ExtendModes extendModes2, double double3, double double4, string string5)
        {
            Name = "xCtrlAxisProlongation";
        }

        public event System.EventHandler ControlWasClosed;

        public bool IsNewStraight { get; set; }

        public double Prolongation { get; set; }
    }
}
