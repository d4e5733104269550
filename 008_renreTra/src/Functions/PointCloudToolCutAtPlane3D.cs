using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using renreTra.DataStructures;
using renreTra.MemoryFile;
using renreTra.UserInterface;
using zalroRia;
using static zalroRia.TriangulationToolCutCommonData;

namespace renreTra.Functions
{
    /// <summary>
    /// Along to the TriangulationTool, this class grabs cutting point data from TriangulationMemory and PointCloud-Files
    /// </summary>
    public class PointCloudToolCutAtPlane3D
    {
        /// <summary>
        /// Sets the cut at a vertical plane by a 3D Line from the WKS
        /// </summary>
        /// <param name="linepa">start point of the cutting line</param>
        /// <param name="linepe">end point of the cutting line</param>
        public void CreateVerticalCutByLine3D(InterfacePointBase linepa, InterfacePointBase linepe)
        {
            // The cut definition is created lazily on first use and then reused, so later calls
            // only replace its plane, not the instance.
            if (this.CutInstance == null)
                this.CutInstance = new PointCloudCutDefinition();
            // The end points are copied into private fields because CalculatePlaneVisualization
            // later connects them to the outline corners.
            _Speziallinepa.set3D(linepa);
            _Speziallinepe.set3D(linepe);
            // The same line and offset go to both the point cloud cut and the triangulation cut so
            // both work on one plane.
            CutInstance.SetVerticalCutByLine3D(linepa, linepe, 0.0);
            Triangulation_tool.CreateVerticalCutByLine3D(linepa, linepe, 0.0);
        }

