using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlBasisBauabschnitt_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlBasisBauabschnitt_AZ()
        {
            Name = "xCtrlBasisBauabschnitt_AZ";
        }
    }
}
