/*
 * Computes trench border outlines, pavement layer volumes, slope widths and cover depths for one
 * pipe run between manhole1 and manhole2. calcPitShape turns pipe-axis vertices and selected
 * trench stations into point pairs keyed by station. It sorts them, bends the pairs at kinks with
 * bisector points, and extends the left and right polylines with changePolyLength. CreatePavement
 * walks each pavement and each of its layers from the top elevation downward, and builds one
 * volume object per layer from cross-sections placed along a middle axis. CalcAllQuantities sets
 * the call order: pipe geometry, pit extension, an optional trench station refresh, clearing old
 * 3D objects, 3D volumes only when the pit has no slope, and then numeric quantities. The width
 * helpers share the fields neigung, isPitSlope and isHalfCover.
 */
using WeldeLin.TrenchStations;
using zendaZa;
using zendaZa.Interactive;
using solsaBex;
using solvino;
using solvino.CalleVia;
using lorlaZa;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, IGuidingLines
    {
        /// <summary>
        /// Fills the two out polylines with one point per station. Axis vertices add "knick" pairs.
        /// Each trench station that starts the trench, changes width or carries user shoring adds a
        /// pair at its station. Every such station after the first also adds a pair one
        /// STATION_DISTANCE_TOLERANCE earlier that still has the old width, so a width change shows
        /// as a short step instead of a long taper. pType selects the elevation and width for all
        /// points.
        /// </summary>
        public void calcPitShape(double cutBack, out GeometrieManager.GeoObjectPolyline3D plBorderLeft, out GeometrieManager.GeoObjectPolyline3D plBorderRight, pitShapeTye pType, double maxGroundLevel)
        {
            plBorderLeft = new GeometrieManager.GeoObjectPolyline3D();
            plBorderRight = new GeometrieManager.GeoObjectPolyline3D();
            GeometrieManager.GeoLine line = new GeometrieManager.GeoLine();
            // A polygonal first manhole starts the reference line at haltungsanfang, while other
            // types start it at the manhole centre. Without axis vertices, this line's angle stays
            // the direction for every trench station.
            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                line.SP = this.haltungsanfang;
            }
            else
            {
                line.SP = this.manhole1.Schachtmitte;
            }
            line.EP = this.manhole2.Schachtmitte;
            double pipeKinkAngle = line.GetDirectionAngle();
            WidthPair lastWidthAtSt = null;
            WidthPair topWidth = null;
            double pipeKinkStat = 0;
            double trenchStatBase = 0;
            bool isFirstPKink = false;


            Dictionary<double, PointPairStation> plKinkList = new Dictionary<double, PointPairStation>();

            // Each vertex pair takes its elevation and width from the pit at the vertex station.
            // Dictionary.Add throws if two vertices share a StationRohrLaenge.
            foreach (pipeKink pk in this.pipeAxis.VertexList)
            {
                // isFirstPKink becomes true once any vertex exists. This tells the station loop
                // that per-segment angles can be looked up, which also keeps getPipeAngleAtStation
                // away from an empty VertexList.
                isFirstPKink = true;
                lastWidthAtSt = this.GetPitWidthAtStation(pk.StationRohrLaenge);
                setTopWidthAtStat(ref topWidth, lastWidthAtSt, cutBack, pk.StationRohrLaenge);
                PointPairStation ppp = new PointPairStation(vertextyp.knick);
                ppp.station = pk.StationRohrLaenge;
                ppp.midPoint = new GeometrieManager.GeoPoint(pk.X, pk.Y);
                ppp.leftPoint.Z = getElevationOfKinkPoint(ppp.station, pType, maxGroundLevel);
                ppp.rightPoint.Z = ppp.leftPoint.Z;
                // Bottom outlines use the pit width, and ground or overGround outlines use the top
                // width that setTopWidthAtStat derives with cutBack. Any other pType leaves wP as
                // created.
                if (pType == pitShapeTye.bottom)
                {
                    ppp.wP = lastWidthAtSt;
                }
                else if (pType == pitShapeTye.ground | pType == pitShapeTye.overGround)
                {
                    ppp.wP = topWidth;
                }
                plKinkList.Add(pk.StationRohrLaenge, ppp);

            }

            List<TrenchStation> widthStations = this.trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.WidthChange | TrenchStationMeanings.UserShoring)).ToList();

            for (int t = 0; t < widthStations.Count; t++)
            {
                TrenchStation trStStep = widthStations[t];
                // A trench station whose value equals a vertex station is skipped, so the vertex
                // pair wins. lastWidthAtSt then keeps its earlier value for the next station.
                if (!plKinkList.ContainsKey(trStStep.StationValue))
                {
                    trenchStatBase = trStStep.StationValue;


                    if (isFirstPKink)
                    {

                        // getPipeAngleAtStation also moves line.SP to the start vertex of the
                        // segment and returns that vertex's station. trenchStatBase then becomes
                        // the distance along that segment, e.g. station 12.5 in a segment starting
                        // at 10 gives 2.5.
                        pipeKinkAngle = this.getPipeAngleAtStation(trStStep.StationValue, ref line, out pipeKinkStat);
                        trenchStatBase = trenchStatBase - pipeKinkStat;
                    }

                    double elevation = GetElevationofPolyPoint(trStStep, pType, maxGroundLevel);

                    // The first width station gets no preceding step pair, because no earlier
                    // width exists to carry.
                    if (t > 0)
                    {
                        if (!plKinkList.ContainsKey(trStStep.StationValue - STATION_DISTANCE_TOLERANCE))
                        {
                            // The step pair uses the width from before the change and the depth of
                            // the geometry before the station.
                            PointPairStation ppp = getPointPair(trenchStatBase - STATION_DISTANCE_TOLERANCE, trStStep.GeomBefore.DepthCut, elevation, line, lastWidthAtSt, cutBack, pipeKinkAngle);
                            ppp.station = trStStep.StationValue - STATION_DISTANCE_TOLERANCE;
                            plKinkList.Add(ppp.station, ppp);
                        }
                    }
                    PointPairStation ppp2 = getPointPair(trenchStatBase, trStStep.GetSignificantDepthCut(), elevation, line, trStStep.GetSignificantTrechWidth(), cutBack, pipeKinkAngle);
                    ppp2.station = trStStep.StationValue;
                    plKinkList.Add(ppp2.station, ppp2);

                    // The significant width of this station becomes the "old" width for the step
                    // pair of the next station.
                    lastWidthAtSt = trStStep.GetSignificantTrechWidth().createCopy();
                }
            }

            List<PointPairStation> sortedKinkList = plKinkList.Values.ToList();

            PointPairStation ppLast = null;
            // The list is ordered by PointPairStation's own comparison. The dictionary's order is
            // not used.
            sortedKinkList.Sort();
            for (int i = 0; i < sortedKinkList.Count; i++)
            {
                if (i > 0)
                {
                    // Only pairs from index 1 to Count-3 can be bisected, so the first pair and
                    // the last two keep their plain offsets. For example, with 5 pairs only
                    // indices 1 and 2 qualify.
                    if (i < sortedKinkList.Count - 2)
                    {
                        if (sortedKinkList[i].vType == vertextyp.knick)
                        {
                            ppLast = sortedKinkList[i];
                            // Recomputes the left and right points of a kink pair from the
                            // midpoints of its neighbours and its own width, so the borders meet
                            // at the bisector instead of overlapping.
                            clsPipePitTools.calcBisectorPoints(ref ppLast, sortedKinkList[i - 1].midPoint, sortedKinkList[i].midPoint, sortedKinkList[i + 1].midPoint, sortedKinkList[i].wP);
                        }
                    }
                }
                plBorderLeft.PL.Add(sortedKinkList[i].leftPoint);
                plBorderRight.PL.Add(sortedKinkList[i].rightPoint);
            }

            // With fewer than two points on either side, the polylines are returned as built and
            // not extended.
            if (plBorderLeft.PL.Count < 2 | plBorderRight.PL.Count < 2)
            {
                return;
            }
            changePolyLength(ref plBorderLeft);
            changePolyLength(ref plBorderRight);

            return;
        }

        /// <summary>
        /// Returns the direction of the axis segment that holds the station, with vertex stations
        /// shifted by rohrAnfangStation. Before the first vertex, the direction runs from
        /// haltungsanfang to that vertex, and gl and lastStation stay unchanged (lastStation 0).
        /// Past the last vertex, it runs from that vertex to haltungsende. Otherwise, segment i
        /// covers stations greater than vertex i and up to vertex i+1. For example, vertices at 5
        /// and 12 with offset 0 and a station of 8 give segment 0 and lastStation 5.
        /// </summary>
        public double getPipeAngleAtStation(double station, ref GeometrieManager.GeoLine gl, out double lastStation)
        {
            lastStation = 0;
            if (station < (((pipeKink)this.pipeAxis.VertexList[0]).StationRohrLaenge + this.rohrAnfangStation))
            {

                return GeometrieManager.GeoTool.Get().PointDirection((solsaBex.InterfacePointBase)this.haltungsanfang, (solsaBex.InterfacePointBase)new GeometrieManager.GeoPoint(((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[0]).X, ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[0]).Y));
            }

            if (station > (((pipeKink)this.pipeAxis.VertexList.Last()).StationRohrLaenge + this.rohrAnfangStation))
            {
                gl.SP.X = ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList.Last()).X;
                gl.SP.Y = ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList.Last()).Y;
                lastStation = ((pipeKink)this.pipeAxis.VertexList.Last()).StationRohrLaenge + this.rohrAnfangStation;
                return GeometrieManager.GeoTool.Get().PointDirection((solsaBex.InterfacePointBase)new GeometrieManager.GeoPoint(((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList.Last()).X, ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList.Last()).Y), (solsaBex.InterfacePointBase)this.haltungsende);
            }

            // The loop returns at the vertex that starts the segment holding the station. If no
            // vertex matches, the result is 0.
            for (int i = 0; i < this.pipeAxis.VertexList.Count - 1; i++)
            {
                if (station > (((pipeKink)this.pipeAxis.VertexList[i]).StationRohrLaenge + this.rohrAnfangStation)
                    && station <= (((pipeKink)this.pipeAxis.VertexList[i + 1]).StationRohrLaenge + this.rohrAnfangStation))
                {
                    gl.SP.X = ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[i]).X;
                    gl.SP.Y = ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[i]).Y;
                    lastStation = ((pipeKink)this.pipeAxis.VertexList[i]).StationRohrLaenge + this.rohrAnfangStation;
                    return GeometrieManager.GeoTool.Get().PointDirection((solsaBex.InterfacePointBase)new GeometrieManager.GeoPoint(((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[i]).X, ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[i]).Y), (solsaBex.InterfacePointBase)new GeometrieManager.GeoPoint(((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[i + 1]).X, ((valtenia.VectorGeometry.Point)this.pipeAxis.VertexList[i + 1]).Y));
                }
            }
            return 0;
        }

        /// <summary>
        /// Elevation for axis-vertex pairs: the pit bottom, the top soil height, or the fixed
        /// maxGroundLevel for any other shape type.
        /// </summary>
        private double getElevationOfKinkPoint(double station, pitShapeTye pType, double maxGroundLevel)
        {
            if (pType == pitShapeTye.bottom)
            {
                return getPitBottomAtStation(station);
            }
            else if (pType == pitShapeTye.ground)
            {
                return GetTopSoilHeightAtStation(station);
            }
            else
            {
                return maxGroundLevel;
            }
        }

        /// <summary>
        /// Elevation for trench-station pairs. It is taken from the station's significant ground
        /// height, not from the pit-bottom lookup that vertex points use.
        /// </summary>
        private double GetElevationofPolyPoint(TrenchStation currentStation, pitShapeTye pType, double maxGroundLevel)
        {
            if (pType == pitShapeTye.bottom)
            {
                // With optIsAushubNurBisSohle set, bottom outlines are lowered by the
                // AuflagerStaerke at the station.
                if (WeldeLin.Get().optIsAushubNurBisSohle)
                {
                    return currentStation.GetSignificantGroundHeight() - AuflagerStaerke(currentStation.StationValue);
                }
                return currentStation.GetSignificantGroundHeight();
            }
            else if (pType == pitShapeTye.ground)
            {
                return currentStation.GetSignificantGroundHeight();
            }
            else
            {
                return maxGroundLevel;
            }
        }

        /// <summary>
        /// Extends both ends of the polyline in 3D. The start grows by the first trench station
        /// value and the end by the rest of haltungslaenge after the last station. For example, a
        /// first station at 0.8, a length of 40 and a last station at 39.2 extend each end by 0.8.
        /// trenchStationList must not be empty, because First throws on an empty list.
        /// </summary>
        private void changePolyLength(ref GeometrieManager.GeoObjectPolyline3D pl)
        {
            double lengthBefore = this.trenchStationList.First<TrenchStation>().StationValue - 0;
            double lengthBehind = this.haltungslaenge - this.trenchStationList[this.trenchStationList.Count - 1].StationValue;
            // At an existing manhole, when isInFlowDirection is false, the extension at that end
            // is fixed at 0.1 instead.
            if (Manhole1.IsExisting)
            {
                if (!WeldeLin.Get().isInFlowDirection)
                {
                    lengthBefore = 0.1;
                }
            }
            if (Manhole2.IsExisting)
            {
                if (!WeldeLin.Get().isInFlowDirection)
                {
                    lengthBehind = 0.1;
                }
            }
            pl.ChangeLength3D(lengthBefore, lengthBehind);
        }

        /// <summary>
        /// Sets four points at distance dist from center, at angle +45°, +135°, -45° and -135°.
        /// This gives the corners of a square turned to follow angle, e.g. dist √2 gives a side of
        /// 2. Only X and Y come from the 2D results, and all four points get Z = zLevel.
        /// </summary>
        public void createDrainArea(GeometrieManager.GeoPoint3D center, double zLevel, double angle, double dist, ref GeometrieManager.GeoPoint3D gpLeft1, ref GeometrieManager.GeoPoint3D gpLeft2, ref GeometrieManager.GeoPoint3D gpRight1, ref GeometrieManager.GeoPoint3D gpRight2)
        {
            // The value is π/4, i.e. 45°, despite the name, so 3 * quarterTurn is 135°.
            double quarterTurn = Math.PI / 4;
            GeometrieManager.GeoPoint pt = new GeometrieManager.GeoPoint();
            this.geo.CalculatePointVector(center, dist, angle + quarterTurn, ref pt);
            gpLeft1.X = pt.X;
            gpLeft1.Y = pt.Y;
            pt = new GeometrieManager.GeoPoint();
            this.geo.CalculatePointVector(center, dist, angle + 3.0 * quarterTurn, ref pt);
            gpLeft2.X = pt.X;
            gpLeft2.Y = pt.Y;
            pt = new GeometrieManager.GeoPoint();
            this.geo.CalculatePointVector(center, dist, angle - quarterTurn, ref pt);
            gpRight1.X = pt.X;
            gpRight1.Y = pt.Y;
            pt = new GeometrieManager.GeoPoint();
            this.geo.CalculatePointVector(center, dist, angle - 3.0 * quarterTurn, ref pt);
            gpRight2.X = pt.X;
            gpRight2.Y = pt.Y;
            gpLeft1.Z = zLevel;
            gpLeft2.Z = zLevel;
            gpRight1.Z = zLevel;
            gpRight2.Z = zLevel;
        }

        /// <summary>
        /// Reads the soil exchange thickness at a station from bodenAustausch, which the loop
        /// expects to be sorted by Station. It returns 0 when the list is empty, before the first
        /// entry, or more than 0.0001 past the last entry.
        /// </summary>
        public double GetSoilExThickness(double station)
        {
            if (bodenAustausch.Count == 0)
            {
                return 0;
            }
            if (station > bodenAustausch[bodenAustausch.Count - 1].Station + 0.0001)
            {
                return 0;
            }
            else if (station >= bodenAustausch[bodenAustausch.Count - 1].Station)
            {
                return bodenAustausch[bodenAustausch.Count - 1].Dicke;
            }

            for (int i = 0; i < bodenAustausch.Count - 1; i++)
            {
                if (station == bodenAustausch[i].Station)
                {
                    return bodenAustausch[i].Dicke;
                }

                if (station > bodenAustausch[i].Station)
                {
                    if (station < bodenAustausch[i + 1].Station)
                    {
                        // Neighbouring thicknesses within 0.01 of each other are treated as equal.
                        // Otherwise the thickness is interpolated linearly, e.g. (10, 0.3) and
                        // (20, 0.5) give 0.4 at station 15.
                        if (Math.Abs(bodenAustausch[i].Dicke - bodenAustausch[i + 1].Dicke) < 0.01)
                        {
                            return bodenAustausch[i].Dicke;
                        }
                        else
                        {
                            return bodenAustausch[i].Dicke + (bodenAustausch[i + 1].Dicke - bodenAustausch[i].Dicke) * (station - bodenAustausch[i].Station) / (bodenAustausch[i + 1].Station - bodenAustausch[i].Station);
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns false only when the pit end lies before its start. An empty range (end equal to
        /// start) still counts as having a trench.
        /// </summary>
        private bool HasOwnTrench()
        {
            if (this.EndStatPit - this.StartStatPit < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the support value divided by its thickness, rounded to three decimals, e.g. 0.9
        /// / 0.3 gives 3. The success flag of the list lookup is not used. A thickness of 0 gives
        /// infinity or NaN from the double division rather than an exception.
        /// </summary>
        private double getSupportWidth(out double thickness)
        {
            double supportW;
            bool boolVal = getPipeSuppotFromList(out supportW, out thickness);
            double newWidth = Math.Round(supportW / thickness, 3);


            return newWidth;
        }

        /// <summary>
        /// Adds a copy of mainQuatity to ummantelungsMengen in every case. The DiffQuader formula
        /// and the description text are set only when the support layer width is below the
        /// following trench width, and the return value reports just that case.
        /// </summary>
        private bool GetSideCoverSupport(QuantityContainer mainQuatity, TrenchStation widthStation, double sectionLentgh)
        {
            QuantityContainer supportQuantity = mainQuatity.CreateBaseCopy(mainQuatity.QtoType);
            bool neededNewWidth = false;

            double newLayerWidth;
            double thickness;
            newLayerWidth = getSupportWidth(out thickness);
            if (newLayerWidth < widthStation.GetFollowingTrenchWidth())
            {
                neededNewWidth = true;
                supportQuantity.MengePosText = "Divergenz +" + widthStation.StationValue.ToString() + " m LÜBU zu UMM : -" + ToString();

                supportQuantity.FromFormattableFunc(FormulaCollection.DiffQuader, ("TiefeVon1m", sectionLentgh), ("TiefeVon2m", thickness), ("Höhe", widthStation.GetFollowingTrenchWidth()), ("Breite", newLayerWidth));

            }
            if (supportQuantity.IsWeight())
            {
                supportQuantity.AddWeightFactor();
            }
            supportQuantity.startStat = widthStation.GetFollowingTrenchWidth();
            this.ummantelungsMengen.Add(supportQuantity);
            return neededNewWidth;

        }

        /// <summary>
        /// Checks whether the pipe top plus the required cover (optDickeUeberScheitel) rises above
        /// the underside of the pavement. If not, it returns normal and the full cover. Otherwise
        /// the cover shrinks by the excess, e.g. a cover of 0.3 with an excess of 0.1 gives 0.2 and
        /// inPavment, while an excess of 0.5 gives 0 and outOfPavement.
        /// </summary>
        coverstate IsCoverOverlapping(double station, out double dickeUeberScheitel)
        {
            coverstate cState = coverstate.normal;
            dickeUeberScheitel = WeldeLin.Get().optDickeUeberScheitel;
            // Stations within 0.01 of the pit ends are moved to half the base diameter of the
            // nearby manhole, so the check measures at the manhole edge.
            if (station < this.StartStatPit + 0.01)
            {
                station = this.manhole1.BasisDurchmesser / 2.0;
            }
            if (station > this.EndStatPit - 0.01)
            {
                station = this.haltungslaenge - (this.manhole2.BasisDurchmesser / 2.0);
            }
            double ok = this.getTopSoilAtStat(station, true) - this.GetPavementThickness(this.EinbauOberbau, station, true);
            double bottom = this.getPitBottomAtStation(station, false) + this.OKAussenDurchmesserInM + WeldeLin.Get().optDickeUeberScheitel;

            if (bottom > ok)
            {
                dickeUeberScheitel = Math.Round(WeldeLin.Get().optDickeUeberScheitel - (bottom - ok), 3);

                if (dickeUeberScheitel < 0)
                {
                    dickeUeberScheitel = 0;
                    cState = coverstate.outOfPavement;
                }
                else
                {
                    cState = coverstate.inPavment;
                }
            }

            return cState;
        }

        /// <summary>
        /// Builds a flat axis: gd is called with manhole1, then the points of plCenter are added at
        /// Z 0, then gd is called with manhole2. plCenter is created on demand if it does not exist
        /// yet.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline3D GetNewMiddleAxis()
        {
            GeometrieManager.GeoObjectPolyline3D middleAxis = new GeometrieManager.GeoObjectPolyline3D();
            gd(middleAxis, this.manhole1);
            if (this.plCenter == null)
            {
                this.createPipePolylines();
            }

            foreach (GeometrieManager.GeoPoint gp in this.plCenter.PL)
            {
                middleAxis.AddPoint(gp.X, gp.Y, 0.0);
            }

            gd(middleAxis, this.manhole2);
            // Without a manhole pit, the end of the axis is changed by EndStatPitCalc minus
            // haltungslaenge.
            if (!WeldeLin.Get().isManholePit)
            {
                middleAxis.ChangeLength3D(0.0, this.EndStatPitCalc - this.haltungslaenge);
            }

            return middleAxis;
        }

        /// <summary>
        /// Adds a station object to the buffer unless its Entstehung text marks a channel-pit
        /// origin at a manhole that has no pit. The comparison upper-cases the text, so case does
        /// not matter. A positive cutBack adds a copy with a changed width.
        /// </summary>
        void addToBufferList(quantityObjAtStation qSR, ref List<quantityObjAtStation> bufferlist, double cutBack)
        {
            if (!this.Manhole1.HasManholePit(false))
            {
                if (qSR.Entstehung.ToUpper() == "AUSHUB DER BAUGRUBE FÜR GERINNE U. BERME")
                {
                    return;
                }
            }
            if (!this.Manhole2.HasManholePit(false))
            {
                if (qSR.Entstehung.ToUpper() == "AUSHUB DER BAUGRUBE FÜR DEN RECHTEN GERINNEANSCHLUSSSTUTZEN")
                {
                    return;
                }
            }
            if (cutBack > 0)
            {
                bufferlist.Add(qSR.createCopyChangedWidth(cutBack));
            }
            else
            {
                bufferlist.Add(qSR);
            }
        }

        /// <summary>
        /// Builds one volume object per pavement layer. Each volume is made from cross-sections at
        /// the trench stations inside the clamped pavement range. A middle axis with fewer than two
        /// points produces nothing.
        /// </summary>
        private void CreatePavement(GeometrieManager.GeoObjectPolyline3D middleAxis, cutOrFill cutFillType)
        {
            if (middleAxis.PL.Count < 2)
            {
                return;
            }
            QtoTypes QType = QtoTypes.Oberbau_Asph_neu;
            List<garvotor_interface_oberbauten3D_sewerPavement> oberbauten;
            // Einbau reads the AushubOberbau list, and every other type reads EinbauOberbau.
            if (cutFillType == cutOrFill.Einbau)
            {
                oberbauten = AushubOberbau;
            }
            else
            {
                oberbauten = EinbauOberbau;
            }

            VolumeWiederlagerTool volWTR;
            garvotor_interface_oberbauten3D_sewerPavement roadTyp = null;
            List<quantityObjAtStation> roadObjAtStationCopy = null;
            List<quantityObjAtStation> roadObjAtStationList = new List<quantityObjAtStation>();
            int oberNum = 0;
            string volObjName = "";

            double from = 0;
            double to = 0;
            // The range starts and ends at the pit stations where a manhole pit exists, and at the
            // calculated pit stations otherwise.
            if (WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
            {
                from = this.StartStatPit;
            }
            else
            {
                from = this.StartStatPitCalc;
            }
            if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
            {
                to = this.EndStatPit;
            }
            else
            {
                to = this.EndStatPitCalc;
            }
            WidthPair topWidth = null;
            foreach (garvotor_interface_oberbauten3D_sewerPavement obber in oberbauten)
            {
                roadObjAtStationList.Clear();
                roadTyp = obber.IF_CreateCopy();

                // Works on a copy of each pavement cut to the range. The original keeps its own
                // stations.
                if (obber.GetStartStationValue() < from)
                {
                    roadTyp.SetStartStationValue(from);
                }
                if (obber.GetEndStationValue() > to)
                {
                    roadTyp.SetEndStationValue(to);
                }
                roadObjAtStationCopy = this.GetTrenchStationsBetweenStations(roadTyp.GetStartStationValue(), roadTyp.GetEndStationValue());
                quantityObjAtStation lastQSR = null;
                oberNum = 0;
                double lastThickness = 0;
                foreach (garvotor_interface_oberbauten3D_schicht obSch in obber.IF_GetOberbau().IF_GetSchichten())
                {

                    roadObjAtStationList.Clear();
                    QType = WeldeLin.Get().getPavemntMassType(obSch.IF_GetInternalTyp(), cutFillType);

                    volWTR = new VolumeWiederlagerTool();
                    volWTR.CreateAxisDataByPolyline3D(middleAxis);
                    volObjName = cutFillType.ToString() + " - " + obSch.IF_GetName();
                    volWTR.StartObjectCreation(volObjName + " des Oberbaues Nr." + Nummer.ToString(), obSch.IF_GetFarbe());
                    double lastStat = 0;
                    foreach (quantityObjAtStation qSR in roadObjAtStationCopy)
                    {
                        // Only the first layer sets the top elevation from the ground. Later
                        // layers use the elevation left by the layer above.
                        if (oberNum < 1)
                        {
                            if (cutFillType == cutOrFill.Einbau)
                            {
                                qSR.TopElevation = this.GetTopSoilHeightAtStation(qSR.station);
                            }
                            else
                            {
                                qSR.TopElevation = getNewTopSoilHeigthAtStation(qSR.station);
                            }
                        }
                        // For sloped pits, the width widens with the depth between the top and the
                        // pit floor. Otherwise topWidth stays null when passed on.
                        if (isPitSlope)
                        {
                            topWidth = getWidthPairByDepthForNum(qSR.TopElevation - qSR.PitElevation, qSR.totalWidth);
                            qSR.PitWidth = topWidth;

                        }
                        // Stations outside the pipe range only get an area polyline and a buffer
                        // entry, and they add no cross-section to the volume. Their top is lowered
                        // here by the thickness of the previous layer.
                        if (isNOTInPipeRange(qSR.station))
                        {

                            qSR.thickness = obSch.IF_GetDicke();
                            if (oberNum > 0)
                            {
                                qSR.TopElevation = qSR.TopElevation - lastThickness;
                            }
                            if (obSch.IF_GetInternalTyp() == SchichtTyp.Boden)
                            {
                                qSR.calculatedLine = qSR.getFreeAreaAsPoly(qSR.TopElevation, qSR.TopElevation - obSch.IF_GetDicke(), topWidth, 0);
                                this.addToBufferList(qSR, ref roadObjAtStationList, 0);
                            }
                            else
                            {
                                qSR.calculatedLine = qSR.getFreeAreaAsPoly(qSR.TopElevation, qSR.TopElevation - obSch.IF_GetDicke(), topWidth, obber.IF_GetCutback());
                                this.addToBufferList(qSR, ref roadObjAtStationList, obber.IF_GetCutback());
                            }

                            continue;
                        }
                        // From the second cross-section station of a layer on, testAndAddStaionMM
                        // compares the station with the copy kept from the previous one.
                        if (lastStat > 0)
                        {
                            this.testAndAddStaionMM(ref volWTR, qSR, lastQSR, qSR.TopElevation, qSR.TopElevation - obSch.IF_GetDicke(), isPitSlope, ref roadObjAtStationList);
                        }
                        lastStat++;
                        qSR.thickness = obSch.IF_GetDicke();
                        if (obSch.IF_GetInternalTyp() != SchichtTyp.Boden)
                        {
                            qSR.calculatedLine = qSR.getFreeAreaAsPoly(qSR.TopElevation, qSR.TopElevation - obSch.IF_GetDicke(), topWidth, 0);
                            this.addToBufferList(qSR, ref roadObjAtStationList, 0);
                        }
                        else
                        {
                            qSR.calculatedLine = qSR.getFreeAreaAsPoly(qSR.TopElevation, qSR.TopElevation - obSch.IF_GetDicke(), topWidth, obber.IF_GetCutback());
                            this.addToBufferList(qSR, ref roadObjAtStationList, obber.IF_GetCutback());
                        }
                        volWTR.CreateCrossSectionAtStationValue(volWTR.CreateCrossSectionCreationByPolyline(qSR.calculatedLine, new GeometrieManager.GeoPoint(0, 0), qSR.station.ToString(), 1), qSR.station, VolumeWiederlagerTool.crossSectionType.inner, (double)2, 2);

                        lastQSR = qSR.createCopy();
                        // Lowers the top by this layer's thickness, so the next layer starts at
                        // this layer's bottom. For example, layers of 0.04 and 0.08 under top T
                        // span T to T-0.04 and then T-0.04 to T-0.12.
                        qSR.TopElevation = qSR.TopElevation - obSch.IF_GetDicke();
                    }
                    volWTR.CreateTriangulation(false);
                    VolumenObjektSewer obSObj = new VolumenObjektSewer(volWTR.CurrentVolumeObject, Guid.NewGuid(), QType, this.nummer, this.GetDewateringTypeParent().ToString(), this.TotalFinalizationReal);

                    quantityObjAtStation lowestStat = null;
                    bool firstFoundStation = true;
                    // For a partial calculation, the buffered stations are cut to fr's range while
                    // walking backward, assuming ascending stations. Of the stations past toStat,
                    // the lowest one is kept and moved to toStat. The highest station before
                    // fromStat is moved to fromStat, and all others outside the range are dropped.
                    // For example, stations 0, 5, 10, 15, 20 with range 7–13 become 7, 10, 13.
                    if (this.IsPartialCalculation(out GARVOTOR_FinalizationReal fr))
                    {

                        for (int i = roadObjAtStationList.Count - 1; i > -1; i--)
                        {
                            if (roadObjAtStationList[i].station > fr.toStat)
                            {
                                lowestStat = roadObjAtStationList[i];
                                roadObjAtStationList.RemoveAt(i);
                            }
                            else if (roadObjAtStationList[i].station < fr.fromStat)
                            {
                                if (firstFoundStation)
                                {
                                    roadObjAtStationList[i].station = fr.fromStat;
                                    firstFoundStation = false;
                                }
                                else
                                {
                                    roadObjAtStationList.RemoveAt(i);
                                }
                            }
                        }
                        if (lowestStat != null)
                        {
                            lowestStat.station = fr.toStat;
                            roadObjAtStationList.Add(lowestStat);
                        }

                    }

                    garvotor_interface_DA11_lvPosition obSPos = this.getLayerLVPos(obSch, roadTyp);
                    string teilPosOZ = "";
                    // Without an LV position for the layer, the volume object is neither
                    // quantified nor added to AushubObjekte or VerfuellObjekte.
                    if (obSPos != null)
                    {
                        teilPosOZ = obSPos.IF_GetOZ();
                        if (WeldeLin.Get().IsQuantityTakeOff(teilPosOZ, QType, KostentraegerID))
                        {
                            AddRebPavementVol(ref obSObj, middleAxis, roadObjAtStationList, volObjName, teilPosOZ, obSPos.IF_GetUnit(), QType, obSch.IF_GetFarbe(), double.MaxValue);
                        }


                        if (cutFillType == cutOrFill.Einbau)
                        {
                            this.AushubObjekte.Add(obSObj);
                        }
                        else
                        {
                            this.VerfuellObjekte.Add(obSObj);
                        }
                    }

                    lastThickness = obSch.IF_GetDicke();
                    oberNum++;
                }
            }
        }

        /// <summary>
        /// Runs the full quantity pass in a fixed order. Old 3D objects are cleared before new ones
        /// are made, and numeric quantities are computed after the geometry. Any exception is
        /// wrapped with this object's text, and the original is kept as the inner exception.
        /// </summary>
        public void CalcAllQuantities(bool refreshPitStations)
        {
            try
            {
                bool v2 = this.CreatePipeGeom();
                bool haskinkGeom = this.CreatePitExtension(true);
                if (refreshPitStations)
                {
                    this.FillTrenchStationList();
                }

                clear3DQuantityObjects();

                // Sloped pits skip the 3D volumes and get only numeric quantities.
                if (!isPitSlope)
                {
                    create3DVolumes();
                }

                this.CalculateNumericQuantities();
            }
            catch (Exception e)
            {
                throw new Exception(this.ToString() + " HaltNummer: " + e.Message, e);
            }
        }
        /// <summary>
        /// Symmetric width pair for numeric quantities. The slope side factor is 1 for half cover
        /// and 2 otherwise.
        /// </summary>
        public WidthPair getWidthPairByDepthForNum(double locDepth, double baseWidth)
        {
            WidthPair wp = new WidthPair();
            wp.setSymmetricWidth(getWidthByDepthForNum(locDepth, baseWidth));
            return wp;
        }
        /// <summary>
        /// Symmetric width pair for the model, which always uses slopes on both sides (factor 2).
        /// </summary>
        public WidthPair getWidthPairByDepthForModel(double thickness, double baseWidth)
        {
            WidthPair wp = new WidthPair();
            wp.setSymmetricWidth(GetWidthByDepthBase(thickness, baseWidth, 2));
            return wp;
        }
        double getWidthByDepthForNum(double thickness, double baseWidth)
        {
            double widthFa = 2;
            if (isHalfCover)
            {
                widthFa = 1;
            }
            return GetWidthByDepthBase(thickness, baseWidth, widthFa);
        }
        /// <summary>
        /// Widens baseWidth by factor * thickness / tan(neigung°). For example, 60°, a thickness of
        /// 1.5, a base of 1.0 and factor 2 give 1.5·2/1.732 + 1.0 ≈ 2.732. A thickness of 0 or a
        /// neigung of 0 or less returns baseWidth.
        /// </summary>
        double GetWidthByDepthBase(double thickness, double baseWidth, double factor = 2)
        {
            if (thickness == 0)
            {
                return baseWidth;
            }
            if (neigung > 0)
            {
                return (factor * thickness / Math.Tan((neigung * Math.PI) / 180)) + baseWidth;
            }
            else
            {
                return baseWidth;
            }
        }

        /// <summary>
        /// For sloped pits, returns the mean of the widths at the bottom and top of a layer, with
        /// the bottom width first widened by lowerLevel. For example, 45°, a default of 1, lower 1
        /// and upper 2 give 3 and 5, and the result is 4. Without a slope, defaultWidth is
        /// returned.
        /// </summary>
        double GetLayerMidWidthValue(double defaultWidth, double lowerLevel, double upperLevel)
        {
            double returnValue = defaultWidth;
            if (isPitSlope)
            {

                double lowerWidth = defaultWidth;
                if (lowerLevel > 0)
                {
                    lowerWidth = getWidthByDepthForNum(lowerLevel, defaultWidth);
                }
                double upperWidth = getWidthByDepthForNum(upperLevel - lowerLevel, lowerWidth);
                returnValue = (lowerWidth + upperWidth) / 2;

            }
            return returnValue;
        }

        /// <summary>
        /// Same widths as GetLayerMidWidthValue, but returns the lower width and passes the upper
        /// width out. The upper width stays 0 for pits without a slope.
        /// </summary>
        double GetLowerLayerWidthValue(double defaultWidth, double lowerLevel, double upperLevel, out double upperWidth)
        {
            double returnValue = defaultWidth;
            upperWidth = 0;
            if (isPitSlope)
            {
                if (lowerLevel > 0)
                {
                    returnValue = getWidthByDepthForNum(lowerLevel, defaultWidth);
                }
                upperWidth = getWidthByDepthForNum(upperLevel - lowerLevel, returnValue);

            }
            return returnValue;
        }

        /// <summary>
        /// A pitDepthIndex of 0 selects the old top soil line, and any other value selects the
        /// planum cut. Both are returned as copies.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline getSignificantPolylineCut()
        {
            if (pitDepthIndex == 0)
            {
                return pitTopSoilOld.CreateCopy();
            }
            return pitPlanumCut.CreateCopy();
        }


        public double getSignificantTopSoilElevation(double station)
        {
            if (pitDepthIndex == 0)
            {
                return GetTopSoilHeightAtStation(station);
            }
            return getPitPlanumCutHeight(station);
        }

        /// <summary>
        /// Fails and logs an error entry when the first station has no geometry behind it or the
        /// second has none before it, which the message links to stations set too close together.
        /// </summary>
        bool TryGetSignificantDepth(TrenchStation station1, TrenchStation station2, out double result)
        {
            result = 0;
            if (station1.GeomBehind == null || station2.GeomBefore == null)
            {
                GARVOTOR_errorList._Instance.addError2D($"Der Abstand der Stationen ist zu gering oder die Vorlaufstrecke wird von vorgelagelten Einbindebereichen überschritten Haltung: {this}", midPoint, ISL_ErrorTyp.Fehler);
                return false;
            }


            if (station1.HasMeaning(TrenchStationMeanings.DepthStep125))
            {
                if (getSignificantTopSoilElevation(station2.StationValue) - station2.GeomBefore.BaseHeight < 1.25)
                {
                    result = 1.25;
                }
            }
            if (station2.HasMeaning(TrenchStationMeanings.DepthStep125))
            {
                if (getSignificantTopSoilElevation(station1.StationValue) - station1.GeomBehind.BaseHeight < 1.25)
                {
                    result = 1.25;
                }
            }
            // The returned depth comes from getSignificantDepthOZ, using the base height behind
            // the first station and the base height before the second.
            result = getSignificantDepthOZ(station1.StationValue, station2.StationValue, station1.GeomBehind.BaseHeight, station2.GeomBefore.BaseHeight);
            return true;
        }
    }

}
