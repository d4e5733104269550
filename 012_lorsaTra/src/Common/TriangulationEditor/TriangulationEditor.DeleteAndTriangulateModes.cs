// The following directives mean: 
// can be used from all objects  
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using fennoNor;
// You access additional functions over fennoNor...

// can be used from all island projects  
using fennoNor.Extensions.Generic; // for C<string> = Generic<string>

using lorlaZa;
using static alveRo.Control3D;
using valtenia.VectorGeometry;
using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Windows.Forms;
using solvino;
using System.Drawing;
using HelixToolkit.Wpf.SharpDX;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using DevExpress.XtraGrid.Columns;
using lorsaTra.Common;
using solvino.drareTra;
using lorsaTra.Common.TriangulationEditor;
using System.Collections.ObjectModel;
using System.Windows.Input;
using solvino.zalroRia;
using Line = valtenia.VectorGeometry.Line;
using Plane = valtenia.VectorGeometry.Plane;
using Point = valtenia.VectorGeometry.Point;
using system_base = fennoNor;
using drareTra;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        private sealed partial class FloodFillDelete : BaseEditorMode
        {
        }

        /// <summary>
        /// Two editor modes for the triangulation editor, plus the pick and material fields of a
        /// third. DeleteWireframeEdge highlights the wireframe edge under the cursor. A click on
        /// that edge removes every triangle that uses it and returns an undo entry.
        /// TriangulatePolygons gathers edge loops from clicked edge collections or item borders; an
        /// Alt-click adds them as break lines instead. It shows the loops and break lines with
        /// colored indicators, and Confirm triangulates them into the editor's main triangulation.
        /// Its hover and click steps only change its own lists and indicators, so the only undo
        /// entry it produces comes from Confirm, and Clear resets everything on Abort or after a
        /// triangulation succeeds.
        /// </summary>
        private sealed class DeleteWireframeEdge : BaseEditorMode
        {
            /// <summary>
            /// Red hover preview of the hit edge, created once and moved or hidden on each mouse
            /// move.
            /// </summary>
            private readonly PolyLineIndicator _indicator;

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems => new List<(garvotor_interface_drawable, string)>
            {
                    (_indicator, "Löschkante")
            };

            public override string ToolTip => "Verstecke Dreiecke";

            public override string ImageKey => "Icons/16x16/Edit/StatusAnnotations_Remove_red_16x16.png";

            public override ModeCategories EditorCategory => ModeCategories.Remove;

            public DeleteWireframeEdge(TriangulationEditor editor) : base(editor)
            {
                _indicator = new PolyLineIndicator(Color.Red, _editor.UI3DScale, 1.5, false, true, false);
            }

            public override void Abort()
            {
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.WireFrame);
            }

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                // A hit on anything other than a partial wireframe changes nothing and yields no
                // undo entry.
                if (!(rayHit.ConnectedObject is Wireframe.PartialWireFrameIndicator partialWireFrame))
                {
                    return null;
                }

                Edge edge = GetLineHitEdge(rayHit);
                // Collects copies of every triangle that has an edge matching the hit edge under
                // Edge.TwoWayEquality. They are taken before removal so the undo map can still
                // hold them.
                var changed = partialWireFrame.Item.CloneTriangles(t => t.Edges.Any(e => Edge.TwoWayEquality.Equals(e, edge))).ToList();

                var undoRedoMap = CreateDefaultUndoRedoMap();
                // The tuple holds the removed triangles first and an empty list of added ones, the
                // reverse of the layout Confirm uses.
                undoRedoMap[partialWireFrame.Item] = (changed, new List<Triangle>());

                // Removal runs only after the undo map has recorded the triangles.
                partialWireFrame.Item.RemoveTriangles(changed, true, false);

                return new DefaultUndoRedo(undoRedoMap, ToString());
            }

            public override string ToString()
            {
                return "T:Kanteneditor:Löschkanten";
            }

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                // The preview is hidden first, so it disappears whenever the ray misses or hits
                // something other than a wireframe.
                _indicator.Disable();
                if (rayHit?.ConnectedObject is Wireframe.PartialWireFrameIndicator)
                {
                    Edge edge = GetLineHitEdge(rayHit);
                    _indicator.SetPoints(edge.Points);
                    _indicator.Enable();
                }
            }
        }

        private sealed class TriangulatePolygons : BaseEditorMode, IConfirmableEditorMode
        {
            /// <summary>
            /// Green shows the accepted loops, orange the break lines and blue the hover preview.
            /// None of them can be picked, so they do not catch the ray themselves.
            /// </summary>
            private readonly EdgeCollectionIndicator
                _currentBoundariesIndicator, _breakLinesIndicator, _selectionIndicator;

            /// <summary>
            /// Each boundary click appends its edges as one array, so neighbouring loops can hold
            /// the same edge more than once.
            /// </summary>
            private readonly List<Edge[]> _polyBoundaries;
            /// <summary>
            /// Uses Edge.TwoWayEquality, so an edge stored in either direction is kept only once.
            /// </summary>
            private readonly HashSet<Edge> _breakLines;

            public TriangulatePolygons(TriangulationEditor editor) : base(editor)
            {
                _currentBoundariesIndicator = new EdgeCollectionIndicator(Color.DarkGreen, _editor.UI3DScale, 1.5, false, true, true)
                {
                    Selectable = false
                };
                _breakLinesIndicator = new EdgeCollectionIndicator(Color.DarkOrange, _editor.UI3DScale, 1.5, false, true, true)
                {
                    Selectable = false
                };
                _selectionIndicator = new EdgeCollectionIndicator(Color.Blue, _editor.UI3DScale, 1.75, false, true, true)
                {
                    Selectable = false
                };
                _polyBoundaries = new List<Edge[]>();
                _breakLines = new HashSet<Edge>(Edge.TwoWayEquality);
            }

            public override IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems
            {
                get
                {
                    var temp = new List<(garvotor_interface_drawable, string)>
                    {
                        (_currentBoundariesIndicator, "Segmentgrenzen"), (_breakLinesIndicator, "Bruchkanten"), (_selectionIndicator, string.Empty)
                    };
                    // A new read-only wrapper is built on every get.
                    ReadOnlyCollection<(garvotor_interface_drawable, string)> readOnlyCollection = temp.AsReadOnly();

                    return readOnlyCollection;
                }
            }

            public override string ToolTip => "Dreiecke erstellen";

            public override string ImageKey => "Icons/16x16/Edit/StatusAnnotations_HighPriority_16x16.png";

            public override ModeCategories EditorCategory => ModeCategories.Triangulation;

            public override void Abort()
            {
                Clear();
            }

            private void Clear()
            {
                _currentBoundariesIndicator.Clear();
                _breakLinesIndicator.Clear();
                _selectionIndicator.Clear();
                _polyBoundaries.Clear();
                _breakLines.Clear();

                // Removes the hint that UpdateMove shows.
                HideHint();
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable | SelectionCategories.EdgeCollection);
            }

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                _selectionIndicator.Disable();

                // The accepted indicators are shown only while they hold edges.
                _currentBoundariesIndicator.Enabled = _currentBoundariesIndicator.EdgeCount > 0;
                _breakLinesIndicator.Enabled = _breakLinesIndicator.EdgeCount > 0;

                // The hint's counts are recomputed on every move. [S] shows Shift, which Confirm
                // passes to the triangulator, and [A] or [N] shows whether a click would add break
                // lines (Alt) or a boundary.
                var (breakLines, boundaries) = EvalEdges();
                string modifierState = (Control.ModifierKeys.HasFlag(Keys.Shift) ? "[S]" : "") +
                                       (Control.ModifierKeys.HasFlag(Keys.Alt) ? "[A]" : "[N]");
                Hint(
                    $"Grenze {modifierState}-{boundaries.Count}, Bruch-{breakLines.Count}, [Enter] Anwenden, [R] Clear)",
                    "Triangulierung", ToolTipLocation.LeftTop);

                if (rayHit == null)
                {
                    return;
                }

                IReadOnlyList<Edge> edges = null;
                switch (rayHit.ConnectedObject)
                {
                    case IEdgeCollection edgeCollection:
                        edges = edgeCollection.Edges;
                        break;

                    case EditableItem item:
                        IReadOnlyList<Edge> borderEdges = GetBorderEdges(rayHit, item, false);

                        // An item hit that yields no border edges shows no preview.
                        if (borderEdges == null)
                        {
                            return;
                        }

                        edges = borderEdges;
                        break;
                }

                // A loop already added with the same edges in the same order gets no preview.
                if (_polyBoundaries.Any(boundaryEdges => boundaryEdges.SequenceEqual(edges, Edge.TwoWayEquality)))
                {
                    return;
                }

                _selectionIndicator.SetEdges(edges);
                _selectionIndicator.Enable();
            }

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                IReadOnlyList<Edge> edges = null;
                switch (rayHit.ConnectedObject)
                {
                    case IEdgeCollection edgeCollection:
                        edges = edgeCollection.Edges;
                        break;

                    case EditableItem item:
                        edges = GetBorderEdges(rayHit, item, true);
                        break;

                    default:
                        return null;
                }

                if (edges == null)
                {
                    return null;
                }

                // Adding the same loop twice would give each of its edges an even count, and
                // EvalEdges would turn them into break lines, so repeated clicks are ignored.
                if (_polyBoundaries.Any(boundaryEdges =>
                    boundaryEdges.SequenceEqual(edges, Edge.TwoWayEquality)))
                {
                    return null;
                }

                // Alt at click time decides the target: the edges join the break-line set,
                // otherwise they are stored as a new boundary loop.
                if (Control.ModifierKeys.HasFlag(Keys.Alt))
                {
                    _breakLines.UnionWith(edges);
                }
                else
                {
                    _polyBoundaries.Add(edges.ToArray());
                }

                var (breakLines, boundaries) = EvalEdges();

                if (boundaries.Count > 0)
                {
                    _currentBoundariesIndicator.SetEdges(boundaries);
                    _currentBoundariesIndicator.Enable();
                }
                else
                {
                    _currentBoundariesIndicator.Clear();
                    _currentBoundariesIndicator.Disable();
                }

                if (breakLines.Count > 0)
                {
                    _breakLinesIndicator.SetEdges(breakLines);
                    _breakLinesIndicator.Enable();
                }
                else
                {
                    _breakLinesIndicator.Clear();
                    _breakLinesIndicator.Disable();
                }

                // Gathering edges leaves the triangulation untouched, so no undo entry is
                // returned.
                return null;
            }

            public override string ToString()
            {
                return "T:Kanteneditor:Triangulierung";
            }

            /// <summary>
            /// Edges of all loops are flattened, any edge also in the break-line set is dropped,
            /// and the rest are grouped by Edge.TwoWayEquality. For example, two clicked squares
            /// sharing one side give that side a count of 2; it becomes a break line, and the other
            /// six edges form one outer loop.
            /// </summary>
            private (IReadOnlyList<Edge> breakLines, IReadOnlyList<Edge> boundaries) EvalEdges()
            {
                var boundaries = _polyBoundaries
                    .SelectMany(b => (IEnumerable<Edge>)b)
                    .Where(e => !_breakLines.Contains(e))
                    .GroupBy(e => (IEdge)e, Edge.TwoWayEquality)
                    .Select(g => g.ToList())
                    .ToList();
                var breakLines = new List<Edge>(_breakLines);
                var removed = new List<Edge>();
                foreach (var boundary in boundaries)
                {
                    // An even count means the edge lies inside the merged area, so one copy is
                    // kept as a break line.
                    if (boundary.Count % 2 != 1)
                    {
                        breakLines.Add(boundary[0]);
                        continue;
                    }

                    // Edges with an odd count lie on the outline and go on to loop building.
                    removed.Add(boundary[0]);
                }

                // The outline edges are grouped into graphs by ToGraphs, and each graph is
                // expanded by ResolveAdjacentLoops.
                var graphs = removed
                    .ToGraphs()
                    .SelectMany(g => g.ResolveAdjacentLoops());
                var localBoundaries = new List<Edge>();
                foreach (var edgeGraph in graphs)
                {
                    // Closed graphs become boundaries, and open chains are kept as break lines
                    // rather than dropped.
                    if (edgeGraph.IsLoop)
                    {
                        localBoundaries.AddRange(edgeGraph.Root.GetAllEdges());
                    }
                    else
                    {
                        breakLines.AddRange(edgeGraph.Root.GetAllEdges());
                    }
                }

                return (breakLines.AsReadOnly(), localBoundaries.AsReadOnly());
            }

            public IUndoRedo Confirm()
            {
                var (breakLines, boundaries) = EvalEdges();
                // Shift is read at confirm time, not at click time.
                Triangle[] triangles = LineOffsetTriangulator.Triangulate(boundaries, null, breakLines, null, null,
                    Control.ModifierKeys.HasFlag(Keys.Shift), true);

                // On failure a message is shown and the collected edges are kept, so the user can
                // adjust them and confirm again.
                if (triangles.Length == 0)
                {
                    garvotorMessageBox.ShowMessage("Konnte keine Dreiecke erstellen", "Konnte keine Dreiecke erstellen",
                        _editor);
                    return null;
                }

                // Cleared only once triangles exist, before they are added.
                Clear();

                var item = _editor.GetMainTriangulation();

                // Keeps only the triangles that AddTriangle accepts, so rejected ones never reach
                // the undo map.
                triangles = triangles.Where(t => item.AddTriangle(t, true)).ToArray();

                // If every triangle was rejected, no undo entry is made, although the collected
                // edges are already cleared.
                if (triangles.Length == 0)
                {
                    return null;
                }

                var undoRedoMap = CreateDefaultUndoRedoMap();
                // Nothing removed, the accepted triangles added.
                undoRedoMap[item] = (new List<Triangle>(), triangles);

                item.SignalRedraw3D();

                return new DefaultUndoRedo(undoRedoMap, "T:Kanteneditor:Triangulierung aktuelle Segmente");
            }
        }

        private sealed partial class IntersectItems : BaseEditorMode
        {
            private Pick _firstPick, _currentPick;

            /// <summary>
            /// Readonly, so these can be set only in an initializer or constructor, while the two
            /// pick fields can change during the mode's life.
            /// </summary>
            private readonly Material _firstPickMaterial,
                _currentPickMaterial;
            private readonly Options _options;
        }
    }
}
