using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrleasyDGMExportREB : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrleasyDGMExportREB()
        {
            Name = "xctrleasyDGMExportREB";
        }
    }
}
