using System;
using System.Windows.Forms;

namespace lorsaTra.Common
{
    public class xCtrlFilterPropertiesExport : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlFilterPropertiesExport(System.Collections.Generic.HashSet<prirozo.CpixmlExportTool.PropertyBaseCpixml> hashSet1)
        {
            Name = "xCtrlFilterPropertiesExport";
        }

        public System.Collections.Generic.IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> Result { get; set; }
    }
}
