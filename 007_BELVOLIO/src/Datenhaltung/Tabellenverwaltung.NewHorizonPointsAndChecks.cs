/*
 * Adds the points of a new horizon as rows to the tblraster table of the shared DataSet ds, then
 * fills in missing point names. It also checks whether exactly one child row exists under a parent
 * value, and compares a stored version with a file version. insertPointsToNewHorizonDataset gives
 * each new row a running Rasterpunkte_Bezeichner, then names the horizon's unnamed rows by the
 * sign and order of their y. isItemExistingInParent and the row insertion get filtered copies of a
 * table from mainForm.createFilteredSortedDataTable.
 */
using System.Data;
using System.Diagnostics;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BELVOLIO.Visualisierung;
using SurfaceTool;

namespace BELVOLIO.Datenhaltung
{
    public partial class Tabellenverwaltung
    {

        #region public methods

        /// <summary>
        /// Points are handled in list order, so labels follow insertion rather than y, except for
        /// the second point. Only rows whose Punktbezeichnung is empty are renamed at the end;
        /// names already given stay.
        /// </summary>
        public void insertPointsToNewHorizonDataset(string actSelectedHorizonID, List<namedGeopoint> newHorizonPoints)
        {
            DataRow dr;
            DataRow[] tbrs;
            DataTable dt= new DataTable();

            int i;
            int j;
            int z;
            double minz;
            double maxz;



            for (i = 0; i <= newHorizonPoints.Count - 1; i++)
            {
                dr = ds.Tables["tblraster"].NewRow();
                dr["ID"] = getTableIDValue(ds.Tables["tblraster"], "ID").ToString();
                dr["y"] = newHorizonPoints[i].Y;
                dr["z"] = newHorizonPoints[i].Z;
                dr["Punktbezeichnung"] = newHorizonPoints[i].Punktbezeichnung;
                dr["FK_Horizont"] = actSelectedHorizonID;
                // The first point always gets label 1, whatever rows the horizon already holds.
                if (i == 0)
                {
                    dr["Rasterpunkte_Bezeichner"] = "1";
                    ds.Tables["tblraster"].Rows.Add(dr);
                }
                else if (i == 1)
                {
                    // The second point goes directly after the first row of this horizon whose y
                    // is smaller, with that row's label plus one. If no such row exists, the row
                    // is appended with the last table row's label plus one.
                    for (j = 0; j <= ds.Tables["tblraster"].Rows.Count - 1; j++)
                    {
                        if (ds.Tables["tblraster"].Rows[j]["FK_Horizont"].ToString() == actSelectedHorizonID)
                        {
                            if (newHorizonPoints[i].Y > double.Parse(ds.Tables["tblraster"].Rows[j]["y"].ToString()))
                            {
                                z = int.Parse(ds.Tables["tblraster"].Rows[j]["Rasterpunkte_Bezeichner"].ToString()) + 1;
                                dr["Rasterpunkte_Bezeichner"] = z.ToString();
                                ds.Tables["tblraster"].Rows.InsertAt(dr, j+1);

                                dt = mainForm.createFilteredSortedDataTable("tblraster", "FK_Horizont=" + actSelectedHorizonID, "y ASC", "", null);
                                minz = double.Parse(dt.Rows[0]["y"].ToString());
                                maxz = double.Parse(dt.Rows[dt.Rows.Count - 1]["y"].ToString());

                                dt.Dispose();
                                break;
                            }
                        }
                    }
                    // A row that is still Detached was neither inserted nor added in the loop,
                    // which means no row of this horizon had a smaller y.
                    if (dr.RowState == DataRowState.Detached)
                    {
                        z = int.Parse(ds.Tables["tblraster"].Rows[ds.Tables["tblraster"].Rows.Count - 1]["Rasterpunkte_Bezeichner"].ToString()) + 1;
                        dr["Rasterpunkte_Bezeichner"] = z.ToString();
                        ds.Tables["tblraster"].Rows.Add(dr);
                    }
                }
                else
                {
                    // From the third point on, the row is appended with the label of the table's
                    // last row plus one. That last row may belong to any horizon. Example: a last
                    // label of 7 gives 8.
                    z = int.Parse(ds.Tables["tblraster"].Rows[ds.Tables["tblraster"].Rows.Count - 1]["Rasterpunkte_Bezeichner"].ToString()) + 1;
                    dr["Rasterpunkte_Bezeichner"] = z.ToString();
                    ds.Tables["tblraster"].Rows.Add(dr);
                }
            }

            // Select returns the table's own rows, so the names set below change tblraster
            // directly. The ascending y order decides the numbering.
            tbrs = ds.Tables["tblraster"].Select("FK_Horizont=" + actSelectedHorizonID, "y ASC");
            // posCounter starts at the number of unnamed rows with negative y and is counted down
            // during naming.
            int posCounter = 0;
            int negCounter = 1;
            for (int k = 0; k < tbrs.Length; k++)
            {            
                if (double.Parse(tbrs[k]["y"].ToString()) < 0)
                {
                    if (tbrs[k]["Punktbezeichnung"].ToString() == "")
                        posCounter++;
                }
            }
            // Unnamed rows with negative y count down toward zero. With unnamed y values of -5 and
            // -2, posCounter is 2, so -5 gets "R(2" and -2 gets "R(1". Unnamed rows with positive
            // y count up from 1 as y rises, and an unnamed row at exactly 0 gets "Raster".
            for (int k = 0; k < tbrs.Length; k++)
            {
                if (double.Parse(tbrs[k]["y"].ToString()) < 0)
                {
                    if (tbrs[k]["Punktbezeichnung"].ToString() == "")
                    {
                        tbrs[k]["Punktbezeichnung"] = "R(" + posCounter.ToString();
                        posCounter--;
                        continue;
                    }
                }
                else if (double.Parse(tbrs[k]["y"].ToString()) > 0)
                {
                    if (tbrs[k]["Punktbezeichnung"].ToString() == "")
                    {
                        tbrs[k]["Punktbezeichnung"] = "R(" + negCounter.ToString();
                        negCounter++;
                        continue;
                    }
                }
                else if (tbrs[k]["Punktbezeichnung"].ToString() == "")
                {
                    tbrs[k]["Punktbezeichnung"] = "Raster";
                }
            }
        }

