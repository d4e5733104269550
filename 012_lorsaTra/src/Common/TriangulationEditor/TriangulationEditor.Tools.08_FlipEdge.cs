/*
 * Gives hover feedback for flipping the edge shared by two triangles. The nearest edge to the ray
 * hit is drawn in blue. Every triangle the wire frame links to that edge is drawn and colored by
 * whether a flip can be done. Red means the edge is not shared by exactly two triangles. Orange
 * means the edge joining the two opposite vertices already exists, violet means one of the
 * replacement triangles fails its validity check, and green means the flip can be done.
 * IsFlippedOccupied builds the replacement pair that the validity check tests.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Collections.Immutable;
using DevExpress.Utils;

using drareTra;
using static solvino.zalroRia.MeshMedic;
using solvino;
using lorlaZa;
using static alveRo.Control3D;
using valtenia.VectorGeometry;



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
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor
    {
        /// <summary>
        /// Positions a polygon which edge was hit on the other side of said edge by cropping the original polygon accordingly,
        /// </summary>
        private sealed partial class FlipEdge : BaseEditorMode
        {
            /// <summary>
            /// Blue indicator for the nearest edge, and a triangle indicator, initially forest
            /// green with a dark olive x-ray effect, whose color is reset on each move.
            /// </summary>
            private readonly BaseTriangulationEditor.PolyLineIndicator _edgeIndicator;
            private readonly BaseTriangulationEditor.TriangulationIndicator _affectedTrianglesIndicator;

            public FlipEdge(TriangulationEditor editor) : base(editor)
            {
                _edgeIndicator = new BaseTriangulationEditor.PolyLineIndicator(Color.Blue, _editor.UI3DScale, 0.5, false,
                    true, false);
                _affectedTrianglesIndicator =
                    new BaseTriangulationEditor.TriangulationIndicator(Color.ForestGreen, _editor.UI3DScale,
                        GetXRayGridPostEffects(System.Windows.Media.Colors.DarkOliveGreen), true);
            }

            public override IReadOnlyList<(garvotor_interface_drawable?, string)> DisplayItems =>
                new List<(garvotor_interface_drawable?, string)>()
                {
                    (_edgeIndicator, "Gewählte Kante"),
                    (_affectedTrianglesIndicator, "Veränderte Polygone")
                }.AsReadOnly();

            public override string ToolTip =>
                "Zeigt die von einer Kante ausgehenden Polygone.\n" +
                "Derem Schnittpunkt wird gespiegelt.\n" +
                "Geht nur bei genau 2 Polygonen. Raus aus Grau.";

            public override string ImageKey => "BeidseitigSchneiden.png";

            public override ModeCategories EditorCategory => ModeCategories.Edit;

            public override void Abort()
            {
            }

            /// <summary>
            /// Checks if the flipped edge already exists in the mesh
            /// </summary>
            private bool IsFlippedOccupied(EditableItem item, Triangle t1, Triangle t2, Edge edge,
                out Triangle[] rawTriangles)
            {
                // Removing the edge endpoints leaves each triangle's opposite vertex; for t1 =
                // (A,B,C), t2 = (B,A,D) and edge A–B this gives C and D, the new edge is C–D, and
                // the replacements are (C,D,A) and (C,D,B). Except uses Point's default equality,
                // and Distinct then applies exact equality.
                var newPoints = t1.Points.Concat(t2.Points).Except(edge.Points)
                    .Distinct(Point.ExactPointEquality).ToList();

                Edge newEdge = new Edge(newPoints[0], newPoints[1]);

                rawTriangles = new[]
                {
                    new Triangle(newPoints[0], newPoints[1], edge.StartPoint),
                    new Triangle(newPoints[0], newPoints[1], edge.EndPoint),
                };
                // The replacement triangles are assigned before this check, so the caller can test
                // them even when the flipped edge is free.
                return item.WireFrame.ContainsEdge(newEdge);
            }

            public override void UpdateMove(ConnectedRayHitTestResult? rayHit)
            {
                // Only the edge indicator is hidden here; the triangle indicator is overwritten
                // further down for every editable hit.
                _edgeIndicator.Disable();

                if (rayHit is not { ConnectedObject: EditableItem item })
                    return;

                var edge = GetNearestEdge(rayHit);
                // The wire frame gives every triangle that uses the nearest edge; a flip needs
                // exactly two.
                var triangles = item.WireFrame.LookupEdge(edge).ToList();

                _edgeIndicator.SetPoints(edge.Points);
                _edgeIndicator.Enable();

                // Triangles are handed over together with the control's base point.
                _affectedTrianglesIndicator.SetTriangulation(triangles, _editor._control3D.BasePoint);
                if (triangles.Count != 2)
                {
                    _affectedTrianglesIndicator.SetColor(Color.Red);
                    // One triangle gets its own hint, and any other count other than two gets the
                    // general one; the title is left empty.
                    Hint(triangles.Count == 1
                            ? "Um die 2 Nebenpolygone aber"
                            : "Die Kante muss von genau 2 Polygonen geteilt werden",
                        "", //Titel zu lang, aber Tooltip sollen nicht leer sein
                        ToolTipLocation.LeftTop);
                }
                else if (IsFlippedOccupied(item, triangles[0], triangles[1], edge, out var replacementTriangles))
                {
                    _affectedTrianglesIndicator.SetColor(Color.Orange);
                    Hint("Gespiegelte Position bereits besetzt", "", ToolTipLocation.LeftTop);
                }
                else if (replacementTriangles.Any(t => !t.CheckIsValid()))
                {
                    _affectedTrianglesIndicator.SetColor(Color.Violet);
                    Hint("Ausgabe ist keine Triangulation", "", ToolTipLocation.LeftTop);
                }
                else
                {
                    _affectedTrianglesIndicator.SetColor(Color.Green);
                    HideHint();
                }

                // The affected triangles are shown in every branch; only their color and hint
                // differ.
                _affectedTrianglesIndicator.Enable();
            }

            /// <summary>
            /// Only editable items can be hit, so rays pass through display and helper objects.
            /// </summary>
            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable);
            }
        }
    }
}
