using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlCadLayerEdit : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlCadLayerEdit()
        {
            Name = "xctrlCadLayerEdit";
        }

        public static void CallDialog(caltaBex.projectCadLayerEntry projectCadLayerEntry1)
        {
        }
    }
}
