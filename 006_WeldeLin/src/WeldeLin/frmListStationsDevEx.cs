/*
 * Shows a pipe's trench station list in a read-only grid that fills the window; the grid is bound
 * to the list itself, and the title uses the pipe's text form.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace WeldeLin
{
    /// <summary>
    /// Lists the trench stations of a pipe (station, depths, widths) for information.
    /// </summary>
    public class frmListStationsDevEx : XtraForm
    {
        public frmListStationsDevEx(GarvotorHaltung pipe)
        {
            Text = "Stationen " + pipe;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 400);
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            // No columns are defined, so the grid takes them from the list's elements.
            grid.DataSource = pipe.TrenchStationList;
            Controls.Add(grid);
        }
    }
}
