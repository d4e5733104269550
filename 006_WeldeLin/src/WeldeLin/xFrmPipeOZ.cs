/*
 * Shows the rows of dtOptionsPipeOZList for one pipe type in a grid docked left, with
 * ctrlSelectPosDevEx filling the rest. setOZ writes into the focused row's OZ column. The DataView
 * exposes the table's own rows, so the change goes straight into the shared table.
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
    /// Positions (OZ) of one pipe type by depth band (pipeOZTool.dtOptionsPipeOZList). setOZ, called
    /// by the embedded ctrlSelectPosDevEx, writes the chosen position to the focused depth band.
    /// </summary>
    public class xFrmPipeOZ : XtraForm
    {
        private readonly GridControl grid = new GridControl();
        private readonly GridView view;

        public xFrmPipeOZ(string pipeType, string bogenArt, string ogNeigung, string profil, double auWinkel, double ogWinkel)
        {
            // The other arguments only label the caption; the filter uses pipeType alone.
            Text = pipeType + " / " + profil + " / " + bogenArt + " / " + ogNeigung + " " + ogWinkel + " / " + auWinkel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 480);
            view = new GridView(grid);
            grid.MainView = view;
            DataView dv = new DataView(WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList);
            // Single quotes are doubled for DataView filter syntax, so O'Neil becomes 'O''Neil'. A
            // null pipeType becomes '' and matches rows with an empty PipeType.
            dv.RowFilter = "PipeType = '" + (pipeType ?? "").Replace("'", "''") + "'";
            grid.DataSource = dv;
            grid.Width = 420;
            grid.Dock = DockStyle.Left;
            // The fill control is added first, so the grid, added last, docks first and takes the
            // left side; the fill control then gets the remaining space.
            Controls.Add(new ctrlSelectPosDevEx { Dock = DockStyle.Fill });
            Controls.Add(grid);
        }

        public void setOZ(string oz)
        {
            DataRow row = view.GetDataRow(view.FocusedRowHandle);
            // The null check covers an empty grid or a grid with no focused row.
            if (row != null)
                row["OZ"] = oz;
        }
    }
}
