using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlObjectStorageLoad : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlObjectStorageLoad()
        {
            Name = "xctrlObjectStorageLoad";
        }
    }
}
