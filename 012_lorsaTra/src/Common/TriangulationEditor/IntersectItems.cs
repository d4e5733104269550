/*
 * Cuts two picked triangulated items against each other and stores the chosen results. Hovering
 * highlights the editable item under the cursor with a temporary material. The first click fixes
 * it as the first pick in another colour, and the second click runs the cut on both and resets the
 * highlights. The Options flags decide what is kept: the cut line as polylines, the boolean result
 * bodies as new editables, and the cut triangles written back into both source items. Undo records
 * from the steps that produce them are combined into a single aggregate.
 */
using valtenia.VectorGeometry;
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using solvino.zalroRia;
using lorlaZa;
using zalroRia;
using static alveRo.Control3D;
using TriangleCutOperation = solvino.zalroRia.TriangleCutOperation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace lorsaTra.Common.TriangulationEditor;

public partial class TriangulationEditor
{
    private sealed partial class IntersectItems : BaseEditorMode
    {
        /// <summary>
        /// Both highlight materials are built once and frozen, since the same instances are
        /// assigned on every hover and pick.
        /// </summary>
        public IntersectItems(TriangulationEditor editor) : base(editor)
        {
            _firstPickMaterial = new DiffuseMaterial { DiffuseColor = System.Windows.Media.Colors.DarkGreen.ToColor4() };
            _firstPickMaterial.Freeze();

            _currentPickMaterial = new DiffuseMaterial { DiffuseColor = System.Windows.Media.Colors.Blue.ToColor4() };
            _currentPickMaterial.Freeze();
            // These defaults make only the cut line be kept until the user changes the options.
            _options = new Options
            {
                SaveCutline = true,
                SaveIntersection = false,
                SaveUnion = false,
                SaveRest = false,
                ApplyCutsToSource = false,
            };
        }

        public override IEditorModeOptions EditorOptions => _options;

        public override ModeCategories EditorCategory => ModeCategories.Intersections;

        public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems => new List<(garvotor_interface_drawable, string)>().AsReadOnly();

        public override string ToolTip => "Intersect possible the two selected items";

        public override string ImageKey => "bool_intersect.ico";

        /// <summary>
        /// Each pick's original material is restored before its reference is dropped, so no model
        /// stays highlighted after a cut or abort.
        /// </summary>
        private void Clear()
        {
            _firstPick?.ResetMaterials();
            switch (_currentPick)
            {
                case null:
                    break;
                default:
                    _currentPick.ResetMaterials();
                    break;
            }

            _firstPick = null;
            _currentPick = null;
        }

        public override void Abort() => Clear();

        public override Func<object, bool> GetFilter() => MakeFilter(SelectionCategories.Editable);

        /// <summary>
        /// With every option off there is nothing to compute, so no highlighting happens.
        /// </summary>
        public override void UpdateMove(ConnectedRayHitTestResult rayHit)
        {
            if (!_options.AnyResult)
            {
                Hint("No options set");
                return;
            }

            if (rayHit == null)
            {
                if (_currentPick != null)
                {
                    _currentPick.ResetMaterials();
                    _currentPick = null;
                }

                Hint(_firstPick == null ? "Select selectable" : "Select target selectable");
                return;
            }

            // The hover highlight is removed on every move and then rebuilt only if the cursor is
            // over a suitable item.
            if (_currentPick != null)
            {
                _currentPick.ResetMaterials();
                _currentPick = null;
            }

            if (!(rayHit.ConnectedObject is EditableItem item))
                return;

            // The item already chosen as first pick cannot also be the target.
            if (_firstPick?.Item == item)
                return;

            // Only a MaterialGeometryModel3D can be highlighted, because Pick swaps its Material.
            if (!(rayHit.Model is MaterialGeometryModel3D model))
                return;

            _currentPick?.ResetMaterials();
            _currentPick = new Pick(item, model) { Material = _currentPickMaterial };
        }

        /// <summary>
        /// The first click turns the hover pick into the first pick. The second click cuts the
        /// first pick against the hovered item. A click with nothing highlighted does nothing.
        /// </summary>
        public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
        {
            if (_currentPick == null)
                return null;

            if (_firstPick == null)
            {
                _firstPick = _currentPick;
                _currentPick = null;
                _firstPick.Material = _firstPickMaterial;
                return null;
            }

            var res = Intersect(_firstPick.Item, _currentPick.Item);
            Clear();
            return res;
        }

