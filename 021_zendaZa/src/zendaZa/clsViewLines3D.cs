/*
 * Keeps one shared 3D line viewer that turns triangulation edges, named line groups or volume
 * hulls with side areas into polylines, projects them into a view coordinate system and writes
 * them to a display list. An iniData overload loads data, clears earlier lines and points, and
 * fits center, average height, grid and axis symbol to the new vertices. calculateView then places
 * a view point at a fixed distance from that center for given horizontal and vertical angles,
 * transforms every vertex and rebuilds the sorted draw objects, and drawView sends them to the
 * list given to setDisplayList. Editing methods add lines or side areas, or delete objects, by
 * patching the draw list directly and recording each change in ObjectChangeList for a later save.
 * All callers share one instance through _Instance, so loaded data, edit mode and pending changes
 * persist between uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using valtenia.VectorGeometry;
using zalroRia;
using lorlaZa;
using solsaBex;
using GeometrieManager;
using static galnono.CoordinateSystemTool;
using galnono;
using torvaRel;
using ixderen.LineDataFunctions;
using static zalroRia.TriangulationNeighbourTool3D;

namespace zendaZa
{
    /// <summary>
    /// Holds two parallel representations: lineList with transfPolyLine objects whose vertices keep
    /// their original 3D point and receive view coordinates, and myDisplaList with the draw objects
    /// built from them; the two are in step after calculateView or after an edit method has patched
    /// both.
    /// </summary>
    public class clsViewLines3D
    {
        /// <summary>
        /// Target display list; it stays null until setDisplayList is called, and until then
        /// drawView only shows a message.
        /// </summary>
        localDisplayList localGL;
        /// <summary>
        /// Draw objects for the current view, rebuilt by calculateView and patched in place by the
        /// edit methods, which sort it again after each change.
        /// </summary>
        List<transfDrawObj> myDisplaList = new List<transfDrawObj>();
        /// <summary>
        /// Scratch list for deleteObject, so draw lines can be collected during enumeration and
        /// removed afterwards.
        /// </summary>
        List<transfDrawObj> bufferDeleteList = new List<transfDrawObj>();
        public double PointSize = 0.02;
        /// <summary>
        /// data for drawing in new coordinate system
        /// </summary>
        private List<transfPolyLine> lineList;
        /// <summary>
        /// Pending edits: newly created lines and areas, and existing objects flagged deletedArea;
        /// the list is created lazily by iniChangeList.
        /// </summary>
        public List<transfPolyLine> ObjectChangeList;
        public bool drawNormals = false;
        coordSymbol myCoordSymbol;
        private coordgrid myGrid = null;
        /// <summary>
        /// Individual points drawn as markers; only the hull overload of iniData fills it, and
        /// every iniData call clears it.
        /// </summary>
        HashSet<transformedPoint3D> transfPointSet = new HashSet<transformedPoint3D>();
        public string debugString = "";

        #region singleton
        private clsViewLines3D() { }
        /// <summary>
        /// The instance is created when the class is initialized; the lock in _Instance serializes
        /// access to it.
        /// </summary>
        private static clsViewLines3D _instance = new clsViewLines3D();
        private static readonly object padlock = new object();
        public static clsViewLines3D _Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new clsViewLines3D();
                    }
                    return _instance;
                }
            }
        }
        #endregion
        #region properties
        public int FreeEdgeCounter = 0;
        public int ChangeEdgeCounter = 0;
        public int MultipleEdgeCounter = 0;
        /// <summary>
        /// Sum of the three counters that setEgdeData resets and createByTriangleEdge increments,
        /// e.g. 4 border, 2 change and 1 multi edge give 7.
        /// </summary>
        public int ErrorEdgecounter { get => FreeEdgeCounter + ChangeEdgeCounter + MultipleEdgeCounter; }

        private CommonDataLineGroupInternal standardGroup;
        private CoordinateSystem3D coordSys = new CoordinateSystem3D();
        private PlaneDefinition plane = new PlaneDefinition();
        GeoPoint3D centerPointWorld = new GeoPoint3D();
        GeoPoint3D centerPointTransf = new GeoPoint3D();
        GeoPoint3D viewPoint = new GeoPoint3D();
        GeoPoint3D viewPointUpper = new GeoPoint3D();
        GeoPoint3D viewPointSide = new GeoPoint3D();
        GeoPoint viewPointXY = new GeoPoint();
        /// <summary>
        /// Lowest vertex height minus 1 after CalculateBoundingBox; the grid and the axis symbol
        /// are placed at this height.
        /// </summary>
        double minZ = double.MaxValue;
        Color actLineColor = System.Drawing.Color.Black;
        Color actAreaColor = Color.LightGreen;
        Color actAreaBackSiedeColor = Color.LightCoral;

        bool isGrid = true;
        /// <summary>
        /// Distance from center to view point in world units; with the default π/4 vertical angle
        /// the view point lies about 35.36 away horizontally and 35.36 above the center.
        /// </summary>
        double viewPlaneDistance3D = 50;
        /// <summary>
        /// Last vertical angle passed to calculateView; drawView uses its sign to choose the
        /// drawing order.
        /// </summary>
        double verticalViewAngle = Math.PI / 4.0;
        editModeDef localEditMode = editModeDef.view;
        public Color ActAreaBackSiedeColor { get => actAreaBackSiedeColor; set => actAreaBackSiedeColor = value; }
        public Color ActAreaColor { get => actAreaColor; set => actAreaColor = value; }
        public editModeDef EditMode { get => localEditMode; }
        #endregion
        #region updating
        /// <summary>
        /// True only when the change list exists and holds at least one entry, i.e. there is
        /// something to save.
        /// </summary>
        public bool hasUpdateData()
        {
            if (ObjectChangeList != null)
            {
                if (ObjectChangeList.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region init
        /// <summary>
        /// Moves the world center to a point picked in view coordinates. A Z of exactly 0 is
        /// treated as no height and replaced by the current transformed center height before
        /// TransformOut converts the point back to world coordinates. Only X and Y are copied
        /// afterwards, so the world center keeps its height. The change takes effect at the next
        /// calculateView, and the argument's Z may be overwritten.
        /// </summary>
        public void setNewCenter(GeoPoint3D pickedCenterTrans)
        {
            if (pickedCenterTrans.Z == 0)
            {
                pickedCenterTrans.Z = centerPointTransf.Z;
            }
            coordSys.TransformOut(pickedCenterTrans);
            centerPointWorld.X = pickedCenterTrans.X;
            centerPointWorld.Y = pickedCenterTrans.Y;
        }
        /// <summary>
        /// begin triangle edges for 3D visualisation
        /// </summary>
        /// <param name="edgeList"></param>
        public void iniData(List<displayEdge> edgeList)
        {
            // Each overload clears old lines first and ends with CalculateBoundingBox, so center
            // and grid follow the new data; the view itself is rebuilt only by the next
            // calculateView.
            iniLineList();
            setEgdeData(edgeList);
            CalculateBoundingBox();
        }
        /// <summary>
        /// begin with linegroup list
        /// </summary>
        /// <param name="LineGroupList"></param>
        public void iniData(List<CommonDataLineGroupInternal> LineGroupList)
        {
            iniLineList();
            setLineGroupData(LineGroupList);
            CalculateBoundingBox();
        }
        /// <summary>
        /// Loads a volume: the upper hull in blue and the lower hull in green, their points as
        /// separate markers, each side edge with a second vertex as an open black two-point line,
        /// and the lateral areas as closed polygons. Through setAreaLineData the edit mode becomes
        /// volumeArea.
        /// </summary>
        public void iniData(TriangulationHull upperLine, TriangulationHull lowerLine, List<volumeSideEdge> edgeList, List<lateralArea> lateraAreaList)
        {
            this.iniLineList();
            this.lineList.Add(createByHullLine(upperLine, Color.Blue));
            this.lineList.Add(createByHullLine(lowerLine, Color.Green));
            transfPointSet.Clear();
            addPoints(upperLine);
            addPoints(lowerLine);
            foreach (var item in edgeList)
            {
                // An edge without a second vertex cannot form a line and is skipped.
                if (item.secondVertex != null)
                {
                    transfPolyLine localLine = new transfPolyLine(item, Color.Black);
                    localLine.isClosed = false;
                    transformedPoint3D tpoint = new transformedPoint3D(item.firstVertex);
                    localLine.VertexList.Add(tpoint);
                    tpoint = new transformedPoint3D(item.secondVertex);
                    localLine.VertexList.Add(tpoint);
                    this.lineList.Add(localLine);
                }
            }
            this.setAreaLineData(lateraAreaList);
            CalculateBoundingBox();
        }
        /// <summary>
        /// Collects hull points into the shared marker set; because of the Contains check, points
        /// that compare equal under transformedPoint3D equality, such as points both hulls share,
        /// are stored once.
        /// </summary>
        private void addPoints(TriangulationHull localLine)
        {
            foreach (TriangulationPoint item in localLine.PointList)
            {
                transformedPoint3D tpoint = new transformedPoint3D(item);
                if (!transfPointSet.Contains(tpoint))
                {
                    transfPointSet.Add(tpoint);
                }
            }
        }
        /// <summary>
        /// Clears the marker set and the line list, creating the list on first use.
        /// </summary>
        private void iniLineList()
        {
            transfPointSet.Clear();
            if (this.lineList == null)
            {
                this.lineList = new List<transfPolyLine>();
            }
            else
            {
                this.lineList.Clear();
            }
        }
        /// <summary>
        /// A polygon needs more than two border points, so smaller areas are skipped; a null list
        /// adds nothing but still switches the mode to volumeArea.
        /// </summary>
        private void setAreaLineData(List<lateralArea> lateraAreaList)
        {
            if (lateraAreaList != null)
            {
                foreach (var item in lateraAreaList)
                {
                    if (item.border.Count > 2)
                    {
                        this.lineList.Add(createByLateralArea(item));
                    }
                }
            }
            localEditMode = editModeDef.volumeArea;
        }
        /// <summary>
        /// make lines out of edges
        /// </summary>
        /// <param name="edgeList"></param>
        private void setEgdeData(List<displayEdge> edgeList)
        {
            // Counters restart here because createByTriangleEdge increments them per edge, so
            // after loading they reflect only this edge list.
            this.FreeEdgeCounter = 0;
            this.ChangeEdgeCounter = 0;
            this.MultipleEdgeCounter = 0;
            foreach (displayEdge item in edgeList)
            {
                this.lineList.Add(this.createByTriangleEdge(item));
            }
            localEditMode = editModeDef.view;
        }
        /// <summary>
        /// The first group is drawn black and every later group green. An empty list returns before
        /// standardGroup and the edit mode are set, so the previous mode stays.
        /// </summary>
        private void setLineGroupData(List<CommonDataLineGroupInternal> LineGroupList)
        {
            if (LineGroupList.Count < 1)
            {
                return;
            }
            standardGroup = LineGroupList[0];
            actLineColor = Color.Black;
            int gcounter = 0;
            foreach (var item in LineGroupList)
            {
                foreach (var lItem in item.LineList)
                {
                    // gcounter counts finished groups, so it is 0 for every line of the first
                    // group and the color switches at the first line of the second group; it never
                    // switches back.
                    if (gcounter > 0)
                        actLineColor = Color.Green;
                    this.lineList.Add(createByNamedLine(lItem, actLineColor));
                }
                gcounter++;
            }
            localEditMode = editModeDef.lineGroup;
        }
        #endregion
        #region editing
        /// <summary>
        /// Builds a polygonal lateral area from at least three picked points. It takes the gravity
        /// point of the points' X/Y values, sorts the points by distance from it and chooses three
        /// plane points. Only if the area accepts the border is it added as a new closed polygon in
        /// the area color, recorded as newArea and redrawn. mssg explains any false result.
        /// </summary>
        public bool createSideArea(List<transformedPoint3D> tList, out string mssg)
        {
            mssg = "";
            if (tList.Count < 3)
            {
                mssg = "zu wenig Punkte";
                return false;
            }
            // The area is seeded with an edge from the first two picked points; createByBoder
            // below supplies the full border.
            lateralArea localArea = new lateralArea(new volumeSideEdge(tList[0].originalPoint3D, 999) { secondVertex = tList[1].originalPoint3D }, lateralAreaType.polygonal);
            List<TriangulationPoint> vertList = new List<TriangulationPoint>();
            GeoObjectPolyline localPolyline = new GeoObjectPolyline();
            foreach (transformedPoint3D item in tList)
            {
                localPolyline.PL.Add(new GeoPoint(item.X, item.Y));
            }
            bool closetoken = localPolyline.Close();
            GeoPoint gravityPoint = new GeoPoint();
            localPolyline.CalculateGravityPoint(ref gravityPoint);
            List<verticalSortPoint> sortPointList = new List<verticalSortPoint>();
            double dist = 0;
            foreach (transformedPoint3D item in tList)
            {
                // sort all points by distance from gravity point
                dist = GeoTool.Get().CoordDistance2D(gravityPoint.X, gravityPoint.Y, item.X, item.Y);
                sortPointList.Add(new verticalSortPoint(item, dist));
            }
            sortPointList.Sort();
            // On this failure nothing has yet been added to the lines, the change list or the
            // display.
            if (!setPlanePoints(localArea, sortPointList, gravityPoint))
            {
                mssg = "plane points definition error in polygonal side area";
                return false;
            }
            // points are set display can be updated
            transfPolyLine transfLine = new transfPolyLine(localArea, this.actAreaColor);
            transfLine.isClosed = true;
            foreach (transformedPoint3D item in tList)
            {
                transfLine.VertexList.Add(item);
                vertList.Add(item.originalPoint3D);
            }
            // Display and change list are touched only when the area accepts the border; otherwise
            // the prepared polyline is discarded.
            if (localArea.createByBoder(vertList))
            {
                lineList.Add(transfLine);
                iniChangeList();
                transfLine.myType = transfLineType.newArea;
                ObjectChangeList.Add(transfLine);
                myDisplaList.AddRange(transfLine.getDisplayObjekts());
                // Re-sorting after the insertion gives the same draw order rule a full
                // calculateView applies.
                myDisplaList.Sort();
                drawView();
                return true;
            }
            else
            {
                mssg = "side area coulg not be created";
            }
            return false;
        }
        /// <summary>
        /// Chooses three plane points for a lateral area and returns false for fewer than three
        /// points. With exactly three points they are taken in list order. With more, the list is
        /// walked from last to first, and each point's direction from the center selects a slot:
        /// strictly between 0 and π/2 for thirdPlanePoint, strictly between 3π/4 and 3π/2 for
        /// firstPlanePoint, and from 3π/2 up to 2π for secondPlanePoint. A slot keeps the first
        /// point that reaches it. Directions of exactly 0 or from π/2 to 3π/4 fill no slot.
        /// </summary>
        public bool setPlanePoints(lateralArea lA, List<verticalSortPoint> sortList, GeoPoint center)
        {

            if (sortList.Count < 3)
            {
                return false;
            }
            if (sortList.Count == 3)
            {
                lA.firstPlanePoint = new TriangulationPoint(sortList[0].transfPoint.originalPoint3D);
                lA.secondPlanePoint = new TriangulationPoint(sortList[1].transfPoint.originalPoint3D);
                lA.thirdPlanePoint = new TriangulationPoint(sortList[2].transfPoint.originalPoint3D);
                return true;
            }
            double dir = 0;
            for (int i = sortList.Count - 1; i > -1; i--)
            {
                dir = GeoTool.Get().PointDirection(center, sortList[i].transfPoint);
                // E.g. a point at direction π/4 from the center fills the third slot, one at 5π/4
                // the first and one at 7π/4 the second.
                if (dir > 0 && dir < (Math.PI / 2.0))
                {
                    // first quarter
                    if (lA.thirdPlanePoint == null)
                    {
                        lA.thirdPlanePoint = sortList[i].transfPoint.originalPoint3D;
                    }
                } 
                else if (dir > (3*Math.PI / 4.0) && dir < (3 * Math.PI /2.0))
                {
                    // third quarter
                    if (lA.firstPlanePoint == null)
                    {
                        lA.firstPlanePoint = new TriangulationPoint(sortList[i].transfPoint.originalPoint3D);
                    }
                }
                else if (dir >= (3 * Math.PI / 2.0) && dir < (2*Math.PI))
                {
                    // fourth quarter
                    if (lA.secondPlanePoint == null)
                    {
                        lA.secondPlanePoint = new TriangulationPoint(sortList[i].transfPoint.originalPoint3D);
                    }
                }
            }
            // If exactly one slot is still empty, findPoint fills it with the point farthest from
            // the line through the other two. With two or more empty slots none of the fallback
            // conditions holds, so false is returned.
            if (lA.hasPlanePoints())
            {
                return true;
            }
            // try to find missing plane point maximum distance from other two
            if (lA.thirdPlanePoint == null)
            {
                if (lA.firstPlanePoint != null && lA.secondPlanePoint != null)
                    this.findPoint(ref lA.thirdPlanePoint, lA.firstPlanePoint, lA.secondPlanePoint, sortList);
            }
            if (lA.firstPlanePoint == null)
            {
                if (lA.thirdPlanePoint != null && lA.secondPlanePoint != null)
                    this.findPoint(ref lA.firstPlanePoint, lA.thirdPlanePoint, lA.secondPlanePoint, sortList);
            }
            if (lA.secondPlanePoint == null)
            {
                if (lA.firstPlanePoint != null)
                {
                    if (lA.thirdPlanePoint != null)
                        this.findPoint(ref lA.secondPlanePoint, lA.firstPlanePoint, lA.thirdPlanePoint, sortList);
                }
            }
            
            return lA.hasPlanePoints();
        }
        /// <summary>
        /// Scores every candidate by its distance from the line through otherP1 and otherP2 and
        /// gives the two reference points double.MinValue so they sort lowest. It then re-sorts the
        /// list and takes the last entry, which is the farthest point when the ordering is
        /// ascending by dist. The caller's list order and dist values are changed by this.
        /// </summary>
        private void findPoint(ref TriangulationPoint missingPoint, 
            TriangulationPoint otherP1, 
            TriangulationPoint otherP2, 
            List<verticalSortPoint> sortList)
        {
            double dist = 0;
            GeoPoint foundPoint = new GeoPoint();
            foreach (var item in sortList)
            {
                if (item.transfPoint.Equals(otherP1) ||
                    item.transfPoint.Equals(otherP2))
                {
                    item.dist = double.MinValue;    // lowest distance
                    continue;
                }
                var meetRes = GeoTool.Get().CheckPointOnLineDistance(otherP1, otherP2, item.transfPoint, ref foundPoint, out dist);
                item.dist = dist;
            }
            sortList.Sort();
            missingPoint = sortList.Last().transfPoint.originalPoint3D;
        }
        /// <summary>
        /// Linear search for the first line whose source object equals the given named line;
        /// returns null when nothing matches, and lines from other source types never match.
        /// </summary>
        public transfPolyLine getLineByParent(CommonDataNamedLine parent)
        {
            foreach (var item in this.lineList)
            {
                if (item.originalObject is CommonDataNamedLine)
                {
                    if (((CommonDataNamedLine)item.originalObject).Equals(parent))
                    {
                        return item;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Removes a line or area from the model and the current view without recalculating the
        /// view. An object found in the change list was created since loading, so it is dropped
        /// from that list. Any other object not already flagged newArea is flagged deletedArea and
        /// queued, so a later save can remove it from the stored data. Returns false only for null.
        /// </summary>
        public bool deleteObject(transfPolyLine objToDel, out string mssg)
        {
            mssg = "";
            if (objToDel == null)
            {
                mssg = "keine Fläche zum Löschen";
                return false;
            }
            iniChangeList();
            bool removedToken = this.lineList.Remove(objToDel);
            transfPolyLine localLine = null;
            foreach (var item in ObjectChangeList)
            {
                if (item.Equals(objToDel))
                {
                    localLine = item;
                    break;
                }
            }
            if (localLine != null)
            {
                // was created new
                removedToken = ObjectChangeList.Remove(localLine);
            } else
            {
                if (objToDel.myType != transfLineType.newArea)
                {
                    // was only displayed -> save for deletion after save
                    objToDel.myType = transfLineType.deletedArea;
                    ObjectChangeList.Add(objToDel);
                }
            }
            // A closed area is matched by its first non-point draw object with this parent, and
            // only that object is removed; an open line may have several draw lines, so all
            // matching ones are removed.
            if (objToDel.isClosed)
            {
                // delete Displaypolygon
                transfDrawObj objDel = null;
                foreach (var item in this.myDisplaList)
                {
                    if (item is transfDrawPoint)
                        continue;
                    if (item.myParent.Equals(objToDel))
                    {
                        objDel = item;
                        break;
                    }
                }
                if (objDel != null)
                    removedToken = myDisplaList.Remove(objDel);
            }
            else
            {
                // delete lines
                this.bufferDeleteList.Clear();
                foreach (var item in this.myDisplaList)
                {
                    if (item is transfDrawLine)
                    {
                        if (item.myParent.Equals(objToDel))
                        {
                            this.bufferDeleteList.Add(item);
                        }
                    }
                }
                foreach (var item in this.bufferDeleteList)
                {
                    removedToken = myDisplaList.Remove(item);
                }
            }
            this.drawView();
            return true;
        }
        private void iniChangeList()
        {
            if (ObjectChangeList == null)
            {
                ObjectChangeList = new List<transfPolyLine>();
            }
        }
        /// <summary>
        /// create new poly line with a list of coordinates
        /// </summary>
        /// <param name="tList"></param>
        /// <returns></returns>
        public bool createNewLine(List<transformedPoint3D> tList, out string mssg)
        {
            // Needs at least two points. The new named line takes the picked points' original 3D
            // coordinates, the display polyline reuses the same transformed points, and the name
            // comes from GetNextLineName with the "TestLine" prefix.
            this.iniChangeList();
            mssg = "";
            if (tList.Count < 2)
            {
                mssg = "zu wenig Punkte";
                return false;
            }
            CommonDataNamedLine testLine = new CommonDataNamedLine();
            transfPolyLine localLine = new transfPolyLine(testLine, System.Drawing.Color.Blue);
            foreach (transformedPoint3D item in tList)
            {
                testLine.AddNewPoint(item.originalPoint3D);
                localLine.VertexList.Add(item);
            }
            testLine.Name = baseModuleLineEdit._Instance.GetNextLineName("TestLine");
            addSingleTransfLine(localLine);
            return true;
        }
        /// <summary>
        /// Shared tail of the add methods: the line is queued as a change and added to the model
        /// lines, and its draw objects are merged into the view list, which is sorted again before
        /// redrawing.
        /// </summary>
        private void addSingleTransfLine(transfPolyLine newTline)
        {
            iniChangeList();
            this.ObjectChangeList.Add(newTline);
            this.lineList.Add(newTline);
            this.myDisplaList.AddRange(newTline.getDisplayObjekts());
            myDisplaList.Sort();
            this.drawView();
        }
        /// <summary>
        /// Wraps an existing named line in a blue polyline, with arcs expanded to points, and adds
        /// it the same way as a newly drawn line.
        /// </summary>
        public void addSingleLine(CommonDataNamedLine newLine)
        {
            transfPolyLine newTline = createByNamedLine(newLine, System.Drawing.Color.Blue);
            this.addSingleTransfLine(newTline);
        }
        #endregion
        #region 3D Calculation
        /// <summary>
        /// Places three world points that define the view plane. The view point lies
        /// viewPlaneDistance3D from the center, split into a horizontal part d·cos(v) along
        /// horAngleRad and a height d·sin(v). The upper point is 10 units from it, perpendicular to
        /// the line of sight in the vertical plane, and the side point is 10 units sideways at the
        /// same height. With d = 50 and v = π/4 both parts are about 35.36.
        /// </summary>
        private void calculateViewPointAndSubPoints(double horAngleRad, double vertAngleRad)
        {
            this.verticalViewAngle = vertAngleRad;
            double distXY = this.viewPlaneDistance3D * Math.Cos(vertAngleRad);
            bool calRes = GeoTool.Get().CalculatePointVector(this.centerPointWorld, distXY, horAngleRad, ref this.viewPointXY);
            double distZWorld = this.viewPlaneDistance3D * Math.Sin(vertAngleRad);
            this.viewPoint.X = this.viewPointXY.X;
            this.viewPoint.Y = this.viewPointXY.Y;
            this.viewPoint.Z = this.centerPointWorld.Z + distZWorld;
            // calculate upper reference point
            double dHelp = 10.0; // distance for determining perpendicular in x and z
            distZWorld = dHelp * Math.Cos(vertAngleRad);
            double distZPerp = dHelp * Math.Sin(vertAngleRad);
            calRes = GeoTool.Get().CalculatePointVector(centerPointWorld, distXY - distZPerp, horAngleRad, ref this.viewPointXY);
            this.viewPointUpper.X = this.viewPointXY.X;
            this.viewPointUpper.Y = this.viewPointXY.Y;
            this.viewPointUpper.Z = this.viewPoint.Z + distZWorld;
            // calculate point for side distance
            calRes = GeoTool.Get().CalculatePointVector(this.viewPoint, dHelp, horAngleRad + (Math.PI / 2.0), ref this.viewPointXY);
            this.viewPointSide.X = this.viewPointXY.X;
            this.viewPointSide.Y = this.viewPointXY.Y;
            this.viewPointSide.Z = this.viewPoint.Z;
        }
        /// <summary>
        /// Fits the view to the loaded vertices. The world center takes the center of the X/Y
        /// extents and the average height rounded to three decimals, e.g. heights 10, 12 and 14
        /// give 12.000 and a grid height of 9. With no vertices the average is 0.0/0, i.e. NaN. The
        /// grid covers the extents widened by 5, and the axis symbol sits at the first point of the
        /// unwidened extents polyline, 0.1 above the grid.
        /// </summary>
        private void CalculateBoundingBox()
        {
            this.minZ = double.MaxValue;
            GeoExtents lineExt = new GeoExtents();
            lineExt.Init();
            foreach (transfPolyLine item in this.lineList)
            {
                foreach (transformedPoint3D vItem in item.VertexList)
                {
                    lineExt.ExtendByCoord(vItem.originalPoint3D.X, vItem.originalPoint3D.Y);
                }
            }
            centerPointWorld.X = lineExt.CenterPoint.X;
            centerPointWorld.Y = lineExt.CenterPoint.Y;
            double avZ = 0;
            int cCount = 0;
            foreach (transfPolyLine item in this.lineList)
            {
                foreach (transformedPoint3D vItem in item.VertexList)
                {
                    avZ += vItem.originalPoint3D.Z;
                    cCount++;
                    if (vItem.originalPoint3D.Z < this.minZ)
                    {
                        this.minZ = vItem.originalPoint3D.Z;
                    }
                }
            }
            // The grid and axis symbol are drawn 1 unit below the lowest vertex, so they stay
            // under the data. minZ is reset at the start of this method, so each iniData call
            // starts from the current data.
            this.minZ -= 1.0;
            this.centerPointWorld.Z = Math.Round(avZ / cCount, 3);
            // The freshly computed world center replaces any center set by setNewCenter, and the
            // transformed copy is reset to it.
            this.resetCenter();
            myGrid = new coordgrid();
            // The polyline is taken before ExtendByOffset, so the axis symbol is placed on the
            // data extents rather than on the wider grid.
            GeoObjectPolyline gridPolyline = lineExt.CreatePolyline();
            lineExt.ExtendByOffset(5.0);
            myGrid.init(this.minZ, lineExt);
            GeoPoint localPoint0 = gridPolyline.PL[0];
            myCoordSymbol = new coordSymbol(new GeoPoint3D(localPoint0.X, localPoint0.Y, this.minZ + 0.1));
        }
        /// <summary>
        /// Copies the world center into centerPointTransf so that it can be transformed again from
        /// world coordinates.
        /// </summary>
        private void resetCenter()
        {
            centerPointTransf.set(centerPointWorld);
        }
        #endregion
        #region visualisation
        /// <summary>
        /// set display control for grid
        /// </summary>
        /// <param name="showGrid"></param>
        public void setGrid(bool showGrid)
        {
            // Only stores the flag used by drawView; calculateView also sets it and transforms
            // grid and symbol only when it is true.
            isGrid = showGrid;
        }
        /// <summary>
        /// Rebuilds the view for the given angles. It defines the view plane and coordinate system,
        /// transforms every marker point and polyline vertex into it and regenerates all draw
        /// objects. It also transforms the center and, when the grid is shown, the grid and axis
        /// symbol, which exist only after an iniData call. Nothing is drawn here; drawView must
        /// follow.
        /// </summary>
        public void calculateView(double horAngleRad, double vertAngleRad, bool showGrid)
        {
            this.myDisplaList.Clear();
            isGrid = showGrid;
            this.calculateViewPointAndSubPoints(horAngleRad, vertAngleRad);
            this.plane.Define3D(viewPoint, viewPointSide, viewPointUpper);
            this.coordSys.Define3D(plane);
            transfDrawPoint localPoint = null;
            // Each marker point gets a transfDrawPoint so it takes part in the sorting together
            // with the lines.
            foreach (var vItem3 in transfPointSet)
            {
                vItem3.resetCoord();
                coordSys.TransformIn(vItem3);
                localPoint = new transfDrawPoint(vItem3);
                this.myDisplaList.Add(localPoint);
            }
            foreach (transfPolyLine item in this.lineList)
            {
                foreach (transformedPoint3D vItem2 in item.VertexList)
                {
                    vItem2.resetCoord();
                    this.coordSys.TransformIn(vItem2);
                }
                this.myDisplaList.AddRange(item.getDisplayObjekts());
            }
            // centerPointTransf then holds the center in view coordinates, and setNewCenter reuses
            // its Z.
            resetCenter();
            this.coordSys.TransformIn(this.centerPointTransf);
            this.myDisplaList.Sort();
            if (isGrid)
            {
                myCoordSymbol.resetCoord();
                this.myCoordSymbol.transForm(this.coordSys);
                this.myGrid.resetCoord();
                this.myGrid.transForm(this.coordSys);
            }
        }
        public void setDisplayList(localDisplayList graphiclist)
        {
            this.localGL = graphiclist;
        }
        /// <summary>
        /// Clears the display list and redraws everything. Looking from above (positive vertical
        /// angle), the grid and axis symbol are drawn first and the lines over them; otherwise the
        /// lines come first and the grid over them.
        /// </summary>
        public void drawView()
        {
            if (this.localGL != null)
            {
                localGL.Clear();
                this.localGL.AddColorDef(Color.Black);
                if (this.verticalViewAngle > 0)
                {
                    drawGridAndTriple(this.localGL);
                    drawLines(this.localGL);
                } 
                else
                {
                    drawLines(this.localGL);
                    drawGridAndTriple(this.localGL);
                }
            }
            else
            {
                garvotorMessageBox.ShowMessage("no display surface", "draw", null);
            }
        }
        /// <summary>
        /// Draws the marker points first, then every draw object in the sorted order of
        /// myDisplaList.
        /// </summary>
        private void drawLines(localDisplayList graphiclist)
        {
            foreach (var item in transfPointSet)
            {
                item.drawObject(graphiclist);
            }
            foreach (transfDrawObj item in this.myDisplaList)
            {
                item.drawObject(graphiclist);
            }
        }
        private void drawGridAndTriple(localDisplayList graphiclist)
        {
            if (isGrid)
            {
                myCoordSymbol.drawObject(graphiclist);
                myGrid.drawObject(graphiclist);
            }
        }
        #endregion
        #region vertex creation
        /// <summary>
        /// Converts a named line into a polyline. Each vertex except the last is added as it is
        /// unless it starts an arc, in which case the interpolated arc points up to the next vertex
        /// replace it; the last vertex is always appended. E.g. A (straight), B (arc), C gives A,
        /// the arc points from B to C, then C. At least one vertex is required, since Last() throws
        /// on an empty list.
        /// </summary>
        public transfPolyLine createByNamedLine(CommonDataNamedLine originLine, Color lineColor)
        {
            transfPolyLine transfLine = new transfPolyLine(originLine, lineColor);
            transformedPoint3D localPoint = null;
            CommonDataLineVertex v = null;
            CommonDataLineVertex v2 = null;
            for (int i = 1; i < originLine.VertexList.Count; i++)
            {
                v = originLine.VertexList[i - 1];
                if (v.IsArc())
                {
                    v2 = originLine.VertexList[i];
                    transfLine.VertexList.AddRange(this.getArcPoints(v, v2));
                }
                else
                {
                    localPoint = new transformedPoint3D(v);
                    transfLine.VertexList.Add(localPoint);
                }
            }
            localPoint = new transformedPoint3D(originLine.VertexList.Last());
            transfLine.VertexList.Add(localPoint);
            return transfLine;
        }
        /// <summary>
        /// Approximates the arc from pa to pe with pa's radius through AddArc, passing both heights
        /// and an interval of 5, and wraps each resulting point in a new TriangulationPoint so it
        /// can be transformed like any other vertex.
        /// </summary>
        private List<transformedPoint3D> getArcPoints(CommonDataLineVertex pa, CommonDataLineVertex pe)
        {
            double intervall = 5;
            List<transformedPoint3D> vList = new List<transformedPoint3D>();
            GeoObjectPolyline3D localLine = new GeoObjectPolyline3D();
            GeoArc localArc = new GeoArc();
            bool res = localArc.Create(pa.X, pa.Y, pe.X, pe.Y, pa.Radius);
            res = localLine.AddArc(localArc, pa.Z, pe.Z, intervall, 0.02, true, false);
            transformedPoint3D vert = null;
            foreach (GeoPoint3D item in localLine.PL)
            {
                vert = new transformedPoint3D(new TriangulationPoint(item.X, item.Y, item.Z));
                vList.Add(vert);
            }
            return vList;
        }
        /// <summary>
        /// One vertex per hull point, in hull order.
        /// </summary>
        public transfPolyLine createByHullLine(TriangulationHull originLine, Color lineColor)
        {
            transfPolyLine transfLine = new transfPolyLine(originLine, lineColor);
            transformedPoint3D localPoint = null;
            foreach (TriangulationPoint item in originLine.PointList)
            {
                localPoint = new transformedPoint3D(item);
                transfLine.VertexList.Add(localPoint);
            }
            return transfLine;
        }
        /// <summary>
        /// Colors an edge by its type and counts it: border is magenta (FreeEdgeCounter), change is
        /// blue (ChangeEdgeCounter), multi is green (MultipleEdgeCounter); any other type is gray
        /// and not counted. The end points are copied into new TriangulationPoints.
        /// </summary>
        public transfPolyLine createByTriangleEdge(displayEdge originEdge)
        {
            Color lineColor = Color.Gray;
            if (originEdge.myType == displayEdgeType.border)
            {
                lineColor = Color.Magenta;
                this.FreeEdgeCounter++;
            } else if (originEdge.myType == displayEdgeType.change)
            { 
                lineColor = Color.Blue;
                this.ChangeEdgeCounter++;
            }
            else if (originEdge.myType == displayEdgeType.multi)
            {
                lineColor = Color.Green;
                this.MultipleEdgeCounter++;
            }
            transfPolyLine transfLine = new transfPolyLine(originEdge, lineColor);
            TriangulationPoint baseP = new TriangulationPoint(originEdge.internalEdge.StartPoint.X, originEdge. internalEdge.StartPoint.Y, originEdge.internalEdge.StartPoint.Z);
            TriangulationPoint otherP = new TriangulationPoint(originEdge.internalEdge.EndPoint.X, originEdge.internalEdge.EndPoint.Y, originEdge.internalEdge.EndPoint.Z);
            transformedPoint3D localPoint = new transformedPoint3D(baseP);
            transfLine.VertexList.Add(localPoint);
            localPoint = new transformedPoint3D(otherP);
            transfLine.VertexList.Add(localPoint);
            return transfLine;
        }
        /// <summary>
        /// Builds a two-point line between the edge's first and second vertex in the given color.
        /// </summary>
        public transfPolyLine createByEdge(volumeSideEdge originEdge, Color lineColor)
        {
            transfPolyLine transfLine = new transfPolyLine(originEdge, lineColor);
            transformedPoint3D localPoint = new transformedPoint3D(originEdge.firstVertex);
            transfLine.VertexList.Add(localPoint);
            localPoint = new transformedPoint3D(originEdge.secondVertex);
            transfLine.VertexList.Add(localPoint);
            return transfLine;
        }
        /// <summary>
        /// Builds a closed polygon over the area's border points. The color is read from
        /// actAreaColor at creation, so a later change to ActAreaColor affects only areas created
        /// afterwards.
        /// </summary>
        public transfPolyLine createByLateralArea(lateralArea originArea)
        {
            transfPolyLine transfLine = new transfPolyLine(originArea, this.actAreaColor);
            transformedPoint3D localPoint = null;
            foreach (TriangulationPoint item in originArea.border)
            {
                localPoint = new transformedPoint3D(item);
                transfLine.VertexList.Add(localPoint);
            }
            transfLine.isClosed = true;
            return transfLine;
        }
        #endregion
    }
}
