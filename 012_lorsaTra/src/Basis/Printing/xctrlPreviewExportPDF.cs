/*
 * A DevExpress user control; the constructor gives it the control name "xctrlPreviewExportPDF",
 * the only state it sets.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Printing
{
    public class xctrlPreviewExportPDF : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlPreviewExportPDF()
        {
            Name = "xctrlPreviewExportPDF";
        }

        public void CreateOutputFile()
        {
        }

        public void ResetPrintingBitmapWidth()
        {
        }

        public void SetTargetFileSize(double double1)
        {
        }
    }
}
