using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyGMUebergabeNachDGM : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyGMUebergabeNachDGM()
        {
            Name = "xctrlEasyGMUebergabeNachDGM";
        }

        public static calvaTec.FunctionsExport.gmExportToDGM.EnumUebergabeNachDGMHorizontEinstellung horizont { get; set; }

        public static calvaTec.FunctionsExport.gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl schicht { get; set; }
    }
}
