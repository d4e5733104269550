using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlOptionenModule : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlOptionenModule()
        {
            Name = "xctrlOptionenModule";
        }

        public static void CallDialog()
        {
        }

        public static void CallDialogWithModule(calvaTec.gmModuleInterface gmModuleInterface1)
        {
        }
    }
}
