using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Axes and distances of a manhole, edited in a property grid.
    /// </summary>
    public class xCtrlAxisDistance : XtraUserControl
    {
        public xCtrlAxisDistance(GarvotorSchacht manhole)
        {
            Width = 380;
            Height = 420;
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = manhole });
        }
    }
}
