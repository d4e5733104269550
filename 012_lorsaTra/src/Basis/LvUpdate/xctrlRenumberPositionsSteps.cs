using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.LvUpdate
{
    public class xctrlRenumberPositionsSteps : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlRenumberPositionsSteps(sytaTec.Leistungsverzeichnis.GAEBOZMask gAEBOZMask1)
        {
            Name = "xctrlRenumberPositionsSteps";
        }

        public event System.Action<object> Accepted;

        public event System.Action Cancelled;

        public event System.Action<object,object> StepDisabled;
    }
}
