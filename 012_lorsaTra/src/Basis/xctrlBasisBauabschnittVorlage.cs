using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlBasisBauabschnittVorlage : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlBasisBauabschnittVorlage()
        {
            Name = "xctrlBasisBauabschnittVorlage";
        }
    }
}
