using System;
using System.Windows.Forms;

namespace lorsaTra.easyAM
{
    public class xCtrl_easyAM_Flag3d : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrl_easyAM_Flag3d(AchsManager.Data.AxisObject axisObject1)
        {
            Name = "xCtrl_easyAM_Flag3d";
        }
    }
}
