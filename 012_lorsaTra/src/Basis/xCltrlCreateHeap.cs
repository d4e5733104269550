using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCltrlCreateHeap : DevExpress.XtraEditors.XtraUserControl
    {
        public xCltrlCreateHeap()
        {
            Name = "xCltrlCreateHeap";
        }
    }
}
