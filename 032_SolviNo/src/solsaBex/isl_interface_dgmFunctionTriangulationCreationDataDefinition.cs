using valtenia.VectorGeometry;

namespace solsaBex
{
    /// <summary>
    /// @brief definition of enums used within creation data
    /// </summary>
    /// <TestedOS>0</TestedOS>
    public static class isl_interface_dgmFunctionTriangulationCreationDataDefinition
    {

        /// <summary>
        /// @brief definition of type of edge
        /// </summary>
        /// <TestedOS>0</TestedOS>
        public enum EdgeTypeDef
        {
            /// <summary>
            /// edge type is not defined
            /// </summary>
            Undefined,
            /// <summary>
            /// the edge describes an outline of the x/y geometry
            /// </summary>
            Outline,
            /// <summary>
            /// unspecific - just an edge which must be taken into account
            /// </summary>
            Edge


        }
    }




}
