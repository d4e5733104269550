using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.zalroRia;
using lorlaZa;
using caldero;
using fennoNor.Extensions.Generic;
using zalroRia;
using fenreNo;
using Point = valtenia.VectorGeometry.Point;

namespace calriRo
{
	/// <summary>
	/// Building object representing a triangle mesh
	/// (<see cref="TriangulationContainer"/>.
	/// The meshs is drawn as 2D outlines in the color supplied in order
	/// to avoid speckles caused by overlapping lines in the height-level shader.
	/// </summary>
	public sealed class BuildingObjectsView2DTriangles : BuildingObjectsView2D_ObjectBase
	{
		/// <summary>
		/// Filled by the constructor from triangles whose boundary did not become a usable outline,
		/// plus every case-4 loop that closes to a single triangle.
		/// </summary>
		private readonly TriangulationContainer _triangles;
		/// <summary>
		/// Each entry is a closed outline with at least five points, the first point repeated at
		/// the end.
		/// </summary>
		private readonly List<GeoObjectPolyline> _polies;
		/// <summary>
		/// Only edges owned by exactly one triangle, so the outline edges of the mesh and not its
		/// inner edges.
		/// </summary>
		private readonly List<Edge> _edges;

		private bool _drawTriangles;
		private bool _drawArea;
		private bool _drawLabels;
		private double _textSize;
		private string _labelPrefix;

		private BuildingObjectsView2DTriangles()
		{
			_edges = new List<Edge>();
			_triangles = new TriangulationContainer();
			_polies = new List<GeoObjectPolyline>();
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="triangles">
		/// The triangles to create the 2D representation for.
		/// </param>
		/// <param name="fromAbove">
		/// <li>
		/// If <see langword="true"/>, then the triangle normal vectors
		/// are checked for having a positive Z component in order to keep the triangle.<br/>
		/// </li>
		/// <li>
		/// Else, the triangle normal vectors are checked for having a negative Z component in order to keep the triangle.<br/>
		/// </li>
		/// </param>
		public BuildingObjectsView2DTriangles(
			IReadOnlyList<Triangle> triangles,
			bool fromAbove,
			System.Drawing.Color lineColor,
			System.Drawing.Color areaColor,
			bool drawTriangles,
			bool drawArea,
			bool drawLabels,
			double textSize,
			string labelPrefix) : this()
		{
			LineColor = lineColor;
			ObjectColor = areaColor;

			// The triangles are filtered by facing and shrunk before outlines are built, so the
			// outlines and edges describe only the visible side.
			CreatePolyRepresentations(
				fromAbove ? GetTrianglesFromAbove(triangles).AsReadOnly() : GetTrianglesFromBelow(triangles).AsReadOnly(),
				fromAbove,
				simplificationThreshold: 0.01,
				out var polies,
				out var rawTriangles);

			_triangles.CopyData(rawTriangles);
			// The edges are taken from rawTriangles only, so meshes drawn as polylines add no
			// separate edge lines here.
			_edges.AddRange(rawTriangles.GetEdgesByConnectionCount(
				// edges only represented by one triangle (polyline-like/outline)
				count => count == 1,
				Edge.TwoWayEquality));
			_polies.AddRange(polies);

			_drawTriangles = drawTriangles;
			_drawLabels = drawLabels;
			_drawArea = drawArea;
			_textSize = textSize;
			_labelPrefix = labelPrefix;
		}

		public IReadOnlyList<Triangle> Triangles => _triangles.EnumerateAllTriangles().AsReadOnly();

		public IReadOnlyList<GeoObjectPolyline> Polylines => _polies.AsReadOnly();

		private static IEnumerable<Triangle> GetTrianglesFromAbove(IEnumerable<Triangle> triangles)
			=> MeshMedic.ShrinkHorizonBorder(triangles.Where(t => t.NormalVector.Z > 0).AsReadOnly(), 0.001);

		private static IEnumerable<Triangle> GetTrianglesFromBelow(IEnumerable<Triangle> triangles)
			=> MeshMedic.ShrinkHorizonBorder(triangles.Where(t => t.NormalVector.Z < 0).AsReadOnly(), 0.001);

		private static void CreatePolyRepresentations(
			IReadOnlyList<Triangle> triangles,
			bool fromAbove,
			double simplificationThreshold,
			out IReadOnlyList<GeoObjectPolyline> polies,
			out IReadOnlyList<Triangle> rawTriangles)
		{
			var rawTriangleList = new List<Triangle>();
			var polyLines = new List<GeoObjectPolyline>();

			// iterate a mesh at a time because adjecent edge-graphs between them cannot simply be
			// detected as such but would merge.
			foreach (var meshTriangles in MeshMedic.SplitMeshes(triangles, false))
			{
				var edges = meshTriangles
					.GetEdgesByConnectionCount(count => count == 1, Edge.TwoWayEquality)
					.AsReadOnly();
				var graphs = edges
					.ToGraphs()
					.SelectMany(g => g.ResolveAdjacentLoops())
					.AsReadOnly();
				var edgeSet = edges.ToHashSet<IEdge>(Edge.TwoWayEquality);
				// An open boundary graph cannot become a filled outline, so the whole mesh is kept
				// as triangles.
				if (!graphs.All(g => g.IsLoop))
				{
					rawTriangleList.AddRange(meshTriangles);
					continue;
				}

				var localPolylineList = new List<GeoObjectPolyline>();
				bool setOk = true;
				foreach (EdgeGraph g in graphs)
				{
					// The threshold and the facing flag are passed by ref, but DoAddPolyline never
					// assigns them, so each loop sees the same values.
					bool isOk = DoAddPolyline(g, edgeSet, out var poly, ref simplificationThreshold, ref fromAbove);
					if (!isOk)
					{
						setOk = false;
						break;
					}

					// DoAddPolyline returned true, so poly is not null here, though it may hold no
					// points.
					var plCount = poly!.PL.Count;

					switch (plCount)
					{
						// Empty polylines from dead loops land here and are dropped without
						// falling back to triangles.
						case < 4:
							break;

						// exclude duplicated points - it is a triangle
						case 4:
							rawTriangleList.Add(new Triangle(
								new Point(poly.PL[0]),
								new Point(poly.PL[1]),
								new Point(poly.PL[2]),
								false));
							break;

						default:
							localPolylineList.Add(poly);
							break;
					}
				}

				if (setOk)
				{
					polyLines.AddRange(localPolylineList);
					continue;
				}

				// One loop had the wrong winding, so none of this mesh's outlines are kept and the
				// mesh is drawn as triangles.
				rawTriangleList.AddRange(meshTriangles);
			}

			polies = polyLines.AsReadOnly();
			rawTriangles = rawTriangleList.AsReadOnly();
		}

		#region Serialization

		public override void DefineSerializationData(SerializationCallback cb)
		{
			base.DefineSerializationData(cb);
			// The field order below is the save format; reordering or inserting fields breaks
			// existing files unless the version goes up.
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				_triangles.DefineSerializationData(cb);
				cb.AddGenericObjectList(_edges);
				cb.AddGenericObjectList(_polies);
				// When loading, AddBool returns the stored value, so assigning the result restores
				// the field.
				_drawTriangles = cb.AddBool(_drawTriangles);
				_drawArea = cb.AddBool(_drawArea);
				_drawLabels = cb.AddBool(_drawLabels);
				_textSize = cb.AddDouble(_textSize);
				_labelPrefix = cb.AddString(_labelPrefix);
			}
		}

