using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xFrmSetMovedVertexHeight : DevExpress.XtraEditors.XtraForm
    {
        public xFrmSetMovedVertexHeight()
        {
            Name = "xFrmSetMovedVertexHeight";
        }
    }
}
