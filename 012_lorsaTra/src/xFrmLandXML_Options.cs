using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFrmLandXML_Options : DevExpress.XtraEditors.XtraForm
    {
        public xFrmLandXML_Options()
        {
            Name = "xFrmLandXML_Options";
        }

        public bool useOriginalPointNumber { get; set; }
    }
}
