using System;
using System.Collections.Generic;

namespace BELVOLIO.Datenhaltung
{
    #region Usings

    using System;
    using System.Data;
    using System.Windows.Forms;
    using BELVOLIO.Fachkonzept;
    using BELVOLIO.Visualisierung;

    #endregion

    /// <summary>
    /// Verwaltet Achsen, Positionen und Flächen in den Tabellen des DataSets.
    /// </summary>
    public partial class Tabellenverwaltung
    {
        /// <summary>
        /// Gets the points of current horizon axis.
        /// </summary>
        /// <param name="currentAxisID">The current axis ID.</param>
        /// <param name="horizontName">Name of the horizont.</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable getPointsOfCurrentHorizonAxis(string currentAxisID, string horizontName)
        {
            DataTable pointsOfAxis = new DataTable();
            DataColumn pointNameColumn = pointsOfAxis.Columns.Add("ID", typeof(System.String));

            // Axis spans are read in ascending startPoint order, and each span's profiles by type
            // then pk, so the returned points follow the axis from its start. The IDs are
            // concatenated into the filter unescaped; an ID containing a quote breaks the filter
            // expression.
            DataTable actKilometerings = this.mainForm.createFilteredSortedDataTable("kilometric_span", "traceID = '" + currentAxisID + "'", "startPoint asc", "", null);

            DataTable actProfileInformations = new DataTable();

            DataTable actProfiles = new DataTable();

            for (int i = 0; i < actKilometerings.Rows.Count; i++)
            {
                // Same walk as getPointsOfCurrentAxis, but only profile records whose
                // parametertype equals the horizon name are kept. Points are not deduplicated
                // here, so a point shared by several profiles appears once per profile.
                actProfileInformations = this.mainForm.createFilteredSortedDataTable("profile_tx", "spr_guid = '" + actKilometerings.Rows[i]["profileGUID"].ToString() + "'" + " AND parametertype='" + horizontName + "'", "type asc,pk asc", "", null);

                for (int j = 0; j < actProfileInformations.Rows.Count; j++)
                {
                    actProfiles = this.mainForm.createFilteredSortedDataTable("point_", "profileGUID = '" + actProfileInformations.Rows[j]["transfer_guid"].ToString() + "'", "", "", null);

                    for (int k = 0; k < actProfiles.Rows.Count; k++)
                    {
                        DataRow actPointRow = pointsOfAxis.NewRow();
                        actPointRow[0] = actProfiles.Rows[k]["ID"].ToString();
                        pointsOfAxis.Rows.Add(actPointRow);
                    }
                }

            }

            return pointsOfAxis;
        }

        /// <summary>
        /// Gets the points of current axis.
        /// </summary>
        /// <param name="currentAxisID">The current axis ID.</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable getPointsOfCurrentAxis(string currentAxisID)
        {
            DataSet mainDS = easyQP.Get().MainDataSet;

            DataTable pointsOfAxis = new DataTable();
            DataColumn pointNameColumn = pointsOfAxis.Columns.Add("ID", typeof(System.String));

            DataTable actKilometerings = this.mainForm.createFilteredSortedDataTable("kilometric_span", "traceID = '" + currentAxisID + "'", "startPoint asc", "", null);

            DataTable actProfileInformations = new DataTable();

            DataTable actProfiles = new DataTable();

            for (int i = 0; i < actKilometerings.Rows.Count; i++)
            {
                actProfileInformations = this.mainForm.createFilteredSortedDataTable("profile_tx", "spr_guid = '" + actKilometerings.Rows[i]["profileGUID"].ToString() + "'", "type asc,pk asc", "", null);

                for (int j = 0; j < actProfileInformations.Rows.Count; j++)
                {
                    actProfiles = this.mainForm.createFilteredSortedDataTable("point_", "profileGUID = '" + actProfileInformations.Rows[j]["transfer_guid"].ToString() + "'", "", "", null);

                    for (int k = 0; k < actProfiles.Rows.Count; k++)
                    {
                        DataRow actPointRow = pointsOfAxis.NewRow();
                        actPointRow[0] = actProfiles.Rows[k]["ID"].ToString();
                        pointsOfAxis.Rows.Add(actPointRow);
                    }
                }

            }

            // Duplicates are removed through the DataSet: any earlier "axisPoints" table is
            // dropped first so SelectDistinct can create it again under that name.
            AchsManager.DistinctHelper distincter = new AchsManager.DistinctHelper(ref mainDS);

            if (mainDS.Tables.Contains("axisPoints"))
            {
                mainDS.Tables.Remove("axisPoints");
            }

            distincter.SelectDistinct("axisPoints", pointsOfAxis, "ID");

            // The caller receives the table owned by the main DataSet, so the next call to this
            // method removes it from the set.
            return easyQP.Get().MainDataSet.Tables["axisPoints"];
        }