        /// <summary>
        /// Performs the line cut with a line and calculates the intersection point
        /// </summary>
        /// <param name="line">line definition from CloudLine-Data</param>
        /// <param name="cutpoint">calculated cut point</param>
        /// <returns>true on success, otherwise false</returns>
        public bool PerformLineCut(ICloudLine line, ref GeoPoint3D cutpoint, out CommonDataLineVertex nearestvertex, double tol)
        {
            nearestvertex = null;

            // Starts at 1 so each pass tests the segment from vertex i-1 to i; a line with fewer
            // than two vertices never enters the loop and returns false.
            for (int i = 1; i < line.GetVertexCount(); i++)
            {
                CommonDataLineVertex LinePoint1 = line.GetVertexAt(i - 1);
                CommonDataLineVertex LinePoint2 = line.GetVertexAt(i );

                GeoPoint3D p = new GeoPoint3D();
                if (this.CutInstance.CutPlane.GetCutPoint(LinePoint1, LinePoint2, ref p)) //Wenn geschnitten
                {
                    // The stored cut point is in plane coordinates, not WCS, so callers can place
                    // it straight into the 2D section.
                    cutpoint.set3D(this.CalculatePoint2D(p));
                    //Test welcher abstand kürzer ist.
                    var d1= CutInstance.CutPlane.GetDistanceTo(LinePoint1);
                    var d2= CutInstance.CutPlane.GetDistanceTo(LinePoint2);
                    // The start vertex wins when both ends lie within tolerance; if neither does,
                    // nearestvertex stays null although the method still returns true.
                    if (d1< tol )
                    {
                        nearestvertex = LinePoint1;
                    }else if( d2<tol)
                    {
                        nearestvertex = LinePoint2;
                    }
                    // Only the first segment that crosses the plane counts; later crossings of the
                    // same line are ignored.
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Checks whether all vertices of the line lie within the tolerance of the cut plane
        /// </summary>
        public bool IsLineParallelToPlane(ICloudLine line, double tol)
        {
            // An empty line passes this test and counts as parallel, since no vertex can exceed
            // the tolerance.
            for (int i = 0; i < line.GetVertexCount(); i++)
            {
                if (CutInstance.CutPlane.GetDistanceTo(line.GetVertexAt(i))> tol)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Performs the line cut with a line and calculates the intersection point
        /// </summary>
        /// <param name="linepa">start point of the line</param>
        /// <param name="linepe">end point of the line</param>
        /// <param name="cutpoint">calculated cut point</param>
        /// <returns>true on success, otherwise false</returns>
        public bool PerformLineCut(InterfacePointBase linepa, InterfacePointBase linepe, ref GeoPoint3D cutpoint)
        {
            GeoPoint3D p = new GeoPoint3D();
            if (this.CutInstance.CutPlane.GetCutPoint(linepa, linepe, ref p)) //Wenn geschnitten
            {
                // As with the polyline overload, the result is given in the plane's local system.
                cutpoint.set3D(this.CalculatePoint2D(p));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches a line segment that contains the line cut
        /// </summary>
        public int GetLineSegmentByLineCut(ICloudLine line, ref GeoPoint3D cutpoint)
        {
            for (int i = 1; i < line.GetVertexCount(); i++)
            {
                InterfacePointBase LinePoint1 = line.GetVertexAt(i - 1);
                InterfacePointBase LinePoint2 = line.GetVertexAt(i);

                GeoPoint3D p = new GeoPoint3D();
                if (this.CutInstance.CutPlane.GetCutPoint(LinePoint1, LinePoint2, ref p)) //Wenn geschnitten
                {
                    cutpoint.set3D(this.CalculatePoint2D(p));
                    // Returns the index of the segment's start vertex, so segment k runs from
                    // vertex k to k+1; -1 means no segment crosses the plane.
                    return i - 1;
                }

            }

            return -1;
        }

        /// <summary>
        /// Calculates the 2D projection of a 3D Point in a viewing direction
        /// </summary>
        public GeoPoint3D CalculatePoint2D(GeoPoint3D pointWCS)
        {
            GeoPoint3D pout = new GeoPoint3D();
            // Copies the input first so the transform below leaves the caller's WCS point
            // unchanged.
            pout.setCoord(pointWCS.X, pointWCS.Y, pointWCS.Z);
            this.CutInstance.CutPlane.CS.TransformIn(pout);
            return pout;
        }



        #region Magnetic Line Interaction

        /// <summary>
        /// Fills all points back to WCS into the magnetic line segment structures
        /// </summary>
        public void SetPointsToMagneticLineSegment(MagneticLine line, MagneticLineEntrySegmentBase seg)
        {
            // Lists are rebuilt from scratch on each call, so points from an earlier cut never
            // linger.
            seg.ClearAllPointlists();
            foreach (PointCloudDataGroup grp in GroupList)
            {
                if (grp.IsActive )
                {
                    foreach (PointCloudDataContainer val in grp.CutObjectList)
                    {
                        foreach (var item in val.CutPoints)
                        {
                            seg.AddSelectedPointWithCheck(line, item.Point2DView, item);
                        }
                    }
                }
            }

            // Sorting runs once after all points are added rather than per insert.
            seg.SortSelectedPoints();

        }
        #endregion magnetic line interaction


        /// <summary>
        /// Writes the filter indices of all active groups to their target files
        /// </summary>
        public void WriteAllFilterIndices()
        {
            foreach (PointCloudDataGroup grp in GroupList)
            {
                if (grp.IsActive)
                {
                    foreach (PointCloudDataContainer val in grp.CutObjectList)
                    {
                        val.WriteAllFilterIndices();
                    }
                }
            }
        }



        /// <summary>
        /// Draws all trinagle groups
        /// </summary>
        public void DrawTriangleCuts(localDisplayList GL)
        {
            foreach (var item in this.Triangulation_tool.GroupList)
            {
                if (item.IsActive)
                {
                    foreach (var cont in item.CutObjectList)
                    {
                        // Each cut triangle group is drawn with a black border and its container's
                        // own fill color.
                        cont.drawObject(GL, Color.Black, cont.FillColor,1, true,50);
                    }

                }
            }

        }


        /// <summary>
        /// Draws all parallel lines
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="tol"></param>
        public void DrawParallelLines(localDisplayList GL, double tol)
        {
            foreach (var line in CloudLineList)
            {
                // Only lines whose every vertex lies within tol of the plane are drawn, so lines
                // that merely cross the plane stay hidden.
                if( IsLineParallelToPlane(line.OriginalLine, tol))
                {
                    var ok = line.drawObject(GL);
                }   
            }
        }




        #region class LocalLine2D

        /// <summary>
        /// Connected line for the grip tool
        /// </summary>
        public class LocalLine2D : CommonDataNamedLine
        {
            public PointCloudLineWrapper Parent;

            /// <inheritdoc/>
            public override void GripFunction(GripDataObject grip)
            {
                base.GripFunction(grip);
                // After a grip moves a 2D vertex, the edit is written straight back to the 3D
                // line, so the original and section copy stay in step.
                this.Parent.SetDataLine3D();
                grip.gripTool.GC.RedrawAll();
            }
        }

        public class PointCloudLineWrapper : garvotor_interface_drawable
        {
            public CloudLine OriginalLine;
            public LocalLine2D Line2D;
            public PointCloudToolCutAtPlane3D TransformTool;

            /// <summary>
            /// Creates the line in 2D
            /// </summary>
            /// <returns>true if there is some data within 1 meter on visible plane</returns>
            public bool CreateLine2D(PointCloudToolCutAtPlane3D tool)
            {
                bool result = false;

                GeoPoint3D pLocal = new GeoPoint3D();

                this.TransformTool = tool;
                this.Line2D = new LocalLine2D();
                this.Line2D.Parent = this;

                foreach (var item in this.OriginalLine.GetVertexList())
                {
                    pLocal.set3D(item);
                    
                    // After TransformIN, Z is the signed distance from the section plane, which
                    // the check below relies on.
                    TransformTool.TransformIN(pLocal);
                    this.Line2D.AddNewPoint(pLocal);

                    // A line is kept if any one vertex lies within 1.0 of the plane; for example Z
                    // values of 3.2 and -0.4 keep it because of the second.
                    if (Math.Abs(pLocal.Z) < 1.0)
                    {
                        result = true;
                    }
                }

                return result;
            }


            /// <summary>
            /// Sets the 2D data back to the original line data
            /// </summary>
            public void SetDataLine3D()
            {
                GeoPoint3D pLocal = new GeoPoint3D();

                // The original vertex list is fully replaced, so its vertex count always follows
                // the 2D line.
                this.OriginalLine.ClearVertices();
                foreach (var item in this.Line2D.VertexList)
                {
                    pLocal.set3D(item);

                    // TransformOUT undoes the TransformIN from CreateLine2D, including Z, so
                    // vertices off the plane keep their depth.
                    TransformTool.TransformOUT(pLocal);

                    this.OriginalLine.AddPoint(pLocal.X,pLocal.Y,pLocal.Z);
                }

            }

            /// <summary>
            /// localized draw method
            /// </summary>
            /// <param name="GL"></param>
            public bool drawObject(localDisplayList GL)
            {
                var curve = CommonDataNamedLine.CreateGeoConnectedCurve(this.Line2D.VertexList);

                GL.AddColorDef(Color.Magenta);
                // The curve is closed only when the stored vertex list itself closes it.
                GL.AddConnectedCurve2D(curve, 0.01, curve.isClosed());
                // Connecting the drawn curve to Line2D lets the grip tool pick it and route edits
                // to LocalLine2D.GripFunction.
                GL.SetConnectedObject(this.Line2D);

                this.drawVertices(GL);

                return true;
            }


            /// <summary>
            /// draws the vertices
            /// </summary>
            /// <param name="GL"></param>
            public void drawVertices(localDisplayList GL)
            {
                foreach (var item in this.Line2D.VertexList)
                {
                    GL.AddPoint3D(item.X, item.Y, item.Z, 0.0001, 0.0001);
                    // Each vertex marker is tied to its own vertex so it can be gripped
                    // separately.
                    GL.SetConnectedObject(item);
                }
            }

        }
        #endregion

        public GeoObjectPolyline3D Outline3D = new GeoObjectPolyline3D();
        private GeoPoint3D _Speziallinepa = new GeoPoint3D();
        private GeoPoint3D _Speziallinepe = new GeoPoint3D();
        public GeoObjectPolyline3D ConnectionLineONE = new GeoObjectPolyline3D();
        public GeoObjectPolyline3D ConnectionLineTWO = new GeoObjectPolyline3D();




        /// <summary>
        /// Creates the outline to every transformed 2D Triangle
        /// </summary>
        public void CalculatePlaneVisualization()
        {
            GeoPoint3D pv = new GeoPoint3D();
            GeoExtents ext = new GeoExtents();
            // The extents cover only the point cloud cut points of active groups; triangulation
            // cuts do not widen the outline.
            foreach (PointCloudToolCutAtPlane3D.PointCloudDataGroup item in this.GroupList)
            {
                if (item.IsActive)
                {
                    foreach (var item2 in item.CutObjectList)
                    {
                        foreach (var cont in item2.CutPoints)
                        {
                            ext.ExtendByPoint(cont.Point2DView);
                        }
                    }
                }
            }

            this.Outline3D.Clear();

            // All corners use Z = 0 in plane coordinates, so the outline lies in the cut plane
            // itself.
            pv.setCoord(ext.MinPoint.X, ext.MinPoint.Y, 0);
            this.TransformOUT(pv);
            // Corners go in the order min/min, max/min, max/max, min/max;
            // SetDataToViewDefinition3D relies on index 0 being the origin, 1 the X end and 3 the
            // Y end.
            var p1 = this.Outline3D.AddPoint(pv.X, pv.Y, pv.Z);

            pv.setCoord(ext.MaxPoint.X, ext.MinPoint.Y, 0);
            this.TransformOUT(pv);
            var p2 = this.Outline3D.AddPoint(pv.X, pv.Y, pv.Z);

            pv.setCoord(ext.MaxPoint.X, ext.MaxPoint.Y, 0);
            this.TransformOUT(pv);
            var p3 = this.Outline3D.AddPoint(pv.X, pv.Y, pv.Z);

            pv.setCoord(ext.MinPoint.X, ext.MaxPoint.Y, 0);
            this.TransformOUT(pv);
            var p4 = this.Outline3D.AddPoint(pv.X, pv.Y, pv.Z);


            this.Outline3D.Close();

            //Connection lines
            this.ConnectionLineONE.Clear();
            // Each connection line joins an end of the drawn cutting line to the nearer bottom
            // corner of the outline.
            this.ConnectionLineONE.AddPoint(_Speziallinepa);
            this.ConnectionLineONE.AddPoint(this.Outline3D.PL[0]);

            this.ConnectionLineTWO.Clear();
            this.ConnectionLineTWO.AddPoint(_Speziallinepe);
            this.ConnectionLineTWO.AddPoint(this.Outline3D.PL[1]);
        }

        /// <summary>
        /// Sets the outline data back to the viewdefinition
        /// </summary>
        /// <param name="viewdef"></param>
        public void SetDataToViewDefinition3D(renreTra.DataStructures.ViewDefinition3D viewdef)
        {
            // Must run after CalculatePlaneVisualization has filled Outline3D, since indices 0, 1
            // and 3 are read directly.
            viewdef.Origin = this.Outline3D.PL[0];//0
            viewdef.AxisX = this.Outline3D.PL[1];//1
            viewdef.AxisY = this.Outline3D.PL[3];//3
            viewdef.CreateCoordSys();
            viewdef.ViewDepth = this.CutDepth;
        }


        /// <summary>
        /// Sets the extents to a mask from the 3D-Outline-Plane
        /// </summary>
        /// <param name="data"></param>
        public bool SetViewExtents(ZoomToObjectExtentsData data)
        {
            bool result = false;

            // With no outline yet, the zoom data is left untouched and false tells the caller
            // nothing was added.
            if (Outline3D.PL.Count > 0)
            {
                foreach (var pt in Outline3D.PL)
                {
                    data.AddPointWCS(pt);
                }
                result = true;
            }

            return result;
        }


        #region basicInterface
        /// <summary>
        /// Clears all lists
        /// </summary>
        public void Clear()
        {
            // Only the point groups and lines are cleared; the triangulation tool and the outline
            // keep their state.
            GroupList.Clear();
            CloudLineList.Clear();
        }

        public void TransformIN(InterfacePointBase point)
        {
            this.CutInstance.CutPlane.CS.TransformIn(point);
        }

        public void TransformOUT(InterfacePointBase point)
        {
            this.CutInstance.CutPlane.CS.TransformOut(point);
        }

        /// <summary>
        /// Creates a groups
        /// </summary>
        /// <param name="name"></param>
        public void AddNewGroup(string name)
        {
            // Later AddCutObject calls add to this group until the next AddNewGroup call.
            this.CurrentGroup = new PointCloudDataGroup();
            this.CurrentGroup.GroupName = name;
            this.GroupList.Add(this.CurrentGroup);
        }

        /// <summary>
        /// Removes all groups without cut objects
        /// </summary>
        public void RemoveEmptyGroups()
        {
            this.GroupList.RemoveAll(delegate (PointCloudDataGroup cont) { return cont.CutObjectList.Count == 0; });
        }

        /// <summary>
        /// Adds a new point cloud container to the current group
        /// </summary>
        /// <param name="cont"></param>
        public void AddCutObject(ISinglePointCloud cont)
        {
            PointCloudDataContainer cont2 = new PointCloudDataContainer();
            cont2.SetPointCloudContainer(cont);
            // Requires a prior AddNewGroup call, since CurrentGroup starts as null.
            this.CurrentGroup.CutObjectList.Add(cont2);
        }

        public void LoadVolumeData()
        {
            // All project triangulations go into one new group tagged with the mesh filter color.
            this.Triangulation_tool.AddNewGroup(PointCloudColorFilter.Mesh.ToString(), "");

            foreach (Cloud_Triangulation volEntry in PointCloudApplication.Instance.Project.CloudTriangulations)
            {
                this.Triangulation_tool.AddCutObjectWithOriginal(volEntry.TriangulationContainer, volEntry.BaseColor, volEntry.BaseColor,  null);
            }

        }

        /// <summary>
        /// Loads all lines to the tool and create the 2D projection
        /// </summary>
        public void LoadLineData()
        {
            // Existing wrappers are dropped so a reload never duplicates lines.
            CloudLineList.Clear();

            foreach (CloudLine item in PointCloudApplication.Instance.Project_CloudLines)
            {
                this.AddLineData(item);
            }
        }

        /// <summary>
        /// Adds single line data
        /// </summary>
        /// <param name="line"></param>
        public void AddLineData(CloudLine line)
        {
            PointCloudLineWrapper lwrap = new PointCloudLineWrapper();
            lwrap.OriginalLine = line;

            // Lines with no vertex within 1.0 of the plane are left out of the list.
            if( lwrap.CreateLine2D(this))
            CloudLineList.Add(lwrap);
        }
        #endregion



        #region Integrated point cut

        /// <summary>
        /// Performs the cut operation including points
        /// </summary>
        public void PerformCut()
        {
            foreach (var item in this.GroupList)
            {
                if (item.IsActive)
                {
                    foreach (var cont in item.CutObjectList)
                    {
                        this.CutPointCloudContainer(cont);
                        // Points are sorted right after each container's cut so the section shows
                        // them ordered along X.
                        cont.SortCutPointsX();
                    }

                }
            }

            // The triangulation cut runs after the point cut and must come before the outline is
            // built.
            this.Triangulation_tool.InitCut();
            this.Triangulation_tool.PerformCut();
            
            this.CalculatePlaneVisualization();

        }

        private void CutPointCloudContainer(PointCloudDataContainer container)
        {
            CollisionTestExtents3D boxTest = new CollisionTestExtents3D();
            // Clearing first means a container the plane misses ends up with no points rather than
            // stale ones.
            container.CutPoints.Clear();

            // The whole-cloud extents test skips every box of a cloud the plane cannot reach.
            if (this.CutInstance.FastCheckCollisionPossible(container.CollisionCheck))
            {
                List<Cut_CloudPoint> collectedPoints = new List<Cut_CloudPoint>();

                foreach (ICloudBox cloudBox in from box in container.PointCloud.InternalCloudHeader.GetDisplayCloudBoxList()
                                               where box.IsActive && box.BoxPointCount > 0L
                                               select box)
                {
                    cloudBox.SetExtentsToCollisionTest(boxTest);
                    // Only boxes the plane partly crosses are read, which avoids walking points
                    // far from the cut.
                    if (boxTest.FastCheckIsPartlyAffectedByPlane(this.CutInstance.CutPlane))
                    {
                        IList<Cut_CloudPoint> boxPoints;
                        // CutDepth is used here as a half width: points on either side of the
                        // plane within this distance are kept.
                        this.CutInstance.CollectCutPoints(container.PointCloud.InternalCloudHeader, cloudBox, this.CutDepth, out boxPoints);
                        collectedPoints.AddRange(boxPoints);
                    }
                }

                if (collectedPoints.Count > 0)
                    container.CutPoints.AddRange(collectedPoints);
            }
        }
        #endregion Integrated point cut



        #region groupClasses
        /// <summary>
        /// A group that contains all container data
        /// </summary>
        public class PointCloudDataGroup
        {
            /// <summary>
            /// Allows the automatic display of cut groups
            /// </summary>
            public bool IsActive = true;

            /// <summary>
            /// Name of the group
            /// </summary>
            public string GroupName = string.Empty;

            /// <summary>
            /// Holds the container objects of the cut point clouds
            /// </summary>
            public List<PointCloudDataContainer> CutObjectList = new List<PointCloudDataContainer>();

            /// <inheritdoc/>
            public override string ToString()
            {
                return this.GroupName;
            }
        }
        #endregion


        /// <summary>
        /// Container of the group for point cloud data
        /// </summary>
        public List<PointCloudDataGroup> GroupList
        {
            get
            {
                return _GroupList;
            }

            set
            {
                _GroupList = value;
            }
        }


        /// <summary>
        /// Depth of the plane in meter
        /// </summary>
        public double CutDepth
        {
            get
            {
                return _Depth;
            }

            set
            {
                _Depth = value;
            }
        }

        #region private data section

        /// <summary>
        /// Container of the group for point cloud data
        /// </summary>
        List<PointCloudDataGroup> _GroupList = new List<PointCloudDataGroup>();

        /// <summary>
        /// Contains the 2D lines
        /// </summary>
        List<PointCloudLineWrapper> CloudLineList = new List<PointCloudLineWrapper>();

        PointCloudDataGroup CurrentGroup;

        internal PointCloudCutDefinition CutInstance;
        TriangulationToolCutAtPlane3D Triangulation_tool = new TriangulationToolCutAtPlane3D();

        /// <summary>
        /// Depth of the plane in meter
        /// </summary>
        double _Depth = 0.01;


        #endregion

    }
}

namespace renreTra.Functions
{
    internal class PointCloudCutDefinition : zalroRia.TriangulationToolCutAtPlane3D.CutDefinition
    {
        internal void CollectCutPoints(renreTra.DataStructures.ICloudHeader header, renreTra.DataStructures.ICloudBox box, double depth, out System.Collections.Generic.IList<renreTra.Functions.Cut_CloudPoint> cutPoints)
        {
            valtenia.VectorGeometry.Point point = new valtenia.VectorGeometry.Point();
            double distanceToBorderEnd = -1;
            valtenia.VectorGeometry.Plane plane = CutPlane.GetInternalPlane();
            cutPoints = new System.Collections.Generic.List<renreTra.Functions.Cut_CloudPoint>();

            renreTra.MemoryFile.IteratorCloudPointBase iterator =
                box.CreateCloudPointIterator();
            iterator.StartWithIndex(0);

            while (!iterator.IsEndOfIteration())
            {
                point.SetCoord(iterator.X, iterator.Y, iterator.Z);

                // Tolerance of point to planein meter:
                if (Math.Abs(point.DistanceTo(plane)) < depth)
                {
                    // Check border planes:
                    double distanceToBorderStart = BorderPlaneStart.GetSignedDistanceTo(point);
                    distanceToBorderEnd = BorderPlaneEnd.GetSignedDistanceTo(point);
                    // Both signed distances must be positive, so points lying exactly on a border
                    // plane are left out.
                    if (distanceToBorderStart > 0 && distanceToBorderEnd > 0)
                    {
                        renreTra.Functions.Cut_CloudPoint cutPoint = new renreTra.Functions.Cut_CloudPoint(header, iterator);
                        // The 2D position is set as the point is collected, so later code can read
                        // its section coordinates directly.
                        cutPoint.CalculatePoint2D(this.CutPlane.CS);
                        cutPoints.Add(cutPoint);
                    }
                }

                // Advances one point at a time so every point in the box is checked.
                iterator.StepNext(1);
            }
        }
    }
}
