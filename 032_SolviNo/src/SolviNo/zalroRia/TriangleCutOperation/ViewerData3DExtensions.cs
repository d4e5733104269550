/*
 * Sends the geometry of a triangle cut operation to a viewer data container for display. The first
 * method registers up to twelve volume objects under fixed names and skips any that are null. The
 * second method draws the debug data held by a TriangleCutResult: optional coplanar triangle sets,
 * cut polylines, raw and aligned edges, normal stubs of the leftover triangles, failed
 * triangulation constraints, unlinked triangles and several categories of cuts. Both methods
 * return the container they were given, so the two calls can be chained.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils;
using drareTra;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace solvino.zalroRia.TriangleCutOperation
{
    internal static class ViewerData3DExtensions
    {
        /// <summary>
        /// Each argument that is not null is added in parameter order, under a name equal to its
        /// parameter name, spelling included. A null argument adds nothing, so passing all nulls
        /// returns the container unchanged.
        /// </summary>
        public static global::lorlaZa.ViewerDataContainer AddResultsToContainer(
             this global::lorlaZa.ViewerDataContainer container,
             global::zalroRia.VolumeObject3D raw1And2,
             global::zalroRia.VolumeObject3D raw2And1,
             global::zalroRia.VolumeObject3D cutTriangles1Without2,
             global::zalroRia.VolumeObject3D cutTriangles1With2,
             global::zalroRia.VolumeObject3D cutTriangles2With1,
             global::zalroRia.VolumeObject3D cutTriangles2Without1,
             global::zalroRia.VolumeObject3D restContainer1,
             global::zalroRia.VolumeObject3D restContainer2,
             global::zalroRia.VolumeObject3D resultInteresect,
             global::zalroRia.VolumeObject3D resultUnion,
             global::zalroRia.VolumeObject3D resultRest1,
             global::zalroRia.VolumeObject3D resultRest2

             )
        {

            if (raw1And2 != null)
                container.AddObject(raw1And2, "raw1And2", raw1And2._Color);
            if (raw2And1 != null)
                container.AddObject(raw2And1, "raw2And1", raw2And1._Color);
            // The four cut-triangle sets pass an extra true argument that the two raw objects do
            // not pass.
            if (cutTriangles1Without2 != null)
                container.AddObject(cutTriangles1Without2, "cutTriangles1Without2", cutTriangles1Without2._Color, true);
            if (cutTriangles1With2 != null)
                container.AddObject(cutTriangles1With2, "cutTriangles1With2", cutTriangles1With2._Color, true);
            if (cutTriangles2With1 != null)
                container.AddObject(cutTriangles2With1, "cutTriangles2With1", cutTriangles2With1._Color, true);
            if (cutTriangles2Without1 != null)
                container.AddObject(cutTriangles2Without1, "cutTriangles2Without1", cutTriangles2Without1._Color, true);
            // From here on each object's own _Color is ignored in favour of a fixed color, so
            // every rest and result object keeps the same color whatever color it carries.
            if (restContainer1 != null)
                container.AddObject(restContainer1, "restContainer1", Color.Aqua);
            if (restContainer2 != null)
                container.AddObject(restContainer2, "restContainer2", Color.Bisque);
            if (resultInteresect != null)
                container.AddObject(resultInteresect, "resultInteresect", Color.Blue);
            if (resultUnion != null)
                container.AddObject(resultUnion, "resultUnion", Color.Red);
            if (resultRest1 != null)
                container.AddObject(resultRest1, "resultRest1", Color.Green);
            if (resultRest2 != null)
                container.AddObject(resultRest2, "resultRest2", Color.Orange);
            return container;
        }
        /// <summary>
        /// cutResult is required, while each of the three triangle sequences may be omitted.
        /// </summary>
        public static global::lorlaZa.ViewerDataContainer AddDebugInfoToViewer3D(
            this global::lorlaZa.ViewerDataContainer container,
            TriangleCutResult cutResult,
            IEnumerable<Triangle> coplanarCommon = null,
            IEnumerable<Triangle> coplanarFrom1 = null,
            IEnumerable<Triangle> coplanarFrom2 = null)
        {
            // The check comes before any drawing, so a null result throws with the container still
            // untouched.
            if (cutResult == null)
            {
                throw new ArgumentNullException(nameof(cutResult));
            }
            // A null sequence and an empty one are both skipped. Any() enumerates the sequence
            // once, and AddTriangles then enumerates it again, so a lazy sequence runs twice.
            if (coplanarCommon != null)
            {
                if (coplanarCommon.Any())
                {
                    container.AddTriangles(coplanarCommon, nameof(coplanarCommon), new ObreDex.GARVOTORMaterial
                    {
                        _Farbe = System.Drawing.Color.Orange,
                        _Transparenz = 50
                    }, true);
                }
            }
            if (coplanarFrom1 != null)
            {
                if (coplanarFrom1.Any())
                {
                    var cont10 = container.AddTriangles(coplanarFrom1, nameof(coplanarFrom1), new ObreDex.GARVOTORMaterial
                    {
                        _Farbe = System.Drawing.Color.BlueViolet,
                    }, true);
                }
            }
            if (coplanarFrom2 != null)
            {
                if (coplanarFrom2.Any())
                {
                    var cont11 = container.AddTriangles(coplanarFrom2, nameof(coplanarFrom2), new ObreDex.GARVOTORMaterial
                    {
                        _Farbe = System.Drawing.Color.ForestGreen,
                    }, true);
                }
            }
            // Unlike the coplanar inputs above, this layer is added with false as its last
            // argument.
            if (cutResult.CoplanarTriangles.Count > 0)
            {
                var cont = container.AddTriangles(cutResult.CoplanarTriangles, "Coplanar", new ObreDex.GARVOTORMaterial
                {
                    _Farbe = Color.Black,
                    _Transparenz = 50
                }, false);
            }
            // Each cut polyline gets its own layer, named line0, line1 and so on by its index.
            for (int i = 0; i < cutResult.CutPolyLines.Count; i++)
            {
                var cont = container.AddDirectedLines3D(cutResult.CutPolyLines[i].EdgeList, $"line{i}", Color.Blue, false);
            }
            // RawEdges and AlignedEdges are added without a count check, so their layers appear
            // even when they are empty.
            container.AddDirectedLines3D(cutResult.RawEdges, "RawEdges", Color.Red, false);
            var conta = container.AddDirectedLines3D(cutResult.AlignedEdges, "AlignedEdges", Color.DarkGreen, true);
            // Collects the leftover triangles of both inputs plus the inner triangle of every
            // subtriangle in every cut container. It keeps only those that pass CheckIsValid and
            // turns each one into a segment from its center along its normalized normal. For
            // example, a center at (0,0,0) with normal (0,0,2) gives an edge to (0,0,1). The query
            // is lazy and runs only when AddDirectedLines3D enumerates it.
            var edges = cutResult.TrianglesLeftFrom1.Concat(cutResult.TrianglesLeftFrom2)
                .Concat(cutResult.CutTriangleContainers.SelectMany(ctc => ctc.SubTriangles)
                .Select(crt => crt.InnerTriangle)).Where(t => t.CheckIsValid())
                .Select(t => new Edge(t.Center, t.Center + new valtenia.VectorGeometry.Point(t.NormalVector.Normalize())));
            var conta1 = container.AddDirectedLines3D(edges, "Residuals", Color.Yellow, false);

            for (int i = 0; i < cutResult.FailedTriangulationConstraints.Count; i++)
            {
                var failed = cutResult.FailedTriangulationConstraints[i];
                // The layer name includes both the loop index and the constraint's ID.
                container.AddDirectedLines3D(failed.BorderEdges, $"Failed_{i}_{failed.ID}", Color.Orange, false);
                // The index j starts again at zero for each failed constraint, so the
                // FailedInnerEdge_j and FailedInnerTriangle_j names repeat across constraints.
                for (int j = 0; j < failed.InnerEdges.Count; j++)
                {
                    var facet = failed.InnerEdges[j];
                    // Item1 is a single edge and Item2 a single triangle, and Yield wraps each one
                    // as a one-element sequence for the add methods.
                    var cont1 = container.AddDirectedLines3D(facet.Item1.Yield(), $"FailedInnerEdge_{j}", Color.Crimson, false);
                    var cont2 = container.AddTriangles(facet.Item2.Yield(), $"FailedInnerTriangle_{j}", new ObreDex.GARVOTORMaterial
                    {
                        _Farbe = Color.LightGoldenrodYellow,
                        _Transparenz = 50
                    }, false);
                }
            }
            // Triangles from FailedReassemblyTriangles are shown in red under the name
            // TrianglesUnlinked.
            if (cutResult.FailedReassemblyTriangles.Count > 0)
            {
                var cont = container.AddTriangles(cutResult.FailedReassemblyTriangles, "TrianglesUnlinked", new ObreDex.GARVOTORMaterial
                {
                    _Farbe = Color.Red,
                }, false);
            }
            // Each of the four cut categories below is added only when its list is not empty, and
            // each gets its own color.
            if (cutResult.CutsOnTriangleEdges.Count > 0)
            {
                var cont = container.AddDirectedLines3D(cutResult.CutsOnTriangleEdges, "TrianglesEdgeCut", Color.DarkOrange, false);
            }
            if (cutResult.CutsOnCoPlanarTriangles.Count > 0)
            {
                var cont = container.AddDirectedLines3D(cutResult.CutsOnCoPlanarTriangles, "CoplanarCuts", Color.DarkRed, true);
            }
            if (cutResult.CutsOnPartialSharedEgde.Count > 0)
            {
                var cont = container.AddDirectedLines3D(cutResult.CutsOnPartialSharedEgde, "PartialSharedCuts", Color.DarkViolet, false);
            }
            if (cutResult.CutsOnTrianglePlane.Count > 0)
            {
                var cont = container.AddDirectedLines3D(cutResult.CutsOnTrianglePlane, "CutsTriangleOnTrianglePlaneEdges", Color.DarkGreen, false);
            }
            // These are the original, uncut triangles of every cut container, shown in crimson.
            if (cutResult.CutTriangleContainers.Count > 0)
            {
                var cont = container.AddTriangles(cutResult.CutTriangleContainers.Select(c => c.OriginalTriangle), "CutResCont", new ObreDex.GARVOTORMaterial
                {
                    _Farbe = Color.Crimson,
                }, false);
            }
            // The same container is returned after all layers are added.
            return container;
        }

    }
}