        /// <summary>
        /// Gets the axis ID by name.
        /// </summary>
        /// <param name="axisName">Name of the axis.</param>
        /// <returns>System.String.</returns>
        public string getAxisIDByName(string axisName)
        {
            // Names are compared after trimming only the stored value, so axisName must already be
            // trimmed; the first matching row wins and "" means no axis of that name.
            for (int actAxisZaehler = 0; actAxisZaehler < ds.Tables["LAgeplaene"].Rows.Count; actAxisZaehler++)
            {
                if (ds.Tables["LAgeplaene"].Rows[actAxisZaehler]["B_NAM"].ToString().Trim() == axisName)
                {
                    return ds.Tables["LAgeplaene"].Rows[actAxisZaehler]["basetraceID"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Gets the axis origin by name.
        /// </summary>
        /// <param name="axisName">Name of the axis.</param>
        /// <returns>System.String.</returns>
        public string getAxisOriginByName(string axisName)
        {
            // Same lookup as getAxisIDByName, returning the "dieser" column of the first row whose
            // trimmed B_NAM equals axisName.
            for (int actAxisZaehler = 0; actAxisZaehler < ds.Tables["LAgeplaene"].Rows.Count; actAxisZaehler++)
            {
                if (ds.Tables["LAgeplaene"].Rows[actAxisZaehler]["B_NAM"].ToString().Trim() == axisName)
                {
                    return ds.Tables["LAgeplaene"].Rows[actAxisZaehler]["dieser"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Gets the table ID value.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        /// <param name="idColumnName">Name of the id column.</param>
        /// <returns>System.Int32.</returns>
        public int getTableIDValue(DataTable dataTable, string idColumnName)
        {
            // An empty table starts numbering at 0, whereas a failed Compute yields 1, so the
            // first ID depends on which path is taken.
            if (dataTable.Rows.Count == 0)
            {
                return 0;
            }

            try
            {
                // Compute returns the maximum boxed as the column's own type, so the cast only
                // succeeds for an Int32 column; any other type, or a table whose column holds only
                // nulls, lands in the catch and yields 1.
                return ((int)dataTable.Compute("Max(" + idColumnName + ")", "")) + 1;
            }

            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Deletes the axis in data set.
        /// </summary>
        /// <param name="axisID">The axis ID.</param>
        /// <returns><c>true</c> if the axis was deleted, <c>false</c> otherwise.</returns>
        public bool deleteAxisInDataSet(string axisID)
        {
            // Rows.Find requires a primary key on LAgeplaene; a missing key returns false. Any
            // exception on removal is swallowed and reported as false.
            DataRow actRow = ds.Tables["LAgeplaene"].Rows.Find(axisID);

            if (actRow != null)
            {
                try
                {
                    ds.Tables["LAgeplaene"].Rows.Remove(actRow);
                    return true;
                }

                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts the position to data set.
        /// </summary>
        /// <param name="axisID">The axis ID.</param>
        /// <param name="positionOrdinal">The position ordinal.</param>
        /// <param name="positionREBOrdinal">The position REB ordinal.</param>
        /// <param name="positionMeaning">The position meaning.</param>
        /// <param name="positionComment">The position comment.</param>
        /// <param name="actDescription">The act description.</param>
        /// <param name="positionNumber">The position number.</param>
        /// <param name="isLVPosition">The is lv position.</param>
        /// <returns>System.String.</returns>
        public string insertPositionToDataSet(string axisID, string positionOrdinal, string positionREBOrdinal, string positionMeaning, string positionComment, string actDescription, string positionNumber, string isLVPosition)
        {
            // Walks the positions of this axis looking for one with the same ordinal and REB
            // number; on a match the user chooses between replacing it and cancelling the whole
            // insert. Returning "" signals that nothing was inserted.
            for (int actPositionenZaehler = 0; actPositionenZaehler < ds.Tables["LPositionen"].Rows.Count; actPositionenZaehler++)
            {
                if (ds.Tables["LPositionen"].Rows[actPositionenZaehler]["AGP_ID"].ToString() == axisID)
                {
                    if (positionREBOrdinal != "")
                    {
                        if (positionREBOrdinal != "")
                        {
                            if (ds.Tables["LPositionen"].Rows[actPositionenZaehler]["PNG_NR"].ToString() == positionOrdinal)
                            {
                                if (ds.Tables["LPositionen"].Rows[actPositionenZaehler]["REB_NR"].ToString() == positionREBOrdinal)
                                {
                                    if (MessageBox.Show("Position mit Ordnungs Nr. " + positionOrdinal + " und REB Nr. " + positionREBOrdinal + " vorhanden, diese Position ersetzen?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                    {
                                        // Removing the row shifts later rows down, so the loop
                                        // must stop here rather than keep counting with a stale
                                        // index; only the first matching position is replaced.
                                        ds.Tables["LPositionen"].Rows.RemoveAt(actPositionenZaehler);
                                        break;
                                    }
                                    else
                                    {
                                        return "";
                                    }
                                }
                            }
                        }
                    }
                    else if (positionREBOrdinal == "")
                    {
                        // This branch is taken when no REB number is given, so only the
                        // ordinal is compared.
                        if (ds.Tables["LPositionen"].Rows[actPositionenZaehler]["PNG_NR"].ToString() == positionOrdinal)
                        {
                            if (MessageBox.Show("Position mit Ordnungs Nr. " + positionOrdinal + " und ohne REB Nr vorhanden, diese Position ersetzen?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ds.Tables["LPositionen"].Rows.RemoveAt(actPositionenZaehler);
                                break;
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                }
            }

            DataRow actRow = ds.Tables["LPositionen"].NewRow();
            // The new ID is computed before the row is added, so it is one past the largest
            // existing PNG_ID. With IDs 3, 7 and 5 the new row gets 8; with an empty table it gets
            // 0.
            actRow["PNG_ID"] = getTableIDValue(ds.Tables["LPositionen"], "PNG_ID").ToString();
            actRow["PNG_NR"] = positionOrdinal;
            actRow["REB_NR"] = positionREBOrdinal;
            actRow["PLG_SACH"] = positionMeaning;
            actRow["NETZ_ANMERKUNG"] = positionComment;
            actRow["PNG_BEMERK"] = actDescription; //position description
            actRow["PNG_KMETER"] = positionNumber;
            actRow["AGP_ID"] = axisID;
            actRow["LV_POSITION"] = isLVPosition;
            ds.Tables["LPositionen"].Rows.Add(actRow);

            return actRow["PNG_ID"].ToString();
        }

        /// <summary>
        /// Edits the position in data set.
        /// </summary>
        /// <param name="positionID">The position ID.</param>
        /// <param name="positionOrdinal">The position ordinal.</param>
        /// <param name="positionREBOrdinal">The position REB ordinal.</param>
        /// <param name="positionMeaning">The position meaning.</param>
        /// <param name="positionComment">The position comment.</param>
        /// <param name="actDescription">The act description.</param>
        public void editPositionInDataSet(string positionID, string positionOrdinal, string positionREBOrdinal, string positionMeaning, string positionComment, string actDescription)
        {
            // Unlike the delete methods, a positionID that Find does not match gives a null row
            // and the first assignment throws.
            DataRow actRow = ds.Tables["LPositionen"].Rows.Find(positionID);
            actRow["PNG_NR"] = positionOrdinal;
            actRow["REB_NR"] = positionREBOrdinal;
            actRow["PLG_SACH"] = positionMeaning;
            actRow["PNG_BEMERK"] = actDescription; //position description
            actRow["NETZ_ANMERKUNG"] = positionComment;
        }

        /// <summary>
        /// Deletes the position in data set.
        /// </summary>
        /// <param name="positionID">The position ID.</param>
        /// <returns><c>true</c> if the position was deleted, <c>false</c> otherwise.</returns>
        public bool deletePositionInDataSet(string positionID)
        {
            // Returns false both when the ID is unknown and when removal throws; the caller cannot
            // tell the two apart.
            DataRow actRow = ds.Tables["LPositionen"].Rows.Find(positionID);

            if (actRow != null)
            {
                try
                {
                    ds.Tables["LPositionen"].Rows.Remove(actRow);
                    return true;
                }

                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts the surface to data set.
        /// </summary>
        /// <param name="positionID">The position ID.</param>
        /// <param name="startStation">The start station.</param>
        /// <param name="endStation">The end station.</param>
        /// <param name="HO">The ho.</param>
        /// <param name="HO2">The ho2.</param>
        /// <param name="KFO">The Kfo.</param>
        /// <param name="HODZ">The hodz.</param>
        /// <param name="HU">The hu.</param>
        /// <param name="HU2">The hu2.</param>
        /// <param name="KFU">The Kfu.</param>
        /// <param name="HUDZ">The hudz.</param>
        /// <param name="HL">The hl.</param>
        /// <param name="HLDY">The hldy.</param>
        /// <param name="HR">The hr.</param>
        /// <param name="HRDY">The HRDY.</param>
        /// <returns>System.String.</returns>
        public string insertSurfaceToDataSet(string positionID, string startStation, string endStation, string HO, string HO2, string KFO, string HODZ, string HU, string HU2, string KFU, string HUDZ, string HL, string HLDY, string HR, string HRDY)
        {
            DataRow actRow = ds.Tables["LFlaechen"].NewRow();
            // Surface IDs are numbered independently of position IDs, one past the largest FLA_ID,
            // using the same rules as PNG_ID.
            actRow["FLA_ID"] = getTableIDValue(ds.Tables["LFlaechen"], "FLA_ID").ToString();
            actRow["A_VON"] = startStation;
            actRow["A_BIS"] = endStation;
            actRow["S_HO"] = HO;
            actRow["S_HO2"] = HO2;
            actRow["S_KFO"] = KFO;
            actRow["S_HODZ"] = HODZ;
            actRow["S_HU"] = HU;
            actRow["S_HU2"] = HU2;
            actRow["S_KFU"] = KFU;
            actRow["S_HUDZ"] = HUDZ;
            actRow["S_HL"] = HL;
            // The HLDY and HRDY parameters fill the columns ending in DZ, not DY.
            actRow["S_HLDZ"] = HLDY;
            actRow["S_HR"] = HR;
            actRow["S_HRDZ"] = HRDY;
            actRow["PNG_ID"] = positionID;
            ds.Tables["LFlaechen"].Rows.Add(actRow);
            return actRow["FLA_ID"].ToString();
        }

        /// <summary>
        /// Edits the surface in data set.
        /// </summary>
        /// <param name="surfaceID">The surface ID.</param>
        /// <param name="startStation">The start station.</param>
        /// <param name="endStation">The end station.</param>
        /// <param name="HO">The ho.</param>
        /// <param name="HU">The hu.</param>
        /// <param name="HL">The hl.</param>
        /// <param name="HR">The hr.</param>
        public void editSurfaceInDataSet(string surfaceID, string startStation, string endStation, string HO, string HU, string HL, string HR)
        {
            // Only the stations and the four main heights are updated; HO2, KFO, HODZ and the
            // other secondary values keep their stored values. An unknown surfaceID throws on the
            // first assignment.
            DataRow actRow = ds.Tables["LFlaechen"].Rows.Find(surfaceID);
            actRow["A_VON"] = startStation;
            actRow["A_BIS"] = endStation;
            actRow["S_HO"] = HO;
            actRow["S_HU"] = HU;
            actRow["S_HL"] = HL;
            actRow["S_HR"] = HR;
        }

        /// <summary>
        /// Deletes the surface in data set.
        /// </summary>
        /// <param name="positionID">The position ID.</param>
        /// <param name="vonStation">The start station.</param>
        /// <param name="bisStation">The end station.</param>
        /// <returns><c>true</c> if the surface was deleted, <c>false</c> otherwise.</returns>
        public bool deleteSurfaceInDataSet(string positionID, string vonStation, string bisStation)
        {
            // Surfaces are found by position plus their from and to stations rather than by
            // FLA_ID, so the stations must match the stored strings exactly.
            DataView dv = new DataView(ds.Tables["LFlaechen"]);
            dv.RowFilter = "PNG_ID='" + positionID + "' AND A_VON='" + vonStation + "' AND A_BIS='" + bisStation + "'";

            if (dv.Count > 0)
            {
                try
                {
                    // Only the first matching row in view order is deleted; if several surfaces
                    // share the same position and stations, the others remain.
                    dv.Delete(0);
                    return true;
                }

                catch
                {
                    return false;
                }
            }

            return false;
        }
    }
}
