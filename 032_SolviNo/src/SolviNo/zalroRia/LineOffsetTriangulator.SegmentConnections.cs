using solvino.drareTra;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.telnezo.Octree;
using valtenia.VectorGeometry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Edge = valtenia.VectorGeometry.Edge;
using Point = valtenia.VectorGeometry.Point;
using Triangle = valtenia.VectorGeometry.Triangle;
using Plane = valtenia.VectorGeometry.Plane;

namespace solvino.zalroRia
{
	public static partial class LineOffsetTriangulator
	{
		/// <summary>
		/// Represents a 2D line segment, which serves as a synchronization instance for further algorithmic computations.
		/// </summary>
		public sealed partial class Segment
		{
			/// <summary>
			/// Creates a segment array of a specified line.
			/// </summary>
			/// <param name="edges">The line calculated into the segments array.</param>
			/// <param name="angleProvider">The instance which resolves the computed angle for each line segment.</param>
			/// <param name="options">Provides related settings/features for this calculation.</param>
			/// <param name="pointLookup">Provides common result point constraints by user defined distances.</param>
			/// <param name="factory">Provides the instances of the <see cref="Connection"/> class.</param>
			public static Segment[] FromEdges(IReadOnlyList<Edge> edges, IAngleProvider angleProvider, OffsetOptions options, PointSnappingTree pointLookup, Connection.Factory factory)
			{
				if (edges == null)
				{
					throw new ArgumentNullException(nameof(edges));
				}

				// Segments whose two connectors share one point instance are dropped; because
				// connectors come from a factory keyed by exact point equality, a zero-length edge
				// yields the same instance at both ends.
				var result = edges
					.Select(e => new Segment(
						e.StartPoint, e.EndPoint,
						angleProvider[e].RAD,
						options,
						pointLookup.SnappingDistance,
						factory
					))
					.Where(s => !ReferenceEquals(s.ForwardConnector.Point, s.BackwardConnector.Point)).ToList();

				// A closed polyline (first start point exactly equals last end point) links every
				// segment to its successor, wrapping the last back to the first; open lines
				// instead get explicit head and tail ends with no wrap-around relation.
				if (Point.ExactPointEquality.Equals(edges[0].StartPoint, edges[edges.Count - 1].EndPoint))
				{
					for (int i = 0; i < result.Count; i++)
					{
						var current = result[i];
						var next = result[(i + 1) % result.Count];
						Connection.InitializeRelation(current, next, options);
					}
				}
				else
				{
					for (int i = 0; i < (result.Count - 1); i++)
					{
						Connection.InitializeRelation(result[i], result[i + 1], options);
					}

					// Only open lines reach here, so the first backward and last forward
					// connectors have no neighbour and take the end-point offset derived from the
					// segment's own orthogonal vector.
					result[0].BackwardConnector.InitializeAsTail(result[0], options.Height);
					result[result.Count - 1].ForwardConnector.InitializeAsHead(result[result.Count - 1], options.Height);
				}

				if (options.IgnoreDirtyConnections)
				{
					for (int i = 0; i < result.Count; i++)
					{
						// A dirty connector is one whose offset vector no longer points along its
						// 2D pseudo bisector; it is merged away, the following segment is removed,
						// and the segment shifted into the removed slot is checked next.
						if (result[i].ForwardConnector?.IsDirty ?? false)
						{
							Connection.IgnoreConnection(result[i].ForwardConnector, options);
							// The modulo lets a dirty joint on the last segment of a closed line
							// remove the first segment.
							result.RemoveAt((i + 1) % result.Count);
						}
					}
				}

				for (int i = 0; i < result.Count; i++)
				{
					var segment = result[i];
					// Self-intersections are resolved only after all relations are wired, since
					// rewiring reads the neighbours through the connectors.
					var modified = segment.InitializeSelfIntersection(pointLookup, options);
				}

				return result.ToArray();
			}

			internal static double GetHeightOfIntersectionPoint(Connection connection, Point intersectionPoint)
			{
				if (connection != null)
				{
					// Height is measured relative to the connector point, e.g. an intersection at
					// Z 12 above a connector at Z 10 gives 2; a missing connector yields negative
					// infinity so it never wins a maximum.
					return intersectionPoint.Z - connection.Point.Z;
				}
				else
				{
					return double.NegativeInfinity;
				}
			}

