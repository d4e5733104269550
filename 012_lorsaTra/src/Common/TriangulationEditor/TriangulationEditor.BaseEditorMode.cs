/*
 * Provides shared helpers for triangulation editor modes. They turn a ray hit on a line model into
 * a snapped edge, re-triangulate a point loop or edge list and orient the result against known
 * border edges, and gather triangles adjacent to a point or triangle across visible editable
 * triangulations. They also find the free-edge graph under the cursor. Key handlers refresh the
 * move state from the current mesh hit and redraw. A nested options base supplies enum combo-box
 * editors labelled by Description attributes, plus a refresh event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Media3D;

using drareTra;
using solvino.drareTra;
using solvino.zalroRia;

using HelixToolkit.Wpf.SharpDX;

using fennoNor.garvotor_Extensions.Generic;
using static alveRo.Control3D;

using Color = SharpDX.Color;
using Point = valtenia.VectorGeometry.Point;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor
        : BaseTriangulationEditor
    {
        public abstract partial class BaseEditorMode
            : IEditorMode
        {
            /// <summary>
            /// Returns null unless the inner hit is a line hit on a model with line geometry.
            /// Otherwise it reads the hit segment's two endpoints, applies the model transform,
            /// converts them with TransformUIPoint and looks each up in the snapping, so the
            /// returned edge holds snapped points rather than raw positions.
            /// </summary>
            protected Edge GetLineHitEdge(ConnectedRayHitTestResult rayHit, LazySnapping snapping)
            {
                if(!(rayHit.InnerHit is LineHitTestResult lineHit))
                    return null;

                if(!(rayHit.Model.Geometry is LineGeometry3D geo))
                    return null;

                // Positions are stored in the model's local space, so both endpoints go through
                // the model transform before conversion.
                var transform = rayHit.Model.Transform;

                // LineIndex counts segments; each segment occupies two consecutive index entries
                // starting at LineIndex * 2, so the next entry is the end point of the same segment.
                var start = geo.Positions[geo.Indices[lineHit.LineIndex * 2    ]].ToPoint3D();
                var end   = geo.Positions[geo.Indices[lineHit.LineIndex * 2 + 1]].ToPoint3D();

                return new Edge(
                    snapping[TransformUIPoint(transform.Transform(start))],
                    snapping[TransformUIPoint(transform.Transform(end))]);
            }

            /// <summary>
            /// Uses the editor's own point snapping.
            /// </summary>
            protected Edge GetLineHitEdge(ConnectedRayHitTestResult rayHit)
            {
                return GetLineHitEdge(rayHit, _editor._pointSnapping);
            }


            /// <summary>
            /// Maps each editable item to its triangle lists before and after an edit, starting
            /// empty.
            /// </summary>
            protected Dictionary<EditableItem, (IReadOnlyList<Triangle> before, IReadOnlyList<Triangle> after)> CreateDefaultUndoRedoMap()
            {
                return new Dictionary<EditableItem, (IReadOnlyList<Triangle>, IReadOnlyList<Triangle>)>();
            }


            /// <summary>
            /// Turns the point sequence into edges with ToEdges and delegates, so both overloads
            /// share the orientation rules below.
            /// </summary>
            protected Triangle[] Triangulate(IReadOnlyList<Point> points, HashSet<IEdge> borders, bool isCorrectlyOriented = true, Plane triangulationPlane = null)
            {
                return Triangulate(points.ToEdges().ToList(),
                                   borders, isCorrectlyOriented, triangulationPlane);
            }

            protected Triangle[] Triangulate(IReadOnlyList<Edge> edges, HashSet<IEdge> borders, bool isCorrectlyOriented = true, Plane triangulationPlane = null)
            {
                // The plane is optional; null is passed straight through to the triangulator.
                var triangles = LineOffsetTriangulator.Triangulate(edges, plane: triangulationPlane);

                // An empty result shows an error message box and returns null, not an empty array,
                // so callers must check for null.
                if(triangles.Length <= 0)
                {
                    // oh-oh. this means that for some reason the triangulation did not work.
                    garvotorMessageBox.ShowMessage("garvotor.Tri.TriangulationFehlgeschlagen", "garvotor.Fehler", _editor);
                    return null;
                }


                // Null means orientation is still undecided. It stays null when borders is null or
                // no triangle edge matches a border, and then the triangles are returned as
                // produced.
                bool? shouldBeInverted = null;

                for(int i = 0; i < triangles.Length; i++)
                {
                    var newTriangle = triangles[i];
                    // Snapping runs before the border lookup, so the triangle's edges are compared
                    // using snapped points.
                    _editor._pointSnapping.SnapPointsByRef(ref newTriangle);

                    if(shouldBeInverted == null && borders is not null)
                    {
                        foreach(var edge in newTriangle.Edges)
                        {
                            // TryGetValue yields the stored border, which may run in either
                            // direction under the set's comparer. Comparing start points tells
                            // whether the new edge follows the border's direction. With border A→B
                            // and isCorrectlyOriented true, a new edge A→B gives false (keep) and
                            // B→A gives true (invert).
                            if(borders.TryGetValue(edge, out var border))
                            {
                                bool isInParentOrientation = Point.ExactPointEquality.Equals(edge.StartPoint, border.StartPoint);
                                shouldBeInverted = isInParentOrientation != isCorrectlyOriented;

                                // Only the first matching edge decides; once shouldBeInverted is
                                // set, the outer condition skips all further searching.
                                break;
                            }
                        }
                    }
                }

                if(shouldBeInverted is not null)
                {
                    // All triangles are flipped together by swapping vertices, so the result keeps
                    // one consistent orientation.
                    if(shouldBeInverted.Value)
                        Array.ForEach(triangles, t => t.InvertNormalVectorByVertexSwitching());
                }

                return triangles;
            }

            /// <summary>
            /// Yields, for each visible editable triangulation that references p at least once and
            /// contains mustContainTriangle when one is given, the item and clones of its triangles
            /// having p as an exact vertex. includeTrash is passed to every query, and the sequence
            /// is evaluated lazily on enumeration.
            /// </summary>
            protected IEnumerable<(EditableItem Item, Triangle[] triangles)> GetAdjacentTriangles(Point p, bool includeTrash, Triangle mustContainTriangle = null)
            {

                return _editor.GetVisibleTriangulation()
                               .OfType<EditableItem>()
                               .Where(i => mustContainTriangle == null || i.Contains(mustContainTriangle, includeTrash))
                               .Select(i => (Item: i, Count: i.GetPointRefCount(p, includeTrash)))
                               .Where(t => t.Count > 0)
                               .Select(t => (t.Item, t.Item.CloneTriangles(tri => tri.Points.Any(tp => Point.ExactPointEquality.Equals(tp, p)), includeTrash).ToArray()));
            }

            /*
                of all visible triangulations containing the triangle, get the adjacent triangles per edge of the triangle
            */
            protected IEnumerable<(EditableItem item, ILookup<IEdge, Triangle> adjacent)> GetAdjacentTriangles(Triangle triangle, bool includeTrash)
            {
                // The triangle itself is excluded by exact equality, and duplicates are removed
                // order-invariantly. The lookup uses two-way edge equality, so querying with a
                // reversed edge finds the same group. An edge with no neighbour has no entries.
                return _editor.GetVisibleTriangulation()
                               .OfType<EditableItem>()
                               .Where(i => i.Contains(triangle, includeTrash))
                               .Select(i => (i, triangle.Edges.SelectMany(edge => (from adjacent in i.LookupEdge(edge, includeTrash)
                                                                                    where !Triangle.ExactTriangleEquality.Equals(triangle, adjacent)
                                                                                    select adjacent)
                                                                                   .Distinct(Triangle.OrderInvariantTriangleEquality)
                                                                                   .Select(adjacent => (edge, adjacent)))
                                                              .ToLookup(t => (IEdge)t.edge, t => t.adjacent, Edge.TwoWayEquality)));
            }

            /// <summary>
            /// Returns null when the nearest edge is not a free edge of the wireframe or no graph
            /// matches. Free edges are split into graphs, and the first graph whose root is the
            /// edge, or whose root connects to it, is chosen. With allowNet true, the graph must
            /// also contain the edge among its edges.
            /// </summary>
            protected IReadOnlyList<Edge> GetBorderEdges(ConnectedRayHitTestResult rayHit, EditableItem editable, bool allowNet)
            {
                var edge = GetNearestEdge(rayHit);

                // not allowed to remove non-free edges (we can't properly move them if ambigous)
                if(!editable.WireFrame.ContainsFreeEdge(edge))
                    return null;

                // we explicitly exclude editable.Nets from the graph, because this MUST NOT be editable
                // however, we DO have to detect wether we are still at a edge present in the .Nets structure
                // deeper into the processing (inside EdgesChangeCreated-Event Handler)
                var containingGraph  = (from matchingEdges in editable.WireFrame.GetFreeEdges().ToGraphs()
                                        where !allowNet || matchingEdges.GetAllEdges().Any(e => Edge.TwoWayEquality.Equals(e, edge))
                                        where Edge.TwoWayEquality.Equals(edge, matchingEdges.Root.Value) ||
                                              matchingEdges.ContainsConnection(matchingEdges.Root, edge)
                                        select matchingEdges).FirstOrDefault();

                // Yields every edge reachable from the chosen graph's root as a read-only list, or
                // null when no graph matched.
                return containingGraph?.Root.GetAllEdges().ToList().AsReadOnly();
            }


            /// <summary>
            /// A key press does not move the mouse, so the move state is refreshed from the current
            /// mesh hit and the triangulation is redrawn. No undo step is produced.
            /// </summary>
            public virtual IUndoRedo ProcessKeyDown(Key key)
            {
                var mouse = _editor.GetCurrentMeshHit(this, out _);
                UpdateMove(mouse);
                _editor.RedrawTriangulation();
                return null;
            }

            /// <summary>
            /// Mirrors ProcessKeyDown for key release.
            /// </summary>
            public virtual IUndoRedo ProcessKeyUp(Key key)
            {
                var mouse = _editor.GetCurrentMeshHit(this, out _);
                UpdateMove(mouse);
                _editor.RedrawTriangulation();
                return null;
            }

            /// <summary>
            /// Hides any open hint once the pointer leaves the drawing zone.
            /// </summary>
            public virtual void OnLeaveDrawingZone()
            {
                _toolTipController.HideHint();
            }


            /// <summary>
            /// Places the hint at the current mouse position shifted by the offset for the chosen
            /// location, so it stays clear of the cursor.
            /// </summary>
            protected void Hint(string messgage, string title, ToolTipLocation location = ToolTipLocation.LeftTop)
            {
                _toolTipController.ShowHint(messgage, title,
                    location, Control.MousePosition + (Size)GetEffectiveHintOffset(location));
            }

            /// <summary>
            /// Same placement as the titled overload, without a title.
            /// </summary>
            protected void Hint(string messgage, ToolTipLocation location = ToolTipLocation.LeftTop)
            {
                _toolTipController.ShowHint(messgage, location,
                    Control.MousePosition + (Size)GetEffectiveHintOffset(location));
            }

            protected void HideHint()
            {
                _toolTipController.HideHint();
            }


            /// <summary>
            /// By default a mouse release changes nothing and returns no undo step.
            /// </summary>
            public virtual IUndoRedo MouseUp(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                return null;
            }

            public virtual void OnCameraChanged()
            {
            }

            protected abstract class BaseOptions
                : IEditorModeOptions
            {
                protected BaseOptions()
                {
                }


                /// <summary>
                /// Raised through RaiseNeedsRefresh; does nothing when no handler is attached.
                /// </summary>
                public event Action NeedsRefresh;

                /// <summary>
                /// Builds a combo box listing every value of TEnum, with the text editor hidden so
                /// values can only be picked. Both list entries and the shown value use the
                /// DescriptionAttribute text when present and ToString otherwise.
                /// </summary>
                protected static RepositoryItemComboBox CreateRepositoryItemFromEnum<TEnum>() where TEnum : Enum
                {
                    var editor = new RepositoryItemComboBox
                    {
                        TextEditStyle = TextEditStyles.HideTextEditor
                    };

                    editor.CustomItemDisplayText += (s, e) =>
                    {
                        if(!((Enum)e.Item).TryGetAttribute<DescriptionAttribute>(out var attribute))
                            e.DisplayText = e.Item.ToString();
                        else
                            e.DisplayText = attribute.Description;
                    };

                    editor.CustomDisplayText += (s, e) =>
                    {
                        e.DisplayText = ((Enum)e.Value).TryGetAttribute<DescriptionAttribute>(out var attribute)
                            ? attribute.Description
                            : e.Value.ToString();
                    };

                    // Enum.GetValues returns values sorted by underlying value, so the list
                    // follows the numeric order of TEnum.
                    editor.Items.AddRange(Enum.GetValues(typeof(TEnum)));

                    return editor;
                }


                /// <summary>
                /// Supplies no default editors unless a derived class overrides this.
                /// </summary>
                public virtual IEnumerable<DefaultEditor> GetDefaultEditors()
                {
                    yield break;
                }

                public virtual void CustomRecordCellEdit(GetCustomRowCellEditEventArgs e)
                {
                }

                protected void RaiseNeedsRefresh()
                {
                    NeedsRefresh?.Invoke();
                }

                public virtual void ValidatingEditor(string fieldName, BaseContainerValidateEditorEventArgs e, PropertyGridControl propertyGrid)
                {
                    // nothing
                }

                /// <summary>
                /// By default no field posts its value immediately.
                /// </summary>
                public virtual bool IsImmediatePost(string fieldName)
                {
                    return false;
                }



                /// <summary>
                /// The Description texts are what CreateRepositoryItemFromEnum shows for these
                /// values.
                /// </summary>
                public enum TriangulationStrategy
                {
                    [Description("Pseudo 2D Delauney")]
                    Delauney = 0,
                    [Description("Rekursiv (langsamer)")]
                    Recursive = 1
                }
            }
        }
    }
}
