/*
 * Stores and restores the end manhole attached to each house connector through a DataTable.
 * iniDataTable defines the column layout, and saveData and LoadData both read and write values by
 * those same column names. saveData writes one row per connector that has an end manhole and
 * converts the connector's Guid to an int ID. LoadData resolves each row back to a connector,
 * builds a new GarvotorSchacht from the row's values, attaches it as the end manhole and then
 * calls createEndManhole.
 */
using Newtonsoft.Json.Schema;
using System;
using System.Collections.Generic;
using System.Data;

namespace WeldeLin
{
    public static class TC_ManholeAtConn
    {
        public static DataTable iniDataTable()
        {
            // The column names and types here are the contract that saveData and LoadData rely on,
            // so renaming a column means changing all three methods.
            DataTable dtTarget = new DataTable();
            dtTarget.TableName = "TC_ManAtConn";
            DataColumn ID_HA = dtTarget.Columns.Add("ID_HA", typeof(int));
            DataColumn nummer = dtTarget.Columns.Add("Nummer", typeof(string));
            DataColumn BasisDurchmesser = dtTarget.Columns.Add("BasisDurchmesser", typeof(double));
            DataColumn DeckelDurchmesser = dtTarget.Columns.Add("DeckelDurchmesser", typeof(double));
            DataColumn Wandstaerke = dtTarget.Columns.Add("Wandstaerke", typeof(double));
            DataColumn Arbeitsraum = dtTarget.Columns.Add("Arbeitsraum", typeof(double));
            DataColumn Bodenstaerke = dtTarget.Columns.Add("Bodenstaerke", typeof(double));
            DataColumn Material = dtTarget.Columns.Add("Material", typeof(string));
            DataColumn MatTopSection = dtTarget.Columns.Add("MatTopSection", typeof(string));

            return dtTarget;
        }

        /// <summary>
        /// Adds one row to saveTable for each connector in WeldeLin.Get().dictConnectors that has
        /// an end manhole, so connectors without one produce no row. The table must already have
        /// the layout from iniDataTable, because every value is set by column name.
        /// </summary>
        public static void saveData(ref DataTable saveTable)
        {
            foreach (GarvotorHausanschluss ha in WeldeLin.Get().dictConnectors.Values)
            {
                if (ha.endManhole != null)
                {
                    DataRow connAtManh = saveTable.NewRow();
                    // The connector's Guid is stored as an int through TC_ID_Mapping, and the
                    // first branch of LoadData uses that int as its dictionary key.
                    connAtManh["ID_HA"] = TC_ID_Mapping.GetIntFromGuid(ha._ObjectID);
                    connAtManh["Nummer"] = ha.endManhole.Nummer;
                    connAtManh["BasisDurchmesser"] = ha.endManhole.BasisDurchmesser;
                    connAtManh["DeckelDurchmesser"] = ha.endManhole.DeckelDurchmesser;
                    connAtManh["Wandstaerke"] = ha.endManhole.Wandstaerke;
                    connAtManh["Arbeitsraum"] = ha.endManhole.Arbeitsraum;
                    connAtManh["Bodenstaerke"] = ha.endManhole.Bodenstaerke;
                    connAtManh["Material"] = ha.endManhole.Material;
                    connAtManh["MatTopSection"] = ha.endManhole.MatTopSection;
                    saveTable.Rows.Add(connAtManh);
                }                    
            }
        }

        /// <summary>
        /// How a row finds its connector depends on localSearchDict. When the dictionary has
        /// entries, the int in ID_HA is its key; when it is empty, ID_HA is read as a Guid and
        /// resolved through GetConnectorByID. Rows whose connector cannot be found are skipped.
        /// </summary>
        public static void LoadData(Dictionary<int, weldelinObjekt> localSearchDict, DataTable loadTable, int KdbVersion)
        {            
            GarvotorSchacht manhole;

            GarvotorHausanschluss hausanschluss = null;
            foreach (DataRow dr in loadTable.Rows)
            {
                if (localSearchDict.Count > 0)
                {                    
                    // A missing key leaves value null, so the cast yields null and the check below
                    // skips the row.
                    bool b = localSearchDict.TryGetValue((int)dr["ID_HA"], out weldelinObjekt value);
                    hausanschluss = (GarvotorHausanschluss)value;                    
                }
                else
                {
                    Guid ID = (Guid)dr["ID_HA"];
                    hausanschluss = WeldeLin.Get().GetConnectorByID(ID);
                }
                if (hausanschluss != null)
                {
                    manhole = new GarvotorSchacht();
                    manhole.Nummer = dr["Nummer"].ToString();                    
                    // Each numeric field is parsed from its string form. When parsing fails, the
                    // property keeps the value a new GarvotorSchacht starts with and nothing is
                    // thrown.
                    if (double.TryParse(dr["BasisDurchmesser"].ToString(), out double newValue))
                    {
                        manhole.BasisDurchmesser = newValue;
                    }
                    if (double.TryParse(dr["Wandstaerke"].ToString(), out newValue))
                    {
                        manhole.Wandstaerke = newValue;
                    }
                    if (double.TryParse(dr["Arbeitsraum"].ToString(), out newValue))
                    {
                        manhole.Arbeitsraum = newValue;
                    }
                    if (double.TryParse(dr["Bodenstaerke"].ToString(), out newValue))
                    {
                        manhole.Bodenstaerke = newValue;
                    }
                    // DeckelDurchmesser is read only when the table has that column, so tables
                    // without it still load.
                    if (loadTable.Columns.IndexOf("DeckelDurchmesser") > -1)
                    {
                        if (double.TryParse(dr["DeckelDurchmesser"].ToString(), out newValue))
                        {
                            manhole.DeckelDurchmesser = newValue;
                        }
                    }
                    // The manhole is attached first, so Material and MatTopSection are set through
                    // endManhole on the same object. createEndManhole runs last, after every field
                    // is filled, and receives the parsed base diameter.
                    hausanschluss.endManhole = manhole;
                    hausanschluss.endManhole.Material = dr["Material"].ToString();
                    hausanschluss.endManhole.MatTopSection = dr["MatTopSection"].ToString();
                    hausanschluss.createEndManhole(manhole.BasisDurchmesser);
                }

            }
        }


    }
}
