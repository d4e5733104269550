using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using lorlaZa;
using valtenia.VectorGeometry;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using torvaRel;
using ralvelin;
using fenreNo;
using solsaBex;
using caltaBex;
using caldero;
using Newtonsoft.Json;
using Point = valtenia.VectorGeometry.Point;
using StringList = System.Collections.Generic.List<string>;

namespace ixderen.PointDataFunctions
{
    /// <summary>
    /// for storing angles
    /// </summary>
    class Angle
    {
        /// <summary>
        /// used for angle value check after the add method,
        /// while it is > maxValue, that value is decreased
        /// </summary>
        public static double maxValue = 2 * Math.PI;

        /// <summary>
        /// Kept in the range 0 to maxValue inclusive by the constructor; exactly 2π is not reduced
        /// to zero because the loop only subtracts while the value is strictly greater.
        /// </summary>
        private double value;

        /// <summary>
        /// get the updated value
        /// </summary>
        public double Value {
        get { return value; } 
        }

        /// <summary>
        /// Constructor, 
        /// if the value val is < 0, it is negated
        /// while the value val is > maxValue, it is decreased by maxValue
        /// </summary>
        /// <param name="val"></param>
        public Angle(double val)
        {
            // Negative input is mirrored rather than wrapped, so -1 becomes 1 and not 2π - 1; this
            // is the absolute value, not the equivalent positive angle.
            if (val < 0)
                val *= -1;
            // Repeated subtraction handles any multiple of 2π, e.g. 7.0 becomes about 0.717 after
            // one pass and 13.0 about 0.434 after two.
            while (val > maxValue)
                val -= maxValue;
            value = val;
        }

        /// <summary>
        /// plus operator
        /// </summary>
        public static Angle operator +(Angle aa, Angle ae)
        {
            return new Angle( aa.Value + ae.Value );
        }

        /// <summary>
        /// minus operator
        /// </summary>
        public static Angle operator -(Angle aa, Angle ae)
        {
            // A negative difference is wrapped by adding maxValue, e.g. 0.5 - 1.0 gives 2π - 0.5,
            // about 5.783, instead of being mirrored to 0.5 by the constructor.
            var result = aa.Value - ae.Value;
            if (result < 0)
                result = maxValue - ae.Value + aa.Value;

            return new Angle( result );
        }

        /// <summary>
        /// plus operator
        /// </summary>
        public static Angle operator +(Angle angle, double val)
        {
            return new Angle(angle.Value + val);
        }

        /// <summary>
        /// minus operator
        /// </summary>
        public static Angle operator -(Angle angle, double val)
        {
            // Same wrap as the Angle - Angle operator; a val larger than maxValue can still leave
            // result negative, and the constructor then mirrors it.
            var result = angle.Value - val;
            if (result < 0 )
                result = maxValue - val + angle.Value;

            return new Angle( result );
        }

        /// <summary>
        /// multi operator
        /// </summary>
        public static Angle operator *(Angle angle, double val)
        {
            // Negative factors are turned positive by the constructor, so scaling by -1 returns
            // the same angle.
            return new Angle(angle.Value * val);
        }

