using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlConstrProcessSimulation : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlConstrProcessSimulation()
        {
            Name = "xCtrlConstrProcessSimulation";
        }
    }
}
