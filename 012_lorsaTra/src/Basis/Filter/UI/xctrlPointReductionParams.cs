using System;
using System.Windows.Forms;

namespace lorsaTra.Common.TriangulationEditor
{
    public class xctrlPointReductionParams : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlPointReductionParams()
        {
            Name = "xctrlPointReductionParams";
        }

        public event System.Action<object> CloseRequest;
    }
}
