using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.BMMacros
{
    public class xctrlStationChainEntries : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlStationChainEntries(System.Collections.Generic.IReadOnlyList<solvino.zalroRia.BMMacros.BmMacro.StationChain.Entry> iReadOnlyList1)
        {
            Name = "xctrlStationChainEntries";
        }

        // No accept button yet; the dialog opens through drareTra's ShowForm extension.
        public IButtonControl AcceptButton => null;
    }
}