			private static void ClipOffsetsToBoundary(Connection[] connections, IList<Edge> boundary, PointSnappingTree pointSnapping, OffsetOptions options)
			{
				var boundaryTree = boundary.CreateBoundsOctree(pointSnapping.SnappingDistance);

				foreach (var c in connections)
				{
					var offsetEdge = new Edge(c.Point, c.Point + c.OffsetVector);
					// Only boundary edges whose bounds overlap the 2D box of the offset edge are
					// tested for clipping.
					var collisions = boundaryTree.GetColliding(offsetEdge.GetBoundingBox2D(0d));
					if (collisions.Length > 0)
					{
						var clipped = c.ClipToBoundaries(pointSnapping, collisions, options);
					}
				}
			}

			/// <summary>
			/// Gets all calculated results of this computation instance.
			/// </summary>
			/// <param name="start">The node start to compute the given triangle set.</param>
			/// <param name="options">Provides related settings/features for this calculation.</param>
			/// <param name="pointLookup">Provides common result point constraints by user defined distances.</param>
			/// <param name="srcLine">The line which is offsetted on the right.</param>
			public static IEnumerable<SegmentTriangulation> GetTriangulations(Segment start, OffsetOptions options, PointSnappingTree pointLookup, IList<Edge> srcLine)
			{
				// The start segment is yielded first, followed by every segment reached forwards
				// from it; the sequence is lazy, so triangulations are built only when enumerated.
				var stack = start.Yield().Concat(start.EnumerateFront()).Select(l =>
					new SegmentTriangulation(l, pointLookup, options)
				);

				return stack;
			}

			/// <summary>
			/// Represents this segment line as vector.
			/// </summary>
			public Vector3d AsVector3D()
			{
				return (ForwardConnector.Point - BackwardConnector.Point).ToVector3d();
			}

			/// <summary>
			/// Represents this segment line as vector in the 2D 
			/// </summary>
			public Vector3d AsVector2D()
			{
				return AsVector3D().As2D();
			}

			/// <summary>
			/// Represents this segment as a mathematical line as <see cref="Edge"/>.
			/// </summary>
			/// <param name="copyPoints">Decides whether to clone the point instances or use the backward node of the line relation.</param>
			public Edge AsEdge(bool copyPoints = true)
			{
				if (!copyPoints)
				{
					return new Edge(BackwardConnector.Point, ForwardConnector.Point);
				}
				else
				{
					return new Edge(BackwardConnector.Point.DeepCopy(), ForwardConnector.Point.DeepCopy());
				}
			}

			/// <summary>
			/// Represents this segment as a mathematical line as <see cref="Plane"/>.
			/// </summary>
			public Plane AsPlane()
			{
				// The plane passes through the forward point, with its normal perpendicular to
				// both the offset direction and the segment direction.
				return new Plane(ForwardConnector.Point, Vector3d.Cross(OffsetOrthoVector, AsEdge().ToVector3d().Normalize()));
			}

			/// <summary>
			/// Represents properties for vertical and horizontal related workarounds for each segment.
			/// </summary>
			public sealed class Connection
			{
				private readonly List<Segment> _parents;
				private readonly Segment _original;

				private Connection(Point p, Segment original, OffsetOptions options)
				{
					Point = p ?? throw new ArgumentNullException(nameof(p));
					// In global mode the point's own Z already counts toward the target height, so
					// only the rest remains; otherwise the full height is left. HeightLeft is
					// clamped at zero, e.g. height 5 and Z 7 gives 0.
					HeightOffset = IsGlobal(options.Mode)
						? p.Z : 0d;
					HeightLeft = Math.Max(0d, options.Height - HeightOffset);
					_parents = new List<Segment>();
					_original = original;
				}

