using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Remembers whether the grid's main view applies its filter and restores that state when
    /// disposed, so a batch that switches the filter off (GetCells with SelectionMode.All) leaves
    /// the filter as it found it. With FilterMode.Default the filter itself is not changed.
    /// </summary>
    public sealed class FilterActiveWatcher : IDisposable
    {
        readonly ColumnView _view;
        readonly bool _filterEnabled;

        public FilterActiveWatcher(GridControl grid, FilterMode mode)
        {
            _view = (ColumnView)(grid ?? throw new ArgumentNullException(nameof(grid))).MainView;
            _filterEnabled = _view.ActiveFilterEnabled;
        }

        public void Dispose()
        {
            _view.ActiveFilterEnabled = _filterEnabled;
        }
    }
}
