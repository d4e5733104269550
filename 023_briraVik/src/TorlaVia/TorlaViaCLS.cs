/*
 * Holds all surfaces by name together with the active selection, and drives the calculation of a
 * surface. Point positions and elevations are computed in construction order. Ramp stations and
 * cross sections get points across the axis, and slopes, break lines and terrain models are
 * rebuilt before everything is drawn into display lists. While a region change is previewed, work
 * on the active surface goes to its _SurfaceCopy. Edits push backups onto _UndoList, and each
 * perform method restores one backup and removes it. DefineSerializationData both writes and
 * reads, rebuilding the name-keyed dictionaries and point references after reading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using bridaVik;
using bridaVik.DataStructures;
using caldero;
using GeometrieManager;
using LanbeTec;
using lorlaZa;

namespace TorlaVia
{
    /// <summary>
    /// Data core of easyOD: the surfaces of the project, the current selection (surface, node
    /// type, point, profile, station, volume), the display options, the undo list and the
    /// calculation passes over the points of a surface.
    /// </summary>
    public class TorlaViaCLS : SerializationInterface
    {
        /// <summary>
        /// The shared instance is created with the type. The public constructor can still make
        /// separate instances, which do not share its surfaces or selection.
        /// </summary>
        private static TorlaViaCLS _instance = new TorlaViaCLS();

        public static TorlaViaCLS _Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Static, so all instances share them; drawSurfaces uses them for every surface point.
        /// </summary>
        public static Pen linePen = new Pen(Color.Black);
        public static Brush blackBrush = Brushes.Black;
        public Pen textPen = new Pen(Color.Blue);

        /// <summary>
        /// Keyed by _SurfaceName. addSurface, performSurfaceUndo and the read path of
        /// DefineSerializationData all use the surface's own name as the key.
        /// </summary>
        public Dictionary<string, GARVOTOR_Surface> _SurfaceList = new Dictionary<string, GARVOTOR_Surface>();
        /// <summary>
        /// Most methods without a surface parameter use this surface, or its preview copy through
        /// GetWorkSurface; with none active they return early or report failure.
        /// </summary>
        public GARVOTOR_Surface _ActSurface;
        public GARVOTOR_Surface.NodeType _ActNodetype = GARVOTOR_Surface.NodeType.Keine;
        public GARVOTOR_SurfacePoint _ActPoint;
        public GARVOTOR_RampProfile _ActProfile;
        public GARVOTOR_RampStation _ActStation;
        public GARVOTOR_Volume _ActVolume;

        /// <summary>
        /// Point being constructed and its reference point, drawn in the temporary graphic.
        /// </summary>
        public GARVOTOR_SurfacePoint TempPoint;
        public GARVOTOR_SurfacePoint TempRefPoint;

        /// <summary>
        /// Backups (GARVOTOR_SurfaceBackUp, ...BackUpPoint, GARVOTOR_RampBackUpProfile,
        /// GARVOTOR_RampBackUpStation), newest last.
        /// </summary>
        public List<object> _UndoList = new List<object>();

        /// <summary>
        /// Stations picked on the axis for a region change.
        /// </summary>
        public List<double> _StationsBereich = new List<double>();

        #region Darstellungsoptionen
        public double _LineDistanze = 1.0;
        public double _Step0 = 2.0;
        public double _Step1 = 5.0;
        public double _Step2 = 10.0;
        public Color _Color0 = Color.Green;
        public Color _Color1 = Color.Yellow;
        public Color _Color2 = Color.Red;
        public bool _IsArrows = true;
        public bool _IsContourLines = false;
        public bool _IsElevationArrows = true;
        public bool _IsArrowLengthProportional = false;
        public double _ArrowLength = 1.0;
        public int _ArrowheadSize = 3;
        public double _ElevationTextHeight = 0.2;
        public double _PointTextHeight = 0.2;
        public double _PointNumberHeight = 0.2;
        public double _SlopeTextHeight = 0.2;
        /// <summary>
        /// _ProfileWidth replaces a cross section's width when that width is 0 or less;
        /// _StationWidth is used only when the surface has no cross sections at all.
        /// </summary>
        public double _ProfileWidth = 20.0;
        public double _StationWidth = 20.0;
        #endregion

        public TorlaViaCLS()
        {
        }

        #region Flächen

        public void addSurface(string name, ref GARVOTOR_Surface sur)
        {
            // The name is set before storing, so key and _SurfaceName match. A surface already
            // stored under that name is replaced, and the new one becomes active.
            sur._SurfaceName = name;
            _SurfaceList[name] = sur;
            _ActSurface = sur;
        }

        public void deleteSurface(GARVOTOR_Surface sur)
        {
            if (sur == null)
            {
                return;
            }
            _SurfaceList.Remove(sur._SurfaceName);
            // When the active surface is removed, the first remaining one in the dictionary's
            // enumeration becomes active, or null if none is left. The point, profile, station,
            // volume and node type chosen on the old surface are cleared.
            if (_ActSurface == sur)
            {
                _ActSurface = _SurfaceList.Values.FirstOrDefault();
                _ActPoint = null;
                _ActProfile = null;
                _ActStation = null;
                _ActVolume = null;
                _ActNodetype = GARVOTOR_Surface.NodeType.Keine;
            }
        }

        /// <summary>
        /// The next free number after the highest numeric point name of the surface.
        /// </summary>
        public string getNextNewPointName(GARVOTOR_Surface sur)
        {
            // A leading "p_" is ignored and names that are not numbers count as 0. Keys "p_12",
            // "7" and "A" give 12, 7 and 0, so the result is "13" (without a prefix). A surface
            // without points gives "1".
            int highest = sur._SurfacePointList.Keys.Select(n => int.TryParse(n.StartsWith("p_") ? n.Substring(2) : n, out int nr) ? nr : 0).DefaultIfEmpty().Max();
            return (highest + 1).ToString();
        }

        public int getNextKennziffer()
        {
            // Example: surfaces with KzREB "3" and "x" give 3 + 1 = 4. If the terrain module's
            // GetNextKZ returns 7, the result is 7, so the number never falls below the terrain
            // module's next one.
            int highest = _SurfaceList.Values.Select(s => int.TryParse(s.KzREB, out int kz) ? kz : 0).DefaultIfEmpty().Max();
            return Math.Max(highest + 1, dgmModuleInterface._Instance.GetNextKZ());
        }

        public bool isPointFirstOfSurface()
        {
            // False whenever no surface or no point is active.
            return _ActSurface != null && _ActPoint != null && _ActSurface._FirstPointOfSurface == _ActPoint;
        }

        public List<string> _getPositionTypeAsString()
        {
            // Enum.GetNames returns the names ordered by their underlying values.
            return Enum.GetNames(typeof(GARVOTOR_SurfacePoint.positionType)).ToList();
        }

        public List<string> _getElevationTypeAsString()
        {
            return Enum.GetNames(typeof(GARVOTOR_SurfacePoint.elevationType)).ToList();
        }

        public List<dgmSelectionBase> getDGMSelectionBase()
        {
            // One selection entry per horizon of the terrain module, in the order GetHorizonList
            // returns them.
            return dgmModuleInterface._Instance.GetHorizonList().Select(h => new dgmSelectionBase(h)).ToList();
        }

        public List<string> getDGMNames()
        {
            return dgmModuleInterface._Instance.GetHorizonList().Select(h => h.GetDisplayName()).ToList();
        }

        /// <summary>
        /// Adds the point to the active surface; the point takes the surface's name.
        /// </summary>
        public bool addPointToSurface(GARVOTOR_SurfacePoint point)
        {
            if (_ActSurface == null)
            {
                return false;
            }
            // The point carries the surface name, which lets performPointUndo find the surface
            // again from a backed-up copy.
            point._SurfaceName = _ActSurface._SurfaceName;
            return _ActSurface.addSurfacePoint(point);
        }

        /// <summary>
        /// Stores an edited point: a point whose name changed against its state before the edit
        /// (oldPoint) is listed under the new name.
        /// </summary>
        public bool addPointToSurface(GARVOTOR_SurfacePoint point, GARVOTOR_SurfacePoint oldPoint)
        {
            if (_ActSurface == null)
            {
                return false;
            }
            // Renaming: for a point edited from "5" to "6", the key "5" is removed and "6" is
            // added through the first overload. If the name is already a key, the list stays as it
            // is and the result is true.
            if (oldPoint != null && oldPoint._PointName != point._PointName && _ActSurface._SurfacePointList.ContainsKey(oldPoint._PointName))
            {
                _ActSurface._SurfacePointList.Remove(oldPoint._PointName);
            }
            if (!_ActSurface._SurfacePointList.ContainsKey(point._PointName))
            {
                return addPointToSurface(point);
            }
            return true;
        }

        #endregion

        #region Berechnung

        /// <summary>
        /// Calculates the point positions in construction order (each point after the points it
        /// refers to). Points with a reference that no order reaches, e.g. by a cyclic reference, give
        /// an error; a point without one (a ramp's station points) keeps its own position.
        /// </summary>
        public bool calcSurfacePointsPosition(out string e)
        {
            e = "";
            GARVOTOR_Surface sur = GetWorkSurface();
            // Without a surface or a first point there is nothing to calculate, and this counts as
            // success.
            if (sur == null || sur._FirstPointOfSurface == null)
            {
                return true;
            }
            // Fills _SortIndexPosition. A point that no construction order reaches keeps a
            // negative index.
            sur.createConstructionOrderPosition();
            // Each such point writes one line into e and is skipped by the next loop.
            foreach (GARVOTOR_SurfacePoint p in sur._SurfacePointList.Values.Where(p => p._SortIndexPosition < 0 && p._RefPointPosition1 != null))
            {
                e += "Lage von Punkt " + p._PointName + " kann nicht bestimmt werden." + Environment.NewLine;
            }
            // Ascending sort index runs reference points before the points built on them. An
            // exception in one point is recorded in e, and the remaining points are still
            // calculated.
            foreach (GARVOTOR_SurfacePoint p in sur._SurfacePointList.Values.Where(p => p._SortIndexPosition >= 0).OrderBy(p => p._SortIndexPosition))
            {
                try
                {
                    p.calculatePosition();
                }
                catch (Exception ex)
                {
                    e += p._PointName + ": " + ex.Message + Environment.NewLine;
                }
            }
            // True only when neither loop wrote anything into e.
            return e == "";
        }

        public bool calcSurfacePointsElevation(out string e)
        {
            e = "";
            GARVOTOR_Surface sur = GetWorkSurface();
            if (sur == null || sur._FirstPointOfSurface == null)
            {
                return true;
            }
            // Same steps as calcSurfacePointsPosition, using _SortIndexElevation and the elevation
            // references in place of the position ones.
            sur.createConstructionOrderElevation();
            foreach (GARVOTOR_SurfacePoint p in sur._SurfacePointList.Values.Where(p => p._SortIndexElevation < 0 && p._RefPointElevation1 != null))
            {
                e += "Höhe von Punkt " + p._PointName + " kann nicht bestimmt werden." + Environment.NewLine;
            }
            foreach (GARVOTOR_SurfacePoint p in sur._SurfacePointList.Values.Where(p => p._SortIndexElevation >= 0).OrderBy(p => p._SortIndexElevation))
            {
                try
                {
                    p.calculateElevation();
                }
                catch (Exception ex)
                {
                    e += p._PointName + ": " + ex.Message + Environment.NewLine;
                }
            }
            // Unreachable points and failed calculations both end up in e, one line each, so the
            // caller gets every problem of the pass at once.
            return e == "";
        }

        /// <summary>
        /// The surface worked on: the preview copy of a region change stands in for the active
        /// surface.
        /// </summary>
        private GARVOTOR_Surface GetWorkSurface()
        {
            // While _SurfaceCopy is set, calculations change only the copy and leave the active
            // surface's points as they are.
            if (_ActSurface != null && _ActSurface._SurfaceCopy != null)
            {
                return _ActSurface._SurfaceCopy;
            }
            return _ActSurface;
        }

        /// <summary>
        /// The points of the ramp's stations and cross sections take the height of the axis at
        /// their station (between its vertices interpolated), tilted by the cross fall there: the
        /// side the water drains to lies lower.
        /// </summary>
        public void interpolateStationPoints(GARVOTOR_Surface sur)
        {
            // ToList takes a snapshot of the stations followed by the cross sections. Their points
            // are looked up by name, and names without a point are skipped.
            foreach (GARVOTOR_RampStation station in sur._StationList.Concat(sur._ProfileList).ToList())
            {
                // The height comes from the axis at this station, and width and cross fall come
                // from the profiles at the same station.
                double height = sur._MyAchse.GetHeightAtStation(new torvaRel.CommonDataBaseStation(station._Station));
                getProfileAtStation(sur, station._Station, out double width, out double fall);
                foreach (GARVOTOR_SurfacePoint p in station._PointNameList.Select(sur.getSurfacePointByName).Where(p => p != null))
                {
                    bool left = sur.getPointSideOnAxis(p._SurfacePoint3D, station._Station) == GeoTool.SideDef.SideLeft;
                    // Example: axis height 100.00, width 8 and fall 2.5 (draining left). The left
                    // point gets 100 - 2.5/100 × 4 = 99.90 and the right point 100.10. With zero
                    // fall, both points take the axis height.
                    p._PositionZ = height + (left ? -fall : fall) / 100.0 * width / 2.0;
                }
            }
        }

        /// <summary>
        /// Width and cross fall (per cent, falling to the left) of the ramp at a station: a cross
        /// section's own, between two cross sections interpolated, beyond them the nearest one's;
        /// without cross sections the station width and no fall.
        /// </summary>
        private void getProfileAtStation(GARVOTOR_Surface sur, double station, out double width, out double fall)
        {
            // before and after are found by list position, so they are the neighbouring cross
            // sections only when _ProfileList is ordered by rising station.
            List<GARVOTOR_RampProfile> profiles = sur._ProfileList;
            width = _StationWidth;
            fall = 0;
            if (profiles.Count == 0)
            {
                return;
            }
            // Before the first cross section or beyond the last one, both ends become the same
            // profile, so its values are used unchanged.
            GARVOTOR_RampProfile before = profiles.LastOrDefault(p => p._Station <= station) ?? profiles[0];
            GARVOTOR_RampProfile after = profiles.FirstOrDefault(p => p._Station >= station) ?? profiles[profiles.Count - 1];
            // t is 0 when both ends are the same profile or share one station, which also avoids a
            // division by zero.
            double t = after._Station > before._Station ? (station - before._Station) / (after._Station - before._Station) : 0;
            Func<GARVOTOR_RampProfile, double> widthOf = p => p._Width > 0 ? p._Width : _ProfileWidth;
            // Draining to the left gives a positive fall and draining to the right a negative one,
            // so the fall can be interpolated across a change of side.
            Func<GARVOTOR_RampProfile, double> fallOf = p => p._Drainage == GARVOTOR_RampProfile.Drainage.links ? p._Slope : -p._Slope;
            // Example: a profile at station 0 with width 6 and fall 2 (left), and one at 100 with
            // width 10 and fall 4 (right). Station 25 gives t 0.25, width 7 and fall 2 + (-4 - 2)
            // × 0.25 = 0.5.
            width = widthOf(before) + (widthOf(after) - widthOf(before)) * t;
            fall = fallOf(before) + (fallOf(after) - fallOf(before)) * t;
        }

        /// <summary>
        /// Points of the ramp's stations and cross sections: each has a point at either end of its
        /// line across the axis, as wide as the ramp there.
        /// </summary>
        public void createProfilePoints(GARVOTOR_Surface sur)
        {
            // The axis geometry is built again on each call from the surface's own axis data.
            dalnoRix.EQPAxisTool.EQPTAxisDef axis = new dalnoRix.EQPAxisTool.EQPTAxisDef();
            sur._MyAchse.AddLineDataToAxis(axis);
            axis.CreateGeomByDef();
            foreach (GARVOTOR_RampStation station in sur._StationList.Concat(sur._ProfileList).ToList())
            {
                getProfileAtStation(sur, station._Station, out double width, out _);
                GeoLine line = new GeoLine();
                GeoPoint onAxis = new GeoPoint();
                // The line reaches width/2 to each side of the axis. A station where no line can
                // be built keeps its points unchanged.
                if (!axis.CreateLineAtStation(station._Station, width / 2.0, width / 2.0, ref line, ref onAxis))
                {
                    continue;
                }
                // New points are created until the station lists two. getNextNewPointName is asked
                // again after each addition, so when 7 is the highest number the new points are
                // "8" and "9".
                while (station._PointNameList.Count < 2)
                {
                    GARVOTOR_SurfacePoint sP = new GARVOTOR_SurfacePoint { _PointName = getNextNewPointName(sur), _SurfaceName = sur._SurfaceName };
                    sur.addSurfacePoint(sP);
                    station._PointNameList.Add(sP._PointName);
                }
                // The first listed point goes to the line's start and the second to its end. Only
                // X and Y are set here; interpolateStationPoints sets the heights.
                GeoPoint[] ends = { line.SP, line.EP };
                for (int i = 0; i < 2; i++)
                {
                    GARVOTOR_SurfacePoint sP = sur.getSurfacePointByName(station._PointNameList[i]);
                    if (sP != null)
                    {
                        sP._PositionX = ends[i].X;
                        sP._PositionY = ends[i].Y;
                    }
                }
            }
        }

        /// <summary>
        /// Slope break lines are rebuilt from the vertical break lines of the surface; their second
        /// heights follow the current heights of their points.
        /// </summary>
        public void createSlopeBreakLines(GARVOTOR_Surface sur)
        {
            // The list is rebuilt from scratch, so a line whose _DeltaZ has become 0 drops out.
            // The same line objects stay in _VerticalBreakLineList.
            sur._SlopeBreakLineList.Clear();
            foreach (GARVOTOR_VerticalBreakLine line in sur._VerticalBreakLineList.Values.Where(l => l._DeltaZ != 0))
            {
                line.setStandardDeltaZ();
                sur._SlopeBreakLineList.Add(line);
            }
        }

        /// <summary>
        /// Triangulates the surface points to the surface's terrain model and, with a terrain model
        /// to cut, the cut and fill outline on it.
        /// </summary>
        public void createAndAddDGM(GARVOTOR_Surface sur)
        {
            sur.CreateHorizon();
            // The cut and fill outline is made only when _DgmToCut holds a terrain horizon;
            // otherwise only the surface's own horizon is created.
            if (sur._DgmToCut != null && sur._DgmToCut.SelectedObject is dgmHorizon cut)
            {
                sur.createCutAndFill(cut);
            }
        }

        /// <summary>
        /// The slope from each point's elevation reference points to the point.
        /// </summary>
        public void calcAllSlopes(GARVOTOR_Surface sur)
        {
            foreach (GARVOTOR_SurfacePoint p in sur._SurfacePointList.Values)
            {
                // Cleared first so that repeated runs do not pile up slopes. A point without
                // elevation references ends with an empty list.
                p._SlopePointList.Clear();
                if (p._RefPointElevation1 != null)
                {
                    p.calculateSlope(p._RefPointElevation1);
                }
                if (p._RefPointElevation2 != null)
                {
                    p.calculateSlope(p._RefPointElevation2);
                }
            }
        }

        /// <summary>
        /// Linear height between start and end point: at station 0 the start height, at length
        /// the end height.
        /// </summary>
        public double getInterpolatedHeight(GeoPoint3D startPoint, GeoPoint3D endPoint, double length, double station)
        {
            // A length near 0 returns the start height instead of dividing by zero.
            if (Math.Abs(length) < 1e-9)
            {
                return startPoint.Z;
            }
            // Example: start Z 10, end Z 14, length 20 and station 5 give 10 + 4 × 5/20 = 11.
            // Stations outside 0 to length extrapolate along the same line.
            return startPoint.Z + (endPoint.Z - startPoint.Z) * station / length;
        }

        /// <summary>
        /// Cut and fill horizons of the surface horizon against the terrain: the surface edge is
        /// sloped down (cut) or up (fill) to the terrain with the given slopes (1:n).
        /// </summary>
        public bool createSlopeHorizons(dgmHorizon surfaceDgm, dgmHorizon dgmToCut, double cutSlope, double fillSlope, out dgmHorizon cutHorizon, out dgmHorizon fillHorizon, out string error)
        {
            // The outputs are set first, so every return path leaves them defined.
            cutHorizon = null;
            fillHorizon = null;
            error = "";
            if (surfaceDgm == null || dgmToCut == null)
            {
                error = "Kein DGM zum Verschneiden vorhanden.";
                return false;
            }
            solsaBex.PC_SlopeParameter slopeParam = new solsaBex.PC_SlopeParameter();
            // The slope function takes the slopes as the horizontal part of 1:n.
            slopeParam.slopeDegreeUp = fillSlope;
            slopeParam.slopeDegreeDown = cutSlope;
            slopeParam.name = surfaceDgm.InternalPropertyData.Name;
            slopeParam.addToProject = false;
            briraVik.HorizonPairContainer pair;
            bool isOK;
            briraVik.TC_FunctionSlope.Instance.CreateHorionsWithEmbankment(surfaceDgm, dgmToCut, slopeParam, out pair, out isOK);
            if (!isOK || pair == null)
            {
                error = "Die Böschungen konnten nicht erzeugt werden.";
                return false;
            }
            // The bottom horizons of the cut and fill parts are returned. Either may be null, and
            // the result is true when at least one exists.
            cutHorizon = pair.cut?.bottom;
            fillHorizon = pair.fill?.bottom;
            return cutHorizon != null || fillHorizon != null;
        }

        #endregion

        #region Darstellung

        public void drawSurfaces(localDisplayList GL, bool isFirstCall, bool isColorTriangles, bool redraw)
        {
            // The display list is rebuilt from scratch on each call, covering every surface, not
            // only the active one.
            GL.Clear();
            foreach (GARVOTOR_Surface sur in _SurfaceList.Values)
            {
                // The active surface is drawn from its preview copy during a region change, so the
                // preview shows in place of the stored state.
                GARVOTOR_Surface drawn = (sur == _ActSurface && sur._SurfaceCopy != null) ? sur._SurfaceCopy : sur;
                dgmHorizon dgm = drawn.GetDGM();
                if (dgm != null)
                {
                    if (isColorTriangles)
                    {
                        // This only switches the horizon to coloured triangles. With
                        // isColorTriangles false, its display mode is left as it was.
                        dgm.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Einfaerben;
                    }
                    dgm.drawObject(GL);
                }
                drawn.drawObject(GL);
                // Only the first point of each surface, in the dictionary's enumeration order, is
                // drawn with first set to true.
                bool first = true;
                foreach (GARVOTOR_SurfacePoint p in drawn._SurfacePointList.Values)
                {
                    p.drawMe(GL, first, false, linePen, blackBrush);
                    first = false;
                }
            }
            // Without redraw, the caller has to refresh the view itself.
            if (redraw)
            {
                SurfaceModuleInterface.GI.RedrawAll();
            }
        }

        public void highlightTempPoint(localDisplayList TGL)
        {
            // Draws only into the temporary list. Unlike highlightTempPointElevation, it requests
            // no redraw.
            TGL.Clear();
            if (TempPoint != null)
            {
                TempPoint.highlightMeAtPosition(TGL);
            }
            if (TempRefPoint != null)
            {
                TempRefPoint.highlightMeAtRef(TGL);
            }
        }

        public void highlightTempPointElevation(GARVOTOR_SurfacePoint sP, bool initTemp)
        {
            localDisplayList TGL = SurfaceModuleInterface.GI.TGL;
            // With initTemp false the new highlights are added to those already in the list, so
            // several points can be marked in turn.
            if (initTemp)
            {
                TGL.Clear();
            }
            if (sP != null)
            {
                sP.highlightMeAtPosition(TGL);
                if (sP._RefPointElevation1 != null)
                {
                    sP._RefPointElevation1.highlightMeAtRef(TGL);
                }
                if (sP._RefPointElevation2 != null)
                {
                    sP._RefPointElevation2.highlightMeAtRef(TGL);
                }
            }
            SurfaceModuleInterface.GI.RedrawTemp();
        }

        public void drawTempPointConstruction(localDisplayList TGL, GARVOTOR_SurfacePoint basePoint)
        {
            TGL.Clear();
            if (basePoint != null)
            {
                // The base point is drawn in magenta with both flags reversed against
                // drawSurfaces, so it stands apart from the regular point display.
                basePoint.drawMe(TGL, false, true, new Pen(Color.Magenta), Brushes.Magenta);
            }
        }

        /// <summary>
        /// Marks the point and all points depending on it (by position or by elevation).
        /// </summary>
        public void highlightAllChildrenOff(localDisplayList TGL, GARVOTOR_SurfacePoint actPoint, bool isElevation)
        {
            TGL.Clear();
            if (actPoint == null || _ActSurface == null)
            {
                return;
            }
            // Cleared first so that only children of actPoint are highlighted, never those left
            // over from a point marked earlier.
            _ActSurface._ListOfAllChildrenOfActivePoint.Clear();
            if (isElevation)
            {
                actPoint.findAllChildrenElevation();
            }
            else
            {
                actPoint.findAllChildrenPosition();
            }
            // The point itself is marked at its position and each child at its reference, so the
            // two kinds can be told apart in the graphic.
            actPoint.highlightMeAtPosition(TGL);
            foreach (GARVOTOR_SurfacePoint child in _ActSurface._ListOfAllChildrenOfActivePoint.Values)
            {
                child.highlightMeAtRef(TGL);
            }
            SurfaceModuleInterface.GI.RedrawTemp();
        }

        /// <summary>
        /// Arrow head of a slope arrow; a temporary arrow is drawn as outline only.
        /// </summary>
        public garvotor_customPenCap getArrowAfterBevorEnd(int arrowheadSize, bool isTemp)
        {
            garvotor_graphicsPath head = CreateArrowHead(arrowheadSize);
            return new garvotor_customPenCap(isTemp ? null : head, head);
        }

        public garvotor_customPenCap getArrowAfterEnd(int arrowheadSize)
        {
            garvotor_graphicsPath head = CreateArrowHead(arrowheadSize);
            return new garvotor_customPenCap(head, head);
        }

        /// <summary>
        /// Triangle with its tip at the line end, size line widths long and wide.
        /// </summary>
        private static garvotor_graphicsPath CreateArrowHead(int size)
        {
            garvotor_graphicsPath path = new garvotor_graphicsPath();
            // Size 3 gives the vertices (0,0), (-1.5,-3), (1.5,-3) and (0,0). Repeating the tip
            // closes the triangle, and dividing by 2.0 keeps the half values for odd sizes.
            path.AddVertex(0, 0);
            path.AddVertex(-size / 2.0, -size);
            path.AddVertex(size / 2.0, -size);
            path.AddVertex(0, 0);
            return path;
        }

        #endregion

        #region Eingabe

        public bool pickCoordinates(out double x, out double y, out double z)
        {
            // All three outputs are 0 whenever the result is false.
            x = y = z = 0;
            graphicInteractiveContext context = SurfaceModuleInterface.GI.CreateInteractiveContext();
            try
            {
                context.DisplayText("Bitte einen Punkt wählen");
                // Any input kind other than a coordinate returns false.
                if (context.InputCoord(true) != InputKind.InputCoord)
                {
                    return false;
                }
                x = context.SelectedCoordX;
                y = context.SelectedCoordY;
                z = context.selectedCoordZ;
                return true;
            }
            catch (Exception)
            {
                // Every exception during input ends as false, and the finally block closes the
                // context on every path.
                return false;
            }
            finally
            {
                context.CloseContext();
            }
        }

        /// <summary>
        /// A surface point of the active surface picked in the graphic (null if none was picked).
        /// </summary>
        public GARVOTOR_SurfacePoint getPickedPoint(bool setActive, bool onlyOtherPoints)
        {
            double x, y, z;
            if (_ActSurface == null || !pickCoordinates(out x, out y, out z))
            {
                return null;
            }
            GARVOTOR_SurfacePoint found = _ActSurface.getSurfacePointByPointCoord(new GeoPoint3D(x, y, z));
            // With onlyOtherPoints, picking the point that is already active returns null.
            if (found != null && onlyOtherPoints && found == _ActPoint)
            {
                return null;
            }
            // The active point changes only when a point was found.
            if (found != null && setActive)
            {
                _ActPoint = found;
            }
            return found;
        }

        /// <summary>
        /// The text of a text object picked in the graphic.
        /// </summary>
        public bool getPickedText(out string text)
        {
            text = "";
            graphicInteractiveContext context = SurfaceModuleInterface.GI.CreateInteractiveContext();
            try
            {
                context.DisplayText("Bitte einen Text wählen");
                if (context.SelectObject() != InputKind.InputSelect)
                {
                    return false;
                }
                // Only text objects count; any other selected object returns false with an empty
                // text.
                if (context.SelectedObject is solsaBex.garvotor_interface_CADLAYER_Text txt)
                {
                    text = txt.IF_GetTextString();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                context.CloseContext();
            }
        }

        public bool pickStation(out double station)
        {
            station = 0;
            double x, y, z;
            if (_ActSurface == null || !pickCoordinates(out x, out y, out z))
            {
                return false;
            }
            // Only X and Y of the pick are used; the picked Z is dropped.
            station = _ActSurface.getStationByPoint(new GeoPoint(x, y));
            return true;
        }

        /// <summary>
        /// Picks count stations on the axis into _StationsBereich; with first the list keeps its
        /// entries before that index.
        /// </summary>
        public void pickRegionStations(int count, int first = 0)
        {
            // Example: the list holds [10, 20, 30] and first is 2. Entries from index 2 onward are
            // removed, leaving [10, 20]. Picking 5 and sorting gives [5, 10, 20].
            if (first == 0)
            {
                _StationsBereich.Clear();
            }
            else if (_StationsBereich.Count > first)
            {
                _StationsBereich.RemoveRange(first, _StationsBereich.Count - first);
            }
            for (int i = 0; i < count; i++)
            {
                double station;
                if (!pickStation(out station))
                {
                    // A failed pick ends the loop early; the stations picked up to then are kept
                    // and sorted.
                    break;
                }
                _StationsBereich.Add(station);
            }
            // After sorting, "before index first" on the next call refers to positions in the
            // sorted list, not to the order of picking.
            _StationsBereich.Sort();
        }

        #endregion

        #region Undo

        public void addSurfaceToUndoList(GARVOTOR_Surface sur, string description)
        {
            _UndoList.Add(new GARVOTOR_SurfaceBackUp { _Surface = sur.createCopy(), _Description = description });
        }

        public void addPointToUndoList(GARVOTOR_SurfacePoint point, string description)
        {
            _UndoList.Add(new GARVOTOR_SurfaceBackUpPoint { _Point = point.createCopy(), _Description = description });
        }

        public void addProfileToUndoList(GARVOTOR_RampProfile profile, string description)
        {
            // The surface name comes from the active surface, not from the profile. With no active
            // surface it is null, and performProfileUndo then refuses the backup.
            _UndoList.Add(new GARVOTOR_RampBackUpProfile { _Profile = profile, _Description = description, _SurfaceName = _ActSurface?._SurfaceName });
        }

        public void addStationToUndoList(GARVOTOR_RampStation station, string description)
        {
            _UndoList.Add(new GARVOTOR_RampBackUpStation { _Station = station, _Description = description, _SurfaceName = _ActSurface?._SurfaceName });
        }

        public bool performSurfaceUndo(GARVOTOR_SurfaceBackUp backup)
        {
            // A deleted surface is added back under its name. An existing one takes the backup's
            // state through set, so references held to that surface object remain valid.
            if (!_SurfaceList.ContainsKey(backup._Surface._SurfaceName))
            {
                _SurfaceList.Add(backup._Surface._SurfaceName, backup._Surface);
            }
            else
            {
                _SurfaceList[backup._Surface._SurfaceName].set(backup._Surface);
            }
            // Each perform method removes only the backup it restored, wherever that backup sits
            // in the list.
            _UndoList.Remove(backup);
            return true;
        }

        public bool performPointUndo(GARVOTOR_SurfaceBackUpPoint backup)
        {
            GARVOTOR_Surface sur;
            // The surface is found through the name stored in the backed-up point. If that surface
            // no longer exists, the result is false and the backup stays in the list.
            if (!_SurfaceList.TryGetValue(backup._Point._SurfaceName, out sur))
            {
                return false;
            }
            GARVOTOR_SurfacePoint current = sur.getSurfacePointByName(backup._Point._PointName);
            if (current != null)
            {
                current.set(backup._Point);
            }
            else
            {
                // A deleted point is added back as the backup object itself.
                sur.addSurfacePoint(backup._Point);
            }
            _UndoList.Remove(backup);
            return true;
        }

        public bool performProfileUndo(GARVOTOR_RampBackUpProfile backup)
        {
            GARVOTOR_Surface sur;
            if (backup._SurfaceName == null || !_SurfaceList.TryGetValue(backup._SurfaceName, out sur))
            {
                return false;
            }
            // The profile is matched by _Name. A profile that is no longer present is appended at
            // the end of _ProfileList.
            GARVOTOR_RampProfile current = sur.getProfileByName(backup._Profile._Name);
            if (current != null)
            {
                current.set(backup._Profile);
            }
            else
            {
                sur._ProfileList.Add(backup._Profile);
            }
            _UndoList.Remove(backup);
            return true;
        }

        public bool performStationUndo(GARVOTOR_RampBackUpStation backup)
        {
            GARVOTOR_Surface sur;
            if (backup._SurfaceName == null || !_SurfaceList.TryGetValue(backup._SurfaceName, out sur))
            {
                return false;
            }
            // A station still in the list is left as it is; only a removed station is added back.
            if (!sur._StationList.Contains(backup._Station))
            {
                sur._StationList.Add(backup._Station);
            }
            _UndoList.Remove(backup);
            return true;
        }

        #endregion

        #region Speichern und Laden

        /// <summary>
        /// Writes the surfaces and the display options.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Reading and writing go through the same calls, so their order is the file layout. A
            // new value must be added in the same position for both directions.
            cb.HandleVersion(1);
            List<GARVOTOR_Surface> surfaces = _SurfaceList.Values.ToList();
            // A surface writes its points and vertical break lines from its lists, and its points
            // keep their reference points by name.
            foreach (GARVOTOR_Surface sur in surfaces)
            {
                sur._RealSurfacePointList = sur._SurfacePointList.Values.ToList();
                sur._RealVerticalBreakLineList = sur._VerticalBreakLineList.Values.ToList();
            }
            cb.AddGenericObjectList(surfaces);
            // Only these six display options are stored. Colours, arrow settings and text heights
            // keep their in-memory values when a file is loaded.
            _LineDistanze = cb.AddDouble(_LineDistanze);
            _Step0 = cb.AddDouble(_Step0);
            _Step1 = cb.AddDouble(_Step1);
            _Step2 = cb.AddDouble(_Step2);
            _ProfileWidth = cb.AddDouble(_ProfileWidth);
            _StationWidth = cb.AddDouble(_StationWidth);
            if (cb.IsReadMode())
            {
                // The dictionaries are rebuilt from the lists handled by AddGenericObjectList.
                // ToDictionary throws ArgumentException when two points, or two break lines, of
                // one surface share a name.
                _SurfaceList.Clear();
                foreach (GARVOTOR_Surface sur in surfaces)
                {
                    _SurfaceList[sur._SurfaceName] = sur;
                    sur._SurfacePointList = sur._RealSurfacePointList.ToDictionary(p => p._PointName);
                    sur._VerticalBreakLineList = sur._RealVerticalBreakLineList.ToDictionary(l => l._Name);
                    // The first point is looked up again by name so that it is the instance stored
                    // in the rebuilt dictionary.
                    sur.setFirstSufacePoint(sur.getSurfacePointByName(sur._FirstPointOfSurface?._PointName ?? ""));
                    foreach (GARVOTOR_SurfacePoint p in sur._RealSurfacePointList)
                    {
                        // References are resolved only after the whole dictionary exists, so a
                        // point may refer to points listed after it.
                        p._RefPointPosition1 = sur.getSurfacePointByName(p._RefPointNamePosition1);
                        p._RefPointPosition2 = sur.getSurfacePointByName(p._RefPointNamePosition2);
                        p._RefPointPosition3 = sur.getSurfacePointByName(p._RefPointNamePosition3);
                        p._RefPointElevation1 = sur.getSurfacePointByName(p._RefPointNameElevation1);
                        p._RefPointElevation2 = sur.getSurfacePointByName(p._RefPointNameElevation2);
                        p.setAllRefpointsPosAsChilds();
                        p.setAllRefpointsElevAsChilds();
                    }
                }
            }
        }

        public bool saveData(string fileName, out string error)
        {
            error = "";
            // The message names only the file; WriteToFile gives no further cause to pass on.
            if (!new SerializationTool().WriteToFile(this, fileName))
            {
                error = "Die Oberflächen konnten nicht in " + fileName + " gespeichert werden.";
                return false;
            }
            return true;
        }

        public bool loadData(string fileName, out string error)
        {
            error = "";
            // The active surface and the undo list are cleared before reading, even when reading
            // then fails.
            _ActSurface = null;
            _UndoList.Clear();
            if (!new SerializationTool().ReadFromFile(this, fileName, false))
            {
                error = "Die Oberflächen konnten nicht aus " + fileName + " gelesen werden.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The surface file of the module's project folder; it is written by saveData.
        /// </summary>
        public bool loadSurfaceDataXML(string fileName, out string error)
        {
            // Goes through loadData, so the active surface and undo list are cleared here as well.
            return loadData(fileName, out error);
        }

        #endregion
    }
}
