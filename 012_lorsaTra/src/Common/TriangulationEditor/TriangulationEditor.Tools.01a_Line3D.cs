/*
 * Collects clicked 3D points into a buffer and turns the closed point ring into triangles on the
 * main triangulation. Each mouse move and click picks a point with PickPoint under the current
 * modifier keys. Moves show that point and a preview segment on the polyline indicator. A click
 * appends the point. The ring closes when a click lands exactly on the first point, or when S
 * feeds the first point back in, and either calls Confirm. Backspace drops the last point. Clear
 * resets the buffer and both indicators, so a new line starts empty after Confirm finishes or
 * Abort runs.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Collections.Immutable;
using DevExpress.Utils;

using drareTra;
using static solvino.zalroRia.MeshMedic;
using solvino;
using lorlaZa;
using static alveRo.Control3D;



using toolStripCheckboxItems = System.ValueTuple<System.Windows.Forms.ToolStripMenuItem, System.Windows.Forms.ToolStripMenuItem>;

using _Point = valtenia.VectorGeometry.Point;

using _Points = System.Collections.Generic.IReadOnlyList<valtenia.VectorGeometry.Point>;

using _Hits = System.Collections.Generic.IReadOnlyList<alveRo.Control3D.ConnectedRayHitTestResult>;
using _EditableHits = System.Collections.Generic.IReadOnlyList<System.ValueTuple<lorsaTra.Common.TriangulationEditor.TriangulationEditor.EditableItem, alveRo.Control3D.ConnectedRayHitTestResult>>;

using _EditableHit = System.ValueTuple<lorsaTra.Common.TriangulationEditor.TriangulationEditor.EditableItem, alveRo.Control3D.ConnectedRayHitTestResult>;

using _Triangles = System.Collections.Generic.List<valtenia.VectorGeometry.Triangle>;

using _Edges = System.Collections.Generic.IReadOnlyList<valtenia.VectorGeometry.Edge>;

using _ToolStripMenuItems = System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.Forms.ToolStripMenuItem>;

using _Position = System.ValueTuple<double, double>;
using DevExpress.XtraEditors.Repository;
using solvino.zalroRia;
using valtenia.VectorGeometry;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor
    {
        /// <summary>
        /// Creates edges by an arbitrary number of points.
        /// </summary>
        private sealed partial class TriangulateLine3D : BaseEditorMode, IConfirmableEditorMode
        {
            /// <summary>
            /// A new read-only list is built on every access, pairing each indicator with its
            /// display label.
            /// </summary>
            public override IReadOnlyList<(garvotor_interface_drawable?, string)> DisplayItems => new List<(garvotor_interface_drawable?,string)>()
            {
                (_currentPointIndicator,"Aktueller Punkt"),
                (_polyLineIndicator,"Linien")
            }.AsReadOnly();

            public override string ToolTip => "Punkte klicken, um Verbindungslinien zu definieren.\n Doppelklick auf letzten Punkt beendet.";

            public override string ImageKey => "Linien.png";


            public override ModeCategories EditorCategory => ModeCategories.Triangulation;


            /// <summary>
            /// The buffer and the polyline indicator are cleared together so the preview never
            /// shows points that are no longer in the buffer.
            /// </summary>
            private void Clear()
            {
                _pointBuffer.Clear();
                _currentPointIndicator.Disable();
                _polyLineIndicator.Clear();
                _polyLineIndicator.Disable();
            }


            public override void Abort()
            {
                Clear();
            }

            public IUndoRedo? Confirm()
            {
                // With fewer than three buffered points nothing is cleared, so the user can keep
                // adding points to the same line.
                if (_pointBuffer.Count < 3)
                    return null;
                // The null second argument leaves the base triangulation with only the point list;
                // an empty result leads to a message and a fallback hole triangulation of the same
                // points.
                var changedTriangles = base.Triangulate(_pointBuffer, null);
                if (changedTriangles.Length == 0)
                {
                    var res = garvotorMessageBox.ShowMessage(
                        "Liefert keine Triangulation. Versuche Lückenfüllung.", "Information",
                        _editor);
                    changedTriangles = MeshMedic.HoleTriangulator.TriangulateHole(
                        _pointBuffer).ToArray();
                }

                // The null check lets a non-empty first result pass straight through; only an
                // empty fallback result shows the error, clears the line and returns no undo step.
                if (changedTriangles != null && changedTriangles.Length == 0)
                {
                    var res = garvotorMessageBox.ShowMessage(
                        "Versuche Lückenfüllung: Auch keine Triangulation möglich.", "Fehler", _editor);
                    Clear();
                    return null;
                }


                var target = _editor.GetMainTriangulation();
                // Only triangles that AddTriangle accepts are kept, and ToArray runs the adds
                // right here, so the undo record lists just the triangles that were really added.
                changedTriangles = changedTriangles!.Where(t => target.AddTriangle(t)).ToArray();
                target.SignalRedraw3D();

                // The undo entry for the target records no removed triangles and the added ones as
                // returned by DeepCloneGARVOTOR.
                var undoRedoMap = CreateDefaultUndoRedoMap();
                undoRedoMap[target] = (
                    Array.Empty<Triangle>(),
                    changedTriangles.Select(t => t.DeepCloneGARVOTOR()).ToList()
                );
                Clear();
                return new DefaultUndoRedo(undoRedoMap, "Punkte triangulieren.");
            }

            /// <summary>
            /// The point indicator is hidden first, so a move without a hit leaves only the
            /// polyline visible, with no preview segment.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult? rayHit)
            {
                _currentPointIndicator.Disable();
                if (rayHit == null)
                {
                    _polyLineIndicator.Enable();
                    _polyLineIndicator.SetPreviewPoint(null);
                    return;
                }

                // Picking with the same modifier keys as MouseDown makes the previewed point the
                // one a click would add.
                var point = PickPoint(rayHit, ModifierKeys);
                _polyLineIndicator.SetPreviewPoint(point);
                _polyLineIndicator.Enable();
                _currentPointIndicator.Update(point);
                _currentPointIndicator.Enable();
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(
                    SelectionCategories.Editable |
                    SelectionCategories.Display |
                    SelectionCategories.ProxyPoint |
                    SelectionCategories.WireFrame |
                    SelectionCategories.EdgeCollection |
                    SelectionCategories.Virtual);
            }


            /// <summary>
            /// A click always appends the picked point, and ProcessPoint decides whether this
            /// closes the ring.
            /// </summary>
            public override IUndoRedo? MouseDown(ConnectedRayHitTestResult rayHit,
                System.Windows.Input.MouseEventArgs args)
            {
                var point = PickPoint(rayHit, ModifierKeys);

                return ProcessPoint(point);
            }

            private IUndoRedo? ProcessPoint(Point p)
            {
                _pointBuffer.Add(p);
                _polyLineIndicator.AddPoint(p);

                if (_pointBuffer.Count >= 3)
                {
                    // Closing needs at least three points and exact equality with the first one;
                    // for example, clicking A, B, C and then A again gives four points with the
                    // last equal to A, so Confirm runs.
                    if (Point.ExactPointEquality.Equals(p, _pointBuffer[0]))
                    {
                        return Confirm();
                    }
                }

                return null;
            }

            /// <summary>
            /// S closes the ring by resubmitting the first point; with A and B buffered this adds
            /// A, making three points, so Confirm runs, while a single point is ignored.
            /// </summary>
            public override IUndoRedo? ProcessKeyDown(Key key)
            {
                var res = base.ProcessKeyDown(key);
                if (key == Key.S)
                {
                    if (_pointBuffer.Count > 1)
                        return ProcessPoint(_pointBuffer.First());
                }

                if (key == Key.Back)
                {
                    if (_pointBuffer.Count > 0)
                    {
                        // The indicator and the buffer drop their last point together to stay in
                        // step.
                        _polyLineIndicator.RemoveLastPoint();
                        _pointBuffer.RemoveAt(_pointBuffer.Count - 1);
                    }
                }

                return null;
            }

            /// <summary>
            /// The display name of the mode.
            /// </summary>
            public override string ToString()
            {
                return "Linien erstellen";
            }
        }
    }
}
