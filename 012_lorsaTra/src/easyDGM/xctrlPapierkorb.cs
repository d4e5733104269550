using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlPapierkorb : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlPapierkorb(bridaVik.garvotor_dgmUndoTool garvotor_dgmUndoTool1)
        {
            Name = "xctrlPapierkorb";
        }

        public xctrlPapierkorb(calvaTec.garvotor_gmUndoTool garvotor_gmUndoTool1)
        {
            Name = "xctrlPapierkorb";
        }
    }
}
