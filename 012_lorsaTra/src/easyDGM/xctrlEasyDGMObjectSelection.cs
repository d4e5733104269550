using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyDGMObjectSelection : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMObjectSelection()
        {
            Name = "xctrlEasyDGMObjectSelection";
        }

        public bridaVik.DataStructures.dgmProfileCutDefinition CurrentCutDef { get; set; }

        public bool IsCancelled { get; set; }

        public string UserDefinedName { get; set; }

        public System.Collections.Generic.IEnumerable<bridaVik.DataStructures.dgmSelectionBase> UserSelectionList { get; set; }
    }
}
