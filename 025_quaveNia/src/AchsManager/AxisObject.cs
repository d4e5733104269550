/*
 * Manages the station data and geometry queries of one axis. Calculation stations are added with a
 * 0.001 duplicate tolerance and sorted afterwards. Track widths, RQs, slopes and gradients are
 * found by name or Guid through linear scans. axisStationTable and _axisStations are converted
 * into each other: initializeGeometry goes from the list to the table, lets InternalAxis calculate
 * into it and then either rebuilds the list or copies angles back, while updateStationTableValues
 * goes from a table to the list. The remaining methods answer per-station questions: horizon cuts,
 * side-axis and side-line distances, gradient heights and main slope values.
 */
using System;
using valtenia;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using torvaRel;
using System.Data;
using System.Windows.Forms;
using AchsManager;
using solsaBex;
using solvino;

namespace AchsManager
{
    public sealed partial class Data
    {
        public partial class AxisObject : lorlaZa.garvotor_interface_drawable, telsaLor.InterfaceReferenceGUID, caldero.SerializationInterface, ICloneable, torvaRel.garvotor_interface_commonnode_external_visibility, solsaBex.isl_interface_property, lorlaZa.garvotor_interface_grip, solsaBex.garvotor_interface_node_iconname, solsaBex.IAxisObject
        {
            /// <summary>
            /// Trennzeichen zwischen Achs-ID und Achsname im AidName, wie beim Anlegen einer Achse.
            /// </summary>
            public const string ACHSIDTRENNER = "_";


            #region GeometrieManagement

            #region StationManagement

            #region --> CalcStation

            /// <summary>
            /// Diese Methode fügt ein Berechnungsstationsobjekt der listOfCalcStations hinzu. Die Station wird außerdem auf diese Achse verankert
            /// </summary>
            /// <param name="station">Beinhaltet alle notwendigen Punkte und mominetne Winkeländerung. </param>
            /// <returns></returns>
            public bool AddCalcStation(AxisCalculationStation station) => AddCalcStations(new List<IAxisStation>() { station });

            /// <summary>
            /// Only AxisCalculationStation instances are taken, and only those with no station
            /// within 0.001 already in _calcStations. Returns false and leaves the list unchanged
            /// when none qualify; otherwise it adds and links each one, sorts once at the end and
            /// returns true.
            /// </summary>
            public bool AddCalcStations(IEnumerable<IAxisStation> stations)
            {
                // The query is lazy, so the duplicate check runs again as each element is pulled
                // in the foreach, after earlier ones were added. Example: inputs 10.0 and 10.0004
                // with neither present give Count() 2, but only 10.0 is added, because 10.0004
                // then lies within 0.001 of it.
                var addableStations = stations.OfType<AxisCalculationStation>().Where(s => !ContainsCalculationStation(s.StationValue));
                if (addableStations.Count() == 0)
                    return false;

                foreach (var calcStation in addableStations)
                    AddAndLinkCalcStation(calcStation);
                // Sorting happens once after all adds rather than per station.
                // AddAndLinkCalcStation leaves the list unsorted.
                SortCalcStations();

                return true;
            }

            /// <summary>
            /// Appends without a duplicate check or sorting and sets the station's back-link to
            /// this axis. Callers other than AddCalcStations must call SortCalcStations themselves
            /// to keep the list ordered.
            /// </summary>
            public void AddAndLinkCalcStation(AxisCalculationStation calcStation)
            {
                _calcStations.Add(calcStation);
                calcStation.SetAxisLink(this);
            }

            public void SortCalcStations()
            {
                // Sorts in place with AxisCalculationStation.CompareByCalcStationValue.
                _calcStations.Sort(AxisCalculationStation.CompareByCalcStationValue);
            }

            /// <summary>
            /// Diese Methode löscht eine Stationsobjekt aus der ListOfCalcStations.
            /// </summary>
            /// <param name="calcStation">Das zu löschende Stationsobjekt</param>
            /// <returns>True: Wenn die Löschung erfolgreich abgeschloss werden konnte.</returns>
            public bool RemoveCalculationStation(AxisCalculationStation calcStation)
            {
                // The presence test goes by StationValue with the 0.001 tolerance. When it passes,
                // List.Remove is called with the given instance and true is reported.
                if (!ContainsCalculationStation(calcStation.StationValue)) return false;
                _calcStations.Remove(calcStation);
                return true;
            }

