using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFrmCpi_BG_Options : DevExpress.XtraEditors.XtraForm
    {
        public xFrmCpi_BG_Options()
        {
            Name = "xFrmCpi_BG_Options";
        }

        public string AuftragEinheit { get; set; }

        public double AuftragNeigung { get; set; }

        public string BG_Name { get; set; }

        public bool createLines { get; set; }

        public bool createPit { get; set; }

        public double DeltaZ { get; set; }

        public double IndentationMaxWidth { get; set; }

        public string Kennziffer { get; set; }

        public bool onlySinglePits { get; set; }

        public double SSlope { get; set; }

        public double SWorkSpace { get; set; }
    }
}
