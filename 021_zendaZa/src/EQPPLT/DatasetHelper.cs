using System;
using System.Data;

namespace EQPPLT
{
    /// <summary>
    /// Gives filtered and sorted views of the tables of the easyQP data set.
    /// </summary>
    public class DatasetHelper
    {
        public DataSet dataset = null;

        /// <summary>
        /// View of the rows of selectTable (or, when null, of the data set's table selectTableName)
        /// that match selectString, in the order of sortString. A missing table gives an empty view
        /// named tableName.
        /// </summary>
        public DataView createFilteredSortedDataTableView(string selectTableName, string selectString, string sortString, string tableName, DataTable selectTable)
        {
            DataTable table = selectTable;
            if (table == null && dataset != null && dataset.Tables.Contains(selectTableName))
            {
                table = dataset.Tables[selectTableName];
            }
            if (table == null)
            {
                return new DataView(new DataTable(tableName));
            }
            return new DataView(table, selectString, sortString, DataViewRowState.CurrentRows);
        }
    }
}
