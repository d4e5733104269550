/*
 * Stores link properties of manholes, pipes and house connectors as flat rows of one shared
 * DataTable, and rebuilds them on load. IniSaveTable must run before FillDataTable, which appends
 * one row per property with the object id, a numeric type and the value as text. loadAllLinks
 * reads a table of the same shape one type at a time. It groups adjacent rows of one object into a
 * PropertyList and hands each list to the matching object in the WeldeLin dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using solvino;
using selneVo;


namespace WeldeLin
{
    public static class TC_LinkData
    {
        #region Links
        /// <summary>
        /// Shared by every save call: null until IniSaveTable first runs, then reused and emptied
        /// on each later call.
        /// </summary>
        public static DataTable saveTable;

        public static void IniSaveTable()
        {
            if (saveTable == null)
            {
                saveTable = new DataTable();
                
                saveTable.TableName = "linkdaten";
                DataColumn colObjID = saveTable.Columns.Add("obj_id", typeof(Guid));
                DataColumn colType = saveTable.Columns.Add("type", typeof(short));
                DataColumn colName = saveTable.Columns.Add("name", typeof(string));
                DataColumn colValue = saveTable.Columns.Add("value", typeof(string));                
            }
            else
            {
                saveTable.Rows.Clear();
            }
        }

        public static void FillDataTable(weldelinObjekt sewerObj, int typ, PropertyContainer LinkContainer)
        {
            // Objects without link data add no rows. The properties come from LinkContainer.Get();
            // sewerObj only supplies the id written to every row.
            if (!sewerObj.hasLinkData()) return;
            foreach (PropertyBase prop in LinkContainer.Get().ListOfProperties)
            {
                DataRow drLink = saveTable.NewRow();
                drLink["obj_id"] = sewerObj._ObjectID;
                drLink["type"] = typ;
                drLink["name"] = prop.Name;
                drLink["value"] = prop.GetValueString();// To String! --> untersereduierung erst beim Lesen!!
                saveTable.Rows.Add(drLink);
            }
        }

        public static void loadAllLinks(DataTable loadTable)
        {
            if (loadTable.Rows.Count < 1) 
                return;
            loadLinkByType(1, loadTable);
            loadLinkByType(2, loadTable);
            loadLinkByType(3, loadTable);
        }

        static void loadLinkByType(int type, DataTable loadTable)
        {
            Dictionary<Guid, PropertyList> bufferDict = new Dictionary<Guid, PropertyList>();
            // The filter is built from the numeric type column, so type 2 gives the filter string
            // "type=2".
            DataRow[] drLinks = loadTable.Select("type=" + type.ToString() + "");
            if (drLinks.Length < 1)
            {
                return;
            }
            Guid lastObjID = Guid.Empty;
            Guid objID = Guid.Empty;
            PropertyList plist = null;
            foreach (DataRow drLink in drLinks)
            {                
                // An id that cannot be parsed leaves objID as Guid.Empty.
                Guid.TryParse(drLink["obj_id"].ToString(), out objID);
                // A new list starts whenever the id differs from the previous row, so the rows of
                // one object must be adjacent, as FillDataTable writes them. A later, separate run
                // of the same id would reach Dictionary.Add with a key already present, which
                // throws.
                if (!objID.Equals(lastObjID))
                {
                    //neues Objekt, Liste neu anlegen                    
                    plist = new PropertyList();
                    bufferDict.Add(objID, plist);
                }
                // Every value comes back as a PropertyString holding the saved text, because the
                // table keeps no property type.
                PropertyString prop = new PropertyString();
                prop.Name = drLink["name"].ToString();
                prop.SetValue(drLink["value"].ToString());
                plist.AddWithName(prop, prop.Name);
                lastObjID = objID;
            }           
            //unwenden auf jeweiliges Ursprungsobjekt je nach typ conn/manhole/pipe
            if (type == 1)
            {
                // Type 1 attaches to manholes, 2 to pipes and 3 to house connectors.
                addToManhole(bufferDict);
            }
            else if (type == 2)
            {
                addToPipe(bufferDict);
            }
            else if (type == 3)
            {
                addToConnector(bufferDict);
            }
        }

        static void addToManhole(Dictionary<Guid,PropertyList> bufferDict)
        {
            // Buffered lists whose id matches no loaded manhole are ignored; addToPipe and
            // addToConnector work the same way on their dictionaries.
            foreach (GarvotorSchacht garvotor in WeldeLin.Get().dictManholes.Values)
            {
                if (bufferDict.ContainsKey(garvotor._ObjectID))
                {
                    garvotor.addLinks(bufferDict[garvotor._ObjectID]);                    
                };
            }
        }

        static void addToPipe(Dictionary<Guid, PropertyList> bufferDict)
        {
            foreach (GarvotorHaltung garvotor in WeldeLin.Get().dictPipes.Values)
            {
                if (bufferDict.ContainsKey(garvotor._ObjectID))
                {
                    garvotor.addLinks(bufferDict[garvotor._ObjectID]);
                };
            }
        }

        static void addToConnector(Dictionary<Guid, PropertyList> bufferDict)
        {
            foreach (GarvotorHausanschluss garvotor in WeldeLin.Get().dictConnectors.Values)
            {
                if (bufferDict.ContainsKey(garvotor._ObjectID))
                {
                    garvotor.addLinks(bufferDict[garvotor._ObjectID]);
                };
            }
        }
        #endregion
    }
}
