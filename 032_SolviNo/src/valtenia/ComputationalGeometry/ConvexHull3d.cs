using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Convex hull of InitialPoints in space, built by randomized incremental insertion over the
    /// ConflictGraph. Triangles are the hull faces with their normals pointing outwards.
    /// </summary>
    public class ConvexHull3d
    {
        private PointSet _initialPoints = new PointSet();
        private List<Triangle> _triangles = new List<Triangle>();

        public ConvexHull3d()
        {
        }

        public PointSet InitialPoints
        {
            get { return _initialPoints; }
            set { _initialPoints = value; }
        }

        public List<Triangle> Triangles
        {
            get { return _triangles; }
        }

        /// <summary>
        /// Builds the hull; needs four points that are not in one plane (else ConflictGraph throws).
        /// </summary>
        public void ComputeHull()
        {
            ConflictGraph graph = new ConflictGraph(_initialPoints);
            foreach (Vertex vertex in graph.Vertices.ToList())
            {
                if (vertex.ConflictFacets.Count == 0)
                {
                    // Inside the current hull (or one of the start vertices): nothing to do.
                    graph.Vertices.Remove(vertex);
                    continue;
                }
                List<HorizonEdge> horizon = graph.HorizonEdges(vertex);
                if (horizon == null)
                {
                    graph.Vertices.Remove(vertex);
                    continue;
                }
                List<Facet> created = new List<Facet>();
                foreach (HorizonEdge edge in horizon)
                {
                    Facet facet = new Facet(edge.StartVertex, edge.EndVertex, vertex);
                    Facet outside = edge.IncidentFacets[1];
                    facet.Neighbours[2] = outside;
                    for (int k = 0; k < 3; k++)
                    {
                        if (ReferenceEquals(outside.Neighbours[k], edge.IncidentFacets[0]))
                        {
                            outside.Neighbours[k] = facet;
                        }
                    }
                    // A vertex that sees the new facet saw one of the two facets at its horizon edge.
                    IEnumerable<Vertex> candidates = edge.IncidentFacets[0].ConflictVertices
                        .Concat(outside.ConflictVertices)
                        .Distinct();
                    foreach (Vertex candidate in candidates)
                    {
                        if (candidate != vertex && facet.IsVisibleFromVertex(candidate))
                        {
                            facet.ConflictVertices.Add(candidate);
                            candidate.ConflictFacets.Add(facet);
                        }
                    }
                    created.Add(facet);
                }
                // Facet i meets facet i + 1 across (end, vertex) and facet i - 1 across (vertex, start).
                for (int i = 0; i < created.Count; i++)
                {
                    created[i].Neighbours[0] = created[(i + 1) % created.Count];
                    created[i].Neighbours[1] = created[(i + created.Count - 1) % created.Count];
                }
                graph.RemoveVertex(vertex);
                graph.CurrentHull.AddRange(created);
            }
            _triangles = graph.CurrentHull.Select(f => f.ToTriangle()).ToList();
        }
    }
}
