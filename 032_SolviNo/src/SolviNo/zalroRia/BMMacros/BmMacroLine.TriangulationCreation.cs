/*
 * Builds the 3D geometry of a macro line. For each pair of consecutive stationed points it
 * triangulates every volume's section, extends one polyline per point identity and collects the
 * external edges under their keys, then finishes the triangulations. CreateTriangulations drives
 * that loop and hands each segment to TriangulateSection. TriangulateTransition and
 * TriangulateFrontalFace get a station's closed cross-section loops from GetFrontalFaceLoops and
 * pass them to LineOffsetTriangulator. CreateTriangulations also refills _stationChangePoints and
 * _stationChangeEdges, so those fields describe the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using solsaBex;

using valtenia.VectorGeometry;

using caldero;
using ObreDex;

using fennoNor;
using fennoNor.Extensions;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using solvino.drareTra;

using lorlaZa;
using GeometrieManager;
using solvino.CalleVia;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, garvotor_interface_bufferedDrawable, ICalleViaImportUpdatable, garvotor_interface_node_iconname,
        IGraphicDataSourceConnectedObject
    {
        /// <summary>
        /// Returns the triangulations per volume and, as out values, one polyline per point
        /// identity and the edges per external key. When the path is degenerate, every volume gets
        /// an empty list, every polyline stays empty and externalEdges is empty, even if the macro
        /// defines external edges.
        /// </summary>
        public IReadOnlyDictionary<BmMacro.IVolumeObjectConstruction, IReadOnlyList<Triangulation>> CreateTriangulations
        (
            out IReadOnlyDictionary<BmMacro.PointIdentity, GeoObjectPolyline3D> lines,
            out IReadOnlyDictionary<string, ReadOnlyCollection<Edge>> externalEdges,
            bool showDebug = false
        )
        {
            // One polyline per point identity, filled segment by segment below; on the degenerate
            // path they are returned unfilled.
            var points = Macro.PointIdentities.Values.ToDictionary(p => p, p => new GeoObjectPolyline3D());

            // Example: two points at the same position give a total path length of 0, so nothing
            // is built.
            if(_points.Count < 2 ||
                _points.Select(lp => lp.Point).ToEdges().Sum(e => e.Length) <= EPSILON)
            {
                lines = points.AsReadOnly();

                externalEdges = new Dictionary<string, ReadOnlyCollection<Edge>>().AsReadOnly();

                return Macro.Volumes.Values.ToDictionary(
                    v => v,
                    v => (IReadOnlyList<Triangulation>)Array.Empty<Triangulation>()
                );
            }

            var stationedPoints = StationizePoints(out var stationChanges);

            {
                // Cleared before refilling so entries from an earlier call do not remain; Add
                // would also throw on a guid that is already present.
                _stationChangePoints.Clear();
                _stationChangeEdges.Clear();

                foreach (var (guid, (edge, p)) in stationChanges)
                {
                    _stationChangePoints.Add(guid, p);
                    _stationChangeEdges.Add(guid, edge);
                }
            }

            var volumesTriangulations = Macro.Volumes.Values.ToDictionary(v => v, v => new List<Triangulation>());

            // Uses the comparer of _groupCommonEdges for key lookups; two external edges with the
            // same ExternalKey make Add throw.
            var edges = new Dictionary<string, List<Edge>>(_groupCommonEdges.Comparer);

            foreach (var edge in Macro.ExternalEdges)
                edges.Add(edge.ExternalKey, new List<Edge>());

            // Each pass covers the segment from stationedPoints[i] to [i+1], so n points give n-1
            // segments. With 3 points, i=0 has prevPrev null and nextNext point 2; i=1 has
            // prevPrev point 0 and nextNext null.
            for (var i = 0; i < stationedPoints.Count -1; i++)
            {
                var prevPrev = i == 0 ? null : stationedPoints[i - 1];

                var current = stationedPoints[i];

                var next = stationedPoints[i + 1];

                var nextNext = i == stationedPoints.Count -2 ? null : stationedPoints[i + 2];

                // The segment uses the station leaving current and the station arriving at next,
                // each evaluated with its matching forward or backward variable context.
                var currentStation = current.Next;

                var nextStation = next.Previous;

                foreach (var volume in Macro.Volumes.Values)
                {
                    var list = volumesTriangulations[volume];

                    // The volume's last triangulation is passed along so the section can continue
                    // from it; it is null for the first segment.
                    var prevTriangulation = list.Count == 0 ? null : list.Last();

                    list.AddRange(TriangulateSection(prevTriangulation, volume, prevPrev, current, next, nextNext));
                }

                foreach (var mefid in Macro.PointIdentities.Values)
                {
                    var p = points[mefid];

                    var pointCurrent = currentStation.GetPoint(mefid, current.VariableContextForward);

                    var pointNext = nextStation.GetPoint(mefid, next.VariableContextBackward);

                    pointCurrent = current.Transform(pointCurrent);

                    pointNext = next.Transform(pointNext);

                    // A point is appended only if it differs exactly from the polyline's tail. A
                    // segment's end that equals the next segment's start is therefore stored once.
                    Point lastPoint = p.PL.LastOrDefault()?.ToValteniaPoint();

                    if (lastPoint == null || !Point.ExactPointEquality.Equals(lastPoint, pointCurrent))
                    {
                        var gp = p.AddPoint(pointCurrent);

                        lastPoint = pointCurrent;
                    }

                    // lastPoint is now either pointCurrent or the earlier tail, so pointNext is
                    // skipped when it equals either one.
                    if (!Point.ExactPointEquality.Equals(lastPoint, pointNext))
                    {
                        var gp = p.AddPoint(pointNext);
                    }
                }

                foreach (var externalEdge in Macro.ExternalEdges)
                {
                    var edgeCurrent = externalEdge.GetEdge(currentStation, current.VariableContextForward);

                    var edgeNext = externalEdge.GetEdge(nextStation, next.VariableContextBackward);

                    edgeCurrent = current.Transform(edgeCurrent);

                    edgeNext = next.Transform(edgeNext);

                    // Edges are added in pairs (current, then next) with no duplicate check, so
                    // each key ends up with 2·(n-1) edges.
                    edges[externalEdge.ExternalKey].Add(edgeCurrent);

                    edges[externalEdge.ExternalKey].Add(edgeNext);
                }
            }

            // When TryRemoveSelfIntersections2D is set, every triangulation is rebuilt from its
            // faces before the debug view and the border step.
            if(TryRemoveSelfIntersections2D)
                volumesTriangulations.Values.SelectMany(l => l).ToList().ForEach(t =>
                {
                    t.TriangulateByFaces();
                });

            // ShowDialog is modal, so with showDebug the call waits until the viewer is closed.
            if (showDebug)
            {
                var dataContainer = new ViewerDataContainer()
                    .AddTriangles(volumesTriangulations.Values.SelectMany(l => l.SelectMany(t => t)), "mustertriangulation", new GARVOTORMaterial(){_Farbe = System.Drawing.Color.ForestGreen, _Transparenz = 40}, true)
                    .AddDirectedLines3D(volumesTriangulations.Values.SelectMany(l => l.SelectMany(t => t)).SelectMany(t => t.Edges)
                        .Distinct(Edge.ExactEdgeEquality)
                        .Where(edge => edge.Length > double.Epsilon), "outer edges", System.Drawing.Color.Red)
                    .AddDirectedLines3D(stationedPoints.Select(p => new Edge(p.Point, p.Point + p.DirectionVector)),
                        "directionvector", System.Drawing.Color.Violet, true)
                    .AddDirectedLines3D(stationedPoints.Select(p => new Edge(p.Point, p.Point + p.Up)), "UP",
                        System.Drawing.Color.Yellow, true)
                    .AddDirectedLines3D(stationedPoints.Select(p => new Edge(p.Point, p.Point + p.LastUp)), "last Up",
                        System.Drawing.Color.Lime)
                    .AddDirectedLines3D(
                        stationedPoints.Select(p => new Edge(p.Point, p.Point + p.TangentPlaneNormal)),
                        "tanget normals",
                        System.Drawing.Color.DarkBlue)
                    .AddDirectedLines3D(this._crossAngleReferenceLines.SelectMany(l => l.PL.Select(v => v.ToValteniaPoint()).ToEdges()), "cross angle reference lines", System.Drawing.Color.Blue, true)
                    .AddDirectedLines3D(_points.Select(p => p.Point).ToEdges(), "the lines path", System.Drawing.Color.Black, true)
                    .AddDirectedLines3D(stationedPoints.Where(p => p.VariableContextForward.CrossAngleHit != null).Select(p => new Edge(p.Point, p.VariableContextForward.CrossAngleHit)), "cross angle", System.Drawing.Color.Cyan, true)
                    .AddDirectedLines3D(ExternalLines.Values.SelectMany(e => e.Vertices.ToEdges()), "external edges", System.Drawing.Color.Gray, true);

                dataContainer.ShowDialog();
            }

            lines = points.AsReadOnly();
            // The read-only copy keeps the comparer of edges, so lookups by key behave the same as
            // during the build.
            externalEdges = edges.ToDictionary(
                kv => kv.Key,
                kv => kv.Value.AsReadOnly(),
                edges.Comparer).AsReadOnly();

            // This runs after the debug view, so the viewer shows the triangulations before the
            // missing border points are inserted.
            volumesTriangulations.Values.SelectMany(list => list).ForEach(t =>
            {
                t.InsertMissingPointsOnBorders();
            });

            return volumesTriangulations.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Triangulation>)kv.Value, volumesTriangulations.Comparer);
        }

        /// <summary>
        /// For prev it reads the station before the point with the backward context; otherwise it
        /// reads the station after the point with the forward context. Zero-length edges are
        /// dropped and the rest are moved into place by the point's transform. Only graphs that
        /// form loops are kept, so open chains never reach a triangulator.
        /// </summary>
        private static IReadOnlyList<Edge> GetFrontalFaceLoops(BmMacro.IVolumeObjectConstruction volume, StationedPoint stationedPoint, bool prev)
        {
            return volume.GetEdges(
                    prev ? stationedPoint.Previous : stationedPoint.Next,
                    prev ? stationedPoint.VariableContextBackward : stationedPoint.VariableContextForward)
                .Values
                .Where(e => e.Length > 0)
                .Select(e => stationedPoint.Transform(e.DeepCopy()))
                .ToGraphs()
                .Where(g => g.IsLoop)
                .SelectMany(g => g.Root.GetAllEdges())
                .ToList()
                .AsReadOnly();
        }

        private IReadOnlyList<Triangle> TriangulateFrontalFace(StationedPoint point,
            BmMacro.IVolumeObjectConstruction volume,
            bool directionPrev)
        {
            // No closed loop gives an empty result, and the triangulator is not called.
            var edges = GetFrontalFaceLoops(volume, point, directionPrev);

            if (edges.Count == 0)
                return new List<Triangle>();

            return LineOffsetTriangulator.Triangulate(edges);
        }

        /// <summary>
        /// Builds the triangles that close the step between the cross-section before a point and
        /// the one after it, for volume v.
        /// </summary>
        private IReadOnlyList<Triangle> TriangulateTransition(StationedPoint point,
            BmMacro.IVolumeObjectConstruction v)
        {
            // Same station on both sides, neither side dynamic, equal overrides and not a border
            // point: the two sides are the same, so there is nothing to close.
            if (point.Previous.Guid == point.Next.Guid)
            {
                if (!point.Previous.DynamicActive && !point.Next.DynamicActive)
                {
                    if (point.OverridesNext.EffectiveEquals(point.OverridesPrev) && !point.BorderPoint)
                        return Array.Empty<Triangle>();
                }
            }

            bool prev = point.Previous.IsActive(v, point.VariableContextBackward);
            bool next = point.Next.IsActive(v, point.VariableContextForward);

            // Neither side has this volume, so no face is needed.
            if (!prev && !next)
                return Array.Empty<Triangle>();

            var prevFace = GetFrontalFaceLoops(v, point, true);

            // At a border point the face from the previous side is triangulated as a cap,
            // whichever side is active.
            if (point.BorderPoint)
                return LineOffsetTriangulator.Triangulate(prevFace);

            var nextFace = GetFrontalFaceLoops(v, point, false);

            // Exactly one side has the volume, so that side's face becomes a cap.
            if(prev ^ next)
                return LineOffsetTriangulator.Triangulate(prev ? prevFace : nextFace);

            // Both sides form the same outline (every edge of each face also occurs in the other,
            // in either direction), so there is no step between them to close.
            if(prevFace.Except(nextFace, Edge.TwoWayEquality).Count() == 0 &&
                nextFace.Except(prevFace, Edge.TwoWayEquality).Count() == 0)
                return Array.Empty<Triangle>();

            // The station plane is built from the point, its direction vector and its up vector;
            // both faces are intersected on it.
            var stationSurface = new Plane(point.Point, point.DirectionVector, point.Up);

            // Each face is intersected against the other, and the tracker from the first call goes
            // into the second.
            var snappedPrev = LineOffsetTriangulator.SelfIntersectOnPlane(prevFace, stationSurface, out var prevTracker, additionalIntersectionEdges: nextFace);
            var snappedNext = LineOffsetTriangulator.SelfIntersectOnPlane(nextFace, stationSurface, out var nextTracker, prevTracker, prevFace);

            // Edges present in both snapped outlines, in either direction, form groups of two and
            // drop out. Only edges that occur once remain, so the area between the two outlines is
            // triangulated; an edge repeated within one face also drops out.
            return LineOffsetTriangulator.Triangulate(snappedPrev.Concat(snappedNext).GroupBy(e => e, Edge.TwoWayEquality).Where(g => g.Count() == 1).Select(g => g.Key).ToList());
        }
    }
}
