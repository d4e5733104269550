using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class xctrlVolumeObjectTrashCanRecovery : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlVolumeObjectTrashCanRecovery()
        {
            Name = "xctrlVolumeObjectTrashCanRecovery";
        }

        public object Initialize(zendaZa.VolumeObjectTrashCan volumeObjectTrashCan1)
        {
            return default;
        }
    }
}
