using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xCtrlSaveContour : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlSaveContour()
        {
            Name = "xCtrlSaveContour";
        }
    }
}
