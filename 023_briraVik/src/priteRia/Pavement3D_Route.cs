/*
 * Models one pavement route as an axis line with a left and a right track and a slope definition,
 * and computes geometry from them. The route serializes itself, and it exports SSO cross profiles
 * per layer by splitting the parent pavement's border shapes into left and right of the axis and
 * intersecting each side's definition vertices with the other side. It also writes track vertex
 * heights from the axis height and the pavement slopes, builds a planum kink polygon at selected
 * axis stations and measures distances to that polygon. Finally, it computes planum side distances
 * and thicknesses in a local cross-section frame. Most station work goes through _axisdef, which
 * IniAxisDef builds from axis. Some methods build it when it is null, while GetProfiles,
 * GetKinkStations, FindAxisSttaion, GetCurrentPlanumSlope and CalcTracHeights expect it to exist
 * already.
 */
using GeometrieManager;
using torviVik;
using caltaBex;
using caldero;
using System.Linq;
using solsaBex;
using ixderen;
using WelvaNix;
using System.Windows.Forms;
using static dalnoRix.EQPAxisTool;

using valtenia;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using solvino.drareTra;
using System;
using zalroRia;
using solvino;
using torvaRel;
using fennoNor;

namespace priteRia
{
    /// <summary>
    /// The route only holds references to its parent pavement, tracks and slopes. Every station
    /// lookup depends on axis being set first, through SetAxis or deserialization.
    /// </summary>
    public class Pavement3D_Route : SerializationInterface
    {
        public string Name = "";
        /// <summary>
        /// Source line for stations and axis heights. It is null until SetAxis or deserialization
        /// assigns it, and HasAllData reports false while it is null.
        /// </summary>
        private CommonDataNamedLine axis;
        /// <summary>
        /// Built from axis by IniAxisDef. SetAxis does not reset it, so it keeps the old definition
        /// until IniAxisDef runs again. CalculateHeights runs IniAxisDef on every call, while other
        /// callers only do so when this field is null.
        /// </summary>
        private EQPTAxisDef _axisdef = null;
        private Pavement3D_Track leftTrack;
        private Pavement3D_Track rightTrack;
        private GarvotorPavementSlopeDef pavementSlopeDef = new GarvotorPavementSlopeDef();
        /// <summary>
        /// Cached on first use by GetPavementSlopeAtPoint and not refreshed afterwards, so later
        /// track edits do not reach that method.
        /// </summary>
        GeoObjectPolyline3D leftPoly;
        GeoObjectPolyline3D rightPoly;

        // only for kink check drawings
        private constrainedPolygon kinkPoly;
        private constrainedTriangulationVertex kinkStart;
        private constrainedTriangulationVertex kinkEnd;
        /// <summary>
        /// Filled from the layer by the TryGetSsoProfiles overload that stores its result in
        /// CurrentProfiles.
        /// </summary>
        public Guid layerID = Guid.Empty;
        public string LayerName = "";
        readonly Pavement3D parentPavement;
        /// <summary>
        /// Holds the layer thickness multiplied by 100. The profiles themselves carry the unscaled
        /// value in Thickness.
        /// </summary>
        public double LayerThickness;
        public List<SsoProfile> CurrentProfiles;

        /// <summary>
        /// Both tracks stay null here. They come into being through deserialization or the first
        /// Add…Part or AddBreakLine… call.
        /// </summary>
        public Pavement3D_Route(Pavement3D Parent)
        {
            // old constructor
            parentPavement = Parent;
        }

        public Pavement3D_Track LeftTrack
        {
            get
            {
                return leftTrack;
            }
            set
            {
                leftTrack = value;
            }
        }

        public Pavement3D_Track RightTrack
        {
            get
            {
                return rightTrack;
            }
            set
            {
                rightTrack = value;
            }
        }

        public GarvotorPavementSlopeDef PavementSlopeDef
        {
            get
            {
                return pavementSlopeDef;
            }
            set
            {
                pavementSlopeDef = value;
            }
        }
        public CommonDataNamedLine Axis
        {
            get
            {
                return axis;
            }
        }
        public constrainedTriangulationVertex KinkStart 
        {
            get { return kinkStart; }
            set { kinkStart = value; }
        }

        public constrainedTriangulationVertex KinkEnd 
        {
            get { return kinkEnd; }
            set { kinkEnd = value; }
        }

        #region serialization functions
        /// <summary>
        /// Reading and writing walk the same sequence: name, nullable axis, left track, right track
        /// and slope definition. Reordering or inserting a field breaks data that is already
        /// stored.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddString(ref Name);
            axis = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(axis);

            // In read mode the tracks are created first so that AddObject has instances to fill.
            // The slope definition needs no such step because its field is initialised at
            // construction.
            if (cb.IsReadMode())
            {
                leftTrack = new Pavement3D_Track(parentPavement);
                rightTrack = new Pavement3D_Track(parentPavement);
            }
            cb.AddObject(leftTrack);
            cb.AddObject(rightTrack);
            cb.AddObject(pavementSlopeDef);
        }

        public override string ToString()
        {
            return (Name);
        }

        /// <summary>
        /// Only the track contents are cleared. The axis, the slope definition and the kink polygon
        /// stay as they are.
        /// </summary>
        public void Clear()
        {
            if (leftTrack != null) leftTrack.Clear();
            if (rightTrack != null) rightTrack.Clear();
        }

        /// <summary>
        /// The cached _axisdef is not rebuilt here.
        /// </summary>
        public void SetAxis(CommonDataNamedLine axisExt)
        {
            axis = axisExt;
        }

        /// <summary>
        /// Records the layer's name, id and scaled thickness on the route, then delegates. The
        /// resulting profiles end up in CurrentProfiles, even when the call fails.
        /// </summary>
        public bool TryGetSsoProfiles(GARVOTOR_Schicht previousLayer, GARVOTOR_Schicht layer, out string mssg)
        {
            LayerName = layer._Name;
            layerID = layer.GetID().GetGUID();
            LayerThickness = layer.IF_GetDicke() * 100;
            return TryGetSsoProfiles(previousLayer, layer, out CurrentProfiles, out mssg);
        }
        /// <summary>
        /// Returns false with a message when the first border has no line, when the coordinate
        /// system is WGS84 or UTM, or when no profile is found. On success the profiles are sorted
        /// and drawn.
        /// </summary>
        public bool TryGetSsoProfiles(GARVOTOR_Schicht previousLayer, GARVOTOR_Schicht layer, out List<SsoProfile> profiles, out string mssg)
        {
            mssg = "";
            profiles = new List<SsoProfile>();
            
            // Only the first border of the parent is checked, and the border list must not be
            // empty because it is indexed at 0.
            if (parentPavement.PavementSideDescription.BorderList.ToList()[0].BorderLine == null)
            {
                mssg = "no pavementline for layer";
                return false;
            }

            if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.WGS84 || Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.UTM_System)
            {
                mssg = "SSO Export is not supported for this coordinate system";
                return false;
            }

