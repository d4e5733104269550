using System;
using System.Windows.Forms;

namespace lorsaTra.easyGM
{
    public class xctrlEasyGRPunktspeichergruppenAuswahl : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyGRPunktspeichergruppenAuswahl()
        {
            Name = "xctrlEasyGRPunktspeichergruppenAuswahl";
        }

        public System.Collections.Generic.List<torvaRel.CommonDataPointGroupBase> GetSelectedPoinGroups()
        {
            return default;
        }

        public string ListHeader { get; set; }

        public int MaxSelectableCount { get; set; }

        public bool NoSelectableElements { get; set; }
    }
}
