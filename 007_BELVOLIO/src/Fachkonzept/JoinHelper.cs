using System.Data;

namespace BELVOLIO.Fachkonzept
{
    /// <summary>
    /// Copies chosen columns of one table into a table of the data set, in the way
    /// AchsManager.DistinctHelper builds its distinct tables.
    /// </summary>
    public class JoinHelper
    {
        private DataSet ds;

        public JoinHelper(ref DataSet dataSet)
        {
            ds = dataSet;
        }

        /// <summary>
        /// Creates (or recreates) the table with the listed columns of the source table and adds
        /// it to the data set. The field list is comma separated.
        /// </summary>
        public DataTable CreateJoinTable(string tableName, DataTable sourceTable, string fieldList)
        {
            if (ds.Tables.Contains(tableName))
            {
                ds.Tables.Remove(tableName);
            }
            DataTable dt = new DataTable(tableName);
            foreach (string field in fieldList.Split(','))
            {
                string name = field.Trim();
                dt.Columns.Add(name, sourceTable.Columns[name].DataType);
            }
            ds.Tables.Add(dt);
            return dt;
        }

        /// <summary>
        /// Appends the filtered and sorted rows of the source table to the destination table,
        /// copying the listed columns.
        /// </summary>
        public void InsertJoinInto(DataTable destTable, DataTable sourceTable, string fieldList, string rowFilter, string sort)
        {
            string[] fields = fieldList.Split(',');
            foreach (DataRow sourceRow in sourceTable.Select(rowFilter, sort))
            {
                DataRow newRow = destTable.NewRow();
                foreach (string field in fields)
                {
                    newRow[field.Trim()] = sourceRow[field.Trim()];
                }
                destTable.Rows.Add(newRow);
            }
        }
    }
}
