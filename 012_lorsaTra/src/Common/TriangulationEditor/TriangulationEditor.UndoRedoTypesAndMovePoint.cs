/*
 * Holds undo/redo records for triangulation edits, plus the point-moving and point-inserting
 * editor modes. Each IUndoRedo type captures enough state when it is built to replay or revert its
 * change: a map of removed and added triangles per item, a triangle list, a selection difference
 * or two cloned triangulation snapshots. AggregateUndoRedo chains several records into one step.
 * MovePoint works in two clicks: the first MouseDown fixes a source vertex and whether only the
 * hit triangle or every adjacent triangle moves, UpdateMove previews that choice while hovering,
 * and the second MouseDown performs the move and returns a DefaultUndoRedo. Whether _srcPoint is
 * null selects which of the two phases UpdateMove, GetFilter and MouseDown run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using valtenia;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using lorsaTra.Common.TriangulationEditor;
using drareTra;
using solsaBex;
using lorlaZa;
using fennoNor;
using fennoNor.Extensions.Generic;
using alveRo;
using static alveRo.Control3D;
using Color = System.Drawing.Color;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor;
public partial class TriangulationEditor : BaseTriangulationEditor
{
    #region IUndoRedo

    /// <summary>
    /// Der Standard-Undo-/Redo-Mechanismus: mappt <see cref="EditableItem"/> zu einem Paar aus
    /// zu entfernenden und hinzuzufügenden Dreiecken.
    /// </summary>
    public sealed partial class DefaultUndoRedo : IUndoRedo
    {
        /// <summary>
        /// The dictionary is kept by reference, not copied, so later changes to it show up in Redo
        /// and Undo. The first tuple element is what Redo takes out of the item and the second what
        /// it puts in, whatever names the caller's tuple type uses.
        /// </summary>
        public DefaultUndoRedo(Dictionary<EditableItem, (IReadOnlyList<Triangle> removed, IReadOnlyList<Triangle> added)> trianglesChanged, string description)
        {
            _trianglesChanged = trianglesChanged ?? throw new ArgumentNullException(nameof(trianglesChanged));
            Description = description;
        }

        public string Description { get; }

        /// <summary>
        /// Replays the change per item: removes the old triangles, adds the new ones, then asks the
        /// item to redraw.
        /// </summary>
        public void Redo()
        {
            foreach (KeyValuePair<EditableItem, (IReadOnlyList<Triangle> removed, IReadOnlyList<Triangle> added)> kvp in _trianglesChanged)
            {
                _ = kvp.Key.RemoveTriangles(kvp.Value.removed, false);
                _ = kvp.Key.AddTriangles(kvp.Value.added);
                kvp.Key.SignalRedraw3D();
            }
        }

        /// <summary>
        /// Reverses Redo step by step: the added triangles leave first, then the removed ones are
        /// taken out of the item's Trash and added back, and the item is redrawn.
        /// </summary>
        public void Undo()
        {
            foreach (KeyValuePair<EditableItem, (IReadOnlyList<Triangle> removed, IReadOnlyList<Triangle> added)> kvp in _trianglesChanged)
            {
                _ = kvp.Key.RemoveTriangles(kvp.Value.added, false);
                _ = kvp.Key.Trash.RemoveTrash(kvp.Value.removed);
                _ = kvp.Key.AddTriangles(kvp.Value.removed);
                kvp.Key.SignalRedraw3D();
            }
        }
    }

    /// <summary>
    /// Records removing or restoring a fixed set of triangles on one item; isRestore picks which of
    /// the two Redo performs, and Undo performs the other.
    /// </summary>
    public sealed class RemoveTriangleUndoRedo : IUndoRedo
    {
        private readonly EditableItem _item;

        private readonly IReadOnlyList<Triangle> _triangles;

        private readonly bool _isRestore;

        public RemoveTriangleUndoRedo(EditableItem item, IEnumerable<Triangle> triangles, bool isRestore)
        {
            _item = item;
            // Materializes the sequence, so a lazy or later-changed source cannot alter what Redo
            // and Undo act on.
            _triangles = [.. triangles];
            _isRestore = isRestore;
        }

        /// <summary>
        /// Wraps the single triangle in a one-element sequence for the main constructor.
        /// </summary>
        public RemoveTriangleUndoRedo(EditableItem item, Triangle triangle, bool isRestore)
            : this(item, triangle.Yield(), isRestore)
        {
        }

        public string Description => _isRestore ? "dreieck wiederherstellen" : "dreieck entfernen";

        public void Redo()
        {
            if (_isRestore)
                 _ = _item.RestoreTriangles(_triangles, false);
            else
                 _ = _item.RemoveTriangles(_triangles, true, false);
        }

        public void Undo()
        {
            if (_isRestore)
                 _ = _item.RemoveTriangles(_triangles, true, false);
            else
                 _ = _item.RestoreTriangles(_triangles, false);
        }
    }

    /// <summary>
    /// Runs a group of records as one step. Undo walks the list in stored order and Redo walks it
    /// in reverse, so a list built with the latest change first, such as [C, B, A], is undone as C,
    /// B, A and redone as A, B, C.
    /// </summary>
    public sealed class AggregateUndoRedo : IUndoRedo
    {
        private readonly IReadOnlyList<IUndoRedo> _aggregate;

        public AggregateUndoRedo(IEnumerable<IUndoRedo> aggregate, string description)
        {
            // The null check runs before materializing, so a null argument fails with
            // ArgumentNullException.
            _ = aggregate ?? throw new ArgumentNullException(nameof(aggregate));
            Description = description;
            _aggregate = [.. aggregate];
        }

        public string Description { get; }

        public void Redo()
        {
            // Enumerable.Reverse yields a reversed sequence without changing the stored list, so
            // every Redo call sees the same order.
            foreach (IUndoRedo undoRedo in _aggregate.Reverse())
                undoRedo.Redo();
        }

        public void Undo()
        {
            foreach (IUndoRedo undoRedo in _aggregate)
                undoRedo.Undo();
        }
    }

    /// <summary>
    /// Stores only the ids whose checked state differs between before and after. Example: before
    /// {1, 2, 3} and after {2, 4} give beforeOnly {1, 3} and afterOnly {4}; Redo checks 4 and
    /// unchecks 1 and 3, Undo does the reverse, and 2 is never touched.
    /// </summary>
    public sealed class SelectionUndoRedo : IUndoRedo
    {
        private readonly HashSet<Int32> _checkedBeforeOnly;
        private readonly HashSet<Int32> _checkedAfterOnly;
        private readonly Action<IEnumerable<Int32>, Boolean> _setItemsChecked;

        public SelectionUndoRedo(IReadOnlyList<Int32> checkedBefore, IReadOnlyList<Int32> checkedAfter, Action<IEnumerable<Int32>, Boolean> setItemsChecked, String description = null)
        {
            // Hash sets drop duplicate ids; the two ExceptWith calls then leave each set with only
            // the ids missing from the other list.
            _checkedBeforeOnly = checkedBefore.ToHashSet();
            _checkedAfterOnly = checkedAfter.ToHashSet();

            _checkedBeforeOnly.ExceptWith(checkedAfter);
            _checkedAfterOnly.ExceptWith(checkedBefore);

            _setItemsChecked = setItemsChecked ?? throw new ArgumentNullException(nameof(setItemsChecked));

            Description = description ?? $"BDÄ-Übersichtsansicht: Auswahl ändern";
        }

        public String Description { get; }

        public void Redo()
        {
            _setItemsChecked(_checkedAfterOnly, true);
            _setItemsChecked(_checkedBeforeOnly, false);
        }

        public void Undo()
        {
            _setItemsChecked(_checkedBeforeOnly, true);
            _setItemsChecked(_checkedAfterOnly, false);
        }
    }

    /// <summary>
    /// Swaps an item's whole triangulation between two snapshots. Both lists are deep-cloned here,
    /// so later edits to the triangles passed in do not change what Undo and Redo set.
    /// </summary>
    public sealed class ReplaceTriangulationUndoRedo : IUndoRedo
    {
        private readonly IReadOnlyList<Triangle> _before;
        private readonly IReadOnlyList<Triangle> _after;
        private readonly EditableItem _item;

        public ReplaceTriangulationUndoRedo(IReadOnlyList<Triangle> before, IReadOnlyList<Triangle> after, EditableItem item, String description)
        {
            _before = [.. before.Select(t => t.DeepCloneGARVOTOR())];
            _after = [.. after.Select(t => t.DeepCloneGARVOTOR())];
            _item = item;
            Description = description;
        }

        public String Description { get; }

        public void Redo()
        {
            _item.SetTriangulation(_after, false);
        }

        public void Undo()
        {
            _item.SetTriangulation(_before, false);
        }
    }

    #endregion
    #region MovePoint

    private sealed class MovePoint : BaseEditorMode
    {
        private readonly PointIndicator _srcPointIndicator;
        private readonly PointIndicator _targetIndicator;
        private readonly ArrowIndicator _arrowIndicator;
        private readonly TriangulationIndicator _affectedTrianglesIndicator;
        private readonly EdgeCollectionIndicator _triangleEdgesIndicator;
        private readonly Options _options;

        /// <summary>
        /// Triangle under the cursor at the first click; only MoveSingle uses it, as the one
        /// triangle to change.
        /// </summary>
        private Triangle _srcTriangle;
        /// <summary>
        /// <see langword="true"/>, wenn nur ein einzelnes Dreieck verschoben wird.<br></br>
        /// <see langword="false"/>, wenn alle benachbarten Dreiecke verschoben werden.
        /// </summary>
        private Boolean? _moveSingle;
        /// <summary>
        /// Null while waiting for the source vertex; set while waiting for the target click.
        /// </summary>
        private Point _srcPoint;

        /// <summary>
        /// Indicators start hidden and are switched on and off by UpdateMove.
        /// MoveSourceTriangleOnly starts false, so the ALT key alone decides the move kind until
        /// the option is set.
        /// </summary>
        public MovePoint(TriangulationEditor editor)
            : base(editor)
        {
            _srcPointIndicator = new PointIndicator(Color.Red, _editor.UI3DScale);
            _targetIndicator = new PointIndicator(Color.Green, _editor.UI3DScale);
            _arrowIndicator = new ArrowIndicator(Color.Violet, _editor.UI3DScale);
            _srcTriangle = null;
            _affectedTrianglesIndicator = new TriangulationIndicator(Color.FromArgb(128, Color.LightBlue), _editor.UI3DScale, GetXRayGridPostEffects(Colors.Blue));
            _triangleEdgesIndicator = new EdgeCollectionIndicator(Color.Blue, _editor.UI3DScale, 1.5);
            _moveSingle = null;
            _options = new Options { MoveSourceTriangleOnly = false };
        }

        #region Public

        public override IEditorModeOptions EditorOptions => _options;
        public override ModeCategories EditorCategory => ModeCategories.Edit;
        /// <summary>
        /// A new list is built on each access, pairing each indicator with its display name.
        /// </summary>
        public override IReadOnlyList<(garvotor_interface_drawable Item, String DisplayName)> DisplayItems => new List<(garvotor_interface_drawable, String)>
        {
            (_srcPointIndicator, "Ausgewählter Punkt"),
            (_targetIndicator, "Ausgewählter Zielpunkt"),
            (_arrowIndicator, "Pfeil"),
            (_affectedTrianglesIndicator,"Von der Verschiebung betroffene Dreiecke"),
            (_triangleEdgesIndicator, "Innenkanten der betroffenen Dreiecke")
        }.AsReadOnly();
        public override String ToolTip => "Verschiebung von Punkten";
        public override String ImageKey => "MovePoint.png";

        /// <summary>
        /// Clears the source so the next click starts a new move, and hides the source and preview
        /// indicators.
        /// </summary>
        public override void Abort()
        {
            _srcPoint = null;
            _srcTriangle = null;
            _affectedTrianglesIndicator.Disable();
            _triangleEdgesIndicator.Disable();
            _srcPointIndicator.Disable();
            _targetIndicator.Disable();
        }

        /// <summary>
        /// Every indicator is switched off first, and only those that fit the current phase are
        /// switched back on, so an early return leaves nothing stale on screen.
        /// </summary>
        public override void UpdateMove(ConnectedRayHitTestResult rayHit)
        {
            _srcPointIndicator.Disable();
            _targetIndicator.Disable();
            _arrowIndicator.Disable();
            _affectedTrianglesIndicator.Disable();
            _triangleEdgesIndicator.Disable();

            // With no hit the hint goes away, but an already chosen source and its affected
            // triangles stay visible.
            if (rayHit is null)
            {
                HideHint();
                if (_srcPoint is not null)
                {
                    _srcPointIndicator.Enable();
                    _affectedTrianglesIndicator.Enable();
                    _triangleEdgesIndicator.Enable();
                }
                return;
            }

            // Before the first click only existing vertices can be picked; afterwards the pick
            // depends on the modifier keys currently held.
            Point pickedPoint = _srcPoint is null
                ? PickPoint(rayHit, PointPick.OnPoint)
                : PickPoint(rayHit, Control.ModifierKeys);

            if (_srcPoint is null)
            {
                // Protected points cannot be sources; returning here leaves every indicator
                // hidden.
                if (_editor._protectedPoints.Contains(pickedPoint))
                    return;

                _srcPointIndicator.Update(pickedPoint);
                _srcPointIndicator.Enable();

                // Same rule MouseDown uses to fix the move kind, so the preview matches what a
                // click at this spot would do.
                Boolean alt = Control.ModifierKeys.HasFlag(Keys.Alt) || _options.MoveSourceTriangleOnly;

                Hint(alt
                    ? "ALT gedrückt: einzelne Dreiecke verschieben"
                    : "ALT nicht gedrückt: alle benachbarten Dreiecke verschieben", ToolTipLocation.LeftTop);

                // Gibt die von der Verschiebung betroffenen Dreiecke zurück:
                IReadOnlyList<Triangle> affectedTriangles = alt
                    ? GetTriangle(rayHit).Yield().AsReadOnly()
                    : GetAdjacentTriangles(pickedPoint, false)
                     .SelectMany(t => t.triangles).AsReadOnly();

                // The affected-triangle preview is filled only in this first phase. After the
                // click it keeps what the last hover showed, and the second branch only shows it
                // again.
                _affectedTrianglesIndicator.SetTriangulation(affectedTriangles, _editor._control3D.BasePoint);
                _affectedTrianglesIndicator.Enable();

                // Two-way equality counts an edge shared by two triangles once, whatever its
                // direction: adjacent triangles (A, B, C) and (B, A, D) give five edges, not six.
                _triangleEdgesIndicator.SetEdges(affectedTriangles.SelectMany(t => t.Edges).Distinct(Edge.TwoWayEquality));
                _triangleEdgesIndicator.Enable();
            }
            else
            {
                // Hovering exactly on the source returns with every indicator hidden, because a
                // move there would do nothing.
                if (Point.ExactPointEquality.Equals(_srcPoint, pickedPoint))
                    return;

                // The hint reflects the move kind fixed at the first click, not the keys held now.
                Hint(_moveSingle.Value
                    ? "ALT gedrückt: einzelne Dreiecke verschieben"
                    : "ALT nicht gedrückt: alle benachbarten Dreiecke verschieben", ToolTipLocation.LeftTop);

                _srcPointIndicator.Enable();
                _targetIndicator.Update(pickedPoint);
                _targetIndicator.Enable();
                _arrowIndicator.SetPoints(_srcPoint, pickedPoint);
                _arrowIndicator.Enable();
                _affectedTrianglesIndicator.Enable();
                _triangleEdgesIndicator.Enable();
            }
        }

        /// <summary>
        /// Source picking accepts only editable geometry; once a source is set, display items,
        /// proxy points, edge collections and virtual objects also count as hits for the target.
        /// </summary>
        public override Func<Object, Boolean> GetFilter()
        {
            if (_srcPoint is not null)
                return MakeFilter(SelectionCategories.Editable | SelectionCategories.Display | SelectionCategories.ProxyPoint | SelectionCategories.EdgeCollection | SelectionCategories.Virtual);

            return MakeFilter(SelectionCategories.Editable);
        }

        /// <summary>
        /// The first click records the source and returns null because nothing has changed yet. The
        /// second click performs the move and returns its record, which is null when source and
        /// target are exactly equal.
        /// </summary>
        public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
        {
            HideHint();

            Point pickedPoint = _srcPoint is null
                ? PickPoint(rayHit, PointPick.OnPoint)
                : PickPoint(rayHit, Control.ModifierKeys);

            if (_srcPoint is null)
            {
                if (_editor._protectedPoints.Contains(pickedPoint))
                    return null;

                _srcPoint = pickedPoint;
                _srcPointIndicator.Update(pickedPoint);
                _srcPointIndicator.Enable();
                _srcTriangle = GetTriangle(rayHit);
                // The mode is read from the ALT key and the options at the first click. Changing
                // either mid-move has no effect on that move.
                _moveSingle = Control.ModifierKeys.HasFlag(Keys.Alt) || _options.MoveSourceTriangleOnly;

                return null;
            }
            else
            {
                // _moveSingle is assigned on the first click together with _srcPoint, so it has a
                // value here.
                IUndoRedo result = _moveSingle!.Value
                    ? MoveSingle(_srcPoint, pickedPoint, _srcTriangle)
                    : MoveAll(_srcPoint, pickedPoint);

                //  Rücksetzen
                _srcPoint = null;
                // _srcTriangle is not reset here; the next first click overwrites it.
                _moveSingle = null;

                return result;
            }
        }

        /// <summary>
        /// Moves the vertex in every visible editable item; items whose MovePoints returns false
        /// stay out of the map. If no item changed, a record is still returned, and its Redo and
        /// Undo loop over nothing.
        /// </summary>
        private IUndoRedo MoveAll(Point src, Point dst)
        {
            // Wenn sich die Punkte zu genau gleichen, nichts unternehmen.
            if (Point.ExactPointEquality.Equals(src, dst))
                return null;

            // Punkt in das nächste Snapping hineinschieben:
            dst.SetCoord(_editor._pointSnapping.GetOrAdd(dst));

            Dictionary<EditableItem, (IReadOnlyList<Triangle> added, IReadOnlyList<Triangle> removed)> changed = CreateDefaultUndoRedoMap();

            foreach (EditableItem item in _editor.GetVisibleTriangulation().OfType<EditableItem>())
                if (item.MovePoints(src, dst, out IReadOnlyList<Triangle> added, out IReadOnlyList<Triangle> removed))
                    changed[item] = (added, removed);

            return new DefaultUndoRedo(changed, "Moved Point");
        }

        /// <summary>
        /// Moves the vertex only within the triangle hit at the first click, in each visible
        /// editable item that held that triangle.
        /// </summary>
        private IUndoRedo MoveSingle(Point src, Point dst, Triangle onTriangle)
        {
            // Wenn sich die Punkte zu genau gleichen, nichts unternehmen.
            if (Point.ExactPointEquality.Equals(src, dst))
                return null;

            // Punkt in das nächste Snapping hineinschieben:
            dst.SetCoord(_editor._pointSnapping.GetOrAdd(dst));

            Dictionary<EditableItem, (IReadOnlyList<Triangle> added, IReadOnlyList<Triangle> removed)> changed = CreateDefaultUndoRedoMap();

            foreach (EditableItem item in _editor.GetVisibleTriangulation().OfType<EditableItem>())
            {
                // A false result means this item does not hold the triangle, so it is skipped.
                if (!item.RemoveTriangle(onTriangle, false))
                    continue;

                // The clone is edited so the original stays unchanged for undo. Every vertex
                // exactly equal to src is replaced: (A, B, C) with src B and dst D becomes (A, D,
                // C).
                Triangle newTriangle = onTriangle.DeepCloneGARVOTOR();
                for (Int32 i = 0; i < 3; i++)
                    if (Point.ExactPointEquality.Equals(newTriangle[i], src))
                        newTriangle[i] = dst;

                _ = item.AddTriangle(newTriangle);
                // The first element is the original triangle, which DefaultUndoRedo removes on
                // Redo and restores on Undo, and the second is the moved one; the local tuple
                // names do not change this order. Clones are stored, so later edits to the live
                // triangles leave the record as built.
                changed[item] = (new List<Triangle> { onTriangle.DeepCloneGARVOTOR() }, new List<Triangle> { newTriangle.DeepCloneGARVOTOR() });
            }

            return new DefaultUndoRedo(changed, "Moved Point");
        }

        public override String ToString() => "Punkt verschieben";

        #endregion

        #region Hilfsklassen

        /// <summary>
        /// MoveSourceTriangleOnly forces the single-triangle move as if ALT were held; Category and
        /// DisplayName group and label the setting where it is shown.
        /// </summary>
        private sealed class Options : BaseOptions
        {
            [Category("Verschiebung")]
            [DisplayName("Nur urprünglich getroffenes Dreieck")]
            public bool MoveSourceTriangleOnly { get; set; }
        }

        #endregion
    }
    #endregion
    #region InsertPoint

    private sealed partial class InsertPoint : BaseEditorMode
    {
        private readonly PointIndicator _pointIndicator;
        private readonly Drawable _edgesIndicator;

        /// <summary>
        /// Creates the red point marker and the edge drawable that DisplayItems lists.
        /// </summary>
        public InsertPoint(TriangulationEditor editor)
            : base(editor)
        {
            _pointIndicator = new PointIndicator(Color.Red, _editor.UI3DScale);
            _edgesIndicator = new Drawable(_editor.UI3DScale);
        }

        #region Public

        public override IReadOnlyList<(garvotor_interface_drawable Item, String DisplayName)> DisplayItems => new List<(garvotor_interface_drawable, String)>
        {
            (_pointIndicator, "Einzufügender Punkt"),
            (_edgesIndicator, "Zu ersetzende Dreieckskanten")
        }.AsReadOnly();
        public override String ToolTip => "Einfügen von Punkten";
        public override String ImageKey => "InsertPoint.png";
        public override ModeCategories EditorCategory => ModeCategories.Add;

        public override void Abort() { }

        #endregion
    }
    #endregion
}
