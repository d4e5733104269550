using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Kinks of a pipe: their stations are recalculated and the pipe's properties shown.
    /// </summary>
    public class frmPipeKinksDevEx : XtraForm
    {
        public frmPipeKinksDevEx(GarvotorHaltung pipe)
        {
            Text = "Haltungsknicke " + pipe;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 520);
            pipe.reCalcStationOfKinks();
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = pipe });
        }
    }
}
