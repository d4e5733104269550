/*
 * Turns a macro line's points into an ordered list of stationed points. StationizePoints first
 * gathers every location where a station can change into lookups by edge and by location: the
 * line's own points, crossings reported by GetStationedLinesChangeMap and follow-up stations that
 * GetFollowUpStations chains off them. It then walks the polyline edge by edge, emitting one
 * stationed point per vertex and per change or subdivision point on each edge. A
 * StationizationContext carries the current station, up-reference vector, reference-edge octree
 * and resolved external line vertices from one step to the next, so points must be processed in
 * line order. Finally each result receives its running distance and the total length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.CalleVia;
using solvino.drareTra;
using lorlaZa;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.telnezo.Octree;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia.BMMacros {
    public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>,
                                              SerializationInterface,
                                              IPostInitializationSerialization<IBmMacroLookup>,
                                              garvotor_interface_bufferedDrawable,
                                              garvotor_interface_drawable,
                                              ICalleViaImportUpdatable,
                                              garvotor_interface_node_iconname,
                                              IGraphicDataSourceConnectedObject {
        /// <summary>
        /// Bundles the working state of one stationization run; being a struct, it is handed to the
        /// helpers by ref so their changes to currentState carry over to later points.
        /// </summary>
        private struct StationizationContext {
            public bool                                                                                                  isClosed;
            public Dictionary<string, IReadOnlyList<Point>>                                                              resolvedExternalLines;
            public BoundsOctree<Edge>                                                                                    axisReferenceBounding;
            public ILookup<Point, (Edge StationedEdge, Point Location, IStationChange Change, int InsertIndex)>         intersectionLookup;
            public StationizationState                                                                                   currentState;
        }

        /// <summary>
        /// Also returns, keyed by change Guid, the edge and location of every line point,
        /// crossing-derived change and follow-up station; for a line point the edge runs to the
        /// next point, and for the final point it runs from the point before it.
        /// </summary>
        public IReadOnlyList<StationedPoint> StationizePoints(out Dictionary<Guid, (Edge StationedEdge, Point Location)> stationChangeToLocation) {
            // The snapping tree is seeded at the first point with tolerance EPSILON; every line
            // point is fed through it here, and the same tree is later handed to
            // GetStationedLinesChangeMap.
            var                   snapper   = new LineOffsetTriangulator.PointSnappingTree(1, _points.First().Point, EPSILON);
            foreach (var point in _points.Select(p => p.Point)) {
                snapper.SnapPointCoordinates(point);
            }
            

            // This map is filled from the raw point list so every point Guid gets an entry;
            // Dictionary.Add throws if any Guid repeats across points, crossings or follow-ups.
            stationChangeToLocation = new Dictionary<Guid, (Edge StationedEdge, Point Location)>();
            for (int i = 0; i < _points.Count; i++) {
                var       p                            = _points[i];
                Edge      edge = i == _points.Count -1 ? new Edge (_points[_points.Count - 2].Point, p.Point) : new Edge(p.Point, _points[i+1].Point);
                stationChangeToLocation.Add(p.Guid, (edge, p.Point));
            }

            // Points are compared by exact coordinate equality here, and from this line on the
            // walk, the polyline and the closed-loop normal use this list rather than _points.
            var points = _points.NonSequential(SelectorEqualityComparer.Create<LinePoint, Point>(p => p.Point, Point.ExactPointEquality.Equals, Point.ExactPointEquality.GetHashCode)).ToList();
            var state = new StationizationContext {isClosed = this.IsLoop};
            var polyLine = points.Select(p => p.Point)
                                 .ToEdges()
                                 .ToList();

            var firstPoint = points.First();
            // External lines flagged AutoUpdate are refreshed first, so the vertex snapshot taken
            // next reflects their updated state.
            foreach (var externalLine in _externalLines.Values) {
                if (externalLine.AutoUpdate) {
                    externalLine.TryUpdate();
                }
            }

            // The snapshot reuses the original dictionary's key comparer, so lookups by key behave
            // the same as on _externalLines.
            state.resolvedExternalLines = _externalLines.ToDictionary(kv => kv.Key, kv => kv.Value.Vertices, _externalLines.Comparer);

            // The octree is centred on the first point and holds reference edges indexed by their
            // 2D bounding boxes; it is passed into each stationed point as axisReferenceBounding.
            state.axisReferenceBounding = new BoundsOctree<Edge>(1, firstPoint.Point.ToOctreePoint(), EPSILON, 1.2);
            // Reference lines with fewer than two vertices yield no edge and are skipped; when the
            // line belongs to a group, the edges of every other line in the group are added as
            // references too.
            var referenceLines = _crossAngleReferenceLines.Where(p => p.PL.Count > 1)
                                                          .SelectMany(p => p.PL.Select(v => v.ToValteniaPoint()).ToEdges())
                                                          .ToList();
            if (Group != null) {
                referenceLines.AddRange(Group.Lines.Except(this).SelectMany(l => l.Points.Select(p => p.Point).ToEdges()));
            }

            foreach (var edge in referenceLines) {
                state.axisReferenceBounding.Add(edge, edge.GetBoundingBox2D());
            }
            
            // Each entry holds a change, its insert index, the edge of this line it sits on and
            // its exact location.
            var intersectionData = GetStationedLinesChangeMap(snapper, polyLine);
            foreach (var (stationChange, _, stationedEdge, location) in intersectionData.Values) {
                stationChangeToLocation.Add(stationChange.Guid, (stationedEdge, location));
            }

            var mixedLookup = new List<(Edge StationedEdge, Point Location, IStationChange Change, int InsertIndex)>();
            // Follow-ups are sought from every line point and every explicit station change after
            // crossing locations were recorded, so changes at crossings can also start chains.
            // ToList runs the lazy iterator once, since the result is read twice below.
            var followUpStations = GetFollowUpStations(_points.Concat<IStationChange>(_stationChanges), stationChangeToLocation, points.Select(p => p.Point).ToList()).ToList();
            foreach (var (stationLineEdge, pt, followUpStationChange) in followUpStations) {
                stationChangeToLocation.Add(followUpStationChange.Guid, (stationLineEdge, pt));
            }

            // Crossing changes keep their insert index, while follow-ups get -1.
            mixedLookup.AddRange(intersectionData.Values.Select(v => (v.Item3, v.Item4, (IStationChange)v.Item1, v.Item2)));
            mixedLookup.AddRange(followUpStations.Select(f => (Item1: f.StationedEdge, Item2: f.Location, Item3: (IStationChange)f.Change, -1)));

            // Keyed by edge with two-way equality, so a location recorded on an edge in either
            // direction is found for the edge built from pt to nextPoint in the walk; the second
            // lookup finds the change recorded at an exact location.
            var lookup = mixedLookup.ToLookup(i => i.Item1 as IEdge, i => i.Item2, Edge.TwoWayEquality);
            state.intersectionLookup = mixedLookup.ToLookup(t => t.Item2, Point.ExactPointEquality);
            var returnItems = new List<StationedPoint>();

            
            // For an open line the right vector stays Up. For a closed one it is the normal of the
            // plane through the first, second and next-to-last points, flipped so its Z is not
            // negative; a zero normal from collinear points falls back to Up.
            var right = Vector3d.Up;
            if(state.isClosed) {
                var cnt = points.Count;
                var v1 = new Vector3d(points[0].Point, points[1].Point);
                var v2 = new Vector3d(points[0].Point, points[cnt-2].Point);
                var normal = v1.Cross(v2);
                if (normal.Norm == 0) {
                    normal = Vector3d.Up;
                }
                if (normal.Z < 0) {
                    normal = normal.Invert();
                }
                right = normal.Normalize();
            }

            // The running state starts at StartStation with this macro's expression overrides and
            // the starting up-reference and forced-up modes.
            state.currentState = new StationizationState(this.StartStation, new BmMacro.ExpressionOverrides(this.Macro), _startUpReferenceMode, _startForcedUpVectorMode, right);
            // Each pass handles the start vertex of one edge and every point strictly inside it;
            // the last point is handled after the loop.
            for (var i = 0; i < points.Count - 1; i++) {
                // For the first point of a closed line the predecessor is the next-to-last point;
                // for an open line it is null.
                var lastPoint = i > 0 ? points[i - 1].Point : (state.isClosed ? points[points.Count - 2].Point : null);
                var lp        = points[i];
                var pt        = lp.Point;

                var nextPoint = points[i + 1].Point;
                var edge      = new Edge(pt, nextPoint);
                // A vertex that coincides with a recorded change location is stationed from that
                // change; any other vertex is stationed from its own line point, whose resulting
                // up vector then becomes the reference for the following points.
                if (state.intersectionLookup.Contains(pt)) {
                    var intersection  = FindStationChange(pt, ref state);
                    var stationedPoint    = GetStationChange(pt, lastPoint, nextPoint, intersection, ref state);
                    returnItems.Add(stationedPoint);
                } else {
                    var stationedPoint = GetStationChange(pt, lastPoint, nextPoint, lp, ref state);
                    state.currentState.CurrentUpRefVector = stationedPoint.Up; 
                    returnItems.Add(stationedPoint);
                }

                // Change and follow-up locations on this edge, ordered by distance from its start.
                var pts = lookup[edge]
                         .OrderBy(point => pt.DistanceTo(point))
                         .NonSequential(Point.ExactPointEquality)
                         .ToList();

                // Example: a 10-unit piece with MaximumStationedDistance 3 needs ceil(3.33) = 4
                // pieces, so the step is 2.5 and points are added at 2.5, 5 and 7.5. Pieces are
                // measured between successive existing locations, so added points never skip over
                // a change.
                if (this.MaximumStationedDistance > 0) {
                    var intersections = pts.Prepend(pt)
                                           .Append(nextPoint)
                                           .NonSequential()
                                           .ToEdges()                                           
                                           .ToList();
                    foreach (var edg in intersections) {
                        int stationCount = (int)Math.Ceiling(edg.Length / this.MaximumStationedDistance);
                        if (stationCount > 1) {
                            var step = edg.Length / stationCount;
                            var normal = edg.ToVector3d().Normalize();
                            for (int j = 1; j < stationCount; j++) {
                                pts.Add(edg.StartPoint + normal * (step*j));
                            }
                        }
                    }

                    // Re-sorting merges the added points with the change locations in order along
                    // the edge.
                    pts = pts.OrderBy(pt.DistanceTo).NonSequential(Point.ExactPointEquality).ToList();
                }

                // The edge's endpoints are dropped because the start vertex was already emitted
                // and the end vertex is emitted by the next pass or after the loop.
                var removedLeft  = pts.Remove(pt, Point.ExactPointEquality);
                var removedRight = pts.Remove(nextPoint, Point.ExactPointEquality);


                foreach (var intersection in pts) {
                    var change = FindStationChange(intersection, ref state);
                    // A location without a change, such as a subdivision point, gets the same
                    // station on both sides: the macro's interpolated station when
                    // InterpolateDefaultInjections is set, otherwise the current one, with
                    // overrides from GetStationAndExpressionOverridesBefore for lp.
                    if (change == null) {
                        var (left, right1) = GetStationAndExpressionOverridesBefore(lp, ref state);
                        BmMacro.IStation station = this.InterpolateDefaultInjections ? this.Macro.Interpolated : (BmMacro.IStation)state.currentState.CurrentStation;

                        var stationedPoint = new StationedPoint(intersection, pt, nextPoint,
                                                                station,
                                                                station,
                                                                left,
                                                                right1, state.axisReferenceBounding, GetUp(lp.UpReferenceMode, null, ref state), state.resolvedExternalLines, GetForcedUp(lp.ForcedUpVector, ref state), Direction, null, state.isClosed);
                        returnItems.Add(stationedPoint);
                        // Each emitted point's up vector becomes the reference for the next one.
                        state.currentState.CurrentUpRefVector = stationedPoint.Up;
                    } else {
                        var stationedPoint = GetStationChange(intersection, pt, nextPoint, change, ref state);
                        returnItems.Add(stationedPoint);
                        state.currentState.CurrentUpRefVector = stationedPoint.Up;
                    }
                }
            }

            var last = points.Last();
            // When the last point is itself a change location, no point is appended for it here.
            if (!state.intersectionLookup.Contains(last.Point)) {
                var (overrides, overridesNext) = GetStationAndExpressionOverridesBefore(last, ref state);
                StationedPoint stationedPoint;
                // An open line whose last point carries a previous station is stationed like any
                // change, with no next point.
                if (last.StationPrev != null && !state.isClosed) {
                    stationedPoint = GetStationChange(last.Point, returnItems.Last().Point, null, last, ref state);
                } else if (state.isClosed) {
                    var prev2   = returnItems.ElementAt(1);
                    var source  = points.First();
                    stationedPoint = new StationedPoint(last.Point, returnItems.Last().Point, prev2.Point,
                                                        state.currentState.CurrentStation,
                                                        prev2.Previous, overrides, prev2.OverridesPrev, state.axisReferenceBounding, GetUp(source.UpReferenceMode, right, ref state), state.resolvedExternalLines, GetForcedUp(source.ForcedUpVector, ref state), Direction, source, true);
                } else {
                    // Otherwise the end point of an open line keeps the current station on both
                    // sides.
                    stationedPoint = new StationedPoint(last.Point, returnItems.Last().Point, null,
                                                        state.currentState.CurrentStation,
                                                        state.currentState.CurrentStation,
                                                        overrides,
                                                        overridesNext, state.axisReferenceBounding, GetUp(last.UpReferenceMode, null, ref state), state.resolvedExternalLines, GetForcedUp(last.ForcedUpVector, ref state), Direction, last, false);
                }

                returnItems.Add(stationedPoint);
                state.currentState.CurrentUpRefVector = stationedPoint.Up;
            }

            // Example: points at 0, 4 and 10 units along the line get distances 0, 4 and 10, each
            // with total 10; the forward and backward contexts receive identical values and the
            // full list.
            var distance = 0d;
            var total    = returnItems.Select(s => s.Point).ToEdges().Sum(e => e.Length);
            StationedPoint prevStation = null;
            foreach (var stationedPoint in returnItems) {
                if (prevStation != null) {
                    distance += stationedPoint.Point.DistanceTo(prevStation.Point);
                }

                stationedPoint.VariableContextForward.SetDistance(distance, total);
                stationedPoint.VariableContextBackward.SetDistance(distance, total);
                stationedPoint.VariableContextForward.SetStationedPoints(returnItems.AsReadOnly());
                stationedPoint.VariableContextBackward.SetStationedPoints(returnItems.AsReadOnly());
                prevStation = stationedPoint;
            }

            return returnItems.AsReadOnly();
        }

        /// <summary>
        /// Chains are followed breadth-first: each placed follow-up is queued so that its own
        /// follow-up slides on from it along the edge where it landed. Results are produced lazily,
        /// one per placed follow-up.
        /// </summary>
        private IEnumerable<(Edge StationedEdge, Point Location, FollowUpStationChange Change)> GetFollowUpStations(IEnumerable<IStationChange> roots, IReadOnlyDictionary<Guid, (Edge StationedEdge, Point Location)> changeLocations, IReadOnlyList<Point> poly) {
            // Each follow-up slides its distance along the line from the location of the change it
            // follows, measured in 3D or, with Measure2D, in plan. The chain stops at the first
            // step that leaves the line; a change without a location places no follow-ups.
            var slider   = new PolyLineSlider(poly, false, true, true);
            var slider2D = new PolyLineSlider(poly, true, true, true);
            var queue    = new Queue<(IStationChange Change, Edge StationedEdge, Point Location)>();
            foreach (var root in roots) {
                if (changeLocations.TryGetValue(root.Guid, out var location)) {
                    queue.Enqueue((root, location.StationedEdge, location.Location));
                }
            }

            while (queue.Count > 0) {
                var (item, edge, location) = queue.Dequeue();
                var child = item.FollowUpStation;
                if (child is null) {
                    continue;
                }

                var point = (child.Measure2D ? slider2D : slider).Slide(edge, location, child.Distance, out var onEdge);
                if (point is null) {
                    continue;
                }

                yield return (onEdge, point, child);
                queue.Enqueue((child, onEdge, point));
            }
        }
    }
}
