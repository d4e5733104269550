using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Height options of a house connection after a point was picked; with a fixed height the
    /// picked elevation is kept. The connection is edited in a property grid and the edit window
    /// refreshed when the control's window closes.
    /// </summary>
    public class xCtrlPipeHeigtOptions : XtraUserControl
    {
        public xCtrlPipeHeigtOptions(xFrmEditConnector parentForm, GarvotorHausanschluss connector, bool fixedHeight)
        {
            Width = 380;
            Height = 420;
            Controls.Add(new Label { Dock = DockStyle.Top, Text = fixedHeight ? "Höhe aus Punkt übernommen" : "Höhe aus Gelände" });
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = connector };
            Controls.Add(grid);
            grid.BringToFront();
            ParentChanged += (s, e) =>
            {
                Form f = FindForm();
                if (f != null)
                    f.FormClosed += (fs, fe) => parentForm.Refresh();
            };
        }
    }
}
