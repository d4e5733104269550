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

        public void ShowForm(string string1, lorsaTra.Basis.BMMacros.xctrlBmMacroElements xctrlBmMacroElements2, bool bool3, object object4)
        {
        }
    }
}
