/*
 * Loads every user table of an Access database file through the Jet OLE DB provider into one
 * in-memory DataSet, then hands out filtered, sorted copies of those tables. One shared instance
 * is reached through _Instance. establishDBConnection must run first, because
 * createFilteredSortedDataTable reads the Data field it fills and returns an empty table until
 * then. After loading, the connection is closed and every query runs against the DataSet only, not
 * the database file.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace isl_importNavDB
{
    public class DataAccess
    {
        /// <summary>
        /// Backing field for _Instance; it stays null until the first get.
        /// </summary>
        static private DataAccess _instance;

        #region "member variables"

        /// <summary>
        /// Replaced by a new DataSet on each establishDBConnection call and null before the first
        /// one, so a later call drops every table loaded earlier.
        /// </summary>
        public DataSet Data = null;
        /// <summary>
        /// The database file path is appended directly after Data Source= when connecting.
        /// </summary>
        public string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        #endregion

        #region "constructors and destructors"

        public DataAccess()
        {
        }

        #endregion

        #region "properties"

        //method to return singleton instance of class
        public static DataAccess _Instance
        {
            get
            {
                // Lazy creation: setting the property to null makes the next get build a fresh
                // instance with no data loaded.
                if (_instance == null)
                {
                    _instance = new DataAccess();


                }
                return _instance;
            }

            set 
            { 
                _instance = value; 
            }
        }
        #endregion

        #region "DataBaseAccess"

        public bool establishDBConnection(string path)
        {
            Data = new DataSet();
            List<string> tableNames = new List<string>();
            try
            {
                OleDbConnection myAccessConn = null;
                myAccessConn = new OleDbConnection(ConnectionString + path);
                // Open throws when the file cannot be opened or the provider is unavailable; the
                // catch below turns that into a false result.
                myAccessConn.Open();

                DataTable tablenames;
                // The schema rowset lists tables, views and system tables alike; the type check
                // below keeps only rows typed TABLE, so views and system tables are never loaded.
                tablenames = myAccessConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                int k = 0;
                foreach (DataRow dr in tablenames.Rows)
                {
                    string tableName = dr["table_name"].ToString();
                    if (dr["Table_type"].ToString() == "TABLE")
                    {
                        tableNames.Add(tableName);
                    }
                    k++;
                }

                OleDbDataAdapter myDataAdapter1 = new OleDbDataAdapter("", myAccessConn);

                foreach (string tableName in tableNames)
                {
                    // Fill adds rows into an existing table of the same name, so clearing it first
                    // keeps rows from appearing twice.
                    if (Data.Tables[tableName] != null) Data.Tables[tableName].Clear();
                    // Closing brackets are doubled so the name stays one bracketed identifier,
                    // e.g. a]b becomes [a]]b].
                    myDataAdapter1.SelectCommand.CommandText = "SELECT * FROM [" + tableName.Replace("]", "]]") + "]";

                    // Each table is stored in Data under its own name, which is the name later
                    // lookups use.
                    myDataAdapter1.Fill(Data, tableName);
                }

                myAccessConn.Close();
                return true;
            }
            catch(Exception exc)
            {
                // Any failure yields false, and Data keeps whatever tables were filled before the
                // failure.
                return false;
            }
        }

        /// <summary>
        /// Copies the rows of a loaded table, or of selectTable when one is given, that match a
        /// DataTable filter expression, ordered by sortString, into a new standalone table with the
        /// same column names and types. An empty filter selects every row. When nothing is loaded
        /// or the named table is absent, the result is an empty table with no columns, so callers
        /// simply see zero rows.
        /// </summary>
        public DataTable createFilteredSortedDataTable(String selectTableName, String selectString, String sortString, String tableName, DataTable selectTable)
        {
            DataTable sortedFilteredDataTable = new DataTable();

            if (selectTable == null)
            {
                if (Data == null) return sortedFilteredDataTable;
                if (!Data.Tables.Contains(selectTableName)) return sortedFilteredDataTable;
                DataRow[] Rows = Data.Tables[selectTableName].Select(selectString, sortString);

                // Only this branch applies tableName; the selectTable branch leaves the new table
                // unnamed.
                if (tableName != "") sortedFilteredDataTable.TableName = tableName;

                for (int i = 0; i < Data.Tables[selectTableName].Columns.Count; i++)
                {
                    DataColumn tabCol = sortedFilteredDataTable.Columns.Add(Data.Tables[selectTableName].Columns[i].ColumnName, Data.Tables[selectTableName].Columns[i].DataType);
                }

                foreach (DataRow row in Rows)
                {
                    DataRow newRow = sortedFilteredDataTable.NewRow();

                    for (int i = 0; i < row.ItemArray.Length; i++)
                    {
                        // Values are copied by position, which lines up because the columns were
                        // added in the source order.
                        newRow[i] = row[i];
                    }

                    sortedFilteredDataTable.Rows.Add(newRow);
                }
            } else
            {
                DataRow[] Rows = selectTable.Select(selectString, sortString);                

                for (int i = 0; i < selectTable.Columns.Count; i++)
                {
                    sortedFilteredDataTable.Columns.Add(selectTable.Columns[i].ColumnName, selectTable.Columns[i].DataType);
                }

                foreach (DataRow row in Rows)
                {
                    DataRow newRow = sortedFilteredDataTable.NewRow();

                    for (int i = 0; i < row.ItemArray.Length; i++)
                    {
                        newRow[i] = row[i];
                    }

                    sortedFilteredDataTable.Rows.Add(newRow);
                }
            }

            return sortedFilteredDataTable;
        }

        #endregion
    }
}
