/*
 * Shows a 2D view of a vertical cut through every point cloud in the project and lets the user
 * build and edit cloud lines at that cut, in one of two modes. In axis mode the cut planes stand
 * at the stations of an axis, and in control-line mode the plane runs through the first and last
 * vertex of one line. Callers run SetMainForm first, then SetCloudAxis or SetControlCutLine, then
 * SetFirstStationCut or CalculateCutAtLine, and finally InitControl, whose SetData installs the
 * hover callback and builds the first picture. Every edit goes through CurrentCutTool and is shown
 * again by renewDisplaylistCutPoints, which rebuilds the 2D list and records the active cut point
 * and nearest vertex that later edits use. The nested drawing classes read point sizes and the
 * vertical factor through the static _Instance, which only SetMainForm sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using dalnoRix;
using ixderen;
using ixderen.MeasureFunctions;
using zendaZa;
using zendaZa.ixderen.PointDataFunctions;
using torvaRel;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using lorlaZa;
using renreTra.DataStructures;
using renreTra.Functions;
using renreTra.UserInterface;
using lorsaTra;
using lorsaTra.Basis;
using caltaBex;
using fennoNor;
using fenreNo;

namespace syviLix
{
    /// <summary>
    /// Hosts the 2D graphic panel, the docked line and station lists, and a left dock for
    /// construction and measuring panels. SetCloudAxis and SetControlCutLine show or hide the
    /// station-related items, and that choice decides which workflow the user gets.
    /// </summary>
    public class AxisLineCut : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarations

        /// <summary>
        /// Set in SetMainForm, not in the constructor. LocalDisplayPoint, LocalDisplayAxisPoint,
        /// LocalDisplayLineCutPoint, PointEditConnection and renewDisplaylistCutPoints all read it,
        /// so SetMainForm must run before anything is drawn or constructed.
        /// </summary>
        public static AxisLineCut _Instance { get; private set; } = null;

        /// <summary>
        /// Used only to report the cut point count through DisplayPointCount. Because of the
        /// null-conditional call there, no count is shown until a form is assigned.
        /// </summary>
        public FormCutView MainForm { get; private set; }

        /// <summary>
        /// Static and therefore shared by all instances. When true, redrawTempMainGraphicPointCloud
        /// gives the current cut tool, the station-line flag and the active point to the project's
        /// plane visualization.
        /// </summary>
        public static bool DrawPlane3D = true;
        /// <summary>
        /// When true, each cloud's cut points are joined in list order by thin lines in
        /// ConnectionLineColor. With n points this gives n−1 segments, and a cloud with fewer than
        /// two points gets none.
        /// </summary>
        public static bool DrawConnectionLine = true;
        public static Color ConnectionLineColor = Color.Black;
        /// <summary>
        /// Selects which size field is used. When true, _diameterADAPTIV is used under adaptive
        /// modes; when false, _diameterWCS is used as a world distance.
        /// SetDiameterAndWidthWithRedraw also updates only the field that matches this flag.
        /// </summary>
        public static bool DrawPointSizeAdaptive = false;
        /// <summary>
        /// Recomputed for every cloud during renewDisplaylistCutPoints from _diameterWCS or
        /// _diameterADAPTIV. LocalDisplayPoint.drawObject reads it in SingleCircle mode, so its
        /// value is always the one left by the most recent rebuild.
        /// </summary>
        public static double DrawPointSizeValue = 1.0;

        /// <summary>
        /// The same tolerance goes to DrawParallelLines and to IsLineParallelToPlane. Lines counted
        /// as parallel for drawing are therefore also the ones skipped when intersecting cloud
        /// lines with the plane.
        /// </summary>
        private const double PARALLEL_LINE_TOLERANCE = 0.1;

        /// <summary>
        /// Assigned only in SetData. RedrawAll and ZoomAll do nothing before that, but
        /// renewDisplaylistCutPoints reads it without a check once a cut tool exists, so SetData
        /// must come before any such rebuild.
        /// </summary>
        private graphicDataSourceModule _graphicSource;
        /// <summary>
        /// Null in control-line mode. SetCloudAxis and SetControlCutLine each clear the other
        /// field, so at most one of _axis and _controlCutLine is set.
        /// </summary>
        private Cloud_Axis _axis;
        /// <summary>
        /// The line whose first and last vertex define the plane in CalculateCutAtLine. It is null
        /// in axis mode.
        /// </summary>
        private CloudLine _controlCutLine;

        /// <summary>
        /// Copied into a cut tool only when that tool is created. It also sets the search distance
        /// for cloud-line cuts, at 1.5 times its value: the default 0.01 gives 0.015.
        /// </summary>
        private double CurrentCutDepth = 0.01;

        /// <summary>
        /// stationsnr='index'  -1:demomodus
        /// </summary>
        private int _activeStationIndex;

        /// <summary>
        /// wird kontinuierlich durch redrawDisplaylistCutPoints() verändert
        /// </summary>
        public InterfacePointBase CurrentActivePoint2D = null;

        /// <summary>
        /// wird kontinuierlich durch redrawDisplaylistCutPoints() verändert
        /// </summary>
        public CommonDataLineVertex CurrentActiveNearestVertex = null;

        /// <summary>
        /// Either the cached tool for the active station or a fresh tool from CalculateCutAtLine.
        /// Every drawing and edit step works on whichever tool is stored here last.
        /// </summary>
        public PointCloudToolCutAtPlane3D CurrentCutTool;

        /// <summary>
        /// Maps each station index to its cut tool. Nothing removes entries, so each station's cut
        /// is built once and then reused as it was first computed.
        /// </summary>
        private Dictionary<int, PointCloudToolCutAtPlane3D> _stationcuts = new Dictionary<int, PointCloudToolCutAtPlane3D>();

        /// <summary>
        /// The point diameter in world units. SetDiameterAndWidthWithRedraw sets it to 0.0001 × the
        /// slider value, so a slider value of 50 gives the initial 0.005. ZoomToActivePoint uses 15
        /// times this value as its margin.
        /// </summary>
        public double _diameterWCS = 0.005;
        /// <summary>
        /// The adaptive point size. It is set to 5 × 0.01 × the slider value, so a slider value of
        /// 100 gives the initial 5. Axis and cloud-line cut markers are drawn at three times this
        /// size in pixels.
        /// </summary>
        public double _diameterADAPTIV = 5;

        /// <summary>
        /// The vertical factor applied to every Y coordinate when drawing, zooming and hit-testing,
        /// set to 1, 2, 5 or 10 by the combo. For example, a cut point with Y 3.0 at factor 5 is
        /// drawn and picked at 15.0.
        /// </summary>
        public double _ueberhoehung = 1;

        /// <summary>
        /// InputCallback.MouseHover returns at once while this is false. The interactive picking
        /// methods clear it for their whole run, so hover handling does not clear or rewrite TGL
        /// while they pick.
        /// </summary>
        public bool _mouseHoverInfoActive = true;

        /// <summary>
        /// Reset to 0 in every rebuild and increased by the cut point count of each cloud in active
        /// groups, then passed to the main form.
        /// </summary>
        public long CompleteCloudPointCounter = 0;

        /// <summary>
        /// Chooses what AddCoordToCurrentLine does after storing a coordinate: LineByLine selects
        /// the next line, StationByStation moves to the next station, and Nothing stays put.
        /// </summary>
        public enum ConstructionType
        {
            LineByLine,
            StationByStation,
            Nothing
        }

        /// <summary>
        /// Matches combo index 0, which InitControl selects.
        /// </summary>
        public ConstructionType CurrentConstructionType = ConstructionType.LineByLine;

        public enum DisplayMode
        {
            AxisStationCut,
            ControlCut
        }

        public DisplayMode CurrentDisplayMode = DisplayMode.AxisStationCut;

        /// <summary>
        /// SingleCircle adds a point entry to the list and links this wrapper as its connected
        /// object. ShadowedPoint has the canvas call DrawToDrawingCanvas instead.
        /// </summary>
        public enum PointDrawMode
        {
            SingleCircle,
            ShadowedPoint
        }

        public PointDrawMode CurrentPointDrawMode = PointDrawMode.ShadowedPoint;

        /// <summary>
        /// Created on the first toggle of check_Measure and drawn at the end of every rebuild.
        /// Assign it through MeasureContainer so the update event stays wired.
        /// </summary>
        private Cloud_MeasureViewContainer _measureContainer = null;

        /// <summary>
        /// Holds the value returned by SetPointSelectionOsnapON when measuring starts. It is handed
        /// back to SetPointSelectionOsnap when measuring stops.
        /// </summary>
        private bool _measureOsnapMode = false;

        #endregion

        #region Constructor
        /// <summary>
        /// Only builds the controls and hides the left dock. The graphic source, the static
        /// instance and the data are all set later, by SetMainForm and the setup calls.
        /// </summary>
        public AxisLineCut()
        {
            InitializeComponent();

            this.dockPanel_LEFT.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }

        /// <summary>
        /// Registers this control as the static instance and connects the 2D panel to the project's
        /// shared graphic connection in place of a local source.
        /// </summary>
        public void SetMainForm(FormCutView mainform)
        {
            _Instance = this;
            this.MainForm = mainform;

            // The dock manager is initialized before the left panel's visibility is set again, so
            // the hidden state is applied to panels that already exist.
            this.dockManagerControl.ForceInitialize();

            this.dockPanel_LEFT.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

            // init graphic source
            this.graphicPanel2D.UseLocalGraphicSource = false;
            // The designer sets UseLocalGraphicSource to true, and it is switched off just above.
            // The shared connection assigned here therefore becomes the panel's data source.
            this.graphicPanel2D.MainDataSource = projectManagermentInterface._Instance.GraphicConnection;

            // stelle sicher, daß lokale CAD- und Base-Implementation der Interfaces dieses Modules übergeben wird.
            baseModuleInterface._Instance = new baseModuleInterface();
            // Replaces the global base-module and CAD interface instances. Any other module using
            // these singletons gets these implementations from now on.
            InterfaceModuleCAD.Instance = new lorlaVex.cadModuleInterface();
        }
        #endregion

        public void RedrawAll()
        {
            // Does nothing until SetData has assigned the graphic source.
            this._graphicSource?.RedrawAll();
        }

        /// <summary>
        /// Routine sorgt dafür, dass alle angezeigten Objekte in Grafik sichtbar sind
        /// </summary>
        public void ZoomAll()
        {
            this._graphicSource?.ZoomAll();
        }

        /// <summary>
        /// Routine sorgt dafür, dass der aktuell aktive Punkt in Grafik sichtbar sind
        /// </summary>
        private void ZoomToActivePoint()
        {
            // There is nothing to zoom to when the last rebuild found no cut for the current line.
            if (CurrentActivePoint2D == null)
            {
                return;
            }

            GeoExtents zoomExtents = new GeoExtents();

            // With the default diameter of 0.005 the margin is 0.075. For example, a point at (10,
            // 2) with factor 5 gives extents around (10, 10) grown by 0.075 on each side.
            double searchrange = this._diameterWCS * 15;

            // Y is multiplied by the vertical factor so the zoom area matches where the point is
            // drawn.
            zoomExtents.ExtendByCoord(CurrentActivePoint2D.X, CurrentActivePoint2D.Y * this._ueberhoehung);
            zoomExtents.ExtendByOffset(searchrange);

            this._graphicSource?.ZoomToExtents(zoomExtents);
        }
        /// <summary>
        /// Copies the current cut plane into a new 3D view definition and has the main application
        /// show it. CurrentCutTool must be set before this is called.
        /// </summary>
        public void SetPlaneToView3D()
        {
            ViewDefinition3D viewdef = new ViewDefinition3D();
            this.CurrentCutTool.SetDataToViewDefinition3D(viewdef);
            PointCloudApplication.Instance.ZoomToViewDefinition(viewdef);
        }


        /// <summary>
        /// Setzt die View entsprechend der aktuellen Schnittebene
        /// </summary>
        public void ZoomToPlaneView3D()
        {
            ZoomToObjectExtentsData zoomdata = PointCloudApplication.Instance.CreateZoomToObjectExtentsData();
            // The cut tool fills the extents and reports whether it could. When it returns false,
            // the view is left unchanged.
            if (CurrentCutTool.SetViewExtents(zoomdata))
            {
                // Adds a 5 percent border so objects on the edge of the extents stay fully in
                // view.
                zoomdata.ViewExtents.ExtendByPercent(5);
                PointCloudApplication.Instance.ZoomToExtents(zoomdata);
            }

        }

        /// <summary>
        /// hier wird eine nelinie überirgendwelchen punkten gepickt
        ///
        /// </summary>
        public void ConstructBreaklineFree()
        {
            // Picks a polyline in the 2D view, snapping to displayed cut points. Each vertex is
            // passed through TransformOUT of the current cut tool and stored in a new project
            // cloud line. The line is also given to the cut tool, so it appears in the cut at
            // once.
            MouseHoverInfoOFF();
            graphicInteractiveContext gc = this.graphicPanel2D.GraphicSource.CreateInteractiveContext();
            gc.AddSelectionByTypes(typeof(LocalDisplayPoint));
            GeoObjectPolyline line = new GeoObjectPolyline();
            gc.AddSelectionByTypes(typeof(LocalDisplayPoint));
            if (gc.PickPolylineWithSelection(line, 0))
            {
                CloudLine cloudline = new CloudLine();
                PointCloudApplication.Instance.Project.AddLine(cloudline);

                // One GeoPoint3D is reused for every vertex. AddPoint receives its coordinates as
                // three doubles, so earlier vertices are not affected when it is overwritten.
                GeoPoint3D newpoint = new GeoPoint3D();
                foreach (GeoPoint point in line.PL)
                {
                    newpoint.set3D(point);
                    CurrentCutTool.TransformOUT(newpoint);
                    cloudline.AddPoint(newpoint.X, newpoint.Y, newpoint.Z);
                }
                // Registering the line with the cut tool lets the rebuild that follows intersect
                // and draw it without a new cut.
                CurrentCutTool.AddLineData(cloudline);

                renewDisplaylistCutPoints();
                RedrawAll();
                redrawMainGraphicPointCloud();
            }
            // Closed and hover turned back on whether or not the pick succeeded.
            gc.CloseContext();
            MouseHoverInfoON();
        }

        /// <summary>
        /// Set by PerformCreateMagneticLine and read by the drag, key and mouse wheel callbacks. It
        /// stays set after creation ends, so those callbacks rely on only running inside that
        /// interactive context.
        /// </summary>
        private MagneticLine DraggingMagneticLine = null;

        /// <summary>
        /// dragging der letzes linie
        /// der darf  erst nach dem zweiteb pickn aufgerufen werde
        /// </summary>
        /// <param name="dragging"></param>
        public void PerformCreateMagneticLineDragging(graphicInteractiveContext.DraggingData dragging)
        {
            // Moves the last vertex to the cursor's world position. When a last segment exists,
            // its points are taken again from the cut, and it is drawn with IsDraggingSegment set
            // only for that one draw call.
            if (DraggingMagneticLine != null)
            {
                MagneticLineEntryVertex lastvertex = DraggingMagneticLine.GetLastVertex();
                MagneticLineEntrySegmentBase lastsegment = DraggingMagneticLine.GetLastSegment();
                lastvertex.Point.X = dragging.World.X;
                lastvertex.Point.Y = dragging.World.Y;
                if (lastsegment != null)
                {
                    this.CurrentCutTool.SetPointsToMagneticLineSegment(DraggingMagneticLine, lastsegment);
                    lastsegment.IsDraggingSegment = true;
                    DraggingMagneticLine.drawObject(dragging.DGL);
                    lastsegment.IsDraggingSegment = false;
                }
            }
        }

        /// <summary>
        /// werte die backspace und del ereignisse ab, um es auf das aktuelle endsegment und den
        /// punkt anzuwenden.
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="key"></param>
        public void PerformCreateMagneticLineKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
        {
            // Backspace and Delete both remove the last segment. RecallDraggingLoop(false) is then
            // called on the context.
            if (key.KeyCode == Keys.Back || key.KeyCode == Keys.Delete)
            {
                DraggingMagneticLine.RemoveLastLineSegment();
                gc.RecallDraggingLoop(false);
            }
        }

        /// <summary>
        /// The loop adds one segment per successful pick and ends when PickOrSelectPoint returns
        /// false. The result reports whether the magnetic line holds data, and callers create a
        /// cloud line only when it is true.
        /// </summary>
        public bool PerformCreateMagneticLine(ref MagneticLine magline)
        {
            MouseHoverInfoOFF();
            this.DraggingMagneticLine = magline;
            this.DraggingMagneticLine.StartNewLineWithVertex();

            graphicInteractiveContext gc = this.graphicPanel2D.GraphicSource.CreateInteractiveContext();
            // The drag, key and wheel callbacks are registered before picking starts, so they act
            // on DraggingMagneticLine from the first pick on.
            gc.SetDraggingFunction(this.PerformCreateMagneticLineDragging);
            gc.SetKeyEventDelegate(this.PerformCreateMagneticLineKeyEvent);
            gc.SetMouseWheelAction(MouseWheelAction);
            gc.DisplayText("bitte ersten Punkt der Linie picken!");
            while (gc.PickOrSelectPoint())
            {
                this.DraggingMagneticLine.AddNextLineSegment();
                gc.DisplayText("bitte weiteren Punkt der Linie picken!");
            }
            gc.RemoveDraggingFunction();
            gc.CloseContext();
            MouseHoverInfoON();
            return magline.HasData();
        }

        /// <summary>
        /// mousewheel action
        /// ALTGR: linien breite, SHIFT: seitlicher versatz
        /// </summary>
        /// <param name="data"></param>
        public void MouseWheelAction(MouseWheelData data)
        {
            // With AltGr the last segment's width changes by 0.05 per wheel step. A width at or
            // below zero is set back to 0.05: for example, 0.05 minus 0.05 gives 0 and becomes
            // 0.05, while 0.08 minus 0.05 stays at 0.03.
            if (data.ALTGR_Pressed)
            {
                MagneticLineEntrySegmentBase lastsegment = this.DraggingMagneticLine.GetLastSegment();
                double delta = 0.05;
                if (data.Delta > 0)
                {
                    lastsegment.SegmentWidth += delta;
                }
                else
                {
                    lastsegment.SegmentWidth -= delta;
                    if (lastsegment.SegmentWidth <= 0)
                    {
                        lastsegment.SegmentWidth = 0.05;
                    }
                }
                data.Handled = true;
                return;
            }
            // With Shift the side offset moves by 0.05 per step with no limit, so it can go
            // negative. If neither key is held, Handled is left unchanged.
            if (data.SHIFT_Pressed)
            {
                MagneticLineEntrySegmentBase lastsegment = this.DraggingMagneticLine.GetLastSegment();
                double delta = 0.05;
                if (data.Delta > 0)
                {
                    lastsegment.SegmentSideOffset += delta;
                }
                else
                {
                    lastsegment.SegmentSideOffset -= delta;
                }
                data.Handled = true;
            }
        }

        /// <summary>
        /// fordert den benutzer auf eine breakline mit dem pickfeature zu konstruieren
        /// </summary>
        public void ConstructNewMagneticLine()
        {
            // Turns the picked magnetic line into a new project cloud line by copying its local
            // vertex list. When nothing was picked, no line is created and nothing is redrawn.
            MagneticLine magline = new MagneticLine();
            if (PerformCreateMagneticLine(ref magline))
            {
                CloudLine newline = new CloudLine();
                PointCloudApplication.Instance.Project.AddLine(newline);
                foreach (LocalCloudPointNamed vertex in magline.GetLocalVertexList())
                {
                    newline.AddPoint(vertex.X, vertex.Y, vertex.Z);
                }
                CurrentCutTool.AddLineData(newline);

                renewDisplaylistCutPoints();
                RedrawAll();
                redrawMainGraphicPointCloud();
            }
        }
        /// <summary>
        /// benötigt für eingabe
        /// </summary>
        public void GripRedraw()
        {
            // Given to the grip tool as its UserDefinedRedraw callback. It rebuilds the 2D list
            // and redraws the 3D additional graphics, but does not call RedrawAll.
            renewDisplaylistCutPoints();
            redrawMainGraphicPointCloud();
        }

        /// <summary>
        /// die auswahl benutzt das standard auswahlverfahren für punkte
        /// </summary>
        public void GripFunction()
        {
            // Runs the grip tool's point selection on a new context of the 2D panel. The 2D list
            // and the 3D graphics are then rebuilt, because grips may have moved vertices.
            MouseHoverInfoOFF();
            graphicInteractiveGripTool._Instance.GC = this.graphicPanel2D.GraphicSource.CreateInteractiveContext();
            graphicInteractiveGripTool._Instance.InitSelectionTypes();
            graphicInteractiveGripTool._Instance.UserDefinedRedraw = GripRedraw;
            graphicInteractiveGripTool._Instance.PerformComplete(false);
            graphicInteractiveGripTool._Instance.GC.CloseContext();
            MouseHoverInfoON();
            renewDisplaylistCutPoints();
            redrawMainGraphicPointCloud();
        }

        /// <summary>
        /// startet die interaktive messung in der 2D-grafik
        /// </summary>
        /// <param name="owner"></param>
        public void InteractiveMeasure(Form owner)
        {
            // Hands a new interactive context of the 2D panel to the base module's measuring
            // routine, passing true and the given owner form.
            BaseModuleLineEditUI.InteractiveMeasure(this.graphicPanel2D.GraphicSource.CreateInteractiveContext(), true, owner);
        }

        public void MouseHoverInfoOFF()
        {
            this._mouseHoverInfoActive = false;
        }

        public void MouseHoverInfoON()
        {
            this._mouseHoverInfoActive = true;
        }

        /// <summary>
        /// interface function um den controller eine neuen punkte zu melden.
        /// der punkt wird in den nächesten verbindungspunkt referenziert
        /// der punkt wird in 3D übergeben, aber in 2D eingefügt!
        /// </summary>
        /// <param name="name"></param>
        /// <param name="code"></param>
        public void IF_AddNewConstructedPoint(double xc, double yc, double zc, string name, string code)
        {
            GeoPoint3D point = new GeoPoint3D(xc,yc,zc);
            CurrentCutTool.TransformOUT(point);
            AddCoordToCurrentLine(point.X, point.Y, point.Z, this.CurrentActiveNearestVertex);
        }

        /// <summary>
        /// die routine findet für einen xWert die entsprechenden Punkte, die daneben liegen
        /// </summary>
        /// <param name="xc2D"></param>
        /// <param name="prevPoint"></param>
        /// <param name="nextPoint"></param>
        /// <returns></returns>
        public bool GetNearestPoints(double xc2D, out Cut_CloudPoint prevPoint, out Cut_CloudPoint nextPoint)
        {
            prevPoint = null;
            nextPoint = null;
            foreach (PointCloudToolCutAtPlane3D.PointCloudDataGroup group in CurrentCutTool.GroupList)
            {
                if (group.IsActive)
                {
                    foreach (PointCloudDataContainer pointcloudData in group.CutObjectList)
                    {
                        ICloudHeader header = pointcloudData.PointCloud.InternalCloudHeader;
                        Cut_CloudPoint prev = null;
                        foreach (Cut_CloudPoint point in pointcloudData.CutPoints)
                        {
                            if (prev != null)
                            {
                                if (prev.Point2DView.X <= xc2D && point.Point2DView.X >= xc2D)
                                {
                                    prevPoint = prev;
                                    nextPoint = point;
                                    return true;
                                }
                            }
                            prev = point;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// fordert die grafik und den datensatz auf zu aktualisieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PointCloudLines_SelectedItemChanged(object sender, EventArgs e)
        {
            // The rebuild moves the current-line highlight and the active point to the newly
            // selected line, and the 3D temporary graphic then shows that line.
            renewDisplaylistCutPoints();
            RedrawAll();

            redrawTempMainGraphicPointCloud();
        }

        private void AxisStations_SelectedItemChanged(object sender, EventArgs e)
        {
            // Reads the chosen station from the list that raised the event and recomputes the cut
            // and graphics for it.
            LocalListBoxEntry_Stations entry = ((AxisStations)sender).GetCurrentStation();
            this._activeStationIndex = entry._index;
            UpdateStationChanged();
        }

        private InputHandlerInteractive GetInputHandler()
        {
            return PointCloudApplication.Instance.GetInputHandler();
        }

        /// <summary>
        /// Registered as the key delegate in SetData. A zooms to everything and P zooms to the
        /// active point; other keys are ignored.
        /// </summary>
        public void CallOnKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
        {
            if (key.KeyCode == Keys.A)
            {
                this._graphicSource.ZoomAll();
            }
            else if (key.KeyCode == Keys.P)
            {
                ZoomToActivePoint();
            }
        }

        /// <summary>
        /// alle ungültigen schnitte neu konstruieren und speichern
        /// wird nur benötigt, wenn die grafik neu erstellt werden soll. dann haben alle nachfolgenden schnitt
        /// infomrationen keine gültigkeit mehr und müssen neu errechnet werden.
        /// </summary>
        private void calculateAllCuts()
        {
            // Each calculateCutAtStation call also overwrites CurrentCutTool, so afterwards it
            // holds the last station's tool. Stations already in _stationcuts are not recomputed.
            for (int i = 0; i < this._axis.GetStationCount(); i++)
            {
                GeoLine stationLine = _axis.GetStationLineAtIndex(i, true);
                calculateCutAtStation(stationLine, i);
            }
        }


        /// <summary>
        /// gibt die aktuelle konstruktionslinie an der aktuellen station aus.
        /// ohne achse wird null zurückgegeben
        /// </summary>
        /// <returns></returns>
        public GeoLine GetCurrentStationLine()
        {
            // A station line exists only in axis mode.
            if (_axis==null)
            {
                return null;
            }
            return this._axis.GetStationLineAtIndex(_activeStationIndex, true);
        }

        /// <summary>
        /// erstellt für die angegebene station einen entsprechenden schnitt
        /// </summary>
        /// <param name="stationLine"></param>
        /// <param name="index"></param>
        private void calculateCutAtStation(GeoLine stationLine, int index)
        {
            // TryGetValue writes straight into CurrentCutTool. On a hit the cached tool becomes
            // current and nothing is recomputed, so a cached tool keeps the depth and clouds it
            // was built with.
            if (!this._stationcuts.TryGetValue(index, out this.CurrentCutTool))
            {
                this.CurrentCutTool = new PointCloudToolCutAtPlane3D();
                this._stationcuts.Add(index, this.CurrentCutTool);

                // Depth and group are set before the plane is built. The steps then run in order:
                // add every project cloud, load volume data, load line data, and only then perform
                // the cut.
                this.CurrentCutTool.CutDepth = this.CurrentCutDepth;
                this.CurrentCutTool.AddNewGroup("Punktwolken");
                CurrentCutTool.CreateVerticalCutByLine3D(stationLine.GetStartpoint(), stationLine.GetEndpoint());
                foreach (ISinglePointCloud pc in PointCloudApplication.Instance.Project_PointClouds)
                {
                    this.CurrentCutTool.AddCutObject(pc);
                }
                this.CurrentCutTool.LoadVolumeData();
                this.CurrentCutTool.LoadLineData();
                this.CurrentCutTool.PerformCut();
            }
        }

        /// <summary>
        /// Builds a new tool on every call, without caching. Only the control line's first and last
        /// vertices define the vertical plane, and any vertices between them do not affect it.
        /// </summary>
        public void CalculateCutAtLine()
        {
            this.CurrentCutTool = new PointCloudToolCutAtPlane3D();

            this.CurrentCutTool.CutDepth = this.CurrentCutDepth;
            this.CurrentCutTool.AddNewGroup("Punktwolken");
            CurrentCutTool.CreateVerticalCutByLine3D(_controlCutLine.InternalLine.GetFirstVertex(), _controlCutLine.InternalLine.GetLastVertex());
            foreach (ISinglePointCloud pc in PointCloudApplication.Instance.Project_PointClouds)
            {
                this.CurrentCutTool.AddCutObject(pc);
            }
            this.CurrentCutTool.LoadVolumeData();
            this.CurrentCutTool.LoadLineData();
            this.CurrentCutTool.PerformCut();
        }


        /// <summary>
        /// verwaltet den durchmesser für den punkt
        /// </summary>
        /// <param name="diameter"></param>
        public void SetDiameterAndWidthWithRedraw(double diameter, double width)
        {
            // A diameter of zero or less leaves both sizes unchanged, but the list is still
            // rebuilt. For example, slider 100 with adaptive on gives 5; with adaptive off it
            // gives 0.01 world units.
            if (diameter > 0)
            {
                if (DrawPointSizeAdaptive)
                {
                    _diameterADAPTIV = 5 * 0.01 * diameter;
                }
                else
                {
                    this._diameterWCS = 0.0001 * diameter;
                }
            }
            renewDisplaylistCutPoints();
            RedrawAll();
        }

        /// <summary>
        /// die instanz wird durch die übergabe vorbereitet.
        /// hier wird festgehalten, dass es sich um eine schnittkonstruktion handelt
        /// </summary>
        /// <param name="axis"></param>
        public void SetCloudAxis(ICloudAxis axis)
        {
            // A null argument throws ArgumentNullException. The cast runs first, so an argument
            // that is not a Cloud_Axis throws InvalidCastException instead.
            this._axis = (Cloud_Axis)axis ?? throw new ArgumentNullException("axis");
            this._controlCutLine = null;

            // Shows the line and station docks and the layout items for adding lines and points,
            // station stepping, point size and cut depth.
            this.dockPanel_Line.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            this.dockPanel_Station.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            this.layoutControlItemAddLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItemAddPointToLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItemRemovePointFromLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItemPreviousStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItemStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItemNextStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.lci_PointSize.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItemTiefe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// die instanz wird durch die übergabe vorbereitet.
        /// als übergabe wird festgehalten, dass es sich um eine kontrollkonstruktion handelt
        /// </summary>
        /// <param name="line"></param>
        public void SetControlCutLine(ICloudLine line)
        {
            // Hides everything that depends on stations or on editing lines, including point size
            // and cut depth. Only the view and measuring controls stay in use.
            this._controlCutLine = (CloudLine)line;
            this._axis = null;

            this.dockPanel_Line.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanel_Station.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.layoutControlItemAddLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemAddPointToLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemRemovePointFromLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemPreviousStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemNextStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lci_PointSize.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemTiefe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            this.CurrentDisplayMode = mode;
        }

        /// <summary>
        /// rechnet nach das gewählte systems einen cut aus und stellt die von da aus weitere funktionalitäten bereit.
        /// </summary>
        public void SetFirstStationCut()
        {
            // With no stations the method returns and leaves CurrentCutTool unchanged, and the
            // later rebuild returns early when it is still null.
            if (_axis.GetStationCount() == 0)
            {
                return;
            }

            this._activeStationIndex = 0;
            GeoLine line = _axis.GetStationLineAtIndex(_activeStationIndex, true);

            calculateCutAtStation(line, _activeStationIndex);
        }

        /// <summary>
        /// fordert die Objekte an das in der grafik behandelte system aktuel zu halten
        /// </summary>
        private void redrawTempMainGraphicPointCloud()
        {
            InputHandlerInteractive interactiveInputHandler = GetInputHandler();
            if (_axis != null)
            {
                clearTempMainGraphicPointCloud(interactiveInputHandler);
                addAxisToTempGraphic(interactiveInputHandler, _axis);

                //aktuelle station
                GeoLine stationLine = _axis.GetStationLineAtIndex(_activeStationIndex, true);
                // The active station is drawn as a wide yellow line, on top of the green station
                // lines added before it.
                LocalDisplayLine addData = new LocalDisplayLine();
                addData.LinePA.set(stationLine.GetStartpoint());
                addData.LinePE.set(stationLine.GetEndpoint());

                interactiveInputHandler.AddToTGL(addData);
            }
            if (pointCloudLines.CurrentLine != null)
            {
                LocalDisplayCloudLine line = new LocalDisplayCloudLine();
                line.Line = pointCloudLines.CurrentLine;
                interactiveInputHandler.AddToTGL(line);
            }

            interactiveInputHandler.RedrawTemp();

            if (DrawPlane3D)
            {
                if (PointCloudApplication.Instance.Project.CurrentPlaneVisualization == null)
                {
                    // The plane visualization object is created on first use and then reused for
                    // later redraws.
                    PointCloudApplication.Instance.Project.CurrentPlaneVisualization = new PlaneVisualization();
                }
                PointCloudApplication.Instance.Project.CurrentPlaneVisualization.PlaneData = this.CurrentCutTool;
                // Station lines are requested only in axis mode. The highlighted point is the
                // active cut point found by the last rebuild.
                PointCloudApplication.Instance.Project.CurrentPlaneVisualization.DrawStationLines = _axis != null;
                PointCloudApplication.Instance.Project.CurrentPlaneVisualization.HighlightPlanePoint2D = this.CurrentActivePoint2D;
                interactiveInputHandler.RedrawAdditional();
            }
        }
        /// <summary>
        /// zusätzliche grafik dstatt in graphic control 2D im displaylist 3D gezeichnet
        /// </summary>
        private void redrawMainGraphicPointCloud()
        {
            // Redraws only the additional 3D graphics and leaves the temporary list as it is.
            InputHandlerInteractive interactiveInputHandler = GetInputHandler();
            interactiveInputHandler.RedrawAdditional();
        }
        /// <summary>
        /// zusätzliche grafik (darstellung im displaylist) wird gelöscht
        /// </summary>
        internal void ClearTempMainGraphicPointCloud()
        {
            // Used from elsewhere in the assembly to remove this control's temporary 3D graphics.
            InputHandlerInteractive interactiveInputHandler = GetInputHandler();
            clearTempMainGraphicPointCloud(interactiveInputHandler);
        }
        /// <summary>
        /// temporäre grafik an den handle übergeben wird gelöscht
        /// </summary>
        /// <param name="handler"></param>
        private static void clearTempMainGraphicPointCloud(InputHandlerInteractive handler)
        {
            handler.ClearTGL();
        }

        /// <summary>
        /// die in der grafik angezeigten objekte .
        /// schnittflächen, gitterlinien und punkte wurden bereits berechnet, der schnitt wird hyptothetisch erst mit der
        /// darstellung der achse gemacht. zusätzlich wird die achse und die stationen gezeichnet.
        /// </summary>
        /// <param name="axis"></param>
        private void addAxisToTempGraphic(InputHandlerInteractive handler, Cloud_Axis axis)
        {
            // The axis curve is added first, then one line per station, all in green.
            addAxisLineToTempGraphic(handler, axis.Axis.AXIS);
            addAxisStationsToTempGraphic(handler, axis);
        }

        /// <summary>
        /// gezeichnet wird die linie, an der die schnittebene verknüpft wird.
        /// </summary>
        /// <param name="axisCurve"></param>
        private void addAxisLineToTempGraphic(InputHandlerInteractive handler, GeoConnectedCurve axisCurve)
        {
            CommonDataNamedLine line = new CommonDataNamedLine();
            // The connected curve is turned into a named line so it can be wrapped as a colored
            // CloudLine for the temporary list.
            line.CreateByConnectedCurve(axisCurve);
            handler.AddToTGL(new CloudLine(line, Color.Green));
        }

        /// <summary>
        /// zeichnet die orthogonalen senkrechten linien, die die grundlage für die schnittebenen bildet.
        /// </summary>
        /// <param name="axis"></param>
        private void addAxisStationsToTempGraphic(InputHandlerInteractive handler, Cloud_Axis axis)
        {
            for (int i = 0; i < axis.GetStationCount(); i++)
            {
                GeoLine stationLine = axis.GetStationLineAtIndex(i, true);

                drawAxisStation(handler, stationLine);
            }
        }

        /// <summary>
        /// bzeichnet eine Achsenstation.
        /// </summary>
        /// <param name="stationLine"></param>
        private static void drawAxisStation(InputHandlerInteractive handler, GeoLine stationLine)
        {
            // Builds a two-vertex line from the station line's end points and adds it in green.
            CommonDataNamedLine axisLine = new CommonDataNamedLine();
            GeoPoint p1 = stationLine.GetStartpoint();
            GeoPoint p2 = stationLine.GetEndpoint();
            axisLine.AddVertex(p1.X, p1.Y, p1.Z);
            axisLine.AddVertex(p2.X, p2.Y, p2.Z);

            handler.AddToTGL(new CloudLine(axisLine, Color.Green));
        }

        public void AddCoordToCurrentLineWithCalculation(double xc, double yc, double zc, CommonDataLineVertex nearestvertex)
        {
            GeoPoint3D newpoint = new GeoPoint3D(xc, yc, zc);
            GeoPoint3D cutpoint = new GeoPoint3D();
            // An empty line simply receives the coordinate as its first vertex.
            if (pointCloudLines.CurrentLine.GetVertexCount() == 0)
            {
                pointCloudLines.CurrentLine.AddPoint(xc, yc, zc);
                return;
            }

            if (nearestvertex == null) //allgemeine konstruktion der linie
            {
                // The cut tool returns the index of the current line's segment that crosses the
                // plane. The new vertex goes right after that segment's start: index 2 puts it at
                // position 3, between the old vertices 2 and 3.
                int index = CurrentCutTool.GetLineSegmentByLineCut(pointCloudLines.CurrentLine, ref cutpoint);
                if (index >= 0)
                {
                    pointCloudLines.CurrentLine.InsertVertex(index + 1, xc, yc, zc);
                    return;
                }

                // With no crossing segment the vertex extends the nearer end. For a line from
                // (0,0,0) to (10,0,0), a new point at (−2,0,0) is closer to the first vertex and
                // is put in front of it. A tie appends at the end.
                if (GeoTool.Get().PointDistance3D(pointCloudLines.CurrentLine.GetFirstVertex(), newpoint) < GeoTool.Get().PointDistance3D(pointCloudLines.CurrentLine.GetLastVertex(), newpoint))
                {
                    pointCloudLines.CurrentLine.InsertVertex(0, xc, yc, zc);
                    return;
                }

                pointCloudLines.CurrentLine.AddPoint(xc, yc, zc);
            }
            else //punkt an der bestehenden linie verschieben
            {
                // When a nearest vertex was found at the cut, that vertex is moved and the vertex
                // count stays the same.
                nearestvertex.SetCoord(xc, yc, zc);
            }
        }

        /// <summary>
        /// Nothing happens when no line is selected. After the edit the selection moves on by the
        /// construction type, and the 2D and 3D graphics are rebuilt.
        /// </summary>
        public void AddCoordToCurrentLine(double xc, double yc, double zc, CommonDataLineVertex nearestvertex)
        {
            if (pointCloudLines.CurrentLine == null)
            {
                return;
            }
            AddCoordToCurrentLineWithCalculation(xc, yc, zc,nearestvertex);
            if (CurrentConstructionType == ConstructionType.LineByLine)
            {
                pointCloudLines.SelectNextLine();
            }
            else if (CurrentConstructionType == ConstructionType.StationByStation)
            {
                // setNextStation recomputes and redraws by itself, and the rebuild below runs once
                // more afterwards.
                setNextStation();
            }

            renewDisplaylistCutPoints();
            RedrawAll();

            GetInputHandler().RedrawAdditional();
        }

        /// <summary>
        /// die darstellung wird mit reCut erneut berechnet
        /// </summary>
        public void UpdateStationChanged()
        {
            // Fetches the cached cut or computes it, then rebuilds the 2D list and refreshes both
            // the 2D and the 3D temporary graphics. Axis mode is needed.
            calculateCutAtStation(_axis.GetStationLineAtIndex(_activeStationIndex, true), _activeStationIndex);

            renewDisplaylistCutPoints();
            RedrawAll();
            redrawTempMainGraphicPointCloud();
        }

        public void DisplayPointCount()
        {
            // The form receives the count from the most recent rebuild.
            MainForm?.DisplayCompletePointCount(this.CompleteCloudPointCounter);
        }

        /// <summary>
        /// neuberechnung von schnittpunkt.
        /// alle punkte werden kategorisiert und auf den schnitt angepasst.
        /// all vorhandenen punktauswahlmöglichkeiten am schnitt und am rest werden gemanaged.
        /// </summary>
        private void renewDisplaylistCutPoints()
        {
            // Before a cut exists there is nothing to show, and the current list is left as it is.
            if (CurrentCutTool == null)
            {
                return;
            }
            localDisplayList GL = this._graphicSource.GL;
            // GL is cleared and rebuilt from scratch every time, so anything added to it elsewhere
            // lasts only until the next rebuild.
            GL.Clear();




            Color viewColor = Color.Red;
            GL.AddColorDef(viewColor);

            // Both markers start empty and are set only by the loop over cloud lines further down.
            CurrentActivePoint2D = null;
            CurrentActiveNearestVertex = null;

            //immer punkte
            if (this._axis != null)
            {
                // Starts at 1 so each pair of consecutive stations forms one axis segment to
                // intersect with the plane. Four stations give the pairs (0,1), (1,2) and (2,3),
                // and one station gives none.
                for (int index = 1; index < this._axis.Axis.GetStationCount(); index++)
                {
                    EQPAxisTool.EQPTAxisStationDef p1 = this._axis.Axis.GetStationByIndex(index - 1);
                    EQPAxisTool.EQPTAxisStationDef p2 = this._axis.Axis.GetStationByIndex(index);
                    GeoPoint3D intersecttionPoint = new GeoPoint3D();
                    if (CurrentCutTool.PerformLineCut(p1, p2, ref intersecttionPoint))
                    {
                        LocalDisplayAxisPoint location = new LocalDisplayAxisPoint(intersecttionPoint);
                        location.drawObject(GL);
                    }
                }
            }

            // Triangle cuts and parallel lines are added before the cloud points.
            CurrentCutTool.DrawTriangleCuts(GL);
            CurrentCutTool.DrawParallelLines(GL, PARALLEL_LINE_TOLERANCE);


            this.CompleteCloudPointCounter = 0;

            //jewalige punktwolke
            foreach (PointCloudToolCutAtPlane3D.PointCloudDataGroup group in CurrentCutTool.GroupList)
            {
                if (group.IsActive)
                {
                    foreach (PointCloudDataContainer pointcloudData in group.CutObjectList)
                    {
                        ICloudHeader header = pointcloudData.PointCloud.InternalCloudHeader;
                        //cutpunkte zaehlen
                        this.CompleteCloudPointCounter += pointcloudData.CutPoints.Count;


                        //verbindungslinien anzeigen
                        if (DrawConnectionLine)
                        {
                            // Connection lines are added under adaptive modes in
                            // ConnectionLineColor, and adaptive modes are switched off again once
                            // this cloud's lines are done.
                            GL.AddAdaptiveModesOn();
                            GL.AddColorDef(ConnectionLineColor);
                            Cut_CloudPoint prev = null;
                            foreach (Cut_CloudPoint item in pointcloudData.CutPoints)
                            {
                                if (prev != null)
                                {
                                    // Both ends are scaled in Y by the vertical factor, like the
                                    // points they connect.
                                    GL.AddLine2D(prev.Point2DView.X, prev.Point2DView.Y * this._ueberhoehung, item.Point2DView.X, item.Point2DView.Y * this._ueberhoehung, 1.0);
                                }
                                prev = item;
                            }
                            GL.AddAdaptiveModesOff();
                        }

                        // The world diameter is chosen first, and in adaptive mode it is replaced
                        // by the adaptive size with adaptive modes on.
                        DrawPointSizeValue = _Instance._diameterWCS;
                        //einzelpunkte zeichnen

                        if (DrawPointSizeAdaptive)
                        {
                            GL.AddAdaptiveModesOn();
                            DrawPointSizeValue = _Instance._diameterADAPTIV;
                        }
                        else
                        {
                            GL.AddAdaptiveModesOff();
                        }


                        // Each cut point gets its own display wrapper, so hover and selection can
                        // find the Cut_CloudPoint and header behind it.
                        foreach (Cut_CloudPoint item in pointcloudData.CutPoints)
                        {
                            // The stored color components are cast to int. Color.FromArgb throws
                            // ArgumentException for any value outside 0 to 255.
                            Color pCol = Color.FromArgb((int)item.PrimaryColorR, (int)item.PrimaryColorG, (int)item.PrimaryColorB);
                            LocalDisplayPoint location = new LocalDisplayPoint(item, header, pCol);
                            location.drawObject(GL);
                        }
                        // Adaptive modes are switched off after every cloud, so the next cloud
                        // starts from a known state.
                        GL.AddAdaptiveModesOff();
                    }
                }
            }



            //alle PklinenPunkte anzeigen

            CommonDataLineVertex nearestvertex = null;
            // Lines counted as parallel to the plane are skipped. Every other line is intersected
            // within 1.5 times the cut depth, and the closest vertex within that range is reported
            // as nearestvertex.
            foreach (ICloudLine pline in pointCloudLines.GetLines())
            {
                if (!CurrentCutTool.IsLineParallelToPlane(pline, PARALLEL_LINE_TOLERANCE))
                {
                    GeoPoint3D intersecttionPoint = new GeoPoint3D();
                    if (CurrentCutTool.PerformLineCut(pline, ref intersecttionPoint, out nearestvertex, CurrentCutDepth * 1.5))
                    {
                        LocalDisplayLineCutPoint location = new LocalDisplayLineCutPoint(intersecttionPoint);
                        location.drawObject(GL);
                        // The marker keeps its line and vertex, so removal can delete that vertex
                        // and selection can tell whether a vertex exists.
                        location.Line = pline;
                        location.Vertex = nearestvertex;

                        //der punkt der linie mit dem nahesten einpunkt auf dem schnitt wird als 
                        //aktuell angezeigt gekennzeiochnet
                        if (pointCloudLines.CurrentLine == pline)
                        {
                            // Only the current line sets the active markers. It is yellow when no
                            // vertex lies near the cut and magenta when one does, and all other
                            // lines' markers are gray.
                            if (nearestvertex != null)
                            {
                                CurrentActiveNearestVertex = nearestvertex;
                            }

                            if (nearestvertex == null)
                            {
                                location.FillColor = Color.Yellow;
                            }
                            else
                            {
                                location.FillColor = Color.Magenta;
                            }
                            CurrentActivePoint2D = intersecttionPoint;
                        }
                        else
                        {
                            location.FillColor = Color.Gray;
                        }
                    }
                }
            }

            // The measuring content goes in last, after all cut content, and the count is then
            // passed on.
            _measureContainer?.drawObject(GL);
            DisplayPointCount();
        }

        private void PickPointForAddition()
        {
            // Without a selected line there is nothing to add to, and no context is opened.
            if (pointCloudLines.CurrentLine == null)
            {
                return;
            }
            graphicInteractiveContext gc = this.graphicPanel2D.GraphicSource.CreateInteractiveContext();
            gc.AddSelectionByTypes(typeof(LocalDisplayPoint));
            InputKind inputType = InputKind.InputNothing;

            MouseHoverInfoOFF();
            LocalDisplayPoint selectedObject = null;
            // The loop repeats the prompt until SelectObject returns InputSelect, so other input
            // kinds just ask again.
            do
            {
                gc.DisplayText("bitte Punkt auswählen zum Einfügen in die aktuelle Linie");
                inputType = gc.SelectObject();
            } while (inputType != InputKind.InputSelect && inputType != InputKind.InputSelect);
            MouseHoverInfoON();

            selectedObject = (gc.SelectedObject as LocalDisplayPoint);
            if (selectedObject != null)
            {
                // The Origin coordinates are handed on directly, without TransformOUT. ToString
                // shows the same values plus the cloud header's base offset.
                Cut_CloudPoint p = selectedObject.cutPoint;
                AddCoordToCurrentLine(p.OriginX, p.OriginY, p.OriginZ, this.CurrentActiveNearestVertex);
            }
            gc.CloseContext();
        }

        /// <summary>
        /// Only cut markers that carry a vertex offer themselves for selection, because
        /// IF_GetSelectionData returns early without one. The vertex is deleted from the line
        /// stored in the marker, which need not be the current line.
        /// </summary>
        private void PickPointForRemove()
        {
            graphicInteractiveContext gc = this.graphicPanel2D.GraphicSource.CreateInteractiveContext();
            gc.AddSelectionByTypes(typeof(LocalDisplayLineCutPoint));
            InputKind inputType = InputKind.InputNothing;

            MouseHoverInfoOFF();
            LocalDisplayLineCutPoint selectedObject = null;
            do
            {
                gc.DisplayText("bitte Punkt auswählen zum Löschen aus der aktuellen Linie");
                inputType = gc.SelectObject();
            } while (inputType != InputKind.InputSelect && inputType != InputKind.InputSelect);
            MouseHoverInfoON();

            selectedObject = (gc.SelectedObject as LocalDisplayLineCutPoint);
            if (selectedObject != null)
            {
                selectedObject.Line.DeletePoint(selectedObject.Vertex);
                gc.DisplayText("Der Punkt wurde entfernt!");
                // The 2D list and the 3D temporary graphic are rebuilt, so the removed vertex's
                // marker goes away.
                renewDisplaylistCutPoints();
                redrawTempMainGraphicPointCloud();
            }
            gc.CloseContext();
        }

        /// <summary>
        /// wird benötig das die Grafik neu aufbaut.
        /// </summary>
        public void UpdateGraphic()
        {
            renewDisplaylistCutPoints();
            RedrawAll();
        }
        #region Density Functions
        public void InitControl()
        {
            // With neither an axis nor a control line, the layout and the line dock are disabled
            // and nothing is wired.
            if (this._axis == null && this._controlCutLine == null)
            {
                deactivateAll();
                return;
            }

            // SetData runs before the list and ribbon events are hooked, so the first picture
            // exists before any selection event can rebuild it.
            SetData();
            SetEnableStatusStationButtons();

            this.pointCloudLines.SelectedItemChanged += this.PointCloudLines_SelectedItemChanged;
            if (this._axis != null)
            {
                this.axisStations.SetData(this._axis);
                this.axisStations.SelectedItemChanged += AxisStations_SelectedItemChanged;
            }

            // Setting index 0 fires the SelectedIndexChanged handlers when the index really
            // changes. That applies factor 1 and LineByLine, and the factor handler also rebuilds
            // and zooms to all.
            this.comboBoxEdit_UEBERHOEHUNG.SelectedIndex = 0;
            this.comboBoxEdit_KONSTRUKTION.SelectedIndex = 0;

            projectManagermentUI.EstablishConnectionPointcloudOnly();

            this.dockPanel_LEFT.Hide();
            // Six point-construction items open their panels in the left dock, and six others are
            // hidden. The drop-down button then shows the shared construction drop-down.
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionFrei().ItemClick += this.iPunktkonstruktionFrei_ItemClick;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionAbsolut().ItemClick += this.iPunktkonstruktionAbsolut_ItemClick;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionRelativ().ItemClick += this.iPunktkonstruktionRelativ_ItemClick;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionPolar().Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionKleinpunkt().ItemClick += this.iPunktkonstruktionKleinpunkt_ItemClick;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionLotfusspunkt().ItemClick += this.iPunktkonstruktionLotfusspunkt_ItemClick;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionPolarNeigungHoehe().Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionInPolygonAendern().Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionAusBogenschnitt().Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionSchnittpunkt().ItemClick += this.iPunktkonstruktionSchnittpunkt_ItemClick;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionPunktInEbene().Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            xRibbonBasisPunktspeicher._Instance.GetPunktkonstruktionFlaechenschwerpunkt().Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.dropDownButton_PUNKTKONSTRUKTION.DropDownControl = xRibbonBasisPunktspeicher._Instance.dropDownPunktkonstruktionen;
        }

        private void SetData()
        {
            // Refreshes the 3D temporary graphic before the 2D source is taken. That step reads
            // only the axis, the current line and the cut tool.
            this.redrawTempMainGraphicPointCloud();

            this._graphicSource = this.graphicPanel2D.GraphicSource;

            InputCallback input = new InputCallback();
            input.GraphicSource = this._graphicSource;
            input.Control = this;
            // Installs InputCallback so mouse hovering over the 2D panel shows point information.
            this._graphicSource.MainDataSource.SetGraphicInputInterfaceBase(input, this._graphicSource);

            graphicInteractiveContext gc = this._graphicSource.CreateInteractiveContext();
            gc.SetKeyEventDelegate(this.CallOnKeyEvent);
            // A context is created here only to register the A and P key handler, and is then
            // marked inactive so it does not take over input.
            gc.IsContextActive = false;

            // The temporary list starts empty before the first rebuild and full redraw.
            this._graphicSource.TGL.Clear();

            this.renewDisplaylistCutPoints();
            this._graphicSource.RedrawNew();
        }

        private void iPunktkonstruktionFrei_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every construction panel gets PointEditConnection.Instance, so each finished point
            // comes back through AddNewConstructedPoint into the current line.
            xctrlPunktkonstruktionFrei._Instance.SetData(PointEditConnection.Instance, false);
            addControlToDockPanel(xctrlPunktkonstruktionFrei._Instance, this.dockPanel_LEFT, "Konstruktion Frei");
        }

        private void iPunktkonstruktionAbsolut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionRelativAbsolut._Instance.SetData(PointEditConnection.Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.absolut, false);
            // The base point stays fixed for the absolute and relative construction modes here.
            xctrlPunktkonstruktionRelativAbsolut._Instance.DisableBasePointChange();
            addControlToDockPanel(xctrlPunktkonstruktionRelativAbsolut._Instance, this.dockPanel_LEFT, "Konstruktion Absolut");
        }

        private void iPunktkonstruktionRelativ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionRelativAbsolut._Instance.SetData(PointEditConnection.Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.relativ, false);
            xctrlPunktkonstruktionRelativAbsolut._Instance.DisableBasePointChange();
            addControlToDockPanel(xctrlPunktkonstruktionRelativAbsolut._Instance, this.dockPanel_LEFT, "Konstruktion Relativ");
        }

        private void iPunktkonstruktionKleinpunkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionKleinpunkte._Instance.SetData(PointEditConnection.Instance, false);
            addControlToDockPanel(xctrlPunktkonstruktionKleinpunkte._Instance, this.dockPanel_LEFT, "Konstruktion Kleinpunkt");
        }

        private void iPunktkonstruktionLotfusspunkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionLotfusspunkt._Instance.SetData(PointEditConnection.Instance, false);
            addControlToDockPanel(xctrlPunktkonstruktionLotfusspunkt._Instance, this.dockPanel_LEFT, "Konstruktion Lotfußpunkt");
        }

        private void iPunktkonstruktionSchnittpunkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionSchnittpunkt._Instance.SetData(PointEditConnection.Instance, false);
            addControlToDockPanel(xctrlPunktkonstruktionSchnittpunkt._Instance, this.dockPanel_LEFT, "Konstruktion Schnittpunkt");
        }

        /// <summary>
        /// Layout is suspended while the caption and contents change, and the panel is shown only
        /// if it was hidden. Controls.Clear does not dispose the control it removes, so the
        /// singleton panels can be added again later.
        /// </summary>
        private void addControlToDockPanel(Control control, DevExpress.XtraBars.Docking.DockPanel dock_panel, string dockPanelCaption)
        {
            dock_panel.SuspendLayout();
            dock_panel.Text = dockPanelCaption;
            if (dock_panel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                dock_panel.Show();
            }
            dock_panel.Controls.Clear();
            dock_panel.Controls.Add(control);
            dock_panel.ResumeLayout();
        }

        private void deactivateAll()
        {
            // Used when there is neither an axis nor a control line, which leaves the view without
            // editing controls.
            this.layoutControl1.Enabled = false;
            this.dockPanel_Line.Enabled = false;
        }

        private void but_AddPointToLine_Click(object sender, EventArgs e)
        {
            PickPointForAddition();
        }

        private void but_RemovePointFromLine_Click(object sender, EventArgs e)
        {
            PickPointForRemove();
        }
        /// <summary>
        /// methode , um die größe der punkte einzustellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomTrackBarControl_PointSize_EditValueChanged(object sender, EventArgs e)
        {
            // The designer limits the slider to 200. Zero passes through unchanged and is then
            // ignored by the diameter check.
            double value = this.zoomTrackBarControl_PointSize.Value;
            this.SetDiameterAndWidthWithRedraw(value, value / 3);
        }
        #endregion

        private void zoomTrackBarControl_PointLineWidth_EditValueChanged(object sender, EventArgs e)
        {

        }
        #region Station Cut Functions

        private void but_NextStation_Click(object sender, EventArgs e)
        {
            // After the station changes, the step buttons are enabled or disabled to match the new
            // index.
            setNextStation();
            SetEnableStatusStationButtons();
        }

        private void UpdateAxisSelection()
        {
            // Moves the station list's selection to the active index, so list and buttons stay in
            // step.
            this.axisStations.SetStationIndex(this._activeStationIndex);
        }

        /// <summary>
        /// aktuelle station auf neue station setzen
        /// </summary>
        private void setNextStation()
        {
            // A negative index below count − 1 already takes the first branch: −1 becomes 0 when
            // there are stations. The second branch is reached only when there are none. At the
            // last station the index stays the same but the cut is still refreshed.
            if (notLastStation())
            {
                this._activeStationIndex++;
            }
            else if (_activeStationIndex < 0) //--demomomodus
            {
                this._activeStationIndex = 0;
            }
            UpdateStationChanged();
            UpdateAxisSelection();
        }

        private bool notLastStation()
        {
            // For five stations this is true for indices up to 3.
            return this._activeStationIndex < this._axis.GetStationCount() - 1;
        }

        private bool isLastStation()
        {
            return this._activeStationIndex == this._axis.GetStationCount() - 1;
        }

        private void but_PreviousStation_Click(object sender, EventArgs e)
        {
            setPrevoiusStation();
            SetEnableStatusStationButtons();
        }
        /// <summary>
        /// aktuelle station auf vorherige station setzen
        /// </summary>
        private void setPrevoiusStation()
        {
            // At index 0 the index wraps to the last station: with five stations, 0 becomes 4.
            if (notFirstStation())
            {
                this._activeStationIndex--;
            }
            else //--demomomodus
            {
                this._activeStationIndex = this._axis.GetStationCount() - 1;
            }
            UpdateStationChanged();
            UpdateAxisSelection();
        }

        private void SetEnableStatusStationButtons()
        {
            if (this._axis == null)
            {
                return;
            }

            // enableButton holds the previous-station button and exitButton the next-station
            // button.
            DevExpress.XtraEditors.SimpleButton enableButton = this.but_PreviousStation;
            DevExpress.XtraEditors.SimpleButton exitButton = this.but_NextStation;

            if (this._axis.GetStationCount() == 0)
            {
                enableButton.Enabled = false;
                exitButton.Enabled = false;
            }
            // Previous is disabled at index 0 and next at count − 1. With a single station both
            // are disabled, because index 0 is both the first and the last station.
            if (isFirstStation())
            {
                enableButton.Enabled = false;
            }
            else
            {
                enableButton.Enabled = true;
            }
            if (isLastStation())
            {
                exitButton.Enabled = false;
            }
            else
            {
                exitButton.Enabled = true;
            }
        }

        private bool notFirstStation()
        {
            return this._activeStationIndex != 0;
        }

        private bool isFirstStation()
        {
            return this._activeStationIndex == 0;
        }

        #endregion



        private void simpleButton_ZOOM_ALL_Click(object sender, EventArgs e)
        {
            ZoomAll();
        }

        private void simpleButton_ZOOM_ACTIVE_POINT_Click(object sender, EventArgs e)
        {
            ZoomToActivePoint();
        }

        private void comboBoxEdit_UEBERHOEHUNG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 3 give factors 1, 2, 5 and 10, and any other index keeps the current
            // factor. The zoom to all follows because scaling Y changes the drawn extent.
            if (this.comboBoxEdit_UEBERHOEHUNG.SelectedIndex == 0)
            {
                this._ueberhoehung = 1;
            }
            else if (this.comboBoxEdit_UEBERHOEHUNG.SelectedIndex == 1)
            {
                this._ueberhoehung = 2;
            }
            else if (this.comboBoxEdit_UEBERHOEHUNG.SelectedIndex == 2)
            {
                this._ueberhoehung = 5;
            }
            else if (this.comboBoxEdit_UEBERHOEHUNG.SelectedIndex == 3)
            {
                this._ueberhoehung = 10;
            }
            this.renewDisplaylistCutPoints();
            this.RedrawAll();
            this.ZoomAll();
        }

        private void comboBoxEdit_KONSTRUKTION_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only stores the mode, with no redraw, because it affects only what
            // AddCoordToCurrentLine does after the next edit.
            if (this.comboBoxEdit_KONSTRUKTION.SelectedIndex == 0)
            {
                this.CurrentConstructionType = ConstructionType.LineByLine;
            }
            else if (this.comboBoxEdit_KONSTRUKTION.SelectedIndex == 1)
            {
                this.CurrentConstructionType = ConstructionType.StationByStation;
            }
            else if (this.comboBoxEdit_KONSTRUKTION.SelectedIndex == 2)
            {
                this.CurrentConstructionType = ConstructionType.Nothing;
            }
        }

        private void but_AddLine_Click(object sender, EventArgs e)
        {
            string linename;

            // Cancelling the name prompt creates nothing. Otherwise a new line is made through the
            // factory, named, and added to the project.
            if (InputInterface.Instance.InputName("Bitte den Namen der Linie eingeben!", out linename))
            {
                ICloudLine line = PointCloudFactory.CreateCloudLine();
                line.SetName(linename);
                this.pointCloudLines.PerformSelectLastLine();
                PointCloudApplication.Instance.Project.AddLine(line);
            }
        }

        private void textEditTiefe_KeyDown(object sender, KeyEventArgs e)
        {
            double value;
            // Acts only on Return and ignores text that does not parse. The new depth changes the
            // line-cut search range at once, but a station already in _stationcuts keeps the depth
            // of its cached tool.
            if (e.KeyCode == Keys.Return)
            {
                if (garvotorFormat.TryParse(this.textEditTiefe.Text, out value))
                {
                    this.CurrentCutDepth = value;
                    this.calculateCutAtStation(this._axis.GetStationLineAtIndex(this._activeStationIndex, true), this._activeStationIndex);
                    renewDisplaylistCutPoints();
                    RedrawAll();
                }
            }
        }

        public void PerformAtFormClosing()
        {
            // Removes the plane visualization and redraws the 3D view only when one exists, so
            // closing with none set costs nothing.
            if (PointCloudApplication.Instance.Project.CurrentPlaneVisualization != null)
            {
                PointCloudApplication.Instance.Project.CurrentPlaneVisualization = null;
                GetInputHandler().RedrawAdditional();
            }
        }

        /// <summary>
        /// interface function um den controller eine neuen punkte zu melden.
        /// der punkt wird in den nächesten verbindungspunkt referenziert
        /// der punkt wird in 3D übergeben, aber in 2D eingefügt!
        /// </summary>
        /// <param name="name"></param>
        /// <param name="code"></param>
        public void AddNewConstructedPoint(double xc, double yc, double zc, string name, string code)
        {
            GeoPoint3D point = new GeoPoint3D(xc,yc,zc);
            CurrentCutTool.TransformOUT(point);
            AddCoordToCurrentLine(point.X, point.Y, point.Z, this.CurrentActiveNearestVertex);
        }
        /// <summary>
        /// The interface given to the construction panels. AddNewPoint forwards to the static
        /// control and always returns true; group selection is reported as off, the highest point
        /// number as 0, and no number as used.
        /// </summary>
        public sealed class PointEditConnection : IBaseModulePointEditInterface
        {
            /// <summary>
            /// Created once, when the class is first used. The private constructor leaves Instance
            /// as the only way to get an object.
            /// </summary>
            private static IBaseModulePointEditInterface _instance = new PointEditConnection();

            public static IBaseModulePointEditInterface Instance
            {
                get { return _instance; }
            }

            private PointEditConnection()
            {
            }

            public bool AddNewPoint(double xc, double yc, double zc, string name, string code)
            {
                // Uses the static instance rather than a stored reference, so points always go to
                // the control registered last by SetMainForm.
                AxisLineCut._Instance.AddNewConstructedPoint(xc, yc, zc, name, code);
                return true;
            }

            public bool ChangeBasePointCoord(InterfacePointBase originalpoint, double xc, double yc, double zc)
            {
                throw new NotImplementedException();
            }

            public bool ChangeBasePointCode(InterfacePointBase originalpoint, string code)
            {
                throw new NotImplementedException();
            }

            public bool SelectBasePoint(Type selectiontype, bool onlyOriginalPoints, out InterfacePointBase selpoint, out InterfacePointBase originalpoint, out string pointname, out string pointcode)
            {
                throw new NotImplementedException();
            }

            public bool SelectPointsInside(GeoToolInside inside, List<InterfacePointBase> addlist, BaseModulePointEditConnection.SelectInsideMode mode, CommonDataPointFilter filter)
            {
                throw new NotImplementedException();
            }

            public bool SelectPointsInsideHasModeSupport()
            {
                throw new NotImplementedException();
            }

            public bool ChangePointCoord(List<InterfacePointBase> pointlist, double xoffset, double yoffset, double zoffset, bool offsetZabsolute)
            {
                throw new NotImplementedException();
            }

            public bool ChangePointCode(List<InterfacePointBase> pointlist, string code)
            {
                throw new NotImplementedException();
            }

            public bool RemovePoints(List<InterfacePointBase> pointlist)
            {
                throw new NotImplementedException();
            }

            public bool EnablePointgroupSelection()
            {
                return false;
            }

            public int GetHeighestPointnumber()
            {
                return 0;
            }

            public bool CheckPointnumberUsed(string number)
            {
                return false;
            }
        }

        #region LocalClasses 
        /// <summary>
        /// linie der aktuellen station
        /// </summary>
        private class LocalDisplayLine : garvotor_drawableObject
        {
            public GeoPoint3D LinePA = new GeoPoint3D();
            public GeoPoint3D LinePE = new GeoPoint3D();


            public void drawObject(garvotor_drawingCanvas canvas)
            {
                canvas.DrawLineWCS(LinePA, LinePE, Color.Yellow, 3);
            }
        }
        
        /// <summary>
        /// Draws each segment twice, yellow at width 3 and then cyan at width 1 on top. A line with
        /// fewer than two vertices draws nothing.
        /// </summary>
        private class LocalDisplayCloudLine : garvotor_drawableObject
        {
            public ICloudLine Line;


            public void drawObject(garvotor_drawingCanvas canvas)
            {
                for (int i = 1; i < Line.GetVertexCount(); i++)
                {
                    InterfacePointBase pa =( InterfacePointBase) Line.GetVertexAt(i-1);
                    InterfacePointBase pe = (InterfacePointBase)Line.GetVertexAt(i);
                    canvas.DrawLineWCS(pa, pe, Color.Yellow, 3);
                    canvas.DrawLineWCS(pa, pe, Color.Cyan, 1);
                }
            }
        }
        /// <summary>
        /// schnittpunkt der achse mit der schnittebene
        /// </summary>
        private class LocalDisplayAxisPoint : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface
        {
            public GeoPoint cutPoint = new GeoPoint();

            public LocalDisplayAxisPoint(InterfacePointBase point)
            {
                cutPoint.set(point);
            }

            public bool drawObject(localDisplayList GL)
            {
                // Only registers itself; the canvas calls DrawToDrawingCanvas when it paints the
                // list.
                GL.AddDrawDirectToCanvas(this);
                return true;
            }

            public virtual bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
            {
                double diameterADAPTIV = AxisLineCut._Instance._diameterADAPTIV * 3;
                double halfRadiusADAPTIV = diameterADAPTIV / 2.0;
                double borderWidth = 1.0;
                double xc = this.cutPoint.X;
                double yc = this.cutPoint.Y * AxisLineCut._Instance._ueberhoehung;

                double xp, yp;
                canvas.TransformCoordWorldToPixel(xc, yc, out xp, out yp);

                // Works at 50 percent transparency with border only, then switches transparency
                // off and restores border-only mode so later objects start from that state.
                canvas.SetTransparencyPercent(50);
                canvas.SetCurrentBorderFillMode(true, false);
                canvas.SetCurrentColorFill(Color.Red);
                canvas.SetCurrentColorBorder(Color.Red);
                canvas.SetCurrentLineWidth(borderWidth);

                //kreis für alle puntke auf dem cut .
                canvas.DrawCirclePIXEL(xp, yp, diameterADAPTIV, borderWidth);
                canvas.SetCurrentColorBorder(Color.Red);
                //x-funktion
                canvas.DrawLinePIXEL(xp - halfRadiusADAPTIV, yp - halfRadiusADAPTIV, xp + halfRadiusADAPTIV, yp + halfRadiusADAPTIV, borderWidth);
                canvas.DrawLinePIXEL(xp - halfRadiusADAPTIV, yp + halfRadiusADAPTIV, xp + halfRadiusADAPTIV, yp - halfRadiusADAPTIV, borderWidth);
                canvas.SetTransparencyPercentOFF();
                canvas.SetCurrentBorderFillMode(true, false);

                return true;
            }
        }

        /// <summary>
        /// Marks where a cloud line cuts the plane, using the same size rule as the axis marker but
        /// filled with FillColor. The rebuild sets FillColor to yellow, magenta or gray.
        /// </summary>
        private class LocalDisplayLineCutPoint : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface, GraphicInputHandlerInterfaceSelection
        {
            public GeoPoint cutPoint = new GeoPoint();
            public ICloudLine Line;
            public CommonDataLineVertex Vertex;
            public Color FillColor = Color.Magenta;
            public LocalDisplayLineCutPoint(InterfacePointBase point)
            {
                cutPoint.set(point);
            }

            public bool drawObject(localDisplayList GL)
            {
                GL.AddDrawDirectToCanvas(this);
                return true;
            }

            public virtual bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
            {
                double diameterADAPTIV = AxisLineCut._Instance._diameterADAPTIV * 3;
                double halfRadiusADAPTIV = diameterADAPTIV / 2.0;
                double borderWidth = 1.0;
                double xc = this.cutPoint.X;
                double yc = this.cutPoint.Y * AxisLineCut._Instance._ueberhoehung;

                double xp, yp;
                canvas.TransformCoordWorldToPixel(xc, yc, out xp, out yp);

                canvas.SetTransparencyPercent(50);
                canvas.SetCurrentBorderFillMode(true, true);
                canvas.SetCurrentColorFill(this.FillColor);
                canvas.SetCurrentColorBorder(Color.DarkBlue);
                canvas.SetCurrentLineWidth(borderWidth);

                //kreis für alle puntke auf dem cut .
                canvas.DrawCirclePIXEL(xp, yp, diameterADAPTIV, borderWidth);
                canvas.SetCurrentColorBorder(Color.Red);
                //x-funktion
                canvas.DrawLinePIXEL(xp - halfRadiusADAPTIV, yp - halfRadiusADAPTIV, xp + halfRadiusADAPTIV, yp + halfRadiusADAPTIV, borderWidth);
                canvas.DrawLinePIXEL(xp - halfRadiusADAPTIV, yp + halfRadiusADAPTIV, xp + halfRadiusADAPTIV, yp - halfRadiusADAPTIV, borderWidth);
                canvas.SetTransparencyPercentOFF();
                canvas.SetCurrentBorderFillMode(true, false);
                return true;
            }

            #region GraphicInputHandlerInterfaceSelection
            public void IF_GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
            {
                // Without a vertex there is nothing to delete, so the marker never enters the
                // selection.
                if (this.Vertex == null)
                {
                    return;
                }
                double xc = this.cutPoint.X;
                // The cursor distance is measured in the same scaled coordinates used for drawing.
                double yc = this.cutPoint.Y * AxisLineCut._Instance._ueberhoehung;
                double sr = selectionData.GetSearchRadius();
                if (selectionData.GetCoordDistance2DToCursor(xc, yc) <= sr)
                {
                    selectionData.AddOriginalObject(xc, yc);
                }
            }
            #endregion
        }

        /// <summary>
        /// InterfacePointBase must be implemented here because the GraphicControlSkiaPointCloud
        /// must call setDisplayPoint
        /// </summary>
        private class LocalDisplayPoint : garvotor_interface_drawable, InterfacePointBase, GraphicCanvasDrawingObjectInterface, GraphicInputHandlerInterfaceSelection
        {
            /// <summary>
            /// Wraps one Cut_CloudPoint with its cloud header and color. X, Y and Z read and write
            /// the point's Point2DView.
            /// </summary>
            public Cut_CloudPoint cutPoint;
            public ICloudHeader pointCloudHeader;
            public System.Drawing.Color pointColor;

            public LocalDisplayPoint(Cut_CloudPoint point, ICloudHeader header, System.Drawing.Color col)
            {
                cutPoint = point;
                pointCloudHeader = header;
                this.pointColor = col;
            }
            
            public double X
            {
                get { return cutPoint.Point2DView.X; }
                set { cutPoint.Point2DView.X = value; }
            }

            public double Y
            {
                get { return cutPoint.Point2DView.Y; }
                set { cutPoint.Point2DView.Y = value; }
            }

            public double Z
            {
                get { return cutPoint.Point2DView.Z; }
                set { cutPoint.Point2DView.Z = value; }
            }

            public bool Is3D
            {
                //ist nicht implementiert
                get { throw new NotImplementedException(); }
            }

            public bool drawObject(localDisplayList GL)
            {
                if (AxisLineCut._Instance.CurrentPointDrawMode == PointDrawMode.SingleCircle)
                {
                    GL.AddColorDef(this.pointColor);
                    // Highlighted points use smaller values: with DrawPointSizeValue 0.005 the
                    // normal entry passes 0.005 and 0.0025, while the highlight passes 0.002 and
                    // about 0.00167.
                    if (GL.PerformingHighlight)
                    {

                        if (DrawPointSizeAdaptive)
                        {
                            GL.AddAdaptiveModesOn();
                        }
                        GL.AddPoint2D(cutPoint.Point2DView.X, cutPoint.Point2DView.Y * AxisLineCut._Instance._ueberhoehung, DrawPointSizeValue / 2.5, DrawPointSizeValue / 3.0);

                        if (DrawPointSizeAdaptive)
                        {
                            GL.AddAdaptiveModesOff();
                        }
                        //markiere den tichPunkt überall in der sk3dArea
                        renreTra.UserInterface.GraphicControlSkiaPointCloud.GetGlobalInputHandler().SetDisplayPoint((float)cutPoint.X, (float)cutPoint.Y, (float)cutPoint.Z);
                        PointCloudApplication.Instance.RedrawTemp();
                    }
                    else
                    {
                        GL.AddPoint2D(cutPoint.Point2DView.X, cutPoint.Point2DView.Y * AxisLineCut._Instance._ueberhoehung, DrawPointSizeValue, DrawPointSizeValue / 2);
                    }
                    // Links the list entry back to this wrapper, which InputCallback.MouseHover
                    // relies on to find the point under the cursor.
                    GL.SetConnectedObject(this);
                }
                else //um einen punkt auszewählen
                {
                    GL.AddDrawDirectToCanvas(this);
                }

                return true;
            }

            public virtual bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
            {
                double width = 1.0;

                // In adaptive mode the width is used as pixels directly. Otherwise the world
                // diameter is converted, so 0.005 units at 1000 pixels per unit gives 5 pixels.
                if (DrawPointSizeAdaptive)
                {
                    width = AxisLineCut._Instance._diameterADAPTIV;
                }
                else
                {
                    width = canvas.TransformDistanceWorldToPixel(AxisLineCut._Instance._diameterWCS);
                }
                double borderWidth = 1.0;
                double xc = this.cutPoint.Point2DView.X;
                double yc = this.cutPoint.Point2DView.Y * AxisLineCut._Instance._ueberhoehung;

                double xp, yp;
                canvas.TransformCoordWorldToPixel(xc, yc, out xp, out yp);

                canvas.SetTransparencyPercent(50);
                canvas.SetCurrentBorderFillMode(true, true);
                canvas.SetCurrentColorBorder(Color.DarkBlue);
                // Highlighted points are filled magenta and drawn 1.5 times wider, so 5 pixels
                // becomes 7.5.
                if (canvas.IsHighlightModeActive())
                {
                    canvas.SetCurrentColorFill(Color.Magenta);
                    width *= 1.5;
                }
                else
                {
                    canvas.SetCurrentColorFill(this.pointColor);
                }

                canvas.SetCurrentLineWidth(borderWidth);

                // The circle is drawn with a black shadow at 70, and shadow and transparency are
                // switched off again afterwards.
                canvas.DrawShadowON(Color.Black, 70);
                canvas.DrawCirclePIXEL(xp, yp, width, borderWidth);
                canvas.DrawShadowOFF();
                canvas.SetTransparencyPercentOFF();
                canvas.SetCurrentBorderFillMode(true, false);
                return true;
            }
            #region GraphicInputHandlerInterfaceSelection
            public virtual void IF_GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
            {
                // Uses the same scaled position as the drawing, so picking matches what the user
                // sees.
                double xc = this.cutPoint.Point2DView.X;
                double yc = this.cutPoint.Point2DView.Y * AxisLineCut._Instance._ueberhoehung;
                double sr = selectionData.GetSearchRadius();
                if (selectionData.GetCoordDistance2DToCursor(xc, yc) <= sr)
                {
                    selectionData.AddOriginalObject(xc, yc);
                }
            }
            #endregion

            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();

                // Adds the cloud header's base offset to the stored Origin values, one axis per
                // line. The hover info frame shows this text.
                sb.Append(string.Format("X: {0}", this.cutPoint.OriginX + this.pointCloudHeader.BaseOffsetX));
                sb.Append(Environment.NewLine);
                sb.Append(string.Format("Y: {0}", this.cutPoint.OriginY + this.pointCloudHeader.BaseOffsetY));
                sb.Append(Environment.NewLine);
                sb.Append(string.Format("Z: {0}", this.cutPoint.OriginZ + this.pointCloudHeader.BaseOffsetZ));

                return sb.ToString();
            }
        }

        #endregion

        private void UpdateGraphic(object sender, EventArgs e)
        {
            // Goes through the static instance to reach UpdateGraphic, which rebuilds and redraws.
            _Instance.UpdateGraphic();
        }

        public Cloud_MeasureViewContainer MeasureContainer
        {
            get => _measureContainer;
            set
            {
                // When the container is replaced, the old one loses the handler and the new one
                // gets it.
                if (_measureContainer != null && _measureContainer != value)
                {
                    _measureContainer.UpdateGraphicEvent -= UpdateGraphic;
                }
                _measureContainer = value;
                if (_measureContainer != null)
                {
                    _measureContainer.UpdateGraphicEvent += UpdateGraphic;
                }
            }
        }

        private void check_Measure_CheckedChanged(object sender, EventArgs e)
        {
            if (_measureContainer == null)
            {
                // The first toggle creates the container, links it to the 2D source and a new
                // coordinate system, and makes it the target for new measure objects.
                ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());

                MeasureContainer = new Cloud_MeasureViewContainer();
                _measureContainer.SetGraphicSource(_graphicSource);

                _measureContainer.CoordSys = new galnono.CoordinateSystemTool.CoordinateSystem3D();

                baseModuleMeasureToolBase.TargetForNewMeasureObjects = _measureContainer;

                displayObjectGroup group = new displayObjectGroup();
                // The group receives the objects GL holds at this moment.
                group.listOfObjects.AddRange(this._graphicSource.GL.listOfObjects);
                _measureContainer.GraphicDisplayList.listOfObjects.Add(group);
            }

            if (check_Measure.Checked)
            {
                // The previous snap state is saved here and given back when the button is
                // released.
                _measureOsnapMode = graphicInteractiveContext.SetPointSelectionOsnapON();
                SetUserControlLeft(new xctrlKonstruktionBemassungen());
            }
            else
            {
                graphicInteractiveContext.SetPointSelectionOsnap(_measureOsnapMode);
                RemoveUserControlLeft();
            }
        }

        private void but_Measure_Remove_Click(object sender, EventArgs e)
        {
            // Does nothing before the container has been created.
            _measureContainer?.PerformRemoveDimension();
        }

        public void SetUserControlLeft(UserControl control)
        {
            // Replaces whatever the left dock showed before and makes it visible.
            this.dockPanel_LEFT.Controls.Clear();
            this.dockPanel_LEFT.Controls.Add(control);
            this.dockPanel_LEFT.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
        }

        public void RemoveUserControlLeft()
        {
            // Hides the dock first and then empties it.
            this.dockPanel_LEFT.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            dockPanel_LEFT.Controls.Clear();
        }

        public void SetPointDrawModeSingleCircle()
        {
            this.CurrentPointDrawMode = PointDrawMode.SingleCircle;
            // Both draw-mode setters rebuild so every point wrapper draws in the new mode.
            renewDisplaylistCutPoints();
            RedrawAll();
        }

        public void SetPointDrawModeShadowedPoint()
        {
            this.CurrentPointDrawMode = PointDrawMode.ShadowedPoint;
            renewDisplaylistCutPoints();
            RedrawAll();
        }

        public void SetDrawPlane3D(bool value)
        {
            DrawPlane3D = value;
            // Takes effect through the next temporary 3D redraw, called right here.
            redrawTempMainGraphicPointCloud();
        }

        public void SetDrawConnectionLine(bool value)
        {
            // These setters change the static fields and rebuild, so every instance's settings
            // change with them.
            DrawConnectionLine = value;
            renewDisplaylistCutPoints();
            RedrawAll();
        }
        public void SetConnectionLineColor(Color value)
        {
            ConnectionLineColor = value;
            renewDisplaylistCutPoints();
            RedrawAll();
        }

        public void SetDrawPointSizeAdaptive(bool value)
        {
            DrawPointSizeAdaptive = value;
            renewDisplaylistCutPoints();
            RedrawAll();
        }
        #region GraphicEventHandler
        /// <summary>
        /// klasse ist ein member der localdisplaylist, um events aus der grafik abfangen zu können
        /// </summary>
        private class InputCallback : GraphicInputInterfaceBase
        {
            public graphicDataSourceModule GraphicSource { get; set; }
            public AxisLineCut Control { get; set; }
            /// <summary>
            /// The last mouse position, truncated to whole pixels, so repeated events at the same
            /// pixel do nothing.
            /// </summary>
            private int _lastMouseX = 0;
            private int _lastMouseY = 0;

            public override void MouseHover(double mousex, double mousey, double worldx, double worldy)
            {
                if (!Control._mouseHoverInfoActive)
                {
                    return;
                }
                // Positions 100.2 and 100.8 both truncate to 100 and count as the same pixel.
                if (this._lastMouseX == (int)mousex && this._lastMouseY == (int)mousey)
                {
                    return;
                }
                this._lastMouseX = (int)mousex;
                this._lastMouseY = (int)mousey;
                List<Object> l = new List<object>();
                //seach for objects
                if (SelectMultipleObjects(worldx, worldy, 0.2, l))
                {
                    foreach (Object o in l)
                    {
                        displayListConnectedVisibleObject doc = (o as displayListConnectedVisibleObject);
                        if (doc != null)
                        {
                            LocalDisplayPoint dp = (doc.ConnectedObject as LocalDisplayPoint);
                            if (dp != null)
                            {
                                // The temporary list is cleared, a highlighted copy and a
                                // coordinate text frame at the cursor are drawn, and the point is
                                // marked in the 3D view before returning.
                                this.GraphicSource.TGL.Clear();
                                this.GraphicSource.TGL.StartHighlightModeWithBlur(false);

                                dp.drawObject(this.GraphicSource.TGL);
                                this.GraphicSource.TGL.StopHighlightMode();

                                this.GraphicSource.TGL.AddInfoTextFrame(dp.ToString(), 15.0, worldx, worldy, lorlaZa.drawDirectToCanvasTextFrame.ColorSchemeDefinition.YellowOnBlack);
                                this.GraphicSource.RedrawTemp();
                                renreTra.UserInterface.GraphicControlSkiaPointCloud.GetGlobalInputHandler().SetDisplayPoint((float)dp.cutPoint.X, (float)dp.cutPoint.Y, (float)dp.cutPoint.Z);
                                PointCloudApplication.Instance.RedrawTemp();
                                return;
                            }
                        }
                    }

                }

                // When nothing is hit, the temporary list is cleared and redrawn so an earlier
                // highlight disappears.
                this.GraphicSource.TGL.Clear();
                this.GraphicSource.RedrawTemp();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds the components created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Docking.DockManager dockManagerControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Line;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container_Lines;
        /// <summary>
        /// Starts with a local graphic source; SetMainForm switches it to the project's shared
        /// connection.
        /// </summary>
        private renreTra.UserInterface.GraphicPanel2D graphicPanel2D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_2DGraphic;
        /// <summary>
        /// Its CurrentLine is the line every point edit works on, and its selection event starts
        /// rebuilds.
        /// </summary>
        private PointCloudLineEdit pointCloudLines;
        private DevExpress.XtraEditors.SimpleButton but_AddPointToLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddPointToLine;
        /// <summary>
        /// Its value feeds SetDiameterAndWidthWithRedraw; the maximum is 200 with the middle at
        /// 100.
        /// </summary>
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControl_PointSize;
        private DevExpress.XtraLayout.LayoutControlItem lci_PointSize;
        private DevExpress.XtraEditors.SimpleButton but_PreviousStation;
        private DevExpress.XtraEditors.SimpleButton but_NextStation;
        private DevExpress.XtraEditors.LabelControl label_Station;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNextStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPreviousStation;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ZOOM_ACTIVE_POINT;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ZOOM_ALL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UEBERHOEHUNG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton but_AddLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddLine;
        private DevExpress.XtraEditors.TextEdit textEditTiefe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTiefe;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_PUNKTKONSTRUKTION;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Starts hidden and receives construction panels and the measuring panel on demand.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_LEFT;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_KONSTRUKTION;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.Docking.DockPanel panelContainerRight;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Station;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        /// <summary>
        /// Lists the axis stations; SetData gives it the axis, and its selection changes the active
        /// station.
        /// </summary>
        private AxisStations axisStations;
        private DevExpress.XtraEditors.SimpleButton but_RemovePointFromLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRemovePointFromLine;
        /// <summary>
        /// Registered among the dock manager's hidden panels.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_UserControl;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainerUserControl;
        private DevExpress.XtraEditors.SimpleButton but_Measure_Remove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckButton check_Measure;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called from Dispose(true), then lets the
            // base class finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the right dock container with the line and station docks, the left dock, and the
        /// central layout with the graphic panel between the top and bottom rows of controls. It
        /// also hooks the click, change and key handlers of those controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisLineCut));
            this.dockManagerControl = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_UserControl = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainerUserControl = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainerRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel_Line = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container_Lines = new DevExpress.XtraBars.Docking.ControlContainer();
            this.pointCloudLines = new PointCloudLineEdit();
            this.dockPanel_Station = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.axisStations = new AxisStations();
            this.dockPanel_LEFT = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.check_Measure = new DevExpress.XtraEditors.CheckButton();
            this.but_Measure_Remove = new DevExpress.XtraEditors.SimpleButton();
            this.but_RemovePointFromLine = new DevExpress.XtraEditors.SimpleButton();
            this.textEditTiefe = new DevExpress.XtraEditors.TextEdit();
            this.but_AddLine = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_UEBERHOEHUNG = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_ZOOM_ACTIVE_POINT = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_ZOOM_ALL = new DevExpress.XtraEditors.SimpleButton();
            this.but_AddPointToLine = new DevExpress.XtraEditors.SimpleButton();
            this.but_PreviousStation = new DevExpress.XtraEditors.SimpleButton();
            this.but_NextStation = new DevExpress.XtraEditors.SimpleButton();
            this.label_Station = new DevExpress.XtraEditors.LabelControl();
            this.zoomTrackBarControl_PointSize = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.graphicPanel2D = new renreTra.UserInterface.GraphicPanel2D();
            this.dropDownButton_PUNKTKONSTRUKTION = new DevExpress.XtraEditors.DropDownButton();
            this.comboBoxEdit_KONSTRUKTION = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_2DGraphic = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAddPointToLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PointSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNextStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPreviousStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAddLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTiefe = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRemovePointFromLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerControl)).BeginInit();
            this.dockPanel_UserControl.SuspendLayout();
            this.panelContainerRight.SuspendLayout();
            this.dockPanel_Line.SuspendLayout();
            this.dockPanel1_Container_Lines.SuspendLayout();
            this.dockPanel_Station.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.dockPanel_LEFT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTiefe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UEBERHOEHUNG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_PointSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_PointSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_KONSTRUKTION.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_2DGraphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddPointToLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PointSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNextStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPreviousStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTiefe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemovePointFromLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManagerControl
            // 
            this.dockManagerControl.Form = this;
            this.dockManagerControl.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_UserControl});
            this.dockManagerControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainerRight,
            this.dockPanel_LEFT});
            this.dockManagerControl.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // dockPanel_UserControl
            // 
            this.dockPanel_UserControl.Controls.Add(this.controlContainerUserControl);
            this.dockPanel_UserControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.dockPanel_UserControl.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel_UserControl.ID = new System.Guid("5ec060ed-d8da-4a36-b65c-be7670a25df6");
            this.dockPanel_UserControl.Location = new System.Drawing.Point(631, 0);
            this.dockPanel_UserControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dockPanel_UserControl.Name = "dockPanel_UserControl";
            this.dockPanel_UserControl.Options.ShowCloseButton = false;
            this.dockPanel_UserControl.Options.ShowMaximizeButton = false;
            this.dockPanel_UserControl.Options.ShowMinimizeButton = false;
            this.dockPanel_UserControl.OriginalSize = new System.Drawing.Size(980, 73);
            this.dockPanel_UserControl.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel_UserControl.SavedIndex = 2;
            this.dockPanel_UserControl.SavedParent = this.panelContainerRight;
            this.dockPanel_UserControl.SavedSizeFactor = 0.19126D;
            this.dockPanel_UserControl.Size = new System.Drawing.Size(900, 1000);
            this.dockPanel_UserControl.Text = "UserControl";
            // 
            // controlContainerUserControl
            // 
            this.controlContainerUserControl.Location = new System.Drawing.Point(4, 69);
            this.controlContainerUserControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.controlContainerUserControl.Name = "controlContainerUserControl";
            this.controlContainerUserControl.Size = new System.Drawing.Size(892, 927);
            this.controlContainerUserControl.TabIndex = 0;
            // 
            // panelContainerRight
            // 
            this.panelContainerRight.Controls.Add(this.dockPanel_Line);
            this.panelContainerRight.Controls.Add(this.dockPanel_Station);
            this.panelContainerRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainerRight.ID = new System.Guid("3b888573-3687-4201-b2b4-3817fe6120c1");
            this.panelContainerRight.Location = new System.Drawing.Point(1531, 0);
            this.panelContainerRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelContainerRight.Name = "panelContainerRight";
            this.panelContainerRight.OriginalSize = new System.Drawing.Size(449, 200);
            this.panelContainerRight.Size = new System.Drawing.Size(449, 1000);
            this.panelContainerRight.Text = "panelContainerRight";
            // 
            // dockPanel_Line
            // 
            this.dockPanel_Line.Controls.Add(this.dockPanel1_Container_Lines);
            this.dockPanel_Line.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel_Line.ID = new System.Guid("5ce8a8ed-e73c-43bf-a537-b1bc747dcfc8");
            this.dockPanel_Line.Location = new System.Drawing.Point(0, 0);
            this.dockPanel_Line.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dockPanel_Line.Name = "dockPanel_Line";
            this.dockPanel_Line.Options.ShowCloseButton = false;
            this.dockPanel_Line.Options.ShowMaximizeButton = false;
            this.dockPanel_Line.OriginalSize = new System.Drawing.Size(503, 540);
            this.dockPanel_Line.Size = new System.Drawing.Size(449, 472);
            this.dockPanel_Line.Text = "Linien";
            // 
            // dockPanel1_Container_Lines
            // 
            this.dockPanel1_Container_Lines.Controls.Add(this.pointCloudLines);
            this.dockPanel1_Container_Lines.Location = new System.Drawing.Point(7, 69);
            this.dockPanel1_Container_Lines.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dockPanel1_Container_Lines.Name = "dockPanel1_Container_Lines";
            this.dockPanel1_Container_Lines.Size = new System.Drawing.Size(438, 396);
            this.dockPanel1_Container_Lines.TabIndex = 0;
            // 
            // pointCloudLines
            // 
            this.pointCloudLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointCloudLines.Location = new System.Drawing.Point(0, 0);
            this.pointCloudLines.Margin = new System.Windows.Forms.Padding(6);
            this.pointCloudLines.Name = "pointCloudLines";
            this.pointCloudLines.Size = new System.Drawing.Size(438, 396);
            this.pointCloudLines.TabIndex = 0;
            // 
            // dockPanel_Station
            // 
            this.dockPanel_Station.Controls.Add(this.controlContainer1);
            this.dockPanel_Station.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel_Station.ID = new System.Guid("5ec060ed-d8da-4a36-a65a-be7670a25df6");
            this.dockPanel_Station.Location = new System.Drawing.Point(0, 472);
            this.dockPanel_Station.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dockPanel_Station.Name = "dockPanel_Station";
            this.dockPanel_Station.Options.ShowCloseButton = false;
            this.dockPanel_Station.Options.ShowMaximizeButton = false;
            this.dockPanel_Station.Options.ShowMinimizeButton = false;
            this.dockPanel_Station.OriginalSize = new System.Drawing.Size(503, 605);
            this.dockPanel_Station.Size = new System.Drawing.Size(449, 528);
            this.dockPanel_Station.Text = "Stationen";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.axisStations);
            this.controlContainer1.Location = new System.Drawing.Point(7, 69);
            this.controlContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(438, 455);
            this.controlContainer1.TabIndex = 0;
            // 
            // axisStations
            // 
            this.axisStations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisStations.Location = new System.Drawing.Point(0, 0);
            this.axisStations.Margin = new System.Windows.Forms.Padding(6);
            this.axisStations.Name = "axisStations";
            this.axisStations.Size = new System.Drawing.Size(438, 455);
            this.axisStations.TabIndex = 0;
            // 
            // dockPanel_LEFT
            // 
            this.dockPanel_LEFT.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_LEFT.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel_LEFT.ID = new System.Guid("120bb766-330f-425e-b9bb-56e969c07b63");
            this.dockPanel_LEFT.Location = new System.Drawing.Point(0, 0);
            this.dockPanel_LEFT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dockPanel_LEFT.Name = "dockPanel_LEFT";
            this.dockPanel_LEFT.Options.ShowCloseButton = false;
            this.dockPanel_LEFT.Options.ShowMaximizeButton = false;
            this.dockPanel_LEFT.Options.ShowMinimizeButton = false;
            this.dockPanel_LEFT.OriginalSize = new System.Drawing.Size(631, 200);
            this.dockPanel_LEFT.Size = new System.Drawing.Size(631, 1000);
            this.dockPanel_LEFT.Text = "...";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 69);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(620, 927);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.check_Measure);
            this.layoutControl1.Controls.Add(this.but_Measure_Remove);
            this.layoutControl1.Controls.Add(this.but_RemovePointFromLine);
            this.layoutControl1.Controls.Add(this.textEditTiefe);
            this.layoutControl1.Controls.Add(this.but_AddLine);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UEBERHOEHUNG);
            this.layoutControl1.Controls.Add(this.simpleButton_ZOOM_ACTIVE_POINT);
            this.layoutControl1.Controls.Add(this.simpleButton_ZOOM_ALL);
            this.layoutControl1.Controls.Add(this.but_AddPointToLine);
            this.layoutControl1.Controls.Add(this.but_PreviousStation);
            this.layoutControl1.Controls.Add(this.but_NextStation);
            this.layoutControl1.Controls.Add(this.label_Station);
            this.layoutControl1.Controls.Add(this.zoomTrackBarControl_PointSize);
            this.layoutControl1.Controls.Add(this.graphicPanel2D);
            this.layoutControl1.Controls.Add(this.dropDownButton_PUNKTKONSTRUKTION);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_KONSTRUKTION);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(631, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 1000);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // check_Measure
            // 
            this.check_Measure.Location = new System.Drawing.Point(500, 938);
            this.check_Measure.MaximumSize = new System.Drawing.Size(200, 0);
            this.check_Measure.Name = "check_Measure";
            this.check_Measure.Size = new System.Drawing.Size(89, 32);
            this.check_Measure.StyleController = this.layoutControl1;
            this.check_Measure.TabIndex = 21;
            this.check_Measure.Text = "Bemassung";
            this.check_Measure.CheckedChanged += new System.EventHandler(this.check_Measure_CheckedChanged);
            // 
            // but_Measure_Remove
            // 
            this.but_Measure_Remove.Location = new System.Drawing.Point(593, 938);
            this.but_Measure_Remove.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_Measure_Remove.MaximumSize = new System.Drawing.Size(200, 0);
            this.but_Measure_Remove.Name = "but_Measure_Remove";
            this.but_Measure_Remove.Size = new System.Drawing.Size(147, 32);
            this.but_Measure_Remove.StyleController = this.layoutControl1;
            this.but_Measure_Remove.TabIndex = 20;
            this.but_Measure_Remove.Text = "Bemassung löschen";
            this.but_Measure_Remove.Click += new System.EventHandler(this.but_Measure_Remove_Click);
            // 
            // but_RemovePointFromLine
            // 
            this.but_RemovePointFromLine.Location = new System.Drawing.Point(389, 938);
            this.but_RemovePointFromLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_RemovePointFromLine.Name = "but_RemovePointFromLine";
            this.but_RemovePointFromLine.Size = new System.Drawing.Size(107, 32);
            this.but_RemovePointFromLine.StyleController = this.layoutControl1;
            this.but_RemovePointFromLine.TabIndex = 18;
            this.but_RemovePointFromLine.Text = "Punkt löschen";
            this.but_RemovePointFromLine.Click += new System.EventHandler(this.but_RemovePointFromLine_Click);
            // 
            // textEditTiefe
            // 
            this.textEditTiefe.EditValue = "0,01";
            this.textEditTiefe.Location = new System.Drawing.Point(1111, 938);
            this.textEditTiefe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textEditTiefe.Name = "textEditTiefe";
            this.textEditTiefe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditTiefe.Properties.MaskSettings.Set("mask", "f3");
            this.textEditTiefe.Size = new System.Drawing.Size(75, 26);
            this.textEditTiefe.StyleController = this.layoutControl1;
            this.textEditTiefe.TabIndex = 15;
            this.textEditTiefe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditTiefe_KeyDown);
            // 
            // but_AddLine
            // 
            this.but_AddLine.Location = new System.Drawing.Point(2, 938);
            this.but_AddLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_AddLine.Name = "but_AddLine";
            this.but_AddLine.Size = new System.Drawing.Size(242, 34);
            this.but_AddLine.StyleController = this.layoutControl1;
            this.but_AddLine.TabIndex = 14;
            this.but_AddLine.Text = "neue Linie hinzufügen";
            this.but_AddLine.Click += new System.EventHandler(this.but_AddLine_Click);
            // 
            // comboBoxEdit_UEBERHOEHUNG
            // 
            this.comboBoxEdit_UEBERHOEHUNG.Location = new System.Drawing.Point(2, 40);
            this.comboBoxEdit_UEBERHOEHUNG.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxEdit_UEBERHOEHUNG.Name = "comboBoxEdit_UEBERHOEHUNG";
            this.comboBoxEdit_UEBERHOEHUNG.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_UEBERHOEHUNG.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_UEBERHOEHUNG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UEBERHOEHUNG.Properties.Items.AddRange(new object[] {
            "keine Überhöhung",
            "2fach",
            "5fach",
            "10fach"});
            this.comboBoxEdit_UEBERHOEHUNG.Size = new System.Drawing.Size(312, 28);
            this.comboBoxEdit_UEBERHOEHUNG.StyleController = this.layoutControl1;
            this.comboBoxEdit_UEBERHOEHUNG.TabIndex = 13;
            this.comboBoxEdit_UEBERHOEHUNG.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_UEBERHOEHUNG_SelectedIndexChanged);
            // 
            // simpleButton_ZOOM_ACTIVE_POINT
            // 
            this.simpleButton_ZOOM_ACTIVE_POINT.Location = new System.Drawing.Point(285, 2);
            this.simpleButton_ZOOM_ACTIVE_POINT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_ZOOM_ACTIVE_POINT.Name = "simpleButton_ZOOM_ACTIVE_POINT";
            this.simpleButton_ZOOM_ACTIVE_POINT.Size = new System.Drawing.Size(329, 34);
            this.simpleButton_ZOOM_ACTIVE_POINT.StyleController = this.layoutControl1;
            this.simpleButton_ZOOM_ACTIVE_POINT.TabIndex = 12;
            this.simpleButton_ZOOM_ACTIVE_POINT.Text = "zoom auf aktiven Punkt (P)";
            this.simpleButton_ZOOM_ACTIVE_POINT.Click += new System.EventHandler(this.simpleButton_ZOOM_ACTIVE_POINT_Click);
            // 
            // simpleButton_ZOOM_ALL
            // 
            this.simpleButton_ZOOM_ALL.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_ZOOM_ALL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_ZOOM_ALL.Name = "simpleButton_ZOOM_ALL";
            this.simpleButton_ZOOM_ALL.Size = new System.Drawing.Size(279, 34);
            this.simpleButton_ZOOM_ALL.StyleController = this.layoutControl1;
            this.simpleButton_ZOOM_ALL.TabIndex = 11;
            this.simpleButton_ZOOM_ALL.Text = "zoome alles (A)";
            this.simpleButton_ZOOM_ALL.Click += new System.EventHandler(this.simpleButton_ZOOM_ALL_Click);
            // 
            // but_AddPointToLine
            // 
            this.but_AddPointToLine.Location = new System.Drawing.Point(248, 938);
            this.but_AddPointToLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_AddPointToLine.Name = "but_AddPointToLine";
            this.but_AddPointToLine.Size = new System.Drawing.Size(137, 34);
            this.but_AddPointToLine.StyleController = this.layoutControl1;
            this.but_AddPointToLine.TabIndex = 5;
            this.but_AddPointToLine.Text = "Punkt einfügen/verschieben";
            this.but_AddPointToLine.Click += new System.EventHandler(this.but_AddPointToLine_Click);
            // 
            // but_PreviousStation
            // 
            this.but_PreviousStation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("but_PreviousStation.ImageOptions.Image")));
            this.but_PreviousStation.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_PreviousStation.Location = new System.Drawing.Point(744, 938);
            this.but_PreviousStation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.but_PreviousStation.Name = "but_PreviousStation";
            this.but_PreviousStation.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.but_PreviousStation.Size = new System.Drawing.Size(17, 34);
            this.but_PreviousStation.StyleController = this.layoutControl1;
            this.but_PreviousStation.TabIndex = 10;
            this.but_PreviousStation.Click += new System.EventHandler(this.but_PreviousStation_Click);
            // 
            // but_NextStation
            // 
            this.but_NextStation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("but_NextStation.ImageOptions.Image")));
            this.but_NextStation.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_NextStation.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.but_NextStation.Location = new System.Drawing.Point(818, 938);
            this.but_NextStation.Margin = new System.Windows.Forms.Padding(0);
            this.but_NextStation.Name = "but_NextStation";
            this.but_NextStation.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.but_NextStation.Size = new System.Drawing.Size(17, 34);
            this.but_NextStation.StyleController = this.layoutControl1;
            this.but_NextStation.TabIndex = 9;
            this.but_NextStation.Click += new System.EventHandler(this.but_NextStation_Click);
            // 
            // label_Station
            // 
            this.label_Station.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Station.Location = new System.Drawing.Point(765, 938);
            this.label_Station.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.label_Station.Name = "label_Station";
            this.label_Station.Size = new System.Drawing.Size(49, 19);
            this.label_Station.StyleController = this.layoutControl1;
            this.label_Station.TabIndex = 8;
            this.label_Station.Text = "Station";
            // 
            // zoomTrackBarControl_PointSize
            // 
            this.zoomTrackBarControl_PointSize.EditValue = null;
            this.zoomTrackBarControl_PointSize.Location = new System.Drawing.Point(946, 938);
            this.zoomTrackBarControl_PointSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.zoomTrackBarControl_PointSize.Name = "zoomTrackBarControl_PointSize";
            this.zoomTrackBarControl_PointSize.Properties.Maximum = 200;
            this.zoomTrackBarControl_PointSize.Properties.Middle = 100;
            this.zoomTrackBarControl_PointSize.Size = new System.Drawing.Size(54, 21);
            this.zoomTrackBarControl_PointSize.StyleController = this.layoutControl1;
            this.zoomTrackBarControl_PointSize.TabIndex = 6;
            this.zoomTrackBarControl_PointSize.EditValueChanged += new System.EventHandler(this.zoomTrackBarControl_PointSize_EditValueChanged);
            // 
            // graphicPanel2D
            // 
            this.graphicPanel2D.GraphicSource = null;
            this.graphicPanel2D.Location = new System.Drawing.Point(2, 78);
            this.graphicPanel2D.MainDataSource = null;
            this.graphicPanel2D.Margin = new System.Windows.Forms.Padding(6);
            this.graphicPanel2D.Name = "graphicPanel2D";
            this.graphicPanel2D.Size = new System.Drawing.Size(1184, 856);
            this.graphicPanel2D.TabIndex = 4;
            this.graphicPanel2D.UseLocalGraphicSource = true;
            // 
            // dropDownButton_PUNKTKONSTRUKTION
            // 
            this.dropDownButton_PUNKTKONSTRUKTION.Location = new System.Drawing.Point(618, 2);
            this.dropDownButton_PUNKTKONSTRUKTION.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dropDownButton_PUNKTKONSTRUKTION.Name = "dropDownButton_PUNKTKONSTRUKTION";
            this.dropDownButton_PUNKTKONSTRUKTION.Size = new System.Drawing.Size(216, 32);
            this.dropDownButton_PUNKTKONSTRUKTION.StyleController = this.layoutControl1;
            this.dropDownButton_PUNKTKONSTRUKTION.TabIndex = 16;
            this.dropDownButton_PUNKTKONSTRUKTION.Text = "Punktkonstruktion";
            // 
            // comboBoxEdit_KONSTRUKTION
            // 
            this.comboBoxEdit_KONSTRUKTION.Location = new System.Drawing.Point(318, 40);
            this.comboBoxEdit_KONSTRUKTION.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxEdit_KONSTRUKTION.Name = "comboBoxEdit_KONSTRUKTION";
            this.comboBoxEdit_KONSTRUKTION.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_KONSTRUKTION.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_KONSTRUKTION.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_KONSTRUKTION.Properties.Items.AddRange(new object[] {
            "Linie für Linie",
            "Station für Station",
            "keine Änderung"});
            this.comboBoxEdit_KONSTRUKTION.Size = new System.Drawing.Size(225, 28);
            this.comboBoxEdit_KONSTRUKTION.StyleController = this.layoutControl1;
            this.comboBoxEdit_KONSTRUKTION.TabIndex = 17;
            this.comboBoxEdit_KONSTRUKTION.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_KONSTRUKTION_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_2DGraphic,
            this.layoutControlItemAddPointToLine,
            this.lci_PointSize,
            this.layoutControlItemStation,
            this.layoutControlItemNextStation,
            this.layoutControlItemPreviousStation,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItemAddLine,
            this.layoutControlItemTiefe,
            this.emptySpaceItem1,
            this.layoutControlItem10,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.layoutControlItemRemovePointFromLine,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1188, 974);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_2DGraphic
            // 
            this.layoutControlItem_2DGraphic.Control = this.graphicPanel2D;
            this.layoutControlItem_2DGraphic.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem_2DGraphic.Name = "layoutControlItem_2DGraphic";
            this.layoutControlItem_2DGraphic.Size = new System.Drawing.Size(1188, 860);
            this.layoutControlItem_2DGraphic.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_2DGraphic.TextVisible = false;
            // 
            // layoutControlItemAddPointToLine
            // 
            this.layoutControlItemAddPointToLine.Control = this.but_AddPointToLine;
            this.layoutControlItemAddPointToLine.Location = new System.Drawing.Point(246, 936);
            this.layoutControlItemAddPointToLine.MinSize = new System.Drawing.Size(141, 38);
            this.layoutControlItemAddPointToLine.Name = "layoutControlItemAddPointToLine";
            this.layoutControlItemAddPointToLine.Size = new System.Drawing.Size(141, 38);
            this.layoutControlItemAddPointToLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAddPointToLine.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAddPointToLine.TextVisible = false;
            // 
            // lci_PointSize
            // 
            this.lci_PointSize.Control = this.zoomTrackBarControl_PointSize;
            this.lci_PointSize.Location = new System.Drawing.Point(837, 936);
            this.lci_PointSize.Name = "lci_PointSize";
            this.lci_PointSize.Size = new System.Drawing.Size(165, 38);
            this.lci_PointSize.Text = "Punktgröße";
            this.lci_PointSize.TextSize = new System.Drawing.Size(95, 19);
            // 
            // layoutControlItemStation
            // 
            this.layoutControlItemStation.Control = this.label_Station;
            this.layoutControlItemStation.Location = new System.Drawing.Point(763, 936);
            this.layoutControlItemStation.Name = "layoutControlItemStation";
            this.layoutControlItemStation.Size = new System.Drawing.Size(53, 38);
            this.layoutControlItemStation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemStation.TextVisible = false;
            // 
            // layoutControlItemNextStation
            // 
            this.layoutControlItemNextStation.Control = this.but_NextStation;
            this.layoutControlItemNextStation.Location = new System.Drawing.Point(816, 936);
            this.layoutControlItemNextStation.MaxSize = new System.Drawing.Size(39, 38);
            this.layoutControlItemNextStation.MinSize = new System.Drawing.Size(21, 38);
            this.layoutControlItemNextStation.Name = "layoutControlItemNextStation";
            this.layoutControlItemNextStation.Size = new System.Drawing.Size(21, 38);
            this.layoutControlItemNextStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemNextStation.Text = " ";
            this.layoutControlItemNextStation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemNextStation.TextVisible = false;
            // 
            // layoutControlItemPreviousStation
            // 
            this.layoutControlItemPreviousStation.Control = this.but_PreviousStation;
            this.layoutControlItemPreviousStation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlItemPreviousStation.ImageOptions.Image")));
            this.layoutControlItemPreviousStation.Location = new System.Drawing.Point(742, 936);
            this.layoutControlItemPreviousStation.MaxSize = new System.Drawing.Size(39, 38);
            this.layoutControlItemPreviousStation.MinSize = new System.Drawing.Size(21, 38);
            this.layoutControlItemPreviousStation.Name = "layoutControlItemPreviousStation";
            this.layoutControlItemPreviousStation.Size = new System.Drawing.Size(21, 38);
            this.layoutControlItemPreviousStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPreviousStation.Text = " ";
            this.layoutControlItemPreviousStation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPreviousStation.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_ZOOM_ALL;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(283, 38);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(283, 38);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(283, 38);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_ZOOM_ACTIVE_POINT;
            this.layoutControlItem6.Location = new System.Drawing.Point(283, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(333, 38);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(333, 38);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(333, 38);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItemAddLine
            // 
            this.layoutControlItemAddLine.Control = this.but_AddLine;
            this.layoutControlItemAddLine.Location = new System.Drawing.Point(0, 936);
            this.layoutControlItemAddLine.MaxSize = new System.Drawing.Size(246, 38);
            this.layoutControlItemAddLine.MinSize = new System.Drawing.Size(246, 38);
            this.layoutControlItemAddLine.Name = "layoutControlItemAddLine";
            this.layoutControlItemAddLine.Size = new System.Drawing.Size(246, 38);
            this.layoutControlItemAddLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAddLine.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAddLine.TextVisible = false;
            // 
            // layoutControlItemTiefe
            // 
            this.layoutControlItemTiefe.Control = this.textEditTiefe;
            this.layoutControlItemTiefe.Location = new System.Drawing.Point(1002, 936);
            this.layoutControlItemTiefe.Name = "layoutControlItemTiefe";
            this.layoutControlItemTiefe.Size = new System.Drawing.Size(186, 38);
            this.layoutControlItemTiefe.Text = "Schnitt-Tiefe:";
            this.layoutControlItemTiefe.TextSize = new System.Drawing.Size(95, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(836, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(352, 38);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.dropDownButton_PUNKTKONSTRUKTION;
            this.layoutControlItem10.Location = new System.Drawing.Point(616, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(220, 38);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_UEBERHOEHUNG;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(316, 38);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(316, 38);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(316, 38);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(545, 38);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(643, 38);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboBoxEdit_KONSTRUKTION;
            this.layoutControlItem11.Location = new System.Drawing.Point(316, 38);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(229, 38);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItemRemovePointFromLine
            // 
            this.layoutControlItemRemovePointFromLine.Control = this.but_RemovePointFromLine;
            this.layoutControlItemRemovePointFromLine.Location = new System.Drawing.Point(387, 936);
            this.layoutControlItemRemovePointFromLine.Name = "layoutControlItemRemovePointFromLine";
            this.layoutControlItemRemovePointFromLine.Size = new System.Drawing.Size(111, 38);
            this.layoutControlItemRemovePointFromLine.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRemovePointFromLine.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Measure_Remove;
            this.layoutControlItem2.Location = new System.Drawing.Point(591, 936);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(151, 38);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.check_Measure;
            this.layoutControlItem3.Location = new System.Drawing.Point(498, 936);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(93, 38);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // AxisLineCut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.dockPanel_LEFT);
            this.Controls.Add(this.panelContainerRight);
            this.Controls.Add(this.dockPanel_UserControl);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AxisLineCut";
            this.Size = new System.Drawing.Size(1980, 1000);
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerControl)).EndInit();
            this.dockPanel_UserControl.ResumeLayout(false);
            this.panelContainerRight.ResumeLayout(false);
            this.dockPanel_Line.ResumeLayout(false);
            this.dockPanel1_Container_Lines.ResumeLayout(false);
            this.dockPanel_Station.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.dockPanel_LEFT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTiefe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UEBERHOEHUNG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_PointSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_PointSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_KONSTRUKTION.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_2DGraphic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddPointToLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PointSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNextStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPreviousStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTiefe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemovePointFromLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
