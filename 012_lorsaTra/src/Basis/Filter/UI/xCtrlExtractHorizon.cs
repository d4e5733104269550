using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class xCtrlExtractHorizon : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlExtractHorizon()
        {
            Name = "xCtrlExtractHorizon";
        }

        public bool DelVolumes { get; set; }

        public bool ExtractBase { get; set; }

        public bool ExtractTop { get; set; }
    }
}
