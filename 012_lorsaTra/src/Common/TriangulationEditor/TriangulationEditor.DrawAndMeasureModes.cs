/*
 * Holds the editor modes that draw, measure and triangulate lines in the 3D view of the
 * triangulation editor, plus the options of the point-reduction mode. Each mode keeps its own list
 * of clicked points and a set of indicators. It updates them from UpdateMove on every pointer
 * move, adds to them from MouseDown and drops them in Abort or Clear. DrawLine3D turns its points
 * into a named polyline on Confirm. MeasureLength and MeasureArea only show their results as hints
 * and never change data. The editor reads DisplayItems to render each mode's indicators, and
 * GetFilter decides which scene objects a ray may hit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid.Rows;
using HelixToolkit.Wpf.SharpDX;
using torvaRel;
using solvino.drareTra;
using solvino.zalroRia;
using lorlaZa;
using gardeZo.Interactive;
using caltaBex;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using alveRo;
using valtenia.VectorGeometry;
using Color = System.Drawing.Color;
using Point = valtenia.VectorGeometry.Point;
using Rectangle = System.Drawing.Rectangle;
using ConnectedRayHitTestResult = alveRo.Control3D.ConnectedRayHitTestResult;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        private sealed partial class ReducePoint : BaseEditorMode
        {
            private sealed partial class Options : BaseOptions
            {
                /// <summary>
                /// Hides the base Strategy with its own property so the property grid shows the
                /// German caption and category given here for the enum.
                /// </summary>
                [global::System.ComponentModel.DisplayName("Triangulationsalgorithmus")]
                [global::System.ComponentModel.Category("Triangulation")]
                public new TriangulationStrategy Strategy { get; set; }
                /// <summary>
                /// Gives the grid an editor for every TriangulationStrategy property, built from
                /// the enum's values, so the strategy is picked from a list rather than typed.
                /// </summary>
                public override IEnumerable<DefaultEditor> GetDefaultEditors()
                {
                    yield return new DefaultEditor(typeof(TriangulationStrategy),
                                                   CreateRepositoryItemFromEnum<TriangulationStrategy>());
                }
            }
        }

        /// <summary>
        /// Builds a 3D polyline click by click and stores it as a named line on Confirm. The point
        /// buffer and the polyline indicator are kept in step: every add and every Backspace
        /// touches both.
        /// </summary>
        private sealed class DrawLine3D : BaseEditorMode, IConfirmableEditorMode
        {
            /// <summary>
            /// Marks the point under the cursor; it is shown only while the ray hits something.
            /// </summary>
            private readonly PointIndicator _currentPointIndicator;
            /// <summary>
            /// Draws the clicked points as a line plus a preview segment to the cursor point.
            /// </summary>
            private readonly PolyLineIndicator _polyLineIndicator;
            /// <summary>
            /// Clicked points in click order; this is what Confirm stores.
            /// </summary>
            private readonly List<Point> _pointBuffer;

            public DrawLine3D(TriangulationEditor editor) : base(editor)
            {
                _currentPointIndicator = new PointIndicator(Color.Green, _editor.UI3DScale);
                _polyLineIndicator = new PolyLineIndicator(Color.Black, _editor.UI3DScale, 0.5);
                _pointBuffer = new List<Point>();
            }

            /// <summary>
            /// Builds a new list on each read, pairing each indicator with the label the editor
            /// shows for it.
            /// </summary>
            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)>()
                                                                                            {
                                                                                                (_currentPointIndicator, "Current"),
                                                                                                (_polyLineIndicator, "Line Indicator")
                                                                                            }.AsReadOnly();

            public override string ToolTip => "Linienelement 3D zeichen";
            public override string ImageKey => "Route_64x64.png";

            public override ModeCategories EditorCategory => ModeCategories.Add;

            /// <summary>
            /// Resets the mode for the next line: empties the buffer and hides both indicators.
            /// Shared by Abort and by a successful Confirm.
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

            #region IConfirmableEditorMode Members

            /// <summary>
            /// Asks for a name first; if the popup gives no result, null is returned and the buffer
            /// and indicators stay untouched, so drawing can go on.
            /// </summary>
            public IUndoRedo Confirm()
            {
                if (!ReusablePopup.TryGetResult("Linienelement 3D zeichen", "Linienelement Name",
                                                out string Result))
                    return null;

                // Deep copies are handed over because Clear empties the buffer once this method
                // ends.
                _editor.AddPolyline(_editor.PolyLinesNodeId, _pointBuffer.Select(p => p.DeepCopy()).ToList(),
                                    Result);

                // The same points are also added to the project's line group of that name; the
                // group is created if it does not exist yet.
                projectManagermentInterface._Instance.CurrentMasterProject.LineSource
                                             .GetOrCreateLineGroupByName("Abwasserkanal").LineList.Add(new CommonDataNamedLine()
                                                                                                       {
                                                                                                           Name = Result,
                                                                                                           VertexList = _pointBuffer.Select(p=>new CommonDataLineVertex(p)).ToList()
                                                                                                       });
                
                // Reloads the line groups in the UI and updates the project data nodes so the new
                // line appears there, then shows the polyline node and refreshes the editor's
                // data.
                projectManagermentUI._Instance.CallReloadLinegroup();

                CommonDataLineTool.UpdateProjectDataNodes();
                _editor.SetNodeVisibility(_editor.PolyLinesNodeId, true);
                _editor.RefreshDataSource();
                Clear();
                // Returns null in every case, so the caller gets no undo/redo object for the added
                // line.
                return null;
            }

            #endregion

            /// <summary>
            /// Called on each pointer move. The point marker is hidden first, so it stays hidden
            /// when the ray hits nothing.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                _currentPointIndicator.Disable();
                // With no hit, the clicked line stays visible but its preview segment to the
                // cursor is removed.
                if (rayHit is null)
                {
                    _polyLineIndicator.Enable();
                    _polyLineIndicator.SetPreviewPoint(null);
                    return;
                }

                // The modifier keys held right now go into PickPoint, so they can change how the
                // point is picked.
                var currentPoint = PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                _polyLineIndicator.SetPreviewPoint(currentPoint);
                _polyLineIndicator.Enable();

                _currentPointIndicator.Update(currentPoint);
                _currentPointIndicator.Enable();
            }

            /// <summary>
            /// Limits ray hits to the categories listed here, so points can be picked on editable
            /// objects, display objects, proxy points, edge collections and virtual objects.
            /// </summary>
            public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable | SelectionCategories.Display | SelectionCategories.ProxyPoint | SelectionCategories.EdgeCollection | SelectionCategories.Virtual);

            /// <summary>
            /// Each click appends the picked point. There is no duplicate check here, unlike in the
            /// measure modes.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                var p = PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                AddPoint(p);
                return null;
            }

            private void AddPoint(Point p)
            {
                _pointBuffer.Add(p);
                _polyLineIndicator.AddPoint(p);
            }

            /// <summary>
            /// S appends the first point again, closing the line into a loop; Backspace removes the
            /// last point. Both do nothing on an empty buffer.
            /// </summary>
            public override IUndoRedo ProcessKeyDown(Key key)
            {
                base.ProcessKeyDown(key);
                if (key == Key.S)
                {
                    if (_pointBuffer.Count > 0)
                        AddPoint(_pointBuffer.First());
                }
                else if (key == Key.Back)
                {
                    if (_pointBuffer.Count > 0)
                    {
                        // The indicator and the buffer drop their last point together so they stay
                        // the same length.
                        _polyLineIndicator.RemoveLastPoint();
                        _pointBuffer.RemoveAt(_pointBuffer.Count - 1);
                    }
                }

                return null;
            }

            public override string ToString() => nameof(DrawLine3D);
        }

        /// <summary>
        /// Measures the length of a clicked polyline and shows the result live in a hint. The
        /// cursor point is counted as a temporary last point.
        /// </summary>
        private sealed class MeasureLength : BaseEditorMode
        {
            private readonly PointIndicator _currentPointIndicator;
            private readonly PolyLineIndicator _polyLineIndicator;
            private readonly List<Point> _pointBuffer;

            public MeasureLength(TriangulationEditor editor) : base(editor)
            {
                _currentPointIndicator = new PointIndicator(Color.Green, _editor.UI3DScale);
                // Uses two colours and a larger size than the drawing mode, so the measured line
                // stands apart from drawn lines.
                _polyLineIndicator = new PolyLineIndicator(Color.Black, Color.DarkGreen, _editor.UI3DScale, 4);
                _pointBuffer = new List<Point>();
            }

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)>()
                                                                                            {
                                                                                                (_currentPointIndicator, "Current"),
                                                                                                (_polyLineIndicator, "Line Indicator")
                                                                                            }.AsReadOnly();

            public override ModeCategories EditorCategory => ModeCategories.Measure;

            public override string ToolTip => "Länge und Winkel eines Linienelements messen";
            public override string ImageKey => "Euro_256x256.png";

            /// <summary>
            /// Clears like DrawLine3D, but also removes the measurement hint.
            /// </summary>
            private void Clear()
            {
                _pointBuffer.Clear();
                _currentPointIndicator.Disable();
                _polyLineIndicator.Clear();
                _polyLineIndicator.Disable();

                HideHint();
            }

            public override void Abort()
            {
                Clear();
            }

            /// <summary>
            /// Needs at least two points, because edges.First() would throw on an empty edge list.
            /// Both callers make sure of this. Sums the edge lengths and the absolute per-axis
            /// differences. For example, one edge from (0,0,0) to (3,4,0) gives a total of 5, X 3,
            /// Y 4 and Z 0.
            /// </summary>
            private static string GetMeasureString(IReadOnlyList<Point> points)
            {
                var edges = points.ToEdges().ToList();

                var deltaX = 0.0;
                var deltaY = 0.0;
                var deltaZ = 0.0;
                var total = 0.0;
                // Straight distance from the first point to the last, whatever route the edges
                // take.
                var airDistance = edges.First().StartPoint.DistanceTo(edges.Last().EndPoint);

                var lastAngle = "";

                // The angle is taken at the second-to-last point, between the vectors to the last
                // and to the third-to-last point. For (0,0,0), (1,0,0), (1,1,0), the vectors are
                // (0,1,0) and (-1,0,0), giving 90 degrees and 270 as the alternative.
                if (points.Count >= 3)
                {
                    var end = points[points.Count - 2];
                    var temp = points[points.Count - 1];
                    var extra = points[points.Count - 3];

                    // When the last two points are exactly equal, w1 would be a zero vector with
                    // no defined angle, so a text is shown instead. This happens when the cursor
                    // sits on the last clicked point.
                    if (Point.ExactPointEquality.Equals(end, temp))
                    {
                        lastAngle = "nicht definiert, da das Intervall unendlich klein ist";
                    }
                    else
                    {
                        var w1 = (temp - end).ToVector3d();
                        var w2 = (extra - end).ToVector3d();

                        // Vector3d.Angle gives radians, which are converted to degrees for
                        // display.
                        var angle = Angle.FromRAD(Vector3d.Angle(w1, w2)).DEG;

                        lastAngle = $"\nLetzter Winkel (im Bogenmass):                                        {angle} Grad  (alternative Darstellung:  {360 - angle} Grad)";
                    }


                    // Only for three or four points: lists each edge length and their product.
                    // With three points the text calls the interval the chord length, with four
                    // the arc length. For lengths 2 m and 3 m the product is 6.
                    if (points.Count <= 4)
                    {
                        var maxInterval = points.Count == 3 ? "Sehnenlänge" : "Bogenlänge";

                        var product = edges.Select(e => e.Length).Aggregate((a, b) => a * b);
                        lastAngle += $"\nLängen der einzelen Abschnitte (nur bei maximal 2 Bögen möglich):     {string.Join(", ", edges.Select(e => $"{e.Length} m"))} \n" +
                                     $"Produkt der Längen der einzelnen Abschnitte = {product} m^3\n" +
                                     $"            Wichtig ist, dass wenn man aus dem   {product}m^3  die dritte Wurzel zieht muss                 {maxInterval} sein!!!!";
                    }
                }

                foreach (var edge in edges)
                {
                    total += edge.Length;
                    deltaX += Math.Abs(edge.StartPoint.X - edge.EndPoint.X);
                    deltaY += Math.Abs(edge.StartPoint.Y - edge.EndPoint.Y);
                    deltaZ += Math.Abs(edge.StartPoint.Z - edge.EndPoint.Z);
                }


                // The last line reports the Z value of the last point, which is the cursor point
                // when called from a move with a hit.
                return $"Länge der Polylinie:                                                               {total} m \n" +
                       $"Länge in der x-Richtung:                                                         {deltaX}  m\n" +
                       $"Länge in der y-Richtung:                                                         {deltaY}  m\n" +
                       $"Länge in der z-Richtung:                                                         {deltaZ} m\n" +
                       $"Luftlinie:                                                                                   {airDistance} m\n" +
                       $"Letzer Knoten im Wertebereich 1..n Knoten:                                     {points[points.Count - 1].Z} m \n" +
                       lastAngle;
            }

            /// <summary>
            /// With no hit, the hint covers only the clicked points and needs at least two of them.
            /// With a hit, the cursor point is appended, so one clicked point is enough. With none,
            /// the cursor coordinates are shown instead.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                _currentPointIndicator.Disable();
                if (rayHit is null)
                {
                    _polyLineIndicator.Enable();
                    _polyLineIndicator.SetPreviewPoint(null);
                    if (_pointBuffer.Count >= 2)
                        Hint(GetMeasureString(_pointBuffer.AsReadOnly()) ?? "", "Messergebnis", ToolTipLocation.TopRight);
                    else
                        HideHint();
                    return;
                }

                var currentPoint = PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                _polyLineIndicator.SetPreviewPoint(currentPoint);
                _polyLineIndicator.Enable();

                _currentPointIndicator.Update(currentPoint);
                _currentPointIndicator.Enable();

                if (_pointBuffer.Count >= 1)
                    Hint(GetMeasureString(_pointBuffer.Append(currentPoint).ToList()) ?? "", "Messergebnis", ToolTipLocation.TopRight);
                else
                    Hint($"X = {currentPoint.X}, Y = {currentPoint.Y}, Z = {currentPoint.Z}", "Messfenster", ToolTipLocation.TopRight);
            }

            /// <summary>
            /// Uses the same hit categories as DrawLine3D, so the same objects can be measured as
            /// drawn on.
            /// </summary>
            public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable | SelectionCategories.Display | SelectionCategories.ProxyPoint | SelectionCategories.EdgeCollection | SelectionCategories.Virtual);

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                var p = PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                AddPoint(p);
                return null;
            }

            /// <summary>
            /// Ignores a click that lands exactly on the previous point, so clicks never make a
            /// zero-length edge.
            /// </summary>
            private void AddPoint(Point p)
            {
                if (_pointBuffer.Count > 0)
                {
                    if (Point.ExactPointEquality.Equals(_pointBuffer[_pointBuffer.Count - 1], p))
                        return;
                }
                _pointBuffer.Add(p);
                _polyLineIndicator.AddPoint(p);
            }

            /// <summary>
            /// Only Backspace is handled here; there is no loop-closing key as in DrawLine3D.
            /// </summary>
            public override IUndoRedo ProcessKeyDown(Key key)
            {
                base.ProcessKeyDown(key);
                if (key == Key.Back)
                {
                    if (_pointBuffer.Count > 0)
                    {
                        _polyLineIndicator.RemoveLastPoint();
                        _pointBuffer.RemoveAt(_pointBuffer.Count - 1);
                    }
                }

                return null;
            }

            public override string ToString() => nameof(MeasureLength);
        }

        /// <summary>
        /// Measures the area enclosed by the clicked points plus the cursor point. The ring is
        /// closed back to the first point, triangulated, and the summed triangle area is shown
        /// while the triangles are drawn.
        /// </summary>
        private sealed class MeasureArea : BaseEditorMode
        {
            private readonly TriangulationIndicator _triangulations;
            private readonly PolyLineIndicator _polyLineIndicator;
            private readonly PointIndicator _currentIndicator;
            private readonly List<Point> _points;
            /// <summary>
            /// Latest picked cursor point; it may be null, and it is kept only for the next
            /// triangulation.
            /// </summary>
            private Point _current;

            public MeasureArea(TriangulationEditor editor) : base(editor)
            {
                _points = new List<Point>();
                _triangulations = new TriangulationIndicator(Color.LightBlue, _editor.UI3DScale);
                // The polyline indicator gets a different constructor here than in the other
                // modes, with a line width and four flags.
                _polyLineIndicator = new PolyLineIndicator(Color.DarkGreen, Color.DarkGreen, 0.2, _editor.UI3DScale, false, true, false, true);
                _currentIndicator = new PointIndicator(Color.DarkGreen, _editor.UI3DScale);
            }

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)>()
                                                                                            {
                                                                                                (_triangulations, "Triangle"),
                                                                                                (_polyLineIndicator, "Line Indicator"),
                                                                                                (_currentIndicator, "CurrentIndicator")
                                                                                            }.AsReadOnly();

            public override string ToolTip => "Fläche innerhalb eines Linienelements errechnen";
            public override string ImageKey => "GeoCurveFromMesh_Img_64x64.png";
            public override ModeCategories EditorCategory => ModeCategories.Measure;

            /// <summary>
            /// Resets the points and cursor. The triangles currently drawn stay enabled until the
            /// next move.
            /// </summary>
            public override void Abort()
            {
                _points.Clear();
                _current = null;
                _polyLineIndicator.Clear();
                _triangulations.Enable();
            }

            /// <summary>
            /// Unlike the other modes, hits are allowed on wireframes and not on display or virtual
            /// objects.
            /// </summary>
            public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable | SelectionCategories.ProxyPoint | SelectionCategories.WireFrame | SelectionCategories.EdgeCollection);

            /// <summary>
            /// Rejects an exact repeat of the last point, and moves the point marker to the new
            /// corner.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                var point = PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                if (_points.Count > 0)
                {
                    if (Point.ExactPointEquality.Equals(_points.Last(), point))
                        return null;
                }

                _points.Add(point);
                _polyLineIndicator.AddPoint(point);
                _currentIndicator.Update(point);
                return null;
            }

            public override string ToString() => nameof(MeasureArea);

            /// <summary>
            /// All indicators are disabled first, so triangles stay hidden whenever no area can be
            /// computed below.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                _triangulations.Disable();
                _polyLineIndicator.Disable();
                _currentIndicator.Disable();
                _current = PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                _polyLineIndicator.SetPreviewPoint(_current);
                _polyLineIndicator.Enable();
                // PickPoint can give null here, for example with no hit; then no marker is shown
                // and the cursor is left out of the ring.
                if (_current != null)
                {
                    _currentIndicator.Update(_current);
                    _currentIndicator.Enable();
                }

                // The sequence is clicked points, then the cursor, then the first point again,
                // which closes the polygon. With points A and B and cursor C, the edges are made
                // from A, B, C, A.
                var edges = _points.AppendNotNull(_current).AppendNotNull(_points.FirstOrDefault()).ToEdges().ToList();
                // No edges, for example with no clicked points, leaves only the hint title.
                if (edges.Count == 0)
                {
                    Hint("Messfenster", ToolTipLocation.TopRight);
                    return;
                }

                // A ring the triangulator cannot fill gives no triangles, and the hint again shows
                // only the title.
                var triangles = LineOffsetTriangulator.Triangulate(edges);
                if (triangles.Length == 0)
                {
                    Hint("Messfenster", ToolTipLocation.TopRight);
                    return;
                }

                // The area is the sum of the triangle areas, for example two triangles of 0.5 m²
                // each give 1 m².
                Hint($"Fläche: {triangles.Sum(t => t.Area)} m²", ToolTipLocation.TopRight);

                // Triangles are passed with the 3D control's base point so the indicator can place
                // them in scene coordinates.
                _triangulations.SetTriangulation(triangles, _editor._control3D.BasePoint);
                _triangulations.Enable();
            }
        }

        private sealed partial class TriangulateLine3D : BaseEditorMode, IConfirmableEditorMode
        {
            /// <summary>
            /// Same indicator and point-buffer setup as DrawLine3D, using the same colours and
            /// sizes.
            /// </summary>
            private readonly PointIndicator _currentPointIndicator;
            private readonly PolyLineIndicator _polyLineIndicator;
            private readonly List<Point> _pointBuffer;

            public TriangulateLine3D(TriangulationEditor editor) : base(editor)
            {
                _currentPointIndicator = new PointIndicator(Color.Green, _editor.UI3DScale);
                _polyLineIndicator = new PolyLineIndicator(Color.Black, _editor.UI3DScale, 0.5);
                _pointBuffer = new List<Point>();
            }
        }
    }
}
