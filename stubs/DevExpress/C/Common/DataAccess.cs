// Stand-in for DevExpress (data-view area): reads rows and field values from a data source for the grid, tree list and gantt stand-ins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    internal static class DataAccess
    {
        /// <summary>The list behind a data source (DataTable, DataView, IListSource, BindingSource, IList, IEnumerable).</summary>
        internal static IList GetList(object dataSource, string dataMember = null)
        {
            if (dataSource == null) return null;
            if (dataSource is DataSet ds)
            {
                DataTable t = !string.IsNullOrEmpty(dataMember) ? ds.Tables[dataMember] : (ds.Tables.Count > 0 ? ds.Tables[0] : null);
                return t?.DefaultView;
            }
            if (dataSource is DataTable dt) return dt.DefaultView;
            if (dataSource is IListSource ls) return ls.GetList();
            if (dataSource is IList list) return list;
            if (dataSource is IEnumerable en)
            {
                // A typed list keeps the item type, so the columns are known even when there are no rows.
                Type item = dataSource.GetType().GetInterfaces().Concat(new[] { dataSource.GetType() })
                    .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
                IList l = item != null ? (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item)) : new ArrayList();
                foreach (object o in en) l.Add(o);
                return l;
            }
            return new ArrayList { dataSource };
        }

        internal static PropertyDescriptorCollection GetProperties(IList list)
        {
            if (list == null) return PropertyDescriptorCollection.Empty;
            try { return ListBindingHelper.GetListItemProperties(list); }
            catch { return list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty; }
        }

        internal static PropertyDescriptor Find(PropertyDescriptorCollection props, string field)
        {
            if (props == null || string.IsNullOrEmpty(field)) return null;
            return props.Find(field, false) ?? props.Find(field, true);
        }

        internal static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? Normalize(drv[field]) : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? Normalize(dr[field]) : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, false) ?? TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null) return pd.GetValue(row);
            if (field.Contains("."))
            {
                object cur = row;
                foreach (string part in field.Split('.'))
                {
                    if (cur == null) return null;
                    var p = TypeDescriptor.GetProperties(cur).Find(part, false);
                    if (p == null) return null;
                    cur = p.GetValue(cur);
                }
                return cur;
            }
            return null;
        }

        internal static bool SetValue(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return false;
            if (row is DataRowView drv)
            {
                if (!drv.Row.Table.Columns.Contains(field)) return false;
                drv.Row[field] = value ?? DBNull.Value;
                return true;
            }
            if (row is DataRow dr)
            {
                if (!dr.Table.Columns.Contains(field)) return false;
                dr[field] = value ?? DBNull.Value;
                return true;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, false) ?? TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd == null || pd.IsReadOnly) return false;
            pd.SetValue(row, Convert(value, pd.PropertyType));
            return true;
        }

        internal static Type GetFieldType(IList list, string field)
        {
            if (list is DataView dv) return dv.Table.Columns.Contains(field) ? dv.Table.Columns[field].DataType : null;
            var pd = Find(GetProperties(list), field);
            return pd?.PropertyType;
        }

        internal static object Normalize(object v) => v is DBNull ? null : v;

        internal static object Convert(object value, Type type)
        {
            if (value == null || type == null) return value;
            if (type.IsInstanceOfType(value)) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is string s && string.IsNullOrEmpty(s) && (t != typeof(string))) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
                if (t.IsEnum) return value is string es ? Enum.Parse(t, es) : Enum.ToObject(t, value);
                var conv = TypeDescriptor.GetConverter(t);
                if (value is string str && conv.CanConvertFrom(typeof(string))) return conv.ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, str);
                return System.Convert.ChangeType(value, t, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch { return value; }
        }

        internal static int Compare(object a, object b)
        {
            if (a == null && b == null) return 0;
            if (a == null) return -1;
            if (b == null) return 1;
            if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
            if (IsNumber(a) && IsNumber(b)) return System.Convert.ToDouble(a).CompareTo(System.Convert.ToDouble(b));
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        static bool IsNumber(object o) => o is int || o is double || o is float || o is decimal || o is long || o is short || o is byte || o is uint || o is ulong;

        internal static string Format(object value, string formatString)
        {
            if (value == null) return string.Empty;
            if (!string.IsNullOrEmpty(formatString))
            {
                try
                {
                    if (formatString.Contains("{")) return string.Format(formatString, value);
                    if (value is IFormattable f) return f.ToString(formatString, System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
            }
            return value.ToString();
        }
    }
}
