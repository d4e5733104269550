using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Further properties of a pipe, edited in a property grid.
    /// </summary>
    public class frmPipeOptionsDevEx : XtraForm
    {
        public frmPipeOptionsDevEx(GarvotorHaltung pipe)
        {
            Text = "Haltungsoptionen " + pipe;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 520);
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = pipe });
        }
    }
}
