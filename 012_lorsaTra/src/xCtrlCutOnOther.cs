using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlCutOnOther : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlCutOnOther(System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> list1)
        {
            Name = "xCtrlCutOnOther";
        }
    }
}
