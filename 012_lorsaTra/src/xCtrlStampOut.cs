using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlStampOut : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlStampOut(System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> list1)
        {
            Name = "xCtrlStampOut";
        }
    }
}
