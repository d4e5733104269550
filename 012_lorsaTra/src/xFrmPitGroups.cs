using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFrmPitGroups : DevExpress.XtraEditors.XtraForm
    {
        public xFrmPitGroups(ref System.Collections.Generic.List<GeometrieManager.poylgonDataGroup> list1)
        {
            Name = "xFrmPitGroups";
        }
    }
}
