/*
 * Converts between LandXML surfaces and dgmHorizon triangulations in both directions. Reading
 * walks each Surface definition, turns its points into horizon vertices and its face records into
 * triangles, and applies them to the triangulation. It then matches breakline and boundary
 * coordinate lists to those vertices by exact coordinates and adds them as user-defined
 * constrained edges. Writing numbers the triangulation points from one, emits faces as
 * space-separated id triples, writes each constrained edge as a standard breakline and derives
 * boundaries from loops of rim edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using LandXML1_2;
using torvaRel;
using bridaVik.DataStructures;
using solvino;
using solvino.drareTra;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;

namespace briraVik.bridaVik.Extensions.LandXML;

public static class LandXMLExtensions
{
	/// <summary>
	/// Returns one horizon per Surface that has a definition, across all Surfaces groups; a
	/// document without surfaces yields an empty list rather than null.
	/// </summary>
	public static IReadOnlyList<dgmHorizon> GetDgmHorizons(this LandXML1_2.LandXml landXml, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
	{
		if (landXml == null) throw new ArgumentNullException(nameof(landXml));
		if (!landXml.SurfacesSpecified)
			return Array.Empty<dgmHorizon>();
		
		// When no vertex map is passed, it is built once from the document here so every surface
		// resolves named points against the same map.
		globalVertexMap = globalVertexMap ?? zendaZa.Extensions.LandXML.LandXMLExtensions.GetGlobalPoints(landXml);
		List<dgmHorizon> result = new List<dgmHorizon>();
		foreach (Surfaces surfaces in landXml.Surfaces)
		foreach (var surface in surfaces.Surface)
		{
			dgmHorizon horizon = surface.GetDgmHorizon(globalVertexMap);
			if (horizon != null) result.Add(horizon);
		}
		
		return result.AsReadOnly();
	}

	/// <summary>
	/// Returns null when the surface has no definition, so the caller can skip it. Triangles from
	/// every definition are collected into one list before being applied, and break and boundary
	/// edges are only added after that.
	/// </summary>
	public static dgmHorizon GetDgmHorizon(this Surface surface, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
	{
		if (surface == null) throw new ArgumentNullException(nameof(surface));
		if (!surface.DefinitionSpecified)
			return null;

		dgmHorizon result = new dgmHorizon();
		result.InternalPropertyData.Name = surface.Name;
		List<Triangle> triangles = new List<Triangle>();
		foreach (Definition definition in surface.Definition)
		{
			// Point ids are scoped to one definition, and ToDictionary throws if a definition
			// repeats an id.
			Dictionary<string, (P landXmlP, dgmHorizonConstrainedTriangulationVertex dgmP)> points =
				definition.Pnts.ToDictionary(p => p.Id,
					p => (p, p.GetDgmVertex(globalVertexMap)));

			foreach (Faces faces in definition.Faces)
			{
				foreach (F triangle in faces.F)
				{
					// A face value such as "3 1 2" splits into the ids "3", "1" and "2"; only the
					// first three tokens are used, and an id missing from this definition throws
					// on lookup.
					string[] commands = triangle.Value.Split(' ');
					triangles.Add(new Triangle(points[commands[0]].dgmP, points[commands[1]].dgmP, points[commands[2]].dgmP));
				}
			}
		}
		result.InternalTriangulation.ApplyData(triangles, null);
		if (surface.SourceDataSpecified)
		{
			// The vertex lookup uses exact point equality, so a breakline or boundary coordinate
			// parsed from text attaches only to a vertex with identical X, Y and Z.
			var globalMap = result.InternalTriangulation.PointList.Cast<constrainedTriangulationVertex>().ToDictionary(v => (Point)v, v => v, Point.ExactPointEquality);
			foreach (constrainedTriangulationEdge edge in surface.GetBreakEdges(globalMap))
			{
				result.InternalTriangulation.InternalEdgeData.AddEdge(edge);
			}

			foreach (constrainedTriangulationEdge edge in surface.GetBorderEdges(globalMap))
			{
				result.InternalTriangulation.InternalEdgeData.AddEdge(edge);
			}
		}
		
		return result;
	}

	/// <summary>
	/// Lazily yields one edge per breakline that has a 3D point list; breaklines whose points do
	/// not all resolve are skipped because GetBreaklinePoly returns null for them.
	/// </summary>
	private static IEnumerable<constrainedTriangulationEdge> GetBreakEdges(this Surface surface, IReadOnlyDictionary<Point, constrainedTriangulationVertex> map)
	{
		foreach (SourceData sourceData in surface.SourceData)
		{
			if (!sourceData.BreaklinesSpecified) continue;
			foreach (Breaklines breakline in sourceData.Breaklines)
			{
				if (!breakline.BreaklineSpecified) continue;
				foreach (Breakline breaklinePoly in breakline.Breakline)
				{
					IReadOnlyList<constrainedTriangulationVertex> vertices = breaklinePoly.GetBreaklinePoly(map);
					if (vertices == null) continue;
						
					constrainedTriangulationEdge breakEdge = new constrainedTriangulationEdge
					{
						EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment,
						EdgeOrigin = constrainedTriangulationEdge.EdgeOriginDefinition.UserDefined,
					};
					breakEdge.VertexList.AddRange(vertices);
					yield return breakEdge;
				}
			}
		}
	}

	/// <summary>
	/// Lazily yields one closed-hull edge per boundary with a 3D point list, carrying the
	/// boundary's vertices in file order.
	/// </summary>
	private static IEnumerable<constrainedTriangulationEdge> GetBorderEdges(this Surface surface, IReadOnlyDictionary<Point, constrainedTriangulationVertex> map)
	{
		foreach (SourceData sourceData in surface.SourceData)
		{
			if (!sourceData.BoundariesSpecified) continue;
			foreach (Boundaries boundaries in sourceData.Boundaries)
			{
				foreach (Boundary boundary in boundaries.Boundary)
				{
					IReadOnlyList<constrainedTriangulationVertex> vertices = boundary.GetBoundaryPoly(map);
					if (vertices == null) continue;
						
					constrainedTriangulationEdge.ClosedHullKindDefinition clockWise =
						boundary.BndType == SurfBndType.Void ? constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull : constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
						
					constrainedTriangulationEdge breakEdge = new constrainedTriangulationEdge
					{
						EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull,
						EdgeOrigin = constrainedTriangulationEdge.EdgeOriginDefinition.UserDefined,
						ClosedHullKind = clockWise,
					};
					breakEdge.VertexList.AddRange(vertices);
					yield return breakEdge;
				}
			}
		}
	}
	
	/// <summary>
	/// Resolves the point's coordinates through the shared helper with the global map, and stores
	/// an empty name instead of null.
	/// </summary>
	public static dgmHorizonConstrainedTriangulationVertex GetDgmVertex(this P point, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
	{
		if (point == null) throw new ArgumentNullException(nameof(point));

		Point vertex = zendaZa.Extensions.LandXML.LandXMLExtensions.ToValtenia(point, globalVertexMap);
		return new dgmHorizonConstrainedTriangulationVertex
		{
			X = vertex.X,
			Y = vertex.Y,
			Z = vertex.Z,
			Name = point.Name ?? string.Empty,
		};
	}

	/// <summary>
	/// Returns null when there is no point list. It also returns null after logging an error as
	/// soon as any coordinate is not a triangulation vertex, so a partly matched breakline is
	/// dropped entirely.
	/// </summary>
	public static IReadOnlyList<constrainedTriangulationVertex> GetBreaklinePoly(this Breakline breakline, IReadOnlyDictionary<Point, constrainedTriangulationVertex> map)
	{
		if (!breakline.PntList3DSpecified) return null;

		List<constrainedTriangulationVertex> result = new List<constrainedTriangulationVertex>(breakline.PntList3D.Count);
		foreach (string s in breakline.PntList3D)
		{
			foreach (Point v in s.ParsePointList3D())
			{
				if (map.TryGetValue(v, out var constrainedTriangulationVertex))
				{
					result.Add(constrainedTriangulationVertex);
				}
				else
				{
					GARVOTOR_errorList._Instance.addError($"The point {v} does not exist in the dictionary");
					return null;
				}
			}
		}
		
		return result.AsReadOnly();
	}
	
	/// <summary>
	/// Unlike GetBreaklinePoly, an unmatched coordinate is not logged here; the dictionary indexer
	/// throws instead.
	/// </summary>
	public static IReadOnlyList<constrainedTriangulationVertex> GetBoundaryPoly(this Boundary boundary, IReadOnlyDictionary<Point, constrainedTriangulationVertex> map)
	{
		if (!boundary.PntList3DSpecified) return null;

		List<constrainedTriangulationVertex> result = new List<constrainedTriangulationVertex>(boundary.PntList3D.Count);
		foreach (string s in boundary.PntList3D)
		{
			foreach (Point v in s.ParsePointList3D())
			{
				result.Add(map[v]);
			}
		}
		
		return result.AsReadOnly();
	}

	/// <summary>
	/// New surfaces always go into the first Surfaces group, which is created first when the
	/// document has none.
	/// </summary>
	public static void AddDgmHorizon(this LandXML1_2.LandXml landxml, dgmHorizon dgmHorizon)
	{
		if (landxml == null) throw new ArgumentNullException(nameof(landxml));
		if (dgmHorizon == null) throw new ArgumentNullException(nameof(dgmHorizon));
		
		if (!landxml.SurfacesSpecified)
		{
			landxml.Surfaces.Add(new());
		}
		landxml.Surfaces[0].Surface.Add(dgmHorizon.ToSurface());
	}
	
	/// <summary>
	/// Builds a single definition holding all points and triangles, then one SourceData carrying
	/// both the breaklines and the boundaries.
	/// </summary>
	public static Surface ToSurface(this dgmHorizon horizon)
	{
		Surface surface = new Surface()
		{
			Name = horizon.InternalPropertyData.Name,
		};
		Definition definition = new Definition();
		surface.Definition.Add(definition);
		
		dgmHorizonConstrainedTriangulationContainer triangulation = horizon.InternalTriangulation;
		// Reference equality gives each vertex object its own id, even when two vertices share
		// coordinates.
		Dictionary<Point, int> pointIdDict = new Dictionary<Point, int>(fennoNor.garvotor_customComparer.ReferenceEquality<Point>.Default);
		for (int i = 0; i < triangulation.PointList.Count; i++)
		{
			Point point = triangulation.PointList[i];
			// Ids are the list index plus one, so the first point gets id 1.
			pointIdDict[point] = i+ +1;
			definition.Pnts.Add(point.ToP((i + 1).ToString()));
		}

		Faces faces = new();
		definition.Faces.Add(faces);
		foreach (Triangle triangle in triangulation.EnumerateAllTriangles())
		{
			// A triangle whose vertices sit at indices 0, 4 and 2 is written as "1 5 3", the
			// format GetDgmHorizon splits on spaces when reading.
			faces.F.Add(new F() { Value = string.Join(" ", pointIdDict[triangle.Vertex1], pointIdDict[triangle.Vertex2], pointIdDict[triangle.Vertex3]) });
		}
		
		SourceData breaklines = new SourceData();
		surface.SourceData.Add(breaklines);
		// Every stored constrained edge is written as a standard breakline, whatever its kind.
		foreach (constrainedTriangulationEdge edge in triangulation.InternalEdgeData.internalEdgeList)
		{
			breaklines.AddBreaklines(edge.VertexList);
		}
		breaklines.AddBoundaries(horizon);
		return surface;
	}

	private static P ToP(this Point point, string id)
	{
		if (point == null) throw new ArgumentNullException(nameof(point));
		if (string.IsNullOrEmpty(id)) throw new ArgumentException($"'{nameof(id)}' cannot be null or empty.", nameof(id));
		// Ids must be space-free because faces store them space-separated and reading splits on
		// single spaces.
		if (string.IsNullOrWhiteSpace(id) || id.Contains(' ')) throw new ArgumentException($"'{nameof(id)}' contains spaces");

		P p = new P();
		p.Value = point.FormatCoordinates(false);
		p.Id = id;
		return p;
	}

	/// <summary>
	/// Appends one breakline to the first Breaklines group, creating that group if the source data
	/// has none; coordinates are joined with spaces into a single PntList3D entry.
	/// </summary>
	public static void AddBreaklines(this SourceData sourceData, IEnumerable<Point> vertices)
	{
		if (!sourceData.BreaklinesSpecified)
			sourceData.Breaklines.Add(new Breaklines());

		Breaklines breaklines = sourceData.Breaklines[0];
		Breakline breakline = new Breakline()
		{
			BrkType = BreakLineType.Standard
		};
		breakline.PntList3D.Add(string.Join(" ", vertices.Select(v => v.FormatCoordinates(false))));
		breaklines.Breakline.Add(breakline);
	}
	
	/// <summary>
	/// Boundaries are not read from stored edges but rebuilt from the mesh, using edges whose
	/// connection count is one.
	/// </summary>
	public static void AddBoundaries(this SourceData sourceData, dgmHorizon horizon)
	{
		if (!sourceData.BoundariesSpecified)
			sourceData.Boundaries.Add(new Boundaries());

		Boundaries boundaries = sourceData.Boundaries[0];
		// Two-way equality makes an edge match regardless of direction, which lets the orientation
		// check below find the stored edge from either end.
		var edgeMap = horizon.InternalTriangulation.EnumerateAllTriangles().GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).ToHashSet(Edge.TwoWayEquality);
		// Graphs that do not form a loop are logged and skipped rather than written.
		foreach (EdgeGraph graph in edgeMap.ToGraphs().SelectMany(g=>g.ResolveAdjacentLoops()).ToList())
		{
			if (!graph.IsLoop)
			{
				GARVOTOR_errorList._Instance.addError("Expected a closed loop of points but got something else. Ignored");
				continue;
			}
			// The first vertex is appended again so the written list is closed.
			List<Point> vertices = graph.Root.Traverse().Select(n=>n.Point).ToList();
			//Make Loop
			vertices.Add(vertices.First());
			
			//Check if the edges are in the right order
			Edge currentEdge = new Edge(vertices[0], vertices[1]);
			// If the loop's first edge runs opposite to the matching stored edge, the whole list
			// is reversed so the boundary follows the stored edge direction.
			IEdge edgeMapEdge = edgeMap.GetValue(currentEdge);
			if (!currentEdge.StartPoint.EqualsExact(edgeMapEdge.StartPoint))
			{
				vertices.Reverse();
			}
			// After that alignment, a clockwise loop is written as a Void boundary and any other
			// loop as an Outer boundary.
			SurfBndType clockwise = vertices.IsClockWise() ? SurfBndType.Void : SurfBndType.Outer;

			Boundary boundary = new Boundary()
			{
				BndType = clockwise,
				EdgeTrim = false
			};
			boundary.PntList3D.Add(string.Join(" ", vertices.Select(v => v.FormatCoordinates(false))));
			boundaries.Boundary.Add(boundary);
		}
	}
}
