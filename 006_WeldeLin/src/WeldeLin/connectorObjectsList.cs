/*
 * Holds the crossing objects of one connection and moves them to and from a DataTable.
 * fillSaveTable writes one row per object, keyed by an integer derived from the connection's Guid,
 * and creates the columns through iniDataTable on first use. loadFromTable selects that
 * connection's rows, rebuilds the objects and attaches this list to the connection. The column
 * names in iniDataTable, fillSaveTable and loadFromTable must match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WeldeLin;
using static solvino.Einheiten;
using callator;

namespace WeldeLin
{
    [System.Serializable]
    public class connectorObjectsList
    {
        List<connectorObjects> objectList = new List<connectorObjects>();
        public connectorObjectsList()
        {
            
        }

        public List<connectorObjects>ObjectList
        {
            get
            {
                return objectList;
            }
        }
        public connectorObjectsList createCopy()
        {
            connectorObjectsList retList = new connectorObjectsList();
            // Each item is copied, so the new list shares no objects with this one.
            foreach (connectorObjects conn in objectList)
            {
                retList.addItem(conn.createCopy());
            }
            return retList;
        }

        public void addItem(connectorObjects newItem)
        {
            objectList.Add(newItem);
        }

        /// <summary>
        /// Removes the first entry equal to the argument. connectorObjects does not override
        /// Equals, so this is a reference match, and an item that is not in the list leaves it
        /// unchanged.
        /// </summary>
        public void delItem(connectorObjects itemToDelete)
        {
            bool isRemoved = objectList.Remove(itemToDelete);
        }

        /// <summary>
        /// Uses connectorObjects.CompareTo, so items end up in ascending center station.
        /// </summary>
        public void sortMe()
        {
            objectList.Sort();
        }


        #region Saving and Loading
        public void fillSaveTable(ref DataTable dt, Guid connID)
        {
            // A table without columns is treated as new and gets its schema here, so one table can
            // collect rows from several connections.
            if (dt.Columns.Count == 0)
            {
                iniDataTable(ref dt);
            }

            int connIdInt = TC_ID_Mapping.GetIntFromGuid(connID);

            foreach (connectorObjects exObj in objectList)
            {
                DataRow dr = dt.NewRow();

                dr["Hausanschluss_ID"] = connIdInt;
                dr["Beschreibung"] = exObj.Beschreibung;
                dr["Station"] = exObj.Station;
                dr["ExtraLaenge_links"] = exObj.ExtraLaenge_links;
                dr["ExtraLaenge_rechts"] = exObj.ExtraLaenge_rechts;
                dr["Dicke"] = exObj.Dicke;
                dr["Breite"] = exObj.Breite;
                dr["Tiefe"] = exObj.Tiefe;
                dr["Winkel"] = exObj.Winkel;
                dr["OZ_Ausbau"] = exObj.OZ_Ausbau;
                dr["OZ_Einbau"] = exObj.OZ_Einbau;
                // Decisions are stored as enum names, which getDecision reads back.
                dr["Querung"] = exObj.Querung.ToString();
                dr["Zulage"] = exObj.Zulage.ToString();

                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Case-insensitive: any casing of "ja" maps to ja, and every other text, including an
        /// empty one, maps to nein.
        /// </summary>
        WeldeLin.garvotor_Decision getDecision(string drtext)
        {
            if (drtext.ToUpper() == "JA")
            {
                return WeldeLin.garvotor_Decision.ja;
            }
            else
            {
                return WeldeLin.garvotor_Decision.nein;
            }
        }

        public void loadFromTable(ref DataTable dt, GarvotorHausanschluss locConn)
        {
            // The filter text comes from TC_ID_Mapping for this connection's ID.
            DataRow[] foundRows = dt.Select(TC_ID_Mapping.GetLoadQuery(locConn._ObjectID));

            // With no matching rows, the connection's extraObjects is left untouched.
            if (foundRows.Length != 0)
            {
                connectorObjects exObj = null;
                foreach (DataRow dr in foundRows)
                {
                    exObj = new connectorObjects();
                    exObj.Beschreibung = dr["Beschreibung"].ToString();
                    // These casts need the column to hold a double; DBNull or another type throws
                    // InvalidCastException.
                    exObj.Station = (double)dr["Station"];
                    exObj.ExtraLaenge_links = (double)dr["ExtraLaenge_links"];
                    exObj.ExtraLaenge_rechts = (double)dr["ExtraLaenge_rechts"];
                    exObj.Dicke = (double)dr["Dicke"];
                    exObj.Breite = (double)dr["Breite"];
                    exObj.Tiefe = (double)dr["Tiefe"];
                    exObj.Winkel = (double)dr["Winkel"];
                    exObj.OZ_Ausbau = dr["OZ_Ausbau"].ToString();
                    exObj.OZ_Einbau = dr["OZ_Einbau"].ToString();
                    exObj.Querung = getDecision(dr["Querung"].ToString());
                    exObj.Zulage = getDecision(dr["Zulage"].ToString());
                    // Rows are appended to whatever this list already holds.
                    this.addItem(exObj);
                }
                locConn.extraObjects = this;
            }
        }

        void iniDataTable(ref DataTable dt)
        {
            DataColumn keyColumn = dt.Columns.Add("Hausanschluss_ID", typeof(int));
            DataColumn idColumn = dt.Columns.Add("Beschreibung", typeof(string));
            DataColumn station = dt.Columns.Add("Station", typeof(double));
            DataColumn elongLeft = dt.Columns.Add("ExtraLaenge_links", typeof(double));
            DataColumn elongRight = dt.Columns.Add("ExtraLaenge_rechts", typeof(double));
            DataColumn porDepth = dt.Columns.Add("Dicke", typeof(double));
            DataColumn porAbove = dt.Columns.Add("Breite", typeof(double));
            DataColumn porLeft = dt.Columns.Add("Tiefe", typeof(double));
            DataColumn porOffWidth = dt.Columns.Add("Winkel", typeof(double));
            DataColumn porCalcAb = dt.Columns.Add("OZ_Ausbau", typeof(string));
            DataColumn porPlanAb = dt.Columns.Add("OZ_Einbau", typeof(string));
            DataColumn lineNumber = dt.Columns.Add("Querung", typeof(string));
            DataColumn diaVolume = dt.Columns.Add("Zulage", typeof(string));
        }
        #endregion
    }
}
