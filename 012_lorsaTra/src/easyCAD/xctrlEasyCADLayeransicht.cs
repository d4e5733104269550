using System;
using System.Windows.Forms;

namespace lorsaTra.easyCAD
{
    public class xctrlEasyCADLayeransicht : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyCADLayeransicht()
        {
            Name = "xctrlEasyCADLayeransicht";
        }
    }
}
