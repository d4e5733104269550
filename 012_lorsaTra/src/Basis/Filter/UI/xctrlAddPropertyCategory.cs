using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlAddPropertyCategory : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlAddPropertyCategory(lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid xctrlVolumeObject3DFilterGrid1)
        {
            Name = "xctrlAddPropertyCategory";
        }

        public xctrlAddPropertyCategory(zalroRia.VolumeObject3D[] volumeObject3D1)
        {
            Name = "xctrlAddPropertyCategory";
        }

        public event System.EventHandler PropertyAdded;
    }
}