				private Connection(Point p, Connection backward, Connection forward, OffsetOptions options, double offset)
				{
					Point = p ?? throw new ArgumentNullException(nameof(p));
					HeightOffset = offset;
					HeightLeft = Math.Max(0d, options.Height - HeightOffset);
					// A merged connection inherits the parents of both replaced connectors plus
					// their originals, so it stays traceable to every segment it absorbed.
					_parents = backward._parents.Concat(forward._parents).ToList();
					NextSegment = forward.NextSegment;
					PrevSegment = backward.PrevSegment;

					if (backward._original != null)
					{
						_parents.Add(backward._original);
					}

					if (forward._original != null)
					{
						_parents.Add(forward._original);
					}
				}

				/// <summary>
				/// The 3D coordinates of the point.
				/// </summary>
				public Point Point { get; private set; }

				// oder auch x_i_vek
				/// <summary>
				/// The bisector vector being squished by the relations of the attached segments regarding Miter-Joints.
				///
				/// If Miter-Joins are disabled, this property might be useless, since it derives
				/// from the offset vector.
				/// </summary>
				public Vector3d OffsetVector { get; private set; }

				// this is the 2D version of the offset vector, normalized and spread over all possible edge candidates
				/// <summary>
				/// The representation of the 2D offset miter-joint ignoring the height offset.
				/// This is used to detect involved horizontal 
				/// </summary>
				public Vector3d PseudoBisector { get; private set; }

				/// <summary>
				/// Represents the basic offset based on the <see cref="Point"/> coordinate.
				/// Either computed as signed (<c>!absoluteOffset</c>) or unsigned (<c>absoluteOffset</c>) Z coordinate.
				/// </summary>
				public double HeightOffset { get; }

				/// <summary>
				/// The distance between this offsets <see cref="HeightOffset"/> and the <see cref="OffsetOptions.Height"/>.
				/// </summary>
				public double HeightLeft { get; }

				/// <summary>
				/// The calculated succeeding neighbour of the same shared point.
				/// </summary>
				public Segment NextSegment { get; private set; }

				/// <summary>
				/// The calculated preceding neighbour of the same shared point.
				/// </summary>
				public Segment PrevSegment { get; private set; }

				/// <summary>
				/// The root segment which initialized this connection.
				/// This property is useless if this connection instance is caused by border/wall alignment.
				/// </summary>
				public Segment Original => _original;

				/// <summary>
				/// The master segments which derived this connection point.
				/// This is only evaluated if the normal original property is not set.
				/// </summary>
				public IReadOnlyList<Segment> Parents => _parents.AsReadOnly();

				/// <summary>
				/// Determines whether this instance is corrected by clipping to boundaries, e.g. buildings or other polygonal constraints.
				/// </summary>
				public bool IsClipped => ClippingCorrection != null;

				/// <summary>
				/// Describes a property denoting that the initially calculated miter is clipped or ignored (<code>OffsetOptions.IgnoreDirtyJoints</code>).
				/// If this property is set to true, no further calculations besides an re-assignment is performed anymore.
				/// </summary>
				public bool IsDirty => !PseudoBisector.IsSameDirection(OffsetVector.As2D(), 1d);

				/// <summary>
				/// Determines whether the line attached to this joint (either forwards or backwards) is colliding with a boundary constraint
				/// or any of the vertical jump correction constraints, e.g. self intersections or cut off self intersections.
				/// This value is set to null, in case of no modification.
				/// </summary>
				public Edge ClippingCorrection { get; private set; }

				/// <summary>
				/// User assigned payload.
				/// </summary>
				public object Tag { get; set; }

				public override string ToString()
				{
					return $"{PrevSegment} --<{Point.ToString("G")}>-- {NextSegment}";
				}

				public void InitializeAsHead(Segment s, double height)
				{
					PrevSegment = s;
					NextSegment = null;
					PseudoBisector = PrevSegment.OffsetOrthoVector;
					// The remaining height is never negative: HeightOffset is capped at the target
					// height before subtracting.
					OffsetVector = ComputeEndPointOffsetVector(PseudoBisector, height - Math.Min(height, HeightOffset), PrevSegment.PlaneAngle);
				}

				public void InitializeAsTail(Segment s, double height)
				{
					NextSegment = s;
					PrevSegment = null;
					PseudoBisector = NextSegment.OffsetOrthoVector;
					OffsetVector = ComputeEndPointOffsetVector(PseudoBisector, height - Math.Min(height, HeightOffset), NextSegment.PlaneAngle);
				}

