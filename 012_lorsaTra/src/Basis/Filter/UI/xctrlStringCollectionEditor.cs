using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class xctrlStringCollectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlStringCollectionEditor()
        {
            Name = "xctrlStringCollectionEditor";
        }

        public event System.Action<System.Collections.Generic.IReadOnlyList<string>> Accepted;

        public object CurrentItems { get; set; }
    }
}
