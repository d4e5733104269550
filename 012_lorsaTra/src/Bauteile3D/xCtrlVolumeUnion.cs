/*
 * An empty, named user control with no child controls or behaviour of its own.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlVolumeUnion : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlVolumeUnion()
        {
            Name = "xCtrlVolumeUnion";
        }
    }
}