        /// <summary>
        /// Single quotes in both values are doubled so they stay inside the quoted filter literals.
        /// One matching row gives its idColumnName value, or "1" when idColumnName is empty. Zero
        /// or several matches give an empty string.
        /// </summary>
        public string isItemExistingInParent(string sourceTable, string sourceColumnname, string sourceColumnValue, string parentColumnName, string parentColumnValue, string idColumnName)
        {
            DataTable dt = mainForm.createFilteredSortedDataTable(sourceTable, parentColumnName + "='" + parentColumnValue.Replace("'", "''") + "' AND " + sourceColumnname + "='" + sourceColumnValue.Replace("'", "''") + "'", "", "", null);
            if (dt.Rows.Count == 1)
            {
                if (idColumnName != "")
                    return dt.Rows[0][idColumnName].ToString();
                else
                    return "1";
            }
            else
                return "";
        }


        #endregion



        #region private methods
        /// <summary>
        /// Compares only the first two dot-separated parts, in order. A stored LastVersion
        /// lower than the file version gives false.
        /// </summary>
        private static bool checkIfFrontViewerHasMatchingMsAccessVersion(DataSet ds, FileVersionInfo fv)
        {
            // LastVersion has to be read before the Clear below, which empties tblsettings in the
            // passed DataSet, so the caller sees that table without rows afterwards. The table
            // needs at least one row here.
            string minVersionstring = ds.Tables["tblsettings"].Rows[0]["LastVersion"].ToString();
            string[] msAccessDbVersionStellen = minVersionstring.Split(new char[] { '.' });
            ds.Tables["tblsettings"].Rows.Clear();

            string[] mainVersionstellen = fv.FileVersion.ToString().Split(new char[] { '.' });

            // Parts are compared in order, not lexically. With a stored 2.0 and a file version
            // of 1.5, the higher first part decides and part 1 is not checked.
            for (int i = 0; i < 2; i++)
            {
                // Both version strings need at least two numeric parts, or indexing or int.Parse
                // throws. Equal parts move on to the next part, and equal first two parts give
                // true.
                if (int.Parse(msAccessDbVersionStellen[i]) > int.Parse(mainVersionstellen[i]))
                    break;
                if (int.Parse(msAccessDbVersionStellen[i]) < int.Parse(mainVersionstellen[i]))
                {
                    DialogResult dr = MessageBox.Show("msg_msAccessDbVServPlugInVMismatch", "msgtitle_ex_023_fehlerimdbaufbau", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }
        #endregion
    }

}
