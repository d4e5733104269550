/*
 * Deletes the hovered triangle from its EditableItem, or restores it from a TrashCanItem while
 * Shift is held, and returns an undo step built on a deep clone. UpdateMove highlights the
 * triangle under the cursor and shows a hint naming the action a click would take. MouseDown reads
 * Shift again and dispatches to RemoveTriangle or RestoreTriangle, and both redraw the
 * triangulation before returning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Threading;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using solvino;
using lorlaZa;
using static alveRo.Control3D;
using drareTra;

namespace lorsaTra.Common.TriangulationEditor
{
    partial class TriangulationEditor
    {
        private sealed class DeleteTriangle : BaseEditorMode
        {
            private readonly TriangleIndicator _triangleIndicator;

            public DeleteTriangle(TriangulationEditor editor) : base(editor)
            {
                _triangleIndicator = new TriangleIndicator(System.Drawing.Color.Red, _editor.UI3DScale, true);
            }

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)> { (_triangleIndicator, $"Auswahl") }.AsReadOnly();

            public override string ToolTip => $"Ziehen Sie ein Dreieck der Triangulation mit der linken Maustaste, um dieses zu löschen. Halten Sie die Shift-Taste gedrückt, um ein gelöschtes Dreieck wiederherzustellen.";
            public override string ImageKey => $"deleteTriangle.bmp";
            public override ModeCategories EditorCategory => ModeCategories.Remove;

            /// <summary>
            /// Limits hits to editable and trash objects, matching the two casts MouseDown makes on
            /// the hit object.
            /// </summary>
            public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable | SelectionCategories.Trash);

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                if (rayHit == null)
                {
                    _triangleIndicator.Disable();
                    HideHint();
                    return;
                }

                // Only the hint depends on Shift; the highlight is shown the same way in both
                // modes.
                if (ModifierKeys.HasFlag(Keys.Shift))
                    Hint("Löschung rückgängig machen", ToolTipLocation.LeftTop);
                else
                    Hint("Dreieck löschen", ToolTipLocation.LeftTop);
                _triangleIndicator.Enable();
                _triangleIndicator.SetTriangle(GetTriangle(rayHit), _editor._control3D.BasePoint);
            }

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                Triangle t = GetTriangle(rayHit);

                // With Shift the hit object must be a TrashCanItem, otherwise an EditableItem; on
                // a mismatch the cast yields null and the called method returns null without
                // changes.
                var deletionTarget = rayHit.ConnectedObject;

                HideHint();

                if (ModifierKeys.HasFlag(Keys.Shift)) return RestoreTriangle(t, deletionTarget as TrashCanItem);
                else return RemoveTriangle(t, deletionTarget as EditableItem);
            }

            private IUndoRedo RemoveTriangle(Triangle t, EditableItem item)
            {
                if (item == null) return null;

                bool changed = item.RemoveTriangle(t);

                _editor.RedrawTriangulation();

                // Cloned so the undo entry does not depend on the live triangle; false marks a
                // removal.
                return new RemoveTriangleUndoRedo(item, t.DeepCloneGARVOTOR(), false);
            }

            private IUndoRedo RestoreTriangle(Triangle t, TrashCanItem trash)
            {
                if (trash == null) return null;

                // The triangle is restored into the trash can's Parent item, and the undo step
                // records it with the restore flag true.
                EditableItem item = trash.Parent;
                bool changed = item.RestoreTriangle(t);

                _editor.RedrawTriangulation();

                return new RemoveTriangleUndoRedo(item, t.DeepCloneGARVOTOR(), true);
            }


            public override string ToString() => "Dreieck löschen";

            public override void Abort()
            {
            }

        }
    }
}
