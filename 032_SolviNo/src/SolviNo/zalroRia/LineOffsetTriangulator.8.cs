using valtenia.VectorGeometry;
using solvino.drareTra;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia
{
  public static partial class LineOffsetTriangulator
  {
    /// <summary>
    /// Depth-first walk over the mesh. Each edge is entered at most once across all calls sharing
    /// blackList, so the walk ends even on closed meshes.
    /// </summary>
    private static IEnumerable<Triangle> FloodFill(Edge seed, HashSet<Edge> blackList, Dictionary<IEdge, Triangle> triangleLookup)
    {
      if (!blackList.Add(seed)) { yield break; }

      if (!triangleLookup.TryGetValue(seed, out var ft)) { yield break; }

      yield return ft;

      var remaining = ft.Edges.Except(seed.Yield(), Edge.ExactEdgeEquality);
      foreach (var re in remaining)
      {
        // The neighbour across an edge owns it in the opposite direction, so the lookup key is the
        // reversed edge.
        foreach (var t in FloodFill(re.Reverse() as Edge, blackList, triangleLookup)) { yield return t; }
      }
    }

    private static IEnumerable<Triangle> NonOrderedFloodFill(Edge seed, HashSet<Edge> blackList, ILookup<IEdge, Triangle> triangleLookup)
    {
      if (!blackList.Add(seed)) { yield break; }

      // Every triangle sharing this edge is visited, whatever the edge direction.
      foreach (var ft in triangleLookup[seed])
      {
        yield return ft;

        var remaining = ft.Edges.Except(seed.Yield(), Edge.TwoWayEquality);
        foreach (var re in remaining)
        {
          foreach (var t in NonOrderedFloodFill(re.Reverse() as Edge, blackList, triangleLookup)) { yield return t; }
        }
      }
    }
  }
}
