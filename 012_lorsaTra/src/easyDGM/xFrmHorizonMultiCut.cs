using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xFrmHorizonMultiCut : DevExpress.XtraEditors.XtraForm
    {
        public xFrmHorizonMultiCut()
        {
            Name = "xFrmHorizonMultiCut";
        }

        public bool _isCanceled { get; set; }

        public solsaBex.isl_interface_dgmHorizon _PitHorizon { get; set; }

        public System.Collections.Generic.List<solsaBex.isl_interface_dgmHorizon> _Selected { get; set; }

        public bool isResultHorizons { get; set; }

        public bool isVolumes { get; set; }
    }
}
