using System;
using System.Windows.Forms;

namespace lorsaTra.easyKM
{
    public class xFrmGlobalFilter : DevExpress.XtraEditors.XtraForm
    {
        public xFrmGlobalFilter(WeldeLin.FilterObjectTypes filterObjectTypes1)
        {
            Name = "xFrmGlobalFilter";
        }

        public bool IsCanceled { get; set; }
    }
}
