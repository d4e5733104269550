/*
 * User control constructed with a list of volume storage items; construction only assigns the
 * control's Name.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class xCtrRotateAboutAxis : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrRotateAboutAxis(System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> list1)
        {
            Name = "xCtrRotateAboutAxis";
        }
    }
}