		#endregion

		#region display

		public override bool drawObject(localDisplayList GL)
		{
			if (_drawArea)
			{
				GL.AddColorDef(LineColor, ObjectColor);
				// Filled, borderless triangles for the raw triangle part; the outlines below add
				// border and fill for the polyline part.
				GL.AddTriangulationOnly2D();
				GL.AddBorderFillModes(false, true);
				GL.AddTriangulationContainer3D(_triangles, false, 1);

				GL.AddTriangulationAllways();
				GL.AddColorDef(LineColor, ObjectColor);
				GL.AddBorderFillModes(true, true);
				foreach (var gp in _polies)
				{
					GL.AddPolyline2D(gp);
				}
			}

			if (_drawTriangles)
			{
				foreach (var so in _triangles.EnumerateAllTriangles().Select((t, index) =>
					new BuildingObjectsView2D_Triangle(t, index, false, _drawLabels)
					{
						NamePrefix = _labelPrefix,
						TextSize = _textSize,
					}))
				{
					// The result is ignored, so a failure on one triangle does not stop the
					// others.
					bool ok = so.drawObject(GL);
				}
			}

			// Outline edges are drawn whatever the flags, so a mesh with both flags off still
			// shows its border.
			GL.AddAdaptiveModesOn();
			GL.AddColorDef(LineColor, ObjectColor);
			GL.AddBorderFillModes(true, false);
			foreach (var edge in _edges)
			{
				GL.AddLine2D(edge.ToGeoLine(), LineWidth);
			}
			return true;
		}

		#endregion

		#region local implementation

		private static bool DoAddPolyline(
			EdgeGraph g,
			HashSet<IEdge> set,
			out GeoObjectPolyline? poly,
			ref double simplificationThreshold,
			ref bool fromAbove)
		{
			poly = null;
			// The traversal does not repeat the start, so the first point is appended to close the
			// ring.
			var pointList = g.Root.Traverse().Select(n => n.Point).ToList();
			pointList.Add(pointList.First());
			Edge e = new Edge(pointList[0], pointList[1]);
			// Used to compare the direction of the loop's first edge with the stored edge.
			if (!set.TryGetValue(e, out var storedEdge))
			{
				// an edge of the graph
				// collection must contain that edge
				// because we just iterated over it
				throw new InvalidOperationException();
			}

			// point order of edges may be flipped
			if (!e.StartPoint.EqualsExact(storedEdge.StartPoint))
			{
				// points get flipped
				pointList.Reverse();
			}

			// Points are reduced to 2D here, so heights are not part of the outline.
			if (simplificationThreshold > 0)
			{
				pointList = LineOffsetTriangulator.PolySimplifier.SimplifyPoints(
						pointList
							.Select(p => p.As2D())
							.AsReadOnly(),
						simplificationThreshold,
						null)
					.ToPointSequence()
					.ToList();
			}

			// Fewer than three points after simplification means no area; an empty polyline with
			// success is returned, and the caller drops it.
			if (pointList.Count < 3)
			{
				// dead loop
				poly = new GeoObjectPolyline();
				return true;
			}

			// The winding must be the reverse of the view flag: counter-clockwise when seen from
			// above, clockwise from below. Otherwise the caller drops the whole mesh back to
			// triangles.
			if (pointList.IsClockWise() == fromAbove)
			{
				return false;
			}

			poly = new GeoObjectPolyline();
			poly.PL.AddRange(pointList.Select(p => new GeoPoint(p)));
			return true;
		}

		#endregion
	}
}
