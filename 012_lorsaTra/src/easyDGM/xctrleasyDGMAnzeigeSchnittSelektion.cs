using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrleasyDGMAnzeigeSchnittSelektion : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrleasyDGMAnzeigeSchnittSelektion()
        {
            Name = "xctrleasyDGMAnzeigeSchnittSelektion";
        }

        public bool AddSelectedObject(object object1)
        {
            return default;
        }

        public lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt ParentControl { get; set; }
    }
}
