/*
 * Converts the lists of garvotorOzLink entries held on the manholes, pipes and connectors of the
 * WeldeLin singleton into one flat DataTable, and reads such a table back onto those objects.
 * getDataTable builds the schema with iniTable. It then passes every object through addAllOZ and
 * addOZTotable, writing one row per link tagged with the object's number and a type code: 0
 * manhole, 1 pipe, 2 connector, 3 a connector's end manhole. fillIndividualPositions reverses
 * this, using the same codes to route each row to the matching object's addOZToList.
 * garvotorOzLink holds one entry and sorts by bisTiefe.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using solsaBex;
using System;
using System.Data;
using System.Drawing.Text;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace WeldeLin
{
    public static class clsIndivPositionTool
    {
        #region Check and MapTemplate functions


        /// <summary>
        /// Returns true at the first manhole, pipe or connector that has at least one link. End
        /// manholes reached through connectors are not inspected here.
        /// </summary>
        public static bool hasData()
        {
            const Int32 Empty = 0;

            foreach (GarvotorSchacht sc in WeldeLin.Get().dictManholes.Values)
            {
                if (sc.OzList.Count > Empty) return true;
            }

            foreach (GarvotorHaltung hl in WeldeLin.Get().dictPipes.Values)
            {
                if (hl.OzList.Count > Empty) return true;
            }

            foreach (GarvotorHausanschluss hA in WeldeLin.Get().dictConnectors.Values)
            {
                if (hA.OzList.Count > Empty) return true;
            }

            return false;
        }

        /// <summary>
        /// Manholes come first, then pipes, then each connector followed directly by its end
        /// manhole, so rows are grouped by object in that order.
        /// </summary>
        public static DataTable getDataTable()
        {
            DataTable resultTable = iniTable();

            foreach (GarvotorSchacht sc in WeldeLin.Get().dictManholes.Values)
            {
                addAllOZ(ref resultTable, sc, 0);
            }

            foreach (GarvotorHaltung hl in WeldeLin.Get().dictPipes.Values)
            {
                addAllOZ(ref resultTable, hl, 1);
            }

            foreach (GarvotorHausanschluss hA in WeldeLin.Get().dictConnectors.Values)
            {
                addAllOZ(ref resultTable, hA, 2);
                if (hA.endManhole != null) addAllOZ(ref resultTable, hA.endManhole, 3);
            }

            return resultTable;
        }

        /// <summary>
        /// Each case passes its own typ value through unchanged, so the type code written is the
        /// one the caller chose; a typ outside 0 to 3 adds no rows.
        /// </summary>
        private static void addAllOZ(ref DataTable tempTable, weldelinObjekt kO, int typ)
        {

            switch (typ)
            {
                case 0:

                    foreach (garvotorOzLink oL in kO.OzList)
                    {
                        addOZTotable(ref tempTable, oL, kO.Nummer, 0);
                    }

                    break;

                case 1:

                    foreach (garvotorOzLink oL in kO.OzList)
                    {
                        addOZTotable(ref tempTable, oL, kO.Nummer, 1);
                    }

                    break;

                case 2:

                    foreach (garvotorOzLink oL in kO.OzList)
                    {
                        addOZTotable(ref tempTable, oL, kO.Nummer, 2);
                    }

                    break;

                case 3:

                    foreach (garvotorOzLink oL in kO.OzList)
                    {
                        addOZTotable(ref tempTable, oL, kO.Nummer, 3);
                    }

                    break;
            }


        }

        /// <summary>
        /// The table must use the column keys written by iniTable and addOZTotable, because rows
        /// are matched back to objects by the number and type columns.
        /// </summary>
        public static void fillIndividualPositions(System.Data.DataTable positionTable)
        {

            string objektNumber = "";

            // Adds the column only when it is absent, so a table lacking it can still be read;
            // existing rows get DBNull in the added column.
            if (!positionTable.Columns.Contains(clsSecureStrings.GetString(242181))) // layerIndex                        
            {
                DataColumn column1 = positionTable.Columns.Add(clsSecureStrings.GetString(242181), typeof(int));
            }

            // The filter column and the rowId column are added as a pair, and only when the filter
            // column is missing; a table that already has the filter column but no rowId column
            // does not get one.
            if (!positionTable.Columns.Contains(clsSecureStrings.GetString(242227))) // filterKriterium                        
            {
                DataColumn column2 = positionTable.Columns.Add(clsSecureStrings.GetString(242227), typeof(string));
                DataColumn column3 = positionTable.Columns.Add(clsSecureStrings.GetString(171223), typeof(Guid)); //rowId

            }

            foreach (DataRow row in positionTable.Rows)
            {
                objektNumber = row[clsSecureStrings.GetString(288454)].ToString(); // object Number                                

                // The cast requires the type cell to hold a boxed int, so DBNull or another
                // numeric type throws InvalidCastException. A row whose number is not a key of the
                // matching dictionary is skipped without error.
                if ((int)row[clsSecureStrings.GetString(288479)] == 0) //object Type
                {
                    if (WeldeLin.Get().dictManholes.ContainsKey(objektNumber))
                    {
                        WeldeLin.Get().dictManholes[objektNumber].addOZToList(row);
                    }
                }

                if ((int)row[clsSecureStrings.GetString(288479)] == 1) //object Type
                {
                    if (WeldeLin.Get().dictPipes.ContainsKey(objektNumber))
                    {
                        WeldeLin.Get().dictPipes[objektNumber].addOZToList(row);
                    }
                }

                if ((int)row[clsSecureStrings.GetString(288479)] == 2) //object Type
                {
                    if (WeldeLin.Get().dictConnectors.ContainsKey(objektNumber))
                    {
                        WeldeLin.Get().dictConnectors[objektNumber].addOZToList(row);
                    }
                }



                // No dictionary exists for end manholes, so every connector is scanned. The first
                // one whose endManhole has this number receives the row; if none matches, the row
                // is dropped.
                if ((int)row[clsSecureStrings.GetString(288479)] == 3) //object Type
                {
                    GarvotorSchacht mH = null;

                    foreach (GarvotorHausanschluss hA in WeldeLin.Get().dictConnectors.Values)
                    {
                        if (hA.endManhole != null)
                        {
                            if (hA.endManhole.Nummer == objektNumber)
                            {
                                mH = hA.endManhole;
                                break;
                            }
                        }
                    }

                    if (mH != null)
                    {
                        mH.addOZToList(row);
                    }
                }

            }
        }

        /// <summary>
        /// Columns are set by key, so the table needs every one of the ten columns from iniTable; a
        /// missing key makes the DataRow indexer throw.
        /// </summary>
        private static void addOZTotable(ref DataTable tempTable, garvotorOzLink oL, string objectNumber, int objectType)
        {
            DataRow dR = tempTable.NewRow();

            dR[clsSecureStrings.GetString(288454)] = objectNumber;
            dR[clsSecureStrings.GetString(288479)] = objectType;
            dR[clsSecureStrings.GetString(21504)] = oL.typ;
            dR[clsSecureStrings.GetString(171189)] = oL.bisTiefe;
            dR[clsSecureStrings.GetString(6456)] = oL.OZ;
            dR[clsSecureStrings.GetString(242202)] = oL.specicWeight;
            dR[clsSecureStrings.GetString(223579)] = oL.unit;
            dR[clsSecureStrings.GetString(242181)] = oL.layerIndex;
            dR[clsSecureStrings.GetString(242227)] = oL.filterCriterium;
            dR[clsSecureStrings.GetString(171223)] = oL.rowID;

            tempTable.Rows.Add(dR);
        }

        /// <summary>
        /// Defines the schema shared by getDataTable and fillIndividualPositions: number as string,
        /// type code as int, then one column for each garvotorOzLink field that addOZTotable
        /// copies.
        /// </summary>
        private static DataTable iniTable()
        {
            DataTable resultTable = new DataTable() { TableName = clsSecureStrings.GetString(288498) };

            DataColumn column0 = resultTable.Columns.Add(clsSecureStrings.GetString(288454), typeof(string));
            DataColumn column1 = resultTable.Columns.Add(clsSecureStrings.GetString(288479), typeof(int));
            // The column is typed as the isl_mengenTypen enum, so it holds enum values rather than
            // their integers.
            DataColumn column2 = resultTable.Columns.Add(clsSecureStrings.GetString(21504), typeof(isl_mengenTypen));
            DataColumn column3 = resultTable.Columns.Add(clsSecureStrings.GetString(171189), typeof(double));
            DataColumn column4 = resultTable.Columns.Add(clsSecureStrings.GetString(6456), typeof(string));
            DataColumn column5 = resultTable.Columns.Add(clsSecureStrings.GetString(242202), typeof(double));
            DataColumn column6 = resultTable.Columns.Add(clsSecureStrings.GetString(223579), typeof(string));
            DataColumn column7 = resultTable.Columns.Add(clsSecureStrings.GetString(242181), typeof(int));
            DataColumn column8 = resultTable.Columns.Add(clsSecureStrings.GetString(242227), typeof(string));
            DataColumn column9 = resultTable.Columns.Add(clsSecureStrings.GetString(171223), typeof(Guid));


            return resultTable;
        }

        #endregion


    }

    /// <summary>
    /// speichert die Informationen einer Erfassungs-Eweiterung
    /// </summary>
    public class garvotorOzLink : IComparable<garvotorOzLink>
    {
        public isl_mengenTypen typ;

        public string objektNumber = "";
        public string filterCriterium = "";
        public string OZ = "";

        /// <summary>
        /// Used as the sort key by CompareTo.
        /// </summary>
        public double bisTiefe;
        public double specicWeight;
        public string unit = "";

        public int layerIndex;

        /// <summary>
        /// Stays Guid.Empty until assigned, and is copied as-is into the rowId column.
        /// </summary>
        public Guid rowID = Guid.Empty;

        public garvotorOzLink() { }

        /// <summary>
        /// fürch das Sortieren
        /// </summary>
        public int CompareTo(garvotorOzLink otherLink)
        {
            // Orders by ascending bisTiefe; for example 1.5 against 2.0 gives -1. Equal depths
            // give 0, so List.Sort may leave such entries in any order.
            int retVal = 0;

            if (bisTiefe < otherLink.bisTiefe) retVal = -1;
            else if (bisTiefe > otherLink.bisTiefe) retVal = 1;

            return retVal;
        }

        public override string ToString()
        {
            // Joins the type name, a separator from clsSecureStrings and OZ.
            return typ.ToString() + clsSecureStrings.GetString(288537) + OZ;
        }
    }
}
