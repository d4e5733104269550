using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace WeldeLin
{
    /// <summary>
    /// Assigns positions (OZ) to the rows of a table whose second column holds the position, such
    /// as fittings or soil materials without one. The chosen position of the embedded
    /// ctrlSelectPosDevEx goes to the focused row through setOZ.
    /// </summary>
    public class frmAddOzToFormDevEx : XtraForm
    {
        private readonly GridControl grid = new GridControl();
        private readonly GridView view;
        private readonly DataTable table;

        public frmAddOzToFormDevEx(DataTable dt, string caption, bool isFitting)
        {
            table = dt;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 480);
            view = new GridView(grid);
            grid.MainView = view;
            grid.DataSource = dt;
            grid.SetBounds(0, 0, 420, 480);
            grid.Dock = DockStyle.Left;
            ctrlSelectPosDevEx selectPos = new ctrlSelectPosDevEx { Dock = DockStyle.Fill };
            Controls.Add(selectPos);
            Controls.Add(grid);
        }

        public void setOZ(string oz)
        {
            DataRow row = view.GetDataRow(view.FocusedRowHandle);
            if (row == null || table.Columns.Count < 2)
                return;
            row[1] = oz;
            view.MoveNext();
        }
    }
}
