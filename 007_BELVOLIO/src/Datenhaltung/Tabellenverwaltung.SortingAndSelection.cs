/*
 * Reorders rows in the data set ds and gathers horizon and point keys across related tables.
 * sortPointViewHorizon insertion-sorts one horizon's points by x and writes the sorted values back
 * into its station-ordered rows, numbering them in rein. The curveband, position and horizon sort
 * methods each empty or delete a table's rows and refill them from a temporary table. The three
 * get methods chain: station rows carry a UQBezug that is matched against horizontGlobal.type to
 * give uqHorizont keys, and those keys select horizontPoint rows whose bez values are collected.
 * Distinct results pass through AchsManager.DistinctHelper and a named table in the main data set
 * of Visualisierung.easyQP, which is removed again before returning.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Visualisierung;

namespace BELVOLIO.Datenhaltung
{
    public partial class Tabellenverwaltung
    {
                //Hier sind die Methoden für den Zugriff auf die Tabellen der DataSet Ebene definiert

        public int sortPointViewHorizon(string actSelHorizonID, string xVal)
        {
            // Returns the 1-based x-order position of the last point whose float X prints exactly
            // as xVal, or 0 when nothing matches or the horizon has no rows; as a side effect
            // every row of the horizon gets x, y, station and rein rewritten in x order.
            int count = 0;
            int counter = 0;
            // xArrList and stationArrList are parallel: each insert or add on one is mirrored at
            // the same index on the other, so a station travels with its point.
            ArrayList xArrList = new ArrayList();
            ArrayList stationArrList = new ArrayList();
            // Rows come in station order, and the write-back loop gives row j the j-th smallest x,
            // so this order decides which row receives which point.
            DataRow[] pointRows = ds.Tables["horizontPoint"].Select("horizont_id = " + actSelHorizonID,"station");
            for (int i=0; i < pointRows.Length; i++)
            {
                // Only true when i is 0, which is why row 0 is read directly; x and y are rounded
                // to three decimals before being stored as floats.
                if (xArrList.Count == 0)
                {
                    PointF point = new PointF();
                    point = new PointF((float)Math.Round(double.Parse(pointRows[0]["x"].ToString()), 3),(float)(Math.Round(double.Parse(pointRows[0]["y"].ToString()), 3)));
                    xArrList.Add(point);
                    stationArrList.Add(pointRows[0]["station"].ToString());
                }
                else if (xArrList.Count == 1)
                {
                    // With one point in the list, a new x equal to the first x is placed after it.
                    if (double.Parse(pointRows[i]["x"].ToString()) < ((PointF)xArrList[0]).X)//der neue Wert kommt vor den ersten
                    {
                        // With one stored point, first and last are the same element, so these two
                        // tests cover every x: a smaller x goes in front, any other at the end.
                        PointF point = new PointF();
                        point = new PointF((float)Math.Round(double.Parse(pointRows[i]["x"].ToString()), 3), (float)(Math.Round(double.Parse(pointRows[i]["y"].ToString()), 3)));
                        xArrList.Insert(0, point);
                        stationArrList.Insert(0, pointRows[i]["station"].ToString());
                    }
                    else if (double.Parse(pointRows[i]["x"].ToString()) >= ((PointF)xArrList[xArrList.Count - 1]).X)//der neue Wert kommt nach den letzten
                    {
                        PointF point = new PointF();
                        point = new PointF((float)Math.Round(double.Parse(pointRows[i]["x"].ToString()), 3), (float)(Math.Round(double.Parse(pointRows[i]["y"].ToString()), 3)));
                        xArrList.Add(point);
                        stationArrList.Add(pointRows[i]["station"].ToString());
                    }
                }
                else
                {
                    // A duplicate x is placed after the equal value already in the list.
                    for (int k = 0; k < xArrList.Count - 1; k++)
                    {
                        // Looks for the gap between entries k and k+1; e.g. with x 2, 5, 8 and a
                        // new x of 6, k=0 matches none of the three tests, then k=1 finds 5 <= 6 <
                        // 8 and inserts at index 2, giving 2, 5, 6, 8.
                        if (float.Parse(pointRows[i]["x"].ToString()) >= ((PointF)xArrList[k]).X && float.Parse(pointRows[i]["x"].ToString()) < ((PointF)xArrList[k+1]).X)
                        {
                            PointF point = new PointF();
                            point = new PointF((float)Math.Round(float.Parse(pointRows[i]["x"].ToString()), 3), (float)(Math.Round(float.Parse(pointRows[i]["y"].ToString()), 3)));
                            xArrList.Insert(k + 1, point);
                            stationArrList.Insert(k + 1, pointRows[i]["station"].ToString());
                            // The break stops a second insert: after inserting at k+1, the next k
                            // would see the same value in range and insert it again.
                            break;
                        }
                        else if(float.Parse(pointRows[i]["x"].ToString()) < ((PointF)xArrList[0]).X)
                        {
                            // Values below the first or at or above the last entry are caught
                            // already at k=0, since the gap test fails for them there; this branch
                            // parses with float.Parse, the one-point branch with double.Parse.
                            PointF point = new PointF();
                            point = new PointF((float)Math.Round(float.Parse(pointRows[i]["x"].ToString()), 3), (float)(Math.Round(float.Parse(pointRows[i]["y"].ToString()), 3)));
                            xArrList.Insert(0, point);
                            stationArrList.Insert(0, pointRows[i]["station"].ToString());
                            break;
                        }
                        else if (float.Parse(pointRows[i]["x"].ToString()) >= ((PointF)xArrList[xArrList.Count - 1]).X)
                        {
                            PointF point = new PointF();
                            point = new PointF((float)Math.Round(float.Parse(pointRows[i]["x"].ToString()), 3), (float)(Math.Round(float.Parse(pointRows[i]["y"].ToString()), 3)));
                            xArrList.Add(point);
                            stationArrList.Add(pointRows[i]["station"].ToString());
                            break;
                        }
                    }
                }
            }
            // Loops over the sorted list, which holds one entry for each row of pointRows.
            int j = 0;
            // Rows keep their identity while values move: row j is overwritten with the j-th
            // sorted point and its station.
            while (j < xArrList.Count)
            {
                PointF point = (PointF)xArrList[j];
                counter++;
                // A text comparison against the float's default ToString, not the twelve-decimal
                // form written below; with equal x values the last match wins.
                if (xVal == point.X.ToString()) count = counter;
                // x and y go back to the rows as text with twelve fixed decimals, after passing
                // through the float's own text.
                string xString =  String.Format("{0:f12}", float.Parse(point.X.ToString()));
                string yString = String.Format("{0:f12}", float.Parse(point.Y.ToString()));
                pointRows[j]["x"] = xString;
                pointRows[j]["y"] = yString;
                // rein receives the 1-based rank, e.g. 1, 2, 3 for x values 2, 5, 8.
                pointRows[j]["rein"] = counter.ToString();
                pointRows[j]["station"] = stationArrList[j].ToString();
                j++;
            }
            return count;
        }

        //für die Kurvenscharen
        private void sortDataSetCurvebandTable(string curvebandID)
        {
            // Rebuilds the points of one curveband: values are copied into a detached table, the
            // originals are deleted, and new rows with the same values are added back under
            // fkCurveband = curvebandID.
            DataRow[] curvebands = ds.Tables["fkCurvebandPoints"].Select("fkCurveband = " + curvebandID + "");

            DataTable curvebandTmpTable = new DataTable();
            // kurve passes through double.Parse into a float column, so it comes back as the
            // float's text with float precision.
            curvebandTmpTable.Columns.Add("uqCurveband", typeof(float));
            DataColumn xValue = curvebandTmpTable.Columns.Add("xValue", typeof(string));
            curvebandTmpTable.Columns.Add("fk_Messreihe", typeof(string));
            DataColumn yValue = curvebandTmpTable.Columns.Add("yValue", typeof(string));

            int i;
            for (i = 0; i < curvebands.Length; i++)
            {
                DataRow newRow = curvebandTmpTable.NewRow();
                // All parsing happens before any deletion, so a non-numeric kurve throws
                // FormatException while fkCurvebandPoints is still unchanged.
                newRow["uqCurveband"] = double.Parse(curvebands[i]["kurve"].ToString());
                newRow["xValue"] = curvebands[i]["xValue"].ToString();
                newRow["fk_Messreihe"] = curvebands[i]["fk_Messreihe"].ToString();
                newRow["yValue"] = curvebands[i]["yValue"].ToString();
                curvebandTmpTable.Rows.Add(newRow);
            }

            for (i = curvebands.Length - 1; i > -1; i--)
            {
                // Delete removes rows that were only added and marks others Deleted until
                // AcceptChanges; Select skips deleted rows by default.
                curvebands[i].Delete();
            }

            // dtSort is the same object as curvebandTmpTable, so rows return in the order Select
            // produced them.
            DataTable dtSort = curvebandTmpTable;
            for (int z = 0; z < dtSort.Rows.Count; z++)
            {
                DataRow newRow = ds.Tables["fkCurvebandPoints"].NewRow();
                newRow["kurve"] = dtSort.Rows[z]["uqCurveband"].ToString();
                newRow["xValue"] = dtSort.Rows[z]["xValue"].ToString();
                newRow["fk_Messreihe"] = dtSort.Rows[z]["fk_Messreihe"].ToString();
                newRow["yValue"] = dtSort.Rows[z]["yValue"].ToString();
                newRow["fkCurveband"] = curvebandID;
                ds.Tables["fkCurvebandPoints"].Rows.Add(newRow);
            }
        }

        public void sortDataSetPositionTable()
        {
            // The rows to re-add are fetched before Clear empties position; each is added back in
            // tmpDataTable's row order with id, bez, fk_Stat, rein and zNiveau copied as text, so
            // any other column of position is left at its default.
            DataTable tmpDataTable = mainForm.createFilteredSortedDataTable("position","","rein","",null);
            ds.Tables["position"].Clear();
            for (int i=0; i<tmpDataTable.Rows.Count; i++)
            {
                DataRow newRow = ds.Tables["position"].NewRow();
                newRow["id"] = tmpDataTable.Rows[i]["id"].ToString();
                newRow["bez"] = tmpDataTable.Rows[i]["bez"].ToString();
                newRow["fk_Stat"] = tmpDataTable.Rows[i]["fk_Stat"].ToString();
                newRow["rein"] = tmpDataTable.Rows[i]["rein"].ToString();
                newRow["zNiveau"] = tmpDataTable.Rows[i]["zNiveau"].ToString();
                ds.Tables["position"].Rows.Add(newRow);
            }
        }

        /// <summary>
        /// The ds parameter, not the class field, is the set whose two tables are emptied and
        /// refilled.
        /// </summary>
        public void sortDataSetTableHorizon(DataSet ds)
        {
            // Both sorted copies are made before the tables change. Both tables are emptied
            // and refilled from their copies.
            DataTable dataTableEbene = mainForm.createFilteredSortedDataTable("horizontGlobal","","temp","",null);
            DataTable dataTableStation = mainForm.createFilteredSortedDataTable("horizontPoint","","station","",null);

            // Rows.Remove takes rows out at once instead of marking them Deleted; counting down
            // keeps index k valid as the collection shrinks.
            for (int k= ds.Tables["horizontGlobal"].Rows.Count - 1; k > -1; k--)
            {
               
                     ds.Tables["horizontGlobal"].Rows.Remove(ds.Tables["horizontGlobal"].Rows[k]);
                
            }
            for (int i=0; i<dataTableEbene.Rows.Count; i++)
            {
                DataRow newRow = ds.Tables["horizontGlobal"].NewRow();
                for (int j=0; j<dataTableEbene.Columns.Count; j++)
                {
                    // Columns are copied by name: strings as text; other values go through
                    // double.Parse of their text, and empty text, as DBNull gives, leaves the
                    // column at its default. A non-string value whose text is not a number makes
                    // double.Parse throw.
                    if (dataTableEbene.Rows[i][j].GetType().UnderlyingSystemType.ToString() == "System.String")
                    {
                        newRow[dataTableEbene.Columns[j].ColumnName] = dataTableEbene.Rows[i][j].ToString();
                    }
                    else
                    {
                        if (!(dataTableEbene.Rows[i][j].ToString().Trim() == ""))
                        {
                            newRow[dataTableEbene.Columns[j].ColumnName] = double.Parse(dataTableEbene.Rows[i][j].ToString());
                        }
                    }
                }
                ds.Tables["horizontGlobal"].Rows.Add(newRow);
            }
            // Same emptying as for horizontGlobal, done only after horizontGlobal has been
            // refilled.
            for (int k= ds.Tables["horizontPoint"].Rows.Count - 1; k > -1; k--)
            {
                ds.Tables["horizontPoint"].Rows.Remove(ds.Tables["horizontPoint"].Rows[k]);
            }
            for (int i=0; i<dataTableStation.Rows.Count; i++)
            {
                DataRow newRow = ds.Tables["horizontPoint"].NewRow();
                for (int j=0; j<dataTableStation.Columns.Count; j++)
                {
                    // Same per-column conversion rule as for horizontGlobal.
                    if (dataTableStation.Rows[i][j].GetType().UnderlyingSystemType.ToString() == "System.String")
                    {
                        newRow[dataTableStation.Columns[j].ColumnName] = dataTableStation.Rows[i][j].ToString();
                    }
                    else
                    {
                        if (!(dataTableStation.Rows[i][j].ToString().Trim() == ""))
                        {
                            newRow[dataTableStation.Columns[j].ColumnName] = double.Parse(dataTableStation.Rows[i][j].ToString());
                        }
                    }
                }
                ds.Tables["horizontPoint"].Rows.Add(newRow);
            }
        }

        //Gibt alle Horizonte einer Achse zurück
        public DataTable getHorizonsOfCurrentAxis(string currentAxisID)
        {
                // Returns a one-column table of uqHorizont text; repeats are kept, e.g. two planum
                // rows with the same UQBezug list the same horizons twice.
                DataTable dataTableHorizonte = new DataTable();
                dataTableHorizonte.Columns.Add("uqHorizont", typeof(string));
                DataTable alleHorizonte = mainForm.createFilteredSortedDataTable("horizontPlanum", "fk_achse = " + currentAxisID + "","","", null);
                DataTable dataHorizont = new DataTable();
                for ( int i = 0; i < alleHorizonte.Rows.Count; i++ )
                {
                    // Each planum row's UQBezug is matched against horizontGlobal.type as a quoted
                    // string, with bez given as the sort argument.
                    dataHorizont = mainForm.createFilteredSortedDataTable("horizontGlobal", "type = '" + alleHorizonte.Rows[i]["UQBezug"].ToString() + "'", "bez", "", null);

                    for (int j = 0; j < dataHorizont.Rows.Count; j++)
                    {
                        DataRow newRow = dataTableHorizonte.NewRow();
                        newRow["uqHorizont"]					= dataHorizont.Rows[j]["uqHorizont"].ToString();
                        dataTableHorizonte.Rows.Add(newRow);
                    }
                    
                }
            
                // An axis with no horizontPlanum rows gives the empty one-column table.
                return dataTableHorizonte;
        }

        public DataTable getHorizonsOfCurrentStationSelection(DataTable dataTableTmpStations)
        {
            DataSet tmpSet = Visualisierung.easyQP.Get().MainDataSet;
            DataTable dataTableHorizonte = new DataTable();
            DataColumn uqTmp = dataTableHorizonte.Columns.Add("uqHorizont", typeof(string));


            DataTable dataTmpHorizonte = new DataTable();
            // Gathers uqHorizont like getHorizonsOfCurrentAxis, but driven by the caller's station
            // rows, each of which needs a UQBezug column.
            for (int i = 0; i < dataTableTmpStations.Rows.Count; i++)
			{
                dataTmpHorizonte = mainForm.createFilteredSortedDataTable("horizontGlobal", "type = '" + dataTableTmpStations.Rows[i]["UQBezug"].ToString() + "'", "bez", "", null);
					for (int j = 0; j < dataTmpHorizonte.Rows.Count; j++)
					{
						DataRow newRow = dataTableHorizonte.NewRow();
                        newRow["uqHorizont"]					= dataTmpHorizonte.Rows[j]["uqHorizont"].ToString();
						dataTableHorizonte.Rows.Add(newRow);
					}
            }
            AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref tmpSet);
            // A leftover table named Horizonte2 is removed first; the name is then passed to
            // SelectDistinct and read back from the main data set.
            if (tmpSet.Tables.Contains("Horizonte2"))
                tmpSet.Tables.Remove("Horizonte2");
            DataTable tmpHorizontat = dh.SelectDistinct("Horizonte2", dataTableHorizonte, "uqHorizont");
            // Read by name; if the main data set holds no such table the indexer yields null, and
            // null is returned.
            DataTable returnValue = Visualisierung.easyQP.Get().MainDataSet.Tables["Horizonte2"];
            // Removing it detaches the table from the data set while returnValue still refers to
            // it, so the name is free for the next call.
            if (tmpSet.Tables.Contains("Horizonte2"))
                tmpSet.Tables.Remove("Horizonte2");
            return returnValue;
            

        }

        /// <summary>
        /// Collects bez of horizontPoint rows for each horizon that both has a station's UQBezug as
        /// its type and appears in dataTableHorizonte.
        /// </summary>
        public DataTable getPointsOfCurrentHorizonSelection(DataTable dataTableTmpStations, DataTable dataTableHorizonte, bool isDistinct)
        {
            DataSet tmpSet = Visualisierung.easyQP.Get().MainDataSet;
            DataTable dataTableHorizont = new DataTable();
            DataColumn bez = dataTableHorizont.Columns.Add("bez", typeof(string));
            DataTable dataTmpHorizonte = new DataTable();
            DataTable dataHorizont;
            for (int i = 0; i < dataTableTmpStations.Rows.Count; i++)
            {
                dataTmpHorizonte = mainForm.createFilteredSortedDataTable("horizontGlobal", "type = '" + dataTableTmpStations.Rows[i]["UQBezug"].ToString() + "'", "bez", "", null);

                //update abfrage ob der Horizont zur akt Achse gehört
                for (int j = 0; j < dataTmpHorizonte.Rows.Count; j++)
                {
                    // Each matching row of dataTableHorizonte triggers its own fetch, so a horizon
                    // listed twice there, or reached from two stations, adds its points twice.
                    foreach (DataRow row in dataTableHorizonte.Rows)
                    {
                        if (row["uqHorizont"].ToString() == dataTmpHorizonte.Rows[j]["uqHorizont"].ToString())
                        {
                            //Die Punkte der Gruppe aus der DB holen
                            dataHorizont = mainForm.createFilteredSortedDataTable("horizontPoint", "horizont_id = " + dataTmpHorizonte.Rows[j]["uqHorizont"].ToString() + "", "", "", null);
                            foreach (DataRow aRow in dataHorizont.Rows)
                            {
                                DataRow newRow = dataTableHorizont.NewRow();
                                // Only bez is kept from each point row.
                                newRow["bez"] = aRow["bez"].ToString();
                                dataTableHorizont.Rows.Add(newRow);
                            }
                        }
                    }
                }
            }
            // The distinct path follows the same remove, select and read-back sequence as
            // getHorizonsOfCurrentStationSelection, using the name tmpPoints3, and likewise
            // returns null if that table is missing.
            if (isDistinct)
            {
                AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref tmpSet);
                if (tmpSet.Tables.Contains("tmpPoints3"))
                    tmpSet.Tables.Remove("tmpPoints3");
                DataTable tmpPoints = dh.SelectDistinct("tmpPoints3", dataTableHorizont, "bez");
                DataTable retTable = Visualisierung.easyQP.Get().MainDataSet.Tables["tmpPoints3"];
                if (tmpSet.Tables.Contains("tmpPoints3"))
                    tmpSet.Tables.Remove("tmpPoints3");
                return retTable;
            }
            else
            {
                // Without isDistinct the bez values come back with repeats, in the order they were
                // fetched.
                return dataTableHorizont;
            }
        }

    }
}
