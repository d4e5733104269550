using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlMergePolylines : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlMergePolylines(System.Collections.Generic.List<GeometrieManager.poylgonDataArea> list1)
        {
            Name = "xCtrlMergePolylines";
        }

        public bool isCanceled { get; set; }

        public GeometrieManager.poylgonDataArea ResultLine { get; set; }

        public void zoomAll()
        {
        }
    }
}
