using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlPavement3DFilter : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlPavement3DFilter(System.Collections.Generic.List<priteRia.TC_Pavement3D.VolumeGroup> list1)
        {
            Name = "xCtrlPavement3DFilter";
        }

        public System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> CurrentGroup { get; set; }
    }
}
