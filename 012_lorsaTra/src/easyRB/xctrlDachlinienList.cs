using System;
using System.Windows.Forms;

namespace lorsaTra.easyRB
{
    public class xctrlDachlinienList : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlDachlinienList()
        {
            Name = "xctrlDachlinienList";
        }

        public void FillObjectList()
        {
        }

        public void SetLineContainer(solsaBex.isl_interface_HB_DachLineContainer isl_interface_HB_DachLineContainer1)
        {
        }
    }
}
