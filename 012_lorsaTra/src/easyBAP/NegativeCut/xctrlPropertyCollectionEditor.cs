using System;
using System.Windows.Forms;

namespace lorsaTra.easyBAP.NegativeCut
{
    public class xctrlPropertyCollectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlPropertyCollectionEditor(System.Collections.Generic.HashSet<selneVo.PropertyBase> hashSet1, System.Collections.Generic.IEqualityComparer<selneVo.PropertyBase> iEqualityComparer2, System.Collections.Generic.List<selneVo.PropertyBase> list3)
        {
            Name = "xctrlPropertyCollectionEditor";
        }

        public event System.Action<System.Collections.Generic.IReadOnlyList<selneVo.PropertyBase>> Accepted;

        public event System.Action Cancelled;
    }
}
