/*
 * Removes from a triangulation container's internal edge list each simple edge whose vertices all
 * lie on one closed hull. SetData must be called before Perform, since both Perform and
 * PerformEdgeHullSeparation read CurrentContainer. Perform first splits the container's edges into
 * EdgeList and HullList, then tests each simple edge against the hulls with CheckEdgeOnHull and
 * removes the matches from the container. EdgeList, HullList and the two counters are rebuilt on
 * every Perform.
 */
using System.Collections.Generic;


using solvino.zalroRia;
using zalroRia;

using valtenia;
using drareTra;
using GeometrieManager;


namespace solvino.evmeTro.FunctionTools
{
    public class constrainedTriangulationContainerEdgeAndHullTool
    {
        public constrainedTriangulationContainer CurrentContainer;

        public List<constrainedTriangulationEdge> EdgeList = new List<constrainedTriangulationEdge>();
        public List<constrainedTriangulationEdge> HullList= new List<constrainedTriangulationEdge>();
        /// <summary>
        /// OriginalEdgeCounter holds the number of simple edges found by the last Perform, and
        /// RemovedEdgeCounter holds how many of them matched a hull.
        /// </summary>
        public int OriginalEdgeCounter = 0;
        public int RemovedEdgeCounter = 0;

        public constrainedTriangulationContainerEdgeAndHullTool()
        {
        }

        public void SetData(constrainedTriangulationContainer container)
        {
            CurrentContainer = container; 
        }

        public bool Perform()
        {
            bool result = false;
            this.PerformEdgeHullSeparation();
            OriginalEdgeCounter = EdgeList.Count;
            RemovedEdgeCounter = 0;
            // Removal acts on the container's own list and not on EdgeList, so walking EdgeList is
            // not disturbed by the removals.
            for (int i = EdgeList.Count - 1; i >= 0; i--)
            {
                constrainedTriangulationEdge edge = EdgeList[i];
                foreach (constrainedTriangulationEdge hull in HullList)
                {
                    if (CheckEdgeOnHull(edge, hull))
                    {
                        // The Remove result is not checked, so the counter goes up for every
                        // match, even if the edge was no longer in the container's list.
                        bool removed = CurrentContainer.InternalEdgeData.GetInternalEdgeList().Remove(edge);
                        RemovedEdgeCounter++;
                        // The loop stops at the first matching hull, so an edge that lies on
                        // several hulls is removed and counted only once.
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only SimpleEdge and ClosedHull kinds are collected. All other edges are left
        /// out of both lists.
        /// </summary>
        public void PerformEdgeHullSeparation()
        {
            // Both lists are cleared first, so repeated calls do not pile up edges from earlier
            // runs.
            EdgeList.Clear();
            HullList.Clear();
            var list = CurrentContainer.InternalEdgeData.internalEdgeList;
            foreach (constrainedTriangulationEdge edge in list)
            {
                constrainedTriangulationEdge fixedEdge = edge;
                if (fixedEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge)
                {
                    EdgeList.Add(fixedEdge);
                }
                else if (fixedEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
                {
                    HullList.Add(fixedEdge);
                }
            }
        }

        /// <summary>
        /// Returns true when every vertex of checkEDGE is the very same object as some vertex of
        /// checkHULL. Points that share coordinates but are distinct objects do not match. An edge
        /// with an empty VertexList returns true. For example, an edge {A,B} against a hull {A,C,B}
        /// gives true, while {A,D} gives false as soon as D is not found.
        /// </summary>
        public static bool CheckEdgeOnHull(constrainedTriangulationEdge checkEDGE, constrainedTriangulationEdge checkHULL)
        {
            bool result = true;
            foreach (TriangulationPoint vE in checkEDGE.VertexList)
            {
                bool isFoundInHull = false;
                foreach (TriangulationPoint vH in checkHULL.VertexList)
                {
                    if (ReferenceEquals(vE, vH))
                    {
                        isFoundInHull = true;
                        break;
                    }
                }
                if (!isFoundInHull)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }



    }
}
