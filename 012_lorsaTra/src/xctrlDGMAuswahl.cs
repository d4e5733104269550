using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlDGMAuswahl : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlDGMAuswahl()
        {
            Name = "xctrlDGMAuswahl";
        }

        public bool _Cancel { get; set; }

        public solsaBex.isl_interface_dgmHorizon _DGM { get; set; }
    }
}