        private IUndoRedo Intersect(EditableItem first, EditableItem current)
        {
            if (!_options.AnyResult)
                return null;
            // Cloned triangle lists serve two purposes: they feed the cut containers and they are
            // the old state for the replacement undo records.
            var firstOld = first.CloneTriangles().ToList();
            var currentOld = current.CloneTriangles().ToList();
            var firstData = new TriangulationContainer();
            firstData.ApplyData(firstOld);
            var currentData = new TriangulationContainer();
            currentData.ApplyData(currentOld);
            var options = new TriangleCutOperation.TriangleCutOptions()
            {
                SaveIntersection = _options.SaveIntersection,
                SaveUnion = _options.SaveUnion,
                SaveRest1 = _options.SaveRest,
                SaveRest2 = _options.SaveRest
            };

            // If no cut can be formed, the method returns before anything is added or changed.
            if (!TriangleCutOperation.TriangleCut.TryCreateCut(
                    firstData,
                    currentData,
                    options,
                    string.Empty, out var results))
                return null;

            var undoRedos = new List<IUndoRedo>();
            if (_options.SaveCutline)
            {
                undoRedos.Add(SaveCutlines(results, $"Cut line between {first.Name} and {current.Name}"));
            }

            if (_options.ApplyCutsToSource)
            {
                undoRedos.Add(IntersectBothInternally(first, current, firstOld, currentOld, results));
            }

            // SaveCutResults is an iterator, so its AddEditables call runs only when AddRange
            // enumerates it. It yields no entries, so the new bodies get no undo record.
            undoRedos.AddRange(SaveCutResults(results.GetDefinedResults()));

            _editor.RefreshDataSource();
            _editor.RedrawTriangulation();

            // SaveCutlines always returns null, so the list can hold only nulls. In that case no
            // record is returned, and otherwise the nulls are filtered out.
            if (undoRedos.All(u => u == null))
                return null;

            return new AggregateUndoRedo(undoRedos.OfType<IUndoRedo>(), "Cut along line");
        }

        private IEnumerable<IUndoRedo> SaveCutResults(IEnumerable<VolumeObject3D> results)
        {
            // Result bodies with no triangles are skipped.
            var toAdd = results.Where(v => v._Container.EnumerateAllTriangles().Any());

            var added = _editor.AddEditables(toAdd); // undo is only along the inputs
            yield break;
        }

        /// <summary>
        /// Snaps each aligned cut edge to existing points, groups the edges into graphs, and splits
        /// each graph into loops of adjacent edges. Each loop becomes one polyline with the given
        /// name.
        /// </summary>
        private IUndoRedo SaveCutlines(TriangleCutOperation.TriangleCutResult result, string name)
        {
            foreach (var edgeMultiGraph in result.AlignedEdges.Select(e =>
                         {
                             _editor._pointSnapping.SnapPoints(ref e);
                             return e;
                         }).ToGraphs().SelectMany(g => g.ResolveAdjacentLoops()))
            {
                var p = edgeMultiGraph.Root.GetAllEdges().ToPointSequence().ToList();
                var added = _editor.AddPolyline(p, name);
            }

            return null;
    }
    

        /// <summary>
        /// Replaces each source item's triangles with both parts of its cut: the part lying in the
        /// other item and the part outside it. The undo record holds the cloned old triangles and
        /// the new lists.
        /// </summary>
        private IUndoRedo IntersectBothInternally(EditableItem first, EditableItem current, IReadOnlyList<Triangle> firstOld, IReadOnlyList<Triangle> currentOld, TriangleCutOperation.TriangleCutResult cutResult)
        {
            var firstNew = cutResult.Raw1With2.Concat(cutResult.Raw1Without2).ToList();
            var currentNew = cutResult.Raw2With1.Concat(cutResult.Raw2Without1).ToList();
            var undoRedo = new AggregateUndoRedo(new[]
                {
                    new ReplaceTriangulationUndoRedo(firstOld, firstNew, first, $"Update '{nameof(first)}' while cutting"),
                    new ReplaceTriangulationUndoRedo(currentOld, currentNew, current, $"Update '{nameof(current)}' while cutting")
                },
                "Update items while cutting");
            first.SetTriangulation(firstNew, false);
            current.SetTriangulation(currentNew, false);
            return undoRedo;

        }

        public override string ToString() => "Cut triangulation items";

        /// <summary>
        /// The material found on the model when the pick is created is kept, so ResetMaterials can
        /// restore it after highlighting.
        /// </summary>
        private class Pick
        {
            public Pick(EditableItem item, MaterialGeometryModel3D model)
            {
                Item = item;
                Model = model;
                PrevMaterial = model.Material;
            }

            public EditableItem Item { get; }

            public MaterialGeometryModel3D Model { get; }

            public Material PrevMaterial { get; }
            public Material PrevBackMaterial { get; }

            public Material Material
            {
                set => Model.Material = value;
                get => Model.Material;
            }

            public void ResetMaterials() => Material = PrevMaterial;
        }

        private sealed class Options : BaseOptions
        {
            [DisplayName("Schnittlinie Ablegen")]
            [Category("Ergebnisauswahl")]
            public bool SaveCutline { get; set; } = false;

            [DisplayName("Körper aus Überschneidung")]
            [Category("Ergebnisauswahl")]
            public bool SaveIntersection { get; set; }

            [DisplayName("Körper aus Vereinigung")]
            [Category("Ergebnisauswahl")]
            public bool SaveUnion { get; set; }

            [DisplayName("Körpers aus Subtraktionen")]
            [Category("Ergebnisauswahl")]
            public bool SaveRest { get; set; } = false;


            [Category("Ergebnisauswahl")]
            [DisplayName("Schnitt in urprünglichen Körpern integrieren")]
            public bool ApplyCutsToSource { get; set; } = false;


            /// <summary>
            /// Intersect and UpdateMove stop early when this is false, because no result would be
            /// produced.
            /// </summary>
            [Browsable(false)] public bool AnyResult => SaveCutline || SaveIntersection || SaveUnion || SaveRest || ApplyCutsToSource;
        }
    }
}
