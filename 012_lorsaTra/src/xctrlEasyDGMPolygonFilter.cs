using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrlEasyDGMPolygonFilter : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMPolygonFilter()
        {
            Name = "xctrlEasyDGMPolygonFilter";
        }

        internal lorsaTra.easyDGM.HorizonPolygonFilter PolygonFilter { get; set; }
    }
}
