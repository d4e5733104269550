using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class ctrl3Dobjects : DevExpress.XtraEditors.XtraUserControl
    {
        public ctrl3Dobjects()
        {
            Name = "ctrl3Dobjects";
        }
    }
}