        /// <summary>
        /// divide operator
        /// </summary>
        public static Angle operator /(Angle angle, double val)
        {
            return new Angle(angle.Value / val);
        }
    }

    
    /// <summary>
    /// Base module objects of type baseModulePointEditGroup are used for the edit special group functionality.
    /// First call the EstablishConnection method to have correct behavior.
    /// </summary>
    public class baseModulePointEditGroup : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Set only by EstablishConnection; stays null until that has been called on some instance.
        /// </summary>
        private static baseModulePointEditGroup _instance;
        /// <summary>
        /// Assigned in EstablishConnection, which therefore has to run before StartFunction,
        /// DrawData or any pick method.
        /// </summary>
        private graphicDataSourceModule GI;
        private graphicInteractiveContext GC;
        /// <summary>
        /// Cleared and refilled by LoadPointData; every bulk operation below acts on this list as
        /// it stands.
        /// </summary>
        private List<InterfacePointBase> _selectedPoints = new List<InterfacePointBase>();        
        /// <summary>
        /// the offset x
        /// </summary>
        public double OffsetX;
        /// <summary>
        /// the offset y
        /// </summary>
        public double OffsetY;
        /// <summary>
        /// the offset z
        /// </summary>
        public double OffsetZ;
        /// <summary>
        /// bool value for offset z
        /// </summary>
        public bool OffsetZabsolute = false;
        /// <summary>
        /// the point code
        /// </summary>
        public string PointCode = String.Empty;
        /// <summary>
        /// Cast to SelectInsideMode in LoadPointData, so the value has to be a member of that enum.
        /// </summary>
        private int CurrentSelectionMode = 0;
        private GeoObjectPolyline CurrentSelectionPolygon = null;
        private CommonDataPointFilter _currentPointFilter = null;

        /// <summary>
        /// get the global instance of this class
        /// </summary>
        public static baseModulePointEditGroup _Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// get the list of selected points
        /// </summary>
        public IReadOnlyCollection<InterfacePointBase> SelectedPoints
        {
            get { return _selectedPoints.AsReadOnly(); }
        }
        /// <summary>
        /// Establish the stage for the edit dialog.
        /// </summary>
        public void EstablishConnection()
        {
            // Each call replaces the global instance, so the last connected object wins.
            _instance = this;
            GI = baseModuleInterface._Instance.graphicConnection;
        }
        /// <summary>
        /// Start the function.
        /// </summary>
        public void StartFunction()
        {
            // Each pick method opens a new context here and closes it in EndFunction; GC is reused
            // by ClearDrawing after it has been closed.
            GC = GI.CreateInteractiveContext();
            
        }
        /// <summary>
        /// End the functioon.
        /// </summary>
        public void EndFunction()
        {
            GC.CloseContextOnly();
        }

        /// <summary>
        /// draw the data
        /// </summary>
        public void DrawData()
        {
            // Full redraw comes first so the temporary list is drawn on top of fresh data.
            GI.RedrawAll();
            var tgl = GI.CreateTemporaryDisplayList();
            tgl.Clear();

            foreach (var p in _selectedPoints)
            {
                tgl.StartHighlightMode(false);
                if (p is garvotor_interface_drawable_highlight highLight)
                {
                    highLight.drawObjectForHighlight(tgl);
                }
                else if (p is garvotor_interface_drawable drawable)
                {
                    drawable.drawObject(tgl);
                }

                tgl.StopHighlightMode();

                // Red 2D line from each point to where the current XY offset would move it;
                // OffsetZ is not drawn.
                tgl.AddColorDef(Color.Red, Color.Red);
                tgl.AddAdaptiveModesOn();
                // With zero offsets this is a line of zero length.
                tgl.AddLine2D(p.X, p.Y, p.X + OffsetX, p.Y + OffsetY, 2.0);
                tgl.AddAdaptiveModesOn();

            }
            
            GI.RedrawTemp();
        }

        /// <summary>
        /// clear the drawing
        /// </summary>
        public void ClearDrawing()
        {
            // GC is null until StartFunction has run at least once.
            if (GC != null)
            {
                GC.TGL.Clear();
                GC.RedrawTemp();
            }

        }

        /// <summary>
        /// set the selection mode type
        /// </summary>
        public void Setselectionmode(int mode)
        {
            CurrentSelectionMode = mode;
        }

        /// <summary>
        /// call the draw polygon method
        /// </summary>
        public void CallDrawPolygon()
        {
            StartFunction();

            var polygon = new GeoObjectPolyline();

            // If the user cancels, the previous polygon and the current selection are kept
            // unchanged.
            if (GC.PickPolygon(polygon, false, 0.0))
            {
                CurrentSelectionPolygon = polygon;
                LoadPointData();
            }
            EndFunction();
        }

