/*
 * Two editor modes for the triangulation editor. GrabPoint drags one picked point across a plane
 * that passes through it and faces the camera, and Shift, Ctrl or Alt can limit the move to one
 * axis; on release the point moves in every visible editable item and the change is returned as
 * one undo/redo record. TransformTriangulation places a transform controller at a clicked point
 * and remembers the item that was hit. It passes mouse down and move events to the controller's
 * active part, and on release it applies the point action that part returns to copies of the
 * item's triangles and swaps the triangulation. Both modes expect MouseDown, then repeated
 * UpdateMove calls, then MouseUp, and Abort resets them; their options objects are exposed through
 * EditorOptions.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils;
using drareTra;
using solsaBex;
using solvino.drareTra;
using lorlaZa;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Input;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Point = valtenia.VectorGeometry.Point;
#nullable enable
namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        /// <summary>
        /// Drag state lives in _grabbedPoint, the start, and _projectedPoint, the current target. A
        /// non-null _grabbedPoint marks an active drag, and Clear resets both points together with
        /// the indicators and the cursor.
        /// </summary>
        private sealed class GrabPoint : BaseEditorMode
        {
            private Point? _grabbedPoint;
            private Point? _projectedPoint;
            private PointIndicator _grabbedIndicator;
            private ArrowIndicator _projectionIndicator;
            /// <summary>
            /// Holds the cursor that was current at MouseDown so Clear can put it back; null means
            /// there is nothing to restore.
            /// </summary>
            private Cursor? _cachedCursor;
            private readonly global::lorsaTra.Common.TriangulationEditor.TriangulationEditor.GrabPoint.Options _options;
            public GrabPoint(TriangulationEditor editor)
              : base(editor)
            {
                this._grabbedPoint = null;
                this._projectedPoint = null;
                this._cachedCursor = (Cursor?)null;
                this._grabbedIndicator = new PointIndicator(Color.Violet, this._editor.UI3DScale, 4f, true, false);
                this._projectionIndicator = new ArrowIndicator(Color.Orange, this._editor.UI3DScale, true, false);
                // Rounding defaults to 3 decimal places but stays off until the user enables it in
                // the options.
                this._options = new global::lorsaTra.Common.TriangulationEditor.TriangulationEditor.GrabPoint.Options()
                {
                    CoordinateRounding = 3,
                    CoorinateRoundingEnabled = false
                };
            }

            public override IEditorModeOptions EditorOptions => (IEditorModeOptions)this._options;

            /// <summary>
            /// True from a MouseDown that picked a point until MouseUp or Abort calls Clear.
            /// </summary>
            public bool IsGrabbing => this._grabbedPoint != null;

            /// <summary>
            /// A new list is built on every read; each entry pairs an indicator with the
            /// description shown for it.
            /// </summary>
            public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems => new List<(garvotor_interface_drawable, string)>()
      {
        ((garvotor_interface_drawable) this._grabbedIndicator, "Motiv: Gegriffener Punkt (GrabPoint).\r\nFärbt den Punkt unter dem Mauszeiger bzw. Fadenkreuz lila.\r\nDieser Punkt wird als möglicher Startpunkt für einen Ziehen-Vorgang in der Triangulierung markiert."),
        ((garvotor_interface_drawable) this._projectionIndicator, "Motiv: Richtungs-Indikator (Zielvektor).\r\nZeichnet einen orangefarbenen Pfeil von Startpunkt nach Endpunkt.\r\nVerdeutlicht die Richtung des geplanten Verschiebe-Vorgangs (Drag-Operation) während des GrabPoint-Ziehens."),
      }.AsReadOnly();

            public override string ToolTip => "GrabPoint (Punktgriff):\r\nDieser Editormode dient dazu, einzelne Punkte einer Delaunay-Triangulierung direkt im 3D-Viewer zu greifen und zu verschieben, ähnlich wie die Komplanare/Radialfunktion in Tacb.\r\nDer Punkt wird mit einem orangefarbenen Pfeil visualisiert und beim Loslassen als Undo/Redo-Operation registriert.";

            public override string ImageKey => "crossedcursor_32x32.png";

            public override TriangulationEditor.ModeCategories EditorCategory => TriangulationEditor.ModeCategories.Edit;

            /// <summary>
            /// The cursor is restored only when one was cached, so calling Clear without an earlier
            /// MouseDown leaves Cursor.Current unchanged.
            /// </summary>
            private void Clear()
            {
                this._grabbedPoint = null;
                this._projectedPoint = null;
                this._projectionIndicator.Disable();
                this._grabbedIndicator.Disable();
                if (this._cachedCursor == null)
                    return;
                Cursor.Current = this._cachedCursor;
                this._cachedCursor = (Cursor?)null;
            }

            public override void Abort() => this.Clear();

            /// <summary>
            /// In this mode only items in the Editable category can be hit.
            /// </summary>
            public override Func<object, bool> GetFilter() => this.MakeFilter(TriangulationEditor.SelectionCategories.Editable);

            /// <summary>
            /// Starts a drag at the picked point and calls UpdateMove at once, so _projectedPoint
            /// is computed from the current cursor before any mouse move. It returns null because
            /// nothing has changed yet.
            /// </summary>
            public override TriangulationEditor.IUndoRedo MouseDown(
              alveRo.Control3D.ConnectedRayHitTestResult rayHit,
              MouseEventArgs args)
            {
                Point pickPoint = this.PickPoint(rayHit, TriangulationEditor.BaseEditorMode.PointPick.OnPoint, true);
                this._grabbedPoint = pickPoint;
                // The cursor is cached before being switched to Cross so that Clear can restore
                // exactly the earlier one.
                this._cachedCursor = Cursor.Current;
                Cursor.Current = Cursors.Cross;
                this.UpdateMove(rayHit);
                return (TriangulationEditor.IUndoRedo)null;
            }

            public override TriangulationEditor.IUndoRedo MouseUp(
              alveRo.Control3D.ConnectedRayHitTestResult rayHit,
              MouseEventArgs args)
            {
                if (!this.IsGrabbing)
                    return (TriangulationEditor.IUndoRedo)null;
                // A release without movement, where target and start have exactly the same
                // coordinates, drops the drag and creates no undo entry.
                if (Point.ExactPointEquality.Equals(this._grabbedPoint, this._projectedPoint))
                {
                    this.Clear();
                    return (TriangulationEditor.IUndoRedo)null;
                }
                // MoveAll has to run before Clear, because Clear nulls the two points that MoveAll
                // reads.
                TriangulationEditor.IUndoRedo undoRedo = this.MoveAll(this._grabbedPoint, this._projectedPoint);
                this.Clear();
                return undoRedo;
            }

            /// <summary>
            /// The target b is overwritten in place with the coordinates returned by
            /// _pointSnapping.GetOrAdd before any item moves, so every item gets the same target
            /// coordinates. Each visible EditableItem is then asked to move a to b, and only the
            /// items that report a change get an (old, new) triangle entry in the map wrapped by
            /// DefaultUndoRedo.
            /// </summary>
            private TriangulationEditor.IUndoRedo MoveAll(Point a, Point b)
            {
                // With identical points no triangulation would change, so no undo/redo record is
                // built.
                if (Point.ExactPointEquality.Equals(a, b))
                    return (TriangulationEditor.IUndoRedo)null;
                b.SetCoord((InterfacePointBase)this._editor._pointSnapping.GetOrAdd(b, true));
                // The map comes from the base mode; the loop below adds or overwrites one entry
                // per changed item.
                Dictionary<TriangulationEditor.EditableItem, (IReadOnlyList<Triangle>, IReadOnlyList<Triangle>)> undoRedoMap = this.CreateDefaultUndoRedoMap();
                foreach (TriangulationEditor.EditableItem editableItem in this._editor.GetVisibleTriangulation().OfType<TriangulationEditor.EditableItem>())
                {
                    IReadOnlyList<Triangle> oldTriangles;
                    IReadOnlyList<Triangle> newTriangles;
                    if (editableItem.MovePoints(a, b, out oldTriangles, out newTriangles))
                        undoRedoMap[editableItem] = (oldTriangles, newTriangles);
                }
                return (TriangulationEditor.IUndoRedo)new TriangulationEditor.DefaultUndoRedo(undoRedoMap, "GrabPoint");
            }

            public override string ToString() => "GrabPoint: Punkt greifen und verschieben";

            /// <summary>
            /// Has two states. While not grabbing, it shows the point under the cursor as a hover
            /// preview with its coordinates. While grabbing, it projects the cursor onto the drag
            /// plane, applies any axis limit and rounding, and updates the arrow and the hint.
            /// </summary>
            public override void UpdateMove(alveRo.Control3D.ConnectedRayHitTestResult? rayHit)
            {
                if (!this.IsGrabbing)
                {
                    this._projectionIndicator.Disable();
                    if (rayHit == null)
                    {
                        this.Hint("gisclick, grob positionieren!\r\nErkennt den Punkt unter der Mausposition in der Ansicht", ToolTipLocation.LeftTop);
                        this._grabbedIndicator.Disable();
                        return;
                    }
                    Point point = this.PickPoint(rayHit, TriangulationEditor.BaseEditorMode.PointPick.OnPoint, true);
                    string str = $"{point.X}, {point.Y}, {point.Z}\r\ngisclick, Punkt greifen!";
                    this.Hint(str, ToolTipLocation.LeftTop);
                    this._grabbedIndicator.Update(point);
                    this._grabbedIndicator.Enable();
                    return;
                }
                // The plane passes through the grabbed point and its normal is the camera view
                // vector, and the cursor ray is intersected with it to get the raw target. For
                // example, with the camera looking straight down the Z axis the plane is
                // horizontal at the grabbed Z, so dragging changes only X and Y.
                Plane plane = new Plane(this._grabbedPoint, this._editor._control3D.CameraViewVector.ToValteniaVector());
                Line cursorToWorld = this._editor._control3D.CursorToWorld;
                this._projectedPoint = plane.Intersect3d(cursorToWorld);
                Color c = Color.Orange;
                // This is the offset from the start to the raw target; a held modifier below keeps
                // just one of its components.
                Vector3d vector3d = (this._projectedPoint - this._grabbedPoint).ToVector3d();
                string str1 = "Ziehen";
                // Shift is checked before Ctrl and Ctrl before Alt, so only one limit applies.
                // With Shift held, an offset of (1.2, -0.4, 0.3) becomes (1.2, 0, 0) and the arrow
                // turns red.
                if (global::System.Windows.Forms.Control.ModifierKeys.HasFlag((Enum)Keys.Shift))
                {
                    vector3d = new Vector3d(vector3d.X, 0.0, 0.0);
                    c = Color.Red;
                    str1 += "\r\n[SHIFT] halbiert (X), Umschalt loslassen für volle Projektion";
                }
                else if (global::System.Windows.Forms.Control.ModifierKeys.HasFlag((Enum)Keys.Control))
                {
                    vector3d = new Vector3d(0.0, vector3d.Y, 0.0);
                    c = Color.Green;
                    str1 += "\r\n[STRG] halbiert (Y), Strg loslassen für volle Projektion";
                }
                else if (global::System.Windows.Forms.Control.ModifierKeys.HasFlag((Enum)Keys.Alt))
                {
                    vector3d = new Vector3d(0.0, 0.0, vector3d.Z);
                    c = Color.Blue;
                    str1 += "\r\n[ALT] halbiert (Z), Alt loslassen für volle Projektion";
                }
                // A zero-length offset, for example Ctrl held while the mouse moved only along X,
                // leaves the arrow hidden. In that case _projectedPoint is set to the constrained
                // target, which stays at the grabbed point.
                if (vector3d.Norm < double.Epsilon)
                {
                    this._projectedPoint = this._grabbedPoint + vector3d;
                    this._projectionIndicator.Disable();
                }
                else
                {
                    this._projectedPoint = this._grabbedPoint + vector3d;
                    // Rounding acts on the absolute coordinates of the target, not on the offset.
                    // With 3 digits, 10.12349 becomes 10.123, and Math.Round rounds midpoints to
                    // even by default.
                    if (this._options.CoorinateRoundingEnabled)
                        this._projectedPoint.SetCoord(Math.Round(this._projectedPoint.X, this._options.CoordinateRounding), Math.Round(this._projectedPoint.Y, this._options.CoordinateRounding), Math.Round(this._projectedPoint.Z, this._options.CoordinateRounding));
                    // The delta is recomputed after rounding so that the hint shows the offset
                    // that will actually be applied.
                    Point point = this._projectedPoint - this._grabbedPoint;
                    string str2 = str1 + $"\r\n{this._projectedPoint.X}, {this._projectedPoint.Y}, {this._projectedPoint.Z}" + $"\r\n∆x: {point.X}, ∆y: {point.Y}, ∆z: {point.Z}";
                    this.Hint(str2, ToolTipLocation.LeftTop);
                    // The arrow runs from the start to the target and takes the colour of the axis
                    // limit: orange with no limit, red for X, green for Y, blue for Z.
                    this._projectionIndicator.SetPoints(this._grabbedPoint, this._projectedPoint);
                    this._projectionIndicator.SetColor(c);
                    this._projectionIndicator.Enable();
                }
            }

            /// <summary>
            /// Settings for GrabPoint's coordinate rounding, read by UpdateMove during each move.
            /// </summary>
            private sealed class Options : BaseEditorMode.BaseOptions
            {
                private int _coordinateRounding;

                [Display(Name = "Rundung aktiv")]
                [Category("Koordinaten")]
                public bool CoorinateRoundingEnabled { get; set; }

                [Display(Name = "Dezimalstellen")]
                [Category("Koordinaten")]
                public int CoordinateRounding
                {
                    get => this._coordinateRounding;
                    // The setter clamps to 0..15, the range of decimal places Math.Round accepts;
                    // for example 20 is stored as 15 and -2 as 0.
                    set => this._coordinateRounding = value < 0 ? 0 : (value > 15 ? 15 : value);
                }
            }
        }

        /// <summary>
        /// _indicator is the controller placed by the first left click; within this class only
        /// Abort disables it again. _selectedItem is the item whose triangles are replaced when a
        /// controller part is released.
        /// </summary>
        private sealed class TransformTriangulation : BaseEditorMode
        {
            private readonly TransformControllerIndicator _indicator;
            private readonly PointIndicator _previewPointIndicator;
            private readonly TriangulationEditor.TransformTriangulation.Options _options;
            private BaseTriangulationEditor.EditableItem? _selectedItem;

            public TransformTriangulation(TriangulationEditor editor)
              : base(editor)
            {
                this._options = new TriangulationEditor.TransformTriangulation.Options();
                // The same options instance is handed to the controller as its settings, so
                // changes to this mode's options reach the controller too.
                this._indicator = new TransformControllerIndicator(this._editor.UI3DScale, (TransformControllerIndicator.ITransformControllerOptions)this._options, this._editor);
                this._previewPointIndicator = new PointIndicator(Color.Orange, this._editor.UI3DScale, 5f, true, false);
                this._selectedItem = null;
            }

            public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems => new List<(garvotor_interface_drawable, string)>()
      {
        ((garvotor_interface_drawable) this._indicator, "Motiv: Transformations-Controller" + Environment.NewLine + "Zeichnet den Transformationssteuerkasten (Transformations-Indikator) und erzeugt den Kontext des Kontroll-Punkt Ankers.  " + Environment.NewLine + "Anker wird umgeschaltet mittels Klick auf ein Traingulationslement" + Environment.NewLine + "Kontroll-Punkt um Anker bewegen, um geplante Transformation zu steuern"),
        ((garvotor_interface_drawable) this._previewPointIndicator, "Motiv: Vorschau-Fangpunkt" + Environment.NewLine + "Zeichnet den Umring für ein Element im Cursor-Bereich.(kein Verschieben an Mausposition und keine Indikation)" + Environment.NewLine + "Zeigt vor der Auswahl den Mauscursor an; verdeutlicht der Punkt auf welchems Element bzw. an welcher Geometrie ein Klick auf ein Element erfolgt.")
      }.AsReadOnly();

            public override IEditorModeOptions EditorOptions => (IEditorModeOptions)this._options;

            public override TriangulationEditor.ModeCategories EditorCategory => TriangulationEditor.ModeCategories.Transform;

            public override string ToolTip => $"Transformation: " + Environment.NewLine + "Über den Editormode, bewegt das Werkzeug einen Transformationssteuerkasten im räumlichen Kontext durch Kippen auf eine horizontale oder vertikale Fläche in die Tiefe des Raums. Entscheidend ist die Anfühlung. Das Werkzeug hat sich hierbei an den Konsefähigkeiten eines PCs orientiert, um seine räumliche Schwierigkeit in den dritten Raum zu übertragen" + Environment.NewLine + " " + Environment.NewLine + $"- Lineale und Rundungswerkzeuge unterstützen den Anwender bei der Übertragebung in XYZ-Koordinaten in den dritten Raum." + Environment.NewLine + $"Desweiteren bietet sich das Gitter beim bewegen im RawBereich an, Rundungwerkzeuge zur Überschreibung der DefaultKordinatensystems bieten einen sinnvollen Einsatz des Werkzeugs bei Problemen der Diagnostik im dritten Raum." + Environment.NewLine + "";

            public override string ImageKey => "move_32x32.png";

            public override void Abort()
            {
                this._selectedItem = (BaseTriangulationEditor.EditableItem?)null;
                this._indicator.Disable();
            }

            /// <summary>
            /// Before the controller is shown, only editable items can be hit, plus wireframes when
            /// UseWireframe is set. Once it is enabled, proxy points, edge collections and
            /// controller parts can also be hit so the user can grab the controller.
            /// </summary>
            public override Func<object, bool> GetFilter()
            {
                if (this._indicator.Enabled)
                {
                    return !this._options.UseWireframe
                        ? this.MakeFilter(TriangulationEditor.SelectionCategories.Editable | TriangulationEditor.SelectionCategories.ProxyPoint | TriangulationEditor.SelectionCategories.EdgeCollection | TriangulationEditor.SelectionCategories.Control)
                        : this.MakeFilter(TriangulationEditor.SelectionCategories.Editable | TriangulationEditor.SelectionCategories.ProxyPoint | TriangulationEditor.SelectionCategories.WireFrame | TriangulationEditor.SelectionCategories.EdgeCollection | TriangulationEditor.SelectionCategories.Control);
                }
                return !this._options.UseWireframe
                    ? this.MakeFilter(TriangulationEditor.SelectionCategories.Editable)
                    : this.MakeFilter(TriangulationEditor.SelectionCategories.Editable | TriangulationEditor.SelectionCategories.WireFrame);
            }

            /// <summary>
            /// Only the left button is handled. A hit on a controller part is forwarded to that
            /// part; otherwise the first click places and enables the controller at the picked
            /// point.
            /// </summary>
            public override TriangulationEditor.IUndoRedo MouseDown(
              alveRo.Control3D.ConnectedRayHitTestResult rayHit,
              MouseEventArgs args)
            {
                if (args.LeftButton != MouseButtonState.Pressed)
                    return (TriangulationEditor.IUndoRedo)null;

                // Check if a partial controller was hit
                TransformControllerIndicator.IPartialTransformController connectedObject = rayHit.ConnectedObject as TransformControllerIndicator.IPartialTransformController;
                // A controller part gets the Free pick point rather than one chosen by the
                // modifier keys.
                if (connectedObject != null)
                {
                    Point pickPoint = this.PickPoint(rayHit, TriangulationEditor.BaseEditorMode.PointPick.Free, true);
                    connectedObject.MouseDown(pickPoint);
                }

                // If indicator is already enabled, don't start a new selection
                if (this._indicator.Enabled)
                    return (TriangulationEditor.IUndoRedo)null;

                // The anchor uses the PickPoint overload that takes the current modifier keys,
                // unlike the Free pick used for controller parts.
                Point point = this.PickPoint(rayHit, global::System.Windows.Forms.Control.ModifierKeys, true);
                this._indicator.SetPoint(point);
                this._indicator.Enable();

                // If the hit object is not an item dependency, _selectedItem keeps its earlier
                // value. After Abort that value is null, and MouseUp then does nothing.
                if (rayHit.ConnectedObject is BaseTriangulationEditor.IItemDependency<BaseTriangulationEditor.EditableItem> connectedObject1)
                    this._selectedItem = connectedObject1.RelatedItem;

                return (TriangulationEditor.IUndoRedo)null;
            }

            /// <summary>
            /// Only a left-button release is handled. The active part's MouseUp, given the options,
            /// returns the point action; without an active part, an action or a selected item, null
            /// is returned and nothing changes.
            /// </summary>
            public override TriangulationEditor.IUndoRedo? MouseUp(alveRo.Control3D.ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                if (args.LeftButton != MouseButtonState.Released)
                    return (TriangulationEditor.IUndoRedo)null;
                Action<Point> action = this._indicator.ActivePartial?.MouseUp(this._options);
                if (action == null || this._selectedItem == null)
                    return (TriangulationEditor.IUndoRedo)null;
                List<Triangle> triangleList1 = new List<Triangle>();
                List<Triangle> triangleList2 = new List<Triangle>();
                // Each triangle from CloneTriangles goes into the old list for undo, while the
                // action is applied to the points of its DeepCloneGARVOTOR copy, which goes into
                // the new list.
                foreach (Triangle t in this._selectedItem.CloneTriangles())
                {
                    triangleList1.Add(t);
                    Triangle clone = t.DeepCloneGARVOTOR(false);
                    clone.Points.ForEach<Point>(action);
                    triangleList2.Add(clone);
                }
                // The undo record is built from the two lists and the item is then updated
                // directly, so the returned record describes a change that has already been made.
                TriangulationEditor.ReplaceTriangulationUndoRedo triangulationUndoRedo = new TriangulationEditor.ReplaceTriangulationUndoRedo((IReadOnlyList<Triangle>)triangleList1, (IReadOnlyList<Triangle>)triangleList2, this._selectedItem, "Transformation");
                this._selectedItem.SetTriangulation((IReadOnlyList<Triangle>)triangleList2, false);
                return (TriangulationEditor.IUndoRedo)triangulationUndoRedo;
            }

            public override string ToString() => "Transformation: dritten Raum mit XYZ-Koordinaten überqueren";

            /// <summary>
            /// The preview point is hidden on every call and shown again only in the hover case
            /// below.
            /// </summary>
            public override void UpdateMove(alveRo.Control3D.ConnectedRayHitTestResult? rayHit)
            {
                this._previewPointIndicator.Disable();
                if (this._indicator.ActivePartial != null)
                {
                    Point? worldPoint1 = null;
                    Point? pickedPoint = null;
                    // When the ray hits nothing or hits a controller part, both points stay null
                    // and the active part gets only the cursor ray.
                    if (rayHit != null && !(rayHit.ConnectedObject is TransformControllerIndicator.IPartialTransformController))
                    {
                        worldPoint1 = this.PickPoint(rayHit, TriangulationEditor.BaseEditorMode.PointPick.Free, true);
                        pickedPoint = this.PickPoint(rayHit, global::System.Windows.Forms.Control.ModifierKeys, true);
                    }
                    this._indicator.ActivePartial.MouseMove(this._editor._control3D.CursorToWorld, worldPoint1, pickedPoint);
                    this.Hint(this._indicator.ActivePartial.CurrentToolTip, ToolTipLocation.LeftTop);
                }
                else
                {
                    this.HideHint();
                    // Without an active part, the preview appears only while the cursor is over an
                    // item and the controller is not yet placed; other hits leave it hidden.
                    switch (rayHit?.ConnectedObject)
                    {
                        case null:
                            break;
                        case BaseTriangulationEditor.IItemDependency<BaseTriangulationEditor.EditableItem> _ when !this._indicator.Enabled:
                            Point point = this.PickPoint(rayHit, global::System.Windows.Forms.Control.ModifierKeys, true);
                            this._previewPointIndicator.Update(point);
                            this._previewPointIndicator.Enable();
                            break;
                    }
                }
            }

            public override void OnCameraChanged() => base.OnCameraChanged();

            /// <summary>
            /// Settings shared by the mode and its controller. Each setter returns early when the
            /// value is unchanged and otherwise raises PropertyChanged, with the property name
            /// filled in by CallerMemberName.
            /// </summary>
            private class Options : BaseEditorMode.BaseOptions, TransformControllerIndicator.ITransformControllerOptions, INotifyPropertyChanged
            {
                private bool _useWireframe = true;
                private bool _roundingActive = false;
                private int _roundingDigits = 0;
                private bool _roundTranslationToWorld = true;
                private bool _drawGrid = false;
                private int _gridRadius = 10;

                [Category("Objektfang")]
                [DisplayName("Drahtgitter beachten")]
                public bool UseWireframe
                {
                    get => this._useWireframe;
                    set
                    {
                        if (this._useWireframe == value)
                            return;
                        this._useWireframe = value;
                        this.RaisePropertyChanged();
                    }
                }

                [DisplayName("Rundung Aktiv")]
                [Category("Rundung - Allgemein")]
                public bool RoundingActive
                {
                    get => this._roundingActive;
                    set
                    {
                        if (this._roundingActive == value)
                            return;
                        this._roundingActive = value;
                        this.RaisePropertyChanged();
                    }
                }

                [Category("Rundung - Allgemein")]
                [DisplayName("Dezimalstellen")]
                public int RoundingDigits
                {
                    get => this._roundingDigits;
                    set
                    {
                        if (this._roundingDigits == value)
                            return;
                        this._roundingDigits = value;
                        this.RaisePropertyChanged();
                    }
                }

                [Category("Rundung - Translation")]
                [DisplayName("Rundung auf Weltkoordinaten")]
                public bool RoundTranslationToWorld
                {
                    get => this._roundTranslationToWorld;
                    set
                    {
                        if (this._roundTranslationToWorld == value)
                            return;
                        this._roundTranslationToWorld = value;
                        this.RaisePropertyChanged();
                    }
                }

                [DisplayName("Gitter anzeigen")]
                [Category("Rundung - Translation")]
                public bool DrawGrid
                {
                    get => this._drawGrid;
                    set
                    {
                        if (this._drawGrid == value)
                            return;
                        this._drawGrid = value;
                        this.RaisePropertyChanged();
                    }
                }

                [Category("Rundung - Translation")]
                [DisplayName("Gitter Radius")]
                public int GridRadius
                {
                    get => this._gridRadius;
                    set
                    {
                        // Values outside 1..100 are ignored rather than clamped, so setting 0 or
                        // 150 keeps the previous radius.
                        if (value == this._gridRadius || value < 1 || value > 100)
                            return;
                        this._gridRadius = value;
                        this.RaisePropertyChanged();
                    }
                }

                public event PropertyChangedEventHandler? PropertyChanged;

                /// <summary>
                /// The handler is copied to a local before the null check, so an unsubscribe
                /// between the check and the call cannot cause a null invocation.
                /// </summary>
                private void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
                {
                    PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
                    if (propertyChanged == null)
                        return;
                    propertyChanged((object)this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
