using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFrmTrimbleExport : DevExpress.XtraEditors.XtraForm
    {
        public xFrmTrimbleExport()
        {
            Name = "xFrmTrimbleExport";
        }

        public string destPath { get; set; }

        public string FileName { get; set; }

        public bool isCanceled { get; set; }

        public bridaVik.DataStructures.dgmHorizon SelectedDgm { get; set; }

        public string trimbleType { get; set; }
    }
}