        /// <summary>
        /// call the draw polygon method
        /// </summary>
        public void CallDrawPolygon(out int pointCount)
        {
            StartFunction();

            var polygon = new GeoObjectPolyline();

            if (GC.PickPolygon(polygon, false, 0.0))
            {
                CurrentSelectionPolygon = polygon;
                LoadPointData();
            }
            // Reported after a cancelled pick too, in which case it is the count of the previous
            // selection.
            pointCount = _selectedPoints.Count;

            EndFunction();
        }

        /// <summary>
        /// load point data
        /// </summary>
        public void LoadPointData()
        {
            // Cleared before the null check so that without a polygon the selection ends up empty,
            // not stale.
            _selectedPoints.Clear();

            if (CurrentSelectionPolygon == null)
                return;

            var grtoolins = new GeoToolInside();
            var flagline = grtoolins.AddLine(CurrentSelectionPolygon);

            var modin = (zendaZa.ixderen.PointDataFunctions.BaseModulePointEditConnection.SelectInsideMode)CurrentSelectionMode;
            
            // Mode and the current filter both apply; the filter may be null.
            var b = SelectPointsInside(grtoolins, _selectedPoints, modin, _currentPointFilter);
                        
        }

        /// <summary>
        /// Setting a filter immediately re-runs the selection with the last polygon.
        /// </summary>
        public void ApplyPointFilter(torvaRel.CommonDataPointFilter filter)
        {
            _currentPointFilter = filter;
            LoadPointData();
        }

        /// <summary>
        /// call the perform coord method
        /// </summary>
        public void CallPerformCoord()
        {
            // Applies the offsets to every selected point; OffsetZabsolute decides how OffsetZ is
            // applied.
            var result = ChangePointCoord(_selectedPoints, OffsetX, OffsetY, OffsetZ, OffsetZabsolute);
        }

        /// <summary>
        /// call the perform pointcode method
        /// </summary>
        public void CallPerformPointcode()
        {
            var result = ChangePointCode(_selectedPoints, PointCode);

        }

        /// <summary>
        /// call the remove points method
        /// </summary>
        public void CallRemovePoints()
        {
            // The selection list itself is passed; it is not cleared here.
            RemovePoints(_selectedPoints);

        }

        /// <summary>
        /// measure direction
        /// </summary>
        /// <param name="directionX"></param>
        /// <param name="directionY"></param>
        /// <returns></returns>
        public bool MeasureDirection(out double directionX, out double directionY)
        {
            // Out values stay 0, 0 and false is returned when the pick is cancelled.
            var retValue = false;
            directionX = 0;
            directionY = 0;
            var pStart = new GeoPoint3D();
            var pEnd = new GeoPoint3D();

            StartFunction();

            GC.InitSelection();
            GC.AddSelectionByType(typeof(InterfacePointBase));
            if (GC.PickLine3D("Start für Richtungsmessung", "Ende für Richtungsmessung", pStart, pEnd))
            {
                // Raw coordinate difference, not normalised; e.g. start (10, 5) to end (13, 9)
                // gives (3, 4).
                directionX = pEnd.X - pStart.X;
                directionY = pEnd.Y - pStart.Y;
                retValue = true;
            }

            EndFunction();
            // Redraw happens after the context is closed so the offset lines are restored.
            DrawData();
            return retValue;
        }

        /// <summary>
        /// Update the point number
        /// This implementation has no effect.
        /// Override this in derived class.
        /// </summary>
        public virtual void DisplayPointCount(int count)
        {
 
        }

