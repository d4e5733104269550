/*
 * Registers editable triangulations, display items, points, edges, polylines and prefabs as leaves
 * in a node tree, and returns the editor from each public builder so calls can be chained. Each
 * new item is buffered for drawing with AddBuffered. Pickable points feed a shared snapping
 * structure, and protected points are collected in _protectedPoints. Mouse and key events from the
 * 3D control hit-test under the cursor with the current mode's filter and pass the result to the
 * active editor mode. Any undo object a mode returns goes onto an undo stack that clears the redo
 * stack, and Apply pushes every editable's changes through the point factory.
 */
using zendaZa;
using System;
using lorlaZa;
using GeometrieManager;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using System.Xml.Linq;
using valtenia;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using HelixToolkit.Wpf.SharpDX;
using solsaBex;
using bridaVik.DataStructures;
using solvino;
using solvino.drareTra;
using solvino.lorlaZa;
using solvino.zalroRia;
using static solvino.zalroRia.MeshMedic;
using fennoNor.garvotor_system;
using static alveRo.Control3D;
using Newtonsoft.Json;
using torvaRel;
using zalroRia;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        /// <summary>
        /// Builds one subtree per container: a named node holding Editable and Trash leaves, a
        /// Triangulation node with Mesh, Free and Complex wireframe leaves, and a Normals leaf.
        /// </summary>
        public TriangulationEditor AddEditable(TriangulationContainer container, string name, Color col, double opacity = 0.6, int parentId = -1, IReadOnlyList<string> viewerProperties = null)
        {
            if (container is null)
                throw new ArgumentNullException(nameof(container));

            // Only the first call initializes snapping, and it uses that call's container; later
            // editables skip Initialize.
            if (!_pointSnapping.Initialized)
            {
                _pointSnapping.Initialize(container);
            }

            var editable = new EditableItem(container, col, name, this, opacity);

            if (viewerProperties != null)
            {
                editable.AddViewerProperties(viewerProperties);
            }

            UpdateTriangulationCombobox(editable);

            // -1 is the sentinel for the editable root, so AddEditable(c, "A", col) lands under
            // EditableRootId.
            parentId = parentId == -1 ? EditableRootId : parentId;
            var root = AddChildNode(parentId, name, true, true, true);
            var edit = AddLeaf(root, editable, "Editable", true, true);
            var trash = AddLeaf(root, editable.Trash, "Trash", true, true);

            // Besides its own leaves, each editable and its trash are also registered with the
            // shared pseudo groups.
            _pseudoEditables.AddChild(editable);
            _pseudoTrashCans.AddChild(editable.Trash);

            var disp = AddChildNode(root, "Triangulation", true, false, true);

            DisplayItem displayItem = new(editable.WireFrame.DefaultIndicator, this);
            DisplayItem freeItem = new(editable.WireFrame.FreeIndicator, this);
            DisplayItem complexItem = new(editable.WireFrame.ComplexIndicator, this);

            var mesh = AddLeaf(disp, displayItem, "Mesh", true, true);
            var free = AddLeaf(disp, freeItem, "Free", true, true);
            var complex = AddLeaf(disp, complexItem, "Complex", true, true);

            _pseudoWireFrames.AddChildren(new DisplayItem[] { displayItem, freeItem, complexItem });

            // The normals display starts hidden.
            DisplayItem normalsItem = new DisplayItem(editable.Normals, this) { Visible = false };
            AddLeaf(root, normalsItem, "Normals", false, true);
            _pseudoNormals.AddChild(normalsItem);

            AddBuffered(editable);
            AddBuffered(editable.Trash);
            AddBuffered(displayItem);
            AddBuffered(freeItem);
            AddBuffered(complexItem);
            AddBuffered(normalsItem);
            // The pseudo root is shown once a second editable exists: the first call counts 1 and
            // leaves it alone, the second counts 2 and shows it. Nothing here hides it again.
            if (GetAllTriangulations().OfType<EditableItem>().Count() > 1)
                SetNodeVisibility(this.PseudoRootId, true);

            return this;
        }

        public TriangulationEditor AddDisplayItem(garvotor_interface_drawable display, string name)
        {
            return AddDisplayItem(DisplayRootId, display, name, out _);
        }

        public TriangulationEditor AddDisplayItem(int parentId, garvotor_interface_drawable display, string name, out int id)
        {
            var disp = new DisplayItem(display, this);
            // The mesh is rescaled only when the UI scale is not 1; with UI3DScale 2 it calls
            // ScaleMesh(2).
            if (UI3DScale != 1)
                disp.ScaleMesh(UI3DScale);
            id = AddLeaf(parentId, disp, name, true, true);
            AddBuffered(disp);

            return this;
        }

        /// <summary>
        /// Adds the passed volumes as editables. Use this to consider volumes like holes and alignedtriangulations.
        /// </summary>
        public TriangulationEditor AddEditables(IEnumerable<VolumeObject3D> volumes, int parentId = -1)
        {
            // Every volume uses the fixed opacity 0.6 and the same parent node.
            foreach (var vol in volumes)
            {
                AddEditable(vol._Container, vol._Name, vol._Color, 0.6, parentId);
            }

            return this;
        }

        public TriangulationEditor AddEditables(IEnumerable<dgmHorizon> horizons)
        {
            foreach (var h in horizons)
            {
                // Horizons go under the editable root with the default opacity.
                AddEditable(h.InternalTriangulation, h.GetDisplayName(), h.IF_GetPropertyTriangleColor());
            }

            return this;
        }

        public TriangulationEditor WithPointFactory(IPointFactory factory)
        {
            if (factory is null)
                throw new ArgumentNullException(nameof(factory));

            // The factory is probed by creating one instance, and a null result rejects it. The
            // probe instance is not kept.
            if (factory.CreateInstance() is null)
                throw new ArgumentException($@"Die Fabrik liefert keine Instanzen zum auffüllen der Objekte. Konnte keine Instanz von ""{factory}"" erstellen.");

            _pointFactory = factory;

            return this;
        }

        public TriangulationEditor WithPointFactory<TPoint>(Func<TPoint> ctor) where TPoint : Point
        {
            // Wraps the constructor delegate in a DynamicPointFactory and validates it through the
            // overload above.
            return this.WithPointFactory(new DynamicPointFactory<TPoint>(ctor));
        }

        public TriangulationEditor WithTriangulationExport(ITriangulationEditorExport export)
        {
            _export = export ?? throw new ArgumentNullException(nameof(export));
            return this;
        }

        public TriangulationEditor WithRepairConstraints(IReadOnlyList<MedicModes> allowedModes)
        {
            if (allowedModes == null)
                throw new ArgumentNullException(nameof(allowedModes));

            // An empty list is rejected. ToList copies the caller's list, so later changes to it
            // do not reach _allowedRepairOptions.
            if (allowedModes.Count == 0)
                throw new ArgumentException($@"Die aufzulistenden Reparaturen dürfen nicht leer sein.""");

            _allowedRepairOptions = allowedModes.ToList().AsReadOnly();
            return this;
        }

        public TriangulationEditor AddPoints(IEnumerable<Point> points, string name, bool protect, bool pickable = true)
        {
            // Points added without a parent go under the external root.
            AddPoints(ExternalRootId, points, name, protect, pickable);

            return this;
        }

        public TriangulationEditor AddPoints(int parentNodeId, IEnumerable<Point> points, string name, bool protect, bool pickable = true)
        {
            if (points == null) throw new ArgumentNullException(nameof(points));

            // All points share one Drawable, which is wrapped in a single DisplayItem leaf.
            var drawable = new Drawable(this.UI3DScale);
            foreach (var p in points)
            {
                var point = p;

                if (protect)
                    _protectedPoints.Add(point);

                if (pickable)
                {
                    if (!_pointSnapping.Initialized)
                    {
                        // If no container has initialized snapping yet, the first pickable point
                        // initializes it.
                        _pointSnapping.Initialize(1, point);
                    }
                    _pointSnapping.Add(point); //for now non pickable duplicate points are not considered
                }

                // Pickable points are dark green and others dark gray; both are drawn at size 5.
                var indicator = pickable ? new PointIndicator(Color.DarkGreen, point, this.UI3DScale, 5f, true, true) : new PointIndicator(Color.DarkGray, point, this.UI3DScale, 5f, true, true);

                indicator.Selectable = pickable;
                indicator.Enable();

                drawable.AddDrawable(indicator);
            }

            var item = new DisplayItem(drawable, this);

            // The parent node is made visible before the leaf is added under it.
            SetNodeVisibility(parentNodeId, true);
            var node = AddLeaf(parentNodeId, item, name, true, true);
            AddBuffered(item);

            return this;
        }

        public TriangulationEditor AddPolyline(IReadOnlyList<Point> points, string name)
        {
            // Adds unprotected, pickable points under the external root and makes that root
            // visible.
            _ = AddPolyline(ExternalRootId, points, name, false, true);
            SetNodeVisibility(ExternalRootId, true);
            return this;
        }

        public TriangulationEditor AddPolyline(GeoObjectPolyline3D polyline, string name)
        {
            var points = polyline.PL;
            // Each vertex of the polyline's PL list is converted to a Point before the list
            // overload is called.
            return AddPolyline(points.Select(p => new Point(p)).ToList(), name);
        }

        public TriangulationEditor AddPolylines(IReadOnlyList<CommonDataNamedLine> polies)
        {
            if (polies == null)
                throw new ArgumentNullException(nameof(polies));

            // An empty list returns at once and adds no nodes.
            if (polies.Count == 0)
                return this;

            foreach (var pl in polies)
            {
                AddPolyline(pl.VertexList.Select(v => new Point(v)).ToList(), pl.Name);
            }

            return this;
        }

        public TriangulationEditor AddEdges(int parentNodeId, IEnumerable<Edge> edges, string name, bool protect, bool pickable = true, bool asArrows = false, bool addPoints = true)
        {
            if (edges == null) throw new ArgumentNullException(nameof(edges));

            var drawable = new Drawable(this.UI3DScale);

            // Shared endpoints are deduplicated by exact equality, so edges A-B and B-C give the
            // three indicators A, B and C. The query is lazy and runs only when addPoints is true.
            var eps = edges.SelectMany(e => e.Points).Distinct(Point.ExactPointEquality);

            if (addPoints)
            {
                foreach (var pt in eps)
                {

                    // Only distinct endpoints are protected, so each shared endpoint is added
                    // once.
                    if (protect)
                        _protectedPoints.Add(pt);

                    var pi = pickable ? new PointIndicator(Color.DarkGreen, pt, this.UI3DScale, 5f, true, false) : new PointIndicator(Color.DarkGray, pt, this.UI3DScale, 5f, true, false);
                    if (pickable)
                    {
                        if (!_pointSnapping.Initialized)
                        {
                            _pointSnapping.Initialize(1, pt);
                        }
                        _pointSnapping.Add(pt); //for now non pickable duplicate points are not considered
                    }

                    pi.Selectable = pickable;
                    pi.Enable();
                    drawable.AddDrawable(pi);
                }
            }

            // One indicator draws all edges. It is selectable only when pickable is true, and
            // asArrows controls the arrow drawing.
            var indicator = new EdgeCollectionIndicator(Color.DarkGray, this.UI3DScale, 0.5, asArrows, false, true) { Selectable = pickable };

            indicator.SetEdges(edges);
            indicator.Enable();

            drawable.AddDrawable(indicator);

            var item = new DisplayItem(drawable, this);
            AddBuffered(item);

            SetNodeVisibility(parentNodeId, true);
            var node = AddLeaf(parentNodeId, item, name, true, true);
            AddBuffered(item);

            return this;
        }

        /// <summary>
        /// Consecutive points become edges through ToEdges, so n points give the segments between
        /// neighbours.
        /// </summary>
        public TriangulationEditor AddPolyline(int parentNodeId, IReadOnlyList<Point> points, string name, bool protectpoints = false, bool pickable = true)
        {
            if (points == null) throw new ArgumentNullException(nameof(points));

            var drawable = new Drawable(this.UI3DScale);

            // This edge indicator is selectable whatever the value of pickable; only the point
            // indicators follow that flag.
            var indicator = new EdgeCollectionIndicator(Color.DarkGray, this.UI3DScale, 0.5, false, true, true) { Selectable = true };

            indicator.SetEdges(points.ToEdges());
            indicator.Enable();

            drawable.AddDrawable(indicator);

            foreach (var pt in points)
            {
                if (protectpoints)
                    _protectedPoints.Add(pt);

                if (pickable)
                {
                    if (!_pointSnapping.Initialized)
                    {
                        _pointSnapping.Initialize(1, pt);
                    }
                    _pointSnapping.Add(pt); //for now non pickable duplicate points are not considered
                }

                // Polyline vertices use a smaller size, 4, than the point sets, and only pickable
                // ones are selectable.
                var pi = new PointIndicator(Color.DarkGreen, pt, this.UI3DScale, 4f, true, false) { Selectable = pickable };
                pi.Enable();
                drawable.AddDrawable(pi);
            }

            var item = new DisplayItem(drawable, this);

            SetNodeVisibility(parentNodeId, true);
            var node = AddLeaf(parentNodeId, item, name, true, true);
            AddBuffered(item);

            return this;
        }

        /// <summary>
        /// Refreshes the data source first so the redraw sees the current data.
        /// </summary>
        public TriangulationEditor UpdateEditor()
        {
            RefreshDataSource();
            RedrawTriangulation();
            return this;
        }

        /// <summary>
        /// Adds a prefab to the passed parent node.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public TriangulationEditor AddPreFab(int parentNodeId, PreFabDrawable preafab)
        {
            if (preafab is null)
                throw new ArgumentNullException(nameof(preafab));

            // The leaf is labelled with the prefab's own Name.
            var item = new DisplayItem(preafab, this);

            SetNodeVisibility(parentNodeId, true);
            var node = AddLeaf(parentNodeId, item, preafab.Name, true, true);
            AddBuffered(item);

            return this;
        }

        /// <summary>
        /// Adds a prefab to the default display node.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public TriangulationEditor AddPreFab(PreFabDrawable prefab) => AddPreFab(DisplayRootId, prefab);

        public TriangulationEditor WithEditorModes(params IEditorMode[] modes)
        {
            if (modes is null)
                throw new ArgumentNullException(nameof(modes));

            // The active mode is switched off before the list is replaced, so no mode from the old
            // list stays active.
            SwitchEditorMode(null);

            _allModes = modes.ToArray();

            RefreshEditorModes();
            return this;
        }

        public TriangulationEditor WithEditorModes(params Func<TriangulationEditor, IEditorMode>[] modeCtors)
        {
            if (modeCtors is null)
                throw new ArgumentNullException(nameof(modeCtors));

            SwitchEditorMode(null);

            // Each factory is called with this editor, and OfType drops any factory that returned
            // null.
            _allModes = modeCtors.Select(m => m(this)).OfType<IEditorMode>().ToArray();

            RefreshEditorModes();
            return this;
        }

        public TriangulationEditor WithoutDataAccess()
        {
            // Hides the error navigator, the data group and the main-triangulation selector.
            layoutControlGroupErrorNavigator.Visibility = LayoutVisibility.Never;
            layoutControlGroupData.Visibility = LayoutVisibility.Never;
            layoutControlItemmainTriangulation.Visibility = LayoutVisibility.Never;

            return this;
        }

        public TriangulationEditor WithoutVisiblityToggles()
        {
            layoutControlGroupTree.Visibility = LayoutVisibility.Never;

            return this;
        }

        public TriangulationEditor WithoutToolbar()
        {
            layoutControlItemEditorMode.Visibility = LayoutVisibility.Never;

            return this;
        }

        public TriangulationEditor WithPreSelectedMode(int modeIndex = 0)
        {
            // The index must fall inside the mode list set by WithEditorModes; 0 selects the first
            // mode.
            if (modeIndex < 0 || modeIndex >= this._allModes.Length)
                throw new ArgumentException(modeIndex.ToString());

            SwitchEditorMode(_allModes[modeIndex]);

            return this;
        }

        /// <summary>
        /// When no editable exists, an empty container named Triangulation1 is added and the data
        /// source refreshed. The method then returns the combo box selection only if it is an
        /// EditableItem, otherwise null.
        /// </summary>
        protected EditableItem GetMainTriangulation()
        {
            if (GetAllTriangulations().OfType<EditableItem>().Count() == 0)
            {
                _ = AddEditable(new TriangulationContainer(), "Triangulation1", Color.ForestGreen);
                RefreshDataSource();
            }

            if (this.comboBoxEditMainTriangulation.SelectedItem is EditableItem triang)
                return triang;

            return null;
        }

        public void PushUndo(IUndoRedo undoRedo)
        {
            // Modes may return null when nothing changed, and null is ignored.
            if (undoRedo == null)
                return;

            _undoStack.Push(undoRedo);
            // A new action starts a new branch of history, so the old redo entries are dropped.
            _redoStack.Clear();
            UpdateUndoState();
        }

        /// <summary>
        /// Enables the undo and redo buttons only when their stacks are non-empty, and puts the top
        /// entry's Description into each tooltip.
        /// </summary>
        private void UpdateUndoState()
        {
            if (_undoStack.Count == 0)
            {
                this.layoutControlItemUndo.Enabled = false;
                simpleButtonUndo.ToolTip = "Letzte Aktion wiederrufen";
            }
            else
            {
                this.layoutControlItemUndo.Enabled = true;
                simpleButtonUndo.ToolTip = "Letzte Aktion wiederrufen: " + _undoStack.Peek().Description;
            }

            if (_redoStack.Count == 0)
            {
                this.layoutControlItemRedo.Enabled = false;
                simpleButtonRedo.ToolTip = "Letzte Aktion wiederholen";
            }
            else
            {
                this.layoutControlItemRedo.Enabled = true;
                simpleButtonRedo.ToolTip = "Letzte Aktion wiederholen: " + _redoStack.Peek().Description;
            }
        }

        private void Undo()
        {
            if (_undoStack.Count == 0)
                return;

            // An operation the mode has in progress is aborted before the undo, so it cannot act
            // on the restored state. Redo does not abort the mode.
            _currentMode?.Abort();
            var undo = _undoStack.Pop();
            undo.Undo();
            // The undone entry moves to the redo stack, so Redo can replay it in reverse order.
            _redoStack.Push(undo);
            UpdateUndoState();
            RefreshDataSource();
            RedrawTriangulation();
        }
        private void Redo()
        {
            if (_redoStack.Count == 0)
                return;

            var redo = _redoStack.Pop();
            redo.Redo();
            _undoStack.Push(redo);
            UpdateUndoState();
            RefreshDataSource();
            RedrawTriangulation();
        }

        #region IO

        private Point TransformFromUI(Point3D uiPoint)
        {
            return TransformFromUI(uiPoint.ToValtenia());
        }

        /// <summary>
        /// Maps a viewport point back to model space by adding the control's base point and then
        /// dividing Z by ScaleZ. With base (100,200,10), ScaleZ 2 and UI point (1,2,3), this gives
        /// (101,202,13) and then Z 6.5.
        /// </summary>
        private Point TransformFromUI(Point uiPoint)
        {
            uiPoint += _control3D.BasePoint;
            uiPoint.Z /= _control3D.ScaleZ;
            return uiPoint;
        }

        #endregion IO

        #region EVENTS

        /// <summary>
        /// Builds a synthetic mouse event from the primary device to read the current cursor
        /// position. It hit-tests with the active mode's filter, returns null on a miss, and
        /// otherwise returns the result and its connected object.
        /// </summary>
        private ConnectedRayHitTestResult GetCurrentMeshHit(IEditorMode mode, out object hitObject)
        {
            hitObject = null;

            var mouseClick = new System.Windows.Input.MouseEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0);
            var (x, y) = GetControl3DPTC(mouseClick);

            var filter = _currentMode.GetFilter();

            if (!_control3D.TryHitTestByPoint(x, y, out var result, filter, null, false))
                return null;

            hitObject = result.ConnectedObject;
            return result;
        }

        private void UpdateEditorMode()
        {
            if (_currentMode is null)
                return;

            var result = this.GetCurrentMeshHit(_currentMode, out _);

            // On a miss the mode gets UpdateMove(null) so it can clear any hover state, and the
            // view still redraws.
            if (result is null)
            {
                _currentMode.UpdateMove(null);
                RedrawTriangulation();
                return;
            }

            try
            {
                _currentMode.UpdateMove(result);
            }
            catch (Exception)
            {
                // Exceptions thrown by the mode are caught here, so the view is still redrawn
                // after a failed move.
                _ = DebugListener.Instance.TimeSinceLastFail > TimeSpan.FromSeconds(5);
            }

            RedrawTriangulation();
        }

        private void Control3D_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            UpdateEditorMode();
        }

        /// <summary>
        /// Viewport coordinates are truncated to whole pixels, so (12.7, 3.2) becomes (12, 3).
        /// </summary>
        private (int x, int y) GetControl3DPTC(System.Windows.Input.MouseEventArgs e)
        {
            var controlPos = e.GetPosition(_control3D.Viewport);
            return ((int)controlPos.X, (int)controlPos.Y);
        }

        private void Control3D_MouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Only left-button presses reach the mode.
            if (!(e.LeftButton == System.Windows.Input.MouseButtonState.Pressed))
                return;

            if (_currentMode == null)
                return;

            var (x, y) = this.GetControl3DPTC(e);

            var filter = _currentMode.GetFilter();
            // A press that hits nothing returns without calling the mode and without redrawing.
            if (!_control3D.TryHitTestByPoint(x, y, out var result, filter, null, false))
                return;
            try
            {
                var undo = _currentMode.MouseDown(result, e);
                PushUndo(undo);
            }
            catch (Exception)
            {
                _ = DebugListener.Instance.TimeSinceLastFail > TimeSpan.FromSeconds(5);
            }

            RedrawTriangulation();
        }

        private void Control3D_MouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (_currentMode == null)
                return;

            if (e.LeftButton != System.Windows.Input.MouseButtonState.Released)
                return;

            var (x, y) = GetControl3DPTC(e);

            var filter = _currentMode.GetFilter();
            // Unlike a press, a release is passed to the mode even when the hit test misses.
            var succeeded = _control3D.TryHitTestByPoint(x, y, out var result, filter, null, false);
            try
            {
                var undo = _currentMode.MouseUp(result, e);
                PushUndo(undo);
            }
            catch (Exception)
            {
                _ = DebugListener.Instance.TimeSinceLastFail > TimeSpan.FromSeconds(5);
            }

            RedrawTriangulation();
        }

        private void UserControl3D_KeyPreviewDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Keys are ignored unless the mouse is over the 3D view's client area.
            if (!this.IsIn3DViewClientRect(System.Windows.Forms.Control.MousePosition))
                return;

            // Return confirms modes that support confirmation, Escape aborts the active mode,
            // Ctrl+Z undoes and Ctrl+Shift+Z redoes.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                if (_currentMode is IConfirmableEditorMode enter)
                    PushUndo(enter.Confirm());
            }
            else if (e.Key == System.Windows.Input.Key.Escape)
            {
                _currentMode?.Abort();
            }
            else if (e.Key == System.Windows.Input.Key.Z)
            {
                if (System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Control))
                {
                    //ctrl
                    if (System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        if (_redoStack.Count > 0)
                            Redo();
                    }
                    else
                    {
                        if (_undoStack.Count > 0)
                            Undo();
                    }
                }
            }
            // After the built-in handling, every key is still passed to the mode, and any undo
            // object it returns is pushed.
            if (_currentMode != null)
                PushUndo(_currentMode.ProcessKeyDown(e.Key));
        }

        private void UserControl3D_KeyPreviewUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (_currentMode != null)
                PushUndo(_currentMode.ProcessKeyUp(e.Key));
        }

        private void UserControl3D_KeyPreviewDownFKeys(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // F10 arrives as a system key, so it is read from SystemKey.
            var key = e.SystemKey == System.Windows.Input.Key.F10 ? System.Windows.Input.Key.F10 : e.Key;
            if (key >= System.Windows.Input.Key.F1 && key <= System.Windows.Input.Key.F12)
            {
                int shiftOffset = Control.ModifierKeys.HasFlag(Keys.Shift) ? 12 : 0;
                // F1 to F12 map to indices 0 to 11, and Shift adds 12, so Shift+F3 gives 2 + 12 =
                // 14. An index past the end of the list is ignored, but the key is still marked
                // handled.
                int mode = (int)key - (int)System.Windows.Input.Key.F1 + shiftOffset;
                if (mode < this._allModes.Length)
                    SwitchEditorMode(_allModes[mode]);

                e.Handled = true;
            }
        }

        private void UserControl3D_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Leaving the view notifies the mode so it can react to the pointer leaving the
            // drawing zone.
            this._currentMode?.OnLeaveDrawingZone();
        }

        private void simpleButtonApply_Click(object sender, EventArgs e)
        {
            // Every editable applies its changes through the configured point factory. After that,
            // ChangesApplied is raised and the view is redrawn.
            this.GetAllTriangulations().OfType<EditableItem>().ForEach(t => t.ApplyChanges(this._pointFactory));

            ChangesApplied?.Invoke();
            RedrawTriangulation();
        }

        #endregion
    }
}