				public static void InitializeRelation(Segment prev, Segment next, OffsetOptions options, Vector3d correctionVector = null)
				{
					var holder = prev.ForwardConnector;
					holder.NextSegment = next;
					holder.PrevSegment = prev;

					// A correction vector, passed when a self-intersection is collapsed, steers
					// the bisector instead of the plain two-segment bisector.
					var bisector = correctionVector != null
						? ComputePseudoBisector(prev.OffsetOrthoVector, next.OffsetOrthoVector, correctionVector)
						: ComputePseudoBisector(prev, next.OffsetOrthoVector);

					holder.PseudoBisector = bisector;

					var reachedHeight = GetReachedHeight(options, prev, next);
					var shortVec = ComputeOffsetVector(holder, reachedHeight);
					holder.OffsetVector = shortVec;
				}

				public static void IgnoreConnection(Connection con, OffsetOptions options)
				{
					var prev = con.PrevSegment;
					var r = con.NextSegment;

					if (prev == null || r == null)
					{
						return;
					}

					// The triangle spanning the skipped joint is kept on the previous segment so
					// the removed area still gets surface; it is skipped when the points are
					// degenerate.
					Triangle.TryCreate(r.ForwardConnector.Point, con.Point, prev.BackwardConnector.Point, out var tri);

					prev.ForwardConnector = r.ForwardConnector;
					// The previous segment now links to the segment after the skipped one.
					r = r.ForwardConnector.NextSegment;

					if (tri != null)
					{
						prev._stackTriangles.Add(tri);
					}

					if (r == null)
					{
						prev.ForwardConnector.InitializeAsHead(prev, options.Height);
						return;
					}

					InitializeRelation(prev, r, options);
				}

				public static void RewireNeighbours(Segment s, OffsetOptions options, PointSnappingTree pointLookup)
				{
					var prev = s.BackwardConnector.PrevSegment;
					var next = s.ForwardConnector.NextSegment;

					// Equal neighbours cover both a segment with no neighbours and a two-segment
					// closed loop, where rewiring would link a segment to itself.
					if (prev == next)
						return;

					if (prev == null && next == null)
						return;

					if (prev != null)
					{
						// Fan triangles from each neighbour to the self-intersection point close
						// the gap left by the collapsed segment.
						if (Triangle.TryCreate(prev.ForwardConnector.Point, prev.BackwardConnector.Point, s.SelfIntersection, out var tri))
						{
							prev._stackTriangles.Add(tri);
						}
					}

					if (next != null)
					{
						if (Triangle.TryCreate(next.ForwardConnector.Point, next.BackwardConnector.Point, s.SelfIntersection, out var tri))
						{
							next._stackTriangles.Add(tri);
						}
					}

					// The bisector is captured before connectors are replaced, because the
					// reassignments below change which offset vectors the segments hold.
					var cachedBisector = (s.ForwardConnector.OffsetVector + s.BackwardConnector.OffsetVector).Normalize();
					var reachedHeight = GetReachedHeightByIntersection(options, prev, next, s.SelfIntersection);
					if (prev != null && next != null)
					{
						// Both neighbours share one new connection at the self-intersection point,
						// so they meet there instead of at the collapsed segment.
						var conn = new Connection(s.SelfIntersection, s.BackwardConnector, s.ForwardConnector, options, reachedHeight);

						prev.ForwardConnector = conn;
						next.BackwardConnector = conn;

						var prevOrtho = prev.UpdateOffsetOrthoVector(options.Direction);
						var nextOrtho = next.UpdateOffsetOrthoVector(options.Direction);

						InitializeRelation(prev, next, options, cachedBisector);
					}
					else if (prev != null)
					{
						prev.ForwardConnector.InitializeAsHead(prev, options.Height);
					}
					else if (next != null)
					{
						next.BackwardConnector.InitializeAsTail(next, options.Height);
					}

					if (prev != null)
					{
						// Rewiring can create new self-intersections on the neighbours, so each is
						// checked again, which may cascade further.
						var modified = prev.InitializeSelfIntersection(pointLookup, options);
					}

					if (next != null)
					{
						var modified = next.InitializeSelfIntersection(pointLookup, options);
					}
				}