        /// <summary>
        /// Update the direction
        /// This implementation has no effect.
        /// Override this in derived class.
        /// </summary>
        public virtual void DisplayPointDirection(double directionX, double directionY)
        {

        }

    }


    /// <summary>
    /// This base class is used to create points at a given level.
    /// Overwrite the DisplayBasePointData method in a derived class to have a working dialog.
    /// </summary>
    public class baseModulePointEditInLevel : baseModulePointEditBaseClass
    {

        private static baseModulePointEditInLevel _instance;

        private graphicInteractiveContext GC;
        private graphicDataSourceModule GI;

        /// <summary>
        /// Set only by calcHeight; AddNewPoint does nothing while it is null.
        /// </summary>
        private InterfacePointBase ResultPoint;
        private CommonDataNamedLine levelPolygon;
        private CommonDataNamedLine DraggingLine;

        private InterfacePointBase OriginalBasePoint;
        private GeoPoint FreePoint;
        private string NameBasePoint = "";

        /// <summary>
        /// Last height computed by calcHeight; left unchanged when calcHeight returns early.
        /// </summary>
        private double NewValueZ;
        /// <summary>
        /// Use point number for new result point.
        /// This flag must be set before calling the AddNewPoint method.
        /// The internal handling to determine the number of points is the default.
        /// </summary>
        public bool UseCustomPointNumber;
        /// <summary>
        /// Custom point number for new result point.
        /// </summary>
        public string CustomPointNumber = "";
        /// <summary>
        /// the current  pointcode
        /// </summary>
        public string CurrentPointCode = "";

        /// <summary>
        /// get the global instance of teh class
        /// </summary>
        public static baseModulePointEditInLevel _Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Establish the stage for the edit dialog.
        /// </summary>
        public void EstablishConnection()
        {
            _instance = this;
        }

        /// <summary>
        /// get the selected level polygon
        /// </summary>
        public CommonDataNamedLine LevelPolygon
        {
            get { return levelPolygon; }
        }

        /// <summary>
        /// draw the current data
        /// </summary>
        public void DrawCurrentData()
        {
            // Nothing is drawn until a slope polygon has been picked.
            if (LevelPolygon == null)
                return;

            GC.TGL.Clear();
            drawLevelPolygon();
            drawBasePoint();

            GC.RedrawTemp();
        }

        /// <summary>
        /// clear the drawing
        /// </summary>
        public void ClearDrawing()
        {
            if (GC != null)
            {
                GC.TGL.Clear();
                GC.RedrawTemp();
            }
        }
        private void drawLevelPolygon()
        {
            if (levelPolygon != null)
            {
                GC.TGL.AddAdaptiveModesOn();
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddHighlightColor();
                GC.TGL.AddAdaptiveModeLineWidth();
                var b = levelPolygon.drawObject(GC.TGL);
                GC.TGL.AddAdaptiveModesOff();

            }
        }
        private void drawBasePoint()
        {
            if (OriginalBasePoint != null)
            {
                GC.TGL.AddAdaptiveModesOn();
                GC.TGL.AddHighlightColor();
                GC.TGL.AddBorderFillModes(true, true);
                // Drawn at height 0 regardless of the point's Z.
                GC.TGL.AddPoint3D(OriginalBasePoint.X, OriginalBasePoint.Y, 0, 5, 3);
                GC.TGL.AddAdaptiveModesOff();
            }
        }

        /// <summary>
        /// start the function
        /// </summary>
        public void StartFunction()
        {
            // Unlike the group class, the graphic connection is fetched on every start, so
            // EstablishConnection is not needed for drawing.
            GI = baseModuleInterface._Instance.graphicConnection;
            GC = GI.CreateInteractiveContext();
        }

        /// <summary>
        /// End the function.
        /// </summary>
        public void EndFunction()
        {
            GC.CloseContextOnly();
        }

        /// <summary>
        /// select the polygon
        /// </summary>
        public void SelectPolygon()
        {
            StartFunction();

            DraggingLine = new CommonDataNamedLine();

            // Loops until three points are picked; a pick that is not a point object only repeats
            // the prompt.
            while (true)
            {
                switch (DraggingLine.VertexList.Count)
                {
                    case 0:
                        GC.DisplayText("Ersten Punkt des Geländes anklicken");
                        break;
                    case 1:
                        GC.DisplayText("Zweiten Punkt des Geländes anklicken");
                        break;
                    case 2:
                        GC.DisplayText("Dritten Punkt des Geländes anklicken");
                        break;
                }

                GC.AddSelectionByType(typeof(InterfacePointBase));
                GC.SetDraggingFunction(CallDraggingMouseMoveLine);
                if (GC.SelectObject() == InputKind.InputSelect)
                {
                    if (GC.SelectedObject is InterfacePointBase)
                    {
                        InterfacePointBase po = (InterfacePointBase)GC.SelectedObject;
                        CommonDataLineVertex v = new CommonDataLineVertex();
                        v.X = po.X;
                        v.Y = po.Y;
                        v.Z = po.Z;
                        DraggingLine.VertexList.Add(v);
                        if (DraggingLine.VertexList.Count >= 3)
                            break;
                    }
                }
                else
                {
                    // Any other input cancels; the previously chosen polygon stays in
                    // levelPolygon.
                    DraggingLine = null;
                    break;
                }
            }

            EndFunction();

            if (DraggingLine != null)
            {
                levelPolygon = DraggingLine;
                // The polygon is closed after the three vertices, which calcHeight relies on when
                // it requires at least four vertices.
                levelPolygon.Close();
                // Recomputes the height of an already chosen base point against the new slope;
                // with no base point it returns at once.
                calcHeight(OriginalBasePoint);
                CallDisplayBasePointData();
            }
            DrawCurrentData();
        }

        /// <summary>
        /// the callback method
        /// </summary>
        public void CallDraggingMouseMoveLine(graphicInteractiveContext.DraggingData dragging)
        {

            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddLineWidth(1);

            // Preview line width of 1.5 pixels expressed in world units, so it keeps its screen
            // size when zooming.
            var lwValue = dragging.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1) * 1.5;
            var b = DraggingLine.drawObject(dragging.DGL);

            // Rubber band from the last picked vertex to the cursor.
            if (DraggingLine.VertexList.Count > 0)
                dragging.DGL.AddLine2D((InterfacePointBase)DraggingLine.VertexList[DraggingLine.VertexList.Count - 1], (InterfacePointBase)dragging.World, lwValue);

        }

        /// <summary>
        /// Select a single base point.
        /// The argument selectionType determine what kind of object can be selected.
        /// If point and attribute is allowed under the same location the attribute has a higher preference.
        /// Therefore passing the InterfacePointBase argument will only select points without attributes.
        /// </summary>
        public void SelectBasePoint(Type selectiontype, out bool isOriginalPoint)
        {
            isOriginalPoint = false;
            StartFunction();
            // The pick is done inside a fresh context; on cancel the earlier base point is kept.
            if (SelectBasePoint(selectiontype, false, out var bp, out var point, out var numBP, out var pc))
            {
                OriginalBasePoint = bp;
                NameBasePoint = numBP;
                CallDisplayBasePointData();
            }
            EndFunction();
            DrawCurrentData();
        }

        /// <summary>
        /// Select a single free result point.
        /// </summary>
        public bool SelectFreeResultPoint()
        {
            bool r = true;
            StartFunction();
            GC.DisplayText("Zielpunkt anklicken");
            GC.SetDraggingFunction(CallDraggingMouseMove);
            InputKind kind = GC.InputCoord(false);
            if (kind == InputKind.InputCoord)
            {
                // Only X and Y are taken; the height comes from the slope.
                FreePoint = new GeoPoint(GC.SelectedCoordX, GC.SelectedCoordY);
                calcHeight(FreePoint);
            }
            else
            {
                r = false;
            }
            EndFunction();
            DrawCurrentData();
            return r;
        }

        /// <summary>
        /// update the drawing
        /// </summary>
        public void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {

            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddBorderFillModes(true, false);
            // Before a slope polygon exists only the cursor point and the last height are drawn.
            var b = levelPolygon?.drawObject(dragging.DGL);
            dragging.DGL.AddPoint3D(dragging.World.X, dragging.World.Y, dragging.World.Z, 5);
            // Height is recomputed on every mouse move and shown next to the cursor as a live
            // preview.
            calcHeight(dragging.World.X, dragging.World.Y);
            var Z = String.Format("{0}", NewValueZ);
            dragging.DGL.AddText2D(Z, dragging.World.X, dragging.World.Y, 20);
        }

        private bool isPointInsidePolygon(GeoPoint point)
        {
            var polyline = levelPolygon.CreatePolyline2D();
            var grtoolins = new GeoToolInside();
            grtoolins.AddLine(polyline);
            return grtoolins.CheckPointInside(point);
        }

        private bool isPointOnLine(GeoPoint ap, GeoPoint ep, GeoPoint pickPoint)
        {
            var line = new CommonDataNamedLine();
            var vertexA = line.AddPoint(ap.X, ap.Y, ap.Z, 0.0);
            var vertexE = line.AddPoint(ep.X, ep.Y, ep.Z, 0.0);
            var side = GeoTool.SideDef.SideMiddle;
            var axis = new EQPTAxisDef();
            line.AddLineDataToAxis(axis);
            var station = 0.0;
            var statDefLine = 0.0;
            var statPick = 0.0;

            // Station of the segment end point gives the segment length along the axis.
            var p = new GeoPoint(line.VertexList[line.VertexList.Count - 1]);
            var flg = axis.GetStationByPoint(p, out station, out side);
            if (flg)
                statDefLine = station;

            flg = axis.GetStationByPoint(pickPoint, out station, out side);
            if (flg)
                statPick = station;

            // Strictly between start and end; a point exactly on either end point or before the
            // start counts as off the segment.
            if (statPick > 0.0 && statPick < statDefLine)
            {
                return true;
            }
            return false;
        }

        public void calcHeight(double calcPointX, double calcPointY)
        {
            calcHeight(new GeoPoint(calcPointX, calcPointY));
        }

        public void calcHeight(InterfacePointBase calcPoint)
        {
            // Needs the closed three point polygon; a null point or missing polygon leaves
            // NewValueZ and ResultPoint unchanged.
            if (levelPolygon == null || levelPolygon.VertexList.Count < 4 || calcPoint == null)
                return;

            this.ResultPoint = calcPoint;

            // p0, p1 and p2 are the three picked terrain points; the slope is the plane through
            // them.
            var p0 = new GeoPoint3D(levelPolygon.VertexList[0]);
            var p1 = new GeoPoint3D(levelPolygon.VertexList[1]);
            var p2 = new GeoPoint3D(levelPolygon.VertexList[2]);

            // A ray from p0 through the target point is extended far enough to cross the line
            // p1-p2 anywhere in the work area.
            var dir1 = GeoTool.Get().PointDirection(p0, this.ResultPoint);
            var far = new GeoPoint();
            GeoTool.Get().CalculatePointVector(p0, 999999999, dir1, ref far);
            var meet = new GeoPoint();
            var meetCalc = GeoTool.Get().GetMeetPoint(p0, far, p1, p2, ref meet);
            // The meet point may lie on the segment or outside it; parallel lines give no height.
            if (meetCalc == GeoTool.MeetPointDef.MeetAbsolute || meetCalc == GeoTool.MeetPointDef.MeetRelative)
            {
                // Height along p1-p2 is interpolated linearly at the meet point; the sign is
                // flipped when the meet lies beyond p1 rather than between p1 and p2.
                var dv = p2.Z - p1.Z;
                if (GeoTool.Get().PointDistance(p1, meet) < GeoTool.Get().PointDistance(p2, meet))
                {
                    if (!isPointOnLine(p1, p2, meet))
                        dv *= -1;
                }

                var meetLen = GeoTool.Get().PointDistance(p1, p2);
                // Length per unit of height; e.g. p1.Z = 10, p2.Z = 12, length 4 gives 2, and a
                // meet 1 from p1 gets 10 + 1 / 2 = 10.5. Equal heights make this infinite, so the
                // meet gets p1.Z.
                var meetDifLen = meetLen / dv;

                var meetInterpolation = p1.Z + GeoTool.Get().PointDistance(p1, meet) / meetDifLen;
                var meetNew = new GeoPoint3D(meet.X, meet.Y, meetInterpolation);

                // Second interpolation, from p0 along the ray to the meet point, gives the target
                // height; the same sign rule applies when the target lies behind p0.
                dv = meetNew.Z - p0.Z;
                if (GeoTool.Get().PointDistance(p0, this.ResultPoint) < GeoTool.Get().PointDistance(meetNew, this.ResultPoint))
                {
                    if (!isPointOnLine(p0, meetNew, new GeoPoint(this.ResultPoint)))
                        dv *= -1;
                }

                var baseLen = GeoTool.Get().PointDistance(p0, meetNew);
                var baseLenDif = baseLen / dv;
                // E.g. p0.Z = 8, meet height 10.5 at distance 5 from p0, target 2 from p0: 8 + 2 /
                // 2 = 9.
                NewValueZ = p0.Z + GeoTool.Get().PointDistance(p0, this.ResultPoint) / baseLenDif;
            }
        }

        /// <summary>
        /// get the selected point object
        /// </summary>
        public InterfacePointBase GetSelectedPoint()
        {
            return OriginalBasePoint;
        }


        /// <summary>
        /// Change elevation of the selected base points.
        /// </summary>
        public void ChangeBasePointCoord()
        {
            if (OriginalBasePoint == null)
            {
                Message.ShowMessageBox("Keinen Basepunkt zum Ändern ausgewählt!", "Code Punkte Warnung", IconTypes.Information);
                return;
            }

            var pointExists = false;
            var currentConstructionGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup;
            if (currentConstructionGroup == null)
                //either no construction group in project or no selected
                return;
            // Object state is captured before the change so the modification below can be applied
            // as one recorded edit.
            var links = new graphicInteractiveLinkedObjects();
            // add the base point
            links.AddLinkedObjectStates(OriginalBasePoint);

            // original base point must be updated here
            calcHeight(OriginalBasePoint);
            // The point is modified in place before any group handling below.
            if (levelPolygon != null && levelPolygon.VertexList.Count >= 4)
                OriginalBasePoint.Z = NewValueZ;

            if (OriginalBasePoint is CommonDataNamedPoint)
                ((CommonDataNamedPoint)OriginalBasePoint).Code = CurrentPointCode;

            links.ApplyObjectStates(ApplyInteractiveObjectStateType.Apply);

            CommonDataPointGroupBase foundPlGroup = null;
            CommonDataNamedPoint foundPointUpdate = null;

            //now we seek for the point with the same x/y value in all pointlists.
            //the found node will be approved if it is neither in the "Baupunkte" group nor
            //are there any points with the same x/y in that group.
            foreach (var pl in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                // The construction group itself is skipped; if several groups contain the point,
                // the last one found wins.
                if (pl != currentConstructionGroup)
                {
                    var foundPoint = pl.FindPoint(OriginalBasePoint);
                    if (foundPoint != null)
                    {
                        pointExists = true;
                        foundPlGroup = pl;
                        foundPointUpdate = foundPoint;
                    }
                }
            }

            if (pointExists)
            {
                // A point at the same XY already in the construction group stops the move, leaving
                // the Z and code change applied above.
                if (null != currentConstructionGroup.FindPoint2D(OriginalBasePoint.X, OriginalBasePoint.Y))
                {
                    // point already exists in the construction point group at the same coordinate
                    Message.ShowMessageBox("Punkt an der gleichen Koordinate bereits in Baugruppe gefunden.", "Information",
                        IconTypes.Warnung);

                    return;
                }

                // Default number is one above the highest in the project; a point found in another
                // group keeps its own name instead.
                var currentPoint = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData
                    .GetHeighestPointnumber() + 1).ToString();

                if (foundPointUpdate != null)
                    currentPoint = foundPointUpdate.Name;


                // Checked before the found point is removed from its group.
                if (foundPointUpdate == null && projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.IsPointnumberUsed(
                    currentPoint))
                {
                    // pointnumber already found
                    Message.ShowMessageBox(
                        "Vergabe abgebrochen, Punktnummer " + currentPoint + " bereits von anderer Punktgruppe verwendet.",
                        "Aktion abgebrochen", IconTypes.Warnung
                    );
                    return;
                }

                // remove the point from the pointlist
                foundPlGroup.RemovePoint(foundPointUpdate);

                // create and add new point in config group
                // the new point should have the id of old point which was removed from other group
                var newHeightPoint = currentConstructionGroup.AddNewPointWithPointnumberCheck(currentPoint,
                    OriginalBasePoint.X, OriginalBasePoint.Y, OriginalBasePoint.Z, CurrentPointCode);
            }

            
            // Links and buffered nodes are refreshed even when no point was moved, so the changed
            // height and code show up.
            var b = projectManagermentInterface._Instance.CallRefreshPointLinks(null);
            currentConstructionGroup.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Change code of the selected base points.
        /// </summary>
        public void ChangeBasePointCode()
        {
            if (OriginalBasePoint == null)
            {
                Message.ShowMessageBox("Keinen Basepunkt zum Ändern ausgewählt!", "Code Punkte Warnung", IconTypes.Information);
                return;
            }
            
            // Only named points carry a code; other point types are left unchanged but the refresh
            // still runs.
            if (OriginalBasePoint is CommonDataNamedPoint originalBasePoint)
            {

                originalBasePoint.Code = CurrentPointCode;

                if (originalBasePoint.ParentGroup != null)
                {
                    // redraw the changed points
                    originalBasePoint.ParentGroup.GetDrawDataBuffer().Redraw();
                }
            }
            var pointCode = projectManagermentInterface._Instance.CallRefreshPointLinks(null);

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }
        /// <summary>
        /// Add a new result point.
        /// Only succeed if a free result point is selected and the based point has the allowed type.
        /// The result point is automatically added to the point distribution.
        /// </summary>
        public void AddNewPoint()
        {
            // ok then go insert it into the point list
            if (ResultPoint != null)
            {
                // Default number is one above the highest in the project.
                var pointNumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData
                                    .GetHeighestPointnumber() + 1).ToString();									
                if (UseCustomPointNumber)
                {
                    // The derived class supplies the number; a number already used by any group
                    // aborts without adding a point.
                    CustomPointNumber = GetCurrentPointNumber();
                    pointNumber = CustomPointNumber;
                    if (CheckPointnumberUsed(CustomPointNumber))
                    {
                        Message.ShowMessageBox("Punktnummer " + CustomPointNumber + " bereits von einer Punktgruppe verwendet.", "Aktion abgebrochen", IconTypes.Warnung);
                        return;
                    }                          
                }

                // Uses the XY of the base or free point with the height from the slope, not that
                // point's own Z.
                AddNewPoint(ResultPoint.X, ResultPoint.Y, NewValueZ, pointNumber, CurrentPointCode, true);

                // GC must still exist from an earlier pick for this to work.
                GC.TGL.Clear();

                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
        }

        /// <summary>
        /// display the base point data
        /// </summary>
        public void CallDisplayBasePointData()
        {
            DisplayBasePointData(NameBasePoint, OriginalBasePoint, NewValueZ);
        }

        /// <summary>
        /// get the current pointnumber
        /// Override this in derived class.
        /// </summary>
        public virtual string GetCurrentPointNumber()
        {
            // Returns an empty string when custom numbering is off.
            if(UseCustomPointNumber)
                return CustomPointNumber;
            return "";
        }

        /// <summary>
        /// display the base point data.
        /// This implementation has no effect.
        /// Override this in derived class.
        /// </summary>
        public virtual void DisplayBasePointData(string number, InterfacePointBase basePoint, double newValueZ)
        {

        }

        /// <summary>
        /// display the message box
        /// This implementation has no effect.
        /// Override this in derived class.
        /// </summary>
        public virtual void DisplayMessageBox(string message)
        {

        }

       
    }
}
