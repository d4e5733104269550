using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlComponentType : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlComponentType()
        {
            Name = "xCtrlComponentType";
        }

        public xCtrlComponentType(solvino.zalroRia.garvotor_ComponentType garvotor_ComponentType1)
        {
            Name = "xCtrlComponentType";
        }
    }
}
