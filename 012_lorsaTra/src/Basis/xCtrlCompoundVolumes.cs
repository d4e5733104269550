using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlCompoundVolumes : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlCompoundVolumes()
        {
            Name = "xCtrlCompoundVolumes";
        }
    }
}
