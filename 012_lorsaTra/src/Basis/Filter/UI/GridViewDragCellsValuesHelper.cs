using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Flood fill: when cells were selected by dragging with the left mouse button, the value of the
    /// first selected cell of each column is written into the other selected cells of that column.
    /// Read-only columns and columns whose field name is on the blacklist are left as they are.
    /// The writes run through copy, so the caller can batch them.
    /// </summary>
    public class GridViewDragCellsValuesHelper
    {
        readonly GridViewSelectedCellsBorderHelper _grid;
        readonly HashSet<string> _blacklist;
        readonly Action<Action> _copy;
        int _downRow = DevExpress.XtraGrid.GridControl.InvalidRowHandle;

        public GridViewDragCellsValuesHelper(GridViewSelectedCellsBorderHelper grid, HashSet<string> blacklist, Action<Action> copy)
        {
            _grid = grid;
            _blacklist = blacklist ?? new HashSet<string>();
            _copy = copy;
            View.MouseDown += (s, e) => _downRow = e.Button == MouseButtons.Left ? View.CalcHitInfo(e.Location).RowHandle : DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            View.MouseUp += (s, e) =>
            {
                // Only a drag across rows fills; a plain click leaves the values alone.
                if (e.Button == MouseButtons.Left && View.IsDataRow(_downRow) && View.CalcHitInfo(e.Location).RowHandle != _downRow)
                    Fill();
                _downRow = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            };
        }

        GridView View => _grid.View;

        void Fill()
        {
            var columns = View.GetSelectedCells()
                .Where(c => !c.Column.ReadOnly && !_blacklist.Contains(c.Column.FieldName))
                .GroupBy(c => c.Column)
                .Where(g => g.Count() > 1)
                .ToList();
            if (columns.Count == 0)
                return;
            _copy(() =>
            {
                foreach (var column in columns)
                {
                    var cells = column.OrderBy(c => c.RowHandle).ToList();
                    var value = View.GetRowCellValue(cells[0].RowHandle, column.Key);
                    foreach (var cell in cells.Skip(1))
                        View.SetRowCellValue(cell.RowHandle, column.Key, value);
                }
            });
        }
    }
}
