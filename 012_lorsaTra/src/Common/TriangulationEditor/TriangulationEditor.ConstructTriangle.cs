/*
 * Builds a triangle from three picked points and adds it to the editor's main triangulation as one
 * undoable step. The first two clicks go into _pointBuffer. UpdateMove redraws the colored corner
 * markers and, once two points are buffered, previews the triangle or warns about collinear picks.
 * The third click in MouseDown checks that the three points are distinct, hands the triangle to
 * the triangulation, swaps its corners for points from _pointSnapping and returns a
 * DefaultUndoRedo. Abort, duplicate points or a refused AddTriangle empty the buffer, so the next
 * click starts a new triangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using solvino;
using lorlaZa;
using static alveRo.Control3D;
using drareTra;
using fennoNor.Extensions.Generic;

namespace lorsaTra.Common.TriangulationEditor
{
    partial class TriangulationEditor
    {
        private sealed class ConstructTriangle : BaseEditorMode
        {
            /// <summary>
            /// Yellow, red and blue markers for the first, second and third corner;
            /// _pointIndicators holds them in that order so MouseDown can index the marker by the
            /// current buffer count.
            /// </summary>
            private readonly PointIndicator _point1Indicator;
            private readonly PointIndicator _point2Indicator;
            private readonly PointIndicator _point3Indicator;
            private readonly PointIndicator[] _pointIndicators;

            /// <summary>
            /// Orange preview, enabled only when the two buffered corners and the hovered point
            /// pass Triangle.TryCreate.
            /// </summary>
            private readonly TriangleIndicator _triangleIndicator;

            /// <summary>
            /// Holds the first two confirmed corners only, because the third click completes the
            /// triangle at once; its Count of 0, 1 or 2 selects the UpdateMove branch.
            /// </summary>
            private readonly List<Point> _pointBuffer;

            public ConstructTriangle(TriangulationEditor editor) : base(editor)
            {
                _point1Indicator = new PointIndicator(System.Drawing.Color.Yellow, _editor.UI3DScale, baseSideLength: 4f);
                _point2Indicator = new PointIndicator(System.Drawing.Color.Red, _editor.UI3DScale, baseSideLength: 4f);
                _point3Indicator = new PointIndicator(System.Drawing.Color.Blue, _editor.UI3DScale, baseSideLength: 4f);
                _pointIndicators = new[] { _point1Indicator, _point2Indicator, _point3Indicator };

                _triangleIndicator = new TriangleIndicator(System.Drawing.Color.Orange, _editor.UI3DScale);

                _pointBuffer = new List<Point>(2);
            }

            /// <summary>
            /// A new list is built on each access, pairing each indicator with its display label.
            /// </summary>
            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)> { (_point1Indicator, "Auswahl"), (_point2Indicator, "Auswahl"), (_point3Indicator, "Auswahl"), (_triangleIndicator, "Vorschau"), }.AsReadOnly();

            public override string ToolTip => $"Fahren Sie mit der Maus über drei Punkte, um ein neues Dreieck zu beginnen.";
            public override string ImageKey => $"addNewTriangle.bmp";
            public override ModeCategories EditorCategory => ModeCategories.Add;

            /// <summary>
            /// Starts by hiding every indicator, so only those matching the current buffer count
            /// are re-enabled below.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                Array.ForEach(_pointIndicators, i => i.Disable());
                _triangleIndicator.Disable();

                // With nothing hit and nothing buffered there is nothing to show; once corners are
                // buffered, execution continues so their markers are re-enabled in the switch.
                if (rayHit == null)
                {
                    // hit nothing - disable indicator and return
                    if (_pointBuffer.Count == 0) return;
                }

                // pick snapped hit test result
                var point = PickPoint(rayHit, ModifierKeys);

                // There is no case above 2 because MouseDown never lets the buffer grow past two
                // points.
                switch (_pointBuffer.Count)
                {
                    case 0:
                        // no point selected - first point
                        if (point == null)
                        {
                            HideHint();
                            return;
                        }

                        _point1Indicator.Enable();
                        _point1Indicator.Update(point);
                        Hint("Zweiten Punkt wählen", ToolTipLocation.LeftTop);
                        break;
                    case 1:
                        // one point selected - second point
                        _point1Indicator.Enable();
                        if (point == null)
                        {
                            HideHint();
                            return;
                        }

                        _point2Indicator.Enable();
                        _point2Indicator.Update(point);
                        Hint("Dritten Punkt wählen", ToolTipLocation.LeftTop);
                        break;
                    case 2:
                        // two points selected - third point and triangle
                        _point1Indicator.Enable();
                        _point2Indicator.Enable();
                        if (point == null)
                        {
                            HideHint();
                            return;
                        }

                        _point3Indicator.Enable();
                        _point3Indicator.Update(point);

                        // When TryCreate fails, which the else hint attributes to collinear points
                        // such as (0,0), (1,0), (2,0), the preview stays hidden and the user is
                        // asked for another point.
                        if (Triangle.TryCreate(_pointBuffer[0], _pointBuffer[1], point, out var triangle))
                        {
                            _triangleIndicator.Enable();
                            _triangleIndicator.SetTriangle(triangle, _editor._control3D.BasePoint);
                            Hint("Element erstellen", $"Flächeninhalt: {triangle.Area}", ToolTipLocation.LeftTop);
                        }
                        else
                        {
                            Hint("Element erstellen", "Die gewählten Punkte sind kollinear. Triangulationselemente müssen entartungsfrei sein. Bitte wählen Sie einen weiteren Punkt.", ToolTipLocation.LeftTop);
                        }
                        break;
                }
            }

            /// <summary>
            /// A wider set of categories than the Editable | Trash filter of the delete modes, so
            /// corners can be picked from more kinds of hit objects.
            /// </summary>
            public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable | SelectionCategories.Trash | SelectionCategories.Display | SelectionCategories.ProxyPoint | SelectionCategories.EdgeCollection | SelectionCategories.Virtual);

            /// <summary>
            /// The first two clicks only buffer the picked point and move the matching marker,
            /// returning null so no undo step is recorded; the third click tries to build the
            /// triangle.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                var point = PickPoint(rayHit, ModifierKeys);

                if (_pointBuffer.Count < 2)
                {
                    // The Count before Add is the index of the corner being set: 0 moves the
                    // yellow marker, 1 the red one.
                    _pointIndicators[_pointBuffer.Count].Update(point);
                    _pointBuffer.Add(point);
                    return null;
                }

                HideHint();

                // Identical points count once; clicking the same vertex twice and then another
                // gives two distinct points, so the buffer is cleared and the user starts over.
                var allpoints = _pointBuffer.Append(point).Distinct(Point.ExactPointEquality);
                if (allpoints.Count() < 3)
                {
                    _pointBuffer.Clear();
                    return null;
                }
                else
                {
                    // try triangle creation
                    var item = _editor.GetMainTriangulation(); // don't create new triangulation
                    // The buffer is kept here, so after a triangulation is added the next click
                    // retries with the same two buffered corners.
                    if (item == null)
                    {
                        var res = garvotorMessageBox.ShowMessage($"Es ist keine geeignete Triangulation vorhanden. Bitte fügen Sie vor der Erstellung des ersten Dreiecks in der Anzeige eine geeignete Triangulation hinzu.", "Info", _editor);
                        return null;
                    }

                    Triangle triangle = new Triangle(_pointBuffer[0], _pointBuffer[1], point);
                    // A refused triangle clears the buffer and produces no undo step.
                    if (!item.AddTriangle(triangle))
                    {
                        _pointBuffer.Clear();
                        return null;
                    }

                    // Runs only after AddTriangle succeeded; the index runs over the three
                    // corners, each replaced by what _pointSnapping.GetOrAdd returns for it.
                    for (int edge = 0; edge < 3; ++edge)
                        triangle[edge] = _editor._pointSnapping.GetOrAdd(triangle[edge]);

                    _pointBuffer.Clear();

                    var undo = CreateDefaultUndoRedoMap();

                    // The first list is empty and the second holds a deep clone of the new
                    // triangle, so the undo entry keeps a snapshot rather than the live triangle.
                    undo[item] = (System.Linq.Enumerable.Empty<Triangle>().ToList(), Enumerable.Repeat(triangle.DeepCloneGARVOTOR(), 1).ToList().AsReadOnly());

                    return new DefaultUndoRedo(undo, "Element erstellen");
                }
            }

            public override string ToString() => "Element erstellen";

            /// <summary>
            /// Only the buffer is cleared; the indicators are reset on the next UpdateMove, which
            /// disables all of them first.
            /// </summary>
            public override void Abort() => _pointBuffer.Clear();
        }

    }
}
