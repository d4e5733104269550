/*
 * Holds the import conversion settings in one shared instance and stores named sets of them as
 * rows of a DataTable kept in an XML file. LoadConfigData has to run before the other static table
 * methods, because it builds the table and the name-sorted view they search. Until then those
 * members are null, and Find on the view throws. SaveCurrentData copies the shared instance's
 * fields into the row named by ConvertConfigName, and LoadCurrentData copies a named row back into
 * them. SaveConfigData writes the whole table to disk. AttribDataEntry is a name with a counter
 * that sorts by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using WelvaNix;

namespace telnoVex
{
    public partial class GARVOTOR_ConversionDef
    {
        // Table and column names of the import settings file (ImportDaten.xml).
        public const string cTableName = "ImportDaten";
        /// <summary>
        /// Name given to the row that LoadConfigData seeds when the table is empty.
        /// </summary>
        public const string cDefault = "Standard";
        public const string cColumnName = "Name";
        public const string cColumnConvertSimplePointsToModule = "ConvertSimplePointsToModule";
        public const string cColumnConvertPointsWithZeroHeight = "ConvertPointsWithZeroHeight";
        public const string cColumnConvertBlockrefWithZAsPointToModule = "ConvertBlockrefWithZAsPointToModule";
        public const string cColumnConvertBlockrefWithAttribAsPointToModule = "ConvertBlockrefWithAttribAsPointToModule";
        public const string cColumnConvertBlockrefPointnameAttrib = "ConvertBlockrefPointnameAttrib";
        public const string cColumnConvertBlockrefPointcodeAttrib = "ConvertBlockrefPointcodeAttrib";
        public const string cColumnConvertBlockrefPointheightAttrib = "ConvertBlockrefPointheightAttrib";
        public const string cColumnConvertLinesToModule = "ConvertLinesToModule";
        public const string cColumnConvertCurvesToModule = "ConvertCurvesToModule";
        public const string cColumnConvertHatchToGARVOTOR = "ConvertHatchToGARVOTOR";

        /// <summary>
        /// The single instance returned by Get; every static method here reads or writes this one
        /// object.
        /// </summary>
        private static GARVOTOR_ConversionDef GlobalDef = new GARVOTOR_ConversionDef();


        /// <summary>
        /// Attribute entries keyed by string; GetAttribList returns them sorted by Name.
        /// </summary>
        public Dictionary<string, AttribDataEntry> ListOfAttrib = new Dictionary<string, AttribDataEntry>();

        public bool ConvertSimplePointsToModule = false;
        public bool ConvertPointsWithZeroHeight = false;
        public bool ConvertCurvesToModule = false;
        /// <summary>
        /// Not written by SaveCurrentData or read by LoadCurrentData, so it keeps its value when a
        /// named set is loaded.
        /// </summary>
        public bool ConvertCurvesCreatePoints = false;

        /// <summary>
        /// Row name that SaveCurrentData writes to; while it is empty, SaveCurrentData does
        /// nothing.
        /// </summary>
        public string ConvertConfigName = "";

        /// <summary>
        /// These field defaults apply until LoadCurrentData copies a row. They differ from the
        /// seeded default row, which sets every Boolean column to true.
        /// </summary>
        public bool ConvertBlockrefWithZAsPointToModule = true;
        public bool ConvertBlockrefWithAttribAsPointToModule = true;
        public string ConvertBlockrefPointnameAttrib = "";
        public string ConvertBlockrefPointcodeAttrib = "";
        public string ConvertBlockrefPointheightAttrib = "";

        public bool ConvertLinesToModule = true;



        public bool ConvertHatchToGARVOTOR = true;

        public static GARVOTOR_ConversionDef Get()
        {
            return GlobalDef;
        }


        

        #region data related



        /// <summary>
        /// Copies the dictionary values into a new list and sorts it with
        /// AttribDataEntry.CompareTo, so reordering the result leaves the dictionary unchanged.
        /// </summary>
        public List<AttribDataEntry> GetAttribList()
        {
            List<AttribDataEntry> list = ListOfAttrib.Values.ToList<AttribDataEntry>();
            list.Sort();
            return list;
        }



        #endregion



        #region datatable related

        /// <summary>
        /// Shared by all static methods; both stay null until LoadConfigData runs.
        /// </summary>
        public static DataTable ConfigDataTable = null;
        public static DataView ConfigDataTableView = null;

        public static string GetFilePath()
        {
            // The file name is appended directly to the configured path, with no separator added.
            return Pfade._Instance._KonfigurationspfadMisc + "ImportDaten.xml";
        }

        public static void LoadConfigData()
        {
            // Replaces any earlier table, so rows not yet written by SaveConfigData are discarded.
            ConfigDataTable = CreateDatatable();

            string path = GARVOTOR_ConversionDef.GetFilePath();
            if (File.Exists(path))
            {
                // Reads into the typed columns built by CreateDatatable, so stored values come
                // back as Boolean or string.
                ConfigDataTable.ReadXml(path);
            }

            // Seeds one default row when the file is missing or holds no rows. Its three
            // attribute-name columns stay DBNull, and LoadCurrentData("Standard") turns them into
            // empty strings through ToString.
            if (ConfigDataTable.Rows.Count < 1)
            {
                DataRow row = ConfigDataTable.NewRow();
                ConfigDataTable.Rows.Add(row);
                row[cColumnName] = cDefault;
                row[cColumnConvertSimplePointsToModule] = true;
                row[cColumnConvertPointsWithZeroHeight] = true;
                row[cColumnConvertBlockrefWithZAsPointToModule] = true;
                row[cColumnConvertBlockrefWithAttribAsPointToModule] = true;

                row[cColumnConvertLinesToModule] = true;
                row[cColumnConvertCurvesToModule] = true;
                row[cColumnConvertHatchToGARVOTOR] = true;
            }

            // Sorting on Name is what lets Find search by name; Find returns -1 when no row
            // matches.
            ConfigDataTableView = new DataView(ConfigDataTable);
            ConfigDataTableView.Sort = cColumnName;

        }

        /// <summary>
        /// Does nothing when LoadConfigData has not run.
        /// </summary>
        public static void SaveConfigData()
        {
            if (ConfigDataTable != null)
            {
                // DataTable.WriteXml(string) writes the rows without a schema; the schema comes
                // back from CreateDatatable when the file is loaded.
                ConfigDataTable.WriteXml(GARVOTOR_ConversionDef.GetFilePath());
            }
        }

        /// <summary>
        /// Updates the matching row in place or appends a new one. This changes only the in-memory
        /// table; SaveConfigData is needed to write it to the file.
        /// </summary>
        public static void SaveCurrentData()
        {
            if (GARVOTOR_ConversionDef.Get().ConvertConfigName.Length < 1) { return; }

            DataRow row = null;

            int pos = GARVOTOR_ConversionDef.ConfigDataTableView.Find(GARVOTOR_ConversionDef.Get().ConvertConfigName);
            if (pos >= 0)
            {
                row = GARVOTOR_ConversionDef.ConfigDataTableView[pos].Row;
            }
            else
            {
                // A new row gets its Name set below, and the sorted view then finds it under that
                // name.
                row = GARVOTOR_ConversionDef.ConfigDataTable.NewRow();
                GARVOTOR_ConversionDef.ConfigDataTable.Rows.Add(row);
            }

            row[cColumnName] = GARVOTOR_ConversionDef.Get().ConvertConfigName;
            row[cColumnConvertSimplePointsToModule] = GARVOTOR_ConversionDef.Get().ConvertSimplePointsToModule;
            row[cColumnConvertPointsWithZeroHeight] = GARVOTOR_ConversionDef.Get().ConvertPointsWithZeroHeight;
            row[cColumnConvertBlockrefWithZAsPointToModule] = GARVOTOR_ConversionDef.Get().ConvertBlockrefWithZAsPointToModule;
            row[cColumnConvertBlockrefWithAttribAsPointToModule] = GARVOTOR_ConversionDef.Get().ConvertBlockrefWithAttribAsPointToModule;

            row[cColumnConvertBlockrefPointnameAttrib] = GARVOTOR_ConversionDef.Get().ConvertBlockrefPointnameAttrib;
            row[cColumnConvertBlockrefPointcodeAttrib] = GARVOTOR_ConversionDef.Get().ConvertBlockrefPointcodeAttrib;
            row[cColumnConvertBlockrefPointheightAttrib] = GARVOTOR_ConversionDef.Get().ConvertBlockrefPointheightAttrib;


            row[cColumnConvertLinesToModule] = GARVOTOR_ConversionDef.Get().ConvertLinesToModule;
            row[cColumnConvertCurvesToModule] = GARVOTOR_ConversionDef.Get().ConvertCurvesToModule;
            row[cColumnConvertHatchToGARVOTOR] = GARVOTOR_ConversionDef.Get().ConvertHatchToGARVOTOR;

        }


        /// <summary>
        /// An unknown name leaves the shared instance unchanged. Boolean cells are read by text: a
        /// stored true gives "True", and bool.Parse turns that into true. A DBNull cell gives "",
        /// which bool.Parse rejects with FormatException. Only the zero-height column catches that
        /// and keeps its previous value. In the other Boolean columns the exception leaves the
        /// method, after the earlier fields have already been assigned.
        /// </summary>
        public static void LoadCurrentData(string name)
        {
            int pos = GARVOTOR_ConversionDef.ConfigDataTableView.Find(name);
            if (pos >= 0)
            {
                DataRow row = GARVOTOR_ConversionDef.ConfigDataTableView[pos].Row;

                GARVOTOR_ConversionDef.Get().ConvertConfigName = row[cColumnName].ToString();
                GARVOTOR_ConversionDef.Get().ConvertSimplePointsToModule = bool.Parse(row[cColumnConvertSimplePointsToModule].ToString());
                try
                {
                    GARVOTOR_ConversionDef.Get().ConvertPointsWithZeroHeight = bool.Parse(row[cColumnConvertPointsWithZeroHeight].ToString());
                }
                catch { }
                GARVOTOR_ConversionDef.Get().ConvertBlockrefWithZAsPointToModule = bool.Parse(row[cColumnConvertBlockrefWithZAsPointToModule].ToString());
                GARVOTOR_ConversionDef.Get().ConvertBlockrefWithAttribAsPointToModule = bool.Parse(row[cColumnConvertBlockrefWithAttribAsPointToModule].ToString());

                GARVOTOR_ConversionDef.Get().ConvertBlockrefPointnameAttrib = row[cColumnConvertBlockrefPointnameAttrib].ToString();
                GARVOTOR_ConversionDef.Get().ConvertBlockrefPointcodeAttrib = row[cColumnConvertBlockrefPointcodeAttrib].ToString();
                GARVOTOR_ConversionDef.Get().ConvertBlockrefPointheightAttrib = row[cColumnConvertBlockrefPointheightAttrib].ToString();


                GARVOTOR_ConversionDef.Get().ConvertLinesToModule = bool.Parse(row[cColumnConvertLinesToModule].ToString());
                GARVOTOR_ConversionDef.Get().ConvertCurvesToModule = bool.Parse(row[cColumnConvertCurvesToModule].ToString());
                GARVOTOR_ConversionDef.Get().ConvertHatchToGARVOTOR = bool.Parse(row[cColumnConvertHatchToGARVOTOR].ToString());
            }

        }

        /// <summary>
        /// True when the sorted view holds a row whose Name equals the given name.
        /// </summary>
        public static bool HasName(string name)
        {
            bool retval = false;

            int pos = GARVOTOR_ConversionDef.ConfigDataTableView.Find(name);
            if (pos >= 0)
            {
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Counts every row, the seeded default row included.
        /// </summary>
        public static int GetCurrentCount()
        {
            return GARVOTOR_ConversionDef.ConfigDataTable.Rows.Count;
        }

        /// <summary>
        /// Removes only the first row whose Name compares equal. The break matters because removing
        /// a row changes Rows, and continuing the foreach would then throw
        /// InvalidOperationException. The view reflects the removal without being rebuilt.
        /// </summary>
        public static void RemoveByName(string name)
        {
            foreach (DataRow row in GARVOTOR_ConversionDef.ConfigDataTable.Rows)
            {
                if (0 == row[cColumnName].ToString().CompareTo(name))
                {
                    GARVOTOR_ConversionDef.ConfigDataTable.Rows.Remove(row);
                    break;
                }
            }
        }

        /// <summary>
        /// Column names are the constants above, and the table name becomes the element name in the
        /// XML file, so renaming any of them stops existing files from loading into these columns.
        /// </summary>
        public static DataTable CreateDatatable()
        {
            //create the datatable
            DataTable datatable = new DataTable(cTableName);

            //define the colums
            datatable.Columns.Add(new DataColumn(cColumnName, typeof(string)));
            DataColumn colsimp = datatable.Columns.Add(cColumnConvertSimplePointsToModule, typeof(Boolean));
            DataColumn coldec = datatable.Columns.Add(cColumnConvertPointsWithZeroHeight, typeof(Boolean));
            DataColumn colblock = datatable.Columns.Add(cColumnConvertBlockrefWithZAsPointToModule, typeof(Boolean));
            DataColumn colblockattrib = datatable.Columns.Add(cColumnConvertBlockrefWithAttribAsPointToModule, typeof(Boolean));

            datatable.Columns.Add(cColumnConvertBlockrefPointnameAttrib, typeof(string));
            DataColumn colblockpointcodeattrib = datatable.Columns.Add(cColumnConvertBlockrefPointcodeAttrib, typeof(string));
            datatable.Columns.Add(cColumnConvertBlockrefPointheightAttrib, typeof(string));

            DataColumn collines = datatable.Columns.Add(cColumnConvertLinesToModule, typeof(Boolean));
            DataColumn colcurvs = datatable.Columns.Add(cColumnConvertCurvesToModule, typeof(Boolean));
            DataColumn colhatc = datatable.Columns.Add(cColumnConvertHatchToGARVOTOR, typeof(Boolean));


            //return the new datatable
            return datatable;
        }
        #endregion
    }

    /// <summary>
    /// A named attribute with a counter that starts at 1; CompareTo orders entries by Name using
    /// culture-sensitive string comparison, and a null other or Name throws NullReferenceException.
    /// </summary>
    public class AttribDataEntry : IComparable<AttribDataEntry>
    {
        public string Name = "";
        public int Counter = 1;
        public AttribDataEntry() { }

        public int CompareTo(AttribDataEntry other)
        {
            return this.Name.CompareTo(other.Name);
        }
    }


}
