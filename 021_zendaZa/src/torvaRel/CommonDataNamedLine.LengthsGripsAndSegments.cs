/*
 * Measures, offsets, edits and splits a polyline whose vertices may each carry an arc radius that
 * shapes the segment to the next vertex. The length methods turn arc segments into arc length from
 * chord and radius, while the parallel methods first build a 3D polyline and offset that.
 * GripFunction is driven by a grip tool in several passes: a collect pass stores whether the line
 * is closed in _gripFunctionLineIsClosed and adds grips, and later change, remove and close passes
 * read that flag and edit vertexList. Height checks fill missing Z values by linear interpolation
 * between neighbor vertices. The split helpers cut the line at pairs of right-angled corners or
 * return the vertex run between two vertices in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using solsaBex;
using telnezo;
using ixderen.LineDataFunctions;

namespace torvaRel
{
    /// <summary>
    /// Base implementation of a named polyline.
    /// 
    /// Functional scope (high level):
    /// - Holds an ordered list of vertices (points with optional arc radius).
    /// - Provides 2D/3D geometry helpers (length, parallel offset, vertex management).
    /// - Supports interactive grip/editing behaviours.
    /// - Supports height checks and interpolation of vertex heights.
    /// 
    /// Typical usage:
    /// 1. Create a line and populate <see cref="VertexList"/>.
    /// 2. Optionally set grip behaviour and call <see cref="GripFunction"/> from graphic tools.
    /// 3. Use geometry/height helper methods.
    /// </summary>
    public partial class CommonDataNamedLine : telsaLor.BaseClassReferenceGUID, caldero.SerializationInterface, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_drawable, solsaBex.isl_interface_property, lorlaZa.garvotor_interface_grip, lorlaZa.garvotor_interface_grip_selection, garvotor_interface_named_curve, lorlaZa.garvotor_interface_remove, solsaBex.InterfaceComplexCurve, solsaBex.InterfaceCurveBase, IFGeometricCurveComplex, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, isl_interface_commonDataNamedLine, isl_interface_dwgdxf_CHECKEXPORT, lorlaZa.garvotor_interface_interactiveSelection, dalbetia.dalbetia_interface, solsaBex.isl_interface_UndoObject, solsaBex.IGeoInsideSelection, telsaLor.ILinkedObjects, jaldavex.UndoBaseSolution.IUndoConnection, lorlaZa.IInteractiveObjectStateAccess, lorlaZa.IBufferedDrawableEmbedded, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Total 3D length of the line, including arc bulges.
        /// Arc segments are converted to their arc length (2 * r * asin(chord/(2r))).
        /// </summary>
        public double CalculateLength()
        {
            // Sums segment by segment; the radius on the start vertex pa decides whether the
            // segment to pe is straight or an arc, so the last vertex's radius is never read here.
            // With fewer than two vertices the loop does not run and 0 is returned.
            var length = 0.0;

            for (var i = 1; i < vertexList.Count; i++)
            {
                var pa = vertexList[i - 1];
                var pe = vertexList[i];

                if (!pa.IsArc())
                {
                    var dist = GeometrieManager.GeoTool.Get().PointDistance3D(pa, pe);
                    length = length + dist;
                }
                else
                {
                    // Arc segment: the XY chord c and radius r give the arc length
                    // 2·r·asin(c/(2r)); e.g. r = 5, c = 5 gives 10·asin(0.5) ≈ 5.236. A negative
                    // radius flips the sign of both factors, so the product stays positive. A
                    // chord longer than 2|r| makes Asin return NaN, and the whole sum becomes NaN.
                    var dist2D = Math.Sqrt(Math.Pow(pe.X - pa.X, 2.0) + Math.Pow(pe.Y - pa.Y, 2.0));
                    var ds = pe.Z - pa.Z;
                    var dphi = 2.0 * pa.Radius * Math.Asin(dist2D / (2.0 * pa.Radius));
                    // The Z change and the unrolled arc length are combined as the legs of a right
                    // triangle, so a climbing arc counts like a helix turn; with ds = 0 the arc
                    // length is used as is.
                    var dist3D = Math.Sqrt(Math.Pow(ds, 2.0) + Math.Pow(dphi, 2.0));
                    length = length + dist3D;
                }
            }

            return length;
        }

        /// <summary>
        /// Total 2D (XY) length of the line, including arc bulges.
        /// Arc segments use their XY arc length.
        /// </summary>
        public double CalculateLength2D()
        {
            // Same walk as CalculateLength but ignoring Z: straight segments use the XY distance
            // and arc segments their XY arc length.
            var length = 0.0;

            for (var i = 1; i < vertexList.Count; i++)
            {
                var pa = vertexList[i - 1];
                var pe = vertexList[i];

                if (!pa.IsArc())
                {
                    var dist = GeometrieManager.GeoTool.Get().PointDistance(pa, pe);
                    length = length + dist;
                }
                else
                {
                    var phi = Math.Sqrt(Math.Pow(pe.X - pa.X, 2.0) + Math.Pow(pe.Y - pa.Y, 2.0));
                    var dphi = 2.0 * pa.Radius * Math.Asin(phi / (2.0 * pa.Radius));
                    // The root of 0 plus dphi squared is just |dphi|, so the arc length is added
                    // without its sign.
                    var dist2D = Math.Sqrt(Math.Pow(0.0, 2.0) + Math.Pow(dphi, 2.0));
                    length = length + dist2D;
                }
            }

            return length;
        }

        /// <summary>
        /// 2D (XY) distance between two vertices.
        /// If the start vertex represents an arc segment to the next vertex,
        /// returns the arc length; otherwise returns direct XY distance.
        /// </summary>
        public double CalculateLengthBetweenVertices2D(CommonDataLineVertex pa, CommonDataLineVertex pe)
        {
            // pa must be the vertex whose segment leads to pe, because only pa's arc flag and
            // radius are read; for an arc the result is the absolute value of 2·r·asin(c/(2r))
            // from the XY chord, as in CalculateLength2D.
            var length = 0.0;

            if (!pa.IsArc())
            {
                var dist = GeometrieManager.GeoTool.Get().PointDistance(pa, pe);
                length = length + dist;
            }
            else
            {
                var phi = Math.Sqrt(Math.Pow(pe.X - pa.X, 2.0) + Math.Pow(pe.Y - pa.Y, 2.0));
                var dphi = 2.0 * pa.Radius * Math.Asin(phi / (2.0 * pa.Radius));
                var dist2D = Math.Sqrt(Math.Pow(0.0, 2.0) + Math.Pow(dphi, 2.0));
                length = length + dist2D;
            }

            return length;
        }

        /// <summary>
        /// Height/horizon processing hook for derived line types.
        /// Base implementation is intentionally empty.
        /// </summary>
        public virtual void CalculateSubObjectsHeightByHorizon(isl_interface_dgmHorizon horizon)
        {
        }

        /// <summary>
        /// Creates an outside parallel copy of the line at a given distance.
        /// </summary>
        /// <param name="dist">Parallel distance.</param>
        public CommonDataNamedLine CreateParallelOutSide(double dist)
        {
            // Arcs are first turned into a 3D polyline by CreateArcPolyline3D with fixed
            // arguments; the offset is done on that polyline and copied into a new line, so this
            // line is left unchanged and no name is set on the result here.
            var res = new CommonDataNamedLine();
            var polyline = CreateArcPolyline3D(5.0, 0.02, false);
            var parallelline = polyline.CreateParallelOutSide(dist);
            res.AddPolyline3D(parallelline);
            return (res);
        }

        /// <summary>
        /// Creates a parallel copy of the line.
        /// </summary>
        /// <param name="dist">Parallel distance.</param>
        public virtual CommonDataNamedLine CreateParallel(double dist)
        {
            // Same steps as CreateParallelOutSide except that polyline.CreateParallel does the
            // offset; being virtual, derived line types may return their own result.
            var res = new CommonDataNamedLine();
            var polyline = CreateArcPolyline3D(5.0, 0.02, false);
            var parallelline = polyline.CreateParallel(dist);
            res.AddPolyline3D(parallelline);
            return (res);
        }

        /// <summary>
        /// Hook after line split operations.
        /// Base implementation intentionally empty.
        /// </summary>
        public virtual void UpdateAfterSplit(baseModuleLineSplitTool splitTool)
        {
        }

        /// <summary>
        /// Disables grip-point generation/handling for this object.
        /// </summary>
        public void SetGripPointsOff()
        {
            // GripFunction returns at once while this is false, so no grips are offered and no
            // grip changes are applied to this line.
            UseGripPoints = false;
        }

        /// <summary>
        /// Enables grip-point generation/handling for this object.
        /// </summary>
        public void SetGripPointsOn()
        {
            UseGripPoints = true;
        }

        /// <summary>
        /// Returns true when grip editing is enabled for this object.
        /// </summary>
        public bool CheckIsGripFunctionEnabled()
        {
            return UseGripPoints;
        }

        /// <summary>
        /// Central grip-editing behaviour for interactive modifications.
        ///
        /// Handles:
        /// - Adding grip points for vertices and line-center grips.
        /// - Updating/inserting/deleting vertices based on grip mode.
        /// - Removing duplicate consecutive vertices.
        /// - Updating linked vertices of closed lines.
        /// </summary>
        public virtual void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
            if (UseGripPoints == false)
            {
                return;
            }

            var closed = false;
            // The grip tool calls this method in separate passes and sets currentFunction for
            // each; the collect pass here must run before a change pass, because it stores the
            // closed state that the change pass reads.
            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                // draw new grip points

                _gripFunctionLineIsClosed = IsClosed();

                // For a closed line the last vertex gets no grip of its own; a closed line with 5
                // vertices gets vertex grips for indices 0 to 3.
                var count = _gripFunctionLineIsClosed
                    ? vertexList.Count - 1
                    : vertexList.Count;

                for (var i = 0; i < count; i++)
                {
                    var p = vertexList[i];
                    // The vertex grip carries its list index and the vertex itself; the change
                    // pass treats grips with UsageFlag 0 as vertex grips and moves
                    // vertexList[index].
                    grip.AddGripPoint(p.X, p.Y, i, p, System.Drawing.Color.YellowGreen);

                    if (i > 0)
                    {
                        var prevPoint = VertexList[i - 1];
                        if (!prevPoint.IsArc())
                        {
                            // A midpoint grip is added only on straight segments, arc segments get
                            // none; its index i is where the insert branch of the change pass puts
                            // a new vertex, between vertices i-1 and i.
                            var lineGrip = grip.AddUserDefinedGripPointLineCenter(
                                VertexList[i - 1],
                                VertexList[i],
                                i,
                                1,
                                System.Drawing.Color.CadetBlue);

                            lineGrip.DisplayType =
                                lorlaZa.graphicInteractiveGripTool.GripPointUserDefined.DisplayTypeDef.Triangle;
                        }
                    }
                }

                return;
            }

            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                // process changed gripPoints
                foreach (var g in grip.ChangedGrippoints)
                {
                    // UsageFlag 0 marks a moved vertex grip; any other flag goes to the insert
                    // branch below.
                    if (g.UsageFlag == 0)
                    {
                        if (g.index >= 0)
                        {
                            var obj = vertexList[g.index];
                            var linksHandled = false;

                            // On a closed line the grip's connected vertex handles the links: a
                            // start or end vertex drops the links between the line ends, any other
                            // vertex drops its link and name. Without a connected vertex the moved
                            // vertex itself drops its link and name just below.
                            if (_gripFunctionLineIsClosed)
                            {
                                var connectedObj = g.connectedObject as CommonDataLineVertex;
                                if (connectedObj != null)
                                {
                                    if (connectedObj.IsLineStartOrEndVertex())
                                    {
                                        connectedObj.RemoveEndVerticesLinks();
                                    }
                                    else
                                    {
                                        connectedObj.RemoveLink();
                                        connectedObj.SetName(string.Empty);
                                    }
                                    linksHandled = true;
                                }
                            }

                            if (!linksHandled)
                            {
                                obj.RemoveLink();
                                obj.SetName(string.Empty);
                            }

                            // The dragged position is applied first; a snapped object below may
                            // then override it.
                            obj.X = g.xcoord;
                            obj.Y = g.ycoord;

                            // Snapping onto a named point links the vertex to it; if the selected
                            // point is this vertex itself, its X, Y and Z from before the drag are
                            // restored instead. Any other selected point only lends its
                            // coordinates, Z included.
                            var selObjektPoint = grip.gripTool.GC.SelectedObject as CommonDataNamedPoint;
                            if (selObjektPoint != null)
                            {
                                if (obj != selObjektPoint)
                                {
                                    obj.SetLink(selObjektPoint);
                                }
                                else
                                {
                                    obj.SetCoord(g.xcoordOriginal, g.ycoordOriginal, g.zcoordOriginal);
                                }
                            }
                            else
                            {
                                var ipnt = grip.gripTool.GC.SelectedObject as InterfacePointBase;
                                if (ipnt != null)
                                {
                                    obj.SetCoord(ipnt.X, ipnt.Y, ipnt.Z);
                                }
                            }

                            // After the move on a closed line, the closed-line vertices are
                            // brought in step, the coordinates are passed on to objects linked to
                            // the vertex, and the grip tool reapplies object states.
                            if (_gripFunctionLineIsClosed)
                            {
                                var connectedObj = g.connectedObject as CommonDataLineVertex;
                                if (connectedObj != null)
                                {
                                    connectedObj.UpdateClosedLineVertices();
                                    connectedObj.SetCoordinatesToObjectsWithLinkTo(false);
                                    grip.ApplyObjectStates();
                                }
                            }

                            // Listeners are notified after each moved vertex, not once for the
                            // whole pass.
                            closed = dalbetia.NotificationBaseClass.CallStandardNotification(this);
                        }
                    }
                    else
                    {
                        // ChangeIsHandled is set after inserting, so a later change call for the
                        // same grip does not insert a second vertex.
                        if (!g.ChangeIsHandled)
                        {
                            // insert new gripPoint
                            var newVertex = CreateVertex();
                            newVertex.SetCoord(g.X, g.Y, g.Z);
                            // For a midpoint grip g.index is the index of the segment's end
                            // vertex, so the new vertex lands between the two segment vertices
                            // with the grip's X, Y and Z. All later indices shift by one, which is
                            // why the grips are reloaded and the new vertex is then selected.
                            VertexList.Insert(g.index, newVertex);
                            g.ChangeIsHandled = true;

                            grip.gripTool.ReloadGripPoints();
                            closed = grip.gripTool.ReloadSelectedGripPointByConnectecObject(newVertex);
                        }
                    }
                }
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.RemoveGripFunction)
            {
                // Delete deleted points from the list
                foreach (var g in grip.DeletedGrippoints)
                {
                    // Only vertices still in the list are removed, so a vertex already taken out
                    // is skipped.
                    if (VertexList.Contains((CommonDataLineVertex)g.connectedObject))
                    {
                        closed = VertexList.Remove((CommonDataLineVertex)g.connectedObject);
                    }
                }
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                // check for Double Vertices
                closed = this.RemoveDoubleVertices();
                // Listeners are notified only when RemoveDoubleVertices reports true; the parent
                // line group's draw buffer, when there is one, is redrawn in either case.
                if (closed)
                {
                    dalbetia.NotificationBaseClass.CallStandardNotification(this);
                }

                if (ParentLinegroup != null) ParentLinegroup.GetDrawDataBuffer().Redraw();
            }
        }

        /// <summary>
        /// Validates Z values for vertices that are still unset (below 0.1) and
        /// attempts to resolve them through <see cref="CheckVertexZ(CommonDataLineVertex)"/>.
        /// </summary>
        public void CheckHeightComplete()
        {
            // Z below 0.1 counts as unset here, so a vertex at Z 0.05 is checked too;
            // CheckNullVertexZ by contrast reacts only to Z exactly 0.
            foreach (var vertex in vertexList)
            {
                if (vertex.Z < 0.1)
                {
                    CheckVertexZ(vertex);
                }
            }

        }

        /// <summary>
        /// If vertex Z == 0, tries to resolve height using neighbor interpolation.
        /// </summary>
        /// <param name="vertex">Vertex to validate.</param>
        public bool CheckNullVertexZ(CommonDataLineVertex vertex)
        {
              if ( vertex.Z == 0.0)
                {
                return CheckVertexZ(vertex);
                }
              return false;
        }

        /// <summary>
        /// Ensures vertex Z is trusted by point-source check, or interpolates it from neighboring vertices.
        /// Displays status/failure messages when height cannot be resolved.
        /// </summary>
        /// <param name="vertex">Vertex to validate/interpolate.</param>
        public bool CheckVertexZ(CommonDataLineVertex vertex)
        {
            // Membership is checked first because neighbors are found by index, and for an unknown
            // vertex index -1 would make vertex 0 its next neighbor; such a vertex is refused with
            // a message box and false.
            if(!vertexList.Contains(vertex))
            {
                System.Windows.Forms.MessageBox.Show("Fehler: Objekte des Typs torvarel.CommonDataLineVertex dürfen nicht außerhalb der vertexList editiert werden!");
                return false;
            }
           
            // The project's point source gets the first chance to confirm or set the height;
            // interpolation is tried only when it returns false.
            if (caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.CheckVertexZ(vertex, true))
            {
                return true;
            }

            CommonDataLineVertex prevpoint = null;
            CommonDataLineVertex nextpoint = null;
            GetVertexNeighbors(vertex, out prevpoint, out nextpoint);

            // An open line's first or last vertex has no neighbor on one side, so it is not
            // interpolated and false is returned.
            if ((prevpoint == null) | (nextpoint == null))
            {
                return false;
            }

            // Both neighbor heights must be positive, since 0 or less is treated as unknown.
            if ((nextpoint.Z > 0) & (prevpoint.Z > 0))
            {
                var deltaZ = nextpoint.Z - prevpoint.Z;
                // m is horizontal run per unit of climb, so Z = prev.Z + d·deltaZ/D with d and D
                // the XY distances prev–vertex and prev–next. Example: prev Z 10, next Z 14, D =
                // 20, d = 5: m = 5, Z = 10 + 5/5 = 11. Equal heights give m = infinity and Z =
                // prev.Z; NaN arises only when D and deltaZ are both 0.
                var m = GeometrieManager.GeoTool.Get().PointDistance(prevpoint, nextpoint) / deltaZ;
                if (!double.IsNaN(m))
                {
                    vertex.Z = prevpoint.Z + GeometrieManager.GeoTool.Get().PointDistance(prevpoint, vertex) / m;
                    // The interpolated height is shown with three decimals.
                    lorlaZa.graphicDataSource.StandardDataSourceModule.DisplayText("Höhe interpoliert: " + string.Format("{0:0.000}", vertex.Z));
                }
                else
                {
                    lorlaZa.graphicDataSource.StandardDataSourceModule.DisplayText("Höhe kann nicht interpoliert werden für X:" + vertex.Z.ToString() + " / Y: ");
                }

            }
            else
            {
                lorlaZa.graphicDataSource.StandardDataSourceModule.DisplayText("Höhe kann nicht interpoliert werden für X:" + vertex.Z.ToString() + " / Y: ");
            }
            // True is returned whenever both neighbors exist, including the two branches that only
            // display a message.
            return true;
        }        
        /// <summary>
        /// Interpolates height of an existing/candidate vertex from closest segment.
        /// </summary>
        /// <param name="vertex">Vertex whose Z value is interpolated.</param>
        public double InterpolateNewPointHeight(CommonDataLineVertex vertex)
        {
            // Unlike CheckVertexZ there is no membership check and no point-source lookup; the two
            // segment vertices come from GetClosestSegment, and the vertex's Z is written as a
            // side effect.
            CommonDataLineVertex prevpoint = null;
            CommonDataLineVertex nextpoint = null;
            var retAdd = GetClosestSegment(vertex, out prevpoint, out nextpoint);
            if ((prevpoint == null) | (nextpoint == null))
            {
                return 0.0;
            }

            if ((nextpoint.Z > 0) & (prevpoint.Z > 0))
            {
                var deltaZ = nextpoint.Z - prevpoint.Z;
                var m = GeometrieManager.GeoTool.Get().PointDistance(prevpoint, nextpoint) / deltaZ;
                if (!double.IsNaN(m))
                {
                    vertex.Z = prevpoint.Z + GeometrieManager.GeoTool.Get().PointDistance(prevpoint, vertex) / m;
                }
                // When m is NaN the vertex keeps its Z and that value is returned, while missing
                // or non-positive segment heights return 0.0.
                return vertex.Z;
            }
            return 0.0;
        }
        
        /// <summary>
        /// Returns neighbors of a searched vertex (wraps around for closed lines).
        /// </summary>
        /// <param name="searchpoint">Vertex to analyze.</param>
        /// <param name="prevpoint">Output previous vertex (may be null).</param>
        /// <param name="nextpoint">Output next vertex (may be null).</param>
        public void GetVertexNeighbors(CommonDataLineVertex searchpoint, out CommonDataLineVertex prevpoint, out CommonDataLineVertex nextpoint)
        {
            prevpoint = null;
            nextpoint = null;
            // The index helpers return the same index at the ends of an open line, and that case
            // becomes a null neighbor here; on a closed line they wrap. Example: open line with 4
            // vertices, vertex 3 gets prev vertex 2 and next null.
            var curindex = GetVertexIndex(searchpoint);
            var indexnext = GetNextVertexIndex(curindex);
            var indexprev = GetPrevVertexIndex(curindex);

            if (indexnext >= 0)
            {
                if (indexnext != curindex)
                {
                    nextpoint = vertexList[indexnext];
                }
            }
                
            if (indexprev >= 0)
            {
                if (indexprev != curindex)
                {
                    prevpoint = vertexList[indexprev];
                }
            }
            
        }

        /// <summary>Returns index of a vertex in <see cref="vertexList"/>.</summary>
        public int GetVertexIndex(CommonDataLineVertex vertex)
        {
            return vertexList.IndexOf(vertex);
        }

        /// <summary>
        /// Returns next valid index for a given vertex index.
        /// For non-closed lines at the tail, returns the same index.
        /// </summary>
        public int GetNextVertexIndex(int index)
        {
            // Example with 5 vertices and index 4: a closed line wraps to 0, an open line returns
            // 4, which GetVertexNeighbors reads as no next vertex.
            var indexnext = index + 1;
            if (indexnext > vertexList.Count - 1)
            {
                if (IsClosed())
                {
                    indexnext = 0;
                }
                else
                {
                    indexnext = index;
                }
            }
            return indexnext;
        }

        /// <summary>
        /// Returns previous valid index for a given vertex index.
        /// For non-closed lines at the start, returns the same index.
        /// </summary>
        public int GetPrevVertexIndex(int index)
        {
            // Mirror of GetNextVertexIndex: index 0 wraps to Count - 1 on a closed line and stays
            // 0 on an open one.
            var indexprev = index - 1;
            if (indexprev < 0)
            {
                if (IsClosed())
                {
                    indexprev = vertexList.Count - 1;
                }
                else
                {
                    indexprev = index;
                }
            }
            return indexprev;
        }

        /// <summary>
        /// Removes segments shorter than a tolerance by deleting the first vertex of that short segment.
        /// </summary>
        /// <param name="tolerance">Minimum segment length threshold.</param>
        public void DeleteShortSegments(double tolerance)
        {
            // Runs from the end so RemoveAt(i) only shifts vertices already checked; after a
            // removal, vertex i-1 is compared with the vertex that was at i+1. The first vertex of
            // a short segment goes, so the line's last vertex is always kept; distance is the XY
            // one used by CalculateLength2D.
            for (var i = this.vertexList.Count - 2; i > -1; i--)
            {
                if (GeometrieManager.GeoTool.Get().PointDistance(this.vertexList[i], this.vertexList[i + 1]) < tolerance)
                {
                    this.vertexList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Splits line segments at detected near-orthogonal direction changes (based on vertex angle analysis)
        /// and assigns sequential names to resulting child lines.
        /// </summary>
        public List<CommonDataNamedLine> DeleteSegmentByAngle()
        {
            List<CommonDataNamedLine> res = new List<CommonDataNamedLine>();

            List<rectAngle> angleList = FindRectAngles(this);

            // Fewer than two corners cannot form a pair, so null is returned instead of an empty
            // list.
            if (angleList.Count < 2)
            {
                return null;
            }

            var pairs = new List<rectAnglePair>();
            // Two degrees in radians, about 0.0349, allowed between the two compared directions.
            double tolerance = 2.0 * (2.0 * Math.PI) / 360.0;

            var lastIndex = 1;
            // Corners pair when the leg leading back from the earlier corner and the leg leading
            // on from the later one point the same way, as in a U: for A(0,1), B(0,0), C(1,0),
            // D(1,1) the direction B to A equals C to D, so segment B–C is cut out. When the last
            // corner pairs with the first, the loop starts at 3, so corner pairs 0–1 and 1–2 are
            // not compared.
            if (Math.Abs(angleList[0].nextAngle - angleList.Last().prevAngle) < tolerance)
            {
                pairs.Add(new rectAnglePair() { r1 = angleList.Last(), r2 = angleList[0] });
                lastIndex = 3;
            }

            for (var i = lastIndex; i < angleList.Count; i++)
            {
                if (Math.Abs(angleList[i].nextAngle - angleList[i - 1].prevAngle) < tolerance)
                {
                    pairs.Add(new rectAnglePair() { r1 = angleList[i - 1], r2 = angleList[i] });
                }
            }

            // Each pair is cut from the piece left by the previous cut, the last returned line
            // becoming the new current line. When DeleteSegment returns a single line it is only
            // carried on as current line; when it returns two, the first is a finished sub-line.
            var cur = this;
            List<CommonDataNamedLine> tmp = new List<CommonDataNamedLine>();
            for (var i = 0; i < pairs.Count; i++)
            {
                var pair = pairs[i];
                tmp = cur.DeleteSegment(pair.r1.vertex, pair.r2.vertex);
                cur = tmp.Last();
                if (tmp.Count == 2)
                {
                    res.Add(tmp[0]);
                }
            }

            // Whatever remains after the last cut becomes the final sub-line. Without any pair
            // nothing was cut, and null is returned as for too few corners.
            if (tmp.Count == 0)
            {
                return null;
            }
            res.Add(tmp.Last());

            // Results are renamed in order as Name_1, Name_2 and so on, replacing the names
            // DeleteSegment gave them.
            var num = 0;
            foreach (var r in res)
            {
                num++;
                r.Name = this.Name + "_" + num.ToString();
            }
            return res;
        }

        /// <summary>
        /// Collects right-angle corners with their two leg directions and vertex index, in vertex
        /// order.
        /// </summary>
        private List<rectAngle> FindRectAngles(CommonDataNamedLine current)
        {
            List<rectAngle> res = new List<rectAngle>();

            double prevAnglePositive;
            double nextAnglePositive;

            // Vertex 0 is tested against the second-to-last vertex and vertex 1, which matches a
            // closed line whose last vertex repeats the first; the last vertex itself is never
            // tested.
            if (IsRectAngle(current, current.VertexList.Count - 2, 0, 1, out prevAnglePositive, out nextAnglePositive))
            {
                res.Add(new rectAngle()
                {
                    vertex = current.VertexList[0],
                    prevAngle = prevAnglePositive,
                    nextAngle = nextAnglePositive,
                    Index = 0
                });
            }

            // Skip first and last vertex
            for (var i = 1; i < current.VertexList.Count - 1; i++)
            {
                if (IsRectAngle(current, i - 1, i, i + 1, out prevAnglePositive, out nextAnglePositive))
                {
                    res.Add(new rectAngle()
                    {
                        vertex = current.VertexList[i],
                        prevAngle = prevAnglePositive,
                        nextAngle = nextAnglePositive,
                        Index = i
                    });
                }
            }

            return res;
        }

        /// <summary>
        /// Both directions are measured from the corner vertex outward, one to prev and one to
        /// next.
        /// </summary>
        private bool IsRectAngle(CommonDataNamedLine current, int prev, int cur, int next, out double prevAngle, out double nextAngle)
        {
            // Five degrees, about 0.0873 rad, on each side of 90°, so the accepted band is about
            // 1.4835 to 1.6581 rad.
            double tolerance = 5.0 * (2.0 * Math.PI) / 360.0;

            prevAngle = GeometrieManager.GeoTool.Get().PointDirection(current.vertexList[cur], current.vertexList[prev]);
            nextAngle = GeometrieManager.GeoTool.Get().PointDirection(current.vertexList[cur], current.vertexList[next]);

            var absoluteAngle = Math.Abs(nextAngle - prevAngle);
            // Differences above π are folded down by π, so a right angle measured the other way
            // round still passes: directions 0 and 3π/2 differ by 4.712, which folds to 1.571.
            if (absoluteAngle > Math.PI)
            {
                absoluteAngle -= Math.PI;
            }

            if ((absoluteAngle < (Math.PI / 2 + tolerance)) && (absoluteAngle > (Math.PI / 2 - tolerance)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits this line into two segments at the given start and end vertices.
        /// </summary>
        /// <param name="startvertex">Start vertex of split segment.</param>
        /// <param name="endvertex">End vertex of split segment.</param>
        public List<CommonDataNamedLine> DeleteSegment(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex)
        {
            List<CommonDataNamedLine> tmp = new List<CommonDataNamedLine>();

            var lst = new WrappingList<CommonDataLineVertex>(this.VertexList);

            var first = lst.IndexOf(startvertex);
            var second = lst.IndexOf(endvertex);

            // An end vertex found at index 0 is taken as the last vertex instead, so on a closed
            // line the cut reaches the closing vertex; then the indices are ordered so first ≤
            // second.
            if (second == 0)
            {
                second = this.VertexList.Count - 1;
            }

            if (first > second)
            {
                var swap = first;
                first = second;
                second = swap;
            }

            // A vertex not in the list gives -1, which after the ordering always sits in first, so
            // any missing vertex ends here with an exception.
            if (first == -1 || second == -1)
            {
                throw new ArgumentException("Segment Split failure");
            }

            var equal = valtenia.VectorGeometry.Point.ExactPointEquality;
            // A line whose first and last vertices are exactly equal is treated as closed: the
            // repeated closing vertex is dropped, vertices are read from the wrapping list
            // starting after first, and SkipWhile drops everything before endvertex, so the single
            // result begins at endvertex.
            if (equal.Equals(this.VertexList.First(), this.VertexList.Last()))
            {
                lst.RemoveAt(lst.Count - 1);
                var splitLine = lst.TakeForward(lst.Count, first + 1)
                    .SkipWhile(v => !equal.Equals(v, endvertex))
                    .ToList();

                tmp.Add(new CommonDataNamedLine()
                {
                    VertexList = splitLine.ToList(),
                    Name = "SubLine_" + this.Name
                });
            }
            else
            {
                // Open line: the first part keeps indices 0 to first and the second part is read
                // from index second on, Count - second vertices, so the segment from first to
                // second is dropped. Example: 6 vertices cut at 2 and 3 give a first part of 0 to
                // 2 and a second part of three vertices from index 3.
                var firstLine = lst.Take(first + 1).ToList();
                var secondLine = lst.TakeForward(lst.Count - second, second).ToList();
                // Stripping "SubLine_" keeps prefixes from piling up, e.g. "SubLine_Edge" splits
                // into "SubLine1_Edge" and "SubLine2_Edge".
                string namePart = this.Name.Replace("SubLine_", "");

                tmp.Add(new CommonDataNamedLine()
                {
                    VertexList = firstLine.ToList(),
                    Name = "SubLine1_" + namePart
                });

                tmp.Add(new CommonDataNamedLine()
                {
                    VertexList = secondLine.ToList(),
                    Name = "SubLine2_" + namePart
                });
            }

            return tmp;
        }
        
        /// <summary>
        /// Collects vertices between two endpoints choosing the shorter side between
        /// forward and backward traversal along the line.
        /// </summary>
        public List<CommonDataLineVertexContainer> GetVertexListBetween(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex, bool addShortList)
        {
            // Overload for callers that do not need the direction flag.
            bool ad;
            return GetVertexListBetween(startvertex, endvertex, addShortList, out ad);
        }

        /// <summary>
        /// Collects vertices between two endpoints choosing shorter direction and returns traversal direction flag.
        /// </summary>
        public List<CommonDataLineVertexContainer> GetVertexListBetween(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex, bool addShortList, out bool isRunningForward)
        {
            List<CommonDataLineVertexContainer> res = new List<CommonDataLineVertexContainer>();
            List<CommonDataLineVertexContainer> onlyforward = new List<CommonDataLineVertexContainer>();
            List<CommonDataLineVertexContainer> onlyback = new List<CommonDataLineVertexContainer>();

            // The start is matched by reference; if it is not in the list the index stays -1 and
            // both helper lists come back empty.
            var startindex = -1;
            for (var i = 0; i < vertexList.Count; i++)
            {
                if (startvertex == vertexList[i])
                {
                    startindex = i;
                    break;
                }
            }
            onlyforward = GetVertexListBetweenOnlyForward(startindex, endvertex);
            onlyback = GetVertexListBetweenOnlyBackward(startindex, endvertex);

            // Both candidate runs are measured with GetVertexListLength; addShortList true returns
            // the shorter run and false the longer one. On equal lengths the backward run is taken
            // when addShortList is true and the forward run when false; isRunningForward reports
            // which run was returned.
            var forwardLength = GetVertexListLength(onlyforward);
            var backwardLength = GetVertexListLength(onlyback);

            if (forwardLength < backwardLength)
            {
                if (addShortList)
                {
                    res = onlyforward;
                    isRunningForward = true;
                }
                else
                {
                    res = onlyback;
                    isRunningForward = false;
                }
            }
            else
            {
                if (addShortList)
                {
                    res = onlyback;
                    isRunningForward = false;
                }
                else
                {
                    res = onlyforward;
                    isRunningForward = true;
                }
            }

            return res;
        }

        /// <summary>Returns forward traversal vertices from start to end.</summary>
        public List<CommonDataLineVertexContainer> GetVertexListBetweenOnlyForward(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex)
        {
            var startindex = -1;
            for (var i = 0; i < vertexList.Count; i++)
            {
                if (startvertex == vertexList[i])
                {
                    startindex = i;
                    break;
                }
            }

            return GetVertexListBetweenOnlyForward(startindex, endvertex);
        }

        /// <summary>Returns forward traversal vertices by index range.</summary>
        public List<CommonDataLineVertexContainer> GetVertexListBetweenOnlyForward(int startIndex, CommonDataLineVertex endvertex)
        {
            var res = new List<CommonDataLineVertexContainer>();

            // The walk steps forward, wrapping from the last index to 0, and includes both start
            // and end; it stops only on reaching endvertex by reference, so endvertex must be in
            // vertexList. Example: 6 vertices, start 4, end 1 gives 4, 5, 0, 1.
            if (startIndex >= 0)
            {
                var curindex = startIndex;
                while (true)
                {
                    res.Add(new CommonDataLineVertexContainer(vertexList[curindex]));
                    if (endvertex == vertexList[curindex])
                    {
                        break;
                    }
                    curindex = curindex + 1;
                    if (curindex >= vertexList.Count)
                    {
                        curindex = 0;
                    }
                }
            }

            return res;
        }

        /// <summary>Returns backward traversal vertices from start to end.</summary>
        public List<CommonDataLineVertexContainer> GetVertexListBetweenOnlyBackward(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex)
        {
            var startindex = -1;
            for (var i = 0; i < vertexList.Count; i++)
            {
                if (startvertex == vertexList[i])
                {
                    startindex = i;
                    break;
                }
            }

            return GetVertexListBetweenOnlyBackward(startindex, endvertex);
        }

        /// <summary>
        /// Returns backward traversal vertices by index range.
        /// Also normalizes arc radius signs for chained containers.
        /// </summary>
        public List<CommonDataLineVertexContainer> GetVertexListBetweenOnlyBackward(int startIndex, CommonDataLineVertex endvertex)
        {
            var res = new List<CommonDataLineVertexContainer>();
            // mssEqual marks the case where the end vertex directly follows the start, so the
            // backward walk must go round the whole line.
            var mssEqual = false;

            if (startIndex >= 0)
            {
                var endfound = false;
                // The walk starts one step past the start vertex and keeps one vertex beyond the
                // end; both extras are trimmed at the bottom. Example with 6 vertices, start 3,
                // end 1: the walk collects 4, 3, 2, 1, 0.
                var curindex = startIndex + 1;
                // Example: start 3, end 4: the walk starts at 3 instead and runs 3, 2, 1, 0, 5, 4,
                // 3.
                if (curindex == vertexList.IndexOf(endvertex))
                {
                    curindex = startIndex;
                    mssEqual = true;
                }

                if (curindex >= vertexList.Count)
                {
                    curindex = 0;
                }

                while (true)
                {
                    res.Add(new CommonDataLineVertexContainer(vertexList[curindex]));
                    // The vertex after the end is added before breaking, so it is there as the
                    // radius source for the end vertex.
                    if (endfound)
                    {
                        break;
                    }

                    if (endvertex == vertexList[curindex])
                    {
                        endfound = true;
                    }

                    curindex = curindex - 1;
                    if (curindex < 0)
                    {
                        curindex = vertexList.Count - 1;
                    }
                }
            }

            // fix arc radius signs
            for (var i = 0; i < res.Count - 1; i++)
            {
                // Walking backward reverses each segment; a segment's arc radius is stored on its
                // start vertex in list order, which is the following entry here, so each entry
                // takes that radius with its sign flipped, describing the same arc from the other
                // end.
                var point1 = res[i];
                var point2 = res[i + 1];

                // Points closer than 0.0001 in XY get radius 0, since no arc can span them.
                if (GeometrieManager.GeoTool.Get().CoordDistance2D(point1.X, point1.Y, point2.X, point2.Y) <= 0.0001)
                {
                    point1.Radius = 0.0;
                }
                else
                {
                    point1.Radius = point2.Radius * -1.0;
                }
            }

            // Trim: 4, 3, 2, 1, 0 loses the leading 4 and trailing 0, giving 3, 2, 1. In the
            // mssEqual case only the trailing repeat of the start goes, giving 3, 2, 1, 0, 5, 4.
            if (!mssEqual && res.Count > 0)
            {
                res.RemoveAt(0);
            }

            if (res.Count > 0)
            {
                res.RemoveAt(res.Count - 1);
            }

            return res;
        }
    }
}