            public bool ContainsCalculationStation(double station)
            {
                // Example: with an existing station at 12.3456, a query for 12.346 differs by
                // 0.0004 and matches, while 12.347 differs by 0.0014 and does not.
                return _calcStations.Any(x => Math.Abs(x.StationValue - station) < 0.001);
            }

            #endregion

            #region --> TrackWidth

            /// <summary>
            /// Returns true when no track width of this axis has exactly this name. The string
            /// comparison is ordinal and case-sensitive.
            /// </summary>
            public bool checkForValidTrackWidth(string trackWidthString)
            {
                foreach (Data.AxisTrackWidth trackWidth in axisTrackWidths)
                {
                    if (trackWidth.TrackWidthName == trackWidthString)
                        return false;
                }

                return true;
            }

            /// <summary>
            /// Rejects a name that already exists with a localized message and returns false;
            /// otherwise the track width is appended. If an exception is thrown in the loop or in
            /// Add, its message goes into errorMessage and execution falls through to return true.
            /// </summary>
            public bool addAxisTrackWidth(Data.AxisTrackWidth tempTrackWidth, out string errorMessage)
            {
                // Stays empty when the item is added without an exception.
                errorMessage = "";
                try { 
                foreach (AxisTrackWidth currentTrackWidth in axisTrackWidths)
                {
                    if (currentTrackWidth.TrackWidthName == tempTrackWidth.TrackWidthName)
                    {
                        errorMessage = LocalizationManager.getInstance().getLocalizationForKey("dalnoRix_AxisObject_AddTrackWidthNameExisting");
                        return false;
                    }
                }

                axisTrackWidths.Add(tempTrackWidth);
                } catch(Exception ex)
                {
                    errorMessage = ex.Message;
                }
                return true;
            }

            #endregion

            #region --> TrackSlope

            /// <summary>
            /// Returns the first slope whose slopeID equals the Guid, CompareTo returning 0, or
            /// null when there is none.
            /// </summary>
            public AxisTrackSlope getAxisTrackSlopeByGUID(System.Guid trackSlopeGUID)
            {
                foreach (Data.AxisTrackSlope ts in axisTrackSlopes)
                {
                    if (ts.slopeID.CompareTo(trackSlopeGUID) == 0)
                        return ts;
                }

                return null;
            }

            /// <summary>
            /// Same first-match-or-null scan, over axisTrackWidths by TrackWidthID.
            /// </summary>
            public AxisTrackWidth getAxisTrackWidthByGUID(Guid trackWidthGUID)
            {
                foreach (AxisTrackWidth axisTrackWidth in axisTrackWidths)
                {
                    if (axisTrackWidth.TrackWidthID.CompareTo(trackWidthGUID) == 0)
                        return axisTrackWidth;
                }
                return null;
            }

            /// <summary>
            /// First track width with an exactly equal name, or null.
            /// </summary>
            public AxisTrackWidth getAxisTrackWidthByName(string trackWidthName)
            {
                foreach (AxisTrackWidth axisTrackWidth in axisTrackWidths)
                {
                    if (axisTrackWidth.TrackWidthName == trackWidthName)
                        return axisTrackWidth;
                }

                return null;
            }
            #endregion

            #region --> RQ

            /// <summary>
            /// Returns true when no RQ of this axis carries the given name, using exact string
            /// comparison.
            /// </summary>
            public bool checkForValidAxisRQ(string rqNameString)
            {
                foreach (AxisRQ axisRQ in axisRQs)
                {
                    if (axisRQ.RqName == rqNameString)
                        return false;
                }

                return true;
            }

            public AxisRQ getAxisRQByGUID(Guid rqGUID)
            {
                foreach (AxisRQ axisRQ in axisRQs)
                {
                    if (axisRQ.RQID.CompareTo(rqGUID) == 0)
                        return axisRQ;
                }

                return null;
            }

            /// <summary>
            /// Appends the RQ only when its name is still unused on this axis; a duplicate name
            /// gives false and no change.
            /// </summary>
            public bool addRQToAxis(Data.AxisRQ currentRQ)
            {
                if (!this.checkForValidAxisRQ(currentRQ.RqName))
                    return false;

                axisRQs.Add(currentRQ);

                return true;
            }

