/*
 * Models one side border of a pavement and turns it into border vertices, layer profiles, side
 * meshes and macro volumes. Gaps are kept in station order by AddGap. PrepareBorder builds
 * borderLine from the original line and those gaps, and CreateSideSolids and GetInnerPartAsCopy
 * read that borderLine, so PrepareBorder must run before them. Profiles come in through AddProfile
 * and AddVerticalProfile, in order along the border. The query methods read them to build side
 * definitions, hull segments, upper and lower lines, front faces and side triangles.
 * ClearCalculationData drops the profile data but keeps the gaps and the lines.
 */
using dalnoRix;
using ixderen;
using ixderen.Koerper3DFunctions;
using zendaZa;
using zendaZa.torvaRel;
using torvaRel;
using solsaBex;
using solvino.drareTra;
using lorlaZa;
using zendeRa;
using gardeZo;
using torviVik;
using caltaBex;
using caldero;
using zalroRia;
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace priteRia
{
    public class PavementSideShape :SerializationInterface, garvotor_interface_drawable
    {
        /// <summary>
        /// Gets a fresh Guid per instance; in read mode DefineSerializationData assigns the stored
        /// value over it.
        /// </summary>
        public System.Guid sideShapeID = System.Guid.NewGuid();
        /// <summary>
        /// Only the two-argument constructor sets this; after the parameterless constructor it
        /// stays null unless set from outside.
        /// </summary>
        public Pavement3D ParentPavement;                               //just for serialiation callback

        /// <summary>
        /// the original border line as given by project
        /// all other borders (like cuts, layerboarders or axis lines) could be calculated from here
        /// </summary>
        private CommonDataNamedLine originalLine = null;
        /// <summary>
        /// Reads through originalLine, so this throws a NullReferenceException while no line is
        /// assigned, for example after the parameterless constructor or a failed line lookup while
        /// reading.
        /// </summary>
        public string Name
        {
            get 
            {
                return this.originalLine.Name;
            }
        }
        /// <summary>
        /// border line with all defined border markers
        /// </summary>
        private PavementBorderLine borderLine = null;
        /// <summary>
        /// Stays null until PrepareBorder runs or a caller assigns it; CreateSideSolids and
        /// GetInnerPartAsCopy dereference it.
        /// </summary>
        public PavementBorderLine BorderLine
        {
            get { return borderLine; }
            set { borderLine = value; }
        }

        /// <summary>
        /// some additional separate lines
        /// could be info or construction lines
        /// not used at the moment
        /// </summary>
        private List<CommonDataNamedLine> secondaryLines = new List<CommonDataNamedLine>();
        /// <summary>
        /// Read-only wrapper, so callers can't change the list; entries are added with
        /// addSecondaryLine and removed by ClearCalculationData.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<CommonDataNamedLine> SecondaryLines
        {
            get { return secondaryLines.AsReadOnly(); }
        }
        private List<BorderGap> borderGaps = new List<BorderGap>();
        /// <summary>
        /// Read-only view of the gap list, which AddGap keeps sorted; GetStartMode and GetNextMode
        /// read it by index and rely on that order.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<BorderGap> BoderGaps
        {
            get { return borderGaps.AsReadOnly(); }
        }
        public CommonDataNamedLine OriginalLine {
            get {
                return this.originalLine; 
            }
        }
        /// <summary>
        /// Profiles keep insertion order, which is the order along the border; GetFrontFacePoints
        /// takes the first one for the start face and the last one for the end face.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<PavementProfileBase> Profiles
        {
            get { return this.profiles.AsReadOnly(); }
        }
        /// <summary>
        /// Filled by AddVerticalProfile and reset to null by ClearCalculationData; while null, the
        /// vertical point lookups return false.
        /// </summary>
        private PavementProfileSingle verticalStart = null;
        private PavementProfileSingle verticalEnd = null;

        public PavementProfileSingle VerticalStart
        {
            get { return this.verticalStart; }
        }
        public PavementProfileSingle VerticalEnd
        {
            get { return this.verticalEnd; }
        }
        private List<PavementProfileBase> profiles = new List<PavementProfileBase>();
        /// <summary>
        /// Takes the border line as given and the owning pavement; no profiles, gaps or borderLine
        /// exist yet.
        /// </summary>
        public PavementSideShape(Pavement3D pavement, CommonDataNamedLine newLine)
        {
            this.originalLine = newLine;
            this.ParentPavement = pavement;
        }

        /// <summary>
        /// Leaves originalLine null; DefineSerializationData assigns it in read mode by looking up
        /// the stored guid.
        /// </summary>
        public PavementSideShape()
        {
        }

        /// <summary>
        /// Gaps are tested as half-open intervals [startStat, endStat), and the first gap that
        /// matches decides. For example, with a gap from 10 to 20, station 10 asks that gap and
        /// station 20 falls through to the next gap or to false.
        /// </summary>
        public bool IsVerticalByBorder(double station)
        {
            foreach (BorderGap gap in this.borderGaps)
            {
                if (gap.startStat <= station && gap.endStat > station)
                    return gap.IsVerticalByBorder();

            }
            return false;
        }

        public override string ToString()
        {
            return "ShapeLine: " + this.originalLine.Name;
        }

        /// <summary>
        /// One method serves reading and writing. The calls run in the same order in both modes:
        /// version, shape guid, gap list, line guid. Changing that order in one branch would
        /// misalign the stream.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1); 
            this.sideShapeID = cb.AddGUID(this.sideShapeID);

            cb.AddGenericObjectList(this.borderGaps);

            System.Guid guid = System.Guid.Empty;
            if (cb.IsReadMode() == true)
            {
                // Reads the guid of the original line, which the else branch writes at the same
                // position.
                guid = cb.AddGUID(guid);

                // The line comes from the current master project, so that project's line source
                // must already be loaded when a shape is read.
                this.originalLine = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByGuid(guid);
                if (this.originalLine == null)
                {
                    // On a missing line the shape is left without originalLine, so Name, ToString
                    // and the geometry methods would throw afterwards.
                    garvotorMessageBox.ShowMessage("[ERROR][PavementSideShape.DefineSerializationData()] Invalid master line",
                        "auto-pfui");
                    return;
                }
                if (this.originalLine.IsClosed() == true)
                {
                    bool result = this.originalLine.isCounterClockwiseAndReverse(false);
                }
                
            }
            else
            {
                // Write mode needs originalLine to be set; only its guid is stored, not the line
                // itself.
                System.Guid newGuid = cb.AddGUID(this.originalLine.GetID().GetGUID());
            }
        }

        /// <summary>
        /// for display only, not printable
        /// </summary>
        /// <param name="graphiclist"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList graphiclist)
        {
            // Draws the original line, not the computed borderLine, so the display works before
            // PrepareBorder has run.
            graphiclist.AddConnectedCurve2D(this.originalLine.CreateCurve(), 0.2);
            graphiclist.SetConnectedObject(this);
            return true;
        }
        /// <summary>
        /// add a gap
        /// </summary>
        /// <param name="newGap"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool AddGap(BorderGap newGap, out string mssg)
        {
            // Rejects the new gap as soon as any existing gap reports an overlap with its station
            // range, and the message names the first conflicting gap. On success the list is
            // sorted with BorderGap's default comparison, which keeps the station order the border
            // calculation expects.
            mssg = "";
            foreach (BorderGap actG in this.borderGaps)
            {
                if (actG.HasOverlapping(newGap.startStat, newGap.endStat) == true)
                {
                    mssg = "gap is overlapping gap " + actG.ToString();
                    return false;
                }
            }
            this.borderGaps.Add(newGap);
            this.borderGaps.Sort();
            return true;
        }

        /// <summary>
        /// Updates in place every stored gap equal to actGap. Unlike AddGap it neither checks
        /// overlaps nor re-sorts, so callers must keep the new stations consistent with the
        /// neighbouring gaps.
        /// </summary>
        public void changeGap(BorderGap actGap, string descr, double s1, double s2, double width, double offset, garvotorProfileMacro actMacro)
        {
            foreach (BorderGap bGap in this.borderGaps)
            {
                if (bGap.Equals(actGap) == true)
                {
                    bGap.description = descr;
                    bGap.startStat = s1;
                    bGap.endStat = s2;
                    bGap.MacroOffset = offset;
                    bGap.MacroWidth = width;
                    bGap.InternalMacro = actMacro;
                }
            }
        }

        /// <summary>
        /// Removes the first gap equal to delG; if there is none, nothing changes.
        /// </summary>
        public void delGap(BorderGap delG)
        {
            bool removed = this.borderGaps.Remove(delG);
        }

        /// <summary>
        /// Appends without any check, so callers must add profiles in border order.
        /// </summary>
        public void AddProfile(PavementProfileBase newProf)
        {
            this.profiles.Add(newProf);
        }
        #region section left right

        /// <summary>
        /// adds a vertical profile at the start or the end of the border
        /// </summary>
        /// <param name="vert"></param>
        /// <param name="options"></param>
        /// <param name="isStart"></param>
        public void AddVerticalProfile(PavementBorderVertex vert, ProfileOptions options, bool isStart)
        {
            // Only vertices of type vertical get a profile; any other type returns without
            // changing verticalStart or verticalEnd.
            if (vert.VertexType != VertexTypes.vertical)
            {
                return;
            }

            PavementProfileSingle newProfile = new PavementProfileSingle(new constrainedTriangulationVertex(vert.X, vert.Y, vert.Z));

            double sigma = 0.0;
            PavementProfilePoint newPoint;
            // The first point has no layer and sits at the vertex itself; the vertical point
            // lookups use it as the top of the first layer.
            newProfile.AddPoint(new PavementProfilePoint() 
            { 
                TriangulationPoint = new constrainedTriangulationVertex(vert.X, vert.Y, vert.Z) 
            });
            // sigma adds up the layer thicknesses, each divided by the cosine of the slope in
            // radians, and each layer point is placed at vert.Z minus that running sum. Example:
            // thicknesses 0.04 and 0.08 with slope 0 give Z-0.04 and Z-0.12; with a slope of 60°,
            // where the cosine is 0.5, they give Z-0.08 and Z-0.24.
            foreach (GARVOTOR_Schicht layer2 in options.layerDef.SchichtenList)
            {
                sigma += (layer2.IF_GetDicke() / Math.Cos(options.pavementSlopeRAD));
                newPoint = new PavementProfilePoint(layer2);
                newPoint.AbsolutXCP = 0.0;
                newPoint.AbsolutZCP = vert.Z - sigma;
                newPoint.TriangulationPoint = new constrainedTriangulationVertex(vert.X, vert.Y, vert.Z - sigma);
                newProfile.AddPoint(newPoint);
            }
            // A later call for the same end replaces the earlier profile.
            if (isStart == true)
            {
                this.verticalStart = newProfile;
            }
            else
            {
                this.verticalEnd = newProfile;
            }
        }
        /// <summary>
        /// Gives one side definition per single profile and two per double profile, in profile
        /// order. With isFirstLayer each definition uses the profile origin; otherwise it uses the
        /// point of the given layer. The vertical flag always comes from the first point of the
        /// profile. Any profile that isn't single is treated as PavementProfileDouble, so other
        /// subtypes would fail on the cast result.
        /// </summary>
        public List<SsoSideDef> GetSideDefinition(EQPAxisTool.EQPTAxisDef axisdef, GARVOTOR_Schicht layer, bool isFirstLayer)
        {
            List<SsoSideDef> definitons = new List<SsoSideDef>();
            constrainedTriangulationVertex vertex = null;
            for (int i = 0; i < this.profiles.Count; i++)
            {
                if (this.profiles[i] is PavementProfileSingle == true)
                {
                    if (isFirstLayer == true)
                        vertex = this.profiles[i].GetOrigin();
                    else
                        vertex = (this.profiles[i] as PavementProfileSingle).GetPointByLayer(layer).TriangulationPoint;
                    definitons.Add(new SsoSideDef(vertex, (this.profiles[i] as PavementProfileSingle).PointList[0].IsVertical, this));
                }
                else
                {
                    constrainedTriangulationVertex vertex2 = null;
                    if (isFirstLayer == true)
                    {
                        vertex = (this.profiles[i] as PavementProfileDouble).FirstProfile.GetOrigin();
                        vertex2 = (this.profiles[i] as PavementProfileDouble).SecondProfile.GetOrigin();
                    }
                    else
                    {
                        vertex = (this.profiles[i] as PavementProfileDouble).FirstProfile.GetPointByLayer(layer).TriangulationPoint;
                        vertex2 = (this.profiles[i] as PavementProfileDouble).SecondProfile.GetPointByLayer(layer).TriangulationPoint;
                    }
                    // The shift is 0.002 along the axis station; see MoveVertexAlongAxis for how
                    // the lateral distance is kept.
                    vertex2 = MoveVertexAlongAxis(axisdef, vertex2, 0.002);// otherwise points are identical
                    definitons.Add(new SsoSideDef(vertex, (this.profiles[i] as PavementProfileDouble).FirstProfile.PointList[0].IsVertical, this));
                    definitons.Add(new SsoSideDef(vertex2, (this.profiles[i] as PavementProfileDouble).SecondProfile.PointList[0].IsVertical, this));
                }
            }
            return definitons;
        }
        /// <summary>
        /// Moves a vertex forward along the axis while keeping its lateral distance and height. The
        /// station comes from the axis, and the sign is -1 on the left side and +1 otherwise. The
        /// distance is measured in 2D to the axis point of a 30/30 cross line at that station.
        /// Example: a vertex at station 100, 3.5 left of the axis, with offset 0.002 becomes the
        /// axis point at station 100.002 with lateral -3.5 and the same Z. Throws if no station can
        /// be found.
        /// </summary>
        private constrainedTriangulationVertex MoveVertexAlongAxis(EQPAxisTool.EQPTAxisDef axisdef, constrainedTriangulationVertex vertex2, double offset)
        {
            double vertexStation;
            if (!axisdef.GetStationByPoint(vertex2, out vertexStation))
            {
                throw new Exception("error determining station of vertex in axis");
            }
            double sideMx = 1;
            if (axisdef.GetPointSide(vertex2) == GeoTool.SideDef.SideLeft)
                sideMx = -1;

            GeoLine bisecLine = new GeoLine();
            GeoPoint intersectingPoint = new GeoPoint();

            var result = axisdef.CreateLineAtStationWithBiSection(vertexStation, 30.0, 30.0, ref bisecLine, ref intersectingPoint);
            double disttGoalOnLine = PointExtensions.Distance2DTo(vertex2, intersectingPoint);
            GeoPoint3D targetPoint = new GeoPoint3D();
            int out3;
            axisdef.GetPoint3D(vertexStation + offset, disttGoalOnLine * sideMx, vertex2.Z, targetPoint, out out3);
            return new constrainedTriangulationVertex(targetPoint.X, targetPoint.Y, targetPoint.Z);
        }

        /// <summary>
        /// Returns one origin per profile, so a double profile adds a single vertex here, unlike
        /// GetSideDefinition.
        /// </summary>
        public List<constrainedTriangulationVertex> GetUpperHullSegment()
        {
            List<constrainedTriangulationVertex> newVertexList = new List<constrainedTriangulationVertex>();
            for (int i = 0; i < this.profiles.Count; i++)
            {
                newVertexList.Add(this.profiles[i].GetOrigin());
            }
            return newVertexList;
        }
        /// <summary>
        /// Joins the upper points of every profile for the layer in profile order. With no profiles
        /// it falls back to a copy of the original line, which then carries the copy's name instead
        /// of the built one.
        /// </summary>
        public CommonDataNamedLine GetUpperLine(GARVOTOR_Schicht layer, bool close = false)
        {
            CommonDataNamedLine newLine = new CommonDataNamedLine() { Name = this.originalLine.Name + "-up-" + layer._Name + "-SinglePoints" };
            if (profiles.Count > 0)
            {
                foreach (PavementProfileBase prof in profiles)
                {
                    foreach (constrainedTriangulationVertex vertex in prof.GetUpperPoints(layer))
                    {
                        newLine.AddNewPoint(vertex);
                    }
                }
            }
            else
            {
                newLine = this.originalLine.CreateCopy();
            }
            if (close == true)
                newLine.Close();
            return newLine;
        }

        /// <summary>
        /// Built from GetLowerHullSegment, so the points follow profile order; close only closes
        /// the line and adds no points.
        /// </summary>
        public CommonDataNamedLine GetLowerLine(GARVOTOR_Schicht layer, bool close = false)
        {
            CommonDataNamedLine newLine = new CommonDataNamedLine() { Name = this.originalLine.Name + "-up-" + layer._Name };
            foreach (constrainedTriangulationVertex vertex in GetLowerHullSegment(layer))
            {
                newLine.AddNewPoint(vertex);
            }
            if (close == true)
                newLine.Close();
            return newLine;
        }

        /// <summary>
        /// Concatenates the lowest points of each profile for the layer; an empty profile list
        /// gives an empty result.
        /// </summary>
        public List<constrainedTriangulationVertex> GetLowerHullSegment(GARVOTOR_Schicht layer)
        {
            List<constrainedTriangulationVertex> newVertexList = new List<constrainedTriangulationVertex>();
            for (int i = 0; i < this.profiles.Count; i++)
            {
                newVertexList.AddRange(this.profiles[i].GetLowestPoints(layer));
            }            
            return newVertexList;
        }


        /// <summary>
        /// Collects every polyline that each profile returns, in profile order.
        /// </summary>
        public List<GeoObjectPolyline> GetSideProfiles()
        {
            List<GeoObjectPolyline> faceProfiles = new List<GeoObjectPolyline>();

            foreach(var profile in this.profiles)
            {
                faceProfiles.AddRange(profile.GetProfile());
            }
            return faceProfiles;
        }
        #endregion

        /// <summary>
        /// new version use only constrained triangulation point
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isStart"></param>
        /// <param name="newVertexList"></param>
        /// <returns></returns>
        public bool TryGetVerticalPointListConstrained(GARVOTOR_Schicht layer, bool isStart, out List<constrainedTriangulationVertex> newVertexList)
        {
            // The list is always created, even when the method returns false.
            newVertexList = new List<constrainedTriangulationVertex>();
            // start by start or end
            PavementProfileSingle pProfile = this.verticalStart;
            if (isStart == false)
                pProfile = this.verticalEnd;

            // Fails when AddVerticalProfile was never called for this end or ClearCalculationData
            // has reset it.
            if (pProfile == null)
                return false;

            // startVertex follows the last point with a layer that came before the match, starting
            // at the top point. The result is the top and bottom of the requested layer's vertical
            // face. Example: points top, L1, L2; asking for L2 gives [L1 point, L2 point], asking
            // for L1 gives [top, L1 point], and at the end both lists are reversed.
            constrainedTriangulationVertex startVertex = pProfile.PointList[0].TriangulationPoint;
            foreach (PavementProfilePoint pPoint in pProfile.PointList)
            {
                if(pPoint.Connectedlayer != null)
                {
                    if (pPoint.Connectedlayer.Equals(layer) == true)
                    {
                        if (startVertex != null)
                            newVertexList.Add(startVertex);
                        newVertexList.Add(pPoint.TriangulationPoint);
                        if (isStart == false)
                            newVertexList.Reverse();
                        return true;
                    }
                    else
                    {
                        startVertex = pPoint.TriangulationPoint;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Unlike the list variant, this returns only the layer's own point, built as a new vertex
        /// from it; it returns false when there is no vertical profile or no point for the layer.
        /// </summary>
        public bool TryGetVerticalPointConstrained(GARVOTOR_Schicht layer, bool isStart, out constrainedTriangulationVertex newVertex)
        {
            newVertex = null;
            // start by start or end
            PavementProfileSingle pProfile = this.verticalStart;
            if (isStart == false)
                pProfile = this.verticalEnd;

            if (pProfile == null)
                return false;
            foreach (PavementProfilePoint pPoint in pProfile.PointList)
            {
                if (pPoint.Connectedlayer != null)
                {
                    if (pPoint.Connectedlayer.Equals(layer) == true)
                    {
                        newVertex = new constrainedTriangulationVertex(pPoint.TriangulationPoint);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// better triangulation if first all faces are tesselated and than the hole package
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isStart"></param>
        /// <returns></returns>
        public List<TriangulationPoint> GetFrontFacePoints(GARVOTOR_Schicht layer, bool isStart)
        {
            // Needs at least one profile: profiles[0] and Last() both throw on an empty list. The
            // start face is reversed so both faces come out in opposite order relative to the
            // border direction.
            List<constrainedTriangulationVertex> cVertexList;
            if (isStart == true)
            {
                cVertexList = profiles[0].GetFrontSidePoints(layer);
                cVertexList.Reverse();
            }
            else
            {
                cVertexList = profiles.Last().GetFrontSidePoints(layer);
            }            
            List<TriangulationPoint> vertexList = new List<TriangulationPoint>();
            foreach (var cVertex in cVertexList)
            {
                vertexList.Add(new TriangulationPoint(cVertex.X, cVertex.Y, cVertex.Z));
            }
            return vertexList;
        }

       
        #region SIDE TRIANGULATION part for solids
        /// <summary>
        /// Builds one side edge per single profile and two per double profile. Each edge holds the
        /// layer's side points, stacked by point index. edgesVerified[k] collects point k of every
        /// edge, in border order. With isHole, point k of the first edge is appended to close the
        /// ring. Needs at least one profile, since sideEdges[0] is read.
        /// </summary>
        public List<valtenia.VectorGeometry.Triangle> GetSideTriangles(GARVOTOR_Schicht layer, bool isHole, out List<constrainedTriangulationVertex> lowerBorder)
        {
            List<valtenia.VectorGeometry.Triangle> newMesh = new List<valtenia.VectorGeometry.Triangle>();
            List<SideEdge> sideEdges = new List<SideEdge>();
            foreach (PavementProfileBase prProfile in profiles)
            {
                if (prProfile is PavementProfileSingle)
                {
                    sideEdges.Add(new SideEdge((prProfile as PavementProfileSingle).GetSidePoints(layer), "profile"));
                }
                else
                {
                    sideEdges.Add(new SideEdge((prProfile as PavementProfileDouble).FirstProfile.GetSidePoints(layer), "profileDouble"));
                    sideEdges.Add(new SideEdge((prProfile as PavementProfileDouble).SecondProfile.GetSidePoints(layer), "profileDouble"));
                }
            }
            List<List<constrainedTriangulationVertex>> edgesVerified = new List<List<constrainedTriangulationVertex>>();
            for (int actPointIn = 0; actPointIn < sideEdges[0].InternalList.Count; actPointIn++)
            {
                List<constrainedTriangulationVertex> test;
                test = new List<constrainedTriangulationVertex>(sideEdges.Count);
                for (int actEdge = 0; actEdge < sideEdges.Count; actEdge++)
                {
                    // The count of the first edge sets the number of rows. A shorter edge aborts
                    // with a message, a null lowerBorder and the mesh built so far, which is still
                    // empty because this check runs in the first row. Longer edges have their
                    // extra points ignored.
                    if (sideEdges[actEdge].InternalList.Count < sideEdges[0].InternalList.Count)
                    {
                        DialogResult result = garvotorMessageBox.ShowMessage(this.Name +
                            " [ERROR] follow-up vertex has wrong vertex count mode, in.Step: " +
                            actEdge.ToString(),
                            "ERROR auto-pavement"
                            );
                        lowerBorder = null;
                        return newMesh;
                    }
                    test.Add(sideEdges[actEdge].InternalList[actPointIn]);
                }
                if (isHole == true)
                {
                    test.Add(sideEdges[0].InternalList[actPointIn]);
                }
                test.ConcentrateSelfIntersections();
                edgesVerified.Add(test);
            }
            // The outer index runs over point rows and the inner index over edges, so each step
            // meshes the quad between rows k-1 and k and edges j-1 and j.
            for (int actEdgeIn = 1; actEdgeIn < edgesVerified.Count; actEdgeIn++)
            {
                for (int actPointIn = 1; actPointIn < edgesVerified[actEdgeIn].Count; actPointIn++)
                {
                    // triangulation
                    newMesh.AddRange(GetTriangles(edgesVerified[actEdgeIn - 1][actPointIn - 1],
                        edgesVerified[actEdgeIn][actPointIn - 1],
                        edgesVerified[actEdgeIn - 1][actPointIn], edgesVerified[actEdgeIn][actPointIn]));
                }
            }
            // The lower border is the last row of points, bracketed by the vertical start and end
            // points of the layer when the layer's _WinkelRechts is above 5 and those points
            // exist.
            lowerBorder = new List<constrainedTriangulationVertex>();
            if (layer._WinkelRechts > 5)
            {
                constrainedTriangulationVertex beginVert;
                if (TryGetVerticalPointConstrained(layer, true, out beginVert))
                    lowerBorder.Add(beginVert);
            }

            // edgesVerified.Last() throws when the first edge has no points; with isHole this row
            // also ends with a repeat of its first point.
            lowerBorder.AddRange(edgesVerified.Last());

            constrainedTriangulationVertex endVert;
            if (layer._WinkelRechts > 5 && TryGetVerticalPointConstrained(layer, false, out endVert))
                lowerBorder.Add(endVert);

            return newMesh;
        }
        /// <summary>
        /// Splits the quad into the triangles (previousV1, previousV2, currentV2) and (currentV2,
        /// currentV1, previousV1). TryCreate may reject either one, and only created triangles are
        /// added.
        /// </summary>
        private List<valtenia.VectorGeometry.Triangle> GetTriangles(constrainedTriangulationVertex previousV1, constrainedTriangulationVertex previousV2,
            constrainedTriangulationVertex currentV1, constrainedTriangulationVertex currentV2)
        {
            List<valtenia.VectorGeometry.Triangle> newMesh = new List<valtenia.VectorGeometry.Triangle>();
            valtenia.VectorGeometry.Triangle newTri = null;
            // When previousV1 and currentV1 lie within 0.001 in both X and Y, they lie on one
            // vertical line, and only the first triangle is tried. Example: (0, 0, 1) and (0, 0,
            // 0.5) give at most one triangle.
            if (Math.Abs(previousV1.X - currentV1.X) < 0.001)
            {// do not create triangles on vertical lines with collinear points
                if (Math.Abs(previousV1.Y - currentV1.Y) < 0.001)
                {
                    // no angled triangles needed because of vertical line
                    // but checking if this 2 line is existing
                    if (valtenia.VectorGeometry.Triangle.TryCreate(previousV1, previousV2, currentV2, out newTri))
                        newMesh.Add(newTri);
                    return newMesh;
                }
            }
            if (valtenia.VectorGeometry.Triangle.TryCreate(previousV1, previousV2, currentV2, out newTri))
                newMesh.Add(newTri);

            if (valtenia.VectorGeometry.Triangle.TryCreate(currentV2, currentV1, previousV1, out newTri))
                newMesh.Add(newTri);
            return newMesh;
        }
        #endregion

        public void addSecondaryLine(CommonDataNamedLine newLine)
        {
            this.secondaryLines.Add(newLine);
        }

        /// <summary>
        /// Resets only the data derived from profiles; the gaps, originalLine and borderLine stay,
        /// so PrepareBorder doesn't need to run again.
        /// </summary>
        public void ClearCalculationData()
        {
            this.secondaryLines.Clear();
            this.profiles.Clear();
            this.verticalStart = null;
            this.verticalEnd = null;
        }
       
        
        #region BORDER CALCULATION      
        /// <summary>
        /// True only for exactly one gap that starts below 0.001 and ends within 0.001 of the
        /// original line's 2D length. Example: with length 120.0, a gap from 0 to 119.9995 counts
        /// as complete; two gaps never do.
        /// </summary>
        public bool IsCompleteGap()
        {
            if (this.borderGaps.Count == 1)
            {
                if (this.borderGaps[0].startStat < 0.001)
                {
                    if (Math.Abs(this.borderGaps[0].endStat - this.originalLine.CalculateLength2D()) < 0.001)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the type of the first gap when it starts at station 0 within 0.001, and unkown
        /// otherwise; this depends on the list being sorted.
        /// </summary>
        private GapTypeModes GetStartMode()
        {
            if (this.BoderGaps.Count == 0)
                return GapTypeModes.unkown;
            if (this.BoderGaps[0].startStat < 0.001)
            {
                return this.BoderGaps[0].GetGapType();
            }
            return GapTypeModes.unkown;
        }
        /// <summary>
        /// Returns the type of the gap right after lastGap when that gap starts less than 0.001
        /// after lastGap's end. Example: gaps 0–10 and 10–25 give the second gap's type, gaps 0–10
        /// and 12–25 give unkown. It also returns unkown for a single gap, for the last gap and for
        /// a gap that isn't found.
        /// </summary>
        private GapTypeModes GetNextMode(BorderGap lastGap)
        {
            if (this.BoderGaps.Count == 1)
                return GapTypeModes.unkown;
            for (int i = 0; i < this.BoderGaps.Count; i++)
            {
                if (this.BoderGaps[i].Equals(lastGap) == true)
                {
                    if (i == this.BoderGaps.Count - 1)
                        return GapTypeModes.unkown;
                    if (this.BoderGaps[i + 1].startStat - this.BoderGaps[i].endStat < 0.001)
                    {
                        return this.BoderGaps[i + 1].GetGapType();
                    }
                    return GapTypeModes.unkown;
                }
            }
            return GapTypeModes.unkown;
        }

        /// <summary>
        /// input parameters
        /// originalLine plus gaps defined in border tab 
        /// output
        /// BorderLine defined the border for every macro item       
        /// </summary>
        public void PrepareBorder()
        {
            // Each call rebuilds borderLine from the original line, so values from an earlier run
            // are dropped.
            this.borderLine = new PavementBorderLine(this.originalLine);
            GapTypeModes actMode = GapTypeModes.unkown;
            // A complete gap needs no inserted vertices: every existing vertex becomes inner, with
            // the gap's width plus offset on both sides and the gap type before and behind.
            if (this.IsCompleteGap() == true)
            {
                actMode = this.BoderGaps[0].GetGapType();
                foreach (PavementBorderVertex vertex in this.borderLine.VertexList)
                {
                    this.SetVertexValues(this.BoderGaps[0].MacroWidth + this.BoderGaps[0].MacroOffset,
                        this.BoderGaps[0], vertex, actMode, actMode, VertextValueTypes.inner);
                    // add only inner
                }
                return;
            }

            double station = 0.0;
            // Computed once before the loop and passed as the type before the start vertex of each
            // gap.
            GapTypeModes previousMode = this.GetStartMode();

            int startIndex = -1;
            int endIndex = -1;
            foreach (BorderGap newBorderGap in this.borderGaps)
            {
                actMode = newBorderGap.GetGapType();
                station = newBorderGap.startStat;
                // The start and end vertices are inserted at the gap stations with the sum of
                // MacroWidth and MacroOffset; a failed insertion throws with the gap description.
                if (this.borderLine.InsertGapVertex(station, VertexTypes.start, actMode,
                    newBorderGap.MacroWidth + newBorderGap.MacroOffset, out startIndex) == false)
                {
                    throw new Exception("Fehler beim einfügen des Einschnitts: " +
                        newBorderGap.description);
                }
                // Sorting by station after each insertion keeps VertexList in border order, so the
                // vertices between startIndex and endIndex are those inside the gap.
                this.SortBorder();
                station = newBorderGap.endStat;
                if (this.borderLine.InsertGapVertex(station, VertexTypes.end, actMode,
                    newBorderGap.MacroWidth + newBorderGap.MacroOffset, out endIndex) == false)
                {
                    throw new Exception("Fehler beim einfügen des Einschnitts: " +
                        newBorderGap.description);
                }
                this.SortBorder();
                this.SetVertexValues(newBorderGap.MacroWidth + newBorderGap.MacroOffset,
                    newBorderGap, this.borderLine.VertexList[startIndex] as PavementBorderVertex,
                    previousMode, actMode, VertextValueTypes.start);

                for (int i = startIndex + 1; i < endIndex; i++)
                {
                    this.SetVertexValues(newBorderGap.MacroWidth + newBorderGap.MacroOffset, newBorderGap,
                        this.borderLine.VertexList[i] as PavementBorderVertex, actMode, actMode, VertextValueTypes.inner);
                }

                // The end vertex gets the type of an adjoining next gap behind it, or unkown when
                // there is a space or no next gap.
                this.SetVertexValues(newBorderGap.MacroWidth + newBorderGap.MacroOffset,
                    newBorderGap, this.borderLine.VertexList[endIndex] as PavementBorderVertex, actMode,
                    this.GetNextMode(newBorderGap), VertextValueTypes.end);
            }
        }

        /// <summary>
        /// Selects which side of a vertex SetVertexValues fills with the gap's offset: behind for
        /// start, both for inner, before for end.
        /// </summary>
        private enum VertextValueTypes { start, end, inner }
        /// <summary>
        /// Sets the gap types on both sides. Start and inner vertices get totalOffset as
        /// MacroOffsetBehind, then inner and end vertices copy MacroOffsetBehind into
        /// MacroOffsetBefore. That order makes an inner vertex carry the same value on both sides.
        /// Example: width 1.5 and offset 0.25 give 1.75 before and behind. An end vertex keeps
        /// whatever MacroOffsetBehind it already had.
        /// </summary>
        private void SetVertexValues(double totalOffset, BorderGap currentGap, PavementBorderVertex vertex,
            GapTypeModes previousType, GapTypeModes currentType, VertextValueTypes VertextValueType)
        {
            vertex.GapTypeBefore = previousType;
            vertex.GapTypeBehind = currentType;

            if (VertextValueType == VertextValueTypes.start || VertextValueType == VertextValueTypes.inner)
            {
                vertex.MacroOffsetBehind = totalOffset;
            }
            if (VertextValueType == VertextValueTypes.inner || VertextValueType == VertextValueTypes.end)
            {
                vertex.MacroOffsetBefore = vertex.MacroOffsetBehind;
            }
        }

        /// <summary>
        /// Casts every entry to PavementBorderVertex, so VertexList may hold only that type, or the
        /// sort throws.
        /// </summary>
        private void SortBorder()
        {
            this.borderLine.VertexList.Sort((fi, si) => ((PavementBorderVertex)fi).Station.CompareTo(((PavementBorderVertex)si).Station));
        }
        #endregion

        #region tesselation

        /// <summary>
        /// Only gaps with a macro produce volumes. Each volume is added to or updated in parentPave
        /// under the pair of gap id and volume guid, and the returned counts are added to
        /// newVolCounter. The volumes whose name matches the macro's deepest area are returned.
        /// Needs borderLine from PrepareBorder.
        /// </summary>
        public List<VolumeObject3D> CreateSideSolids(Pavement3D parentPave, ref int newVolCounter, ref int changeCounter, bool isHole)
        {
            List<VolumeObject3D> mainAreas = new List<zalroRia.VolumeObject3D>();
            double startStation = 0.0;
            double actStationEnd = 0.0;

            foreach (BorderGap bG in this.borderGaps)
            {
                if (bG.InternalMacro == null)
                    continue;
                // The end station is the gap length rounded to three decimals minus 0.001.
                // Example: a gap from 12.3456 to 30 has length 17.6544, which rounds to 17.654 and
                // gives 17.653.
                actStationEnd = Math.Round((bG.endStat - bG.startStat), 3) - 0.001;// stations are limmited from 0 to Length

                ToolClassVolumeObjectStation vStation = new ToolClassVolumeObjectStation();
                vStation.Stations.Add(startStation, new VolumeObjectStationContainer());
                vStation.Stations.Add(actStationEnd, new VolumeObjectStationContainer());
                List<VolumeObjectMakroStationContainer> stations = new List<VolumeObjectMakroStationContainer>();
                stations.Add(new VolumeObjectMakroStationContainer(startStation, bG.InternalMacro));
                vStation.MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(stations.ToDictionary(x => x.Station, x => x));

                if (bG.InternalMacro != null)
                {
                    ToolVolumeObjectOutOfMakroCreate newOne = new ToolVolumeObjectOutOfMakroCreate();
                    var newline = this.GetInnerPartAsCopy(bG);
                    // For a hole the line is reversed before the volumes are built, so they come
                    // out with the opposite direction.
                    if (isHole == true)
                        newline.Reverse();
                    List<VolumeObject3D> needed = new TC_VolumeByLongitudinalLines().CreateVolumeByLogitudinalLines(newline, bG.InternalMacro, new macroPoint());
                    partOfMacro toCompare = TC_MacroAnalyser.getDeepestArea(bG.InternalMacro);
                    foreach (VolumeObject3D obj in needed)
                    {
                        newVolCounter += parentPave.AddOrUpdateVolume(obj,
                        new IdTuple(bG.gapID, obj.GetID().GetGUID()), ref changeCounter);
                        if (obj._Name == toCompare._Name)
                        {
                            mainAreas.Add(obj);
                        }
                    }
                }
            }
            return mainAreas;
        }
        /// <summary>
        /// Measures against borderLine, not originalLine, so PrepareBorder must have run. A gap
        /// covering the whole border within 0.001 gets a full copy; any other gap gets the part
        /// between its stations.
        /// </summary>
        public CommonDataNamedLine GetInnerPartAsCopy(BorderGap bG)
        {
            CommonDataNamedLine newLine = null;
            double borderLength = this.borderLine.CalculateLength2D();
            if (bG.startStat < 0.001)
            {
                if (bG.endStat > borderLength - 0.001)
                {
                    newLine = this.borderLine.CreateCopy();
                }
            }
            if (newLine == null)
                newLine = CommonDataNamedLine.GetInnerPartAsCopy(this.borderLine, bG.startStat, bG.endStat);
            
            // Ends that reach the border's start or end change the first or last segment by 0.002.
            // This needs at least two vertices; shorter lines are returned unchanged.
            if(newLine.VertexList.Count > 1)
            {
                if (bG.startStat < 0.001)
                {
                    GeoTool.Get().LineChangeLength(newLine.VertexList[0], newLine.VertexList[1], 0.002, 0.0);
                }
                if (bG.endStat > borderLength - 0.001)
                {
                    bool result = GeoTool.Get().LineChangeLength(newLine.VertexList[newLine.VertexList.Count - 2], newLine.VertexList.Last(), 0.0, 0.002);
                }
            }
            return newLine;
        }
        #endregion
    }
}
