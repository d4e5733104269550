/*
 * Builds a debug view of one line offset triangulation run. It reads the intermediate results
 * stored in a DebugInfo and, when the ShowDebugger option is set, adds each stage to a
 * ViewerDataContainer as a named, colored layer of directed lines, lines, points or triangles,
 * then shows the container as a dialog. The layers cover the source segments and their connector
 * vectors, valid and invalid triangles, cuts, triangulations grouped by their intersection flags,
 * clipping bridges, snapped points, the final offset result and reference axes.
 */
using valtenia.VectorGeometry;
using drareTra;
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using lorlaZa;
using ralvelin;
using fennoNor.Extensions.Generic;
using ObreDex;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// Draws every stage held in debugInfo into one viewer and opens it; nothing is returned.
        /// </summary>
        private static void ShowDebugWindow(DebugInfo debugInfo)
        {
            // All values are unpacked before the option check, so debugInfo and its Options must
            // be non-null even when the debugger is off.
            var options = debugInfo.Options;
            var pointSnappingTree = debugInfo.PointLookup;
            var segments = debugInfo.Segments;
            var offset = debugInfo.Offset;
            var triangulations = debugInfo.Triangulations;
            var triangles = debugInfo.Triangles;
            var res = debugInfo.Res;
            var boundinngBox = debugInfo.BoundingBox;
            var cuts = debugInfo.Cuts;
            var simplifiedSrc = debugInfo.SimplifiedSrc;
            var transformed = debugInfo.Transformed;
            var original = debugInfo.Original;
            var desimplified = debugInfo.Desimplified;

            // With the debugger off, the method returns here and no viewer is built.
            if (!options.ShowDebugger)
                return;

            // Only X and Y of dirScale are read later, in the SimplifiedBisectors layer, and both
            // are 1 in either branch; with a height of 2, each reduced point p gets an edge to p +
            // (-2, -2, 0).
            var dirScale = offset.InvertedZ
                ? new Point(1, 1, -1) // switches direction of z -- has to explicitly to be announced due to coordinate translation of surface center to origin
                : new Point(1, 1, 1);

            var height = options.Height;
            var pointSnappingDistance = pointSnappingTree.SnappingDistance;

            // primary shape
            ViewerDataContainer viewerData = new ViewerDataContainer();
            // Each segment gives two arrows, one per connector, along its PseudoBisector; edges of
            // length 1e-10 or less are dropped so zero vectors leave no degenerate arrows, and the
            // same filter recurs in later layers.
            viewerData.AddDirectedLines3D(segments.SelectMany(s => new Edge[] {
                new Edge( s.BackwardConnector.Point, s.BackwardConnector.Point + s.BackwardConnector.PseudoBisector),
                new Edge( s.ForwardConnector.Point, s.ForwardConnector.Point + s.ForwardConnector.PseudoBisector)
            }).Where(e => e.Length > 0.0000000001), "SourceSegmentBisectors", Color.Blue);
            
            // Yield turns the single forward or backward connector into a sequence so the two can
            // be concatenated; each arrow has length height along the normalized OffsetVector.
            viewerData.AddDirectedLines3D(segments.SelectMany(seg => seg.ForwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point + cp.OffsetVector.Normalize() * height })
                .Concat(seg.BackwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point + cp.OffsetVector.Normalize() * height }))).Where(e => e.Length > 0.0000000001), "Inner_LineExtentions", Color.Violet);
            // Same arrows as the previous layer, but pointing against the offset direction.
            viewerData.AddDirectedLines3D(segments.SelectMany(seg => seg.ForwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point - cp.OffsetVector.Normalize() * height })
                .Concat(seg.BackwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point - cp.OffsetVector.Normalize() * height }))).Where(e => e.Length > 0.0000000001), "Inner_LineBackwardExtentions", Color.Violet, true);
            // PseudoBisector is scaled by height without normalizing, so an arrow's length is
            // height times the bisector's own length.
            viewerData.AddDirectedLines3D(segments.SelectMany(seg => seg.ForwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point + cp.PseudoBisector * height })
                .Concat(seg.BackwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point + cp.PseudoBisector * height }))).Where(e => e.Length > 0.0000000001), "Inner_PseudBisectors", Color.Orange);
            // Here the OffsetVector is drawn unscaled, so arrow length shows the actual offset
            // magnitude.
            viewerData.AddDirectedLines3D(segments.SelectMany(seg => seg.ForwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point + cp.OffsetVector})
                .Concat(seg.BackwardConnector.Yield().Select(cp => new Edge { StartPoint = cp.Point, EndPoint = cp.Point + cp.OffsetVector })))
                .Where(e => e.Length > 0.0000000001), "Inner_Bisectors", Color.Red);

            // Valid triangles are shown by a unit normal from their center; invalid ones are shown
            // only through their edges in the next layer.
            var triangleBisectors = viewerData.AddDirectedLines3D(triangles.Where(t => t.CheckIsValid()).Select(t => new Edge(t.Center, t.Center + t.NormalVector.Normalize())).Where(e => e.Length > 0.0000000001), "TriangleNormals", Color.Yellow);
            var invalidTriangles = viewerData.AddDirectedLines3D(triangles.Where(t => !t.CheckIsValid()).SelectMany(t => t.Edges), "InvalidTriangleEdges", Color.Crimson);
            var completedTriangles = viewerData.AddTriangles(triangles, "Triangles", new GARVOTORMaterial { _Farbe = Color.Cyan, _Transparenz = 60 });

            viewerData.AddLines3D(cuts.SelectMany(c => c.CutsWithOthers), "CutsWithOthers", Color.Black, true);
            // Cut edges collected from all cuts, deduplicated with Edge.TwoWayEquality.
            var uniqueCuts = cuts.SelectMany(c => c.CutsWithOthers).Distinct(Edge.TwoWayEquality);

            // A triangulation that needed no additional triangles is drawn only as its segment's
            // edge.
            var completedPseudoTriangles = viewerData.AddLines3D(triangulations.Where(t => t.Additional.Count == 0).Select(t => t.Segment.AsEdge()), "PseudoTriangles", Color.DarkGreen);
            // For every triangulation, both connectors of its segment get an arrow of length
            // height along their normalized offset vector.
            var connections = viewerData.AddDirectedLines3D(triangulations.SelectMany(t => new[] { t.Segment.ForwardConnector, t.Segment.BackwardConnector }).Select(c => new Edge { StartPoint = c.Point, EndPoint = c.Point + c.OffsetVector.Normalize() * height }).Where(e => e.Length > 0.0000000001), "Connections", Color.DarkOrange);
           

            var borders = viewerData.AddDirectedLines3D(segments.SelectMany(s => new[] { s.BackwardEdge, s.ForwardEdge }), "Leftovers", Color.DarkBlue);

            // These three layers filter triangulations by separate flags, so a triangulation with
            // more than one flag set appears in each matching layer.
            var intersectOverlaps = viewerData.AddTriangles(triangulations.Where(t => t.Segment.HasSelfIntersection).SelectMany(t => t.Triangulation), "IntersectOverlaps", new GARVOTORMaterial { _Farbe = Color.DarkViolet });

            var outerBorderOverlaps = viewerData.AddTriangles(triangulations.Where(t => t.Segment.IsIntersectionBorderArea).SelectMany(t => t.Triangulation), "BorderOverlaps", new GARVOTORMaterial { _Farbe = Color.Crimson, _Transparenz = 60 });

            viewerData.AddTriangles(triangulations.Where(t => t.Segment.IsSelfIntersectingTriangulationRegion).SelectMany(t => t.Triangulation), "SelfIntersetingOverlaps", new GARVOTORMaterial { _Farbe = Color.ForestGreen, _Transparenz = 60 });

            var bisectorLines = viewerData.AddDirectedLines3D(segments.Where(s => s.HasSelfIntersection).Select(s => s.AsEdge()), "ProblematicIntersections", Color.Crimson, true);

            var triangleLines = viewerData.AddLines3D(triangles.SelectMany(t => t.Edges).Where(e => e.Length > 0.0000000001), "TriangleEdges", Color.DarkBlue);
            // Original and transformed input paths are drawn as directed lines so their
            // orientation can be compared.
            var inputPaths = viewerData.AddDirectedLines3D(original, "Original", Color.Black, true);
            viewerData.AddDirectedLines3D(transformed, "Transformed", Color.Orange, true);

            // simplifiedSrc may be null, in which case both simplified layers are skipped.
            if (simplifiedSrc != null)
            {
                viewerData.AddDirectedLines3D(simplifiedSrc, "Simlified", Color.Violet, true);
                viewerData.AddDirectedLines3D(simplifiedSrc.SelectMany(s => s.ReducedPoints.Select(p => new Edge(p, p + new Vector3d(-dirScale.X, -dirScale.Y, 0.0) * height))).Where(e => e.Length > 0.0), "SimlifiedBisectors", Color.Crimson, true);
            }

            // Only clipped connectors contribute a ClippingCorrection edge; exact edge equality
            // removes duplicates when connectors share one.
            var clippingCorrections = segments.SelectMany(s => new[] { s.ForwardConnector, s.BackwardConnector }).Where(c => c.IsClipped).Select(c => c.ClippingCorrection).Distinct(Edge.ExactEdgeEquality);
            viewerData.AddDirectedLines3D(clippingCorrections, "Bridges", Color.Violet);
            // Enumerable.Min throws on an empty sequence, so original must hold at least one edge
            // here.
            var lowestZ = original.Min(e => Math.Min(e.StartPoint.Z, e.EndPoint.Z));
            // The bridges are repeated, projected onto the plane of the lowest z of the original
            // path, with zero-length results removed.
            viewerData.AddLines3D(clippingCorrections.Select(e => new Edge(e.StartPoint.WithZ(lowestZ), e.EndPoint.WithZ(lowestZ))).Where(e => e.Length > 0.0), "BridgesOnSurface", Color.Orange, true);

            var startPoints = original.SelectMany(e => new[] { e.StartPoint, e.EndPoint }).Distinct(Point.ExactPointEquality).Where(p =>
            {
                var source = segments.Where(s => s.OriginalEdge.StartPoint == p);
                if (source.Count() > 0)
                {
                    var source2 = source.Select(s => s.OriginalEdge);
                    if (source2.Where(s => s.StartPoint == p && p == source2.Last().EndPoint).Count() == 0)
                        return source.Where(s => s.OriginalEdge.StartPoint == p).All(s => s.OriginalEdge.StartPoint == p && s.OriginalEdge.EndPoint == p);
                }

                return false;
            }).Select(p => new Edge { StartPoint = p, EndPoint = p }).ToList();

            if(startPoints.Count > 0) 
            {
                // This debug triangulation is only built when the original path is closed, its
                // first start equal to its last end; its points are moved to a fixed z of -140 and
                // passed through Triangulate.
                if (Point.ExactPointEquality.Equals(original.First().StartPoint, original.Last().EndPoint))
                {
                    viewerData.AddLines3D(startPoints, "StartPointDebug", Color.DarkGray, true);
                    var pssss = original.Select(p => p.StartPoint).Append(original.Last().EndPoint).Select(p => p.WithZ(-140d)).ToList();
                    var startPointDebug = viewerData.AddTriangles(LineOffsetTriangulator.Triangulate(pssss.ToEdges().ToList()), "StartPointDebug2", new GARVOTORMaterial { _Farbe = Color.DarkGray }, true);
                }
            }


            // Triangles that are the RelevantTriangle of any cut are removed; Except also drops
            // duplicate triangles.
            var unique = triangles.Except(cuts.Select(c => c.RelevantTriangle)).ToList();

            var pointCloud = viewerData.AddPoints(pointSnappingTree.GetAll(), "SnappedPoints", Color.Red, Color.Green);
            viewerData.AddPoints(debugInfo.OtherPoints, "Other Points", Color.Violet, Color.Cyan);

            var orgSegs = viewerData.AddDirectedLines3D(segments.Select(s => s.AsEdge()), "OrgSegments", Color.DarkOrange);

            viewerData.AddDirectedLines3D(triangulations.SelectMany(t => t.ProblemSegments), "Original_ProblemSegments", Color.LightBlue);
            

            var additionalTr = viewerData.AddTriangles(triangulations.SelectMany(t => t.Additional), "AdditionalTriangles", new GARVOTORMaterial { _Farbe = Color.Violet, _Transparenz = 60});

            // For every snapped point the nearby group is looked up; groups with more than one
            // entry are flattened, so a point can appear several times in the Info layer.
            var show = pointSnappingTree.GetAll().Select(pointSnappingTree.GetNearby).Where(n => n.Length > 1).SelectMany(n => n).ToList();
            // The Info layer is only added when at least one such group exists.
            if(show.Count > 0) 
            {
                var visPoints = viewerData.AddPoints(show, "Info", Color.Red, Color.Blue);
            }
            
            // The final offset triangles are drawn in gold.
            var resObject = viewerData.AddTriangles(res, "Offset", new GARVOTORMaterial { _Farbe = Color.Gold, _Transparenz = 60 }, true);
            // Desimplified triangles only belong to the ReduceAndReconnect reduction, so their
            // layer is shown only then.
            if (options.Reduction == OffsetReduction.ReduceAndReconnect)
            {
                var despoitrifications = viewerData.AddTriangles(desimplified, "DephoitifcationObject", new GARVOTORMaterial { _Farbe = Color.DarkGreen, _Transparenz = 40 });
            }

            // Each connector is linked to every connector of its parent segments that has an
            // Original, drawing one edge per pair from this connector's point.
            var backConnectorsConnections = viewerData.AddDirectedLines3D(segments.SelectMany(s => new[] { s.ForwardConnector, s.BackwardConnector }).SelectMany(c => c.Parents.SelectMany(p => new[] { p.BackwardConnector, p.ForwardConnector }).Where(cc => cc.Original != null).Select(cc => new Edge(c.Point, cc.Point))), "Back",Color.DarkGreen);

           


            // Three arrows start at the bounding box minimum and span its size along X, Y and Z,
            // marking the box's extent.
            var zOffsetPoint = boundinngBox.Min.ToValteniaPoint();
            var negativeAxes = viewerData.AddDirectedLines3D(new[] { 
                new Edge(zOffsetPoint, zOffsetPoint + new Vector3d(boundinngBox.Size.X, 0.0, 0.0)),
                new Edge(zOffsetPoint, zOffsetPoint + new Vector3d(0.0, boundinngBox.Size.Y, 0.0)),
                new Edge(zOffsetPoint, zOffsetPoint + new Vector3d(0.0, 0.0, boundinngBox.Size.Z)),
            }, "ZOffsetAxe", Color.Blue, true);

            // A green arrow from the origin pointing against the offset's OffsetVector.
            var zero = viewerData.AddDirectedLines3D(new[] { new Edge(Point.Zero, Point.Zero - offset.OffsetVector) }, "ZeroPoint", Color.Green);
            // Shown last so that every layer above is already in the container when the dialog
            // opens.
            viewerData.ShowDialog();
        }
    }
}
