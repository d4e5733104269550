using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class xctrlPointTransformDeltaZ : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlPointTransformDeltaZ()
        {
            Name = "xctrlPointTransformDeltaZ";
        }

        public bool IsValid { get; set; }

        public event System.Action<xctrlPointTransformDeltaZ> OnUserAccept;

        public double Value { get; set; }
    }
}
