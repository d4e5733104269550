using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlBasisBauabschnitteControlling : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlBasisBauabschnitteControlling()
        {
            Name = "xctrlBasisBauabschnitteControlling";
        }
    }
}
