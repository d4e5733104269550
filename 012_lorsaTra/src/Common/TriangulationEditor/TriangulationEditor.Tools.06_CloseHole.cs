/*
 * Fills a hole in an editable mesh item from the border edges around the hovered or clicked spot.
 * While hovering, GetBorderEdges finds the border, which is drawn in blue with a hint. Holding
 * Shift switches off the overlap option that lets the border net into the hole, and the hint then
 * names the simplified mode. A plain click triangulates the border edges directly. A Shift click
 * turns the border into a point sequence, reverses it, and fills it with the hole triangulator
 * weighted by the item's own triangles. Triangles the item already holds are dropped, the rest are
 * added, and an undo step records them as additions only.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using System.Drawing;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Immutable;
using DevExpress.Utils;

using drareTra;
using static solvino.zalroRia.MeshMedic;
using solvino;
using lorlaZa;
using static alveRo.Control3D;
using DevExpress.XtraVerticalGrid.Rows;
using solvino.zalroRia;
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
        /// closes a hole on the mesh
        /// </summary>
        private sealed class CloseHole : BaseEditorMode
        {
            /// <summary>
            /// Blue edge-collection indicator that previews the border edges found under the
            /// cursor.
            /// </summary>
            private readonly BaseTriangulationEditor.EdgeCollectionIndicator _holeIndicator;

            public CloseHole(TriangulationEditor editor) : base(editor)
            {
                _holeIndicator = new BaseTriangulationEditor.EdgeCollectionIndicator(Color.Blue,
                    _editor.UI3DScale, 3, false, false, true);
                // Overlap into the hole is allowed by default; the user can change this in the
                // options.
                _options = new Options()
                {
                    AllowNet = true
                };
            }

            public override IEditorModeOptions? EditorOptions => _options;

            private readonly Options _options;

            public override ModeCategories EditorCategory => ModeCategories.Triangulation;

            public override IReadOnlyList<(garvotor_interface_drawable?, string)> DisplayItems =>
                new List<(garvotor_interface_drawable?, string)>()
                {
                    (_holeIndicator, "Lückenfüllung")
                }.AsReadOnly();


            public override string ToolTip =>
                "Selektiert die für die ausgewählte Lücke relevanten Kanten.\n " +
                "Sollte es mehrere Möglichkeiten geben, sind diese mittels Klicks auszuwählen.";

            public override string ImageKey => "_Modus_Loch.png";

            public override void Abort()
            {
            }

            /// <summary>
            /// Shift always turns the overlap option off here, and MouseDown only calls this with
            /// Shift held, so the hole found there never nets. The border set uses two-way
            /// equality, so A→B and B→A count as one edge.
            /// </summary>
            private Point[]? GetHole(EditableItem item, ConnectedRayHitTestResult rayHit,
                out HashSet<IEdge>? borderSet)
            {
                var borderEdges = GetBorderEdges(rayHit, item,
                    _options.AllowNet && !ModifierKeys.HasFlag(Keys.Shift));
                if (borderEdges == null)
                {
                    borderSet = null;
                    return null;
                }

                borderSet = borderEdges.ToHashSet<IEdge>(Edge.TwoWayEquality);
                return solvino.drareTra.EdgeExtensions.ToPointSequence(borderEdges).ToArray();
            }

            public override void UpdateMove(ConnectedRayHitTestResult? rayHit)
            {
                _holeIndicator.Disable();
                // Anything other than an editable item under the ray hides both the preview and
                // the hint.
                if (rayHit is not { ConnectedObject: EditableItem item })
                {
                    HideHint();
                    return;
                }

                var nearestEdge = GetNearestEdge(rayHit);

                // The option and Shift are combined the same way as in GetHole and the plain click
                // path, so the preview shows the border a click would use.
                var borderEdges =
                    GetBorderEdges(rayHit, item,
                        _options.AllowNet && !ModifierKeys.HasFlag(Keys.Shift));


                if (borderEdges == null)
                {
                    HideHint();
                    return;
                }

                // The hint text tells whether Shift (the simplified border) or the full border is
                // active.
                Hint(ModifierKeys.HasFlag(Keys.Shift) ? "Vereinfacht" : "Vollständiger Kreis", "Info",
                    ToolTipLocation.LeftTop);

                _holeIndicator.SetEdges(borderEdges);

                _holeIndicator.Enable();
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(SelectionCategories.Editable);
            }


            public override IUndoRedo? MouseDown(ConnectedRayHitTestResult rayHit,
                System.Windows.Input.MouseEventArgs args)
            {
                // Clicks on anything that is not an editable item produce no undo step.
                if (rayHit.ConnectedObject is not EditableItem item)
                {
                    return null;
                }

                var affectedEdge = GetNearestEdge(rayHit);
                HideHint();
                Triangle[]? changedTriangles;
                // With Shift held, the border points are reversed before the hole triangulator
                // runs, and the null-conditional ToArray turns a null result into null, which is
                // handled below.
                if (ModifierKeys.HasFlag(Keys.Shift))
                {
                    var holePoints = GetHole(item, rayHit, out var _);
                    if (holePoints == null)
                        return null;
                    changedTriangles =
                        MeshMedic.HoleTriangulator.TriangulateHole(holePoints.AsEnumerable().Reverse().ToList(),
                                new MeshMedic.HoleTriangulator.DefaultWeightEvaluator(item.CloneTriangles()))
                            ?.ToArray();
                }
                else
                {
                    // Without Shift, only the option decides whether the border may net; the
                    // border edges and their two-way set go to the base Triangulate with false as
                    // the third argument.
                    var border = GetBorderEdges(rayHit, item, _options.AllowNet);

                    if (border == null)
                    {
                        return null;
                    }

                    changedTriangles = Triangulate(border, border.ToHashSet<IEdge>(Edge.TwoWayEquality), false);
                }

                // A null or empty triangulation ends the click without changing the item.
                if (changedTriangles == null || changedTriangles.Length == 0)
                    return null;
                //köpert kann nicht teilweise hinzugefügt werden
                changedTriangles = changedTriangles.Where(t => !item.Contains(t)).ToArray();
                // If every new triangle was already in the item, as when the hole is already
                // filled, no undo step is created.
                if (changedTriangles.Length == 0)
                    return null;
                // Triangles are added with updates suppressed, and the undo entry records nothing
                // removed and the added ones as returned by DeepCloneGARVOTOR.
                item.AddTriangles(changedTriangles, suppressUpdate: true);
                var undoRedoMap = CreateDefaultUndoRedoMap();
                undoRedoMap[item] = (
                    Array.Empty<Triangle>(),
                    changedTriangles.Select(t => t.DeepCloneGARVOTOR()).ToList()
                );

                return new DefaultUndoRedo(undoRedoMap, "Lückenfüllung");
            }

            public override string ToString()
            {
                return "Lückenfüllung";
            }

            /// <summary>
            /// Options shown for this mode: AllowNet carries a display name and a category, and
            /// GetDefaultEditors supplies one editor built from the TriangulationStrategy enum.
            /// </summary>
            private sealed class Options : BaseEditorMode.BaseOptions
            {
                [DisplayName("Überlappung in Loch erlauben")]
                [Category("Triangulation")]
                public bool AllowNet { get; set; }


                public override IEnumerable<DefaultEditor> GetDefaultEditors()
                {
                    yield return new DefaultEditor(typeof(TriangulationStrategy),
                        CreateRepositoryItemFromEnum<TriangulationStrategy>());
                    ;
                }
            }
        }
    }
}
