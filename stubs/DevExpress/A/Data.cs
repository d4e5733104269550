// Stand-in for DevExpress (WinForms controls library): DevExpress.Data enums, event args, criteria and mask managers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class RowDeletedEventArgs : EventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter expression; its text uses the DataColumn expression syntax ("Field == 'x'" becomes "Field = 'x'").</summary>
    public class CriteriaOperator
    {
        protected CriteriaOperator(string text) { Text = text ?? string.Empty; }
        public string Text { get; }
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (criteria == null) return null;
            string s = criteria;
            if (parameters != null)
                foreach (var p in parameters)
                {
                    int i = s.IndexOf('?');
                    if (i < 0) break;
                    string v = p is string str ? "'" + str.Replace("'", "''") + "'" : Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture);
                    s = s.Substring(0, i) + v + s.Substring(i + 1);
                }
            return new CriteriaOperator(s);
        }
        public static string ToString(CriteriaOperator op) => op?.Text ?? string.Empty;
        /// <summary>The expression for DataView.RowFilter / DataTable.Select.</summary>
        public string ToDataExpression() => Regex.Replace(Text, "==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR ");
        /// <summary>True when the row (DataRow or object with the named properties) meets the expression.</summary>
        public bool Fit(object row)
        {
            var table = new DataTable();
            var props = row is DataRow dr ? null : TypeDescriptor.GetProperties(row);
            if (row is DataRow r) { foreach (DataColumn c in r.Table.Columns) table.Columns.Add(c.ColumnName, c.DataType); table.Rows.Add(r.ItemArray); }
            else if (props != null)
            {
                var values = new List<object>();
                foreach (PropertyDescriptor p in props) { var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType; table.Columns.Add(p.Name, t == typeof(Guid) ? typeof(string) : t); var v = p.GetValue(row); values.Add(v is Guid g ? g.ToString() : v ?? DBNull.Value); }
                table.Rows.Add(values.ToArray());
            }
            try { return table.Select(ToDataExpression()).Length > 0; } catch (Exception) { return false; }
        }
        public override string ToString() => Text;
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Numeric input masks ("n2", "f3", "d"...).</summary>
    public class NumericMaskManager
    {
        public enum ValueAfterDelete { Default, ZeroThenNull, Null, Zero }
        /// <summary>True when the text can be (the start of) a number.</summary>
        public static bool IsValidText(string text, bool allowFloat)
        {
            if (string.IsNullOrEmpty(text) || text == "-" || text == "+") return true;
            var ci = System.Globalization.CultureInfo.CurrentCulture;
            var style = allowFloat ? System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowExponent : System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands;
            return double.TryParse(text, style, ci, out _) || double.TryParse(text + "0", style, ci, out _);
        }
    }

    /// <summary>Regular-expression input masks.</summary>
    public class RegExpMaskManager
    {
        public static bool IsValidText(string text, string expression)
        {
            if (string.IsNullOrEmpty(expression) || string.IsNullOrEmpty(text)) return true;
            try { return Regex.IsMatch(text, "^(?:" + expression + ")$"); } catch (ArgumentException) { return true; }
        }
    }
}

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>Settings of an editor's input mask, stored by name.</summary>
    public class MaskSettings<T>
    {
        protected readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public virtual void Set(string name, object value)
        {
            if (string.IsNullOrEmpty(name)) return;
            values[name] = value;
            OnChanged();
        }
        public object Get(string name) { object v; return name != null && values.TryGetValue(name, out v) ? v : null; }
        public string MaskExpression { get => Get("mask") as string; set => Set("mask", value); }
        public Type MaskManagerType => Get("MaskManagerType") as Type;
        public event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.Editors.Mask
{
    /// <summary>Numeric input masks (the same manager under the newer namespace).</summary>
    public class NumericMaskManager : DevExpress.Data.Mask.NumericMaskManager { }
}
