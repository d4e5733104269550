using ralvelin;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace WelvaNix.Data
{
    /// <summary>
    /// Class Config.
    /// </summary>
    public class Config
    {
        private static Config xmlConfigData_Instance;
        private DataSet dataSet;
        private string folder = "resources/database/";
        private string configFile = "";

        private string configDirectoryPath = "";

        /// <summary>
        /// Gets the xml configuration data instance.
        /// </summary>
        /// <value>The xml configuration data instance.</value>
        public static Config XMLConfigData_Instance
        {
            get
            {
                if (xmlConfigData_Instance == null)
                {
                    // The shared instance reads "zip.xml" from "resources/database/" below the
                    // configuration path.
                    xmlConfigData_Instance = new Config() { folder = "resources/database/", configFile = "zip.xml" };
                }
                return xmlConfigData_Instance;
            }
        }

        /// <summary>
        /// Gets or sets the folder.
        /// </summary>
        /// <value>The folder.</value>
        public string _Folder
        {
            get
            {
                return this.folder;
            }
            set
            {
                folder = value;
                // Clearing the cached data set makes the next read load the newly named file.
                dataSet = null;
            }
        }

        /// <summary>
        /// Gets or sets the configuration file.
        /// </summary>
        /// <value>The configuration file.</value>
        public string _ConfigFile
        {
            get
            {
                return configFile;
            }
            set
            {
                configFile = value;
                dataSet = null;
            }
        }

        /// <summary>
        /// Gets or sets the configuration directory path.
        /// </summary>
        /// <value>The configuration directory path.</value>
        public string _ConfigDirectoryPath
        {
            get
            {
                // Resolved lazily so the global configuration path is queried only at first use.
                if (string.IsNullOrEmpty(configDirectoryPath))
                {
                    configDirectoryPath = Pfade._Instance._Konfigurationspfad;
                }
                return configDirectoryPath;
            }
            set
            {
                configDirectoryPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the data set.
        /// </summary>
        /// <value>The data set.</value>
        public DataSet _DataSet
        {
            // Loads from the file only when nothing is cached or the cache has no tables; read
            // errors are swallowed, and an empty data set is returned rather than null.
            get
            {
                try
                {
                    if (System.IO.File.Exists(_ConfigDirectoryPath + _Folder + _ConfigFile))
                    {
                        if (dataSet == null || dataSet.Tables.Count == 0)
                        {
                            dataSet = new System.Data.DataSet();
                            System.Data.XmlReadMode x = dataSet.ReadXml(_ConfigDirectoryPath + _Folder + _ConfigFile);
                        }
                    }
                }
                catch
                {
                }
                if (dataSet == null)
                {
                    dataSet = new System.Data.DataSet();
                }
                return dataSet;
            }
            set
            {
                dataSet = value;
            }
        }

        /// <summary>
        /// Writes the XML configuration data.
        /// </summary>
        public void WriteXMLConfigData()
        {
            // Throws if the data set was never loaded or assigned, since the field is then null.
            dataSet.WriteXml(_ConfigDirectoryPath + _Folder + _ConfigFile);
        }

        /// <summary>
        /// Determines whether [is configuration file exists].
        /// </summary>
        /// <returns><c>true</c> if [is configuration file exists]; otherwise, <c>false</c>.</returns>
        public bool configFileExists()
        {
            return System.IO.File.Exists(_ConfigDirectoryPath + _Folder + _ConfigFile);
        }

        /// <summary>
        /// Adds the value.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="key">The key.</param>
        /// <param name="val">The value.</param>
        public bool addValue(string tableName, string key, string val)
        {
            if (!System.IO.File.Exists(_ConfigDirectoryPath + _Folder + _ConfigFile))
            {
                if (!System.IO.Directory.Exists(_ConfigDirectoryPath + _Folder))
                {
                    DirectoryInfo dir = System.IO.Directory.CreateDirectory(_ConfigDirectoryPath + _Folder);
                }
                System.IO.File.Create(_ConfigDirectoryPath + _Folder + _ConfigFile).Dispose();
            }

            // The getter must run before the field is used directly below, since it loads or
            // creates the data set.
            if (_DataSet.Tables.IndexOf(tableName) < 0)
            {
                DataTable dataTable = dataSet.Tables.Add(tableName);
                DataColumn dataColumn = dataSet.Tables[tableName].Columns.Add("Key", typeof(System.String));
                dataSet.Tables[tableName].Columns.Add("Value", typeof(System.String));
            }
            try
            {
                //sucht nach Key
                System.Data.DataRow[] dr = dataSet.Tables[tableName].Select("Key = '" + key?.Replace("'", "''") + "'");
                if (dr.Length == 0)
                {
                    DataRow NewRow = dataSet.Tables[tableName].NewRow();
                    NewRow[0] = key;
                    NewRow[1] = val;
                    dataSet.Tables[tableName].Rows.Add(NewRow);
                }
                else
                {
                    dr[0][1] = val;
                }

                dataSet.WriteXml(_ConfigDirectoryPath + _Folder + _ConfigFile, XmlWriteMode.IgnoreSchema);

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="key">The key.</param>
        /// <param name="val">The value.</param>
        public bool getValue(string tableName, string key, out string val)
        {
            val = "";
            try
            {
                System.Data.DataRow[] dr = _DataSet.Tables[tableName].Select("Key = '" + key?.Replace("'", "''") + "'");
                val = dr[0][1].ToString();
                return true;
            }
            catch
            {
                return false;
            }


        }

    }

}