				public bool ClipToBoundaries(PointSnappingTree pointSnapping, IList<Edge> boundaries, OffsetOptions options)
				{
					// A connection is clipped at most once; later calls report success without
					// recomputing.
					if (IsClipped)
					{
						return true;
					}

					var offsetEdge = new Edge(Point, Point + OffsetVector);

					// util function to project an edge to an edge - computing the intersection point
					Global.PushEpsilon(options.PointReductionDelta, Global.AbsoluteEpsilon);

					// find nearest intersection point
					var intersection = boundaries.Select(
						c => c.IntersectXY(offsetEdge)
					).OfType<Point>()
					.Select(p => pointSnapping.GetOrAdd(p))
					.Except(pointSnapping.GetOrAdd(Point.As2D()).Yield())
					.OrderBy(p => p.DistanceTo(Point))
					.FirstOrDefault();

					Global.PopEpsilon();

					if (intersection == null)
					{
						return false;
					}

					var maxDist = offsetEdge.As2D().Length;
					// The clipped length is the distance to the nearest hit scaled by the clipping
					// factor, never more than the original 2D length; e.g. a hit at 4, factor 0.5
					// and length 10 gives 2.
					var dist = Math.Min(Point.As2D().DistanceTo(intersection) * options.ClippingFactor, maxDist);

					if (dist == 0)
					{
						return false;
					}

					// The vector is scaled by the ratio of 2D lengths, so its height component
					// shrinks in the same proportion.
					Vector3d clippedVec = OffsetVector / maxDist * dist;
					OffsetVector = clippedVec;

					// The correction edge runs from the old offset end to the new one and marks
					// this connection as clipped.
					var corr = new Edge(offsetEdge.EndPoint, Point + clippedVec);
					pointSnapping.SnapPointsByRef(ref corr);
					ClippingCorrection = corr;
					return true;
				}

				public sealed class Factory
				{
					private readonly Dictionary<Point, Connection> _instanceMap;

					public Factory()
					{
						_instanceMap = new Dictionary<Point, Connection>(Point.ExactPointEquality);
					}

					public Connection GetInstance(Point p, Segment original, OffsetOptions options)
					{
						// One connection exists per exactly equal point, so adjacent segments
						// sharing an end point share the same connector.
						if (_instanceMap.TryGetValue(p, out var value))
						{
							return value;
						}
						else
						{
							value = new Connection(p, original, options);
							_instanceMap.Add(p, value);
							return value;
						}
					}
				}
			}

			/// <summary>
			/// What the end point of a clipped connector is projected with: the snapping tree, the
			/// segment and the line through its upper offset corners.
			/// </summary>
			internal struct PropertySet
			{
				public PointSnappingTree pointSnapping;
				public Segment s;
				public Line upperEdgeLine;
			}

			internal static Point TryComputeIntersectionPoint(Connection con, ref PropertySet a)
			{
				var newendPoint = a.pointSnapping.GetOrAdd(con.Point + con.OffsetVector);

				// Unclipped connectors end plainly at point plus offset vector; clipped ones are
				// moved onto the segment's offset plane and upper edge line.
				if (!con.IsClipped)
				{
					return newendPoint;
				}

				var planeClip = new Plane(con.ClippingCorrection.EndPoint, a.s.AsVector3D());

				Global.PushEpsilon(a.pointSnapping.SnappingDistance, Global.RelativeEpsilon, "Offset3D");
				var intersection = planeClip.Intersect3d(a.s.OffsetPlane);
				Global.PopEpsilon();

				// not coplanar, just playing safe
				if (intersection == null)
					return newendPoint;

				Global.PushEpsilon(a.pointSnapping.SnappingDistance, Global.RelativeEpsilon, "Offset3D");
				var ip = intersection.Intersect3d(a.upperEdgeLine);
				Global.PopEpsilon();

				if (ip == null)
					return newendPoint;

				ip = a.pointSnapping.GetOrAdd(ip);
				return ip;
			}
		}
	}
}
