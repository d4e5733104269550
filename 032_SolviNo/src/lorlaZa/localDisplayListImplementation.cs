/*
 * Records drawing requests as an ordered sequence of display objects in a 2D list and a 3D list,
 * which later drawing, transforming, bounds and layer passes walk in order. Style and mode changes
 * such as pens, colors, line widths, blend modes, transparency and highlighting are appended as
 * marker objects rather than applied at once, so each one sits before the entries it concerns and
 * call order matters. While a group is open, new entries go into that group instead, and each
 * entry can be tagged with the current set of additional selection layers. Viewport fitting scales
 * and then shifts the 2D content into a stored rectangle, and triangle shading reads a light
 * direction kept in static fields.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using galnono;
using alveRo;
using ObreDex;
using zalroRia;
using SkiaSharp;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Media.Media3D;
using static lorlaZa.graphicDataSourceModule;

namespace lorlaZa
{
    /// <summary>
    /// Each factory method below builds one display object, fills its fields and hands it to one of
    /// three routing helpers, AddToList2D, AddToList3D or AddToList23D. The routing helper decides
    /// between the open group and the top-level lists and attaches layers. Text measurement,
    /// buffered objects and selection layers are forwarded to the graphic module.
    /// </summary>
    public class localDisplayListImplementation : localDisplayList, galnono.garvotor_interface_transformable, garvotor_interface_drawable, garvotor_interface_graphic_displaylist
    {
        /// <summary>
        /// Backing field of ModuleGraphic. The parameterless constructor leaves it null, so text
        /// measurement, ClearAll and the selection layer methods need it assigned first.
        /// </summary>
        private graphicDataSourceModule InternalModuleGraphic;
        /// <summary>
        /// Object node copied onto buffered objects in AddBufferedObject, together with its drawing
        /// priority; while it is null, nothing is copied.
        /// </summary>
        private isl_interface_commonData_ObjectNode currentObjectNode;
        /// <summary>
        /// Starts true, so a new list takes part in selection until the property is set otherwise.
        /// </summary>
        private bool InternalUseForSelection = true;
        /// <summary>
        /// Origin, scale, rotation and this flag only back their overridden properties; no method
        /// in this class reads them.
        /// </summary>
        private bool InternalHasOwnTransformation = false;
        private GeoPoint InternalOrigin = new GeoPoint();
        private double InternalScale = 1;
        private double InternalRotation = 0;
        /// <summary>
        /// Replay of the most recent highlight start, used by ContinueLastHighlightMode. It stays
        /// null until a start method runs, and neither StopHighlightMode nor Clear resets it.
        /// </summary>
        private Action _lastHighlightFunction;
        /// <summary>
        /// Top-level 2D entries in insertion order. Drawing, transforming, bounds measuring and
        /// serialization walk this list only.
        /// </summary>
        private List<displayListVisibleObjectBase> InternallistOfObjects = new List<displayListVisibleObjectBase>();
        /// <summary>
        /// Top-level 3D entries. Groups, triangles and mode markers added through AddToList23D or
        /// StartGroup appear here and in the 2D list as the same instances.
        /// </summary>
        private List<displayListVisibleObjectBase> InternallistOfObjects3D = new List<displayListVisibleObjectBase>();
        /// <summary>
        /// The viewport corners are stored normalized, so LeftBottom holds the smaller coordinates,
        /// and already shrunk by the side offset. SetViewportRectangle changes these points in
        /// place.
        /// </summary>
        private GeoPoint ViewportLeftBottom = new GeoPoint();
        private GeoPoint ViewportRightTop = new GeoPoint();
        private double ViewportSideOffset = 0;
        /// <summary>
        /// Anchor for ZoomToViewport on a 3x3 grid: 1 to 3 are the bottom row, 4 to 6 the middle
        /// row and 7 to 9 the top row, each left to right. The default 5 centers the content.
        /// </summary>
        private int ViewportMatrixPoint = 5;
        /// <summary>
        /// Multiplies the fitting scale. A value of 1 fills the limiting axis, and 0.9 leaves a
        /// tenth of that axis free.
        /// </summary>
        private double ViewportScaleFactor = 1;
        public localDisplayListImplementation()
        {
            return;
        }
        /// <summary>
        /// Assigns through the property, so both constructors end up using the same backing field.
        /// </summary>
        public localDisplayListImplementation(graphicDataSourceModule module)
        {
            this.ModuleGraphic = module;
        }

        /// <summary>
        /// Light direction for shaded triangles. It is static, so every instance shares it, and it
        /// is kept normalized. SetShadedTriangleLightVector replaces it.
        /// </summary>
        public static Vector3d ShadedTriangleLightVector = new Vector3d(-0.5, 0.3, 1.0).Normalize();
        /// <summary>
        /// Divides into the dimming rate of the shading code. A contrast of 0 is handled like 1
        /// there, because the divisor is then left at 1.
        /// </summary>
        public static double ShadedTriangleContrast = 1.0;
        /// <summary>
        /// Azimuth and elevation record the last values passed to SetShadedTriangleLightVector.
        /// Elevation is stored in radians; azimuth is stored as GeoTool.CoordDirection returns it.
        /// </summary>
        public static double ShadedTriangleAzimuth = 0;
        public static double ShadedTriangleElevation = 0;

        /// <summary>
        /// Writes version 1 and then only the 2D list; 3D entries are not part of the serialized
        /// data.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this.InternallistOfObjects);
        }
        /// <summary>
        /// Draws only the top-level 2D entries, in insertion order, so markers reach the target
        /// before the shapes that follow them. GL is passed through to each entry, each entry's
        /// result is discarded, and the method always returns true.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            foreach (displayListVisibleObjectBase obj in this.InternallistOfObjects)
            {
                bool x = obj.drawObject(GL);
            }
            return true;
        }
        /// <summary>
        /// Applies the transform to each top-level 2D entry; entries held only in the 3D list are
        /// not touched. Groups receive the transform as ordinary entries.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            foreach (displayListVisibleObjectBase obj in this.listOfObjects)
            {
                obj.Transform(transform);
            }
        }
        /// <summary>
        /// Same walk as Transform, but calls TransformProject on each 2D entry.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            foreach (displayListVisibleObjectBase obj in this.listOfObjects)
            {
                obj.TransformProject(transform);
            }
        }

        public override isl_interface_commonData_ObjectNode CurrentObjectNode
        {
            get { return this.currentObjectNode; }
            set { this.currentObjectNode = value; }
        }
        public override graphicDataSourceModule ModuleGraphic
        {
            get { return this.InternalModuleGraphic; }
            set { this.InternalModuleGraphic = value; }
        }
        public override bool UseForSelection
        {
            get { return this.InternalUseForSelection; }
            set { this.InternalUseForSelection = value; }
        }
        public override bool HasOwnTransformation
        {
            get { return this.InternalHasOwnTransformation; }
            set { this.InternalHasOwnTransformation = value; }
        }
        public override GeoPoint Origin
        {
            get { return this.InternalOrigin; }
            set { this.InternalOrigin = value; }
        }
        public override double Scale
        {
            get { return this.InternalScale; }
            set { this.InternalScale = value; }
        }
        public override double Rotation
        {
            get { return this.InternalRotation; }
            set { this.InternalRotation = value; }
        }
        /// <summary>
        /// The highlight start methods set these flags. The index is reset to 0 unless an explicit
        /// index is given.
        /// </summary>
        public override bool PerformingHighlight { get; set; }
        public override bool PerformingHighlightStandardMode { get; set; }
        public override int PerformingHighlightIndex { get; set; }
        /// <summary>
        /// Returns the live list, not a copy. Changes made through it bypass group routing and
        /// layer tagging.
        /// </summary>
        public override List<displayListVisibleObjectBase> listOfObjects
        {
            get { return this.InternallistOfObjects; }
        }
        public override List<displayListVisibleObjectBase> listOfObjects3D
        {
            get { return this.InternallistOfObjects3D; }
        }
        /// <summary>
        /// Public entry to the same routing every 2D factory method uses: the open group if there
        /// is one, otherwise the top-level list, followed by layer tagging.
        /// </summary>
        public override void AddToDisplaylist2D(displayListVisibleObjectBase obj)
        {
            AddToList2D(obj);
        }
        /// <summary>
        /// Appends directly to the top-level 2D list. Any open group is ignored and no layers are
        /// attached; an empty list adds nothing.
        /// </summary>
        public override void AppendObjectsToList2D(List<displayListVisibleObjectBase> addlist)
        {
            if (addlist.Count > 0)
                this.InternallistOfObjects.AddRange(addlist);
        }
        /// <summary>
        /// Same as AppendObjectsToList2D, but for the top-level 3D list.
        /// </summary>
        public override void AppendObjectsToList3D(List<displayListVisibleObjectBase> add3Dlist)
        {
            if (add3Dlist.Count > 0)
                this.InternallistOfObjects3D.AddRange(add3Dlist);
        }
        /// <summary>
        /// A null CurrentGroup means no group is open, and the entry then goes to the top-level 2D
        /// list. Otherwise the group takes it through Add2D. In both cases the current additional
        /// layers are attached afterwards.
        /// </summary>
        private void AddToList2D(displayListVisibleObjectBase displayObject)

        {
            if (this.CurrentGroup == null)
            {
                this.listOfObjects.Add(displayObject);
                AddLayersToObject(displayObject);
            }
            else
            {
                this.CurrentGroup.Add2D(displayObject);
                AddLayersToObject(displayObject);
            }
        }
        /// <summary>
        /// Same routing as AddToList2D for the 3D side, through the group's Add3D.
        /// </summary>
        private void AddToList3D(displayListVisibleObjectBase displayObject)
        {
            if (this.CurrentGroup == null)
            {
                this.listOfObjects3D.Add(displayObject);
                AddLayersToObject(displayObject);
            }
            else
            {
                this.CurrentGroup.Add3D(displayObject);
                AddLayersToObject(displayObject);
            }
        }
        /// <summary>
        /// For entries both views need. With no open group, the same instance goes into both
        /// top-level lists and is tagged once. With an open group, the group's Add23D takes it.
        /// </summary>
        private void AddToList23D(displayListVisibleObjectBase displayObject)
        {
            if (this.CurrentGroup == null)
            {
                this.listOfObjects.Add(displayObject);
                this.listOfObjects3D.Add(displayObject);
                AddLayersToObject(displayObject);
            }
            else
            {
                this.CurrentGroup.Add23D(displayObject);
                AddLayersToObject(displayObject);
            }
        }
        /// <summary>
        /// Normalizes two arbitrary corners with Min and Max, then moves every side inward by
        /// sideoffset. For p1 (10,20), p2 (0,0) and an offset of 2, LeftBottom becomes (2,2) and
        /// RightTop (8,18); a negative offset enlarges the rectangle. The values are only stored
        /// here and take effect in ZoomToViewport.
        /// </summary>
        public override void SetViewportRectangle(InterfacePointBase p1, InterfacePointBase p2, double sideoffset = 0, int matrixpoint = 5, double scalefactor = 1)
        {
            ViewportSideOffset = sideoffset;
            ViewportMatrixPoint = matrixpoint;
            ViewportScaleFactor = scalefactor;
            ViewportLeftBottom.setCoord(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y));
            ViewportRightTop.setCoord(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
            ViewportLeftBottom.X += ViewportSideOffset;
            ViewportLeftBottom.Y += ViewportSideOffset;
            ViewportRightTop.X -= ViewportSideOffset;
            ViewportRightTop.Y -= ViewportSideOffset;
        }
        public override void ZoomToViewport()
        {
            // Works in two passes. The 2D content is first scaled so its extents fit the viewport.
            // It is then measured again, because scaling moves the extents as well as resizing
            // them. Finally it is shifted to the chosen anchor.
            Extents2D minmax = new Extents2D();
            _ = CallSetMinMax(minmax);
            double dxwin = ViewportRightTop.X - ViewportLeftBottom.X;
            double dywin = ViewportRightTop.Y - ViewportLeftBottom.Y;
            double dxext = minmax.ExtentsMaxX - minmax.ExtentsMinX;
            double dyext = minmax.ExtentsMaxY - minmax.ExtentsMinY;
            // The smaller of the two axis ratios keeps the whole drawing inside the viewport. With
            // a 100 by 50 viewport and 20 by 20 extents, fx is 5 and fy is 2.5, so fr is 2.5 times
            // ViewportScaleFactor. If the extents have zero width while the window has width, fx
            // becomes positive infinity and fy decides.
            double fx = dxwin / dxext;
            double fy = dywin / dyext;
            double fr = Math.Min(fx, fy) * ViewportScaleFactor;
            // The scale goes through Transform, so only entries in the 2D list change size.
            transformationDefinitionMoveRotateScale2D transextend1 = new transformationDefinitionMoveRotateScale2D();
            transextend1.SetScale(fr, fr);
            Transform(transextend1);
            // Measures again into a fresh Extents2D, so the shift is computed from the scaled
            // positions.
            minmax = new Extents2D();
            _ = CallSetMinMax(minmax);
            dxwin = ViewportRightTop.X - ViewportLeftBottom.X;
            dywin = ViewportRightTop.Y - ViewportLeftBottom.Y;
            double dxwcenter = dxwin / 2 + ViewportLeftBottom.X;
            double dywcenter = dywin / 2 + ViewportLeftBottom.Y;
            dxext = minmax.ExtentsMaxX - minmax.ExtentsMinX;
            dyext = minmax.ExtentsMaxY - minmax.ExtentsMinY;
            double dxecenter = dxext / 2 + minmax.ExtentsMinX;
            double dyecenter = dyext / 2 + minmax.ExtentsMinY;
            double movex = 0;
            double movey = 0;
            // The horizontal shift is chosen by column. Points 2, 5 and 8 align the centers, 1, 4
            // and 7 the left edges, and 3, 6 and 9 the right edges. Continuing the example, if the
            // scaled content spans x 0 to 50 in a viewport from 0 to 100, point 5 shifts it by 50
            // minus 25, which is 25. Any value outside 1 to 9 leaves both shifts at zero.
            if (ViewportMatrixPoint == 2 || ViewportMatrixPoint == 5 || ViewportMatrixPoint == 8)
            {
                movex = dxwcenter - dxecenter;
            }
            else if (ViewportMatrixPoint == 1 || ViewportMatrixPoint == 4 || ViewportMatrixPoint == 7)
            {
                movex = ViewportLeftBottom.X - minmax.ExtentsMinX;
            }
            else if (ViewportMatrixPoint == 3 || ViewportMatrixPoint == 6 || ViewportMatrixPoint == 9)
            {
                movex = ViewportRightTop.X - minmax.ExtentsMaxX;
            }
            // The vertical shift is chosen by row. Points 4, 5 and 6 align the centers, 1, 2 and 3
            // the bottom edges, and 7, 8 and 9 the top edges.
            if (ViewportMatrixPoint == 4 || ViewportMatrixPoint == 5 || ViewportMatrixPoint == 6)
            {
                movey = dywcenter - dyecenter;
            }
            else if (ViewportMatrixPoint == 1 || ViewportMatrixPoint == 2 || ViewportMatrixPoint == 3)
            {
                movey = ViewportLeftBottom.Y - minmax.ExtentsMinY;
            }
            else if (ViewportMatrixPoint == 7 || ViewportMatrixPoint == 8 || ViewportMatrixPoint == 9)
            {
                movey = ViewportRightTop.Y - minmax.ExtentsMaxY;
            }
            // The translation is a separate transform applied after scaling, so the shift is
            // measured in already scaled units.
            transformationDefinitionMoveRotateScale2D transextend2 = new transformationDefinitionMoveRotateScale2D();
            transextend2.SetTranslation(movex, movey);
            Transform(transextend2);
        }
        /// <summary>
        /// The open group is whatever the stack reports as current. The routing helpers treat null
        /// as meaning no group is open.
        /// </summary>
        private displayObjectGroup CurrentGroup { get { return this.CurrentGroups.CurrentGroup; } }
        /// <summary>
        /// Nesting stack for StartGroup and StopGroup. Calls must be paired, or later entries keep
        /// landing inside a group.
        /// </summary>
        private GroupStack CurrentGroups = new GroupStack();
        /// <summary>
        /// Module whose temporary print graphic is disabled by Clear and ClearAll; while it is
        /// null, that step is skipped.
        /// </summary>
        private graphicDataSourceModule ModuleConnection;
        public override void SetPrintTempGraphicResetModule(graphicDataSourceModule moduleConnection)
        {
            this.ModuleConnection = moduleConnection;
        }
        /// <summary>
        /// Empties both top-level lists. The group stack, the highlight replay and the additional
        /// layers stay as they are. When ModuleConnection is set, its temporary print graphic is
        /// disabled first.
        /// </summary>
        public override void Clear()
        {
            if (this.ModuleConnection != null) this.ModuleConnection.DisablePrintTempGraphic();
            this.listOfObjects.Clear();
            this.listOfObjects3D.Clear();
        }
        /// <summary>
        /// Does what Clear does and also asks ModuleGraphic to drop its buffered objects, so
        /// ModuleGraphic must be set when this runs.
        /// </summary>
        public override void ClearAll()
        {
            if (this.ModuleConnection != null) this.ModuleConnection.DisablePrintTempGraphic();
            this.listOfObjects.Clear();
            this.listOfObjects3D.Clear();
            this.ModuleGraphic.ClearBufferedObjects();
        }
        /// <summary>
        /// Leaves the list holding only the given object, wrapped between highlight start and stop
        /// markers. The object draws itself into this list, so clearing must come first and the
        /// temporary redraw must come last.
        /// </summary>
        public override void ClearAndHighlightObject(garvotor_interface_drawable obj)
        {
            this.Clear();
            StartHighlightMode();
            _ = obj.drawObject(this);
            StopHighlightMode();
            this.ModuleGraphic.RedrawTemp();
        }
        /// <summary>
        /// Sets the object on the most recently added entry of the open group, or of the top-level
        /// list when no group is open. It must therefore be called straight after the entry it
        /// belongs to.
        /// </summary>
        public override void SetConnectedObject(object connobj)
        {
            if (this.CurrentGroup == null)
                this.modifyLastObjectWithConnectedObject(listOfObjects, connobj);
            else
                this.modifyLastObjectWithConnectedObject(this.CurrentGroup.listOfObjects, connobj);
        }
        /// <summary>
        /// Does nothing when the list is empty or when its last entry is not a connected visible
        /// object, for example a style marker added after the shape.
        /// </summary>
        private void modifyLastObjectWithConnectedObject(List<displayListVisibleObjectBase> displayList, object connobj)
        {
            if (displayList.Count > 0)
            {
                if (displayList[displayList.Count - 1] is displayListConnectedVisibleObject)
                {
                    ((displayListConnectedVisibleObject)displayList[displayList.Count - 1]).ConnectedObject = connobj;
                }
            }
        }
        /// <summary>
        /// Targets the same last entry as SetConnectedObject, but sets the notification object
        /// instead.
        /// </summary>
        public override void SetNotificationObject(dalbetia.dalbetia_interface notificationobj)
        {
            if (this.CurrentGroup == null)
                this.modifyLastObjectWithNotificationObject(listOfObjects, notificationobj);
            else
                this.modifyLastObjectWithNotificationObject(this.CurrentGroup.listOfObjects, notificationobj);
        }
        private void modifyLastObjectWithNotificationObject(List<displayListVisibleObjectBase> displayList, dalbetia.dalbetia_interface notificationobj)
        {
            if (displayList.Count > 0)
            {
                if (displayList[displayList.Count - 1] is displayListConnectedVisibleObject)
                {
                    ((displayListConnectedVisibleObject)displayList[displayList.Count - 1]).NotificationObject = notificationobj;
                }
            }
        }
        /// <summary>
        /// Returns the start marker so the matching StopCoordSys2D can reference it. Entries added
        /// between the two markers lie under that origin and rotation.
        /// </summary>
        public override displayListStartCoordSys2D StartCoordSys2D(double originX, double originY, double rotation)
        {
            displayListStartCoordSys2D newstart = new displayListStartCoordSys2D();
            newstart.OriginX = originX;
            newstart.OriginY = originY;
            newstart.Rotation = rotation;
            this.AddToList2D(newstart);
            return newstart;
        }
        public override void StopCoordSys2D(displayListStartCoordSys2D laststart)
        {
            displayListStopCoordSys2D stop = new displayListStopCoordSys2D();
            stop.LastStart = laststart;
            this.AddToList2D(stop);
        }
        /// <summary>
        /// Line style, line type scale and coordinate system changes are all queued as markers in
        /// the 2D stream.
        /// </summary>
        public override void AddLineStyle(ObreDex.GARVOTORStyleLine style)
        {
            displayListLineStyle newstyle = new displayListLineStyle();
            newstyle.LineStyle = style;
            this.AddToList2D(newstyle);
        }
        /// <summary>
        /// Removal is another marker carrying a null style; the earlier marker stays in the list,
        /// so the list keeps the full sequence of changes.
        /// </summary>
        public override void RemoveLineStyle()
        {
            displayListLineStyle newstyle = new displayListLineStyle();
            newstyle.LineStyle = null;
            this.AddToList2D(newstyle);
        }
        public override void AddLineTypeScale(double scale)
        {
            displayListLineTypeScale stylescale = new displayListLineTypeScale();
            stylescale.LineTypeScale = scale;
            this.AddToList2D(stylescale);
        }
        /// <summary>
        /// Resetting queues a new marker with a scale of 1.
        /// </summary>
        public override void RemoveLineTypeScale()
        {
            displayListLineTypeScale stylescale = new displayListLineTypeScale();
            stylescale.LineTypeScale = 1.0f;
            this.AddToList2D(stylescale);
        }
        /// <summary>
        /// Triangulation mode markers go through AddToList23D, so the 2D and 3D lists see the mode
        /// change at the same point.
        /// </summary>
        public override void AddTriangulationAllways()
        {
            displayListMode3D modeobj = new displayListMode3D();
            modeobj.CurrentMode = displayListMode3D.ModeDef.AddTriangulationAllways;
            this.AddToList23D(modeobj);
        }
        public override void AddTriangulationOnly3D()
        {
            displayListMode3D modeobj = new displayListMode3D();
            modeobj.CurrentMode = displayListMode3D.ModeDef.AddTriangulationOnly3D;
            this.AddToList23D(modeobj);
        }
        public override void AddTriangulationOnly2D()
        {
            displayListMode3D modeobj = new displayListMode3D();
            modeobj.CurrentMode = displayListMode3D.ModeDef.AddTriangulationOnly2D;
            this.AddToList23D(modeobj);
        }
        /// <summary>
        /// The draw-on-top markers come in active and inactive pairs around the entries they
        /// concern. The module variants and the global variants use separate marker types.
        /// </summary>
        public override void StartDrawOnTopModule()
        {
            displayListDrawOnSecondLoopModule module = new displayListDrawOnSecondLoopModule();
            module.IsActive = true;
            this.AddToList2D(module);
        }
        public override void StopDrawOnTopModule()
        {
            displayListDrawOnSecondLoopModule module = new displayListDrawOnSecondLoopModule();
            module.IsActive = false;
            this.AddToList2D(module);
        }
        public override void StartDrawOnTopGlobal()
        {
            displayListDrawOnSecondLoopGlobal module = new displayListDrawOnSecondLoopGlobal();
            module.IsActive = true;
            this.AddToList2D(module);
        }
        public override void StopDrawOnTopGlobal()
        {
            displayListDrawOnSecondLoopGlobal module = new displayListDrawOnSecondLoopGlobal();
            module.IsActive = false;
            this.AddToList2D(module);
        }
        public override void AddCoordSys(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys)
        {
            displayListCoordSys newcoordsys = new displayListCoordSys();
            newcoordsys.CoordSys = coordsys;
            this.AddToList2D(newcoordsys);
        }
        /// <summary>
        /// A marker with a null coordinate system ends the one set by AddCoordSys.
        /// </summary>
        public override void RemoveCoordSys()
        {
            displayListCoordSys newcoordsys = new displayListCoordSys();
            newcoordsys.CoordSys = null;
            this.AddToList2D(newcoordsys);
        }
        /// <summary>
        /// Pushes the new group and adds it to both top-level lists. A group started while another
        /// is open is still listed at top level, not inside the outer group. Layers are attached to
        /// the group itself, and later entries go into it until StopGroup.
        /// </summary>
        public override displayObjectGroup StartGroup(object connectedobject)
        {
            displayObjectGroup newgroup = new displayObjectGroup();
            newgroup.ConnectedObject = connectedobject;
            this.CurrentGroups.Push(newgroup);
            AddLayersToObject(this.CurrentGroup);
            this.listOfObjects.Add(this.CurrentGroup);
            this.listOfObjects3D.Add(this.CurrentGroup);
            return newgroup;
        }
        /// <summary>
        /// Pops the current group, so later entries go to the group beneath it or, once the stack
        /// is empty, to the top-level lists.
        /// </summary>
        public override void StopGroup()
        {
            this.CurrentGroups.Pop();
        }
        /// <summary>
        /// True once every StartGroup has been matched by a StopGroup.
        /// </summary>
        public bool GroupsClosed()
        {
            return this.CurrentGroups.StackCount == 0;
        }
        /// <summary>
        /// Each call queues a new width marker in the 2D stream; the width is not stored on this
        /// list.
        /// </summary>
        public override void AddLineWidth(double width)
        {
            displayListLineWidth linewidth = new displayListLineWidth();
            linewidth.Width = width;
            this.AddToList2D(linewidth);
        }
        /// <summary>
        /// The standard, temporary and dragging widths are all 0.1. The adaptive width is 3.
        /// </summary>
        public override void AddStandardLineWidth()
        {
            this.AddLineWidth(0.1);
        }
        public override void AddTemporaryGraphicLineWidth()
        {
            this.AddLineWidth(0.1);
        }
        public override void AddDraggingGraphicLineWidth()
        {
            this.AddLineWidth(0.1);
        }
        public override void AddAdaptiveModeLineWidth()
        {
            this.AddLineWidth(3);
        }
        /// <summary>
        /// Save and restore markers travel in the 2D stream. Pair them in order around the width
        /// changes they enclose.
        /// </summary>
        public override void SaveLineWidth()
        {
            displayListSaveAndRestore saveelement = new displayListSaveAndRestore();
            saveelement.ActionType = displayListSaveAndRestore.ActionTypeDef.Save;
            saveelement.ActionObject = displayListSaveAndRestore.ActionObjectDef.LineWidth;
            this.AddToList2D(saveelement);
        }
        public override void RestoreLineWidth()
        {
            displayListSaveAndRestore restoreelement = new displayListSaveAndRestore();
            restoreelement.ActionType = displayListSaveAndRestore.ActionTypeDef.Restore;
            restoreelement.ActionObject = displayListSaveAndRestore.ActionObjectDef.LineWidth;
            this.AddToList2D(restoreelement);
        }
        /// <summary>
        /// Queues two entries: the pen with its converted form, then a line style marker carrying
        /// the pen's dash style.
        /// </summary>
        public override void AddPen(System.Drawing.Pen pen)
        {
            displayListPenBrush newpen = new displayListPenBrush();
            newpen.UserPen = pen;
            newpen.garvotorPen = new garvotor_PenBase(pen);
            this.AddToList2D(newpen);
            displayListLineStyle newstyle = new displayListLineStyle();
            newstyle.LineStyle = new GARVOTORStyleLine();
            newstyle.LineStyle.Linienstrich = pen.DashStyle;
            this.AddToList2D(newstyle);
        }
        /// <summary>
        /// The System.Drawing brush is mirrored into a matching wrapper. SolidBrush and HatchBrush
        /// get their own wrapper types; any other brush, for example a gradient brush, falls back
        /// to the solid wrapper and is passed to it through SetData.
        /// </summary>
        public override void AddPenBrush(System.Drawing.Pen pen, System.Drawing.Brush brush)
        {
            displayListPenBrush newpen = new displayListPenBrush();
            newpen.UserPen = pen;
            newpen.UserBrush = brush;
            newpen.garvotorPen = new garvotor_PenBase(pen);
            if (brush is SolidBrush)
            {
                newpen.garvotorBrush = new garvotor_SolidBrush();
                newpen.garvotorBrush.SetData(brush);
            }
            else if (brush is HatchBrush)
            {
                newpen.garvotorBrush = new garvotor_HatchBrush();
                newpen.garvotorBrush.SetData(brush);
            }
            else
            {
                newpen.garvotorBrush = new garvotor_SolidBrush();
                newpen.garvotorBrush.SetData(brush);
            }
            this.AddToList2D(newpen);
            // Besides the dash style, this line style marker records the pen's end cap, a fixed
            // round start cap and a dash offset of 20.
            displayListLineStyle newstyle = new displayListLineStyle();
            newstyle.LineStyle = new GARVOTORStyleLine();
            newstyle.LineStyle.Linienstrich = pen.DashStyle;
            newstyle.LineStyle.Linienende = pen.EndCap;
            newstyle.AdditionalInfo = new GARVOTORAdditionalStyleInfo();
            newstyle.AdditionalInfo.StartCap = LineCap.Round;
            newstyle.AdditionalInfo.DashOffset = 20f;
            this.AddToList2D(newstyle);
        }
        /// <summary>
        /// Same as the two-argument overload, except that the custom end cap is set on the
        /// converted pen before it is queued.
        /// </summary>
        public override void AddPenBrush(System.Drawing.Pen pen, System.Drawing.Brush brush, garvotor_customPenCap endcap)
        {
            displayListPenBrush newpen = new displayListPenBrush();
            newpen.UserPen = pen;
            newpen.UserBrush = brush;
            newpen.garvotorPen = new garvotor_PenBase(pen);
            newpen.garvotorPen.CustomPenCap = endcap;
            if (brush is SolidBrush)
            {
                newpen.garvotorBrush = new garvotor_SolidBrush();
                newpen.garvotorBrush.SetData(brush);
            }
            else if (brush is HatchBrush)
            {
                newpen.garvotorBrush = new garvotor_HatchBrush();
                newpen.garvotorBrush.SetData(brush);
            }
            else
            {
                newpen.garvotorBrush = new garvotor_SolidBrush();
                newpen.garvotorBrush.SetData(brush);
            }
            this.AddToList2D(newpen);
            displayListLineStyle newstyle = new displayListLineStyle();
            newstyle.LineStyle = new GARVOTORStyleLine();
            newstyle.LineStyle.Linienstrich = pen.DashStyle;
            newstyle.LineStyle.Linienende = pen.EndCap;
            newstyle.AdditionalInfo = new GARVOTORAdditionalStyleInfo();
            newstyle.AdditionalInfo.StartCap = LineCap.Round;
            newstyle.AdditionalInfo.DashOffset = 20f;
            this.AddToList2D(newstyle);
        }
        /// <summary>
        /// One color serves as both border and fill color. The 3D and 23D variants differ only in
        /// which lists receive the marker.
        /// </summary>
        public override void AddColorDef(Color color)
        {
            this.AddColorDef(color, color);
        }
        public override void AddColorDef3D(Color color)
        {
            this.AddColorDef3D(color, color);
        }
        public override void AddColorDef23D(Color color)
        {
            this.AddColorDef23D(color, color);
        }
        public override void AddColorDef(Color lineColor, Color fillColor)
        {
            displayListColorDef colors = new displayListColorDef();
            colors.BorderColor = lineColor;
            colors.FillColor = fillColor;
            this.AddToList2D(colors);
        }
        public override void AddColorDef3D(Color lineColor, Color fillColor)
        {
            displayListColorDef colors = new displayListColorDef();
            colors.BorderColor = lineColor;
            colors.FillColor = fillColor;
            this.AddToList3D(colors);
        }
        public override void AddColorDef23D(Color lineColor, Color fillColor)
        {
            displayListColorDef colors = new displayListColorDef();
            colors.BorderColor = lineColor;
            colors.FillColor = fillColor;
            this.AddToList23D(colors);
        }
        /// <summary>
        /// The flag is stored on the marker alongside both colors; the marker goes to the 2D
        /// stream.
        /// </summary>
        public override void AddColorDef(Color lineColor, Color fillColor, bool useInHighlightMode)
        {
            displayListColorDef colors = new displayListColorDef();
            colors.BorderColor = lineColor;
            colors.FillColor = fillColor;
            colors.UseInHighlightMode = useInHighlightMode;
            this.AddToList2D(colors);
        }
        /// <summary>
        /// SrcOver is SkiaSharp's ordinary compositing, so turning blending off queues the same
        /// mode as AddBlendModeSrcOver.
        /// </summary>
        public override void AddBlendModeOff()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.SrcOver));
        }

        /// <summary>
        /// Each blend method queues one marker with a single SkiaSharp mode in the 2D stream,
        /// placed before the entries that follow it.
        /// </summary>
        public override void AddBlendModeClear()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Clear));
        }

        public override void AddBlendModeSrc()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Src));
        }

        public override void AddBlendModeDst()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Dst));
        }

        public override void AddBlendModeSrcOver()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.SrcOver));
        }

        public override void AddBlendModeDstOver()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.DstOver));
        }

        public override void AddBlendModeSrcIn()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.SrcIn));
        }

        public override void AddBlendModeDstIn()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.DstIn));
        }

        public override void AddBlendModeSrcOut()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.SrcOut));
        }

        public override void AddBlendModeDstOut()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.DstOut));
        }

        public override void AddBlendModeSrcATop()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.SrcATop));
        }

        public override void AddBlendModeDstATop()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.DstATop));
        }

        public override void AddBlendModeXor()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Xor));
        }

        public override void AddBlendModePlus()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Plus));
        }

        public override void AddBlendModeModulate()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Modulate));
        }

        public override void AddBlendModeScreen()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Screen));
        }

        public override void AddBlendModeOverlay()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Overlay));
        }

        public override void AddBlendModeDarken()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Darken));
        }

        public override void AddBlendModeLighten()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Lighten));
        }

        public override void AddBlendModeColorDodge()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.ColorDodge));
        }

        public override void AddBlendModeColorBurn()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.ColorBurn));
        }

        public override void AddBlendModeHardLight()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.HardLight));
        }

        public override void AddBlendModeSoftLight()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.SoftLight));
        }

        public override void AddBlendModeDifference()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Difference));
        }

        public override void AddBlendModeExclusion()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Exclusion));
        }

        public override void AddBlendModeMultiply()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Multiply));
        }

        public override void AddBlendModeHue()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Hue));
        }

        public override void AddBlendModeSaturation()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Saturation));
        }

        public override void AddBlendModeColor()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Color));
        }

        public override void AddBlendModeLuminosity()
        {
            AddToList2D(new displayListBlendMode(SKBlendMode.Luminosity));
        }


        /// <summary>
        /// Highlight color is magenta for both border and fill. GetShadedTriangleColor also returns
        /// magenta for a triangle without a normal.
        /// </summary>
        public override void AddHighlightColor()
        {
            this.AddColorDef(Color.Magenta, Color.Magenta);
        }
        /// <summary>
        /// Overlay start and stop markers, for both the normal and the background overlay, go
        /// through AddToList23D so both views switch at the same point.
        /// </summary>
        public override void StartOverlayMode()
        {
            displayListOverlayMode overlaymode = new displayListOverlayMode();
            overlaymode.UseOverlayMode = true;
            this.AddToList23D(overlaymode);
        }
        public override void StartBackgroundOverlayMode()
        {
            displayListBackgroundOverlayMode overlaymode = new displayListBackgroundOverlayMode();
            overlaymode.UseBackgroundOverlayMode = true;
            this.AddToList23D(overlaymode);
        }
        public override void StopOverlayMode()
        {
            displayListOverlayMode overlaymode = new displayListOverlayMode();
            overlaymode.UseOverlayMode = false;
            this.AddToList23D(overlaymode);
        }
        public override void StopBackgroundOverlayMode()
        {
            displayListBackgroundOverlayMode overlaymode = new displayListBackgroundOverlayMode();
            overlaymode.UseBackgroundOverlayMode = false;
            this.AddToList23D(overlaymode);
        }
        /// <summary>
        /// Sets the flags, resets the index to 0 and queues a start marker without blur, then
        /// stores a replay. The replay calls this overload with its default argument, so a replay
        /// runs with standardMode false.
        /// </summary>
        public override void StartHighlightMode(bool standardMode = false)
        {
            PerformingHighlight = true;
            PerformingHighlightStandardMode = standardMode;
            PerformingHighlightIndex = 0;
            displayListHightlightMode hightlightmode = new displayListHightlightMode();
            hightlightmode.HightlightMode = true;
            hightlightmode.UseBlur = false;
            this.AddToList2D(hightlightmode);
            _lastHighlightFunction = () => this.StartHighlightMode();
        }
        /// <summary>
        /// Same as StartHighlightMode with blur switched on. Its replay also uses the default
        /// standardMode.
        /// </summary>
        public override void StartHighlightModeWithBlur(bool standardMode = false)
        {
            PerformingHighlight = true;
            PerformingHighlightStandardMode = standardMode;
            PerformingHighlightIndex = 0;
            displayListHightlightMode hightlightmode = new displayListHightlightMode();
            hightlightmode.HightlightMode = true;
            hightlightmode.UseBlur = true;
            this.AddToList2D(hightlightmode);
            _lastHighlightFunction = () => this.StartHighlightModeWithBlur();
        }
        /// <summary>
        /// Queues a blurred start marker using the secondary color. PerformingHighlightStandardMode
        /// keeps whatever value it had before.
        /// </summary>
        public override void StartSecondaryHighlightModeWithBlur()
        {
            PerformingHighlight = true;
            PerformingHighlightIndex = 0;
            displayListHightlightMode hightlightmode = new displayListHightlightMode();
            hightlightmode.HightlightMode = true;
            hightlightmode.UseBlur = true;
            hightlightmode.UseSecondaryColor = true;
            this.AddToList2D(hightlightmode);
            _lastHighlightFunction = () => this.StartSecondaryHighlightModeWithBlur();
        }
        /// <summary>
        /// Blur markers switch blur at their position in the 2D stream without queuing a highlight
        /// start.
        /// </summary>
        public override void AddHighlightBlurOn()
        {
            displayListHighlightModeBlur blurobj = new displayListHighlightModeBlur();
            blurobj.UseBlur = true;
            this.AddToList2D(blurobj);
        }
        public override void AddHighlightBlurOff()
        {
            displayListHighlightModeBlur blurobj = new displayListHighlightModeBlur();
            blurobj.UseBlur = false;
            this.AddToList2D(blurobj);
        }
        /// <summary>
        /// The given index is stored instead of 0 and captured in the replay, so
        /// ContinueLastHighlightMode restarts with the same index. The standard-mode flag is left
        /// unchanged.
        /// </summary>
        public override void StartHighlightMode(int index)
        {
            PerformingHighlight = true;
            PerformingHighlightIndex = index;
            displayListHightlightMode hightlightmode = new displayListHightlightMode();
            hightlightmode.HightlightMode = true;
            hightlightmode.UseBlur = false;
            this.AddToList2D(hightlightmode);
            _lastHighlightFunction = () => this.StartHighlightMode(index);
        }
        /// <summary>
        /// Clears the flag and queues an end marker. The stored replay is kept, so a later
        /// ContinueLastHighlightMode can start the section again.
        /// </summary>
        public override void StopHighlightMode()
        {
            PerformingHighlight = false;
            displayListHightlightMode hightlightmode = new displayListHightlightMode();
            hightlightmode.HightlightMode = false;
            this.AddToList2D(hightlightmode);
        }
        /// <summary>
        /// Returns false if no highlight start has run on this instance. Otherwise it re-runs the
        /// last start, which queues a new start marker, and returns true.
        /// </summary>
        public override bool ContinueLastHighlightMode()
        {
            if (_lastHighlightFunction == null) return false;
            _lastHighlightFunction();
            return true;
        }
        public override void AddTransparencyActiveOn()
        {
            displayListTransparencyUsage transparencyobj = new displayListTransparencyUsage();
            transparencyobj.UseTransparency = true;
            this.AddToList2D(transparencyobj);
        }
        public override void AddTransparencyActiveOff()
        {
            displayListTransparencyUsage transparencyobj = new displayListTransparencyUsage();
            transparencyobj.UseTransparency = false;
            this.AddToList2D(transparencyobj);
        }

        /// <summary>
        /// All fields must be set before CalculateColorValues, which derives the colors from them.
        /// The marker goes to both lists and is returned so the caller can keep it.
        /// </summary>
        public override displayListTriangleModeHeight StartTriangleModeHeight(double minz, double maxz, Color col, displayListTriangleModeHeight.DisplayModeHeightType mode)
        {
            displayListTriangleModeHeight triangleheightmode = new displayListTriangleModeHeight();
            triangleheightmode.RangeMinZ = minz;
            triangleheightmode.RangeMaxZ = maxz;
            triangleheightmode.TriangleBaseColor = col;
            triangleheightmode.DisplayModeHeight = mode;
            triangleheightmode.CalculateColorValues();
            this.AddToList23D(triangleheightmode);
            return triangleheightmode;
        }
        /// <summary>
        /// Ending queues a fresh marker flagged RemoveAction rather than referencing the start
        /// marker.
        /// </summary>
        public override void StopTriangleModeHeight()
        {
            displayListTriangleModeHeight triangleheightmode = new displayListTriangleModeHeight();
            triangleheightmode.Action = displayListVisibleObjectBase.ActionFlagDefinition.RemoveAction;
            this.AddToList23D(triangleheightmode);
        }

        /// <summary>
        /// The value is stored as given. A later marker flagged RemoveAction ends it, in the same
        /// way as the triangle height mode.
        /// </summary>
        public override void StartTransparencyPercent(double value)
        {
            displayListTransparencyPercent transmode = new displayListTransparencyPercent();
            transmode.Transparency = value;
            this.AddToList2D(transmode);
        }
        public override void StopTransparencyPercent()
        {
            displayListTransparencyPercent transmode = new displayListTransparencyPercent();
            transmode.Action = displayListVisibleObjectBase.ActionFlagDefinition.RemoveAction;
            this.AddToList2D(transmode);
        }
        /// <summary>
        /// The on and off shortcuts set the size mode and the text mode together.
        /// </summary>
        public override void AddAdaptiveModesOff()
        {
            this.AddAdaptiveModes(false, false);
        }
        public override void AddAdaptiveModesOn()
        {
            this.AddAdaptiveModes(true, true);
        }
        public override void AddAdaptiveModes(bool sizemode, bool textmode)
        {
            displayListAdaptiveModes adaptivemode = new displayListAdaptiveModes();
            adaptivemode.SizeMode = sizemode;
            adaptivemode.TextMode = textmode;
            this.AddToList2D(adaptivemode);
        }
        public override void AddBorderFillModes(bool border, bool fill)
        {
            displayListBorderFillModes borderfillmode = new displayListBorderFillModes();
            borderfillmode.BorderMode = border;
            borderfillmode.FillMode = fill;
            this.AddToList2D(borderfillmode);
        }
        /// <summary>
        /// Same marker as AddBorderFillModes, but flagged as not changeable.
        /// </summary>
        public override void AddBorderFillModesNotChangeable(bool border, bool fill)
        {
            displayListBorderFillModes borderfillmode = new displayListBorderFillModes();
            borderfillmode.BorderMode = border;
            borderfillmode.FillMode = fill;
            borderfillmode.IsChangeable = false;
            this.AddToList2D(borderfillmode);
        }
        public override void AddBorderFillModes(bool border, bool fill, bool useInHighlightMode)
        {
            displayListBorderFillModes borderfillmode = new displayListBorderFillModes();
            borderfillmode.BorderMode = border;
            borderfillmode.FillMode = fill;
            borderfillmode.UseInHighlightMode = useInHighlightMode;
            this.AddToList2D(borderfillmode);
        }
        /// <summary>
        /// Forwards with fixsize set to false.
        /// </summary>
        public override void AddImageExternal(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, string filepath)
        {
            AddImageExternal(pax, pay, pex, pey, alignment, usealignment, flipaxisy, filepath, false);
        }
        /// <summary>
        /// The angle reference point is set to the first corner (pax, pay), and no rotation angle
        /// is assigned.
        /// </summary>
        public override void AddImageExternal(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, string filepath, bool fixsize)
        {
            displayListImage2D image = new displayListImage2D();
            image.PAX = pax;
            image.PAY = pay;
            image.PEX = pex;
            image.PEY = pey;
            image.AngleX = pax;
            image.AngleY = pay;
            image.Alignment = alignment;
            image.UseAlignment = usealignment;
            image.FlipAxisY = flipaxisy;
            image.FilePath = filepath;
            image.FixSize = fixsize;
            this.AddToList2D(image);
        }

        /// <summary>
        /// This angled variant forces alignment use and fixed size on and takes the angle reference
        /// point from the arguments.
        /// </summary>
        public override void AddImageExternalWithAngle(double pax, double pay, double pex, double pey, int alignment, double angle, double anglex, double angley, bool flipaxisy, string filepath)
        {
            displayListImage2D image = new displayListImage2D();
            image.PAX = pax;
            image.PAY = pay;
            image.PEX = pex;
            image.PEY = pey;
            image.Angle = angle;
            image.AngleX = anglex;
            image.AngleY = angley;
            image.Alignment = alignment;
            image.UseAlignment = true;
            image.FlipAxisY = flipaxisy;
            image.FilePath = filepath;
            image.FixSize = true;
            this.AddToList2D(image);
        }
        /// <summary>
        /// Forwards with angle 0, both angle reference coordinates 0 and opacity 1. That overload
        /// leaves alignment use, Y flip, fixed size and AsInternalBitmap at their defaults.
        /// </summary>
        public override void AddImageInternal(double pax, double pay, double pex, double pey, int alignment, garvotor_interface_Bitmap bitmap, string displayPath)
        {
            AddImageInternal(pax, pay, pex, pey, alignment, 0, 0, 0, 1, bitmap, displayPath);
        }
        /// <summary>
        /// Of the image overloads, only this one marks the image as an internal bitmap.
        /// </summary>
        public override void AddImageInternal(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, garvotor_interface_Bitmap bitmap, bool fixsize, string displayPath)
        {
            displayListImage2D image = new displayListImage2D();
            image.PAX = pax;
            image.PAY = pay;
            image.PEX = pex;
            image.PEY = pey;
            image.Alignment = alignment;
            image.UseAlignment = usealignment;
            image.FlipAxisY = flipaxisy;
            image.UsedBitmap = bitmap;
            image.FixSize = fixsize;
            image.DisplayPath = displayPath;
            image.AsInternalBitmap = true;
            this.AddToList2D(image);
        }
        public override void AddImageInternal(double pax, double pay, double pex, double pey, int alignment, double angle, double anglex, double angley, double opacity, garvotor_interface_Bitmap bitmap, string displayPath)
        {
            displayListImage2D image = new displayListImage2D();
            image.PAX = pax;
            image.PAY = pay;
            image.PEX = pex;
            image.PEY = pey;
            image.Angle = angle;
            image.AngleX = anglex;
            image.AngleY = angley;
            image.Opacity = opacity;
            image.Alignment = alignment;
            image.UsedBitmap = bitmap;
            image.DisplayPath = displayPath;
            this.AddToList2D(image);
        }
        /// <summary>
        /// Carries both a bitmap and a file path and turns the internal mode off. The angle
        /// reference point is the first corner.
        /// </summary>
        public override void AddImageInternalWithoutMode(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, garvotor_interface_Bitmap bitmap, bool fixsize, double angle, string filePath, string displayPath)
        {
            displayListImage2D image = new displayListImage2D();
            image.PAX = pax;
            image.PAY = pay;
            image.PEX = pex;
            image.PEY = pey;
            image.Angle = angle;
            image.AngleX = pax;
            image.AngleY = pay;
            image.FilePath = filePath;
            image.Alignment = alignment;
            image.UseAlignment = usealignment;
            image.FlipAxisY = flipaxisy;
            image.UsedBitmap = bitmap;
            image.FixSize = fixsize;
            image.UseInternalMode = false;
            image.DisplayPath = displayPath;
            this.AddToList2D(image);
        }
        /// <summary>
        /// All measurement is delegated to ModuleGraphic, which must be set.
        /// </summary>
        public override SizeF MeasureText(double size, string text)
        {
            return this.ModuleGraphic.MeasureTextWCS(size, text);
        }
        public override SizeF MeasureTextWithOffset(double size, string text)
        {
            return this.ModuleGraphic.MeasureTextWithOffset(size, text);
        }
        public override SizeF MeasureTextWithOffset(double size, string text, out SizeF textOffset)
        {
            return this.ModuleGraphic.MeasureTextWithOffset(size, text, out textOffset);
        }

        /// <summary>
        /// The overload chain fills in a rotation of 0 and then switches the highlight rectangle
        /// on.
        /// </summary>
        public override void AddText2D(string text, double xc, double yc, double size)
        {
            AddText2D(text, xc, yc, size, 0);
        }

        public override void AddText2D(string text, double xc, double yc, double size, double rotation)
        {
            AddText2D(text, xc, yc, size, rotation, true);
        }
        public override void AddText2D(string text, double xc, double yc, double size, double rotation, bool highlightRectangle)
        {
            displayObjectText2D newtext = new displayObjectText2D();
            newtext.TextString = text;
            newtext.Size = size;
            newtext.Rotation = rotation;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.Vertex.SetCoord(xc, yc);
            this.AddToList2D(newtext);
        }
        public override void AddFixedText2D(string text, double xc, double yc, double size, double rotation)
        {
            AddFixedText2D(text, xc, yc, size, rotation, true);
        }
        /// <summary>
        /// Differs from AddText2D only in that the size check is turned off.
        /// </summary>
        public override void AddFixedText2D(string text, double xc, double yc, double size, double rotation, bool highlightRectangle)
        {
            displayObjectText2D newtext = new displayObjectText2D();
            newtext.TextString = text;
            newtext.Size = size;
            newtext.Rotation = rotation;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.PerformSizeCheck = false;
            newtext.Vertex.SetCoord(xc, yc);
            this.AddToList2D(newtext);
        }

        public override void AddTextWithStyle2D(string text, double xc, double yc, GARVOTORStyleText style, double rotation)
        {
            AddTextWithStyle2D(text, xc, yc, style, rotation, true);
        }

        /// <summary>
        /// Size is not set here; the style carries the text attributes.
        /// </summary>
        public override void AddTextWithStyle2D(string text, double xc, double yc, GARVOTORStyleText style, double rotation, bool highlightRectangle)
        {
            displayObjectText2D newtext = new displayObjectText2D();
            newtext.TextString = text;
            newtext.TextStyle = style;
            newtext.Rotation = rotation;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.Vertex.SetCoord(xc, yc);
            this.AddToList2D(newtext);
        }
        /// <summary>
        /// Sets both the style and an explicit size; the highlight rectangle keeps its default.
        /// </summary>
        public override void AddTextWithStyleOrSize2D(string text, double xc, double yc, GARVOTORStyleText style, double size,
                            double rotation)
        {
            displayObjectText2D newtext = new displayObjectText2D();
            newtext.TextString = text;
            newtext.TextStyle = style;
            newtext.Rotation = rotation;
            newtext.Size = size;
            newtext.Vertex.SetCoord(xc, yc);
            this.AddToList2D(newtext);
        }
        /// <summary>
        /// The chain fills in an angle of 0, then the full overload receives the highlight
        /// rectangle on and keepLineSide off.
        /// </summary>
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, int matrixpoint,
            bool checkdirection)
        {
            AddTextOnLine2D(text, xa, ya, xe, ye, size, 0, matrixpoint, checkdirection);
        }
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, int matrixpoint,
            bool checkdirection, bool keepLineSide)
        {
            AddTextOnLine2D(text, xa, ya, xe, ye, size, 0, matrixpoint, checkdirection, true, keepLineSide);
        }
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, double angle, int matrixpoint,
            bool checkdirection)
        {
            AddTextOnLine2D(text, xa, ya, xe, ye, size, angle, matrixpoint, checkdirection, true, false);
        }
        /// <summary>
        /// The text is placed along the segment from (xa, ya) to (xe, ye). The matrix point,
        /// direction check and line side choice are stored for the drawing code.
        /// </summary>
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, double angle, int matrixpoint,
            bool checkdirection, bool highlightRectangle, bool keepLineSide)
        {
            displayObjectTextOnLine2D newtext = new displayObjectTextOnLine2D();
            newtext.TextString = text;
            newtext.Size = size;
            newtext.Rotation = angle;
            newtext.MatrixPoint = matrixpoint;
            newtext.CheckDirection = checkdirection;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.KeepLineSide = keepLineSide;
            newtext.Vertex1.SetCoord(xa, ya);
            newtext.Vertex2.SetCoord(xe, ye);
            this.AddToList2D(newtext);
        }
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye,
                                        GARVOTORStyleText style, int matrixpoint, bool checkdirection)
        {
            AddTextOnLine2D(text, xa, ya, xe, ye, style, 0, matrixpoint, checkdirection);
        }
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye,
                                        GARVOTORStyleText style, double angle, int matrixpoint, bool checkdirection)
        {
            AddTextOnLine2D(text, xa, ya, xe, ye, style, angle, matrixpoint, checkdirection, true);
        }
        /// <summary>
        /// Style-based variant of the segment overload; no size is assigned and keepLineSide is not
        /// set.
        /// </summary>
        public override void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye,
                                        GARVOTORStyleText style, double angle, int matrixpoint, bool checkdirection, bool highlightRectangle)
        {
            displayObjectTextOnLine2D newtext = new displayObjectTextOnLine2D();
            newtext.TextString = text;
            newtext.TextStyle = style;
            newtext.Rotation = angle;
            newtext.MatrixPoint = matrixpoint;
            newtext.CheckDirection = checkdirection;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.Vertex1.SetCoord(xa, ya);
            newtext.Vertex2.SetCoord(xe, ye);
            this.AddToList2D(newtext);
        }
        /// <summary>
        /// Point-based variant that also sets FLAG_IsTextOnTop. No rotation is assigned here.
        /// </summary>
        public override void AddTextOnLine2D(string text,
                                    InterfacePointBase linepa,
                                    InterfacePointBase linepe,
                                    double size,
                                    int matrixpoint,
                                    bool checkdirection,
                                    bool keeplineside = false,
                                    bool highlightRectangle = true,
                                    bool isTextOnTop = true)
        {
            displayObjectTextOnLine2D newtext = new displayObjectTextOnLine2D();
            newtext.TextString = text;
            newtext.Size = size;
            newtext.MatrixPoint = matrixpoint;
            newtext.CheckDirection = checkdirection;
            newtext.KeepLineSide = keeplineside;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.FLAG_IsTextOnTop = isTextOnTop;
            newtext.Vertex1.SetCoord(linepa.X, linepa.Y);
            newtext.Vertex2.SetCoord(linepe.X, linepe.Y);
            this.AddToList2D(newtext);
        }
        public override void AddTextOnLineWithStyleOrSize2D(string text,
                                               InterfacePointBase linepa,
                                               InterfacePointBase linepe,
                                               GARVOTORStyleText style,
                                               double size,
                                               int matrixpoint,
                                               bool checkdirection,
                                               bool keeplineside = false,
                                               bool highlightRectangle = true,
                                               bool isTextOnTop = true)
        {
            displayObjectTextOnLine2D newtext = new displayObjectTextOnLine2D();
            newtext.TextString = text;
            newtext.TextStyle = style;
            newtext.Size = size;
            newtext.MatrixPoint = matrixpoint;
            newtext.CheckDirection = checkdirection;
            newtext.KeepLineSide = keeplineside;
            newtext.HighlightRectangle = highlightRectangle;
            newtext.FLAG_IsTextOnTop = isTextOnTop;
            newtext.Vertex1.SetCoord(linepa.X, linepa.Y);
            newtext.Vertex2.SetCoord(linepe.X, linepe.Y);
            this.AddToList2D(newtext);
        }
        public override void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize)
        {
            AddTextWithOffset2D(text, px, py, textangle, offsetstart, textsize, true);
        }
        /// <summary>
        /// Builds the text line from the measured width. With a positive offset, the start moves
        /// offsetstart along textangle and the end lies one text width further on; an offset of 2
        /// and a width of 5 therefore spans distances 2 to 7 from (px, py). A zero or negative
        /// offset takes the other branch, which negates the width and passes the endpoints in
        /// reverse order. Anchor 4 and direction check off are fixed.
        /// </summary>
        public override void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize, bool highlightRectangle)
        {
            SizeF textsizef = this.MeasureText(textsize, text);
            double textwidth = textsizef.Width;
            GeoPoint tmploc = new GeoPoint(px, py);
            GeoPoint textpe = new GeoPoint();
            if (offsetstart > 0)
            {
                // tmploc is both the input and the output, so the offset point replaces the
                // original location before the end point is computed from it.
                _ = GeoTool.Get().CalculatePointVector(tmploc, offsetstart, textangle, ref tmploc);
                _ = GeoTool.Get().CalculatePointVector(tmploc, textwidth, textangle, ref textpe);
                AddTextOnLine2D(text, tmploc, textpe, textsize, 4, false, false, highlightRectangle, true);
            }
            else
            {
                _ = GeoTool.Get().CalculatePointVector(tmploc, offsetstart, textangle, ref tmploc);
                _ = GeoTool.Get().CalculatePointVector(tmploc, textwidth * -1.0, textangle, ref textpe);
                AddTextOnLine2D(text, textpe, tmploc, textsize, 4, false, false, highlightRectangle, true);
            }
        }
        public override void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize, ref GeoPoint textinsertpoint)
        {
            AddTextWithOffset2D(text, px, py, textangle, offsetstart, textsize, ref textinsertpoint, true);
        }
        /// <summary>
        /// Places the text in the same way as the overload above. textinsertpoint receives the
        /// start of the text line: the offset point when the offset is positive, and the computed
        /// end point otherwise.
        /// </summary>
        public override void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize, ref GeoPoint textinsertpoint, bool highlightRectangle)
        {
            SizeF textsizef = this.MeasureText(textsize, text);
            double textwidth = textsizef.Width;
            GeoPoint tmploc = new GeoPoint(px, py);
            GeoPoint textpe = new GeoPoint();
            if (offsetstart > 0)
            {
                _ = GeoTool.Get().CalculatePointVector(tmploc, offsetstart, textangle, ref tmploc);
                _ = GeoTool.Get().CalculatePointVector(tmploc, textwidth, textangle, ref textpe);
                AddTextOnLine2D(text, tmploc, textpe, textsize, 4, false, false, highlightRectangle, true);
                textinsertpoint.set(tmploc);
            }
            else
            {
                _ = GeoTool.Get().CalculatePointVector(tmploc, offsetstart, textangle, ref tmploc);
                _ = GeoTool.Get().CalculatePointVector(tmploc, textwidth * -1.0, textangle, ref textpe);
                AddTextOnLine2D(text, textpe, tmploc, textsize, 4, false, false, highlightRectangle, true);
                textinsertpoint.set(textpe);
            }
        }
        /// <summary>
        /// The original point and all text and size settings are stored on one entry; the drawing
        /// is done by that object.
        /// </summary>
        public override void AddPointGroupPoint(isl_interface_commonDataNamedPoint original, double dm, string text, double textsize,
                double textx, double texty, double textrotation, double linewidth)
        {
            displayObjectPointGroupPoint newpoint = new displayObjectPointGroupPoint();
            newpoint.Original = original;
            newpoint.Diameter = dm;
            newpoint.DisplayText = text;
            newpoint.TextSize = textsize;
            newpoint.TextX = textx;
            newpoint.TextY = texty;
            newpoint.TextRotation = textrotation;
            newpoint.LineWidth = linewidth;
            this.AddToList2D(newpoint);
        }
        /// <summary>
        /// A 2D point becomes a 3D point at z 0, queued in the 2D list.
        /// </summary>
        public override void AddPoint2D(double px, double py, double diameter)
        {
            AddPoint3D(px, py, 0, diameter);
        }
        /// <summary>
        /// The width variants queue a line width marker before the point. That marker stays in the
        /// stream, ahead of every later entry as well.
        /// </summary>
        public override void AddPoint2D(double px, double py, double diameter, double width)
        {
            this.AddLineWidth(width);
            displayObjectPoint3D newpoint = new displayObjectPoint3D();
            newpoint.Vertex.X = px;
            newpoint.Vertex.Y = py;
            newpoint.Diameter = diameter;
            this.AddToList2D(newpoint);
        }
        public override void AddPoint2D(InterfacePointBase vertex, double diameter, double width)
        {
            this.AddLineWidth(width);
            displayObjectPoint3D newpoint = new displayObjectPoint3D();
            newpoint.Vertex.X = vertex.X;
            newpoint.Vertex.Y = vertex.Y;
            newpoint.Vertex.Z = 0;
            newpoint.Diameter = diameter;
            this.AddToList2D(newpoint);
        }
        /// <summary>
        /// Every point overload, including the 3D ones, goes to the 2D list.
        /// </summary>
        public override void AddPoint3D(InterfacePointBase vertex, double diameter, double width)
        {
            this.AddLineWidth(width);
            displayObjectPoint3D newpoint = new displayObjectPoint3D();
            newpoint.Vertex.X = vertex.X;
            newpoint.Vertex.Y = vertex.Y;
            newpoint.Vertex.Z = vertex.Z;
            newpoint.Diameter = diameter;
            this.AddToList2D(newpoint);
        }
        public override void AddPoint3D(double px, double py, double pz, double diameter)
        {
            displayObjectPoint3D newpoint = new displayObjectPoint3D();
            newpoint.Vertex.X = px;
            newpoint.Vertex.Y = py;
            newpoint.Vertex.Z = pz;
            newpoint.Diameter = diameter;
            this.AddToList2D(newpoint);
        }
        public override void AddPoint3D(double px, double py, double pz, double diameter, double width)
        {
            this.AddLineWidth(width);
            displayObjectPoint3D newpoint = new displayObjectPoint3D();
            newpoint.Vertex.X = px;
            newpoint.Vertex.Y = py;
            newpoint.Vertex.Z = pz;
            newpoint.Diameter = diameter;
            this.AddToList2D(newpoint);
        }
        public override void AddPoint3D(InterfacePointBase vertex, double diameter)
        {
            displayObjectPoint3D newpoint = new displayObjectPoint3D();
            newpoint.Vertex.X = vertex.X;
            newpoint.Vertex.Y = vertex.Y;
            newpoint.Vertex.Z = vertex.Z;
            newpoint.Diameter = diameter;
            this.AddToList2D(newpoint);
        }
        /// <summary>
        /// Queues a width marker, then the line at z 0.
        /// </summary>
        public override void AddLine2D(double pax, double pay, double pex, double pey, double width)
        {
            this.AddLineWidth(width);
            displayObjectLine3D newline = this.AddLine2D(pax, pay, pex, pey);
        }
        /// <summary>
        /// Returns the line so the caller can still change it after it has been queued.
        /// </summary>
        public override displayObjectLine3D AddLine2D(double pax, double pay, double pex, double pey)
        {
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetCoord(pax, pay, 0);
            newline.Vertex2.SetCoord(pex, pey, 0);
            this.AddToList2D(newline);
            return newline;
        }
        public override void AddLine2D(GeoLine line)
        {
            this.AddLine2D(line.SP, line.EP);
        }
        public override void AddLine2D(GeoLine line, double width)
        {
            this.AddLine2D(line.SP, line.EP, width);
        }
        public override void AddLine2D(InterfacePointBase pa, InterfacePointBase pe, double width)
        {
            this.AddLineWidth(width);
            this.AddLine2D(pa, pe);
        }
        /// <summary>
        /// Draws the shaft and then two cap lines from the end point, at 135 and 225 degrees added
        /// to the shaft direction. These lie 135 degrees to either side of the shaft and point back
        /// along it. Each of the three AddLine2D calls queues its own width marker.
        /// </summary>
        public override void AddArrow2D(InterfacePointBase pa, InterfacePointBase pe, double lineWidth, double capLength)
        {
            AddLine2D(pa, pe, lineWidth);
            double angle = GeoTool.Get().PointDirection(pa, pe);
            double capRight = angle + ((135.0 / 180.0) * Math.PI);
            double capLeft = angle + ((225.0 / 180.0) * Math.PI);
            GeoPoint pointCapRight = new GeoPoint();
            _ = GeoTool.Get().CalculatePointVector(pe, capLength, capRight, ref pointCapRight);
            AddLine2D(pe, pointCapRight, lineWidth);
            GeoPoint pointCapLeft = new GeoPoint();
            _ = GeoTool.Get().CalculatePointVector(pe, capLength, capLeft, ref pointCapLeft);
            AddLine2D(pe, pointCapLeft, lineWidth);
        }
        public override void AddLine2D(InterfacePointBase pa, InterfacePointBase pe)
        {
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetCoord(pa.X, pa.Y, 0);
            newline.Vertex2.SetCoord(pe.X, pe.Y, 0);
            this.AddToList2D(newline);
        }
        /// <summary>
        /// Lines given in 3D still go to the 2D list, except in the overloads that take display3D.
        /// </summary>
        public override void AddLine3D(double pax, double pay, double paz, double pex, double pey, double pez)
        {
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetCoord(pax, pay, paz);
            newline.Vertex2.SetCoord(pex, pey, pez);
            this.AddToList2D(newline);
        }
        public override void AddLine3D(double pax, double pay, double paz, double pex, double pey, double pez, double width)
        {
            this.AddLineWidth(width);
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetCoord(pax, pay, paz);
            newline.Vertex2.SetCoord(pex, pey, pez);
            this.AddToList2D(newline);
        }
        public override void AddLine3D(InterfacePointBase pa, InterfacePointBase pe)
        {
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetData(pa);
            newline.Vertex2.SetData(pe);
            this.AddToList2D(newline);
        }
        /// <summary>
        /// display3D sets both the flag on the line and the list that receives it. A 3D line goes
        /// only to the 3D list.
        /// </summary>
        public override void AddLine3D(InterfacePointBase pa, InterfacePointBase pe, bool display3D)
        {
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetData(pa);
            newline.Vertex2.SetData(pe);
            if (display3D)
            {
                newline.Display3D = true;
                this.AddToList3D(newline);
            }
            else
            {
                newline.Display3D = false;
                this.AddToList2D(newline);
            }
        }
        /// <summary>
        /// The width is stored on the line itself, and the line goes to the 3D list when display3D
        /// is set, otherwise to the 2D list.
        /// </summary>
        public override void AddLine3D(InterfacePointBase pa, InterfacePointBase pe, double width, bool display3D)
        {
            displayObjectLine3D newline = new displayObjectLine3D();
            newline.Vertex1.SetData(pa);
            newline.Vertex2.SetData(pe);
            newline.Width = width;
            newline.Display3D = display3D;
            if (display3D)
                this.AddToList3D(newline);
            else
                this.AddToList2D(newline);
        }
        /// <summary>
        /// Triangles from each of these three overloads go to both views through AddToList23D.
        /// </summary>
        public override void AddTriangle3D(InterfacePointBase v1, InterfacePointBase v2, InterfacePointBase v3)
        {
            displayObjectTriangle3D newtri = new displayObjectTriangle3D();
            newtri.Vertex1.SetData(v1);
            newtri.Vertex2.SetData(v2);
            newtri.Vertex3.SetData(v3);
            this.AddToList23D(newtri);
        }
        public override void AddTriangle3D(valtenia.VectorGeometry.Point v1, valtenia.VectorGeometry.Point v2, valtenia.VectorGeometry.Point v3)
        {
            displayObjectTriangle3D newtri = new displayObjectTriangle3D();
            newtri.Vertex1.SetData(v1);
            newtri.Vertex2.SetData(v2);
            newtri.Vertex3.SetData(v3);
            this.AddToList23D(newtri);
        }
        public override void AddTriangle3D(Triangle addtri)
        {
            displayObjectTriangle3D newtri = new displayObjectTriangle3D();
            newtri.Vertex1.SetData(addtri.Vertex1);
            newtri.Vertex2.SetData(addtri.Vertex2);
            newtri.Vertex3.SetData(addtri.Vertex3);
            this.AddToList23D(newtri);
        }
        /// <summary>
        /// 2D-only triangle that takes over the source triangle's color.
        /// </summary>
        public override void AddTriangle2DONLY(Triangle addtri)
        {
            displayObjectTriangle3D newtri = new displayObjectTriangle3D();
            newtri.Vertex1.SetData(addtri.Vertex1);
            newtri.Vertex2.SetData(addtri.Vertex2);
            newtri.Vertex3.SetData(addtri.Vertex3);
            newtri.col = addtri.Color;
            this.AddToList2D(newtri);
        }


        /// <summary>
        /// Uses the colored triangle type, and the given color becomes its fill color.
        /// AddShadedTriangle2DONLY calls this with the shaded color.
        /// </summary>
        public override void AddTriangleWithColor2DONLY(Triangle addtri, System.Drawing.Color col)
        {
            displayObjectColoredTriangle3D newtri = new displayObjectColoredTriangle3D();
            newtri.Vertex1.SetData(addtri.Vertex1);
            newtri.Vertex2.SetData(addtri.Vertex2);
            newtri.Vertex3.SetData(addtri.Vertex3);
            newtri.FillColor = col;
            this.AddToList2D(newtri);
        }
        /// <summary>
        /// Converts both angles from degrees to radians and builds a direction tilted by elevation
        /// above the horizontal plane. x and y are swapped in the vector, so azimuth 0 points along
        /// +Y and 90 along +X; azimuth 90 with elevation 0 gives (1, 0, 0). Because the fields are
        /// static, the change applies to all later shading in every instance.
        /// </summary>
        public static void SetShadedTriangleLightVector(double azimuth, double elevation, double contrast)
        {
            azimuth = (azimuth / 180.0) * Math.PI;
            elevation = (elevation / 180.0) * Math.PI;
            double z = Math.Sin(elevation);
            double cos_elevation = Math.Cos(elevation);
            double x = cos_elevation * Math.Cos(azimuth);
            double y = cos_elevation * Math.Sin(azimuth);
            ShadedTriangleLightVector = new Vector3d(y, x, z).Normalize();
            ShadedTriangleContrast = contrast;
            try
            {
                // If CoordDirection throws, the azimuth falls back to 0; the light vector has
                // already been replaced by then.
                ShadedTriangleAzimuth = GeoTool.Get().CoordDirection(0.0, 0.0, y, x);
            }
            catch
            {
                ShadedTriangleAzimuth = 0.0;
            }
            ShadedTriangleElevation = elevation;
        }
        public static System.Drawing.Color GetShadedTriangleColor(Triangle addtri, System.Drawing.Color coltri)
        {
            // A normal with all three components zero skips shading and returns magenta.
            if ((addtri.NormalVector.X != 0) || (addtri.NormalVector.Y != 0) || (addtri.NormalVector.Z != 0))
            {
                Vector3d normalvector = addtri.NormalVector.Normalize();
                // A negative Z component is made positive before the angle to the light is taken.
                if (normalvector.Z < 0)
                {
                    normalvector.Z *= -1;
                }
                // parvalue is 1 over the contrast, and stays 1 for a contrast of 0.
                double parvalue = 1.0f;
                if (ShadedTriangleContrast != 0)
                {
                    parvalue = 1.0 / ShadedTriangleContrast;
                }
                double anglelight = Math.Abs(Vector3d.Angle(normalvector, ShadedTriangleLightVector));
                // dim is 1 minus the angle divided by 1.6 times parvalue. With contrast 1 and an
                // angle of 0.8, dim is 1 minus 0.5, which is 0.5. With contrast 2 the divisor
                // drops to 0.8, so the same angle gives a dim of 0.
                double dim = 1.0f - (anglelight / (1.6 * parvalue));
                Color newcol = HSLColor.Darken(coltri, dim);
                return newcol;
            }
            return Color.Magenta;
        }
        /// <summary>
        /// Computes the same dimmed color as GetShadedTriangleColor and queues a 2D colored
        /// triangle with it. A zero normal queues nothing, and any exception is swallowed, so
        /// nothing is added in that case either.
        /// </summary>
        public override void AddShadedTriangle2DONLY(Triangle addtri, System.Drawing.Color coltri)
        {
            try
            {
                if ((addtri.NormalVector.X != 0) || (addtri.NormalVector.Y != 0) || (addtri.NormalVector.Z != 0))
                {
                    Vector3d normalvector = addtri.NormalVector.Normalize();
                    if (normalvector.Z < 0)
                    {
                        normalvector.Z *= -1;
                    }
                    double parvalue = 1.0f;
                    if (ShadedTriangleContrast != 0)
                    {
                        parvalue = 1.0 / ShadedTriangleContrast;
                    }
                    double anglelight = Math.Abs(Vector3d.Angle(normalvector, ShadedTriangleLightVector));
                    double dim = 1.0f - (anglelight / (1.6 * parvalue));
                    Color newcol = HSLColor.Darken(coltri, dim);
                    this.AddTriangleWithColor2DONLY(addtri, newcol);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Defaults to drawing triangle names by option, with a text size of 1.0.
        /// </summary>
        public override void AddTriangulationContainer3D(TriangulationContainer container)
        {
            AddTriangulationContainer3D(container, true, 1.0);
        }
        /// <summary>
        /// Switches UseDGMOption on so the name options take effect, and sends the container to
        /// both lists.
        /// </summary>
        public override void AddTriangulationContainer3D(TriangulationContainer container, bool drawTriangleNameByOption, double triangleNameTextSize)
        {
            displayObjectTriangleContainer3D newtricontainer = new displayObjectTriangleContainer3D();
            newtricontainer.Container = container;
            newtricontainer.UseDGMOption = true;
            newtricontainer.dgmOptionTriangleName = drawTriangleNameByOption;
            newtricontainer.dgmOptionTriangleTextSize = triangleNameTextSize;
            this.AddToList23D(newtricontainer);
        }
        /// <summary>
        /// 3D-only entry. A missing group space is replaced by a new DefaultGroupSpace, one
        /// instance per call.
        /// </summary>
        public override void AddModelPrefab(
            System.Windows.Media.Media3D.Transform3DGroup transform,
            HelixToolkit.Wpf.SharpDX.Geometry3D model,
            HelixToolkit.Wpf.SharpDX.Material material,
            object connectedObject,
            alveRo.IGroupSpace groupSpace = null,
            string postEffects = null,
            SharpDX.Direct3D11.CullMode cullMode = SharpDX.Direct3D11.CullMode.None,
            bool flipNormals = false, int depthBias = 0)
        {
            AddToList3D(new DisplayObjectModelPrefab(
                transform, model, material, connectedObject, groupSpace ?? new DefaultGroupSpace(),
                postEffects, cullMode, flipNormals, depthBias
            ));
        }

        public override void AddPoints3D(
            IEnumerable<System.Windows.Media.Media3D.Point3D> points,
            float radius,
            Color color,
            object connectedObject,
            alveRo.IGroupSpace groupSpace = null,
            bool basePlateRelevant = true)
        {
            AddToList3D(new DisplayObjectPointCollection3D(
                points, radius, color, connectedObject, groupSpace ?? new DefaultGroupSpace(), basePlateRelevant
            ));
        }

        /// <summary>
        /// Every setting is passed straight to the constructor in order. The group space default
        /// works as in AddModelPrefab.
        /// </summary>
        public override void AddEdgeCollection3D(
            IEnumerable<(System.Windows.Media.Media3D.Point3D, System.Windows.Media.Media3D.Point3D)> edges,
            Color color, double thickness = 0.2, object connectedObject = null,
            alveRo.IGroupSpace groupSpace = null,
            DashStyle dashStyle = DashStyle.Solid, alveRo.ArrowTips arrowTip = alveRo.ArrowTips.None,
            double arrowTipSize = 0.4, bool fixedSize = true, bool xRay = false, bool basePlateRelevant = true)
        {
            AddToList3D(new DisplayObjectEdgeCollection3D(
                edges, color, thickness, connectedObject, groupSpace ?? new DefaultGroupSpace(), dashStyle,
                arrowTip, arrowTipSize, fixedSize, xRay, basePlateRelevant
            ));
        }

        public override void AddBillboard3D(
            IReadOnlyList<alveRo.ViewerTextInfo> texts,
            HelixToolkit.Wpf.SharpDX.TextureModel texture,
            IReadOnlyList<alveRo.ViewerImageInfo> images,
            object connectedObject,
            alveRo.IGroupSpace groupSpace = null)
        {
            AddToList3D(new DisplayObjectBillboard(
                texts, texture, images, connectedObject, groupSpace ?? new DefaultGroupSpace()
            ));
        }

        /// <summary>
        /// Variant for the 3D list only. UseDGMOption is not set, and opacity, connected object,
        /// type filter and extra Z offset are stored instead.
        /// </summary>
        public override void AddTriangulationContainer3DOnly3D(TriangulationContainer container, bool drawName, double opacity, object connectedObject,
                                                                 solvino.QuantityTypes drawGroupByType = solvino.QuantityTypes.Undefined, double additionalOffsetZ = 0)
        {
            displayObjectTriangleContainer3D newtricontainer = new displayObjectTriangleContainer3D();
            newtricontainer.Container = container;
            newtricontainer.Opacity = opacity;
            newtricontainer.ConnectedObject = connectedObject;
            newtricontainer.DrawGroupByType = drawGroupByType;
            newtricontainer.AdditionalOffsetZ = additionalOffsetZ;
            this.AddToList3D(newtricontainer);
        }
        /// <summary>
        /// Goes to both lists and is returned so the caller can keep it. Name drawing is off by
        /// default.
        /// </summary>
        public override displayObjectTriangleCalculation3D AddTriangulationCalculation3D(TriangulationNeighbourTool calculation,
                                            bool drawTriangleNameByOption = false, double triangleNameTextSize = 1.0)
        {
            displayObjectTriangleCalculation3D newtricalculation = new displayObjectTriangleCalculation3D();
            newtricalculation.UseDGMOption = true;
            newtricalculation.dgmOptionTriangleName = drawTriangleNameByOption;
            newtricalculation.dgmOptionTriangleTextSize = triangleNameTextSize;
            newtricalculation.Calculation = calculation;
            this.AddToList23D(newtricalculation);
            return newtricalculation;
        }
        /// <summary>
        /// The corners are stored exactly as given, without normalization.
        /// </summary>
        public override void AddRectangle(double xa, double ya, double xe, double ye)
        {
            displayObjectRectangle2D newrec = new displayObjectRectangle2D();
            newrec.XA = xa;
            newrec.YA = ya;
            newrec.XE = xe;
            newrec.YE = ye;
            this.AddToList2D(newrec);
        }
        public override void AddRectangle(double xa, double ya, double xe, double ye, double linewith)
        {
            this.AddLineWidth(linewith);
            displayObjectRectangle2D newrec = new displayObjectRectangle2D();
            newrec.XA = xa;
            newrec.YA = ya;
            newrec.XE = xe;
            newrec.YE = ye;
            this.AddToList2D(newrec);
        }
        /// <summary>
        /// Builds a closed polyline through the four corners (xa,ya), (xe,ya), (xe,ye) and (xa,ye),
        /// so the rectangle can carry transparency through the polyline path.
        /// </summary>
        public override void AddRectangleWithTransparency(double xa, double ya, double xe, double ye, double linewith, double transparency)
        {
            GeoObjectPolyline newpoly = new GeoObjectPolyline();
            GeoPoint pa = newpoly.AddPoint(xa, ya);
            GeoPoint pe = newpoly.AddPoint(xe, ya);
            GeoPoint pm = newpoly.AddPoint(xe, ye);
            GeoPoint pem = newpoly.AddPoint(xa, ye);
            _ = newpoly.Close();
            this.AddPolyline2D(newpoly, linewith, transparency);
        }
        public override void AddCurve(galvoTo.IFToolClassComplexCurve curve)
        {
            DisplayObjectCurveTool newCurve = new DisplayObjectCurveTool(curve);
            this.AddToList2D(newCurve);
        }
        public override void AddPolyline2D(GeoObjectPolyline pline, double width)
        {
            this.AddLineWidth(width);
            AddPolyline2D(pline);
        }
        /// <summary>
        /// fix is passed to SetIsNoVisibilityCheck on the new polyline entry.
        /// </summary>
        public override void AddPolyline2D(GeoObjectPolyline pline, double width, bool fix)
        {
            this.AddLineWidth(width);
            displayObjectPolyline2D newpoly = new displayObjectPolyline2D();
            newpoly.Polyline = pline;
            newpoly.SetIsNoVisibilityCheck(fix);
            this.AddToList2D(newpoly);
        }
        /// <summary>
        /// Transparency is cast to int, so a value of 49.9 becomes 49.
        /// </summary>
        public override void AddPolyline2D(GeoObjectPolyline pline, double width, double transparency)
        {
            this.AddLineWidth(width);
            displayObjectPolyline2D newpoly = new displayObjectPolyline2D();
            newpoly.Polyline = pline;
            newpoly.Transparency = (int)transparency;
            this.AddToList2D(newpoly);
        }
        public override void AddPolyline2DWithStandardHatch(GeoObjectPolyline pline, double width, double transparency)
        {
            this.AddLineWidth(width);
            displayObjectPolyline2D newpoly = new displayObjectPolyline2D();
            newpoly.Polyline = pline;
            newpoly.Transparency = (int)transparency;
            newpoly.UseHatchPattern = displayObjectPolyline2D.HatchPattern.Standard;
            this.AddToList2D(newpoly);
        }
        public override void AddPolyline2DWithTransparency(GeoObjectPolyline pline, double transparency)
        {
            displayObjectPolyline2D newpoly = new displayObjectPolyline2D();
            newpoly.Polyline = pline;
            newpoly.Transparency = (int)transparency;
            this.AddToList2D(newpoly);
        }
        public override void AddPolyline2D(GeoObjectPolyline pline)
        {
            displayObjectPolyline2D newpoly = new displayObjectPolyline2D();
            newpoly.Polyline = pline;
            this.AddToList2D(newpoly);
        }
        /// <summary>
        /// holes must not be null, because its Count is read. An empty list simply adds no holes.
        /// </summary>
        public override void AddShadowPolyline2D(GeoObjectPolyline outline, List<GeoObjectPolyline> holes, double width, int count, System.Drawing.Color col, double transparency)
        {
            displayObjectShadowPolyline2D newshadow = new displayObjectShadowPolyline2D();
            newshadow.Outline = outline;
            newshadow.ShadowWidth = width;
            newshadow.ShadowCount = count;
            newshadow.ShadowColor = col;
            newshadow.ShadowTransparency = transparency;
            if (holes.Count > 0)
            {
                newshadow.Holes.AddRange(holes);
            }
            this.AddToList2D(newshadow);
        }
        /// <summary>
        /// Returns the new clipping entry. A previous entry passed as toRemove is stored on the new
        /// one.
        /// </summary>
        public override displayObjectClippingPolyline2D AddOrRemoveClippingPolyline2D(GeoObjectPolyline pline,
                                                                           displayObjectClippingPolyline2D toRemove)
        {
            displayObjectClippingPolyline2D newclip = new displayObjectClippingPolyline2D();
            newclip.Polyline = pline;
            newclip.RemoveClipping = toRemove;
            this.AddToList2D(newclip);
            return newclip;
        }
        public override void AddConnectedCurve2D(GeoConnectedCurve curve, double width, bool close)
        {
            this.AddConnectedCurve2D(curve, width);
        }
        public override void AddConnectedCurve2D(GeoConnectedCurve curve, double width)
        {
            this.AddLineWidth(width);
            this.AddConnectedCurve2D(curve);
        }
        public override void AddConnectedCurve2D(GeoConnectedCurve curve)
        {
            this.AddConnectedCurve2D(curve, false);
        }
        /// <summary>
        /// The fill-mode color check flag is stored on the entry. The overloads without it pass
        /// false.
        /// </summary>
        public override void AddConnectedCurve2D(GeoConnectedCurve curve, bool forceCheckColorDefinitionAtFillMode)
        {
            displayObjectConnectedCurve2D newpoly = new displayObjectConnectedCurve2D();
            newpoly.ConnectedCurve = curve;
            newpoly.ForceCheckColorDefinitionAtFillMode = forceCheckColorDefinitionAtFillMode;
            this.AddToList2D(newpoly);
        }
        /// <summary>
        /// Converts the outline and each hole from a polyline into a connected curve and delegates,
        /// so both overloads queue the same object type.
        /// </summary>
        public override void AddAreaWithHoles2D(GeoObjectPolyline outline, List<GeoObjectPolyline> holes, bool forceCheckColorDefinitionAtFillMode = false)
        {
            GeoConnectedCurve tempOutlineCurve = new GeoConnectedCurve();
            tempOutlineCurve.AddCurvesAddPolylinePoints(outline);
            List<GeoConnectedCurve> temphole = new List<GeoConnectedCurve>();
            foreach (GeoObjectPolyline tmphole in holes)
            {
                GeoConnectedCurve tmpCloneCurve = new GeoConnectedCurve();
                tmpCloneCurve.AddCurvesAddPolylinePoints(tmphole);
                temphole.Add(tmpCloneCurve);
            }
            this.AddAreaWithHoles2D(tempOutlineCurve, temphole, forceCheckColorDefinitionAtFillMode);
        }
        public override void AddAreaWithHoles2D(GeoConnectedCurve outline, List<GeoConnectedCurve> holes, bool forceCheckColorDefinitionAtFillMode = false)
        {
            displayObjecAreaWithHoles2D newpoly = new displayObjecAreaWithHoles2D();
            newpoly.OutLineCurve = outline;
            newpoly.HoleLineList.AddRange(holes);
            newpoly.ForceCheckColorDefinitionAtFillMode = forceCheckColorDefinitionAtFillMode;
            this.AddToList2D(newpoly);
        }
        public override void AddCircle2D(double xc, double yc, double radius, double width)
        {
            this.AddLineWidth(width);
            this.AddCircle2D(xc, yc, radius);
        }
        public override void AddCircle2D(double xc, double yc, double radius)
        {
            displayObjectCircle2D newcircle = new displayObjectCircle2D();
            newcircle.Center.SetCoord(xc, yc);
            newcircle.Radius = radius;
            this.AddToList2D(newcircle);
        }
        /// <summary>
        /// Keeps the given arc and sets UseOriginalData. The other arc overloads create a new arc
        /// from the end points and radius and discard the result of Create.
        /// </summary>
        public override displayObjectArc2D AddArc2D(GeoArc arc)
        {
            displayObjectArc2D newarc = new displayObjectArc2D();
            newarc.Arc = arc;
            newarc.UseOriginalData = true;
            this.AddToList2D(newarc);
            return newarc;
        }
        public override displayObjectArc2D AddArc2D(InterfacePointBase pa, InterfacePointBase pe, double radius)
        {
            displayObjectArc2D newarc = new displayObjectArc2D();
            newarc.Arc = new GeoArc();
            _ = newarc.Arc.Create(pa.X, pa.Y, pe.X, pe.Y, radius);
            this.AddToList2D(newarc);
            return newarc;
        }
        public override displayObjectArc2D AddArc2D(InterfacePointBase pa, InterfacePointBase pe, double radius, double width)
        {
            this.AddLineWidth(width);
            displayObjectArc2D newarc = new displayObjectArc2D();
            newarc.Arc = new GeoArc();
            _ = newarc.Arc.Create(pa.X, pa.Y, pe.X, pe.Y, radius);
            this.AddToList2D(newarc);
            return newarc;
        }
        public override displayObjectArc2D AddArc2D(double xa, double ya, double xe, double ye, double radius)
        {
            displayObjectArc2D newarc = new displayObjectArc2D();
            newarc.Arc = new GeoArc();
            _ = newarc.Arc.Create(xa, ya, xe, ye, radius);
            this.AddToList2D(newarc);
            return newarc;
        }
        public override displayObjectArc2D AddArc2D(double xa, double ya, double xe, double ye, double radius, double width)
        {
            this.AddLineWidth(width);
            displayObjectArc2D newarc = new displayObjectArc2D();
            newarc.Arc = new GeoArc();
            _ = newarc.Arc.Create(xa, ya, xe, ye, radius);
            this.AddToList2D(newarc);
            return newarc;
        }
        public override void AddDirectDraw2D(garvotor_interface_drawable_directmode obj)
        {
            displayObjectDirectDraw newobj = new displayObjectDirectDraw();
            newobj.DirectDrawObject = obj;
            this.AddToList2D(newobj);
        }
        /// <summary>
        /// Forwards with both offsets at 0; the matrix point is set only by the overloads that take
        /// one.
        /// </summary>
        public override void AddInfoTextFrame(string textstring, double textsize, double xpos, double ypos,
                                        drawDirectToCanvasTextFrame.ColorSchemeDefinition color)
        {
            drawDirectToCanvasTextFrame newobj = new drawDirectToCanvasTextFrame();
            newobj.SetData(xpos, ypos, textstring, textsize, 0, 0);
            newobj.SetColorScheme(color);
            this.AddDrawDirectToCanvas(newobj);
        }
        public override void AddInfoTextFrame(string textstring, double textsize, double xpos, double ypos, int matrixpoint,
                                        drawDirectToCanvasTextFrame.ColorSchemeDefinition color)
        {
            drawDirectToCanvasTextFrame newobj = new drawDirectToCanvasTextFrame();
            newobj.SetData(xpos, ypos, textstring, textsize, 0, 0);
            newobj.SetColorScheme(color);
            newobj.SetMatrixPoint(matrixpoint);
            this.AddDrawDirectToCanvas(newobj);
        }
        public override void AddInfoTextFrame(string textstring, double textsize, double xpos, double ypos, int offsetx, int offsety, int matrixpoint,
                                        drawDirectToCanvasTextFrame.ColorSchemeDefinition color)
        {
            drawDirectToCanvasTextFrame newobj = new drawDirectToCanvasTextFrame();
            newobj.SetData(xpos, ypos, textstring, textsize, offsetx, offsety);
            newobj.SetColorScheme(color);
            newobj.SetMatrixPoint(matrixpoint);
            this.AddDrawDirectToCanvas(newobj);
        }
        /// <summary>
        /// The drawing object also becomes the entry's connected object.
        /// </summary>
        public override void AddDrawDirectToCanvas(GraphicCanvasDrawingObjectInterface obj)
        {
            displayObjectDrawDirectToCanvas newobj = new displayObjectDrawDirectToCanvas();
            newobj.DrawingObject = obj;
            newobj.ConnectedObject = obj;
            this.AddToList2D(newobj);
        }
        /// <summary>
        /// Links the child back through ParentDisplayList and queues it as a single wrapped 2D
        /// entry, returning the wrapper.
        /// </summary>
        public override displayObjectList AddDisplayList(localDisplayList displaylist)
        {
            displayObjectList dldWrapper = new displayObjectList();
            dldWrapper.DisplayList = displaylist;
            dldWrapper.ConnectedObject = null;
            displaylist.ParentDisplayList = this;
            this.AddToList2D(dldWrapper);
            return dldWrapper;
        }
        public override void AddDisplayList(localDisplayList displaylist, object connectedobj)
        {
            displayObjectList dldWrapper = new displayObjectList();
            dldWrapper.DisplayList = displaylist;
            dldWrapper.ConnectedObject = connectedobj;
            displaylist.ParentDisplayList = this;
            this.AddToList2D(dldWrapper);
        }
        /// <summary>
        /// Registers the object and then redraws its buffer.
        /// </summary>
        public override void AddAndDrawBufferedObject(garvotor_interface_bufferedDrawable connectedobj)
        {
            this.AddBufferedObject(connectedobj);
            connectedobj.GetDrawDataBuffer().Redraw();
        }
        /// <summary>
        /// The module creates the buffered entry. When an object node is current, that node and its
        /// drawing priority are copied onto the buffer. Any exception, including one from a null
        /// module, is swallowed.
        /// </summary>
        public override void AddBufferedObject(garvotor_interface_bufferedDrawable connectedobj)
        {
            try
            {
                displayBufferedObject newbufferobj = this.ModuleGraphic.AddBufferedObject(connectedobj);
                if (this.CurrentObjectNode != null)
                {
                    newbufferobj.GetDrawDataBuffer().CurrentObjectNode = this.CurrentObjectNode;
                    newbufferobj.GetDrawDataBuffer().DrawingPriority = this.CurrentObjectNode.GetDrawingPriority();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removal goes through the object's own buffer rather than through the module.
        /// </summary>
        public override void RemoveBufferedObject(garvotor_interface_bufferedDrawable connectedobj)
        {
            connectedobj.GetDrawDataBuffer().Remove();
        }
        /// <summary>
        /// The shorter overloads fill in empty names, no clearing and no DWG export.
        /// </summary>
        public override DrawingLayer AddSelectionLayerByObject(object keyobject)
        {
            return AddSelectionLayerByObject(keyobject, "", "", "", "", "", false, false, "");
        }
        public override DrawingLayer AddSelectionLayerByObject(object keyobject, bool clearObjects)
        {
            return AddSelectionLayerByObject(keyobject, "", "", "", "", "", clearObjects, false, "");
        }
        public override DrawingLayer AddSelectionLayerByObject(object keyobject, string name, string category, string module)
        {
            return AddSelectionLayerByObject(keyobject, name, category, module, "", "", false, false, "");
        }
        /// <summary>
        /// Forwards to the module's main data source, which returns the layer.
        /// </summary>
        public DrawingLayer AddSelectionLayerByObject(object keyobject, string name, string category, string module, string layertreemain, string layertreeentry, bool clearObjects,
                                                        bool isDWGEXPORT = false, string dwgexportlayer = "")
        {
            return this.ModuleGraphic.MainDataSource.AddSelectionLayerByObject(keyobject, name, category, module, layertreemain, layertreeentry, clearObjects,
                                                                                isDWGEXPORT, dwgexportlayer);
        }
        /// <summary>
        /// Same as AddSelectionLayerByObject, with DWG export switched on and the given DWG layer
        /// name.
        /// </summary>
        public override DrawingLayer AddSelectionAndDWGLayerByObject(object keyobject, string name, string category, string module, string dwglayername = "")
        {
            return AddSelectionLayerByObject(keyobject, name, category, module, "", "", false, true, dwglayername);
        }
        /// <summary>
        /// Visits the top-level entries of both lists. A group loses the layer from its own set,
        /// but its contents are not visited by this method. Instances present in both lists are
        /// visited twice, and the second Remove returns false.
        /// </summary>
        public override void RemoveLayerFromDisplayObjects(DrawingLayer delLayer)
        {
            foreach (displayListVisibleObjectBase obj in this.listOfObjects)
            {
                bool x = obj.connectedLayers.Remove(delLayer.Key);
            }
            foreach (displayListVisibleObjectBase obj in this.listOfObjects3D)
            {
                bool x = obj.connectedLayers.Remove(delLayer.Key);
            }
        }
        /// <summary>
        /// Removes each of the given layers from each top-level entry of both lists.
        /// </summary>
        public override void RemoveLayerFromDisplayObjects(List<DrawingLayer> delLayers)
        {
            foreach (displayListVisibleObjectBase obj in this.listOfObjects)
            {
                foreach (DrawingLayer delLayer in delLayers)
                {
                    bool x = obj.connectedLayers.Remove(delLayer.Key);
                }
            }
            foreach (displayListVisibleObjectBase obj in this.listOfObjects3D)
            {
                foreach (DrawingLayer delLayer in delLayers)
                {
                    bool x = obj.connectedLayers.Remove(delLayer.Key);
                }
            }
        }
        /// <summary>
        /// When additional layers are active, every current layer is copied onto the new entry and
        /// its visibility bit is refreshed; otherwise the entry is left unchanged.
        /// </summary>
        private void AddLayersToObject(displayListVisibleObjectBase displayObject)
        {
            if (this.UseAdditionLayer)
            {
                foreach (KeyValuePair<object, DrawingLayer> additionalLayer in this.CurrentAdditionLayers)
                {
                    displayObject.connectedLayers.Add(additionalLayer.Key, additionalLayer.Value);
                }
                SetLayerVisibilityBit(displayObject);
            }
        }
        /// <summary>
        /// Refreshes the visibility bit of every top-level entry in both lists.
        /// </summary>
        public override void SetLayerVisibilityOnDisplayObject()
        {
            foreach (displayListVisibleObjectBase obj in this.listOfObjects)
            {
                SetLayerVisibilityBit(obj);
            }
            foreach (displayListVisibleObjectBase obj in this.listOfObjects3D)
            {
                SetLayerVisibilityBit(obj);
            }
        }
        private void SetLayerVisibilityBit(displayListVisibleObjectBase displayObject)
        {
            displayObject.SetLayerVisibilityBit();
        }
        /// <summary>
        /// Looks up each key in turn through the single-key method.
        /// </summary>
        public override void SetFollowingObjectsToSelectionLayers(List<object> keyobjectlist)
        {
            foreach (object keyobject in keyobjectlist)
            {
                SetFollowingObjectsToSelectionLayer(keyobject);
            }
        }
        /// <summary>
        /// Finds the layer for the key object in the global table and adds it once, under the
        /// layer's own key, then turns tagging on. Any exception from the lookup or the add is
        /// swallowed, leaving the set as it was.
        /// </summary>
        public override void SetFollowingObjectsToSelectionLayer(object keyobject)
        {
            try
            {
                DrawingLayer layer = this.ModuleGraphic.MainDataSource.GlobalLayerTable[keyobject];
                if (!CurrentAdditionLayers.ContainsKey(layer.Key))
                {
                    bool x = this.CurrentAdditionLayers.TryAdd(layer.Key, layer);
                    UseAdditionLayer = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Empties the set and turns tagging off. Entries that were already tagged keep their
        /// layers.
        /// </summary>
        public override void SetNoObjectsToSelectionLayer()
        {
            CurrentAdditionLayers.Clear();
            UseAdditionLayer = false;
        }
        /// <summary>
        /// Walks a copy of the 2D list, so entries added while measuring do not disturb the loop.
        /// Each entry reports its bounds into minmax, entries held only in the 3D list are not
        /// counted, and the method always returns true.
        /// </summary>
        public override bool CallSetMinMax(Extents2D minmax)
        {
            foreach (displayListVisibleObjectBase subobj in this.listOfObjects.ToList<displayListVisibleObjectBase>())
            {
                subobj.SetMinMax(ref minmax);
            }
            return true;
        }
        /// <summary>
        /// Returns the marker so the caller can keep it.
        /// </summary>
        public override displayListExportLayerInfo AddExportLayerInfo(string objecttype, string layername, System.Drawing.Color col)
        {
            displayListExportLayerInfo layerinfo = new displayListExportLayerInfo();
            layerinfo.ObjectType = objecttype;
            layerinfo.LayerName = layername;
            layerinfo.ObjectColor = col;
            this.AddToList2D(layerinfo);
            return layerinfo;
        }

        /// <summary>
        /// Queues an inactive marker for the given object type, which ends the export layer
        /// information set for it.
        /// </summary>
        public override displayListExportLayerInfo DisableExportLayerInfo(string objecttype)
        {
            displayListExportLayerInfo layerinfo = new displayListExportLayerInfo();
            layerinfo.ObjectType = objecttype;
            layerinfo.IsActive = false;
            this.AddToList2D(layerinfo);
            return layerinfo;
        }
    }
}
