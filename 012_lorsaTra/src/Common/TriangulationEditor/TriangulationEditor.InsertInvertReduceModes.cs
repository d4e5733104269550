/*
 * Implements three editing modes for a triangulated surface: inserting a point that splits
 * triangles, flipping the face orientation of one triangle, and removing a point and then filling
 * the hole it leaves. Each mode follows the same pattern. UpdateMove previews the effect with
 * indicators as the ray moves, and MouseDown performs the edit on the editor's visible editable
 * items. MouseDown then returns an undo record that maps each changed item to its removed and
 * added triangles. Point insertion uses the nearest edge while Control is held and the picked
 * triangle otherwise, and each inserted point is added to the editor's snapping points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using valtenia;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using drareTra;
using solvino.drareTra;
using static solvino.zalroRia.MeshMedic;
using solvino;
using lorlaZa;
using garvotor_icons;
using braleVex;
using renreTra;
using fennoNor.Extensions.Generic;
using fennoNor;
using static alveRo.Control3D;
using elleRix;
using SharpDX;
using SharpDX.Mathematics;
using System.Windows.Input;
using System.Windows.Media;
using static solvino.zalroRia.MeshMedic.PointReduction;
using System.Windows;
using Color = System.Drawing.Color;
using Keys = System.Windows.Forms.Keys;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        #region Modes

        private sealed partial class InsertPoint : BaseEditorMode
        {
            #region Functions

            /// <summary>
            /// Previews an insertion. A null hit hides both indicators. Otherwise it draws lines
            /// from the candidate point to every vertex of each triangle that would be split. With
            /// Control these are the triangles sharing the nearest edge across all visible editable
            /// items; without it, only the triangle under the ray.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                if (rayHit == null)
                {
                    _pointIndicator.Disable();
                    _edgesIndicator.Disable();
                    return;
                }
                // Control is read from the global keyboard state at call time, not from the event
                // arguments, so MouseDown repeats this test and picks the same way as long as the
                // key state is unchanged.
                PointPick pickMode = System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Control)
                    ? PointPick.OnEdge
                    : PointPick.Free;

                Point newPoint = PickPoint(rayHit, pickMode, true);
                Edge nearestEdge = GetNearestEdge(rayHit);
                Triangle affectedTriangle = GetTriangle(rayHit);
                _pointIndicator.Update(newPoint);
                _pointIndicator.Enable();

                _edgesIndicator.Enable();
                _edgesIndicator.Clear();

                // The same triangle can be reached through more than one item or with its vertices
                // in another order, so duplicates are merged with order-invariant equality before
                // drawing.
                IEnumerable<Triangle> visualisationTriangles = pickMode == PointPick.OnEdge ?
                    _editor.GetVisibleTriangulation()
                    .OfType<EditableItem>()
                    .Where(e => e.WireFrame.ContainsEdge(nearestEdge))
                    .SelectMany(e => e.WireFrame.LookupEdge(nearestEdge))
                    .Distinct(Triangle.OrderInvariantTriangleEquality)
                    .Where(t => t.CheckIsValid()) : new[] { affectedTriangle };

                foreach (Triangle triangle in visualisationTriangles)
                {
                    Vector3d triangleNormal = triangle.NormalVector;
                    // Blue, yellow and red mark the lines to Vertex1, Vertex2 and Vertex3 of the
                    // triangle being split.
                    _edgesIndicator.AddDrawable(new SimpleEdgeIndicator(newPoint, triangle.Vertex1, Color.Blue, _editor.UI3DScale, 0.1, true));
                    _edgesIndicator.AddDrawable(new SimpleEdgeIndicator(newPoint, triangle.Vertex2, Color.Yellow, _editor.UI3DScale, 0.1, true));
                    _edgesIndicator.AddDrawable(new SimpleEdgeIndicator(newPoint, triangle.Vertex3, Color.Red, _editor.UI3DScale, 0.1, true));
                }
            }

            /// <summary>
            /// Limits ray hits to objects in the editable selection category.
            /// </summary>
            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable);
            }

            /// <summary>
            /// Chooses between the same two pick modes as UpdateMove and dispatches to the edge or
            /// triangle overload of Insert.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                PointPick pickMode = System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Control)
                    ? PointPick.OnEdge
                    : PointPick.Free;

                Point newPoint = PickPoint(rayHit, pickMode, true);
                Triangle affectedTriangle = GetTriangle(rayHit);
                Edge nearestEdge = GetNearestEdge(rayHit);

                if (pickMode != PointPick.OnEdge)
                {
                    return Insert(newPoint, affectedTriangle);
                }
                return Insert(newPoint, nearestEdge);
            }

            /// <summary>
            /// Builds a fan of three triangles, each made of one original edge plus p. The edge
            /// keeps its original vertex order, so the pieces share the original winding. Pieces
            /// that fail CheckIsValid are dropped, so fewer than three can come back.
            /// </summary>
            private static IEnumerable<Triangle> SplitTriangle(Triangle triangle, Point p)
            {
                var result = new []
                { new Triangle(triangle.Vertex1, triangle.Vertex2, p, false),
                 new Triangle(triangle.Vertex2, triangle.Vertex3, p, false),
                 new Triangle(triangle.Vertex3, triangle.Vertex1, p, false)
                };
                // Where is lazy, so every enumeration of the result builds new Triangle objects.
                return result.Where(t => t.CheckIsValid());
            }

            /// <summary>
            /// Splits every triangle on the given edge, in every visible editable item that
            /// contains the edge, and records clones of the old and new triangles for undo. If no
            /// item contains the edge, an undo record with no entries is still returned and the
            /// point is not added to snapping.
            /// </summary>
            private IUndoRedo Insert(Point p, Edge edge)
            {

                var undoRedoMap = CreateDefaultUndoRedoMap();

                bool pointInserted = false;
                foreach (EditableItem item in _editor.GetVisibleTriangulation().OfType<EditableItem>())
                {
                    if (item.WireFrame.ContainsEdge(edge))
                    {
                        // Materialized so the list no longer depends on the wireframe that
                        // RemoveTriangles changes next.
                        List<Triangle> previous = item.WireFrame.LookupEdge(edge).ToList();
                        List<Triangle> current = previous.SelectMany(at => SplitTriangle(at, p)).ToList();
                        int deleteResult = item.RemoveTriangles(previous);
                        // Clones are stored so that later edits to the live triangles leave the
                        // undo data intact.
                        undoRedoMap[item] = (previous.Select(t => t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly(),
                            current.Select(t => t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly());
                        int addResult = item.AddTriangles(current);
                        pointInserted = true;

                    }
                }
                if (pointInserted)
                {
                    // Added once per insertion, however many items were changed. The copy keeps
                    // the snapping list independent of p.
                    _editor._pointSnapping.Add(p.DeepCopy());
                }
                
                return new DefaultUndoRedo(undoRedoMap, "Insert Point");
            }


            /// <summary>
            /// Replaces the picked triangle with its three-way split in each visible item whose
            /// RemoveTriangle reports that it held that triangle.
            /// </summary>
            private IUndoRedo Insert(Point p, Triangle triangle)
            {
                // This sequence is lazy and is enumerated twice per matching item, once for the
                // undo clones and once for AddTriangles, so each enumeration yields freshly built
                // triangles.
                IEnumerable<Triangle> newTriangles = SplitTriangle(triangle, p);
                
                var undoRedoMap = CreateDefaultUndoRedoMap();
                bool pointInserted = false;
                foreach (EditableItem item in _editor.GetVisibleTriangulation().OfType<EditableItem>())
                {
                    if (item.RemoveTriangle(triangle))
                    {
                        undoRedoMap[item] = (new List<Triangle> { triangle.DeepCloneGARVOTOR(false) }.AsReadOnly(),
                            newTriangles.Select(t => t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly());
                        int deleteResult = item.AddTriangles(newTriangles);
                        pointInserted = true;
                        
                    }
                }
                if (pointInserted)
                {
                    _editor._pointSnapping.Add(p.DeepCopy());
                }
                
                return new DefaultUndoRedo(undoRedoMap, "Insert Point");
            }

            #endregion

            public override string ToString()
            {
                return "Insert Point";
            }
        }

        /// <summary>
        /// Flips the face orientation of the single triangle hit by the ray and previews it with a
        /// highlighted triangle.
        /// </summary>
        private sealed class InvertNormal : BaseEditorMode
        {
            private readonly TriangleIndicator _triangleIndicator;

            #region Constructors

            public InvertNormal(TriangulationEditor editor)
                : base(editor)
            {
                _triangleIndicator = new TriangleIndicator(Color.Yellow, _editor.UI3DScale, true, Color.Red);
            }

            #endregion

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems
            {
                get
                {
                    return new List<(garvotor_interface_drawable, string)> { (_triangleIndicator, "Affected Triangle") }.AsReadOnly();
                }
            }


            public override string ToolTip { get { return "Invert the face orientation of the triangles touched by a ray."; } }

            public override string ImageKey { get { return "transform_triangles.png"; } }

            public override ModeCategories EditorCategory
            {
                get
                {
                    return ModeCategories.Edit;
                }
            }

            #region Functions

            public override void Abort()
            {
            }

            /// <summary>
            /// Hides the highlight when nothing is hit. Otherwise it draws the triangle under the
            /// ray relative to the 3D control's BasePoint.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                if (rayHit == null)
                {
                    _triangleIndicator.Disable();
                    return;
                }
                _triangleIndicator.Enable();
                _triangleIndicator.SetTriangle(GetTriangle(rayHit), _editor._control3D.BasePoint);
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable);
            }

            /// <summary>
            /// The owning item comes from the hit object. After the item records its change, the
            /// picked triangle instance is also flipped and the indicator redrawn from it.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                Triangle triangle = GetTriangle(rayHit);
                IUndoRedo undoRedo = InvertNormals(triangle, rayHit.ConnectedObject as EditableItem);
                triangle.InvertNormalVectorByVertexSwitching();
                _triangleIndicator.SetTriangle(triangle, _editor._control3D.BasePoint);
                return undoRedo;
            }

            /// <summary>
            /// Returns null when the hit object is not an EditableItem or when InvertNormal reports
            /// no change. Otherwise the single before and after pair it returns becomes the undo
            /// entry.
            /// </summary>
            private IUndoRedo InvertNormals(Triangle t, EditableItem item)
            {
                if (item == null)
                {
                    return null;
                }
                var undoRedoMap = CreateDefaultUndoRedoMap();
                if (item.InvertNormal(t, out var prev, out var current))
                {
                    undoRedoMap[item] = (new[] { prev }.ToList().AsReadOnly(),
                        new[] { current }.ToList().AsReadOnly());
                }
                else
                {
                    return null;
                }

                return new DefaultUndoRedo(undoRedoMap, "Invert Triangle Normal");
            }

            #endregion

            public override string ToString()
            {
                return "Invert Triangle Normal";
            }
        }

        private sealed partial class ReducePoint : BaseEditorMode
        {
            private readonly TriangulationIndicator _affectedTrianglesIndicator;
            private readonly PointIndicator _pointIndicator;
            private readonly Options _options;

            #region Properties

            public override IEditorModeOptions EditorOptions
            {
                get
                {
                    return _options;
                }
            }
            public override ModeCategories EditorCategory
            {
                get
                {
                    return ModeCategories.Triangulation;
                }
            }



            #endregion
            public ReducePoint(TriangulationEditor editor)
                : base(editor)
            {

                // Affected triangles are drawn half-transparent red (alpha 128) with X-ray grid
                // effects.
                _affectedTrianglesIndicator = new TriangulationIndicator(Color.FromArgb(128, Color.Red), _editor.UI3DScale, GetXRayGridPostEffects(Colors.Red), true);
                _pointIndicator = new PointIndicator(Color.DarkBlue, _editor.UI3DScale, 5f, true, false);
                // Delauney is the default strategy. Only Recursive switches RetriangulatePoint to
                // the hole triangulator.
                _options = new Options() { Strategy = BaseOptions.TriangulationStrategy.Delauney }; ;
            }

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems
            {
                get
                {
                    return new List<(garvotor_interface_drawable, string)> { (_affectedTrianglesIndicator, "Affected Triangle"),
                        (_pointIndicator, "Point") }.AsReadOnly() ;
                }
            }

            public override string ToolTip { get { return "Remove a point and retriangulate the surrounding triangles."; } }

            public override string ImageKey { get { return "remove_point_retriangulate.png"; } }

            #region Functions
            public override void Abort()
            {
            }

            /// <summary>
            /// Snaps to an existing point, shows it, and highlights the triangles around it from
            /// the first item that has any. The hint names the fill method, "Meshmedic" for
            /// Recursive and "CDT" for every other strategy.
            /// </summary>
            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                // Disabled up front so that a stale highlight does not stay visible on the early
                // returns below.
                _affectedTrianglesIndicator.Disable();
                if (rayHit == null)
                {
                    _pointIndicator.Disable();
                    HideHint();
                    return;
                }
                // PointPick.OnPoint makes the pick land on a point the mesh already has, because
                // only such a point has adjacent triangles to remove.
                var point = PickPoint(rayHit, PointPick.OnPoint, true);
                _pointIndicator.Update(point);
                _pointIndicator.Enable();
                (EditableItem item, Triangle[] triangles) = GetAdjacentTriangles(point, false).FirstOrDefault();

                if (item == null)
                {
                    HideHint();
                    return;
                }
                Hint((_options.Strategy == BaseOptions.TriangulationStrategy.Recursive ? "Meshmedic" : "CDT") + " triangulation is used.");
                _affectedTrianglesIndicator.SetTriangulation(triangles, _editor._control3D.BasePoint);
                _affectedTrianglesIndicator.Enable();

            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable);
            }

            /// <summary>
            /// Clears the hint and both indicators before editing, so none of them show the removed
            /// point afterwards.
            /// </summary>
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                HideHint();
                var point = PickPoint(rayHit, PointPick.OnPoint, true);

                _pointIndicator.Disable();
                _affectedTrianglesIndicator.Disable();

                return RetriangulatePoint(point);
            }

            /// <summary>
            /// Removes p together with all its adjacent triangles from the first item that has
            /// them. It then fills the ring of surrounding points with new triangles and records
            /// the change for undo.
            /// </summary>
            private IUndoRedo RetriangulatePoint(Point p)
            {
                (EditableItem item, Triangle[] triangles) = GetAdjacentTriangles(p, false).FirstOrDefault();



                // Keeps the edges used by exactly one adjacent triangle. For an inner point with
                // five triangles, each spoke to p is shared by two triangles and drops out,
                // leaving the five rim edges. For a point on the mesh border, the two border
                // spokes also have count one and close the ring through p itself.
                HashSet<IEdge> connectedEdges = triangles.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).ToHashSet<IEdge>(Edge.TwoWayEquality);

                EdgeGraph[] graphs = connectedEdges.ToGraphs();

                // Anything other than one closed ring, such as two separate rings or an open
                // chain, is rejected with a message and no change to the mesh.
                if (graphs.Length != 1 || !graphs[0].IsLoop)
                {
                    garvotorMessageBox.ShowMessage("There is no disjunct loop around the selected point!", "Invalid selection", _editor);
                    return null;
                }

                // Removes p, which appears in the sequence when p is a border point, leaving only
                // the ring points to triangulate.
                List<Point> points = graphs[0].Root.GetAllEdges().ToPointSequence().Except(p, Point.ExactPointEquality).ToList();

                // The sequence is closed so that it starts and ends with the same point.
                if (!Point.ExactPointEquality.Equals(points[0], points[points.Count - 1]))
                {
                    points.Add(points[0]);
                }

                // Three or fewer entries means at most two distinct points once the closing repeat
                // is counted, so the old triangles are removed with nothing added. Recursive
                // passes the ring in reverse order to the hole triangulator. Otherwise Triangulate
                // uses the boundary edges as constraints and the average plane of the removed
                // triangles.
                IEnumerable<Triangle> newTriangles = points.Count <= 3 ? new List<Triangle>() :
                    _options.Strategy == BaseOptions.TriangulationStrategy.Recursive ?
                 solvino.zalroRia.MeshMedic.HoleTriangulator.TriangulateHole(points.Reverse<Point>().ToList())
                 : Triangulate(points, connectedEdges, true,
                 PointReduction.GetAveragePlaneAroundCenter(triangles));
                // A null fill aborts before the mesh is touched, so a failed triangulation leaves
                // the item unchanged.
                if (newTriangles == null)
                {
                    return null;
                }

                // The old triangles are removed before the new ones are added. The undo entry
                // below stores the original triangles array as it is, and clones only the new
                // triangles.
                item.RemoveTriangles(triangles, false, true);

                int addResult = item.AddTriangles(newTriangles, true);
                // Requests a 3D redraw of the item, which shows the removal and the refill
                // together.
                item.SignalRedraw3D();
                var undoRedoMap = CreateDefaultUndoRedoMap();
                undoRedoMap[item] = (triangles, newTriangles.Select(t => t.DeepCloneGARVOTOR(false)).ToList());
                return new DefaultUndoRedo(undoRedoMap, "Reduce Point & Retriangulate");
            }

            #endregion

            public override string ToString()
            {
                return "Reduce Point & Retriangulate";
            }


            private sealed partial class Options : BaseOptions
            {
            }
        }        
        #endregion
    }
}
