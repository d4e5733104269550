/*
 * Keeps the user-defined constraint edges of a triangulation container and edits them in place. It
 * holds no list of its own. Every member reads or changes the container's UserDefinedEdges through
 * dgmTriangulationContainer, so that field must be set before any call. Edges can be cleared,
 * filtered by kind or by outer-hull state, or flattened into simple edges. They can be added
 * either as they are or with their vertices merged into the container's point data.
 */
using valtenia.VectorGeometry;

using caldero;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
namespace zalroRia
{
    /// <summary>
    /// holds the user defined edge objects of the triangulation container
    /// </summary>
    public class constrainedTriangulationEdgeData : SerializationInterface
    {
        /// <summary>
        /// Owner whose UserDefinedEdges list is the storage for every member; while it is null,
        /// each method throws a NullReferenceException.
        /// </summary>
        public constrainedTriangulationContainer dgmTriangulationContainer;

        public constrainedTriangulationEdgeData()
            : base()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

        /// <summary>
        /// ClearEdgeData
        /// </summary>
        public void Clear()
        {
            this.GetInternalEdgeList().Clear();
        }

        public ReadOnlyCollection<constrainedTriangulationEdge> internalEdgeList
        {
            // Builds a new read-only copy on each access, so a list already returned does not show
            // edges added or removed later.
            get { return dgmTriangulationContainer.UserDefinedEdges.Cast<constrainedTriangulationEdge>().ToList().AsReadOnly(); }
        }

        /// <summary>
        /// Returns the container's live list, so Clear and the add and remove methods change the
        /// container directly.
        /// </summary>
        public List<constrainedTriangulationEdge> GetInternalEdgeList()
        {
            return dgmTriangulationContainer.UserDefinedEdges;
        }

        #region Convert Methods
        /// <summary>
        /// Concatenates the simple edges of each constraint edge in list order; an empty edge list
        /// gives an empty result.
        /// </summary>
        public List<Edge> getSimpleEdges()
        {
            List<Edge> vsedgelist = new List<Edge>();
            foreach (constrainedTriangulationEdge cTEdge in GetInternalEdgeList())
            {
                vsedgelist.AddRange(cTEdge.getSimpleEdges());
            }
            return vsedgelist;               
        }
        #endregion

        public void removeSegmentEdges()
        {
            List<constrainedTriangulationEdge> lvInternallist = GetInternalEdgeList();
            // Walks from the end so that RemoveAt shifts only entries already visited; with kinds
            // [ClosedHullSegment, other, ClosedHullSegment], index 2 and then index 0 are removed
            // and none is skipped.
            for (int i = lvInternallist.Count - 1; i > -1; i = i - 1)
            {
                if (lvInternallist[i].EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment)
                {
                    lvInternallist.RemoveAt(i);
                }
            }
        }

        public bool RemoveOuterHull()
        {
            List<constrainedTriangulationEdge> lvInternallist = GetInternalEdgeList();
            // Returns true when at least one edge reported IsOuterHull and was removed, and false
            // for an empty list or when nothing matched.
            return (lvInternallist.RemoveAll(h => h.IsOuterHull()) >0);
        }

        public void AddEdge(constrainedTriangulationEdge edge)
        {
            GetInternalEdgeList().Add(edge);
            // The flag is set only after the edge is in the list.
            edge.IsAdded = true; ;
        }

        public void AddEdgeWithPoints (constrainedTriangulationEdge edge)
        {
            AddEdge(edge);
            // Each vertex is replaced by the one AddPointWithCheck returns, so an edge corner
            // matching an existing container point shares that vertex instead of keeping its own.
            // The lookup needs the point search data to exist; otherwise it throws after the edge
            // has already been added.
            for (int i = 0; i < edge.VertexList.Count; i++)
            {
                edge.VertexList[i] = this.dgmTriangulationContainer.InternalPointData.AddPointWithCheck((Point)edge.VertexList[i]);
            }
        }

        public void RemoveEdge (constrainedTriangulationEdge edge)
        {
            // The result is not used; an edge that is not in the list leaves the list unchanged.
            bool vsRemoved = GetInternalEdgeList().Remove(edge);
        }
    }
}
