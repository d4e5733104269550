/*
 * Copies a stretch of vertices from an existing line onto the line under construction.
 * ConstructPoints lets LineExtractor pick the source line. It then either asks for a start and end
 * vertex through PickRange or, when ForceEntireLine is set, takes the whole line. The chosen range
 * is copied with GetSegment and appended to the current line, and links are stripped from the
 * copies when the picked line is not linkable. The U key flips ForwardLoop, and the private
 * helpers mark nearest-vertex picks, move vertices by the pre-transformation, and shift radii one
 * vertex back with inverted sign.
 */
using zendaZa.Interactive;
using torvaRel;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeometrieManager;
using static lorlaZa.graphicInteractiveContext;
using System.Windows.Forms;
using zendaZa.Interactive.Options;

namespace LineConstructionProto
{
    public partial class LineFactory
    {
        public sealed partial class AttachToOtherLineConstructionOptions : OptionsBase
        {
            public bool ConstructPoints(ConstructVerticesEventArgs args)
            {
                // A failed extraction returns false without changing the current line.
                if (!LineExtractor.TryExtractLine(args, PickFilter, out var baseLine, out var linkableLine, d => args.DrawTemp(d, d.World), (ic, e) => args.RaiseKeyPress(e)))
                {
                    return false;
                }

                int startIndex;
                int endIndex;

                if (!ForceEntireLine)
                {
                    (startIndex, endIndex) = PickRange(args, baseLine, linkableLine);
                }
                else
                {
                    // In whole-line mode a four-vertex line gives the range 0 to 3; an empty line
                    // would give endIndex -1.
                    var last = baseLine.GetVertexCount() - 1;
                    endIndex = last;
                    startIndex = 0;
                }

                // A skip during range picking returns false before anything is copied.
                if (args.IsSkipped)
                {
                    return false;
                }

                var select = GetSegment(baseLine, startIndex, endIndex, args, false);

                // The copies keep their links only when the source line was reported as linkable.
                if (!linkableLine)
                {
                    select.ForEach(v => v.RemoveLink());
                }

                // An empty segment still counts as success, but nothing is added.
                if (select.Count == 0)
                {
                    return true;
                }

                args.Current.VertexList.AddRange(select);
                return true;
            }

            public override void KeyPress(KeyEventArgs args)
            {
                base.KeyPress(args);
                // U is checked after the base handling, and each press toggles ForwardLoop.
                if (args.KeyCode == Keys.U)
                {
                    ForwardLoop = !ForwardLoop;
                }
            }

            /// <summary>
            /// The line whose range is being picked; the pick previews look for its vertices.
            /// </summary>
            private CommonDataNamedLine _rangeLine;

            /// <summary>
            /// Moves the copied vertices in plan by the active pre-transformation; heights stay.
            /// </summary>
            private static void Transform(ConstructVerticesEventArgs args, IEnumerable<CommonDataLineVertex> vertices)
            {
                foreach (var vertex in vertices)
                {
                    GeoPoint transformed = args.PreTransform(new GeoPoint(vertex.X, vertex.Y));
                    vertex.X = transformed.X;
                    vertex.Y = transformed.Y;
                }
            }

            /// <summary>
            /// Takes the vertex of the picked line nearest to the cursor in plan as the pick and
            /// marks it together with the fixed vertices (null entries are left out).
            /// </summary>
            private void MakeDrawData(ConstructVerticesEventArgs args, DraggingData drawData,
                IEnumerable<CommonDataLineVertex> fixedVertices, out CommonDataLineVertex picked)
            {
                // The nearest vertex is found by squared plan distance, so no square root is
                // needed; with no range line the pick is null.
                picked = _rangeLine?.VertexList
                    .OrderBy(v => (v.X - drawData.World.X) * (v.X - drawData.World.X) + (v.Y - drawData.World.Y) * (v.Y - drawData.World.Y))
                    .FirstOrDefault();
                var marked = (fixedVertices ?? Enumerable.Empty<CommonDataLineVertex>()).Append(picked)
                    .Where(v => v != null).ToList();
                args.DrawTemp(l =>
                {
                    foreach (var vertex in marked)
                        l.AddPoint3D(vertex, 0.0001f, Color.Yellow, vertex);
                }, false);
            }

            /// <summary>
            /// Each radius is replaced by the negated radius of the following vertex, so radii 5,
            /// -3, 0 become 3, 0, 0. The last vertex keeps its own radius, and lists shorter than
            /// two stay unchanged.
            /// </summary>
            internal static void InvertReversedRadii(IReadOnlyList<CommonDataLineVertex> vertices)
            {
                for (var i = 0; i < vertices.Count - 1; i++)
                {
                    vertices[i].Radius = vertices[i + 1].Radius * -1;
                }
            }
        }
    }
}
