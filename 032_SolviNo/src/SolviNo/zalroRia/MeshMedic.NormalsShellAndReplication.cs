/*
 * Mesh helpers that work lazily on triangle sequences: they flip winding by reversing vertex
 * order, replace vertices with factory-made point instances, build vertical wall triangles along
 * 2D edges, and stitch several triangulations together. Replicate puts every input's boundary
 * vertices into an octree. It then splits each boundary triangle wherever another input's boundary
 * vertex lies inside one of its edges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using valtenia.VectorGeometry;
using HelixToolkit.SharpDX.Core;
using HelixToolkit.SharpDX.Core.Model.Scene;
using solvino.drareTra;
using HelixToolkit.SharpDX.Core.Helper;
using drareTra;
using fennoNor.garvotor_customComparer;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;
using zalroRia;

namespace solvino.zalroRia
{
 public static partial class MeshMedic
 {
  public static IEnumerable<Triangle> InvertNormals(this IEnumerable<Triangle> triangles)
  {
   foreach (var triangle in triangles)
    yield return new Triangle(triangle.Points.Reverse().ToList(), false);
  }

  public static IEnumerable<Triangle> ToUniquePoints<TPoint>(this IEnumerable<Triangle> triangles, DynamicPointFactory<TPoint> factory)
   where TPoint : Point
  {
   // Keys match by reference, so two distinct objects at equal coordinates get separate
   // replacements. Triangles are changed in place, and vertices already of type TPoint are left as
   // they are.
   Dictionary<Point, Point> points = new Dictionary<Point, Point>(SelectorEqualityComparer.Create<Point, Point>(p => p, object.ReferenceEquals, Point.ExactPointEquality.GetHashCode));
   foreach (Triangle triangle in triangles)
   {
    for (int i = 0; i < 3; i++)
         if (triangle[i] is not TPoint tPoint)
          if (points.TryGetValue(triangle[i], out var existing))
           triangle[i] = existing;
          else
          {
           var newPoint = factory.CreateInstance(triangle[i]);
           points.Add(triangle[i], newPoint);
           triangle[i] = newPoint;
          }
    yield return triangle;
   }
  }

  public static IEnumerable<Triangle> GenerateShellTriangulation(IReadOnlyList<Edge> shellEdges, double offset, double maxZ, double minZ)
  {
   if (offset < 0)
    throw new ArgumentException(MC.Get(0));
   if (!shellEdges.ToGraphs().All(g => g.IsNet))
    throw new ArgumentException(MC.Get(19));
   // Widens the walls at both ends: minZ 2, maxZ 10 and offset 1 give walls from z 1 to 11.
   maxZ += offset;
   minZ -= offset;
   for (int i = 0; i < shellEdges.Count; i++)
   {
    // An edge with zero 2D length would give a zero-area wall, so it is skipped.
    if (shellEdges[i].Length2D == 0)  
     continue;
    var start = shellEdges[i].StartPoint;
    var end = shellEdges[i].EndPoint;
    var p1Upper = new TriangulationPoint(start.X, start.Y, maxZ);
    var p2Upper = new TriangulationPoint(end.X, end.Y, maxZ);
    var p1Lower = new TriangulationPoint(start.X, start.Y, minZ);
    var p2Lower = new TriangulationPoint(end.X, end.Y, minZ);
    // The two triangles split the quad p1Lower, p2Lower, p2Upper, p1Upper along its
    // p1Lower–p2Upper diagonal.
    yield return new Triangle(p1Lower, p2Upper, p1Upper, false);
    yield return new Triangle(p2Upper, p1Lower, p2Lower, false);
   }
  }

  public static IEnumerable<Triangle> Replicate(IReadOnlyList<IReadOnlyList<Triangle>> triangulations, double distance)
  {
   if (triangulations == null || triangulations.Count == 0)
    yield break;
   BoundsOctree<(Point, int)> pointTree = new BoundsOctree<(Point, int)>(distance, triangulations[0][0].Vertex1.ToOctreePoint(), distance, 1.1);
   var pointsWithIndex = new List<(Triangle, int)>();
   for(int i = 0; i < triangulations.Count; i++)
   {
    var linesI = triangulations[i];
    // Two-way equality makes an edge and its reverse one key, so an edge shared by neighbouring
    // triangles collects both.
    var lineLookup = new Dictionary<Edge, List<Triangle>>(Edge.TwoWayEquality);
    foreach (var line in linesI)
    {
     foreach (var edge in line.Edges)
     {
      if (lineLookup.TryGetValue(edge, out var hits))
       hits.Add(line);
      else
       lineLookup.Add(edge, new List<Triangle> { line });
     }
    }

    var tPoints = new HashSet<Point>(Point.ExactPointEquality);
    var toRemove = new List<Edge>();
    foreach (var joint in lineLookup.ToList())
    {
     // An edge used by one triangle is a boundary edge; shared edges are removed, so the lookup
     // ends up holding boundary edges only.
     if (joint.Value.Count == 1)
      tPoints.UnionWith(joint.Key.Points);
     else
     {
      toRemove.Add(joint.Key);
      lineLookup.Remove(joint.Key);
     }
    }
 
    foreach (var poly in linesI)
    {
     // Interior triangles and invalid ones are yielded untouched during this first pass. The
     // others wait until every triangulation's boundary points are in the tree.
     if (!poly.Edges.Any(lineLookup.ContainsKey) || poly.CheckIsValid() == false)
     {
      yield return poly;
      continue;
     }
     pointsWithIndex.Add((poly, i));
    }

    foreach (var loop in tPoints)
    {
     // The cube of side 2*distance around each point sets the match tolerance for the later edge
     // queries.
     pointTree.Add((loop, i), new BoundingBox(loop.ToOctreePoint(), new OcVector(2 * distance, 2 * distance, 2 * distance)));
    }
   } 

   foreach (var t in pointsWithIndex)
   {
    HashSet<Point> pts = new HashSet<Point>(t.Item1.Points, Point.ExactPointEquality);
    List<Point> newPointsForTriangle = new List<Point>();
    foreach (var poly in t.Item1.Edges)
    {
     // Only points from other triangulations that lie strictly inside the edge are taken. The
     // edge's end point follows them, so the list runs around the triangle's perimeter.
     var newPoints = pointTree.GetColliding(poly.GetBoundingBox3D()).Where(p=>p.Item2 != t.Item2).Select(p=>p.Item1).Distinct(Point.ExactPointEquality).Except(pts, Point.ExactPointEquality).Except(poly.Points, Point.ExactPointEquality).Where(poly.IsOnEdgeWithoutVertex).OrderBy(poly.DistanceSquared).ToList();
     pts.UnionWith(newPoints);
     newPointsForTriangle.AddRange(newPoints.Append(poly.EndPoint));
    }

    // Three points means nothing was inserted.
    if (newPointsForTriangle.Count == 3)
    {
     yield return t.Item1;
     continue;
    }

    // Repeating the first point closes the ring: one inserted point gives four points and four
    // edges to retriangulate.
    var results = LineOffsetTriangulator.Triangulate(newPointsForTriangle.Append(newPointsForTriangle.First()).ToEdges().ToList());

    foreach (var line in results) 
     yield return line;
   }
  }
 }
}
