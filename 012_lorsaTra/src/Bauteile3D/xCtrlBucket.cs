using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlBucket : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlBucket(zendaZa.SingleFoundation singleFoundation1)
        {
            Name = "xCtrlBucket";
        }
    }
}
