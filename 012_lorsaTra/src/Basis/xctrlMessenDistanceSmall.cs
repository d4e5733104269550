using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlMessenDistanceSmall : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlMessenDistanceSmall()
        {
            Name = "xctrlMessenDistanceSmall";
        }
    }
}
