using System.Collections.Generic;
using valtenia.VectorGeometry;

namespace solsaBex
{
    /// <summary>
    /// Horizon edge with its points and flags for outer hull, inner hull or user edge.
    /// </summary>
    public interface isl_interface_dgmHorizonEdge
    {
        /// <summary>
        /// 
        /// @brief get start point of edge 
        /// 
        /// </summary>
        InterfacePointBase IF_GetStartPoint();

        /// <summary>
        /// 
        /// @brief get end point of edge 
        /// 
        /// </summary>
        InterfacePointBase IF_GetEndPoint();

        /// <summary>
        /// 
        /// @brief get vertex list 
        /// 
        /// </summary>
        List<InterfacePointBase> IF_GetVertexList();

        /// <summary>
        /// @brief check if outer hull
        /// </summary>
        /// <returns></returns>
        bool IF_IsOuterHull();

        /// <summary>
        /// @brief check if inner hull
        /// </summary>
        /// <returns></returns>
        bool IF_IsInnerHull();

        /// <summary>
        ///  check if user edge
        /// </summary>
        /// <returns></returns>
        bool IF_IsUserEdge();



    }
}
