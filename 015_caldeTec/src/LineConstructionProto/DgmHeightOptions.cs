/*
 * Supplies vertex heights from a chosen triangulated horizon. The horizon is picked in the
 * combo-box editor that GetRepository hands out, and assigning a different one discards the cached
 * lookup. InitializeLookup later loads the horizon's valid triangles once into an octree keyed by
 * their widened plan bounding boxes and tracks the lowest Z while doing so. CalculateHeight takes
 * the highest of the values GetHeights returns at the vertex position. When there are no values,
 * it falls back to the alternative height.
 */
using valtenia.VectorGeometry;
using DevExpress.XtraEditors.Repository;
using drareTra;
using zendaZa.Interactive;
using solsaBex;
using solvino.drareTra;
using fennoNor.telnezo.Octree;
using System;
using System.ComponentModel;
using System.Linq;
using zendaZa.Interactive.Options;

namespace LineConstructionProto
{
    public partial class LineFactory
    {
        public sealed partial class DgmHeightOptions : HeightOptionsBase
        {
            private readonly RepositoryItemComboBox _horizonCombo;
            private isl_interface_dgmHorizon _referenceHorizon;
            /// <summary>
            /// Spatial index of the horizon's valid triangles, built lazily; null means it is not
            /// built yet or no valid triangle was found.
            /// </summary>
            private BoundsOctree<Triangle> _tree;
            /// <summary>
            /// The lowest Z over the indexed triangles, reset to 0 whenever the horizon changes.
            /// </summary>
            private double _minZ;

            public DgmHeightOptions(RepositoryItemComboBox horizonCombo)
            {
                _horizonCombo = horizonCombo;
            }

            [Browsable(false)]
            public override bool ShowGrid => true;
            [Browsable(false)]
            public override string MainFieldName => nameof(ReferenceHorizon);
            [Browsable(false)]
            public override ControlCategories Category => ControlCategories.Height;

            [Category("Einstellungen")]
            [DisplayName("Horizont")]
            public isl_interface_dgmHorizon ReferenceHorizon
            {
                get => _referenceHorizon;
                set
                {
                    // Reassigning the same horizon keeps the existing index.
                    if (_referenceHorizon == value)
                    {
                        return;
                    }
                    RaisePropertyChanged(nameof(ReferenceHorizon));
                    _referenceHorizon = value;
                    // Clearing the index makes the next InitializeLookup rebuild it for the new
                    // horizon.
                    _tree = null;
                    _minZ = 0;
                }
            }

            [Browsable(false)]
            public override bool RequiresUserInteraction => false;

            /// <summary>
            /// Only the horizon field gets a custom editor, the combo passed to the constructor;
            /// every other field gets null.
            /// </summary>
            public override RepositoryItem GetRepository(string fieldName, Type type)
            {
                if (fieldName == nameof(ReferenceHorizon))
                {
                    return _horizonCombo;
                }
                return null;
            }

            private void InitializeLookup()
            {
                // Does nothing while an index already exists or no horizon is set.
                if (_tree != null || _referenceHorizon == null)
                {
                    return;
                }

                // This is a deferred query, so the filter runs once for FirstOrDefault and again
                // in the loop below; the loop also adds the first triangle.
                var valid = _referenceHorizon.IF_GetTriangleList().Cast<Triangle>().Where(t => t.CheckIsValid());
                var first = valid.FirstOrDefault();

                // Without any valid triangle the index stays null, so a later call tries again.
                if (first == null)
                {
                    return;
                }

                _tree = new BoundsOctree<Triangle>(1, first.Vertex1.ToOctreePoint(), 0.001, 1.2);
                var minZ = first.MinimumZ;

                foreach (var triangle in valid)
                {
                    var bBox = triangle.GetBoundingBox2D();
                    // Each triangle is stored under its plan bounding box expanded by 0.1, so
                    // lookups match a slightly larger area than the triangle itself.
                    bBox.Expand(0.1);
                    _tree.Add(triangle, bBox);
                    minZ = Math.Min(minZ, triangle.MinimumZ);
                }
                _minZ = minZ;
            }

            public override void CalculateHeight(VertexHeightEventArgs args)
            {
                // When several values come back, for example 12.1 and 12.4 from overlapping
                // triangles, the highest one, 12.4, is used.
                var values = GetHeights(args.X, args.Y);
                if (values.Count == 0)
                {
                    // With no value at this position, the alternative height is applied, and this
                    // method does not set Handled itself.
                    SetAlternativeHeight(args, false);
                    return;
                }

                args.Height = values.Max();
                args.Handled = true;
            }
        }
    }
}
