using valtenia.VectorGeometry;

namespace solsaBex
{
    /// <summary>
    /// @brief interface object defines the data needed for the creation of new triangulation
    /// 
    /// called functions of this definition successively increase the amount of data. 
    /// during this sequence of function calls, additional data is computed to cope best with start cases.
    /// 
    /// use this interface object to reduce data addition to one single interface
    /// 
    /// 
    /// </summary>
    /// <TestedOS>0</TestedOS>
    public interface isl_interface_dgmFunctionTriangulationCreationData
    {

        /// <summary>
        /// @brief signals start of data definition
        /// 
        /// 
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_StartCreationTriangulation();


        /// <summary>
        /// Adds every segment of a named line as a creation edge of the given type.
        /// </summary>
        void IF_AddCreationAddEdgePolygon(isl_interface_commonDataNamedLine original, isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype);

        void IF_AddCreationAddEdgePolygon(garvotor_interface_geometry_polyline3D original, isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype);


        /// <summary>
        /// The coordinate overload takes the same edge as plain x, y and z values.
        /// </summary>
        void IF_AddCreationEdge(InterfacePointBase pa, InterfacePointBase pe, isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype);

        void IF_AddCreationEdge(double pax, double pay, double paz, double pex, double pey, double pez, isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype);
    }




}
