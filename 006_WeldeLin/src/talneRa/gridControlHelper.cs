using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace talneRa
{
    /// <summary>
    /// Builds the data source of an xctrlGridControl from a list of objects: one row per list entry
    /// (same order, so a data source row index is a list index), one column per named property.
    /// </summary>
    public class gridControlHelper<T>
    {
        IList<T> dataSourceList = new List<T>();
        List<string> visibleProperties = new List<string>();
        List<string> invisibleProperties = new List<string>();

        public void setDataSourceList(IList<T> list)
        {
            dataSourceList = list ?? new List<T>();
        }

        public void setVisibleProperties(List<string> properties)
        {
            visibleProperties = properties ?? new List<string>();
        }

        public void setInvisibleProperties(List<string> properties)
        {
            invisibleProperties = properties ?? new List<string>();
        }

        /// <summary>
        /// Visible and invisible properties become columns; the grid shows only the visible ones.
        /// </summary>
        public object dataSourceObject()
        {
            DataTable dt = new DataTable(typeof(T).Name);
            List<PropertyInfo> props = new List<PropertyInfo>();
            List<string> names = new List<string>(visibleProperties);
            names.AddRange(invisibleProperties);
            foreach (string name in names)
            {
                PropertyInfo pi = typeof(T).GetProperty(name);
                if (pi == null || dt.Columns.Contains(name))
                    continue;
                Type t = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                dt.Columns.Add(name, t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) ? t : typeof(string));
                props.Add(pi);
            }
            foreach (T item in dataSourceList)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyInfo pi in props)
                {
                    object val = item == null ? null : pi.GetValue(item, null);
                    row[pi.Name] = val == null ? DBNull.Value : (dt.Columns[pi.Name].DataType == typeof(string) ? val.ToString() : val);
                }
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
