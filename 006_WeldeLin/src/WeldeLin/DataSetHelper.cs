/*
 * Helpers for ADO.NET tables: two ways to fill a one-column table with the distinct values of a
 * source column, and an in-place sort of a table's rows. The distinct routines sort the source
 * rows by the field and keep a value only when it differs from the previous one, using ColumnEqual
 * for that test. Errors are not rethrown; each method catches them and shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
   public class DataSetHelper
    {
        /// <summary>
        /// Target data set for the table-name overload of SelectDistinct; the parameterless
        /// constructor leaves it null, so that overload then fails and its catch shows the error.
        /// </summary>
        public DataSet ds;
        public DataSetHelper(DataSet dsr)
        { ds = dsr; }
        public DataSetHelper()
        { ds = null; }

       

        /// <summary>
        /// Returns true when both values are DBNull, false when only one is, otherwise defers to
        /// Equals, so boxed values of different types (for example int 1 and double 1.0) compare
        /// unequal.
        /// </summary>
        public bool ColumnEqual(object A, object B)
        {

          // Compares two values to see if they are equal. Also compares DBNULL.Value.


          // Note: If your DataTable contains object fields, then you must extend this

          // function to handle them in a meaningful way if you intend to group on them.

          if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value

            return true;

          if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value

            return false;

          return (A.Equals(B));  // value type standard comparison

        }


        /// <summary>
        /// Rebuilds the named table in ds as a single column holding each distinct value of
        /// FieldName from SourceTable, in ascending order.
        /// </summary>
        public void SelectDistinct(string TableName, DataTable SourceTable, string FieldName)
        {
            try
            {
                // The source column type decides the target type: strings stay String, every other
                // type is stored as Double.
                string TS = SourceTable.Columns[FieldName].DataType.ToString();
                ds.Tables[TableName].Clear();
                // Only the first existing column is removed before the new column is added.
                if (ds.Tables[TableName].Columns.Count > 0)
                    ds.Tables[TableName].Columns.Remove(ds.Tables[TableName].Columns[0].ToString());

                if (TS == "System.String")
                    ds.Tables[TableName].Columns.Add(FieldName, System.Type.GetType("System.String"));
                if (TS != "System.String")
                    ds.Tables[TableName].Columns.Add(FieldName, System.Type.GetType("System.Double"));

                object LastValue = null;
                int Counter = 0;
                // An empty filter returns every row, and sorting by the field puts equal values
                // next to each other, which the adjacent-duplicate check below relies on.
                foreach (DataRow dr in SourceTable.Select("", FieldName))
                {
                    Counter++;
                    // LastValue is null only before the first row, so that row is always kept; a
                    // DBNull value is kept once, then matched by ColumnEqual. For sorted values 1,
                    // 3, 3 the rows written are 1 and 3.
                    if (LastValue != null)
                        if (ColumnEqual(LastValue, dr[FieldName]))
                            continue;
                    LastValue = dr[FieldName];

                    DataRow dr2 = ds.Tables[TableName].Rows.Add(new object[] { LastValue });
                }
            }
            catch (Exception ex)
            {
                DialogResult res = MessageBox.Show("DataSetHelper Error (SelectDistinct) : " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the overload above, but writes to a caller-supplied table, applies filterName as
        /// a DataTable.Select expression, and does not clear existing rows, so new values are
        /// appended.
        /// </summary>
        public void SelectDistinct(DataTable DrainTable, DataTable SourceTable, string FieldName, string filterName)
        {
            try
            {
                string TS = SourceTable.Columns[FieldName].DataType.ToString();

                if (DrainTable.Columns.Count > 0)
                    DrainTable.Columns.Remove(DrainTable.Columns[0].ToString());

                if (TS == "System.String")
                    DrainTable.Columns.Add(FieldName, System.Type.GetType("System.String"));
                if (TS != "System.String")
                    DrainTable.Columns.Add(FieldName, System.Type.GetType("System.Double"));

                object LastValue = null;
                int Counter = 0;
                foreach (DataRow dr in SourceTable.Select(filterName, FieldName))
                {
                    Counter++;
                    if (LastValue != null)
                        if (ColumnEqual(LastValue, dr[FieldName]))
                            continue;
                    LastValue = dr[FieldName];

                    DataRow dr2 = DrainTable.Rows.Add(new object[] { LastValue });
                }
            }
            catch (Exception ex)
            {
                DialogResult res = MessageBox.Show("DataSetHelper Error (SelectDistinct) : " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the rows of dt with the same rows ordered by columnName; sortDirection is
        /// appended after a space, so "Name" and "DESC" give the sort "Name DESC".
        /// </summary>
        public void sortDataTable(ref DataTable dt, string columnName, string sortDirection) // quick Sort Function within the Datatable
        {
            try
            {
                DataView dv = dt.DefaultView;
                dv.Sort = (columnName + " " + sortDirection);
                // ToTable copies the view in sort order, so the copy survives the rows being
                // removed from dt below.
                DataTable sortedDT = dv.ToTable();

                // remove all existing rows from the original table
                for (int i = dt.Rows.Count - 1; i > -1; i--)
                {
                    // Removing from the last index down keeps the remaining indices valid during
                    // the loop.
                    dt.Rows.Remove(dt.Rows[i]);
                }

                //  add new sorted rows to original table
                foreach (DataRow dr in sortedDT.Rows)
                {
                    // ImportRow copies each sorted row back into dt's own schema.
                    dt.ImportRow(dr);
                }

            }
            catch (System.Exception excpt)
            {
                // the sort didn't work
                DialogResult results = MessageBox.Show(excpt.Message);
            }
        }

        
	}
}
