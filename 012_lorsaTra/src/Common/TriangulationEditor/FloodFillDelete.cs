/*
 * Editor mode that removes a connected region of triangles chosen by a normal-angle test, or, with
 * Shift held, restores such a region from the item's trash. UpdateMove previews the action: it
 * highlights the hovered triangle and draws up to three arrows toward edges that have a
 * neighbouring triangle in the set being searched. MouseDown builds an angle predicate from the
 * options and floods outward from the clicked triangle across shared edges. It then moves the
 * result between the item and its trash and returns a RemoveTriangleUndoRedo. AllowedAngle
 * defaults to 4 degrees, and comparison is absolute unless RelativeComparison is set.
 */
using System;
using garvotor_icons;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using valtenia.VectorGeometry;
using solvino.drareTra;
using drareTra;
using fennoNor.garvotor_common;
using static alveRo.Control3D;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using System.Linq;
using DevExpress.Utils;
using solvino;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor
    {
        
        private sealed partial class FloodFillDelete : BaseEditorMode
        {
            /// <summary>
            /// The Category and DisplayName attributes control how these settings are grouped and
            /// labelled when the options object is shown through EditorOptions.
            /// </summary>
            private sealed class Options : BaseOptions
            {
                [Category("Winkelvergleich")]
                [DisplayName("Relativer Vergleich von Dreieck zu Dreieck")]
                public bool RelativeComparison { get; set; } 
                
                [DisplayName("Erlaubte Winkelabweichung in Grad")]
                [Category("Winkelvergleich")]
                public double AllowedAngle { get; set; } 
            }
            
            private readonly TriangleIndicator _triangleIndicator;
            private readonly ArrowIndicator _arrowIndicator1, _arrowIndicator2, _arrowIndicator3;
            /// <summary>
            /// Holds the three arrows so UpdateMove can address them by edge index.
            /// </summary>
            private readonly IReadOnlyList<ArrowIndicator> _arrowIndicators;
            private readonly TriangulationEditor.FloodFillDelete.Options _options;
            public FloodFillDelete(TriangulationEditor editor) : base(editor)
            {
                _triangleIndicator = new TriangleIndicator(Color.OrangeRed, _editor.UI3DScale);
                _arrowIndicator1 = new ArrowIndicator(Color.Crimson, _editor.UI3DScale);
                _arrowIndicator2 = new ArrowIndicator(Color.Crimson, _editor.UI3DScale);
                _arrowIndicator3 = new ArrowIndicator(Color.Crimson, _editor.UI3DScale);
                _arrowIndicators = (new List<ArrowIndicator>{_arrowIndicator1, _arrowIndicator2, _arrowIndicator3}).AsReadOnly();
                _options = new Options
                {
                    AllowedAngle = 4, 
                    RelativeComparison = false
                };
            }
            
            public override IEditorModeOptions EditorOptions => _options;
            public override ModeCategories EditorCategory => ModeCategories.Remove;

            public override IReadOnlyList<(lorlaZa.garvotor_interface_drawable Item, string DisplayName)> DisplayItems =>
                new List<(lorlaZa.garvotor_interface_drawable Object, string Text)>
                {
                    (_triangleIndicator, "Selektiertes Dreieck"),
                    (_arrowIndicator1, "Vergleichsrichtung 1"),
                    (_arrowIndicator2, "Vergleichsrichtung 2"),
                    (_arrowIndicator3, "Vergleichsrichtung 3")
                }.AsReadOnly();

            public override string ToolTip => "Füllt die angeklickte Fläche aus, die eine Winkelbedingung erfüllt und entfernt sie";
            public override string ImageKey => Images.ImageIdentifiers.Clean2;
            
            public override void Abort()
            {

            }

            /// <summary>
            /// A hit on a trash item is mapped to its parent, so both remove and restore work on
            /// the owning editable item; any other hit type throws InvalidCastException with the
            /// type name.
            /// </summary>
            private EditableItem GetHitEditableItem(Object hitObject)
            {
                switch (hitObject)
                {
                    case EditableItem ei: return ei;
                    case TrashCanItem ti: return ti.Parent;
                }
                throw new InvalidCastException(hitObject.GetType().FullName);
            }

            /// <summary>
            /// Lazy depth-first traversal: nothing runs until the caller enumerates the result. The
            /// predicate gets (current, neighbour), where current is the triangle the neighbour was
            /// reached from, not necessarily the seed.
            /// </summary>
            private IEnumerable<Triangle> GetTrianglesFloodFill(
                TriangleLookupItem item,
                Triangle seed,
                Func<Triangle, Triangle, bool> predicate)
            {
                IEnumerable<Triangle> FloodFill(Triangle current, HashSet<Triangle> visited)
                {
                    // The visited set uses exact triangle equality, so each triangle is yielded
                    // once and cycles around shared vertices terminate.
                    if (!visited.Add(current)) yield break;
                
                    yield return current;

                    // LookupEdge returns every triangle on the edge, including current itself;
                    // that one is filtered by the visited check on the recursive call.
                    var neighbors = current.Edges.Reverse().Select(item.LookupEdge).SelectMany(self => self)
                        .Where(neighbor => predicate(current, neighbor));
                    
                    foreach (var neighbor in neighbors)
            
                        foreach (var t in FloodFill(neighbor, visited))
                            yield return t;
                }

                return FloodFill(seed, new HashSet<Triangle>(Triangle.ExactTriangleEquality));
            }

            /// <summary>
            /// An edge counts when at least two triangles in the lookup use it, meaning the
            /// triangle itself plus at least one neighbour.
            /// </summary>
            private IReadOnlyList<Edge> GetEdgesWithAdjacentTriangles(TriangleLookupItem item, Triangle triangle)
            {
                return triangle.Edges.Where(e => item.LookupEdge(e).Count() >= 2).ToList().AsReadOnly();
            }

            /// <summary>
            /// All indicators are disabled first, so nothing stale stays visible when the hover
            /// target changes or is lost.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                _triangleIndicator.Disable();
                foreach (var arrow in _arrowIndicators)
                {
                    arrow.Disable();
                }
                if (rayHit == null)
                {
                    HideHint();
                    return;
                }

                // The Shift state is read on each move; green colours mark the restore-from-trash
                // action, and red and orange mark removal.
                var shift = Control.ModifierKeys.HasFlag(Keys.Shift);
                var rel = _options.RelativeComparison;
                var colorAvailable = Color.Crimson;
                var colorRemoval = Color.Orange;

                if (shift)
                {
                    colorAvailable = Color.DarkGreen;
                    colorRemoval = Color.LimeGreen;
                }
                var t = GetTriangle(rayHit);
                var hitEditableItem = GetHitEditableItem(rayHit.ConnectedObject);
                
                // TryGetTriangle replaces t with the item's stored instance. Failure throws,
                // because the filter only lets hits on editable or trash items through.
                if (!hitEditableItem.TryGetTriangle(t, true, out t)) throw new InvalidOperationException(rayHit.ToString());

                if (shift)
                {
                    // In restore mode, only a triangle already in the trash can start the region.
                    if (!hitEditableItem.Trash.Contains(t))
                    {
                        HideHint();
                        return;
                    }
                }
                
                _triangleIndicator.SetColor(colorRemoval);
                _triangleIndicator.SetTriangle(t, _editor._control3D.BasePoint);
                _triangleIndicator.Enable();
                var hint = $"{(shift ? "[Shift] Trash -> " : "")}Bereich ausfüllen{(rel ? " (Relativ)" : "")}";
                Hint(hint, ToolTipLocation.LeftTop);
                
                // Shift switches the searched set to the trash, so both the arrows and the flood
                // walk trash triangles instead of live ones.
                TriangleLookupItem item = !shift ? (TriangleLookupItem)hitEditableItem : hitEditableItem.Trash;
                var edgesWithTriangles = GetEdgesWithAdjacentTriangles(item, t);
                // One arrow is drawn per edge with a neighbour, and the rest are disabled. For
                // example, a triangle with two shared edges shows arrows 0 and 1, and arrow 2 is
                // hidden.
                for (int i = 0; i < 3; i++)
                {
                    if (i >= edgesWithTriangles.Count)
                    {
                        _arrowIndicators[i].Disable();
                        continue;
                    }
                    _arrowIndicators[i].SetColor(colorAvailable);
                    _arrowIndicators[i].SetPoints(t.Center, edgesWithTriangles[i].MidPoint);
                    _arrowIndicators[i].Enable();
                }
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable | SelectionCategories.Trash);
            }

            /// <summary>
            /// Uses the same hit lookup as UpdateMove; a degenerate triangle that fails
            /// CheckIsValid ends the click with no change.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                HideHint();
                var t = GetTriangle(rayHit);
                var shift = Control.ModifierKeys.HasFlag(Keys.Shift);
                var rel = _options.RelativeComparison;
                var hitEditableItem = GetHitEditableItem(rayHit.ConnectedObject);
                if (!hitEditableItem.TryGetTriangle(t, true, out t)) throw new InvalidOperationException(rayHit.ToString());
                if (!t.CheckIsValid()) return null;
                // The seed's unit normal, captured once and used as the fixed reference in
                // absolute mode.
                var sourceAngle = t.NormalVector.Normalize();

                if (shift)
                {
                    if (!hitEditableItem.Trash.Contains(t))
                    {
                        return null;
                    }
                }

                // The allowed angle is converted from degrees and compared in radians with a
                // strict less-than, so a neighbour exactly at the limit is excluded.
                var angle = Angle.FromDEG(_options.AllowedAngle);
                TriangleLookupItem item = !shift ? (TriangleLookupItem)hitEditableItem : hitEditableItem.Trash; 
                Func<Triangle, Triangle, bool> predicate;

                // In relative mode each step compares a neighbour with the triangle it was reached
                // from, so a gently curving surface can be followed far beyond AllowedAngle
                // overall. In absolute mode every triangle is compared with the seed normal.
                // Example with 4°, where each step bends 3°: relative mode follows the whole
                // strip, while absolute mode takes the first neighbour (3°) and stops at the next
                // one (6°).
                if(rel){
                    predicate = (source, current) =>
                    {
                        var sourceCurrentAngle = source.NormalVector.Normalize().AngleTo(current.NormalVector.Normalize());
                        return sourceCurrentAngle < angle.RAD;
                    };
                }else
                {
                    predicate = (source, current) =>
                    {
                        var currentAngle = (current.NormalVector.Normalize().AngleTo(sourceAngle));
                        return currentAngle < angle.RAD;
                    };
                }

                // ToList forces the whole lazy flood to finish before the item is modified, so
                // removal cannot change the edge lookups while the traversal is still reading
                // them. The result is stored as deep clones.
                var floodResult = GetTrianglesFloodFill(item, t, predicate).Select(x => x.DeepCloneGARVOTOR()).ToList();

                if (shift)
                {
                    hitEditableItem.RestoreTriangles(floodResult);
                }
                else
                {
                    hitEditableItem.RemoveTriangles(floodResult, true);

                }
                // Both the item and its trash are redrawn because triangles have moved from one to
                // the other.
                hitEditableItem.SignalRedraw3D();
                hitEditableItem.Trash.SignalRedraw3D();
                // The shift flag tells the undo entry which direction the triangles moved.
                return new RemoveTriangleUndoRedo(hitEditableItem, floodResult, shift);
            }

            public override string ToString()
            {
                return "Flood fill";
            }
        }
    }
}