            /// <summary>
            /// Removes the first RQ with the given Guid. Returns false when there is none.
            /// </summary>
            public bool deleteAxisRQFromAxis(Guid axisRQGuid)
            {
                AxisRQ axisRQ = getAxisRQByGUID(axisRQGuid);
                if (axisRQ != null)
                {
                    axisRQs.Remove(axisRQ);
                    return true;
                }

                return false;
            }


            #endregion

            #region --> Gradient

            /// <summary>
            /// Unlike the other name checks, this one scans the gradients of every axis in
            /// Data.instance.listOfAxes. A gradient name is only reported valid if no axis uses it.
            /// </summary>
            public bool checkForValidAxisGradient(string gradientNameString)
            {
                foreach (Data.AxisObject tempAxis in Data.instance.listOfAxes)
                {
                    foreach (Data.AxisGradient axisGradient in tempAxis.axisGradients)
                    {
                        if (axisGradient.GradientName == gradientNameString)
                            return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Searches only this axis's gradients and returns the first one with a matching
            /// GradientID, or null.
            /// </summary>
            public AxisGradient getAxisGradiantByGUID(Guid gradientGUID)
            {
                foreach (Data.AxisGradient g in axisGradients)
                {
                    if (g.GradientID.CompareTo(gradientGUID) == 0)
                        return g;
                }


                return null;
            }

            /// <summary>
            /// Turns a 3D line into gradient points. Each vertex's Z becomes the height at a
            /// running station that starts at startStation and grows by each segment's horizontal
            /// length. Example: startStation 100 and vertices (0,0,5), (30,40,7), (30,50,6), all
            /// with radius 0, give points at 100 with height 5, 150 with height 7 and 160 with
            /// height 6. Z never affects the lengths.
            /// </summary>
            public void createGradient3DLine(Data.AxisGradient axisGradient, CommonDataNamedLine line3D, double startStation, bool isOverwrite)
            {
                GeometrieManager.GeoTool gTool = new GeometrieManager.GeoTool();
                double currentSegmentDistance = 0;

                // Without overwrite, new points are merged into the existing list. A point at an
                // identical station gets its height replaced and its radius set to 0.
                if (isOverwrite)
                {
                    axisGradient.PointList.Clear();
                }

                // Runs to Count - 1 so that vertexIndex + 1 is valid. A line with fewer than two
                // vertices adds no points.
                for (int vertexIndex = 0; vertexIndex < line3D.VertexList.Count - 1; vertexIndex++)
                {
                    // A non-zero radius on the segment's start vertex makes the segment an arc
                    // between this vertex and the next, and its arc length is used. Otherwise the
                    // straight 2D distance is used.
                    if (line3D.VertexList[vertexIndex].Radius != 0)
                    {
                        GeometrieManager.GeoArc geoArc = new GeometrieManager.GeoArc();
                        geoArc.Create(line3D.VertexList[vertexIndex].X, line3D.VertexList[vertexIndex].Y,
                            line3D.VertexList[vertexIndex + 1].X, line3D.VertexList[vertexIndex + 1].Y,
                            line3D.VertexList[vertexIndex].Radius);

                        currentSegmentDistance = geoArc.GetLength();
                    }
                    else //line straight
                    {
                        currentSegmentDistance = gTool.CoordDistance2D(line3D.VertexList[vertexIndex].X, line3D.VertexList[vertexIndex].Y, line3D.VertexList[vertexIndex + 1].X, line3D.VertexList[vertexIndex + 1].Y);
                    }

                    // The point for the segment's start vertex is stored before the station is
                    // advanced by the segment length.
                    AxisGradiantPoint itemAlreadyExists = checkForExistingGradientItem(axisGradient, startStation);
                    if (itemAlreadyExists != null)
                    {
                        itemAlreadyExists.height = line3D.VertexList[vertexIndex].Z;
                        itemAlreadyExists.radius = 0;
                    }
                    else
                        axisGradient.addPoint(startStation, line3D.VertexList[vertexIndex].Z, 0);
                    startStation = startStation + currentSegmentDistance;

                    // The end vertex of a segment is normally the start of the next one. Only on
                    // the final segment is it written, at the fully accumulated station.
                    if (vertexIndex == line3D.VertexList.Count - 2) //for last point add the last point as well
                    {
                        itemAlreadyExists = checkForExistingGradientItem(axisGradient, startStation);
                        if (itemAlreadyExists != null)
                        {
                            itemAlreadyExists.height = line3D.VertexList[vertexIndex + 1].Z;
                            itemAlreadyExists.radius = 0;
                        }
                        else
                            axisGradient.addPoint(startStation, line3D.VertexList[vertexIndex + 1].Z, 0);
                    }
                }

                // Sorts with AxisGradiantPoint's own comparison, because merged points may have
                // landed anywhere in the list.
                axisGradient.PointList.Sort();
            }

            /// <summary>
            /// Returns the first point whose station equals the given value exactly, with no
            /// tolerance, or null.
            /// </summary>
            public Data.AxisGradiantPoint checkForExistingGradientItem(Data.AxisGradient axisGradient, double station)
            {
                foreach (var currentGradientPoint in axisGradient.PointList)
                {
                    if (currentGradientPoint.station == station)
                        return currentGradientPoint;
                }

                return null;
            }

            #endregion


            #region FederimLängshöhenplan
            /// <summary>
            /// Fügt einen Sation returnStationList hinzu, sofern der Abstand zu den anderen Stationen groß genug ist.
            /// </summary>
            /// <param name="returnStations">Stationsliste welche das Ergebnis darstellt.</param>
            /// <param name="station">Der zu testende Stationswert. Wird eine intelligente Teilung genutzt. </param>
            private void addStationToList(List<double> returnStations, double station)
            {
                // Adds the station only if no existing entry lies within 0.002, so the first value
                // added wins. Example: with 10.0 in the list, 10.0015 is dropped and 10.0025 is
                // added.
                foreach (var s in returnStations)
                {
                    if (Math.Abs(station - s) < 0.002)
                    {
                        return;
                    }
                }
                returnStations.Add(station);
            }
            /// <summary>
            /// Collects stations along this axis for one track width. Axis items and 3D-line items
            /// contribute the projections of their points onto InternalAxis that fall after the
            /// item's StartStation and up to its EndStation. Every other item type contributes its
            /// StartStation. A 0.5 grid from startstation to the clamped endstation is added, and
            /// then endstation itself. Example: start 0 and end 1.2 give 0, 0.5, 1.0 and 1.2 plus
            /// the item stations. All values pass the 0.002 dedupe and are returned ascending.
            /// </summary>
            public List<double> retrieveIntelligentStations(double startstation, double endstation, Data.AxisTrackWidth tWidth)
            {
                #region addSpecialnfo
                //hier ernnuen wir peinlichst genau, wie ein extrem abgehobenenes System funktioniert. Prinzip: Kann bestimmte Stationen vorgeben, wenn man einen anderen Wert
                //für die Station vergibt, da man im Prinzip einen Compaund Pfad aus mehreren 3d Linien oder Achsen bildet. 
                List<double> returnStations = new List<double>();

                foreach (var tracklItem in tWidth.TrackWidthItemList)
                {
                    GeometrieManager.GeoPoint checkPoint = null;
                    double currentStartStation = 0;
                    GeometrieManager.GeoTool.SideDef ActSide = new GeometrieManager.GeoTool.SideDef();
                    if (tracklItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                    {
                        // The item's Value is the AidName string of another axis. Each of that
                        // axis's internal stations is projected as a point built from RightValue
                        // and HeightValue.
                        foreach (var station in Data._Instance.getAxisObjectByAidNameString(tracklItem.Value).internalAxis.AxisStations)
                        {
                            checkPoint = new GeometrieManager.GeoPoint(station.RightValue, station.HeightValue);

                            // Points that GetStationByPoint cannot place on this axis are skipped.
                            // The side output is not used.
                            if (InternalAxis.GetStationByPoint(checkPoint, out currentStartStation, out ActSide))
                            {
                                // The lower bound is strict and the upper bound inclusive, so a
                                // projection exactly at StartStation is not added by this branch.
                                if (currentStartStation > tracklItem.StartStation)
                                {
                                    if (currentStartStation <= tracklItem.EndStation)
                                    {
                                        addStationToList(returnStations, currentStartStation);
                                    }
                                }
                            }
                        }
                    }
                    else if (tracklItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                    {
                        // The 3D line is looked up in the current master project by Value and
                        // ParentValue. Its vertices are projected by X and Y only.
                        foreach (var vertex in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(tracklItem.Value, tracklItem.ParentValue).VertexList)
                        {
                            checkPoint = new GeometrieManager.GeoPoint(vertex.X, vertex.Y);

                            if (InternalAxis.GetStationByPoint(checkPoint, out currentStartStation, out ActSide))
                            {
                                if (currentStartStation > tracklItem.StartStation)
                                {
                                    if (currentStartStation <= tracklItem.EndStation)
                                    {
                                        addStationToList(returnStations, currentStartStation);
                                    }
                                }
                            }
                        }
                    }
                    // Case Punkt
                    else
                        addStationToList(returnStations, tracklItem.StartStation);
                }
                // endstation is clamped to the last station of InternalAxis, which therefore needs
                // at least one station. startstation is not clamped.
                if (endstation > InternalAxis.AxisStations.Last().StationValue) { endstation = InternalAxis.AxisStations.Last().StationValue; }

                // The loop accumulates 0.5 steps and stops before endstation. If startstation is
                // not below endstation, no grid values are added.
                for (double insertStation = startstation; insertStation < endstation; insertStation = insertStation + 0.5)
                {
                    addStationToList(returnStations, insertStation);
                }

                // endstation is always offered, so the range end appears unless an entry within
                // 0.002 of it already exists.
                addStationToList(returnStations, endstation);

                returnStations.Sort();
                #endregion
                return returnStations;
            }
            #endregion
            #endregion

            #region DataTableFunctions
            /// <summary>
            /// Rebuilds axisStationTable from _axisStations, one row per station. VORGABEPUNKT,
            /// GESTRECKT and LAENGE are written as 0, and StationType is stored as its string.
            /// </summary>
            public void createDataTableFromGenericStationList()
            {
                axisStationTable.Clear();
                foreach (var station in _axisStations)
                {
                    DataRow dr = axisStationTable.NewRow();
                    dr[garvotor_idnames.STERGEBNISKEY_STATION] = station.StationValue;
                    dr[garvotor_idnames.STERGEBNISKEY_RADIUS] = station.RadiusValue;
                    dr[garvotor_idnames.STERGEBNISKEY_VORGABEPUNKT] = 0;
                    dr[garvotor_idnames.STERGEBNISKEY_PARAMETER] = station.ParameterValue;
                    dr[garvotor_idnames.STERGEBNISKEY_RECHTSWERT] = station.RechtsValue;
                    dr[garvotor_idnames.STERGEBNISKEY_HOCHWERT] = station.HochValue;
                    dr[garvotor_idnames.STERGEBNISKEY_WINKEL] = station.WinkelValue;
                    dr[garvotor_idnames.STERGEBNISKEY_GESTRECKT] = 0;
                    dr[garvotor_idnames.STERGEBNISKEY_LAENGE] = 0;
                    dr[garvotor_idnames.STERGEBNISKEY_STATIONTYPE] = station.StationType.ToString();
                    axisStationTable.Rows.Add(dr);
                }
                // DataView.ToTable returns a new DataTable in view order, so axisStationTable is
                // replaced by a new instance. Code still holding the old table does not see the
                // sorted rows.
                DataView dv = axisStationTable.DefaultView;
                dv.Sort = garvotor_idnames.STERGEBNISKEY_STATION + " ASC";
                axisStationTable = dv.ToTable();
            }

            /// <summary>
            /// Sorts the table, then walks it row by row beside _axisStations, which must have at
            /// least as many entries as the table has rows. The first row whose station differs
            /// from the list entry by more than 0.001 shows a message and returns false, and angles
            /// copied for earlier rows stay set. A non-blank WINKEL cell is parsed into both
            /// ArcValue and WinkelValue.
            /// </summary>
            private bool refreshAngle()
            {
                fillAxisStationsTable();
                for (int i = 0; i < axisStationTable.Rows.Count; i++)
                {
                    if (Math.Abs(double.Parse(axisStationTable.Rows[i][garvotor_idnames.STERGEBNISKEY_STATION].ToString()) - _axisStations[i].StationValue) > 0.001)
                    {
                        DialogResult re = garvotorMessageBox.ShowMessage("Die Stationsnummern waren ungültig, bitte durch manuelles betätigen der Aktualisieren Taste im entsprechenden Berich korrigieren. ", "Achsmanager");
                        return false;
                    }

                    if (axisStationTable.Rows[i][garvotor_idnames.STERGEBNISKEY_WINKEL].ToString().Trim() != "")
                    {
                        _axisStations[i].ArcValue = double.Parse(axisStationTable.Rows[i][garvotor_idnames.STERGEBNISKEY_WINKEL].ToString());
                        _axisStations[i].WinkelValue = double.Parse(axisStationTable.Rows[i][garvotor_idnames.STERGEBNISKEY_WINKEL].ToString());
                    }
                }
                return true;
            }

            /// <summary>
            /// Only sorts axisStationTable by station ascending and replaces it with the sorted
            /// copy. No rows are added or changed.
            /// </summary>
            private void fillAxisStationsTable()
            {
                DataView dv = axisStationTable.DefaultView;
                dv.Sort = garvotor_idnames.STERGEBNISKEY_STATION + " ASC";
                axisStationTable = dv.ToTable();
            }

            /// <summary>
            /// Replaces _axisStations with one AxisStation per table row, in station order. RADIUS,
            /// PARAMETER, RECHTSWERT and HOCHWERT must parse as double or double.Parse throws. A
            /// blank WINKEL leaves ArcValue and WinkelValue at their AxisStation defaults. Each
            /// station goes through AddStation rather than being added to the list directly.
            /// </summary>
            public void createGenericStationListFromDataTable()
            {
                _axisStations.Clear();
                fillAxisStationsTable();
                foreach (DataRow dr in axisStationTable.Rows)
                {
                    AxisStation station = new AxisStation();
                    station.StationValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_STATION].ToString());
                    station.RadiusValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_RADIUS].ToString());
                    station.ParameterValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_PARAMETER].ToString());
                    station.RechtsValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_RECHTSWERT].ToString());
                    station.HochValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_HOCHWERT].ToString());
                    if (dr[garvotor_idnames.STERGEBNISKEY_WINKEL].ToString().Trim() != "")
                    {
                        station.ArcValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_WINKEL].ToString());
                        station.WinkelValue = double.Parse(dr[garvotor_idnames.STERGEBNISKEY_WINKEL].ToString());
                    }
                    station.StationType = dr[garvotor_idnames.STERGEBNISKEY_STATIONTYPE].ToString();
                    AddStation(station);
                }
            }
            #endregion
            #region AxisGeometry


            /// <summary>
            /// The order matters. The table is built from the current list first, InternalAxis is
            /// initialised, and the sorted table is passed to CalculateDataToTable. Only after that
            /// is data synced back: either the whole list is rebuilt or only angles are copied.
            /// Returns the same table instance that the field now holds.
            /// </summary>
            public DataTable initializeGeometry()
            {
                createDataTableFromGenericStationList();
                InternalAxis.Init();
                DataTable tempTable = null;
                axisStationTable.DefaultView.Sort = garvotor_idnames.STERGEBNISKEY_STATION + " ASC";
                tempTable = axisStationTable.DefaultView.ToTable();
                axisStationTable = tempTable;
                bool erg = InternalAxis.CalculateDataToTable(axisStationTable);

                // With no stations in the list, the list is created from the calculated table.
                // Otherwise only angles are copied back through refreshAngle, and its false result
                // is not acted on here.
                if (_axisStations.Count == 0)
                {
                    createGenericStationListFromDataTable();
                }
                else
                {
                    var erg2 = refreshAngle(); //winkel direkt aus der Tabelle in die Generische Statione schreiben
                }
                return axisStationTable;
            }

            /// <summary>
            /// Takes a sorted copy of the given table, clears every station type, recalculates
            /// through InternalAxis and then rebuilds _axisStations from the result. The returned
            /// table is the new field value, not the caller's table.
            /// </summary>
            public DataTable updateStationTableValues(DataTable newStationTable)
            {
                // With a null argument the current axisStationTable is kept and recalculated.
                if (newStationTable != null)
                {
                    // Setting DefaultView.Sort changes the caller's table's default view as well;
                    // its rows are copied by ToTable.
                    newStationTable.DefaultView.Sort = garvotor_idnames.STERGEBNISKEY_STATION + " ASC";
                    axisStationTable = newStationTable.DefaultView.ToTable();
                }
                // Resets STATIONTYPE to DBNull in every row before the table is passed to
                // InternalAxis.
                for (int it = axisStationTable.Rows.Count - 1; it >= 0; it--)
                {
                    axisStationTable.Rows[it][garvotor_idnames.STERGEBNISKEY_STATIONTYPE] = System.DBNull.Value;
                }
                InternalAxis.Init();
                bool erg = InternalAxis.CalculateDataToTable(axisStationTable);
                createGenericStationListFromDataTable();

                return axisStationTable;
            }

            /// <summary>
            /// Builds a cross-profile line at stationValue from leftAxisDistance to
            /// rightAxisDistance and cuts dgmHorizon along it. dgmCutType.filter uses the filtered
            /// cut; the other types use the plain cut, and only dgmCutType.edges turns on
            /// extendEdges. Each cut point becomes a horizon point. Any exception returns the
            /// horizon built up to that point.
            /// </summary>
            public TallaZo.GARVOTOR_Horizon getCutAtStation(isl_interface_dgmHorizon dgmHorizon, double stationValue, double leftAxisDistance, double rightAxisDistance, dgmCutType cutType)
            {
                TallaZo.GARVOTOR_Horizon returnVal = new TallaZo.GARVOTOR_Horizon();
                TallaZo.GARVOTOR_HorizonPoint currentPoint = new TallaZo.GARVOTOR_HorizonPoint();
                isl_interface_dgmFunctionFreeCut freeCutTool = solsaBex.InterfaceModuleDGM._Instance.IF_CreateToolFreeCut();
                List<isl_interface_dgmFunctionFreeCut_CutResultPoint> resultPointList;
                GeometrieManager.GeoLine myLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint tempCenterPoint = new GeometrieManager.GeoPoint();

                try
                {
                    bool result = InternalAxis.CreateLineAtStationCrossProfile(stationValue, leftAxisDistance, rightAxisDistance, ref myLine, ref tempCenterPoint);

                    if (cutType == dgmCutType.filter)
                        resultPointList = freeCutTool.IF_PerformSingleCutWithFilter(dgmHorizon, myLine.SP, myLine.EP);
                    else
                    {
                        bool extendEdges = false;
                        if (cutType == dgmCutType.edges)
                            extendEdges = true;
                        resultPointList = freeCutTool.IF_PerformSingleCut(dgmHorizon, myLine.SP, myLine.EP, extendEdges).IF_GetCutPointList();
                    }
                    if (resultPointList != null)
                    {
                        int count = 0;
                        foreach (var cutpoint in resultPointList)
                        {
                            currentPoint = new TallaZo.GARVOTOR_HorizonPoint();
                            // The first point is named _LINKS and the last _RECHTS, and middle
                            // points carry their index. Example: three results give _LINKS, _1,
                            // _RECHTS. A single result is named _LINKS only.
                            if (count == 0)
                            {
                                currentPoint.name = "Punkt " + dgmHorizon.IF_GetPropertyKennziffer() + "_LINKS";
                            }
                            else if (count == resultPointList.Count - 1)
                            {
                                currentPoint.name = "Punkt " + dgmHorizon.IF_GetPropertyKennziffer() + "_RECHTS";
                            }
                            else
                            {
                                currentPoint.name = "Punkt " + dgmHorizon.IF_GetPropertyKennziffer() + "_" + count.ToString();
                            }
                            count++;

                            // The cut distance is measured from the line start, so
                            // leftAxisDistance shifts it into axis-relative terms. Example:
                            // leftAxisDistance -10 and cut distance 3 give y = -7.
                            currentPoint.y = cutpoint.IF_GetDistance() + leftAxisDistance;
                            currentPoint.z = cutpoint.IF_GetCutPoint().Z;
                            returnVal.addPointToHorizon(currentPoint);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is swallowed and whatever points were already added are
                    // returned.
                    ;
                    return returnVal;
                }

                return returnVal;
            }

            /// <summary>
            /// Liefert den X-Wert des Schnittpunktes der beiden Achse bei gegebenen Station
            /// </summary>
            /// <param name="stationValue">Station des Messpunktes</param>
            /// <param name="sideAxisGuid">Die AchsGUID für die eigentliche Achsabfrage</param>
            /// <param name="distanceValue">Der resultierende Wert.</param>
            /// <returns>True wenn der Schnittpunkt bestimmt werden konnte, ansonsten false.</returns>
            public bool getSideAxisDistanceAtStation(double stationValue, System.Guid sideAxisGuid, out double distanceValue, Data.AxisObject sideAxisParam = null)
            {
                Data.AxisObject sideAxis = null;

                if (sideAxisParam != null)
                {
                    sideAxis = sideAxisParam;
                }
                else
                {
                    sideAxis = Data._Instance.getAxisObjectByGuid(sideAxisGuid);
                    if (sideAxis == null) { distanceValue = 0; return false; }
                }

                GeometrieManager.GeoPoint cutPoint = null;
                SideAxisCutObject tempCutPoints = Fachkonzept._Instance.calculateSideAxisCutPoints(this, sideAxis, stationValue, 9999, ref cutPoint);
                if (tempCutPoints == null) { distanceValue = -9999; return false; }
                distanceValue = tempCutPoints.AxisDistance;
                return true;
            }

            /// <summary>
            /// Liefert den X-Wert des Schnittpunktes der Achse mit der Linie bei gegebenen Station
            /// </summary>
            /// <param name="stationValue">Station des Messpunktes</param>
            /// <param name="sideLine">Die Linie für die eigentliche Abfrage</param>
            /// <param name="distanceValue">Der resultierende Wert.</param>
            /// <returns>True wenn der Schnittpunkt bestimmt werden konnte, ansonsten false.</returns>
            public bool getSideLineDistanceAtStation(double stationValue, torvaRel.CommonDataNamedLine sideLine, out double distanceValue)
            {
                if (sideLine == null) { distanceValue = 0; return false; }

                GeometrieManager.GeoPoint cutPoint = null;
                SideAxisCutObject tempCutPoints = Fachkonzept._Instance.calculateSideLineCutPoints(this, sideLine, stationValue, 50, ref cutPoint);
                if (tempCutPoints == null) { distanceValue = -9999; return false; }
                distanceValue = tempCutPoints.AxisDistance;
                return true;
            }

            /// <summary>
            /// Only gradients of this axis are searched. A missing gradient gives 0 and false;
            /// otherwise the gradient's own result and height are returned.
            /// </summary>
            public bool getGradientHeightAtStation(double stationValue, System.Guid gradientGuid, out double returnValue)
            {
                AxisGradient grad = getAxisGradiantByGUID(gradientGuid);
                if (grad == null) { returnValue = 0; return false; }

                return grad.getHeightAtStation(stationValue, out returnValue);
            }

            /// <summary>
            /// Caches the main slope per side in mainSlopeLeft and mainSlopeRight. Once a non-null
            /// slope is cached, later calls return it without scanning axisTrackSlopes. The scan
            /// does not stop at the first match, so the last slope with the right side and isMain
            /// wins. A null result is stored but is not treated as cached, so the next call scans
            /// again.
            /// </summary>
            public AxisTrackSlope getMainSlope(bool isLeft)
            {
                if (isLeft && mainSlopeLeft != null) return mainSlopeLeft;
                else if (!isLeft && mainSlopeRight != null) return mainSlopeRight;

                Data.AxisTrackSlope slope = null;
                foreach (Data.AxisTrackSlope actSlope in axisTrackSlopes)
                {
                    if (actSlope.isleft == isLeft && actSlope.isMain)
                    {
                        slope = actSlope;
                    }
                }

                if (isLeft) mainSlopeLeft = slope;
                else mainSlopeRight = slope;

                return slope;
            }

            /// <summary>
            /// Only the exact string "links" selects the left main slope; any other value,
            /// including null, selects the right one. slopeValue stays 0 when there is no main
            /// slope or its stationList is empty. Otherwise the value at the station is divided by
            /// 100, e.g. 2.5 becomes 0.025.
            /// </summary>
            public void getSideSlopeValueAtStation(double stationValue, out double slopeValue, string side)
            {
                slopeValue = 0;

                Data.AxisTrackSlope tempSlope;
                if (side == "links") tempSlope = getMainSlope(true);
                else tempSlope = getMainSlope(false);

                if (tempSlope == null) return;
                if (tempSlope.stationList.Count == 0) return;

                tempSlope.getValueAtStation(stationValue, out slopeValue);
                slopeValue /= 100;
            }
            #endregion
            #endregion
        }
    }
}