            // The axis definition is needed by GetSideLine and GetProfiles further down.
            if (_axisdef == null)
            {
                IniAxisDef();
            }

            // A false return and an empty list are treated alike. The inner message gets a prefix,
            // and profiles is then null or empty.
            if (!GetProfilesBySideShape(previousLayer, layer, parentPavement.PavementSideDescription.BorderList.ToList(), out profiles, out mssg) || profiles.Count == 0)
            {
                mssg = "GetSsoProfilesFails : " + mssg;
                return false;
            }


            // The order comes from SsoProfile's own comparison, and each profile is then drawn
            // once in that order.
            profiles.Sort();
            foreach (SsoProfile p in profiles)
            {
                DrawProfileInFloor(p);
            }
            return true;
        }

        /// <summary>
        /// Draws into the temporary graphics layer in red: the axis point smaller, the left and
        /// right points larger, the connecting line, and the station with 2 decimals along that
        /// line. A redraw of the temporary layer follows.
        /// </summary>
        private void DrawProfileInFloor(SsoProfile newProfile)
        {
            ixderen.baseModuleInterface._Instance.GC.TGL.AddColorDef(System.Drawing.Color.Red);
            ixderen.baseModuleInterface._Instance.GC.TGL.AddAdaptiveModesOff();
            ixderen.baseModuleInterface._Instance.GC.TGL.AddPoint2D(newProfile.AxisPoint, 0.05, 0.02);
            ixderen.baseModuleInterface._Instance.GC.TGL.AddPoint2D(newProfile.LeftPoint, 0.2, 0.02);
            ixderen.baseModuleInterface._Instance.GC.TGL.AddPoint2D(newProfile.RightPoint, 0.2, 0.02);
            ixderen.baseModuleInterface._Instance.GC.TGL.AddLine2D(new GeoLine(newProfile.LeftPoint, newProfile.RightPoint), 0.005);
            ixderen.baseModuleInterface._Instance.GC.TGL.AddTextOnLine2D(garvotorFormat.format(newProfile.Station, 2), newProfile.LeftPoint.X, newProfile.LeftPoint.Y, newProfile.RightPoint.X, newProfile.RightPoint.Y, 0.3, 3, true);
            ixderen.baseModuleInterface._Instance.GC.RedrawTemp();
        }
        #region geometry intersection, split sideshapes by layer

        /// <summary>
        /// get all sso profiles of oberbau sideshapes
        /// </summary>
        /// <param name="previousLayer"></param>
        /// <param name="layer"></param>
        /// <param name="sideShapes"></param>
        /// <param name="profiles"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        private bool GetProfilesBySideShape(GARVOTOR_Schicht previousLayer, GARVOTOR_Schicht layer, List<PavementSideShape> sideShapes, out List<SsoProfile> profiles, out string mssg)
        {
            // Profiles are keyed by axis station. The pass starting from left-side vertices goes
            // first and its profiles are always kept. The right-side pass only adds stations that
            // are not present yet, so a station found from both sides keeps its left-derived
            // profile. Two left vertices on the same station would make Dictionary.Add throw.
            mssg = "";
            Dictionary<double, SsoProfile> tmpProfiles = new Dictionary<double, SsoProfile>();

            //left side always first, may be undesireable anyways
            List<PavementSideShape> leftShapes = new List<PavementSideShape>();
            List<PavementSideShape> rightShapes = new List<PavementSideShape>();
            foreach (PavementSideShape ps in sideShapes)
            {
                if (IsOnLefttSide(ps.BorderLine))
                {
                    leftShapes.Add(ps);
                }
                else
                {
                    rightShapes.Add(ps);
                }
            }
            // A failing call hands back null, and the caller's short-circuit in TryGetSsoProfiles
            // then never reads Count.
            profiles = null;
            // Both sides need at least one shape, because each side's profiles are found by
            // intersecting with the other side's line.
            if (leftShapes.Count == 0 || rightShapes.Count == 0)
            {
                mssg = "border line is not left and right";
                return false;
            }

            List<SsoSideDef> leftSideLine = GetSideLine(previousLayer, layer, leftShapes);
            List<SsoSideDef> rightSideLine = GetSideLine(previousLayer, layer, rightShapes);

            // isLeft true puts the left vertex into LeftPoint and the hit on the right line into
            // RightPoint. The right pass below swaps these roles.
            foreach (SsoProfile p in GetProfiles(leftSideLine, rightSideLine, rightShapes, layer, true))
            {
                tmpProfiles.Add(p.Station, p);
            }
            foreach (SsoProfile p in GetProfiles(rightSideLine, leftSideLine, leftShapes, layer, false))
            {
                if (!tmpProfiles.ContainsKey(p.Station))
                {
                    tmpProfiles.Add(p.Station, p);
                }
            }

            profiles = tmpProfiles.Values.ToList();
            return true;
        }


        /// <summary>
        /// Calculates the intersection point of a bisector and an edge, e.g. an axis and a Border part
        /// </summary>
        /// <param name="edge">Border part to intersect with bisector</param>
        /// <param name="bisectorCoordinates">interection point between 2 bisectors</param>
        /// <param name="bisectorStart">second determing point of the bisector, first is bisectorCoordinates</param>
        /// <param name="bisectorEnd">third determing point of the bisector, first is bisectorCoordinates</param>
        /// <returns>intersection point of border part (not edge, that is a geometric subtype!) and bisector, always in 2d</returns>
        public static Point Intersect(Edge edge, Point bisectorCoordinates, GeoPoint bisectorStart, GeoPoint bisectorEnd)
        {
            // construct the bisector plane by coordinates that determine the plane                
            Plane bisectorPlane = new Plane(bisectorCoordinates, new Vector3d(bisectorStart.ToValteniaPoint(), bisectorEnd.ToValteniaPoint()), Vector3d.ZAxis);
            // Builds a vertical plane through bisectorCoordinates that contains the direction from
            // bisectorStart to bisectorEnd. The absolute epsilon is raised to 0.001 only for this
            // intersection and popped right after, so the push and pop must stay paired.
            Global.PushEpsilon(0.001, Global.RelativeEpsilon, "bisector intersection");
            Point res = bisectorPlane.Intersect3d(edge.ToLine()); // this is a spacial problem
            Global.PopEpsilon();
            if (res == null)
            {
                return null;
            }
            // Any hit that the edge itself does not contain is rejected, so null means no crossing
            // within this edge.
            if (!edge.CollinearContains(res))
            {
                return null;
            }
            return res;
        }


        /// <summary>
        /// find the intersection of axis side def lines with the first border part of shapes at the other side
        /// </summary>
        /// <param name="mainLine">sidedefs of this layer</param>
        /// <param name="secondaryLine">sidedefs of the layer beneath</param>
        /// <param name="secondaryShapes">either previous or side shapes for the border of the previous/next layer</param>
        /// <returns></returns>
        private List<SsoProfile> GetProfiles(List<SsoSideDef> mainLine, List<SsoSideDef> secondaryLine, List<PavementSideShape> secondaryShapes, GARVOTOR_Schicht layer, bool isLeft)
        {
            // For each main-side vertex the method takes the axis station, a cross line at that
            // station and the vertical plane through the vertex along that cross line. It then
            // walks the secondary polyline edge by edge. The first edge in list order that the
            // plane crosses gives the opposite point, and vertices without a crossing yield no
            // profile.
            List<SsoProfile> profiles = new List<SsoProfile>();
            double axisStation = 0;
            GeoLine axisCrossLine = new GeoLine();
            GeoPoint axisPoint = new GeoPoint();
            GeoPoint3D tmpPoint = new GeoPoint3D();
            GeoPoint3D currentPoint = null;
            GeoPoint3D otherPoint = null;
            foreach (SsoSideDef s in mainLine)
            {
                // A vertex that cannot be stationed aborts the whole export with an exception
                // instead of being skipped.
                if (!_axisdef.GetStationByPoint(s.Vertex, out axisStation, false))
                {
                    throw new Exception("issue getting axis pos");
                }

                // The cross line reaches 30 to each side of the axis, and only its direction is
                // used for the plane.
                bool check = _axisdef.CreateLineAtStationWithBiSection(axisStation, 30, 30, ref axisCrossLine, ref axisPoint);
                bool intersectFound = false;
                SsoSideDef foundSideDef = null;
                // Edges are formed from consecutive vertices, so a secondary line with fewer than
                // two vertices produces no profiles at all.
                for (int iVert = 1; iVert < secondaryLine.Count; iVert++)
                {
                    Point nearestPoint = Intersect(new Edge(secondaryLine[iVert - 1].Vertex, secondaryLine[iVert].Vertex), s.Vertex, axisCrossLine.SP, axisCrossLine.EP);
                    if (nearestPoint != null)
                    {
                        tmpPoint = nearestPoint.ToGeoPoint3D();
                        // The edge's end vertex is kept because its ParentShape later selects the
                        // border type of the opposite side.
                        foundSideDef = secondaryLine[iVert];
                        intersectFound = true;
                        break;
                    }
                }
                // profile is always the nearest of the side def vertices 
                if (intersectFound)
                {
                    if (isLeft)
                    {
                        currentPoint = new GeoPoint3D(s.Vertex);
                        otherPoint = tmpPoint;
                    }
                    else
                    {
                        currentPoint = tmpPoint;
                        otherPoint = new GeoPoint3D(s.Vertex);
                    }

                    // Thickness is the unscaled layer thickness, unlike LayerThickness, which is
                    // multiplied by 100.
                    SsoProfile p = new SsoProfile()
                    {
                        Station = axisStation,
                        AxisPoint = axisPoint.createCopy(),
                        // order doesnt matter, we have to grab that object for the layer below
                        LeftPoint = currentPoint.createCopy(),
                        RightPoint = otherPoint.createCopy(),
                        Thickness = layer.IF_GetDicke()
                    };
                    // The main side's type comes from its own vertex. The opposite side's type
                    // comes from the shape that owns the found vertex, and if no shape in
                    // secondaryShapes equals that parent, the type keeps its default.
                    if (isLeft)
                    {
                        p.LeftType = SsoProfile.ToIntType(s.IsVertical);
                        foreach (PavementSideShape oberbauSide in secondaryShapes)
                        {
                            if (oberbauSide.Equals(foundSideDef.ParentShape))
                            {
                                p.RightType = GetSsoBorderType(layer, oberbauSide, axisStation);
                            }
                        }
                    }
                    else
                    {
                        p.RightType = SsoProfile.ToIntType(s.IsVertical);
                        foreach (PavementSideShape oberbauSide in secondaryShapes)
                        {
                            if (oberbauSide.Equals(foundSideDef.ParentShape))
                            {
                                p.LeftType = GetSsoBorderType(layer, oberbauSide, axisStation);
                            }
                        }
                    }
                    profiles.Add(p);
                }

            }
            return profiles;
        }

        /// <summary>
        /// A layer whose right angle is exactly 0 always gets type 2. Otherwise the type follows
        /// whether the shape's border is vertical at that station.
        /// </summary>
        private int GetSsoBorderType(GARVOTOR_Schicht layer, PavementSideShape sideShape, double station)
        {
            if (layer.IF_GetWinkelRechts() == 0)
            {
                return 2;
            }
            return SsoProfile.ToIntType(sideShape.IsVerticalByBorder(station));
        }
        /// <summary>
        /// Concatenates the side definitions of all shapes in their list order. The last argument
        /// is true only when there is no previous layer, meaning the first layer. The method needs
        /// _axisdef to exist.
        /// </summary>
        private List<SsoSideDef> GetSideLine(GARVOTOR_Schicht previousLayer, GARVOTOR_Schicht layer, List<PavementSideShape> currentShapes)
        {
            List<SsoSideDef> res = new List<SsoSideDef>();
            foreach (PavementSideShape s in currentShapes)
            {
                if (previousLayer == null)
                {
                    // first layer
                    res.AddRange(s.GetSideDefinition(_axisdef, previousLayer, true));
                    continue;
                }

                res.AddRange(s.GetSideDefinition(_axisdef, previousLayer, false));
            }
            return res;
        }
        #endregion

        /// <summary>
        /// get the position between two lines
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public positionStatus GetPositionStatus(CommonDataNamedLine firstLine, CommonDataNamedLine secondLine)
        {
            // Unknown is returned only when both tracks are null, and both tracks are used after
            // this check.
            if (leftTrack == null && rightTrack == null)
            {
                return positionStatus.unknown;
            }
            // "start" means the first line ends on the left track and the second line begins on
            // the right track. "end" is the mirror case, and every other combination is unknown.
            if (leftTrack.IsOnTrack(firstLine.VertexList.Last()))
            {
                if (rightTrack.IsOnTrack(secondLine.VertexList[0]))
                {
                    return positionStatus.start;
                }
            }
            if (rightTrack.IsOnTrack(firstLine.VertexList.Last()))
            {
                if (leftTrack.IsOnTrack(secondLine.VertexList[0]))
                {
                    return positionStatus.end;
                }
            }

            return positionStatus.unknown;
        }

        #region Height Calculations
        /// <summary>
        /// Picks the end of the polyline that lies nearer to the axis start (isFirst) or the axis
        /// end. On equal distances the last polyline point wins. With distances of 3 and 5, for
        /// example, the first point is returned.
        /// </summary>
        private GeoPoint3D GetNearest(GeoObjectPolyline3D tempPoly, bool isFirst)
        {
            CommonDataLineVertex vertexToCheck = axis.VertexList[0];
            // check the nearer end of the line
            if (!isFirst)
            {
                // use the last vertex of the line
                vertexToCheck = axis.VertexList.Last();
            }
            double distToFirst = GeoTool.Get().PointDistance(vertexToCheck, tempPoly.PL[0]);
            double distToLast = GeoTool.Get().PointDistance(vertexToCheck, tempPoly.PL.Last());
            if (distToFirst < distToLast)
            {
                return tempPoly.PL[0];
            }
            else
            {
                return tempPoly.PL.Last();
            }
        }

        /// <summary>
        /// Both branches do the same lookup, and the success flag is not used, so the method
        /// returns whatever station the lookup produced.
        /// </summary>
        private double FindAxisSttaion(GeoObjectPolyline3D tempPoly, bool isFirst)
        {
            double resSt = 0;
            GeoPoint3D res = GetNearest(tempPoly, isFirst);
            if (isFirst)
            {
                bool found = _axisdef.GetStationByPoint(res, out resSt, true);
            }
            else
            {
                bool found = _axisdef.GetStationByPoint(res, out resSt, true);

            }
            return resSt;
        }

        /// <summary>
        /// get the station in an axis for a certain vertex
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public double GetAxisStation(InterfacePointBase point)
        {
            // The success flag of the lookup is discarded, so a failed lookup still returns the
            // out value.
            if (_axisdef == null)
            {
                IniAxisDef();
            }
            bool success = _axisdef.GetStationByPoint(point, out double resSt, false);
            return resSt;
        }

        /// <summary>
        /// Any vertex on the left track decides first, so a line touching both tracks counts as
        /// left. Both tracks must be set.
        /// </summary>
        private GeoTool.SideDef GetAxisSide(CommonDataNamedLine OriginalLine)
        {
            foreach (CommonDataLineVertex p in OriginalLine.VertexList)
            {
                if (leftTrack.IsOnTrack(p))
                {
                    return GeoTool.SideDef.SideLeft;
                }
            }
            foreach (CommonDataLineVertex p in OriginalLine.VertexList)
            {
                if (rightTrack.IsOnTrack(p))
                {
                    return GeoTool.SideDef.SideRight;
                }
            }
            return GeoTool.SideDef.SideUndefined;
        }

        #region points and Z calculations

        /// <summary>
        /// Calculate the Heights of tracks, starting after the bridge
        /// </summary>
        public void CalculateHeights()
        {
            // Rebuilds the axis definition from axis before writing the heights of both tracks.
            IniAxisDef();
            CalcTracHeights(leftTrack.GetOriVertexList(), true);
            CalcTracHeights(rightTrack.GetOriVertexList(), false);

        }
        /// <summary>
        /// For each vertex the method takes the axis station, the axis height there and the slope
        /// for the vertex's side, reading slopes as percent. Z becomes axisHeight + distance ×
        /// slope / 100. For example, height 100, distance 3.5 and slope −2.5 give 99.9125. When the
        /// cross line at a station cannot be built, that vertex keeps its Z.
        /// </summary>
        private void CalcTracHeights(List<CommonDataLineVertex> pointList, bool isleft)
        {
            double thatAxisStation = 0;
            double axisHeight = 0;
            double currentDist = 0;
            GeoLine CutLine = new GeoLine();
            GeoPoint crossPoint = new GeoPoint();
            foreach (CommonDataLineVertex p in pointList)
            {
                _axisdef.GetStationByPoint(p, out thatAxisStation, false);
                axisHeight = axis.GetHeightAtStation(new CommonDataBaseStation(thatAxisStation));
                bool success = pavementSlopeDef.GetPavementSlopesAtStation(thatAxisStation, out double left, out double right);
                // The cross line from −10 to 10 serves only to get crossPoint, the axis point the
                // distance is measured from.
                if (_axisdef.CreateLineAtStationCrossProfile(thatAxisStation, -10, 10, ref CutLine, ref crossPoint))
                {
                    // interpol dist
                    currentDist = GeoTool.Get().PointDistance(p, crossPoint);
                    if (isleft)
                    {
                        p.Z = axisHeight + currentDist * left / 100;
                    }
                    else
                    {
                        p.Z = axisHeight + currentDist * right / 100;
                    }
                }
            }
        }
        #endregion
        #region Planum Line creation

        /// <summary>
        /// The slope depends on the line's side, the station of the cut point and which track is
        /// higher there. The method needs _axisdef to exist.
        /// </summary>
        public double GetCurrentPlanumSlope(CommonDataNamedLine OriginalLine, GeoPoint3D cutP3d)
        {
            GeoTool.SideDef side = GetAxisSide(OriginalLine);

            _axisdef.GetStationByPoint(cutP3d, out double station, false);
            return pavementSlopeDef.GetPlanumSlopeAtStation(station, side, IsLeftHigh(station));
        }

        /// <summary>
        /// Intersects the line from borderVertex through helpPoint with the kink polygon's hull
        /// edges, and the first edge hit absolutely wins. cutP3d is interpolated in 3D along that
        /// edge by the 2D distance from the edge start. The return value is the distance from
        /// borderVertex to the hit. double.MaxValue means no hit, and cutP3d is then null.
        /// </summary>
        public double GetKinkDist(InterfacePointBase borderVertex, InterfacePointBase helpPoint, out GeoPoint3D cutP3d)
        {
            GeoPoint hitP = new GeoPoint();
            double minDist = double.MaxValue;
            cutP3d = null;
            if (kinkPoly == null)
            {
                // no kinks, just flap the tent
                return minDist;
            }
            for (int j = 1; j < kinkPoly.hull.Count; j++)
            {
                // living on the edge!
                if (GeoTool.Get().GetMeetPoint(borderVertex, helpPoint, kinkPoly.hull[j - 1], kinkPoly.hull[j], ref hitP) == GeoTool.MeetPointDef.MeetAbsolute)
                {

                    double distHit = GeoTool.Get().PointDistance(kinkPoly.hull[j - 1], hitP);

                    cutP3d = GeoTool.Get().interpolPoint3DInterface(kinkPoly.hull[j - 1], kinkPoly.hull[j], distHit);

                    minDist = GeoTool.Get().PointDistance(borderVertex, hitP);
                    break;
                }
            }
            // Before giving up, the search tries the first and then the last hull segment,
            // lengthened past the hull ends.
            if (minDist == double.MaxValue)
            {
                // still no results? check start and end segments
                minDist = TryGetKinkDistStartEnd(true, borderVertex, helpPoint, out cutP3d);
            }
            if (minDist == double.MaxValue)
            {
                minDist = TryGetKinkDistStartEnd(false, borderVertex, helpPoint, out cutP3d);
            }
            return minDist;
        }

        /// <summary>
        /// Works on copies of the two end points because LineChangeLength changes the points it is
        /// given, and this keeps the hull itself intact. The hull needs at least two points.
        /// </summary>
        private double TryGetKinkDistStartEnd(bool isStart, InterfacePointBase borderVertex, InterfacePointBase helpPoint, out GeoPoint3D cutP3d)
        {
            InterfacePointBase overhangEnd = null;
            InterfacePointBase overhangStart = null;
            if (isStart)
            {
                overhangEnd = kinkPoly.hull[0].DeepCopy();
                overhangStart = kinkPoly.hull[1].DeepCopy();
            }
            else
            {
                overhangEnd = kinkPoly.hull.Last().DeepCopy();
                overhangStart = kinkPoly.hull[kinkPoly.hull.Count - 2].DeepCopy();
            }


            //change copy pass by value
            bool check = GeoTool.Get().LineChangeLength(overhangEnd, overhangStart, 1, 0);

            double minDist = double.MaxValue;
            GeoPoint hitP = new GeoPoint();
            cutP3d = null;
            if (GeoTool.Get().GetMeetPoint(borderVertex, helpPoint, overhangEnd, overhangStart, ref hitP) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                double distHit = GeoTool.Get().PointDistance(overhangEnd, hitP);
                cutP3d = GeoTool.Get().interpolPoint3DInterface(overhangEnd, overhangStart, distHit);
                minDist = GeoTool.Get().PointDistance(borderVertex, hitP);
            }
            return minDist;
        }

        #region kink calculation
        /// <summary>
        /// Collects the axis start and end stations, the stations of the left track's interior
        /// vertices and the interior slope stations, then sorts them. A backward pass drops
        /// stations that lie in a slope change region or within 0.005 of their predecessor. For
        /// example, 10.000, 10.003 and 20.0 become 10.000 and 20.0.
        /// </summary>
        private List<double> GetKinkStations()
        {
            List<double> res = new List<double>();
            res.Add(_axisdef.GetStartStation());

            GeoObjectPolyline3D tl = leftTrack.TrackLine3D;
            // Only the left track's vertices are used, and its first and last vertices are covered
            // by the axis start and end stations.
            for (int i = 1; i < tl.PL.Count - 1; i++)
            {
                _axisdef.GetStationByPoint(tl.PL[i], out double station, true);
                res.Add(station);
            }

            res.Add(_axisdef.GetEndStation());

            for (int i = 1; i < pavementSlopeDef.SlopeStations.Count - 1; i++)
            {
                res.Add(pavementSlopeDef.SlopeStations[i].Station);
            }

            // order 
            res.Sort();

            for (int i = res.Count - 1; i > -1; i--)
            {
                if (pavementSlopeDef.IsInChangeRegion(res[i]))
                {
                    res.RemoveAt(i);
                }
                // After a change-region removal at i, res[i] is already the next entry and is checked
                // against its new neighbour; at the end of the list there is no entry at i.
                if (i > 0 && i < res.Count)
                {
                    if (Math.Abs(res[i] - res[i - 1]) < 0.005)
                    {
                        res.RemoveAt(i);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// calculates the kinks for visualisation
        /// </summary>
        /// <param name="totalThickness">visualisation of the kink</param>
        public void CreatePlanumKink(double totalThickness)
        {
            // Computes one kink vertex per station and appends them in sorted order. Points are
            // appended to any existing polygon, and ClearKinkPoly empties its hull. A station
            // without planum slopes ends the method before anything is added.
            if (_axisdef == null)
            {
                IniAxisDef();
            }

            List<StationVertex> kinkPoints = new List<StationVertex>();
            StationVertex newVertex;
            List<double> stations = GetKinkStations();
            for (int j = 0; j < stations.Count; j++)
            {
                if (!pavementSlopeDef.GetPlanumSlopesAtStation(stations[j], out double slopeLeft, out double slopeRight))
                {
                    return;
                }

                newVertex = GetKinkVertex(stations[j], totalThickness, slopeLeft, slopeRight, out GeoObjectPolyline3D significantPolyLine);

                // A missing track cut is logged and the station is skipped, because these stations
                // can come from projected points outside the tracks.
                if (significantPolyLine == null)
                {
                    // these kinks are created from projected points and might not be part of the planumline
                    TC_Pavement3D.LocalErrorlist.addError("no significant kink found for station : " + garvotorFormat.format(stations[j], 3));
                    continue;
                }
                if (newVertex == null)
                {
                    if (j == 0)
                    {
                        stations[j] = FindAxisSttaion(significantPolyLine, true);
                        newVertex = GetKinkVertex(stations[j], totalThickness, slopeLeft, slopeRight, out GeoObjectPolyline3D geoT);
                    }
                    if (j == stations.Count - 1)
                    {
                        stations[j] = FindAxisSttaion(significantPolyLine, false);
                        newVertex = GetKinkVertex(stations[j], totalThickness, slopeLeft, slopeRight, out GeoObjectPolyline3D geoT);
                    }
                }
                if (newVertex != null)
                {
                    kinkPoints.Add(newVertex);
                }
            }

            // The order follows StationVertex's own comparison.
            kinkPoints.Sort();

            foreach (StationVertex p in kinkPoints)
            {
                AddKinkVertex(new GeoPoint3D(p));
            }

        }

        /// <summary>
        /// The cross line reaches 15 to each side with bisection. axisP receives the axis point at
        /// the station.
        /// </summary>
        GeoLine GetProfileAndPointAtStation(double axisStation, out GeoPoint axisP)
        {
            if (_axisdef == null)
            {
                IniAxisDef();
            }
            GeoLine CutLine = new GeoLine();
            axisP = new GeoPoint();

            _axisdef.CreateLineAtStationWithBiSection(axisStation, 15, 15, ref CutLine, ref axisP);
            return CutLine;
        }

        (GeoPoint3D, GeoPoint3D) GetCuts(GeoPoint axisP, GeoLine profile)
        {
            // The right cut is computed first but returned second, so the tuple order is (left,
            // right).
            GeoPoint3D currentRightCut3d = GetCutWithTrack(axisP, profile, rightTrack.TrackLine3D);
            GeoPoint3D currentLeftCut3d = GetCutWithTrack(axisP, profile, leftTrack.TrackLine3D);
            return (currentLeftCut3d, currentRightCut3d);
        }

        /// <summary>
        /// Returns false when either cut is missing or the right cut is strictly higher, and true
        /// otherwise, including when both heights are equal.
        /// </summary>
        private bool IsLeftHigh(double axisStation)
        {

            // x = dist, 
            // y = h - h , axisHeight = 0
            GeoLine CutLine = GetProfileAndPointAtStation(axisStation, out GeoPoint axisP);

            (GeoPoint3D, GeoPoint3D) _p = GetCuts(axisP, CutLine);
            GeoPoint3D currentLeftCut3d = _p.Item1;
            GeoPoint3D currentRightCut3d = _p.Item2;
            if (currentRightCut3d == null || currentLeftCut3d == null)
            {
                return false;
            }
            if (currentRightCut3d.Z > currentLeftCut3d.Z)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Takes the higher of the two track cuts, with the right track winning ties, as the
        /// significant side. The vertex sits 1 short of that cut on the line from the axis, on the
        /// axis-to-cut slope, lowered by totalThickness. For example, axis height 100 and a cut 10
        /// away at 100.3 give slope 0.03, x = 9 and Z = 100.27 − totalThickness. Null means a track
        /// cut is missing.
        /// </summary>
        private StationVertex GetKinkVertex(double axisStation, double totalThickness, double leftPlanumSlope, double rightPlanumSlope, out GeoObjectPolyline3D significantTrack)
        {
            double axisHeight = axis.GetHeightAtStation(new CommonDataBaseStation(axisStation));
            GeoLine CutLine = GetProfileAndPointAtStation(axisStation, out GeoPoint axisP);
            significantTrack = null;

            (GeoPoint3D, GeoPoint3D) _p = GetCuts(axisP, CutLine);
            GeoPoint3D currentLeftCut3d = _p.Item1;
            GeoPoint3D currentRightCut3d = _p.Item2;

            if (currentRightCut3d == null || currentLeftCut3d == null)
            {
                return null;
            }
            // take the track that is significantly higher than the axis
            if (currentLeftCut3d.Z > currentRightCut3d.Z)
            {
                currentRightCut3d = currentLeftCut3d;
                significantTrack = leftTrack.TrackLine3D;
            }
            else
            {
                significantTrack = rightTrack.TrackLine3D;
            }

            ///y
            // dist = y*x/m
            double zDist = currentRightCut3d.Z - axisHeight;
            ///x
            double totalDist = GeoTool.Get().PointDistance(axisP, currentRightCut3d);
            ///m
            double slope = zDist / totalDist;

            // point toward cutP3d, overhang triangle
            double x = totalDist - 1;

            double cutDirec = GeoTool.Get().PointDirection(axisP, currentRightCut3d);

            GeoPoint newPoint = new GeoPoint();
            bool check = GeoTool.Get().CalculatePointVector(axisP, x, cutDirec, ref newPoint);

            return new StationVertex(axisStation)
            {
                X = newPoint.X,
                Y = newPoint.Y,
                Z = axisHeight + (slope * x) - totalThickness
            };

        }
        /// <summary>
        /// Creates the polygon on first use, and every call appends one point.
        /// </summary>
        public void AddKinkVertex(GeoPoint3D newPoint)
        {
            if (kinkPoly == null)
            {
                kinkPoly = new constrainedPolygon();
            }
            constrainedTriangulationVertex cV = kinkPoly.AddPoint(newPoint);
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// True only when the axis and both tracks exist and each track has at least one part.
        /// </summary>
        public bool HasAllData()
        {
            if (axis == null)
            {
                return false;
            }
            if (leftTrack == null)
            {
                return false;
            }
            if (rightTrack == null)
            {
                return false;
            }
            if (leftTrack.trackparts.Count == 0)
            {
                return false;
            }
            if (rightTrack.trackparts.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates the track lazily so that adding parts works on a route built with the
        /// constructor alone.
        /// </summary>
        private void testLeftTrack()
        {
            if (leftTrack == null)
            {
                // old ConstructorWithNull
                leftTrack = new Pavement3D_Track(parentPavement);
            }
        }
        private void testRightTrack()
        {
            if (rightTrack == null)
            {
                rightTrack = new Pavement3D_Track(parentPavement);
            }
        }

        /// <summary>
        /// The track must already exist, and removing a part the track does not contain leaves it
        /// unchanged.
        /// </summary>
        public void DelLeftPart(TrackSegmentBase toDel)
        {
            bool removed = leftTrack.trackparts.Remove(toDel);
        }

        public void DelRightPart(TrackSegmentBase toDel)
        {
            bool removed = rightTrack.trackparts.Remove(toDel);
        }

        public void AddLeftPart(TrackSegment newSeg)
        {
            testLeftTrack();
            leftTrack.AddTrackSegment(newSeg);
        }

        public void AddRightPart(TrackSegment newSeg)
        {
            testRightTrack();
            rightTrack.AddTrackSegment(newSeg);
        }

        public void AddBreakLineLeft(CommonDataNamedLine sourceLine)
        {
            testLeftTrack();
            leftTrack.AddLineSegment(sourceLine);
        }

        public void AddBreaklineRight(CommonDataNamedLine sourceLine)
        {
            testRightTrack();
            rightTrack.AddLineSegment(sourceLine);
        }

        public constrainedPolygon GetPlanumKink()
        {
            return kinkPoly;
        }
        public void ClearKinkPoly()
        {
            kinkPoly?.hull.Clear();
        }

        /// <summary>
        /// only for dev purpose
        /// </summary>
        /// <returns></returns>
        public CommonDataNamedLine GetKink()
        {
            // Copies the hull vertices, in hull order, into a new line. The result is null when no
            // kink polygon has been created.
            if (kinkPoly == null)
            {
                return null;
            }
            CommonDataNamedLine newLine = new CommonDataNamedLine()
            {
                Name = "drawKinkControl_dev"
            };
            foreach (constrainedTriangulationVertex cP in kinkPoly.hull)
            {
                newLine.VertexList.Add(new CommonDataLineVertex(cP));
            }
            return newLine;
        }


        /// <summary>
        /// Both lines need at least two vertices. The distances decide which border end to test.
        /// When the border runs with the axis (start nearer start, end nearer end), its first
        /// vertex is used, and otherwise its last. The side is then judged against the first axis
        /// segment only.
        /// </summary>
        public bool IsOnLefttSide(PavementBorderLine borderPart)
        {
            if (axis.VertexList.Count < 2)
            {
                throw new Exception("we need at least two points to draw an axis");
            }
            if (borderPart.VertexList.Count < 2)
            {
                throw new Exception("we need at least two points to draw border parts");
            }

            // get the start or end to orient the axisside, if axis is between start and end
            double axisStartFirst = GeoTool.Get().PointDistance(axis.VertexList[0], borderPart.VertexList[0]);
            double axisStartLast = GeoTool.Get().PointDistance(axis.VertexList[0], borderPart.VertexList.Last());
            double axisEndFirst = GeoTool.Get().PointDistance(axis.VertexList.Last(), borderPart.VertexList[0]);
            double axisEndLast = GeoTool.Get().PointDistance(axis.VertexList.Last(), borderPart.VertexList.Last());
            if (axisStartFirst < axisStartLast && axisEndLast < axisEndFirst)
            {
                // compare line end of track and edge beginning of bz part  
                return GeoTool.Get().GetIsLeftSide(axis.VertexList[0], axis.VertexList[1], borderPart.VertexList[0]);
            }
            else
            {
                // compare edge end of track and edge beginning of bz part  
                return GeoTool.Get().GetIsLeftSide(axis.VertexList[0], axis.VertexList[1], borderPart.VertexList.Last());
            }
        }

        /// <summary>
        /// The slope is taken in radians by Math.Tan. For example, parallelDist 3, overhang 0.5,
        /// previousZ 0.2 and slope 0.1 give sideDist 3.5 and deltaZ ≈ 0.2502. The method always
        /// returns true.
        /// </summary>
        public bool CalculateUpperPointValues(double pavementSlope, double parallelDist, double previousZ, double overhang, out double sideDist, out double deltaZ)
        {
            sideDist = parallelDist + overhang;
            deltaZ = previousZ + (overhang * Math.Tan(pavementSlope));
            return true;
        }

        /// <summary>
        /// Works in a local cross-section frame with the offset as X and the height as Y, and the
        /// origin at the reference point of this vertex. It intersects a planum line starting below
        /// the opposite-track point with a drop-off line from (0, −LastThickness). The hit's X
        /// becomes sideDist and its |Y| becomes thickness. It returns false when slopes are missing
        /// or the lines do not meet.
        /// </summary>
        public bool CalculatePLanumPointValues(CommonDataLineVertex originalVertex, bool isRight, double pavemSideSlope, double LastThickness, double totalThickness,
            out double sideDist, out double thickness, out double kinkDist)
        {
            // different format for debug output draw a cross
            const int dbgd = 2;
            sideDist = 0;
            thickness = 0;
            kinkDist = 0;

            string dbgString = "";
            double currentWayFactor = GetPavementSlopeAtPoint(originalVertex, isRight, out double dist, out double axisStation);

            bool success = pavementSlopeDef.GetPlanumSlopesAtStation(axisStation, out double slopeLeft,
                out double slopeRight);
            if (!success)
            {
                return false;
            }

            double targetLineX = 0;

            // targetLineX is −1 on the side named by the slope comparison and ±(dist − 1) on the
            // other. For example, dist 6 and slopeLeft −2 < slopeRight 2 give a left vertex 5.
            // With way factor 0.02 and total thickness 0.6, epp1 becomes (5, 0.1) and epp1_2
            // becomes (5, −0.5).
            if (slopeLeft < slopeRight)
            {
                if (isRight)
                {
                    // no change calculated by fortschritt einfache neigung
                    targetLineX = -1;
                }
                else
                {
                    targetLineX = dist - 1;
                }
            }
            else
            {
                if (isRight)
                {
                    targetLineX = -1 * (dist - 1);
                }
                else
                {
                    targetLineX = -1;
                }
            }
            dbgString = garvotorFormat.format(axisStation, dbgd);
            GeoPoint epp1 = new GeoPoint(targetLineX, Math.Abs(targetLineX) * currentWayFactor);
            GeoPoint epp1_2 = new GeoPoint(targetLineX, epp1.Y - totalThickness);

            // The planum direction comes from the slope in percent, and the drop-off direction
            // from 1 / pavemSideSlope. The left side uses π minus the arctangent and the right
            // side 2π plus or minus it, each with a line length of 20 pointing the respective way.
            double planumSlope = slopeLeft;
            double plumSlopeStatic = -20;
            double angleStateInTurn = Math.PI - Math.Atan(planumSlope / 100);
            double angleDropOff = Math.PI - Math.Atan(1 / pavemSideSlope);
            if (isRight)
            {
                planumSlope = slopeRight;
                plumSlopeStatic = 20;
                double circleRad = 2 * Math.PI;
                angleStateInTurn = circleRad + Math.Atan(planumSlope / 100);
                angleStateInTurn = GeoTool.Get().TrimAngle(angleStateInTurn);
                angleDropOff = circleRad - Math.Atan(1 / pavemSideSlope);
                // save for the output
                kinkDist = targetLineX;

                dbgString += " rechts ";
            }

            GeoPoint epp2 = new GeoPoint(); ;
            GeoPoint ogp1 = new GeoPoint(0, LastThickness * -1);
            GeoPoint ogp1_2 = new GeoPoint();
            // technically this should be the first point in the pavement end
            GeoTool.Get().CalculatePointVector(epp1_2, plumSlopeStatic, angleStateInTurn, ref epp2);
            GeoTool.Get().CalculatePointVector(ogp1, plumSlopeStatic, angleDropOff, ref ogp1_2);

            GeoPoint cutp2 = new GeoPoint();


            // Every outcome other than no meet is accepted, and the debug cross is drawn with
            // DoEvents so it shows during long runs.
            if (GeoTool.Get().GetMeetPoint(epp1_2, epp2, ogp1, ogp1_2, ref cutp2) != GeoTool.MeetPointDef.MeetNot)
            {
                dbgString += $"{garvotorFormat.format(cutp2.X, dbgd)};{garvotorFormat.format(cutp2.Y, dbgd)}";
                garbeTec.clsPavementDebugCPTool.drawDebug(new GeoLine(epp1, new GeoPoint(0, 0)), new GeoLine(epp1_2, epp2), new GeoLine(ogp1, ogp1_2), cutp2, dbgString);
                Application.DoEvents();
                sideDist = cutp2.X;
                thickness = Math.Abs(cutp2.Y);
                return true;
            }
            return false;

        }

        /// <summary>
        /// get the way the left/right border takes from one side to the other side
        /// </summary>
        /// <param name="lV"></param>
        /// <param name="dist"></param>
        /// <param name="axiStation"></param>
        /// <returns></returns>
        public double GetPavementSlopeAtPoint(CommonDataLineVertex lV, bool isRight, out double dist, out double axiStation)
        {
            // A right vertex is cut against the left track polyline and a left vertex against the
            // right one, each cached on first use. The return value is (cut Z − vertex Z) /
            // distance. For example, 10.12 against 10.00 over 6 gives 0.02. The result is 0 when
            // there is no cut or the distance is 0, and dist is 0 when no cut exists.
            if (_axisdef == null)
            {
                IniAxisDef();
            }
            _axisdef.GetStationByPoint(new GeoPoint(lV.X, lV.Y), out axiStation, true);
            GeoLine CutLine = new GeoLine();
            GeoPoint axisP = new GeoPoint();
            bool success = _axisdef.CreateLineAtStationWithBiSection(axiStation, 15, 15, ref CutLine, ref axisP);
            GeoObjectPolyline3D currentPoly = null;
            if (isRight)
            {
                if (leftPoly == null)
                {
                    leftPoly = leftTrack.TrackLine3D;
                }
                currentPoly = leftPoly;
            }
            else
            {
                if (rightPoly == null)
                {
                    rightPoly = rightTrack.TrackLine3D;
                }
                currentPoly = rightPoly;
            }
            // An empty polyline only raises a message box, and the cut below then finds nothing
            // and yields null.
            if (currentPoly.PL.Count < 1)
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Uneinheitliche Geometrie, bitte prüfen", "Fehler Pavement");
            }
            GeoPoint3D currentCut3d = GetCutWithTrack(axisP, CutLine, currentPoly);

            // for the quantitative survey draw the line to 0
            dist = 0;
            if (currentCut3d != null)
            {
                // for the quantitative survey draw the line to 0
                dist = GeoTool.Get().PointDistance(lV, currentCut3d);
                if (dist != 0)
                {
                    // vz angle
                    return (currentCut3d.Z - lV.Z) / dist;
                }
            }
            return 0;
        }
        /// <summary>
        /// Walks the polyline segment by segment and keeps only absolute crossings with the
        /// profile, ordered from sortP. The first segment that has a crossing gives the result. Its
        /// Z is interpolated between the segment's vertices by the distance from the segment start.
        /// The result is null when no segment is crossed or the polyline has fewer than two points.
        /// </summary>
        private GeoPoint3D GetCutWithTrack(GeoPoint sortP, GeoLine profile, GeoObjectPolyline3D currentPoly)
        {
            GeoPoint3D currentCut3d = null;
            // find the affected part of the track
            GeoToolIntersection _GeoToolIntersection = new GeoToolIntersection();
            GeoLine CurrentTrackPart = new GeoLine();
            // i starts at one, because there must be a point beeing the start of the line and a point beeing the end of the line
            for (int i = 1; i < currentPoly.PL.Count; i++)
            {
                CurrentTrackPart.SP = (GeoPoint)currentPoly.PL[i - 1];
                CurrentTrackPart.EP = (GeoPoint)currentPoly.PL[i];
                _GeoToolIntersection.SetData(profile, CurrentTrackPart);
                _GeoToolIntersection.SetSortPoint(sortP);
                _GeoToolIntersection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
                if (_GeoToolIntersection.Perform())
                {
                    if (_GeoToolIntersection.GetCutCount() > 0)
                    {
                        // perform orders the cuts by distance
                        GeoToolIntersectionPoint o = _GeoToolIntersection.GetFirst();
                        // x and y are oriented by profile length
                        double distToStart = GeoTool.Get().PointDistance(CurrentTrackPart.SP, o);
                        // z is oriented by track but interpolation is more expensive
                        currentCut3d = GeoTool.Get().InterpolPoint3D(currentPoly.PL[i - 1], currentPoly.PL[i], distToStart);
                        break;
                    }
                }
            }
            return currentCut3d;
        }
        /// <summary>
        /// Each call builds a fresh definition from axis, and when axis is null the previous
        /// _axisdef stays as it was.
        /// </summary>
        private void IniAxisDef()
        {
            if (axis != null)
            {
                _axisdef = new EQPTAxisDef();
                axis.AddLineDataToAxis(_axisdef);
            }
        }
    }
}
#endregion
