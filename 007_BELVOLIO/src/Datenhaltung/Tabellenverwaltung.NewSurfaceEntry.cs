/*
 * Inserts a new earthworks range for one axis into ds.Tables["tbl_earthworks"] with the profile
 * marker "DS_NULL", cutting back or splitting the existing ranges it overlaps. The axis's
 * goal_para key is looked up in the Overview table, and the axis's ranges and stations are fetched
 * through mainForm. startStation and endStation are each classified as lying before the first
 * range, inside a range, or past the last range. The pair of results picks one case, which removes
 * the covered rows, puts the new row in their place and re-adds the uncovered parts of cut ranges,
 * with their new bounds taken from the axis's station_A values. If no such station is found for a
 * part, a warning box is shown and the method returns.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BELVOLIO.Datenhaltung
{
    public partial class Tabellenverwaltung
    {
        /// <summary>
        /// startStation and endStation are parsed with Double.Parse under the current culture, so
        /// non-numeric text throws FormatException. axisID is pasted into the IN filter and also
        /// compared as text with Overview.station_ID.
        /// </summary>
        public void createNewSurfaceEntryDSNull(string startStation, string endStation, string positionName, string axisID)
        {
            // The classification of each input station against subTable: -1 means before
            // Rows[0].station_from, i means strictly inside row i, and subTable.Rows.Count means
            // past the last row's station_to.
            int start_index = 0;
            int end_index = 0;
            // Positions in the full tbl_earthworks table, read from a_tbl_earthworks_index_roh: a
            // is the first affected row and b the row holding endStation.
            int a = 0; int b = 0;
            // pos is the station_to and pos_ds the station_from of the ranges being cut. They are
            // read before those rows are removed, so the remaining parts can be rebuilt
            // afterwards.
            double pos = 0;
            double pos_ds = 0;
            string axisGUID = "";
            // The axis's stations, requested with the sort "station_A asc". The searches below
            // depend on that order: they take the first match above endStation and the last match
            // below startStation.
            DataTable axisIDs = mainForm.createFilteredSortedDataTable("station_ID", "station_ID IN (" + axisID + ")", "station_A asc", "", null);
            // Positions of this axis's rows within tbl_earthworks, kept as strings in table order;
            // entry i is used as the table row for subTable row i.
            ArrayList a_tbl_earthworks_index_roh = new ArrayList();

            // The first Overview row whose title equals positionName and whose station_ID text
            // equals axisID supplies the axis key in goal_para.
            for (int i = 0; i < ds.Tables["Overview"].Rows.Count; i++)
            {
                if (ds.Tables["Overview"].Rows[i]["title"].ToString() == positionName)
                {
                    if (ds.Tables["Overview"].Rows[i]["station_ID"].ToString() == axisID)
                    {
                        axisGUID = ds.Tables["Overview"].Rows[i]["goal_para"].ToString();
                        break;
                    }
                }
            }

            // The axis's existing ranges. The loop below treats Rows[0] as the lowest range and
            // the last row as the highest, so it expects them in ascending station order.
            DataTable subTable = mainForm.createFilteredSortedDataTable("tbl_earthworks", "tbl_earthworks.goal_para = " + axisGUID, "", "", null);

            // Both stations are tested against every row. The tests are strict, so a station
            // exactly on a range boundary matches no row and its index keeps its previous value,
            // which starts at 0. Example: for ranges [0,100],[100,200],[200,300], a start of 150
            // and an end of 350 give start_index 1 and end_index 3.
            for (int i = 0; i < subTable.Rows.Count; i++)
            {
                // This compares with Rows[0] on every pass, so a start before the first range
                // gives -1 whatever i is.
                if (Double.Parse(startStation) < Double.Parse(subTable.Rows[0]["station_from"].ToString()))
                {
                    start_index = -1;
                }
                else
                {
                    if (Double.Parse(startStation) > Double.Parse(subTable.Rows[i]["station_from"].ToString())
                        && Double.Parse(startStation) < Double.Parse(subTable.Rows[i]["station_to"].ToString()))
                    {
                        start_index = i;
                    }
                    else if (Double.Parse(startStation) > Double.Parse(subTable.Rows[subTable.Rows.Count - 1]["station_to"].ToString()))
                    {
                        // Rows.Count is one past the last valid row index and marks a start beyond
                        // the axis.
                        start_index = subTable.Rows.Count;
                    }
                }

                // The same classification is applied to endStation and stored in end_index.
                if (Double.Parse(endStation) < Double.Parse(subTable.Rows[0]["station_from"].ToString()))
                {
                    end_index = -1;
                }
                else
                {
                    if (Double.Parse(endStation) > Double.Parse(subTable.Rows[i]["station_from"].ToString())
                        && Double.Parse(endStation) < Double.Parse(subTable.Rows[i]["station_to"].ToString()))
                    {
                        end_index = i;
                    }
                    else if (Double.Parse(endStation) > Double.Parse(subTable.Rows[subTable.Rows.Count - 1]["station_to"].ToString()))
                    {
                        end_index = subTable.Rows.Count;
                    }
                }
            }

            // The removal loops below delete consecutive positions starting at these entries, so
            // they expect the axis's rows to sit together in tbl_earthworks.
            for (int i = 0; i < ds.Tables["tbl_earthworks"].Rows.Count; i++)
            {
                if (ds.Tables["tbl_earthworks"].Rows[i]["goal_para"].ToString() == axisGUID)
                {
                    a_tbl_earthworks_index_roh.Add(i.ToString());
                }
            }

            // The new range is built from the raw input strings. It is only created here, and
            // whichever case applies inserts it.
            DataRow newDR = ds.Tables["tbl_earthworks"].NewRow();
            newDR["station_from"] = startStation;
            newDR["station_to"] = endStation;
            newDR["profile_file"] = "DS_NULL";
            newDR["comment"] = "";
            newDR["ifc_file"] = "";
            newDR["ifc_profile_para"] = "";
            newDR["goal_para"] = axisGUID;

            // Fall, dass der vom user angegebene Anfangs- und Endwert außerhalb des Objekts liegen
            if (start_index == -1 && end_index == -1)
            {
                // Both stations lie before the first range, so the new row goes in front of it and
                // no existing row changes. No later condition matches -1/-1.
                ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, Int32.Parse(a_tbl_earthworks_index_roh[0].ToString()));
            }
            // Anfangswert des Inputs liegt außerhalb und der Endwert liegt innerhalb bzw. auf einer Station im Objektbereich
            if (start_index == -1 && end_index > -1)
            {
                // This handles an endStation inside a range. An end_index equal to Rows.Count is
                // handled by situation 7.
                if (end_index < subTable.Rows.Count)
                {
                    a = Int32.Parse(a_tbl_earthworks_index_roh[0].ToString());
                    b = Int32.Parse(a_tbl_earthworks_index_roh[end_index].ToString());

                    // Each removal moves the next row up to position a, so row a ends up as the
                    // range holding endStation. Example: for ranges [0,100],[100,200],[200,300]
                    // with a start of -50 and an end of 150, end_index is 1, so [0,100] is
                    // removed.
                    for (int i = 0; i < end_index; i++)
                    {
                        ds.Tables["tbl_earthworks"].Rows.RemoveAt(a);
                    }

                    // The end and attributes of the cut range are saved before row a is replaced,
                    // because the remaining part needs them.
                    pos = Double.Parse(ds.Tables["tbl_earthworks"].Rows[a]["station_to"].ToString());
                    string tmp1 = ds.Tables["tbl_earthworks"].Rows[a]["profile_file"].ToString();
                    string tmp2 = ds.Tables["tbl_earthworks"].Rows[a]["comment"].ToString();
                    string tmp3 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_file"].ToString();
                    string tmp4 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_profile_para"].ToString();

                    // Inserting at a and then removing a+1 replaces the range holding endStation
                    // with the new row.
                    ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, a);
                    ds.Tables["tbl_earthworks"].Rows.RemoveAt(a + 1);

                    // The value -1000000000.0 marks "no station found". The first station above
                    // endStation and below pos becomes the start of the remaining part.
                    double pos_neu = -1000000000.0;
                    for (int i = 0; i < axisIDs.Rows.Count; i++)
                    {
                        if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) > Double.Parse(endStation))
                        {
                            if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) < pos)
                            {
                                pos_neu = Double.Parse(axisIDs.Rows[i]["station_A"].ToString());
                                break;
                            }
                        }
                    }

                    // Continuing the example with stations every 25: pos_neu is 175, so the table
                    // becomes [-50,150],[175,200],[200,300].
                    if (pos_neu != -1000000000.0)
                    {
                        DataRow newDR2 = ds.Tables["tbl_earthworks"].NewRow();
                        newDR2["station_from"] = pos_neu;
                        newDR2["station_to"] = pos;
                        newDR2["profile_file"] = tmp1.ToString();
                        newDR2["comment"] = tmp2.ToString();
                        newDR2["ifc_file"] = tmp3.ToString();
                        newDR2["ifc_profile_para"] = tmp4.ToString();
                        newDR2["goal_para"] = axisGUID;
                        ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR2, a + 1);
                    }
                    else
                    {
                        // No station lies between endStation and the old end, so no remaining part
                        // is added; the new row is already in the table.
                        MessageBox.Show("Für diesen Stationsbereich können nicht mehr Stationen angelegt werden.\nGrund: zu viele Stationsbereiche.",
                                        "Profilzuweisung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // Anfangswert des Inputs ist innerhalb oder auf einer Station im Objektbereich und der Endwert liegt innerhalb des Objektbereichs
            if (start_index > -1 && end_index > -1)
            {
                if (start_index < subTable.Rows.Count && end_index > -1)
                {
                    // Both stations fall inside the same range, which is split into up to three
                    // rows. Every path in this branch returns, so the next block only sees
                    // different start and end ranges.
                    if (end_index < subTable.Rows.Count && start_index == end_index)
                    {
                        a = Int32.Parse(a_tbl_earthworks_index_roh[start_index].ToString());
                        b = Int32.Parse(a_tbl_earthworks_index_roh[end_index].ToString());

                        // The bounds and attributes of the range being split are read before it is
                        // replaced at a.
                        pos = Double.Parse(ds.Tables["tbl_earthworks"].Rows[a]["station_to"].ToString());
                        pos_ds = Double.Parse(ds.Tables["tbl_earthworks"].Rows[a]["station_from"].ToString());

                        string tmp1 = ds.Tables["tbl_earthworks"].Rows[a]["profile_file"].ToString();
                        string tmp2 = ds.Tables["tbl_earthworks"].Rows[a]["comment"].ToString();
                        string tmp3 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_file"].ToString();
                        string tmp4 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_profile_para"].ToString();

                        ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, a);
                        ds.Tables["tbl_earthworks"].Rows.RemoveAt(a + 1);

                        double pos_kl_gr = -1000000000.0;
                        double pos_gr_gr = -1000000000.0;
                        bool put_end_dr_at_2 = false; ;
                        // This loop has no break, so it keeps the last station above the range's
                        // start and below startStation, which is the nearest one below when the
                        // rows are ascending.
                        for (int i = 0; i < axisIDs.Rows.Count; i++)
                        {
                            if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) > pos_ds)
                            {
                                if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) < Double.Parse(startStation))
                                {
                                    pos_gr_gr = Double.Parse(axisIDs.Rows[i]["station_A"].ToString());
                                }
                            }
                        }
                        // This finds the nearest station above endStation that is still below the
                        // old range's end.
                        for (int i = 0; i < axisIDs.Rows.Count; i++)
                        {
                            if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) > Double.Parse(endStation))
                            {
                                if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) < pos)
                                {
                                    pos_kl_gr = Double.Parse(axisIDs.Rows[i]["station_A"].ToString());
                                    break;
                                }
                            }
                        }

                        // Example: for range [100,200] with a start of 130, an end of 170 and
                        // stations every 25, pos_gr_gr is 125 and pos_kl_gr is 175. The result is
                        // [100,125],[130,170],[175,200], and the left part goes in front of the
                        // new row.
                        if (pos_gr_gr != -1000000000.0)
                        {
                            DataRow newDR2 = ds.Tables["tbl_earthworks"].NewRow();
                            newDR2["station_from"] = pos_ds;
                            newDR2["station_to"] = pos_gr_gr;
                            newDR2["profile_file"] = tmp1.ToString();
                            newDR2["comment"] = tmp2.ToString();
                            newDR2["ifc_file"] = tmp3.ToString();
                            newDR2["ifc_profile_para"] = tmp4.ToString();
                            newDR2["goal_para"] = axisGUID;
                            ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR2, a);
                            put_end_dr_at_2 = true;
                        }

                        if (pos_kl_gr != -1000000000.0)
                        {
                            DataRow newDR3 = ds.Tables["tbl_earthworks"].NewRow();
                            newDR3["station_from"] = pos_kl_gr;
                            newDR3["station_to"] = pos;
                            newDR3["profile_file"] = tmp1.ToString();
                            newDR3["comment"] = tmp2.ToString();
                            newDR3["ifc_file"] = tmp3.ToString();
                            newDR3["ifc_profile_para"] = tmp4.ToString();
                            newDR3["goal_para"] = axisGUID;

                            // The new row is at a+1 if the left part was inserted, otherwise at a;
                            // either way the right part goes right after it.
                            if (put_end_dr_at_2)
                                ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR3, a + 2);
                            else
                                ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR3, a + 1);
                        }

                        // Any part that could be built has already been inserted, so one side can
                        // stay while the other is dropped.
                        if (pos_kl_gr == -1000000000.0 || pos_gr_gr == -1000000000.0)
                        {
                            MessageBox.Show("Für diesen Stationsbereich können nicht mehr Stationen angelegt werden.\nGrund: zu viele Stationsbereiche.",
                                            "Profilzuweisung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Returning here keeps the next block from running on the changed table,
                        // because its condition also holds for start_index == end_index.
                        return;
                    }
                }
            }
            // Schnittpunkt befindet sich irgendwo auf der Achse, ist verschieden vom Schnittpunkt der zweien vorherigen Fälle.
            // Somit liegen beide Stationsgrenzen irgendwo auf der Achse und sind ungleich.
            if (start_index > -1 && end_index > -1)
            {
                // The stations fall inside different ranges. Every range from start_index through
                // end_index is replaced by the new row, and the outer ends of the first and last
                // of them are kept.
                if (start_index < subTable.Rows.Count && end_index > -1 && end_index < subTable.Rows.Count)
                {
                    a = Int32.Parse(a_tbl_earthworks_index_roh[start_index].ToString());
                    b = Int32.Parse(a_tbl_earthworks_index_roh[end_index].ToString());

                    // delta + 1 rows are removed, from the start range through the end range. For
                    // example, start_index 1 and end_index 3 remove three rows at a.
                    int delta = end_index - start_index;
                    pos_ds = Double.Parse(ds.Tables["tbl_earthworks"].Rows[a]["station_from"].ToString());
                    pos = Double.Parse(ds.Tables["tbl_earthworks"].Rows[b]["station_to"].ToString());

                    string tmp1 = ds.Tables["tbl_earthworks"].Rows[a]["profile_file"].ToString();
                    string tmp2 = ds.Tables["tbl_earthworks"].Rows[a]["comment"].ToString();
                    string tmp3 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_file"].ToString();
                    string tmp4 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_profile_para"].ToString();

                    // The right part takes its attributes from the end range, and the left part
                    // takes them from the start range.
                    string tmp5 = ds.Tables["tbl_earthworks"].Rows[b]["profile_file"].ToString();
                    string tmp6 = ds.Tables["tbl_earthworks"].Rows[b]["comment"].ToString();
                    string tmp7 = ds.Tables["tbl_earthworks"].Rows[b]["ifc_file"].ToString();
                    string tmp8 = ds.Tables["tbl_earthworks"].Rows[b]["ifc_profile_para"].ToString();

                    for (int i = 0; i < delta + 1; i++)
                    {
                        ds.Tables["tbl_earthworks"].Rows.RemoveAt(a);
                    }

                    ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, a);

                    double pos_kl_gr = -1000000000.0;
                    double pos_gr_gr = -1000000000.0;
                    // These are the same neighbour searches as in the single-range case: the last
                    // station between pos_ds and startStation, and the first station between
                    // endStation and pos.
                    for (int i = 0; i < axisIDs.Rows.Count; i++)
                    {
                        if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) > pos_ds)
                        {
                            if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) < Double.Parse(startStation))
                            {
                                pos_gr_gr = Double.Parse(axisIDs.Rows[i]["station_A"].ToString());
                            }
                        }
                    }

                    for (int i = 0; i < axisIDs.Rows.Count; i++)
                    {
                        if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) > Double.Parse(endStation))
                        {
                            if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) < pos)
                            {
                                pos_kl_gr = Double.Parse(axisIDs.Rows[i]["station_A"].ToString());
                                break;
                            }
                        }
                    }

                    bool put_end_dr_at_2 = false;
                    if (pos_gr_gr != -1000000000.0)
                    {
                        DataRow newDR2 = ds.Tables["tbl_earthworks"].NewRow();
                        newDR2["station_from"] = pos_ds;
                        newDR2["station_to"] = pos_gr_gr;
                        newDR2["profile_file"] = tmp1.ToString();
                        newDR2["comment"] = tmp2.ToString();
                        newDR2["ifc_file"] = tmp3.ToString();
                        newDR2["ifc_profile_para"] = tmp4.ToString();
                        newDR2["goal_para"] = axisGUID;
                        ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR2, a);
                        put_end_dr_at_2 = true;
                    }

                    if (pos_kl_gr != -1000000000.0)
                    {
                        DataRow newDR3 = ds.Tables["tbl_earthworks"].NewRow();
                        newDR3["station_from"] = pos_kl_gr;
                        newDR3["station_to"] = pos;
                        newDR3["profile_file"] = tmp5.ToString();
                        newDR3["comment"] = tmp6.ToString();
                        newDR3["ifc_file"] = tmp7.ToString();
                        newDR3["ifc_profile_para"] = tmp8.ToString();
                        newDR3["goal_para"] = axisGUID;
                        if (put_end_dr_at_2)
                            ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR3, a + 2);
                        else
                            ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR3, a + 1);
                    }

                    // No return is needed after this warning, because no later case matches an
                    // end_index below Rows.Count.
                    if (pos_kl_gr == -1000000000.0 || pos_gr_gr == -1000000000.0)
                    {
                        MessageBox.Show("Für diesen Stationsbereich können nicht mehr Stationen angelegt werden.\nGrund: zu viele Stationsbereiche.",
                                                              "Profilzuweisung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // situation 5
            if (start_index > -1 && end_index == subTable.Rows.Count)
            {
                // endStation lies past the last range. The new row replaces everything from the
                // start range to the end of the axis, so only a left part can remain.
                if (start_index < subTable.Rows.Count && end_index == subTable.Rows.Count)
                {
                    a = Int32.Parse(a_tbl_earthworks_index_roh[start_index].ToString());

                    // delta counts the rows from the start range through the last one. Example:
                    // for ranges [0,100],[100,200],[200,300] with a start of 150 and an end of
                    // 350, delta is 3 - 1 = 2, which removes [100,200] and [200,300].
                    int delta = end_index - start_index;
                    pos_ds = Double.Parse(ds.Tables["tbl_earthworks"].Rows[a]["station_from"].ToString());

                    string tmp1 = ds.Tables["tbl_earthworks"].Rows[a]["profile_file"].ToString();
                    string tmp2 = ds.Tables["tbl_earthworks"].Rows[a]["comment"].ToString();
                    string tmp3 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_file"].ToString();
                    string tmp4 = ds.Tables["tbl_earthworks"].Rows[a]["ifc_profile_para"].ToString();

                    for (int i = 0; i < delta; i++)
                    {
                        ds.Tables["tbl_earthworks"].Rows.RemoveAt(a);
                    }
                    ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, a);

                    double pos_gr_gr = -1000000000.0;
                    // This is the last station above pos_ds and below startStation. With stations
                    // every 25 it is 125, which gives [0,100],[100,125],[150,350].
                    for (int i = 0; i < axisIDs.Rows.Count; i++)
                    {
                        if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) > pos_ds)
                        {
                            if (Double.Parse(axisIDs.Rows[i]["station_A"].ToString()) < Double.Parse(startStation))
                            {
                                pos_gr_gr = Double.Parse(axisIDs.Rows[i]["station_A"].ToString());
                            }
                        }
                    }

                    if (pos_gr_gr != -1000000000.0)
                    {
                        DataRow newDR2 = ds.Tables["tbl_earthworks"].NewRow();
                        newDR2["station_from"] = pos_ds;
                        newDR2["station_to"] = pos_gr_gr;
                        newDR2["profile_file"] = tmp1.ToString();
                        newDR2["comment"] = tmp2.ToString();
                        newDR2["ifc_file"] = tmp3.ToString();
                        newDR2["ifc_profile_para"] = tmp4.ToString();
                        newDR2["goal_para"] = axisGUID;

                        ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR2, a);
                    }
                    else
                    {
                        // Without such a station, the left part of the start range is not added;
                        // the new row has already been inserted.
                        MessageBox.Show("Für diesen Stationsbereich können nicht mehr Stationen angelegt werden.\nGrund: zu viele Stationsbereiche.",
                                        "Profilzuweisung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // situation 6
            if (start_index == subTable.Rows.Count && end_index == subTable.Rows.Count)
            {
                // Both stations lie past the last range, so the new row goes directly after the
                // axis's last row. This reads the final entry of the position list, so the axis
                // must have at least one row.
                ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, Int32.Parse(a_tbl_earthworks_index_roh[a_tbl_earthworks_index_roh.Count - 1].ToString()) + 1);
                return;
            }
            // situation 7
            if (start_index == -1 && end_index == subTable.Rows.Count)
            {
                // The start lies before the first range and the end past the last. Each pass
                // removes the row at the axis's first position, so the loop deletes as many
                // consecutive rows as the axis has.
                for (int i = 0; i < a_tbl_earthworks_index_roh.Count; i++)
                {
                    ds.Tables["tbl_earthworks"].Rows.RemoveAt(Int32.Parse(a_tbl_earthworks_index_roh[0].ToString()));
                }
                // The new row then takes the position where the axis's first row stood.
                ds.Tables["tbl_earthworks"].Rows.InsertAt(newDR, Int32.Parse(a_tbl_earthworks_index_roh[0].ToString()));
            }
        }
    }
}
