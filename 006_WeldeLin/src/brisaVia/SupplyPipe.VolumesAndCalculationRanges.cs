/*
 * Builds the quantity geometry and calculation ranges of a supply pipe, and exposes its formula
 * and quantity data. The createVolumes methods turn each upper sub-area of a trench into a part
 * volume between two station areas, with a circular pipe hole cut out, and build it along a 3D
 * middle axis. The find and set methods collect stations where cover depth, pavement, multi-pit
 * sections or gaps change into a shared calcChangeContainer. createCalculationRanges then walks
 * consecutive change entries into ranges, each with its own pit, mean depth and middle axis taken
 * from sampled axis points. The formula-provider members report properties, pavement-layer
 * positions and quantity lists, and CalculateOwnQuantities fills mengenListe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GeometrieManager;
using MELSANOR;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using lorlaZa;
using selneVo;
using telsaLor;
using caldero;
using fennoNor;
using galnono;
using zendaZa.Interactive;

namespace brisaVia {
    /// <summary>
    /// Modell einer Versorgungsleitung
    /// <para>
    /// Speichert alle wichtigen Daten für das Modell einer Versorgungsleitung
    /// </para>
    /// </summary>
    public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, callator.IFormulaProvider, solsaBex.garvotor_interface_node_iconname, solsaBex.IPlanFrameAssignedObject, solsaBex.IGeoExtentable, caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable, System.IComparable<SupplyPipe>, solsaBex.isl_interface_PipePit, solsaBex.garvotor_interface_SupplyPipe, solsaBex.isl_interface_commonDataNamedLine, lorlaZa.garvotor_interface_bufferedDrawable, solsaBex.IStationCreator, solsaBex.isl_interface_cpixml_export, solsaBex.isl_interface_Sewer, solsaBex.IBillingCriteriaContainer, solsaBex.IGeoInsideSelection, galnono.garvotor_interface_transformable, solsaBex.IGlobalChangeable, solsaBex.IAxisObject, telsaLor.InterfaceReferenceGUID, lorlaZa.IRegenerateLocalGraphic, zendaZa.Interactive.IGuidingLines {
        #region Konstruktoren


        #endregion Konstruktoren


        #region öffentliche Methoden

        /// <summary>
        /// Adds one excavation part volume to teilVoluminaAushub for each upper excavation sub-area
        /// of the pit, then builds its solid along middleAxis. Because allrdyCalc stays 0, each
        /// part spans from station 0 to the 2D length of the axis. A null pit adds nothing.
        /// </summary>
        public void createVolumesCut(GARVOTOR_GRABEN myPit, GeoObjectPolyline3D middleAxis, double heightOffset = 0.0) {
            if (myPit == null) { return; }
            double allrdyCalc = 0;
            double lengthOfMiddleAxis = middleAxis.Create2DPolyline().GetLength();
            foreach (GARVOTOR_TEILFLAECHE t in myPit._TeilflaechenAushubOben) {
                // Sub-areas with no volume positions are skipped unless the global
                // createAllwaysVolumes switch forces a volume for every sub-area.
                if (t.volumePosList.Count <= 0 && !SupplyPipes._Instance.createAllwaysVolumes) {
                    continue;
                }

                //Erstellen des Loches für das Volumen
                GeoObjectPolyline pipeHole = createPipeHole(middleAxis);
                //Erstellen des Abschnittes mit einem Volumen zwischen zwei Stationen
                teilVolumen newPart = getTeilVolumen(t, allrdyCalc, lengthOfMiddleAxis, heightOffset, pipeHole);
                // The part is stored before its solid is built, so it stays in the list even if
                // createVolume produces nothing.
                teilVoluminaAushub.Add(newPart);
                newPart.createVolume(middleAxis);
            }
        }

        /// <summary>
        /// Backfill counterpart of createVolumesCut. It uses the upper backfill sub-areas and fills
        /// teilVoluminaEinbau, and it has no skip for sub-areas without volume positions.
        /// </summary>
        public void createVolumesFill(GARVOTOR_GRABEN myPit, GeoObjectPolyline3D middleAxis, double heightOffset = 0.0) {
            if (myPit == null) { return; }
            double allrdyCalc = 0;
            double lengthOfMiddleAxis = middleAxis.Create2DPolyline().GetLength();
            foreach (GARVOTOR_TEILFLAECHE t in myPit._TeilflaechenEinbauOben) {
                //Erstellen des Loches für das Volumen
                GeoObjectPolyline pipeHole = createPipeHole(middleAxis);
                //Erstellen des Abschnittes mit einem Volumen zwischen zwei Stationen
                teilVolumen newPart = getTeilVolumen(t, allrdyCalc, lengthOfMiddleAxis, heightOffset, pipeHole);
                teilVoluminaEinbau.Add(newPart);
                newPart.createVolume(middleAxis);
            }
        }

        /// <summary>
        /// Builds the pipe's outer cross-section as a closed outline in the station-area plane,
        /// where X is the lateral offset and Y is the height.
        /// </summary>
        private GeoObjectPolyline createPipeHole(GeoObjectPolyline3D middleAxis) {
            if (!this.InnerDiameter.HasValue || !this.WallThickness.HasValue) {
                // Without both dimensions the hole is an empty polyline, so the station areas get
                // an empty hole.
                return new GeoObjectPolyline();
            }
            // Outer diameter is inner diameter plus two walls, divided by 1000 (the same unit
            // change used for Leitungsdurchmesser) and by 2 for the radius. Example: 100 and 10
            // give 120 / 2000 = 0.06.
            double radius = (this.InnerDiameter.Value + 2.0 * this.WallThickness.Value) / 2000.0;
            GeoConnectedCurve cc = new GeoConnectedCurve();
            // Two arcs of radius r between (-r, Z-r) and (r, Z-r) close a full circle centred at
            // (0, Z-r). Its top sits at the Z of the first axis point, and only that point's
            // height is used for the whole pipe.
            cc.AddCurvesAddArc(-radius, ((GeoPoint)middleAxis.PL[0]).Z - radius, radius, ((GeoPoint)middleAxis.PL[0]).Z - radius, radius);
            cc.AddCurvesAddArc(radius, ((GeoPoint)middleAxis.PL[0]).Z - radius, -radius, ((GeoPoint)middleAxis.PL[0]).Z - radius, radius);
            return cc.CreatePolylineWithArc(5);
        }

        /// <summary>
        /// Bestimmen der Grabenkoordinaten für die Mittellinie des Rohres
        /// </summary>
        /// <param name="t"></param>
        /// <param name="firstStation"></param>
        /// <param name="lastStation"></param>
        /// <param name="heightOffset"></param>
        /// <param name="pipeHole"></param>
        /// <returns></returns>
        private teilVolumen getTeilVolumen(GARVOTOR_TEILFLAECHE t, double firstStation, double lastStation, double heightOffset = 0.0, GeoObjectPolyline pipeHole = null) {

            //Erzeugen einer Kopie der Koordinaten der Stationsobjekte
            GeoObjectPolyline firstPolyline = t._Umring.CreateCopy();
            // Both outlines are copies, so the height shift below does not alter the sub-area
            // itself. The end outline falls back to the start outline when no second outline
            // exists, which gives a prism of constant cross-section.
            GeoObjectPolyline secondPolyline = t._Umring.CreateCopy();
            if (t._SecondUmring != null) {
                secondPolyline = t._SecondUmring.CreateCopy();
            }
            //Berücksichtigen der Aushubhöhe
            if (Math.Abs(heightOffset) > double.Epsilon) {
                foreach (GeoPoint p in firstPolyline.PL) {
                    p.Y += heightOffset;
                }
                foreach (GeoPoint p in secondPolyline.PL) {
                    p.Y += heightOffset;
                }
            }
            //Anlegen der Volumenfläche
            StationArea firstStationPolygon = new StationArea(firstPolyline, firstStation);
            // firstStation and lastStation place the two outlines along the axis, so the volume
            // runs between these stations.
            StationArea lastStationPolygon = new StationArea(secondPolyline, lastStation);

            // The same hole polyline instance is added to both ends, so the cut-out keeps the same
            // shape along the whole volume.
            firstStationPolygon.AddHole(pipeHole);
            lastStationPolygon.AddHole(pipeHole);
            //Erstellen des Abschnittes
            teilVolumen newPart = new teilVolumen() {
                description = t._Name,
                stationAreaList = { firstStationPolygon, lastStationPolygon },
                myColor = t._Farbe
            };
            return newPart;
        }

        /// <summary>
        /// Drops both the excavation and backfill part volumes. The createVolumes methods only
        /// append, so this must run before rebuilding to avoid duplicates.
        /// </summary>
        public void clearAllQuantityVolumes() {
            this.teilVoluminaAushub.Clear();
            this.teilVoluminaEinbau.Clear();

        }
        /// <summary>
        /// Unterteilen der Berechnungsbereiche an den Zwischen-Punkten
        /// </summary>
        /// <param name="calcRange"></param>
        /// <returns></returns>
        private IEnumerable<calculationRange> SubdivideCalcRangeAtKinkPoints(calculationRange calcRange) {
            // Splits one calculation range at every pipe kink strictly inside it, copying name,
            // pit, type, cut flag and multi-pit range to each piece. Example: range 0–50 with
            // kinks at 10, 30 and 60 gives 0–10, 10–30 and 30–50.
            List<calculationRange> retList = new List<calculationRange>();
            calculationRange newCalcRange = null;
            stationRange r = new stationRange();
            r.start = calcRange.startStat;
            pipeKink middlePoint = null;
            for (int i = 0; i < VertexList.Count; i++) {
                // The cast assumes every vertex is a pipeKink and throws otherwise.
                middlePoint = (pipeKink)VertexList[i];
                // Comparing values rounded to three decimals keeps kinks within a millimetre of
                // either range end from producing tiny pieces.
                if (Math.Round(middlePoint._Station.StationValue, 3) > Math.Round(calcRange.startStat.StationValue, 3)) {
                    if (Math.Round(middlePoint._Station.StationValue, 3) < Math.Round(calcRange.endStat.StationValue, 3)) {
                        // Skips a kink equal to the current piece start, which would otherwise
                        // yield a zero-length range.
                        if (r.start.StationValue != middlePoint._Station.StationValue) {
                            r.end = middlePoint._Station;
                            newCalcRange = new calculationRange(calcRange.name, r, calcRange.pit, calcRange.pType, calcRange.isCutRange, calcRange.myMultiPitRange);
                            newCalcRange.middleAxis = getMiddleAxisOfRange(r);
                            retList.Add(newCalcRange);
                            r = new stationRange();
                            r.start = middlePoint._Station;
                        }
                    }
                }
            }
            // The last piece is always added, so a range with no inner kinks is returned as one
            // copy with a freshly built middle axis.
            r.end = calcRange.endStat;
            newCalcRange = new calculationRange(calcRange.name, r, calcRange.pit, calcRange.pType, calcRange.isCutRange, calcRange.myMultiPitRange);
            newCalcRange.middleAxis = getMiddleAxisOfRange(r);
            retList.Add(newCalcRange);

            return retList;
        }


        /// <summary>
        /// Bestimmt die Stellen der wichtigen Änderungen (Überdeckungshöhe, Mehrsparte, Lücke) der gesamten Leitung und sortiert diese nach Stationswerten.
        /// </summary>
        /// <param name="changeList"></param>
        /// <param name="calcRange"></param>
        private void findDepthChanges(ref calcChangeContainer changeList, stationRange calcRange)
        {
            // With no vertices there is no depth to compare, so no changes are added.
            if(VertexList.Count == 0)
            {
                return;
            }
            // Cover depth is soil elevation minus the vertex height. The first vertex sets the
            // reference depth even when it lies before the range start.
            double currentDepthDiff = ((pipeKink)VertexList[0])._SoilElevation - ((valtenia.VectorGeometry.Point)VertexList[0]).Z;
            double checkDepthDiff = 0;
            pipeKink middlePoint = null;
            // At i = 0 the checked depth equals the reference, so the VertexList[i - 1] access is
            // only reached from i = 1 on.
            for (int i = 0; i < VertexList.Count; i++)
            {
                middlePoint = (pipeKink)VertexList[i];
                if (middlePoint._Station.StationValue > calcRange.start.StationValue)
                {
                    checkDepthDiff = middlePoint._SoilElevation - ((valtenia.VectorGeometry.Point)middlePoint).Z;
                    // A jump of more than 1 cm marks a change. Example: depths 1.2, 1.2, 1.5, 1.5
                    // at stations 0, 10, 20, 30 add stations 10 and 20 at i = 2, so the slope
                    // between them becomes its own range.
                    if (Math.Abs(currentDepthDiff - checkDepthDiff) > 0.01)
                    {
                        pipeKink prevPoint = (pipeKink)VertexList[i - 1];
                        if (prevPoint._Station.StationValue > calcRange.start.StationValue)
                        {
                            // Last() needs at least one entry already in the change list. The
                            // check avoids adding the same station twice when consecutive vertices
                            // both change.
                            if (prevPoint._Station.StationValue != changeList.ChangeList.Last().station.StationValue)
                            {
                                changeList.addChange(prevPoint._Station, changeReason.depth );
                            }
                        }
                        //Am letzen Knick trotz Änderung keine Summenformel erzeugen.
                        if (i < VertexList.Count - 1)
                        {
                            changeList.addChange(middlePoint._Station, changeReason.depth );
                        }
                        // The new depth becomes the reference, so a depth that changes once and
                        // then stays constant triggers only once.
                        currentDepthDiff = checkDepthDiff;
                    }
                }
            }
        }

        /// <summary>
        /// Bestimmt die Stellen der Oberbauwechsel der gesamten Leitung.
        /// </summary>
        /// <param name="changeList"></param>
        /// <param name="end"></param>
        /// <param name="isCut"></param>
        private bool findPavementChanges(ref calcChangeContainer changeList, Station end , bool isCut)
        {
            // Returns false and logs an error naming the pipe and the cut or fill area when no
            // pavement is assigned. Otherwise it adds the end station of each pavement section as
            // a pavement change.
            List<garvotor_interface_oberbauten3D_sewerPavement> pList = getPavementList(isCut);

            if(pList.Count == 0)
            {
                String cutFillMessage = "Verfüllung";
                if(isCut) { cutFillMessage = "Aushub"; }
                GARVOTOR_errorList._Instance.addError("Es wurde kein Oberbau für " + this.ToString() + " in dem " + cutFillMessage + "-Bereich hinterlegt. ");
                return false;
            }

            Station newStation;
            // Stations created here are tagged as coming from the cut or fill pavement, depending
            // on the area being processed.
            var station_origin = isCut ? solsaBex.IAxisStation.StationOrigins.PavementCut : solsaBex.IAxisStation.StationOrigins.PavementFill;


            foreach ( solsaBex.garvotor_interface_oberbauten3D_sewerPavement sP in pList)
            {
                // Pavements ending within 1 cm of the overall end are skipped, because the end of
                // the range already closes them.
                if(sP.GetEndStationValue() < end.StationValue - 0.01 )
                {
                    newStation = new Station(this, sP.GetEndStationValue(), station_origin);
                    changeList.addChange(newStation, changeReason.pavement);
                }
            }
            return true;
        }

        /// <summary>
        /// Findet alle Mehrspartenstellen.
        /// </summary>
        /// <param name="changeList"></param>
        /// <param name="calcRange"></param>
        private void findMultiPits(ref calcChangeContainer changeList, stationRange calcRange)
        {
            // Each multi-pit definition adds two entries. The start entry carries the definition
            // itself so that createCalculationRanges can later build the multi-pit from it, and
            // the end entry is marked multiEnd.
            if (this.mehrspartenDefinitionen != null)
            { 
                if (this.mehrspartenDefinitionen.mehrspartenListe.Count > 0)
                { 
                    foreach (multiPitRangeDef m in this.mehrspartenDefinitionen.mehrspartenListe)
                    { 
                    changeList.addChange(m.Range.start, m);
                    changeList.addChange(m.Range.end, changeReason.multiEnd);
                    }
                }
            }
        }

        /// <summary>
        /// Findet alle Leitungslücken.
        /// </summary>
        /// <param name="changeList"></param>
        /// <param name="calcRange"></param>
        private void findGaps(ref calcChangeContainer changeList, stationRange calcRange) {
            // A gap start carries the gap's multi-pit range, which ends up on the resulting gap
            // calculation range. The gap end is marked gapEnd.
            if(blockList != null)
            {
                if (blockList.rangeList.Count > 0)
                {
                    foreach (gapRange g in this.blockList.rangeList)
                    {
                        gapRange g2 = g;
                        changeList.addChange(g2.startStat, changeReason.gapStart, g2.multiPitRange);
                        changeList.addChange(g2.endStat, changeReason.gapEnd);
                    }
                }
            }
        }

        /// <summary>
        /// Findet alle Benutzereingriffe.
        /// </summary>
        /// <param name="changeList"></param>
        private void setUserGaps(ref calcChangeContainer changeList)
        {
            // Unlike findGaps, there is no null check here, so userDefGaps must be set before this
            // is called.
            foreach (gapRange g in this.userDefGaps.rangeList)
            {
                changeList.addChange(g.startStat, changeReason.gapStart, g.multiPitRange);
                changeList.addChange(g.endStat, changeReason.gapEnd);
            }
        }

        /// <summary>
        /// Erzeugt die Berechnungsbereiche zwischen Änderungen.
        /// </summary>
        /// <param name="changeListContainer"></param>
        private void createCalculationRanges(calcChangeContainer changeListContainer, bool isCut) {
            // Turns the sorted change list into ranges between each entry and the next, so N
            // entries give N-1 ranges appended to _calculationRanges. The reason of entry i sets
            // gap and multi state for the range that starts there, and the reason of the last
            // entry is never read.
            String pitName = "Aushub";
            if (!isCut) { pitName = "Verbau"; }
            // An empty list produces no ranges and also protects the ChangeList[i + 1] access.
            if (changeListContainer.ChangeList.Count == 0) { return; }
            calculationRange newCalcRange = null;
            stationRange newStationRange = null;
            bool isInGap = false;
            double newMidDepth = 1;
            GARVOTOR_GRABEN currentMultiPit = null;
            for (int i = 0; i < changeListContainer.ChangeList.Count - 1; i++)
            {
                switch (changeListContainer.ChangeList[i].changeReason)
                {
                    case changeReason.gapStart:
                        isInGap = true;
                        break;
                    case changeReason.gapEnd:
                        isInGap = false;
                        break;
                    case changeReason.multiStart:
                        // A placeholder pit only marks that a multi-pit section is active. It is
                        // replaced below by the pit that the change entry creates.
                        currentMultiPit = new GARVOTOR_GRABEN();
                        break;
                    case changeReason.multiEnd:
                        currentMultiPit = null;
                        break;
                }

                newStationRange = new stationRange(changeListContainer.ChangeList[i].station, changeListContainer.ChangeList[i + 1].station);

                //Ist der Bereich eine Lücke?
                if (!isInGap)
                {
                    //Ist der Bereich eine Mehrsparte?
                    bool isInMulti = (currentMultiPit != null);
                    // Example: changes at 0, 15 (gapStart), 20 (gapEnd) and 40 give a standard
                    // range 0–15, a gap range 15–20 and a standard range 20–40. Only the non-gap
                    // ranges get a pit sized from their mean depth.
                    newMidDepth = getMidDepthOfRange(newStationRange, isInMulti);
                    //Erstellen des Verbaus bzw. Aushubs (wenn benötigt)
                    GARVOTOR_GRABEN newPit = createStandardPit(newMidDepth);
                    // Layers are filled from the pavement between the range stations, with cut or
                    // fill and the multi flag deciding which layers apply.
                    fillPitWithLayers(ref newPit, newStationRange.start, newStationRange.end, isCut, isInMulti);
                    if (isInMulti)
                    {
                        currentMultiPit = changeListContainer.ChangeList[i].createMultiPit(newPit, isCut);
                        newCalcRange = new calculationRange(pitName, newStationRange, currentMultiPit, pitType.multi, isCut, changeListContainer.ChangeList[i].multiPitRange);
                    }
                    else
                    {
                        newCalcRange = new calculationRange(pitName, newStationRange, newPit, pitType.standard, isCut , null);
                    }
                }
                else
                {
                    // Gap ranges get no pit but keep the entry's multi-pit range.
                    newCalcRange = new calculationRange(pitName, newStationRange,null, pitType.gap, isCut, changeListContainer.ChangeList[i].multiPitRange);
                }
                // Every range, gap ranges included, gets its own 3D axis section for later volume
                // building.
                newCalcRange.middleAxis = getMiddleAxisOfRange(newStationRange);
                this._calculationRanges.Add(newCalcRange);
            }
        }

        /// <summary>
        /// Gibt den mittigen Achsenverlauf (mit Knicken) des Rohrabschnittes zurück.
        /// </summary>
        /// <param name="sR"></param>
        /// <returns></returns>
        public GeoObjectPolyline3D getMiddleAxisOfRange(stationRange sR) {
            // Builds a 3D polyline of the pipe axis between the range stations, made of an
            // interpolated start point, the sampled axis points inside the range, and an
            // interpolated end point.
            GeoObjectPolyline3D newPL = new GeoObjectPolyline3D();

            // Distance from the range end to the pipe's 2D end. A value near zero means the range
            // reaches the pipe end.
            double lengthFromRangeEnd = base.CalculateLength2D() - sR.end.StationValue;
            double tolerance = 0.001;
            //Ist der Berechnungsbereich nicht vollständig die Leitung
            if (sR.start.StationValue > tolerance || lengthFromRangeEnd > tolerance) {
                //Berechnen von Knickpunkten und fehelnden Bögen zwischen kurzen Tangenten
                this.InitializeAxis();
            }

            if (sR.start.StationValue > tolerance) {
                newPL.AddPoint(this.GetAxisPointAtStation(sR.start));
            }
            // The window is widened by the tolerance on both sides so that sampled points lying
            // exactly on the range ends are kept. Example: length 100 and range 20–50 add the
            // point at 20, the sampled points from 19.999 to 50.001, then the point at 50.
            insertInnerAxisPoints(newPL, sR.start.StationValue - tolerance, sR.end.StationValue + tolerance);
            if (lengthFromRangeEnd > tolerance) {
                GeoPoint3D endPoint = this.GetAxisPointAtStation(sR.end);
                // Last() assumes at least one point was added before. The end point is skipped
                // when it lies within 1 mm of the last sampled point, which avoids a doubled
                // vertex.
                if (GeoTool.Get().PointDistance(newPL.PL.Last(), endPoint) > tolerance) {
                    newPL.AddPoint(endPoint);
                }
            }
            return newPL;
        }
        /// <summary>
        /// Punkte zwischen den Rohrknicken finden.
        /// </summary>
        /// <param name="newPL"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void insertInnerAxisPoints(GeoObjectPolyline3D newPL, double start, double end) {
            // Samples the pipe axis including its arcs and appends each sampled point whose
            // running 2D station lies strictly between start and end.
            GeoObjectPolyline3D allPoints = base.CreateArcPolyline3D(5, 0.02, false);
            double currentStationSum = 0;
            double currentPointDistance = 0;
            double tolerance = 0.001;
            GeoPoint prevPoint = null;
            foreach (GeoPoint3D p in allPoints.PL) {
                // The 999 default lets the first candidate through when the target polyline is
                // still empty.
                currentPointDistance = 999;
                if (newPL.PL.Count > 0) {
                    currentPointDistance = GeoTool.Get().PointDistance3D(newPL.PL.Last(), p);
                }
                if (prevPoint != null) {
                    // Only horizontal distance is summed, because prevPoint keeps X and Y only.
                    // This makes the running sum match the 2D station values used elsewhere.
                    currentStationSum += GeoTool.Get().PointDistance(p, prevPoint);
                }
                // Points closer than 1 mm in 3D to the last added point are skipped, so the
                // sampled points do not duplicate the start point added by getMiddleAxisOfRange.
                if (currentStationSum > start && currentStationSum < end && currentPointDistance > tolerance) {
                    newPL.AddPoint(new GeoPoint3D(p.X, p.Y, p.Z));
                }
                // Sampling stops at the first point past end, since the later points only lie
                // further along the pipe.
                if (currentStationSum > end) {
                    return;
                }
                prevPoint = new GeoPoint(p.X, p.Y);
            }
        }
        /// <summary>
        /// Berchnen der mittleren Überdeckungshöhe des Bereiches.
        /// </summary>
        /// <param name="sR"></param>
        /// <param name="isMulti"></param>
        /// <returns></returns>
        private double getMidDepthOfRange(stationRange sR, bool isMulti) {
            // Discards the single end depths and returns only their mean.
            return getMidDepthOfRange(sR.start, sR.end, out var _, out var _, isMulti);
        }
        /// <summary>
        /// Berchnen der mittleren Überdeckungshöhe des Bereiches.
        /// </summary>
        /// <param name="currentStation"></param>
        /// <param name="nextStation"></param>
        /// <param name="startPitDepth"></param>
        /// <param name="endPitDepth"></param>
        /// <param name="isMulti"></param>
        /// <returns></returns>
        private double getMidDepthOfRange(Station currentStation, Station nextStation, out double startPitDepth, out double endPitDepth, bool isMulti) {
            // For standard ranges, the vRKS layer of the pavement at the start station is looked
            // up and used for both ends. The null-conditional chain yields null when there is no
            // pavement, no build-up or no such layer. Multi ranges always pass null.
            garvotor_interface_oberbauten3D_schicht vRKS = null;
            if (!isMulti) {
                vRKS = this.GetPavementAtStation(currentStation, false)?.IF_GetOberbau()?.IF_GetSchichten().
FirstOrDefault(s => s.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.vRKS);
            }

			startPitDepth = this.getPitDepthAtStation(currentStation, vRKS);

			endPitDepth = this.getPitDepthAtStation(nextStation, vRKS);
            // Example: pit depths of 1.4 and 1.8 give a mean of 1.6. Only the two end stations
            // count, not any kinks between them.
            return (startPitDepth + endPitDepth) / 2;
        }

        #endregion öffentliche Methoden

        #region IAxisObject Interface implementation
        #endregion

        #region IFormulaInterface Interface implementation
        public string GetQuantityName() {
            return "-Versorgungsleitung " + this.SupplyName + " aus " + this.TypeName;
        }
        public string GetQuantityDescription() {
            return this.ToString();
        }
        public SupplyGroupData GetParentGroup() {
            // Returns null when the group name has no entry in the global group dictionary.
            if (!SupplyPipes._Instance.DictOfGroups.ContainsKey(_groupName)) {
                return null;
            }
            return SupplyPipes._Instance.DictOfGroups[_groupName];
        }

        public SupplyPipe GetParentPipe()
        {
            return this;
        }
        /// <summary>
        /// Creates one empty formula per FormulaVariable_SupplyPipe value, named by its
        /// description, so the property list always matches the enum.
        /// </summary>
        public PropertyList GetPropertyList() {
            PropertyList myReturnList = new PropertyList();
            UserDefinedFormulaContainer.SingleFormula formula;
            foreach (FormulaVariable_SupplyPipe s in System.Enum.GetValues(typeof(FormulaVariable_SupplyPipe))) {
                formula = new UserDefinedFormulaContainer.SingleFormula();
                formula.Name = s.GetDescription();
                myReturnList.ListOfProperties.Add(formula);
            }
            return myReturnList;
        }
        public PropertyList CreatePropertyListWithValues() {
            PropertyList myReturnList = GetPropertyList();
            // Values are formatted with five decimals using the current culture. The outer
            // diameter is divided by 1000, so 110 gives 0.11000. A missing diameter or area gives
            // 0.
            Dictionary<string, string> propertyDict = new Dictionary<string, string>() {
            { FormulaVariable_SupplyPipe.Laenge2D.GetDescription(), calculationLength2D.ToString("F5")},
            { FormulaVariable_SupplyPipe.Laenge3D.GetDescription(), calculationLength.ToString("F5")},
            { FormulaVariable_SupplyPipe.Einzelgrabenbreite.GetDescription(), _GrabenbreiteE.ToString("F5") },
            { FormulaVariable_SupplyPipe.Mehrspartengrabenbreite.GetDescription(), _GrabenbreiteM.ToString("F5") },
            { FormulaVariable_SupplyPipe.Rohrquerschnitt.GetDescription(), CalculateArea().GetValueOrDefault().ToString("F5") },
            { FormulaVariable_SupplyPipe.Leitungsdurchmesser.GetDescription(), (OuterDiameter.GetValueOrDefault() / 1000.0).ToString("F5") }
            };

            // Enum properties without an entry in the dictionary keep their empty value.
            foreach (var property in myReturnList.ListOfProperties.Where(prop => propertyDict.ContainsKey(prop.Name))) {
                property.SetValue(propertyDict[property.Name]);
            }
            return myReturnList;
        }
        public string GetNodeIconName()
        {
            return "commonIcons_quantitySelection_FlowLine";
        }
        public double GetOwnValue() {
            return this.calculationLength2D;
        }
        /// <summary>
        /// Own positions come first, followed by the pavement positions with computed dummy values.
        /// When grouping, any later position whose OZ matches an earlier one is dropped, so the
        /// first occurrence wins.
        /// </summary>
        public List<IPositionFormula> GetFullFormulaList(bool groupPos = true)
        {
            List<IPositionFormula> myReturnList = new List<IPositionFormula>();
            foreach (IPositionFormula p in positionListContainer.PosList.Concat(GetSpecialPositionList(true, groupPos)))
            {
                if (groupPos)
                {
                    if (myReturnList.Any(pos => pos.OZ_Matches(p)))
                    { continue; }
                }
                myReturnList.Add(p);
            }
            return myReturnList;
        }

        /// <summary>
        /// Collects the positions of every layer of the cut and then the fill pavements. With
        /// grouping there is one container per OZ. With calcDummyValue, each container's text holds
        /// the summed layer thicknesses times trench width times 2D length.
        /// </summary>
        public List<IPositionFormula> GetSpecialPositionList(bool calcDummyValue = false , bool groupPos = true) {
            List<IPositionFormula> returnList = new List<IPositionFormula>();
            IPositionFormula containerToFill = null;
            double posDummyValue = 0;

            List<garvotor_interface_oberbauten3D_sewerPavement> pList = new List<garvotor_interface_oberbauten3D_sewerPavement>();
            pList.AddRange(this.getPavementList(true));
            pList.AddRange(this.getPavementList(false));

            foreach(garvotor_interface_oberbauten3D_sewerPavement sP in pList)
            {
                garvotor_interface_oberbauten3D_oberbau oberbau = sP.IF_GetOberbau();
                // Pavements without a build-up contribute no positions.
                if (oberbau == null) {  continue; }

                foreach(garvotor_interface_oberbauten3D_schicht schicht in oberbau.IF_GetSchichten())
                {
                    foreach (garvotor_interface_DA11_lvPosition posInList in schicht.IF_GetPositionListComplete())
                    {
                        containerToFill = null;
                        //Wenn positionen zusammengefasst werden sollen verbleibt die Liste bei maximal einem Eintrag.
                        if (groupPos) { containerToFill = returnList.Find(pos => pos.OZ_Matches(posInList) ); }
                        //Wenn noch keine Position mit dieser OZ existiert, eine anlegen.
                        if (containerToFill == null)
                        {
                            containerToFill = new PositionContainer(posInList.IF_GetOZ());
                            returnList.Add(containerToFill);
                        }
                        //Wertberechnung wenn Positionen zusammengefasst werden.
                        if (calcDummyValue)
                        {
                            posDummyValue = 0;
                            // The running thickness sum is kept as text and parsed back. A text
                            // that does not parse restarts at 0, and ToString and TryParse share
                            // the current culture.
                            Double.TryParse( containerToFill.FormulaText , out posDummyValue );
                            posDummyValue += schicht.IF_GetDicke() ;
                            containerToFill.FormulaText = posDummyValue.ToString();
                            
                        }
                    }
                }
            }

            //Wenn ein Dummywert übergeben wird, soll dieser an den formulatext dran gehangen werden.
            if (calcDummyValue)
            {
                foreach (PositionContainer p in returnList)
                {
                    // Example: layers of 0.2 and 0.3 with the same OZ, width 0.6 and length 25
                    // give "0.5*0.6*25". Every entry is a PositionContainer because only those are
                    // added above.
                    p.FormulaText = p.FormulaText + "*" + this._GrabenbreiteE.ToString() + "*" + this.calculationLength2D.ToString();
                }
            }
            return returnList;
        }
        
        public List<Datenart11> GetFullMengenList() {
            List<Datenart11> retList = new List<Datenart11>();
            // Adds all of the pipe's own quantities, but from each calculation range only the
            // quantities used in the formula builder.
            retList.AddRange(this.mengenListe);
            foreach (calculationRange c in _calculationRanges) {
                retList.AddRange(c.mengenListe.Where(q => q.isUsedInFormBuilder()));
            }
            return retList;
        }
        public bool IsPipe() { return true; }
        #endregion
        #region IGeoextentable Interface implementation
        #endregion
        #region caldeRo Interface implementation
        #endregion

        #region Interface ISupplyObject implementation
        /// <summary>
        /// Berechnung der eigenen Mengen
        /// </summary>
        public void CalculateOwnQuantities() {
            // Pipe positions are computed first. Each user gap then writes its positions into the
            // same mengenListe with the gap as source, before the pit container and the
            // installation parts calculate their own quantities.
            positionListContainer.CalculateOwnPositions(mengenListe, this);
            foreach (userGapRange g in userDefGaps.rangeList) {
                g.PositionListContainer.CalculateOwnPositions(mengenListe, g);
            }

            this.PitContainer.calcOwnQuantitys();

            foreach(InstallationPart p in _dictOfInstallationParts.Values)
            {
                p.CalculateOwnQuantities();
            }
        }

        #endregion

        #region statische Methoden

        #endregion statische Methoden

        #region Interfaces
        #endregion Interfaces

    }
}
