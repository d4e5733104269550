/*
 * Two-click mode that builds the intersection geometry of two triangles as display-only points and
 * edges under the editor's display root. The first click stores a triangle, and a second click on
 * a different triangle computes the line where the two triangle planes meet. Each of the six
 * vertices is joined to its perpendicular foot on that line, and the real overlap segment of the
 * triangles is added as well. UpdateMove keeps the stored triangle highlighted in yellow and shows
 * the hovered candidate in blue. The result is added straight to the editor, and null is returned,
 * so no undo entry is created.
 */
using System;
using garvotor_icons;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static alveRo.Control3D;
using valtenia.VectorGeometry;
using solvino.drareTra;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor
    {
        private sealed class IntersectTriangles : BaseEditorMode
        {
            private TriangleIndicator _triangleIndicator1;
            private TriangleIndicator _triangleIndicator2;
            /// <summary>
            /// The first picked triangle; null means the mode is waiting for the first click.
            /// </summary>
            private Triangle _triangle1;

            public IntersectTriangles(TriangulationEditor editor) : base(editor)
            {
                _triangleIndicator1 = new TriangleIndicator(Color.Yellow, _editor.UI3DScale);
                _triangleIndicator2 = new TriangleIndicator(Color.Blue, _editor.UI3DScale);
            }

            public override IReadOnlyList<(lorlaZa.garvotor_interface_drawable Item, string DisplayName)> DisplayItems =>
                new List<(lorlaZa.garvotor_interface_drawable Object, string Text)>
                {
                    (_triangleIndicator1, "Selektiertes Dreieck"),
                    (_triangleIndicator2, "Vorgeschlagenes Dreieck")
                }.AsReadOnly();

            public override string ToolTip => "Schnittlinie von 2 Dreiecken";
            public override string ImageKey => Images.ImageIdentifiers.Intersection;
            public override ModeCategories EditorCategory => ModeCategories.Intersections;

            private void Clear()
            {
                _triangle1 = null;
                _triangleIndicator1.Disable();
                _triangleIndicator2.Disable();
            }
            
            public override void Abort()
            {
                Clear();
            }

            /// <summary>
            /// Before the first pick, indicator 1 follows the hover. After it, indicator 1 stays on
            /// the stored triangle, and indicator 2 follows the hover instead.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                if(_triangle1 != null)
                {
                    _triangleIndicator1.Enable();
                } else
                {
                    _triangleIndicator1.Disable();
                }
                _triangleIndicator2.Disable();
                
                if (rayHit == null) return;
                
                var t = GetTriangle(rayHit);
                if (_triangle1 == null)
                {
                    _triangleIndicator1.SetTriangle(t, _editor._control3D.BasePoint);
                    _triangleIndicator1.Enable();
                } else
                {
                    _triangleIndicator2.SetTriangle(t, _editor._control3D.BasePoint);
                    _triangleIndicator2.Enable();
                }
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable | SelectionCategories.Display | SelectionCategories.Virtual);
            }

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                var t = GetTriangle(rayHit);
                
                if (_triangle1 == null)
                {
                    _triangle1 = t;
                    return null;
                }
                
                // Clicking the same triangle again, in any vertex order, is ignored, and the first
                // selection is kept.
                if (Triangle.OrderInvariantTriangleEquality.Equals(_triangle1, t))
                {
                    return null;
                }

                var u = Intersect(_triangle1, t);
                // The selection is cleared after each computation, so the next click starts a new
                // pair.
                Clear();
                return u;
            }
            
            private IUndoRedo Intersect(Triangle a, Triangle b)
            {
                // A tighter absolute epsilon is pushed around each geometric call and popped right
                // after it, so the global tolerance stays unchanged elsewhere; every push must be
                // matched by a pop.
                var epsLength = 1e-8;
                
                //1. Berechne Schnittlinie der Dreiecke
                Global.PushEpsilon(epsLength, Global.RelativeEpsilon);
                var crossLine = a.GetPlane().Intersect3d(b.GetPlane());
                Global.PopEpsilon();
                
                // Parallel or coincident planes give no line, and nothing is created.
                if (crossLine == null)
                {
                    return null;
                }

                // For each vertex, a plane through it with the line direction as normal meets the
                // line at the vertex's perpendicular foot. GetOrAdd on the point snapping lets
                // coincident feet resolve through one shared snapping store. The pairs are ordered
                // by the foot's distance from the line's reference point.
                var points = a.Points.Concat(b.Points)
                    .Select(p =>
                    {
                        Global.PushEpsilon(epsLength, Global.RelativeEpsilon);
                        var t =(p, _editor._pointSnapping.GetOrAdd(new Plane(p, crossLine.DirectionVector).Intersect3d(crossLine)));
                        Global.PopEpsilon();
                        return t;
                    })
                    .OrderBy(tuple => tuple.Item2.DistanceTo(crossLine.Point))
                    .ToList();

                var lines = new HashSet<Edge>(Edge.TwoWayEquality);
                var limits = new HashSet<Point>(Point.ExactPointEquality);
                
                // Each vertex-to-foot segment becomes a line, and its foot becomes a limit point.
                // A vertex already lying on the line gives a zero-length segment and adds neither.
                foreach (var (pa, pb) in points)
                {
                    var segment = new Edge(pa, pb);
                    if (segment.Length == 0) continue;
                    lines.Add(segment);
                    limits.Add(pb);
                }

                Global.PushEpsilon(epsLength, Global.RelativeEpsilon);
                // The actual shared segment of the two triangles, or null when they do not
                // overlap.
                var overlap = a.Intersect3d_GARVOTOR(b, out _);
                Global.PopEpsilon();
                if (overlap != null)
                {
                    var cross = Vector3d.Cross(a.NormalVector, b.NormalVector);
                    var direction = new Vector3d(overlap.EndPoint - overlap.StartPoint);

                    // The segment is oriented only when both the normals' cross product and the
                    // segment have nonzero length. If it runs along a×b, it is swapped so it ends
                    // up pointing against a×b.
                    if (cross.Norm > double.Epsilon && direction.Norm > double.Epsilon)
                    {
                        bool isSameDirection = cross.IsSameDirection(direction);
                        if (isSameDirection)
                        {
                            overlap.SwapPointObjects();
                        }
                    }
                    
                    limits.UnionWith(overlap.Points);
                    // A single-point overlap still adds its endpoints as limits, but it is not
                    // added as a line.
                    if (overlap.Length > double.Epsilon) lines.Add(overlap); 

                }

                // Without any limit point there is nothing to show, so nothing is added.
                if (limits.Count == 0)
                {
                    return null;
                }

                // Points and edges are added under the display root before redrawing the
                // triangulation and refreshing the data source.
                var p1 = _editor.AddPoints(_editor.DisplayRootId, limits, "Schnittpunkte von 2 Dreiecken", false);
                var p2= _editor.AddEdges(_editor.DisplayRootId, lines, "Schnittlinie von 2 Dreiecken", false);
                
                _editor.RedrawTriangulation();;
                _editor.RefreshDataSource();
                return null;
            }

            public override string ToString()
            {
                return "Schnittlinie von 2 Dreiecken erzeugen";
            }
        }
        
    }
}
