using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlBoqCodeStyleConnection : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlBoqCodeStyleConnection(object object1)
        {
            Name = "xCtrlBoqCodeStyleConnection";
        }

        public bool IsSaved { get; set; }

        public void ShowForm(string string1, lorsaTra.xRibbonBasisEbenenverwaltung xRibbonBasisEbenenverwaltung2, bool bool3, object object4, bool bool5, object object6, object object7, object object8)
        {
        }
    }
}
