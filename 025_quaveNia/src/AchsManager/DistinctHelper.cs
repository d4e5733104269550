using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AchsManager
{
    /// <summary>
    /// Hilfsklasse für den Distinctverlauf.
    /// </summary>
    public class DistinctHelper
    {
        /// <summary>
        /// Datenset
        /// </summary>
        public DataSet ds;
        /// <summary>
        /// Anlegend es Datensets für die Abarbeitung.
        /// </summary>
        /// <param name="DataSet"></param>
        public DistinctHelper(ref DataSet DataSet)
        {
            ds = DataSet;
        }
        public DistinctHelper()
        {
            ds = null;
        }

        private bool ColumnEqual(object A, object B)
        {
            // Compares two values to see if they are equal. Also compares DBNULL.Value.
            if (A == System.DBNull.Value)
            {
                if (B == System.DBNull.Value)
                    return true;
            }
            // Reached when at most one side is DBNull; a DBNull against a real value counts as
            // different.
            if (A == System.DBNull.Value || B == System.DBNull.Value)
                return false;  // only one is null
            // Compare the values using the Equals method.  If A's type is a primitive, it will do a value comparison.
            return (A.Equals(B));
        }
        /// <summary>
        /// Abarbeitung des Distincts.
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="SourceTable"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName)
        {

            // Drops an older table with this name first, since DataSet.Tables.Add throws on a
            // duplicate name.
            if (ds != null && ds.Tables.Contains(TableName))
            {
                ds.Tables.Remove(TableName);
            }
            DataTable dt = new DataTable(TableName);

            // The result has exactly one column with the source column's type; an unknown field
            // name makes the indexer return null and this line throw.
            DataColumn dc = dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);
            object LastValue = null;
            // Rows come back sorted by the field, so equal values sit next to each other and
            // comparing against the previous value is enough to drop duplicates. Example: 3, 1, 3,
            // DBNull yields one row each for DBNull, 1 and 3.
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                // LastValue is null only before the first row, so the first value is always added,
                // including DBNull.
                if (LastValue != null)
                    if (ColumnEqual(LastValue, dr[FieldName])) continue;
                LastValue = dr[FieldName];
                DataRow drow = dt.Rows.Add(new object[] { LastValue });
            }
            // With the parameterless constructor ds is null, and the table is only returned, not
            // stored anywhere.
            if (ds != null)
                ds.Tables.Add(dt);
            return dt;
        }

        /// <summary>
        /// Like SelectDistinct, but the result keeps all columns of the source: the first row of
        /// each distinct value of the field.
        /// </summary>
        public DataTable SelectDistinctAllFields(string TableName, DataTable SourceTable, string FieldName)
        {
            if (ds != null && ds.Tables.Contains(TableName))
            {
                ds.Tables.Remove(TableName);
            }
            DataTable dt = SourceTable.Clone();
            dt.TableName = TableName;
            object LastValue = null;
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                if (LastValue != null)
                    if (ColumnEqual(LastValue, dr[FieldName])) continue;
                LastValue = dr[FieldName];
                dt.ImportRow(dr);
            }
            if (ds != null)
                ds.Tables.Add(dt);
            return dt;
        }
    }
}
