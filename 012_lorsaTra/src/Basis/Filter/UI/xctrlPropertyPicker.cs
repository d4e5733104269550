using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    public class xctrlPropertyPicker : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlPropertyPicker(object object1)
        {
            Name = "xctrlPropertyPicker";
        }

        public System.Collections.Generic.List<selneVo.PropertyBase> GetSelected()
        {
            return default;
        }

        public bool IsValid { get; set; }

        public event System.Action<object,object> OnUserAccept;
    }
}
