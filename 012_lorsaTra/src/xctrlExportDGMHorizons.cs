using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlExportDGMHorizons : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlExportDGMHorizons()
        {
            Name = "xctrlExportDGMHorizons";
        }
    }
}
