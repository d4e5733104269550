using System.Collections.Generic;

namespace solsaBex
{
    /// <summary>
    /// @brief interface to calculation hull object
    /// </summary>
    /// <TestedOS>52202</TestedOS>
    public interface isl_interface_dgmHorizonHull
    {

        /// <summary>
        /// @brief create polyline from this outline
        /// </summary>
        /// <returns></returns>
        /// <TestedOS>52002</TestedOS>
        garvotor_interface_geoObjectPolyline IF_CreatePolyline2D();


        /// <summary>
        /// @brief create polyline from this outline
        /// </summary>
        /// <returns></returns>
        /// <TestedOS>52003</TestedOS>
        garvotor_interface_geoObjectPolyline3D IF_CreatePolyline3D();


        /// <summary>
        /// checks if an other hull fits completely below this hull. usefull only for
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        bool IF_CheckIsCorresponding(isl_interface_dgmHorizonHull other);

        /// <summary>
        /// Method allows to get the kind of an hull.
        /// </summary>
        /// <returns></returns>
        isl_interface_dgmHorizonHullDefinition.HullKindDef IF_GetHullKind();

        /// <summary>
        /// Method allows to mark a hull as filled or a hole
        /// </summary>
        /// <param name="kind"></param>
        void IF_SetHullKind(isl_interface_dgmHorizonHullDefinition.HullKindDef kind);

        ////get vertex list
        List<IFGeometricCurveVertex> IF_GetVertexList();

        /// <summary>
        /// @brief special draw function
        /// </summary>
        /// <param name="localdisplaylist"></param>
        void IF_DrawObject(garvotor_interface_graphic_displaylist localdisplaylist);

        /// <summary>
        /// @brief not easy to recognize...
        /// 
        /// </summary>
        /// <param name="container"> regular triganleation container </param>
        /// <returns> amount of triangles within </returns>
        /// <TestedOS>51207</TestedOS>
        int IF_GetTriangleCountInside(garvotor_interface_constrainedTriangulationContainer container);
    }
}
