using valtenia.VectorGeometry;
using GeometrieManager;

namespace solsaBex
{
    /// <summary>
    /// @brief enumeration of origins
    /// </summary>
    /// <TestedOS>51506</TestedOS>
    public static class isl_interface_dgmHorizonVertexDefinition
    {
        /// <summary>
        /// describes origin of the vertex
        /// </summary>
        /// <TestedOS>51506</TestedOS>
        public enum VertexOriginDefinition
        {
            /// <summary>
            /// vertex originates from a survey import
            /// </summary>
            SurveyImport,
            /// <summary>
            /// vertex results from a calculation step (search direction point)
            /// </summary>
            Calculated,
            /// <summary>
            /// vertex has unknown origin - not to be used
            /// </summary>
            Unknown
        }
    }



    /// <summary>
    ///  @brief generic interface for both surf vertex and dgm horizon vertex 
    /// 
    /// including the most important data that should be common to all vertex objects
    /// </summary>
    /// <TestedOS>51401</TestedOS>
    public interface isl_interface_dgmHorizonVertex : IFGeometricCurveVertex, InterfacePointBase
    {
        /// <summary>
        /// 
        /// @brief get name 
        /// 
        /// </summary>
        string IF_GetName();

        /// <summary>
        /// 
        /// @brief get code 
        /// 
        /// </summary>
        string IF_GetCode();


        /// <summary>
        /// @brief get origin order
        /// </summary>
        /// <TestedOS>51508</TestedOS>
        isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition IF_GetOrigin();
    }
}
