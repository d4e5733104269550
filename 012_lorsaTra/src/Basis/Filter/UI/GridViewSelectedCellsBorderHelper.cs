using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Frames the selected cells of a grid view, so a cell selection stays visible while cells are
    /// dragged over.
    /// </summary>
    public class GridViewSelectedCellsBorderHelper
    {
        public GridViewSelectedCellsBorderHelper(GridView view)
        {
            View = view;
            View.CustomDrawCell += (s, e) =>
            {
                if (View.IsCellSelected(e.RowHandle, e.Column))
                    e.Graphics.DrawRectangle(Pens.Black, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            };
        }

        public GridView View { get; }
    }
}
