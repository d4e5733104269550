/*
 * Shows the shared text-row table in a grid with an OK button. The constructor fills the table
 * first, then watches its changes, setting _SortHasChanged when any int column changes. The
 * handler is removed on FormClosed, so the shared table no longer calls into the closed form.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace WeldeLin
{
    /// <summary>
    /// Text rows of the long section (WeldeLin.dtProfileTextRows): heights, visibility and order.
    /// _SortHasChanged tells whether an order index (the table's integer column) was changed.
    /// </summary>
    public class frmProfileParameterDevEx : XtraForm
    {
        public bool _SortHasChanged = false;

        public frmProfileParameterDevEx()
        {
            Text = "Textzeilen";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 420);
            profileParameters._Instance.fillDataTableTextRows();
            DataTable dt = WeldeLin.Get().dtProfileTextRows;
            DataColumnChangeEventHandler changed = (s, e) => { if (e.Column.DataType == typeof(int)) _SortHasChanged = true; };
            dt.ColumnChanged += changed;
            // The lambda is held in changed so this exact delegate can be removed again.
            FormClosed += (s, e) => dt.ColumnChanged -= changed;
            GridControl grid = new GridControl { Dock = DockStyle.Fill, DataSource = dt };
            grid.MainView = new GridView(grid);
            SimpleButton ok = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(grid);
            Controls.Add(ok);
        }
    }
}
