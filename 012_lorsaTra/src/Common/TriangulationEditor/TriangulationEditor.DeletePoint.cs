/*
 * Removes every triangle adjacent to the vertex under the cursor, or restores them while Shift is
 * held, as one undoable step. UpdateMove snaps the hit to a point, asks GetAdjacentTriangles for
 * the affected triangles grouped by EditableItem, and shows them tinted red, or green in restore
 * mode, with a count hint. MouseDown repeats the same lookup and passes the groups to RemovePoint
 * or RestorePoint. Those change each item and gather one RemoveTriangleUndoRedo per item into an
 * AggregateUndoRedo. With IsLocalDeletion set, the hit triangle is passed to the lookup as a
 * filter; otherwise null is passed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using lorlaZa;
using static alveRo.Control3D;
using drareTra;
using DevExpress.Utils.Extensions;
using System.ComponentModel;
using System;
using solvino;
using fennoNor.Extensions.Generic;

namespace lorsaTra.Common.TriangulationEditor
{
    partial class TriangulationEditor
    {
        private sealed class DeletePoint : BaseEditorMode
        {
            /// <summary>
            /// Red overlay at alpha 128 of the triangles a click would affect; its post effect is
            /// switched to green in restore mode.
            /// </summary>
            private readonly TriangulationIndicator _affectedTrianglesIndicator;
            private readonly PointIndicator _pointIndicator;

            /// <summary>
            /// Exposed through EditorOptions; IsLocalDeletion starts false, so by default the
            /// lookup gets no triangle filter.
            /// </summary>
            private readonly Options _options;

            public DeletePoint(TriangulationEditor editor) : base(editor)
            {
                _pointIndicator = new PointIndicator(System.Drawing.Color.Red, _editor.UI3DScale, 4f);
                _affectedTrianglesIndicator = new TriangulationIndicator(System.Drawing.Color.FromArgb(128, System.Drawing.Color.Red), _editor.UI3DScale, GetXRayGridPostEffects(Colors.Red));
                _options = new Options() { IsLocalDeletion=false};
            }

            public override IEditorModeOptions EditorOptions => _options;
            public override ModeCategories EditorCategory => ModeCategories.Remove;
            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)> { (_pointIndicator, $"Auswahl"), (_affectedTrianglesIndicator, "Dreiecke die an diesen Punkt angrenzen") }.AsReadOnly();
            public override string ToolTip => $"Fahren Sie mit der Maus über einen Punkt, um betroffene Dreiecke zu betroffene Dreiecke anzuzeigen. Klicken Sie, um den Punkt samt umliegenden Dreiecken zu löschen. Zum Rückgängig Machen halten Sie die Shift-Taste gedrückt.";
            public override string ImageKey => $"deletePoint.bmp";


            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                _affectedTrianglesIndicator.Disable(); // assume no points hit
                
                if (rayHit == null)
                {
                    // hit nothing - disable indicator
                    _pointIndicator.Disable();
                    HideHint();
                    return;
                }

                // MouseDown uses the same pick mode, so the vertex previewed here is the one a
                // click acts on.
                var point = PickPoint(rayHit, PointPick.OnPoint); // snap to point

                var tDeletionTarget = GetTriangle(rayHit);
                var triangleFilter = _options.IsLocalDeletion ? tDeletionTarget : null;

                bool undoMode = false;
                Color pColor = Colors.Red;
                // Shift switches to restore mode: the lookup runs with its undo flag set and the
                // overlay turns green.
                if (ModifierKeys.HasFlag(Keys.Shift))
                {
                    undoMode = true;
                    pColor = Colors.Green;
                }


                // all sources adjacent to targeted point
                var targets = GetAdjacentTriangles(point, undoMode, triangleFilter).ToList();

                if (targets.Count == 0)
                {
                    // no adjacent sources available - no triangles will be deleted
                    HideHint();
                    return;
                }

                // For example, two items with 3 and 2 adjacent triangles and IsLocalDeletion off
                // give "Punkt löschen: 5 Dreiecke betroffen."; with the option on, a period
                // replaces the colon.
                string hintMessage = (undoMode ? "Löschen rückgängig machen" : "Punkt löschen") + (_options.IsLocalDeletion ? $"." : ": ") + $"{targets.Sum(a => a.Item2.Length)} Dreiecke betroffen.";

                Hint(hintMessage, ToolTipLocation.LeftTop);
                // All groups are flattened into one overlay, whichever item each triangle belongs
                // to.
                _affectedTrianglesIndicator.SetTriangulation(targets.SelectMany(a => a.Item2), _editor._control3D.BasePoint);
                _affectedTrianglesIndicator.SetPostEffect(GetXRayGridPostEffects(pColor));
                _affectedTrianglesIndicator.Enable();
                _pointIndicator.Enable();
                _pointIndicator.Update(point);
            }

            public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable | SelectionCategories.Trash);

            /// <summary>
            /// Shift is read again at click time, so the action follows the key state when the
            /// click happens, not when the cursor last moved.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                var point = PickPoint(rayHit, PointPick.OnPoint);

                HideHint();

                // GetTriangle is called only when IsLocalDeletion is on.
                var tDeletionTarget = _options.IsLocalDeletion ? GetTriangle(rayHit) : null;

                if (ModifierKeys.HasFlag(Keys.Shift)) return RestorePoint(GetAdjacentTriangles(point, true, tDeletionTarget));
                else return RemovePoint(GetAdjacentTriangles(point, false, tDeletionTarget));
            }

            /// <summary>
            /// Each group's triangles are removed from their item, and the undo entry stores deep
            /// clones of them. An empty target sequence still yields an AggregateUndoRedo with no
            /// changes, not null.
            /// </summary>
            private IUndoRedo RemovePoint(IEnumerable<(EditableItem, Triangle[])> targets)
            {

                List<IUndoRedo> changes = new List<IUndoRedo>();

                foreach (var (item, triangles) in targets)
                {
                    // remove all triangles that point to this point
                    int changed = item.RemoveTriangles(triangles);

                    // The false flag marks a removal; RestorePoint passes true to the same undo
                    // type.
                    changes.Add(new RemoveTriangleUndoRedo(item, triangles.Select(t => t.DeepCloneGARVOTOR()), false));
                }

                return new AggregateUndoRedo(changes, "Punkt löschen");
            }

            /// <summary>
            /// Mirrors RemovePoint, calling RestoreTriangles with false as its second argument and
            /// recording each group with the restore flag true.
            /// </summary>
            private IUndoRedo RestorePoint(IEnumerable<(EditableItem, Triangle[])> targets)
            {
                List<IUndoRedo> changes = new List<IUndoRedo>();

                foreach (var (item, triangles) in targets)
                {
                    // restore all triangles that point to this point
                    int changed = item.RestoreTriangles(triangles, false);

                    changes.Add(new RemoveTriangleUndoRedo(item, triangles.Select(t => t.DeepCloneGARVOTOR()), true));
                }

                return new AggregateUndoRedo(changes, "Punkt wiederherstellen");
            }

            public override string ToString() => "Punkt löschen";

            public override void Abort()
            {
            }

            /// <summary>
            /// The Category and DisplayName attributes set the group and label under which
            /// IsLocalDeletion is shown in a property grid.
            /// </summary>
            private sealed class Options : BaseOptions
            {
                [Category("Löschbereich"), DisplayName("Löschen nur Triangulationen mit getroffenem Dreieck")]
                public bool IsLocalDeletion { get; set; }
            }
        }
    }
}
