using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFormEasyAMSelectAxes : DevExpress.XtraEditors.XtraForm
    {
        public xFormEasyAMSelectAxes(System.Collections.Generic.List<AchsManager.Data.AxisObject> list1)
        {
            Name = "xFormEasyAMSelectAxes";
        }

        public xFormEasyAMSelectAxes(System.Collections.Generic.List<string> list1)
        {
            Name = "xFormEasyAMSelectAxes";
        }

        public System.Collections.Generic.List<string> SelectAxesList { get; set; }
    }
}
