using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFrmLineSpaceIni : DevExpress.XtraEditors.XtraForm
    {
        public xFrmLineSpaceIni(int int1)
        {
            Name = "xFrmLineSpaceIni";
        }

        public int _start { get; set; }

        public int _steps { get; set; }

        public bool isCanceled { get; set; }
    }
}
