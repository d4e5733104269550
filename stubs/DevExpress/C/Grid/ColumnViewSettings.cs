// Stand-in for the DevExpress grid's typed column settings (ColumnView.With<TRow>): columns found by field name, or added for a row member.
using System;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Extensions
{
    public interface IColumnViewSettings<TRow>
    {
        GridColumn this[string fieldName] { get; }
        IColumnSettingsCollection<TRow> Columns { get; }
    }

    public interface IColumnSettingsCollection<TRow>
    {
        GridColumn Add<TValue>(Expression<Func<TRow, TValue>> member, Action<GridColumn> setup = null);
    }

    public static class ColumnViewSettingsExtensions
    {
        public static ColumnView With<TRow>(this ColumnView view, Action<IColumnViewSettings<TRow>> settings)
        {
            settings?.Invoke(new Settings<TRow>(view));
            return view;
        }

        class Settings<TRow> : IColumnViewSettings<TRow>, IColumnSettingsCollection<TRow>
        {
            readonly ColumnView view;
            public Settings(ColumnView view) { this.view = view; }

            // A field name with no column yet gets one, so its settings can be made before the data arrives.
            public GridColumn this[string fieldName] => view.Columns.ColumnByFieldName(fieldName) ?? Show(view.Columns.AddField(fieldName));
            public IColumnSettingsCollection<TRow> Columns => this;

            public GridColumn Add<TValue>(Expression<Func<TRow, TValue>> member, Action<GridColumn> setup = null)
            {
                var name = (member.Body as MemberExpression)?.Member.Name ?? throw new ArgumentException(nameof(member));
                var col = this[name];
                setup?.Invoke(col);
                return col;
            }

            static GridColumn Show(GridColumn col) { col.Visible = true; return col; }
        }
    }
}
