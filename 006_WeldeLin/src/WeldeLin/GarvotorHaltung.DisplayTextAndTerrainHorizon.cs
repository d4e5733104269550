/*
 * Works out where and how a pipe run (Haltung) is labelled, where its kinks lie along it, and its
 * terrain and soil-layer profiles. It also tests whether two pipes cross in plan and rebuilds the
 * pipe's 3D geometry after edits. Kink stations written by reCalcStationOfKinks are read by
 * FindMidPoint and getStationOfKink, so they must be current before either is called. For the
 * horizons, getCutPoints cuts the terrain model segment by segment along the axis and shifts each
 * segment's stations by the length already covered, via getCutPointsByPoints and
 * addFollowingPoints. createSoilHorizon then clips those points against the trench bottom into a
 * soil layer. fillTerrainHorizon stores them as profile stations, which filterSoilHorizon can then
 * thin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using torvaRel;
using solsaBex;
using solvino;
using solvino.CalleVia;
using galnono;
using GeometrieManager;
using static galnono.CoordinateSystemTool;
using lorlaZa;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using zendaZa.Interactive;

namespace WeldeLin
{
    /// <summary>
    /// Klasse, die eine einzelne Haltung beinhaltet
    /// </summary>
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, IGuidingLines
    {
        /// <summary>
        /// Finds the axis segment that holds half the pipe length and places midPoint halfway along
        /// that segment, not at half the pipe length; textAngleKinked gets that segment's
        /// direction. midPoint and textAngleKinked are fields, written in place.
        /// </summary>
        public void FindMidPoint()
        {
            // With no kinks, the method returns early and leaves midPoint and textAngleKinked as
            // they were.
            if (pipeAxis.VertexList.Count == 0)
            {
                return;
            }

            double distance = 0.0;

            // Allocated only when missing, because CalculatePointVector writes its result into
            // midPoint through ref.
            if (midPoint == null)
            {
                midPoint = new GeoPoint();
            }

            GeoPoint pa = null, pb = null;

            // With a single kink, the segment is chosen by where the kink sits against half the
            // length. Example: a 40 m pipe with its kink at 10 m gives 10 ≤ 20, so the point lies
            // (40 - 10) / 2 = 15 m beyond the kink toward the end, at station 25.
            if (pipeAxis.VertexList.Count == 1)
            {
                if (((pipeKink)pipeAxis.VertexList[0]).StationRohrLaenge > haltungslaenge / 2)
                {
                    distance = ((pipeKink)pipeAxis.VertexList[0]).StationRohrLaenge / 2;
                    textAngleKinked = geo.CoordDirection(haltungsanfang.X, haltungsanfang.Y, ((pipeKink)pipeAxis.VertexList[0]).X, ((pipeKink)pipeAxis.VertexList[0]).Y);
                    bool midPointCorrect = geo.CalculatePointVector(haltungsanfang, distance, textAngleKinked, ref midPoint);
                }
                else
                {
                    distance = (haltungslaenge - ((pipeKink)pipeAxis.VertexList[0]).StationRohrLaenge) / 2;
                    textAngleKinked = geo.CoordDirection(((pipeKink)pipeAxis.VertexList[0]).X, ((pipeKink)pipeAxis.VertexList[0]).Y, haltungsende.X, haltungsende.Y);
                    pb = new GeoPoint(((pipeKink)pipeAxis.VertexList[0]).X, ((pipeKink)pipeAxis.VertexList[0]).Y);
                    bool midPointCorrect = geo.CalculatePointVector(pb, distance, textAngleKinked, ref midPoint);

                }
                return;
            }
            // With several kinks, the first kink whose station passes half the length closes the
            // segment, and the kink before it (or the pipe start for i = 0) opens it. Example:
            // kinks at 10, 25 and 35 on a 40 m pipe give i = 1, so the point is 7.5 m past the
            // kink at 10.
            for (int i = 0; i < pipeAxis.VertexList.Count; i++)
            {
                if (((pipeKink)pipeAxis.VertexList[i]).StationRohrLaenge > haltungslaenge / 2)
                {
                    if (i > 0)
                    {
                        distance = (((pipeKink)pipeAxis.VertexList[i]).StationRohrLaenge - ((pipeKink)pipeAxis.VertexList[i - 1]).StationRohrLaenge) / 2;
                        pa = new GeoPoint(((pipeKink)pipeAxis.VertexList[i - 1]).X, ((pipeKink)pipeAxis.VertexList[i - 1]).Y);
                    }
                    else
                    {
                        pa = haltungsanfang.createCopy();
                        distance = ((pipeKink)pipeAxis.VertexList[0]).StationRohrLaenge / 2;
                    }
                    if (i < pipeAxis.VertexList.Count)
                    {
                        pb = new GeoPoint(((pipeKink)pipeAxis.VertexList[i]).X, ((pipeKink)pipeAxis.VertexList[i]).Y);
                    }
                    else
                    {
                        pb = haltungsende.createCopy();
                        distance = (haltungslaenge - ((pipeKink)pipeAxis.VertexList.Last()).StationRohrLaenge) / 2;
                    }

                    // midPoint and the angle are written only when the kink closing the segment
                    // has zero radius; otherwise the method returns with the previous values.
                    if (pipeAxis.VertexList[i].Radius == 0)
                    {
                        textAngleKinked = geo.CoordDirection(pa.X, pa.Y, pb.X, pb.Y);
                        bool midPointCorrect = geo.CalculatePointVector(pa, distance, textAngleKinked, ref midPoint);
                    }
                    return;
                }
            }

            // Reached only when every kink lies at or before half the length, so the last segment
            // runs from the last kink to the pipe end. Example: kinks at 5 and 15 on 40 m give
            // 12.5 m past the kink at 15.
            pa = new GeoPoint(((pipeKink)pipeAxis.VertexList.Last()).X, ((pipeKink)pipeAxis.VertexList.Last()).Y);
            pb = haltungsende.createCopy();
            textAngleKinked = geo.CoordDirection(pa.X, pa.Y, pb.X, pb.Y);
            distance = (haltungslaenge - ((pipeKink)pipeAxis.VertexList.Last()).StationRohrLaenge) / 2;
            bool midPointCorrect2 = geo.CalculatePointVector(pa, distance, textAngleKinked, ref midPoint);

        }

        #region Isybau
        /// <summary>
        /// Get the isybau-number of a given hausanschluss based on the current index and ordering
        /// </summary>
        /// <param name="currentConnector"></param>
        /// <returns></returns>
        public string GetIsybauNumber(GarvotorHausanschluss currentConnector)
        {
            // The number is the connector's 1-based position in linkedConnectors, padded to two
            // digits. Index 4 gives "05", and index 99 gives "100" because PadLeft never
            // truncates.
            int index = linkedConnectors.IndexOf(currentConnector);
            if (index < 0)
            {
                // An unknown connector gets a German message back instead of a number, so callers
                // receive text in this case.
                return "kein Anschluss gefunden in GetIsybauNumber";
            }

            return (index + 1).ToString().PadLeft(2, '0');
        }
        #endregion IsyBau anschlussnummern

        /// <summary>
        /// Berechnet die Haltungsknickstationen
        /// </summary>
        public void reCalcStationOfKinks()
        {
            // Stations are cumulative plan distances from the pipe start, and each segment is
            // rounded to 3 decimals before it is added. Example: start (0,0) with kinks at (3,4)
            // and (6,8) gives 5 and 10, named "Rohrknick 1, Station: 5".
            double dist = 0.0;
            pipeKink hk = null;
            int index = 0;
            bool hasRadius = false;

            for (int i = 0; i < pipeAxis.VertexList.Count; i++)
            {
                hk = (pipeKink)pipeAxis.VertexList[i];
                index = i + 1;

                if (i == 0)
                {
                    hk.StationRohrLaenge = Math.Round(geo.CoordDistance2D(hk.X, hk.Y, haltungsanfang.X, haltungsanfang.Y), 3);
                }
                else
                {
                    dist = geo.CoordDistance2D(pipeAxis.VertexList[i - 1].X, pipeAxis.VertexList[i - 1].Y, hk.X, hk.Y);
                    hk.StationRohrLaenge = ((pipeKink)pipeAxis.VertexList[i - 1]).StationRohrLaenge + Math.Round(dist, 3);
                }
                hk._Name = "Rohrknick " + index.ToString() + ", Station: " + hk.StationRohrLaenge.ToString();

                // A kink with a radius above the tolerance still gets a straight chord station;
                // the message is shown once, after all kinks are processed.
                if (Math.Abs(hk.Radius) > STATION_DISTANCE_TOLERANCE)
                {
                    hasRadius = true;
                }
            }

            if (hasRadius)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Identmeldung: Die Stationen der Knickpunkte sind geometrisch falsch.", "ISYBAU", null);
            }
        }

        /// <summary>
        /// Gibt die Station einer Haltung für einen vorgegebenen Haltungsknickpunkt zurück
        /// </summary>
        /// <param name="kinkX">X-Koordinate des Haltungsknickpunktes</param>
        /// <param name="kinkY">Y-Koordinate des Haltungsknickpunktes</param>
        /// <returns>Station des Haltungsknickpunktes</returns>
        public double getStationOfKink(double kinkX, double kinkY)
        {
            // Gives the station of a point measured straight from the last kink, or from the pipe
            // start when there are no kinks, wherever that point lies along the axis.
            double st = 0.0;
            double dist = 0.0;
            if (pipeAxis.VertexList.Count == 0)
            {
                st = Math.Round(geo.CoordDistance2D(kinkX, kinkY, haltungsanfang.X, haltungsanfang.Y), 3);
            }
            else
            {
                pipeKink lk = (pipeKink)pipeAxis.VertexList[pipeAxis.VertexList.Count - 1];
                dist = geo.CoordDistance2D(kinkX, kinkY, lk.X, lk.Y);
                st = Math.Round(lk.StationRohrLaenge + dist, 3);
            }
            return st;
        }

        /// <summary>
        /// Legt die Handlungsebene fest
        /// </summary>
        /// <param name="isNewPlane">true: neue Ebene festlegen, false: alte Ebene festlegen</param>
        public void setPlaneDef(bool isNewPlane)
        {
            // Both branches build the same horizontal plane through start and end. The flag only
            // decides whether the old or the new plane/coordinate-system pair is replaced.
            if (!isNewPlane)
            {
                planeOld = new PlaneDefinition();
                planeOld.CreateThroughTwoPointsHorizontal(haltungsanfang, haltungsende);
                coordsysold = new CoordinateSystem3D();
                coordsysold.Define3D(planeOld);
            }
            else
            {
                planeNew = new PlaneDefinition();
                planeNew.CreateThroughTwoPointsHorizontal(haltungsanfang, haltungsende);
                coordsysnew = new CoordinateSystem3D();
                coordsysnew.Define3D(planeNew);
            }
        }

        #region display text
        /// <summary>
        /// Label variant passed to getDisplayText with the split flag set, so U+001B characters
        /// stay in the text.
        /// </summary>
        public string getPipeTextToSplitt()
        {
            return getDisplayText(true);
        }


        /// <summary>
        /// Label variant with every U+001B character turned into a space.
        /// </summary>
        public string getPipeText()
        {
            return getDisplayText(false);
        }

        /// <summary>
        /// Builds the label from the global display options in a fixed order: number, length,
        /// slope, dimension, material, material abbreviation, profile type. Each part enabled in
        /// the options is preceded by appendSeperator's result.
        /// </summary>
        private string getDisplayText(bool isSplittedText = false)
        {
            StringBuilder txt = new StringBuilder();

            WeldeLin ic = WeldeLin.Get();
            DisplayTextOptionHaltung settings = ic.HaltungsBeschriftungsOptionen;

            if (settings.ShowHaltungsnummer)
            {
                txt = appendSeperator(txt);
                txt.Append("Nr. " + nummer);
            }
            if (settings.ShowHaltungsLaenge)
            {
                txt = appendSeperator(txt);
                txt.Append(WeldeLin.F(Haltungslaenge) + "m");
            }
            if (settings.ShowHaltungsGefaelle)
            {
                txt = appendSeperator(txt);
                // The slope unit comes from the module options; a unit other than per mille or
                // percent adds nothing after the separator.
                switch (ic.ModuleOptions.PipeSlopeUnit)
                {
                    case WeldeLin.garvotor_GefaelleEinheit.Promille:
                        txt.Append(WeldeLin.F(HaltungsGefaellePromille) + "‰");
                        break;
                    case WeldeLin.garvotor_GefaelleEinheit.Prozent:
                        txt.Append(WeldeLin.F(HaltungsGefaelleProzent) + "%");
                        break;
                }

            }

            if (settings.ShowHaltungsDimension)
            {
                txt = appendSeperator(txt);

                if (profilTyp == ProfilePipeTypes.Kreis)
                {
                    // The "{0:#}" format drops decimals and prints nothing for zero. So 300 gives
                    // "DN300", a rectangle of 800 by 1200 gives "DN800 x 1200", and a zero width
                    // gives just "DN".
                    txt.Append("DN" + string.Format("{0:#}", breite));
                }
                else
                {
                    txt.Append("DN" + string.Format("{0:#}", breite) + " x " + string.Format("{0:#}", hoehe));
                }
            }

            if (settings.ShowHaltungsMaterial)
            {
                txt = appendSeperator(txt);
                txt.Append(material);
            }

            if (settings.ShowHaltungsMaterialkuerzel)
            {
                txt = appendSeperator(txt);
                txt.Append(matKurzel);
            }

            if (settings.ShowHaltungsProfiltyp)
            {
                txt = appendSeperator(txt);
                txt.Append(profilTyp.ToString());
            }

            if (!isSplittedText)
            {
                txt = txt.Replace('\u001B', ' ');
            }

            return txt.ToString();
        }

        #endregion display text

        public override string ToString()
        {
            return "Haltung: " + nummer;
        }

        /// <summary>
        /// Cuts the horizon along the axis and replaces the vertices of layer 0 for this horizon ID
        /// with the clipped points. Returns false, with no change, when there are no cut points or
        /// the layer is missing.
        /// </summary>
        public bool createSoilHorizon(horizonLink sL)
        {
            List<dgmCutResult> cutPoints = getCutPoints(sL.hor);
            if (cutPoints == null || cutPoints.Count == 0)
            {
                return false;
            }

            int layernr = 0;
            soilLayer actLayer = GetSoilLayer(sL.horID, layernr);
            if (actLayer == null)
            {
                DialogResult r = garvotorMessageBox.ShowMessage("GOK " + sL.hor.IF_GetDisplayName() + " degl. Haltung " + this.ToString() + " ist nicht im Projekt vorhanden", "ISYBAU", null);
                return false;
            }
            // The trench bottom is built only when it does not exist yet, because
            // CreateLayerFromPoints needs it as the clipping boundary.
            if (basePolyLineCalc == null)
            {
                CreateTrenchBottom(StartStatPitCalc, EndStatPitCalc, true);
            }
            actLayer.VertexList.Clear();
            actLayer.VertexList.AddRange(CreateLayerFromPoints(cutPoints, basePolyLineCalc, true));
            return true;
        }

        /// <summary>
        /// Turns an existing layer's vertices back into station/elevation pairs and clips them with
        /// isBottom false, which keeps the parts at or below the boundary.
        /// </summary>
        public List<layerVertex> CutLayerOnLine(soilLayer layer, GeoObjectPolyline boundary)
        {
            List<layerVertex> vl = layer.VertexList;
            List<dgmCutResult> drl = vl.Select(p => new dgmCutResult(p.Station, p.Elevation)).ToList();

            return CreateLayerFromPoints(drl, boundary, false);
        }

        /// <summary>
        /// Walks the points in order and keeps those on the kept side of the boundary: at or above
        /// it when isBottom is true, at or below it otherwise. Wherever two neighbouring points
        /// fall on different sides, the crossing with the boundary is inserted. Example with
        /// isBottom true and the boundary at 100: for (0,101), (5,99), (10,102) the result is
        /// (0,101), crossing, crossing, (10,102).
        /// </summary>
        public List<layerVertex> CreateLayerFromPoints(List<dgmCutResult> pointList, GeoObjectPolyline boundary, bool isBottom)
        {
            List<layerVertex> cutPoints = new List<layerVertex>();
            double locElev = 0.0;
            double bottomElev = 0.0;
            bool locIsBottomPoint = false;
            layerVertex cp = null;
            bool isBottomPoint = false;

            for (int i = 0; i < pointList.Count; i++)
            {
                dgmCutResult pointInfo = pointList[i];
                locElev = pointInfo.elev;
                bottomElev = GetElevationAtStation(boundary, pointInfo.stat);
                isBottomPoint = false;

                if ((isBottom) && (locElev < bottomElev))
                {
                    isBottomPoint = true;
                }
                else if ((!isBottom) && (locElev > bottomElev))
                {
                    isBottomPoint = true;
                }

                // The first point sets the starting side, so no crossing is computed at i = 0 and
                // pointList[i - 1] is never read there.
                if (i == 0)
                {
                    locIsBottomPoint = isBottomPoint;
                }

                if (isBottomPoint == locIsBottomPoint)
                {
                    if (!isBottomPoint)
                    {
                        cutPoints.Add(new layerVertex(Math.Round(pointInfo.stat, 3), locElev));
                    }
                }
                else
                {
                    layerVertex cutEnd = new layerVertex(Math.Round(pointInfo.stat, 3), locElev);
                    layerVertex cutStart = new layerVertex(Math.Round(pointList[i - 1].stat, 3), pointList[i - 1].elev);
                    // GetCutPoint may return null, and then only the kept endpoint, if any, is
                    // added.
                    cp = clsHorizonTools.GetCutPoint(cutStart, cutEnd, boundary);
                    if (cp != null)
                    {
                        cutPoints.Add(cp);
                    }
                    if (!isBottomPoint)
                    {
                        cutPoints.Add(cutEnd);
                    }
                }
                locIsBottomPoint = isBottomPoint;
            }

            return cutPoints;
        }

        /// <summary>
        /// Stations are measured from actPoint0. Polygonal manholes use the pipe's own start or end
        /// point, and other manhole types use the manhole centre.
        /// </summary>
        List<dgmCutResult> getCutPoints(isl_interface_dgmHorizon actHorizon)
        {
            GeoPoint3D actPoint0 = null;
            GeoPoint3D actPoint1 = null;

            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                actPoint0 = haltungsanfang;
            }
            else
            {
                actPoint0 = manhole1.Schachtmitte;
            }

            if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                actPoint1 = haltungsende;
            }
            else
            {
                actPoint1 = manhole2.Schachtmitte;
            }




            // Without kinks, the axis is cut in a single straight segment.
            if (pipeAxis.VertexList.Count == 0)
            {
                return getCutPointsByPoints(actHorizon, actPoint0, actPoint1);

            }
            else
            {
                List<dgmCutResult> locResultList = getCutPointsByPoints(actHorizon, actPoint0, new GeoPoint(((pipeKink)pipeAxis.VertexList[0]).X, ((pipeKink)pipeAxis.VertexList[0]).Y));
                // If the first segment's cut fails, null is returned. A later segment that fails
                // is skipped without notice, because addFollowingPoints ignores null.
                if (locResultList != null)
                {
                    // Running offset: the unrounded plan length from actPoint0 up to the current
                    // kink, so each later segment's local distances become pipe stations.
                    double stat = geo.CoordDistance2D(actPoint0.X, actPoint0.Y, ((pipeKink)pipeAxis.VertexList[0]).X, ((pipeKink)pipeAxis.VertexList[0]).Y);
                    for (int i = 0; i < pipeAxis.VertexList.Count - 1; i++)
                    {
                        addFollowingPoints(ref locResultList, actHorizon, new GeoPoint(((pipeKink)pipeAxis.VertexList[i]).X, ((pipeKink)pipeAxis.VertexList[i]).Y), new GeoPoint(((pipeKink)pipeAxis.VertexList[i + 1]).X, ((pipeKink)pipeAxis.VertexList[i + 1]).Y), stat);
                        stat += geo.CoordDistance2D(((pipeKink)pipeAxis.VertexList[i]).X, ((pipeKink)pipeAxis.VertexList[i]).Y, ((pipeKink)pipeAxis.VertexList[i + 1]).X, ((pipeKink)pipeAxis.VertexList[i + 1]).Y);
                    }
                    addFollowingPoints(ref locResultList, actHorizon, new GeoPoint(((pipeKink)pipeAxis.VertexList.Last()).X, ((pipeKink)pipeAxis.VertexList.Last()).Y), actPoint1, stat);
                }
                return locResultList;
            }

        }
        /// <summary>
        /// gets the horizon intersections along the pipe
        /// </summary>
        /// <param name="actHorizon"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="offset"></param>
        void addFollowingPoints(ref List<dgmCutResult> locList, isl_interface_dgmHorizon actHorizon, GeoPoint p1, GeoPoint p2, double offset)
        {
            // Changes the stat of the returned cut results in place before adding them to the
            // caller's list.
            List<dgmCutResult> fR = getCutPointsByPoints(actHorizon, p1, p2);
            if (fR != null)
            {
                foreach (dgmCutResult f in fR)
                {
                    f.stat += offset;
                    locList.Add(f);
                }
            }
        }

        /// <summary>
        /// returns all soil layer intersections along the pipe axis
        /// </summary>
        /// <param name="actHorizon"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        List<dgmCutResult> getCutPointsByPoints(isl_interface_dgmHorizon actHorizon, InterfacePointBase p1, InterfacePointBase p2)
        {
            // Creates a new free-cut tool on each call. Distances are measured from p1, and
            // distances and elevations are rounded to 3 decimals.
            List<dgmCutResult> locList = new List<dgmCutResult>();
            isl_interface_dgmFunctionFreeCut freeCutInst = InterfaceModuleDGM._Instance.IF_CreateToolFreeCut();
            isl_interface_dgmFunctionFreeCut_ResultStationCompound cutResult = null;

            try
            {
                cutResult = freeCutInst.IF_PerformSingleCut(actHorizon, p1, p2);
            }
            catch
            {
                DialogResult r = garvotorMessageBox.ShowMessage("GOK " + actHorizon.IF_GetDisplayName() + " ist nicht im Projekt vorhanden.", "ISYBAU", null);
                return null;
            }

            if (cutResult == null)
            {
                return null;
            }
            else
            {
                foreach (isl_interface_dgmFunctionFreeCut_CutResultPoint current in cutResult.IF_GetCutPointList())
                {
                    dgmCutResult cutPoint = new dgmCutResult(Math.Round(current.IF_GetDistance(), 3), Math.Round(current.IF_GetCutPoint().Z, 3));
                    locList.Add(cutPoint);
                }
            }

            return locList;
        }

        /// <summary>
        /// Fills ListeProfilStationNeu when isNew is set and ListeProfilStation otherwise, using
        /// terrain cuts along the axis. The list is cleared only after a cut succeeds, so a failed
        /// cut leaves the old profile intact.
        /// </summary>
        public bool fillTerrainHorizon(bool isNew, bool isLastPipe, bool isManholeMove, bool changeSoilElev, isl_interface_dgmHorizon actHorizon, bool isFilter, double maxDiff)
        {
            if (actHorizon == null)
            {
                return false;
            }
            List<dgmCutResult> cutPoints = getCutPoints(actHorizon);
            GarvotorProfilStation IPS = null;

            if (cutPoints == null || cutPoints.Count == 0)
            {
                return false;
            }
            if (isNew)
            {
                ListeProfilStationNeu.Clear();
            }
            else
            {
                ListeProfilStation.Clear();
            }


            foreach (dgmCutResult cp in cutPoints)
            {
                // A cut point within 1 cm of station 0 is taken as the start manhole's ground. It
                // updates the old ground level when rebuilding the old profile with
                // changeSoilElev, or the lid centre's Z when building the new profile with
                // isManholeMove.
                if ((Math.Abs(cp.stat)) < 0.01)
                {
                    if (!isNew && changeSoilElev)
                    {
                        manhole1.GroundLevelOld = cp.elev;
                    }
                    else if (isNew && isManholeMove)
                    {
                        manhole1.Deckelmitte.Z = cp.elev;
                    }
                }
                // The end manhole is updated the same way, but only when the caller marks this as
                // the last pipe.
                if (isLastPipe)
                {
                    if ((Math.Abs(cp.stat - haltungslaenge)) < 0.01)
                    {
                        if (!isNew && changeSoilElev)
                        {
                            manhole2.GroundLevelOld = cp.elev;
                        }
                        else if (isNew && isManholeMove)
                        {
                            manhole2.Deckelmitte.Z = cp.elev;
                        }
                    }
                }
                // Only points strictly outside both manholes' half base diameters become profile
                // stations. Example: 50 m length with diameters 1.0 and 1.5 keeps stations
                // strictly between 0.5 and 49.25.
                if (cp.stat > (manhole1.BasisDurchmesser / 2))
                {
                    if (cp.stat < (haltungslaenge - (manhole2.BasisDurchmesser / 2)))
                    {
                        IPS = new GarvotorProfilStation();
                        IPS.Station = cp.stat;
                        IPS.Hoehe = cp.elev;
                        
                        if (isNew)
                        {
                            ListeProfilStationNeu.Add(IPS);
                        }
                        else
                        {
                            ListeProfilStation.Add(IPS);
                        }
                    }
                }
            }

            // Filter passes repeat until a pass removes nothing; maxDiff is passed on as the
            // minimum distance.
            if (isFilter)
            {
                int loops = 1;
                while (loops > 0)
                {
                    loops = filterSoilHorizon(isNew, maxDiff);
                }
            }
            return true;
        }

        /// <summary>
        /// Checks each middle point of three neighbours against the line through the outer two and
        /// marks it when the reported distance is below minDist. Decisions come from the unchanged
        /// list and removals happen after the loop, so neighbouring middle points can both go in
        /// one pass. Example: (0,10), (5,10.005), (10,10) with minDist 0.01 drops the middle point.
        /// </summary>
        private int filterSoilHorizon(bool isNew, double minDist)
        {
            GeoPoint p0 = null;
            GeoPoint p2 = null;
            GeoPoint p1 = null;
            GeoPoint cutPoint = new GeoPoint();
            double dist = 0.0;
            int counter = 0;
            List<GarvotorProfilStation> remList = new List<GarvotorProfilStation>();
            List<GarvotorProfilStation> usedList = null;

            if (isNew)
            {
                usedList = ListeProfilStationNeu;
            }
            else
            {
                usedList = ListeProfilStation;
            }

            if (usedList != null)
            {
                // Lists of fewer than three stations return 0, which ends the caller's loop.
                if (usedList.Count > 2)
                {
                    for (int i = 0; i < usedList.Count - 2; i++)
                    {
                        p0 = new GeoPoint(usedList[i].Station, usedList[i].Hoehe);
                        p1 = new GeoPoint(usedList[i + 1].Station, usedList[i + 1].Hoehe);
                        p2 = new GeoPoint(usedList[i + 2].Station, usedList[i + 2].Hoehe);

                        geo.CheckPointOnLineDistance(p0, p2, p1, ref cutPoint, out dist);
                        if (dist < minDist)
                        {
                            remList.Add(usedList[i + 1]);
                            counter++;
                        }
                    }

                    foreach (GarvotorProfilStation ips in remList)
                    {
                        bool rem = usedList.Remove(ips);
                    }
                }
            }
            return counter;
        }

        /// <summary>
        /// Determines whether the other Haltung intersects with this haltung in xy-plane for the length of a cylindric pipe
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool hasCut2D(GarvotorHaltung other)
        {
            // Takes four edge points of each pipe from getPipeCoord and tests this pipe's segments
            // (0-1) and (2-3) against the other's. The pipes count as crossing when any of the
            // four pairs meets absolutely; p0 only receives intersection points and is not read.
            GeoPoint p0 = new GeoPoint();
            GeoPoint pA0 = new GeoPoint();
            GeoPoint pA1 = new GeoPoint();
            GeoPoint pA2 = new GeoPoint();
            GeoPoint pA3 = new GeoPoint();
            this.getPipeCoord(out pA0, out pA1, out pA2, out pA3, true);

            GeoPoint pB0 = new GeoPoint();
            GeoPoint pB1 = new GeoPoint();
            GeoPoint pB2 = new GeoPoint();
            GeoPoint pB3 = new GeoPoint();
            other.getPipeCoord(out pB0, out pB1, out pB2, out pB3, true);

            bool cutsending = geo.GetMeetPoint(pA0, pA1, pB0, pB1, ref p0) == GeoTool.MeetPointDef.MeetAbsolute;
            bool cutsendst1 = geo.GetMeetPoint(pA0, pA1, pB2, pB3, ref p0) == GeoTool.MeetPointDef.MeetAbsolute;
            bool cutendst0 = geo.GetMeetPoint(pA2, pA3, pB0, pB1, ref p0) == GeoTool.MeetPointDef.MeetAbsolute;
            bool cutendst1 = geo.GetMeetPoint(pA2, pA3, pB2, pB3, ref p0) == GeoTool.MeetPointDef.MeetAbsolute;

            if (cutsending)
            {
                return true;
            }
            else if (cutsendst1)
            {
                return true;
            }
            else if (cutendst0)
            {
                return true;
            }
            else if (cutendst1)
            {
                return true;
            }
            return false;
        }

        public bool HasPipeManagerData()
        {
            return this.PipeObjList.HasPipeManagerData();
        }

        /// <summary>
        /// The order matters: the pipe geometry is built first and the middle axis is derived from
        /// it. GetStationedAxis reads that axis. The quantity objects are cleared last, after all
        /// geometry has been rebuilt.
        /// </summary>
        public void Refresh3DRepresentation()
        {
            bool isCreated1 = CreatePipeGeom();
            middleAxis = GetNewMiddleAxis();
            CreateREB_Pipe3D(null);
            bool isCreated2 = CreateSinglePipes3D();

            if (SecondPipe != null)
            {
                SecondPipe.createREB_Pipe3D();
            }

            clear3DQuantityObjects();
        }

        /// <summary>
        /// The 3D model and polylines are refreshed first. Only a width or station change then
        /// updates the connectors, and only the top-level ones, those with no ParentConnector.
        /// </summary>
        public void RefreshAfterEdit(bool pipeWidthHasChanged, bool changeStation)
        {
            Refresh3DRepresentation();
            createPipePolylines();

            if (pipeWidthHasChanged | changeStation)
            {
                foreach (GarvotorHausanschluss htlg in linkedConnectors)
                {
                    if (htlg.ParentConnector == null)
                    {
                        htlg.RefreshConnectingPoint2D(true, changeStation);
                        htlg.setLength3D(true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns copies of the middle-axis points with cumulative distances. The first point is
        /// dropped for a polygonal start manhole and the last for a polygonal end manhole, but the
        /// stations still count from PL[0]. Example: four points 2 m apart give 2 and 4 with both
        /// manholes polygonal, and 0, 2, 4 and 6 with neither.
        /// </summary>
        private List<StationedPoint> GetStationedAxis()
        {
            List<StationedPoint> sp = new List<StationedPoint>();
            int lastPointIndex = middleAxis.PL.Count - 1;
            if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
            {
                lastPointIndex = middleAxis.PL.Count;
            }
            int firstPointIndex = 1;
            if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
            {
                firstPointIndex = 0;
            }
            double actStation = 0.0;
            for (int i = firstPointIndex; i < lastPointIndex; i++)
            {
                if (i > 0)
                {
                    actStation += GeoTool.Get().PointDistance(middleAxis.PL[i - 1], middleAxis.PL[i]);
                }
                sp.Add(new StationedPoint(middleAxis.PL[i].createCopy(), actStation));
            }
            return sp;
        }
    }
}
