using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using telsaLor;
using System.Drawing;

namespace solsaBex
{
    /// <summary>
    /// Digital terrain horizon: vertices, edges, hulls and triangles with its calculation and
    /// search data.
    /// </summary>
    public interface isl_interface_dgmHorizon : InterfaceReferenceGUID
    {

        /// <summary>
        /// @brief get internal calculation data tool, exists only until next update of calculation data
        /// 
        /// 
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        garvotor_interface_triangulationNeighbourTool IF_GetInternalCalculationData();

        /// <summary>
        /// @brief clear calc data 
        /// 
        /// 
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_ClearCalculationData();

        /// <summary>
        ///
        /// @brief get triangle list 
        /// 
        /// triangle list
        /// list of vertex indices forms a triangle, for every index of the triangle a xy index and a z index is provided
        /// order of vertex data is:  block of three index pairs for each triangle
        /// x:0, y:0, z1
        /// x:1, y:1, z2
        /// x:2, y:2, z3
        /// 
        /// </summary>
        List<garvotor_interface_triangle> IF_GetTriangleList();


        /// <summary>
        ///
        /// @brief add triangle from points  
        /// 
        /// </summary>
        /// <param name="xv">new vertex 1</param>
        /// <param name="yv">new vertex 2</param>
        /// <param name="zv">new vertex 3</param>
        /// <TestedOS>52202</TestedOS>
        void IF_AddTriangleByPoints(InterfacePointBase xv, InterfacePointBase yv, InterfacePointBase zv);


        /// <summary>
        /// 
        /// @brief add edge to horizon, points creation is checked and repaired 
        /// 
        /// the creation and the orientation of the edges are very important for the expected and desired calculation
        /// result and the internal checks for consistency.
        /// 
        /// when clockwise edges are provided for the outline, all inner edges must be anti clockwise and vice versa
        /// 
        /// setting an outer hull is not necessary, the triangulation provides outer and inner hulls
        /// 
        ///
        /// 
        /// </summary>
        /// <param name="epa">start point -> is checked and a triangulation point is created if necessary</param>
        /// <param name="epe">end point -> is checked and a triangulation point is created if necessary</param>
        /// <TestedOS>51508</TestedOS>
        void IF_AddEdgeWithPointControl(InterfacePointBase epa, InterfacePointBase epe);


        /// <summary>
        /// /// 
        /// @brief add edge to horizon, points creation is checked and repaired 
        /// 
        /// the creation and the orientation of the edges are very important for the expected and desired calculation
        /// result and the internal checks for consistency.
        /// 
        /// when clockwise edges are provided for the outline, all inner edges must be anti clockwise and vice versa
        /// 
        /// setting an outer hull is not necessary, the triangulation provides outer and inner hulls
        /// 
        /// </summary>
        /// <param name="polyline">polyline to be added in 3d geomteric context ! </param>
        /// <param name="addAsInnerHull">if the data should be added as inner hull</param>
        void IF_AddEdgeWithPointControl(GeometrieManager.GeoObjectPolyline3D polyline, bool addAsInnerHull);

        /// <summary>
        /// 
        /// @brief add edge to horizon, points creation is checked and repaired 
        /// 
        /// the creation and the orientation of the edges are very important for the resulting and
        /// internal checks.
        /// in general: make the outer border clockwise, the inner edges anti clockwise or vice versa
        /// 
        /// setting an outer hull is not necessary, the triangulation provides outer and inner hulls
        /// 
        /// </summary>
        ////// <param name="epa">start point -> is checked and a triangulation point is created if necessary</param>
        /// <param name="epe">end point -> is checked and a triangulation point is created if necessary</param>
        /// <TestedOS>51507</TestedOS>
        void IF_AddEdgeWithVertexControl(isl_interface_dgmHorizonVertex epa, isl_interface_dgmHorizonVertex epe);


        /// <summary>
        /// Named point overload; same orientation rules as the vertex overload.
        /// </summary>
        void IF_AddEdgeWithVertexControl(isl_interface_commonDataNamedPoint epa, isl_interface_commonDataNamedPoint epe);


        /// <summary>
        /// @brief set calculation data
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_SetCalculationData();

        /// <summary>
        /// @brief just get the calculation data for this horizon if no calculation data is existing 
        /// <para>This call checks results from the RT Tree when calc data does not exist </para>
        /// </summary>
        void IF_SetCalculationDataIfNeeded();


        /// <summary>
        /// @brief really set calculation data - without check whether data is available or not
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_REALLYSetCalculationData();

        /// <summary>
        /// @brief perform calculating the hull data
        /// <para>the calculation is called by each new importer object separately.</para>
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_PerformCalculateHullData();

        /// <summary>
        /// @brief calculates the hulls and set the underlying edges
        /// <para>used by cpixml importer</para>
        /// </summary>
        void IF_PerformCalculateHullsAndBorderlines();


        /// <summary>
        /// @brief clear unused triangles
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_ClearUnusedTriangles();

        /// <summary>
        /// @brief check orientation of crossing lines
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        bool IF_testOrientation();

        /// <summary>
        /// @brief check & correct orientation
        /// </summary>
        /// <returns></returns>
        int IF_checkAndRepairOrientation();

        /// <summary>
        /// Counterpart of IF_checkAndRepairOrientation, returning a count as well.
        /// </summary>
        int IF_checkAndRepairOrientationDown();


        /// <summary>
        /// @brief perform triangulation
        /// 
        /// </summary>
        /// <returns> true if triangulation was successful</returns>
        /// <TestedOS>0</TestedOS>
        bool IF_PerformTriangulation();


        /// <summary>
        /// @brief perform triangulation
        /// <para> optional check triangles against the inner hull - i.e. remove them</para>
        /// </summary>
        /// <returns> true if triangulation was successful</returns>
        /// <TestedOS>51508</TestedOS>
        bool IF_PerformTriangulation(bool checkOnHull);


        /// <summary>
        /// special function
        /// </summary>
        /// <param name="checkOnHull"></param>
        /// <returns></returns>
        bool IF_PerformTriangulationWithEdgeControl(bool checkOnHull);


        /// <summary>
        /// get hulls
        /// </summary>
        /// <returns></returns>
        List<isl_interface_dgmHorizonHull> IF_GetHullList();

        /// <summary>
        /// @brief get outer hull object
        /// <para> if there is no outer hull object (null), maybe there is no overall outer hull</para>
        /// </summary>
        /// <TestedOS>51821</TestedOS>
        isl_interface_dgmHorizonHull IF_GetOuterHull();

        /// <summary>
        /// @brief get calculation container
        /// 
        /// </summary>
        /// <TestedOS>51401</TestedOS>
        isl_interface_triangulationContainer IF_GetTriangulationContainer();

        #region properties
        /// <summary>
        /// Property accessors: name, group, code number, origin, reference height, calculation type
        /// and colours.
        /// </summary>
        void IF_SetPropertyName(string name);

        string IF_GetPropertyName();
        /// <summary>
        /// Guid identifying this horizon.
        /// </summary>
        Guid IF_GetGuid();

        /// <summary>
        /// @brief get group name
        /// </summary>
        /// <TestedOS>0</TestedOS>
        string IF_GetGroupName();


        void IF_SetGroupName(string newName);

        void IF_SetPropertyKennziffer(string kennziffer);

        string IF_GetPropertyKennziffer();

        void IF_SetPropertyHerkunft(string herkunft);

        string IF_GetPropertyHerkunft();

        void IF_SetPropertyReferenceHorizonHeight(double height);

        double IF_GetPropertyReferenceHorizonHeight();

        /// <summary>
        /// Calculation type is stored as a plain int.
        /// </summary>
        void IF_SetPropertyHorizonCalculationType(int ct);

        int IF_GetPropertyHorizonCalculationType();

        void IF_SetPropertyTriangleColor(System.Drawing.Color col);

        System.Drawing.Color IF_GetPropertyTriangleColor();

        void IF_SetPropertyHullColor(System.Drawing.Color col);

        System.Drawing.Color IF_GetPropertyHullColor();

        #endregion

        /// <summary>
        /// @brief calculate area data
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_CalculateAreaData();

        /// <summary>
        /// Flat horizon over the extents at the single height zvalue.
        /// </summary>
        void IF_CreatePlaneHorizon(garvotor_interface_geoExtents extents, double zvalue);

        /// <summary>
        ///  small index version
        /// </summary>
        void IF_CreatePlaneHorizon(IFGeoExtents3D extents, double zvalue);



        /// <summary>
        /// @brief create calc searh data
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_CreateSearchData(garvotor_interface_geoExtents extents);

        /// <summary>
        /// segcount sets how many segments the search data uses.
        /// </summary>
        void IF_CreateSearchData(garvotor_interface_geoExtents extents, int segcount);

        /// <summary>
        /// @brief clear calc search data 
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_ClearSearchData();

        /// <summary>
        /// @brief reverses all edges (yes, all)
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_ReverseEdgeList();



        /// <summary>
        /// @brief clears all edges (clockwise, full outer border, ..)
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_ClearEdgeList();

        /// <summary>
        /// @brief create new border 
        /// 
        /// </summary>
        /// <param name="border"> new border </param>
        void IF_createNewBorderHull(GeometrieManager.GeoObjectPolyline3D border);

        /// <summary>
        /// @brief get vertex list
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        List<isl_interface_dgmHorizonVertex> IF_GetVertexList();

        /// <summary>
        /// @brief add point 
        /// 
        /// </summary>
        /// <param name="xv"> xcoord</param>
        /// <param name="yv"> ycoord </param>
        /// <param name="zv"> z coord </param>
        /// <TestedOS>51413</TestedOS>
        isl_interface_dgmHorizonVertex IF_AddPoint(double xv, double yv, double zv, string name, string code);

        /// <summary>
        /// @brief remove vertex 
        /// 
        /// <para>commonly used by changing the z value (zero approx points)</para>
        /// </summary>
        /// <param name="vx">vertex to remove</param>
        void IF_RemoveVertex(isl_interface_dgmHorizonVertex vx);

        /// <summary>
        /// @brief get outline edge list 
        /// </summary>
        /// <returns></returns>
        /// <TestedOS>0</TestedOS>
        List<isl_interface_dgmHorizonEdge> IF_GetEdgeList();

        /// <summary>
        /// @brief add edge 
        /// 
        /// </summary>
        /// <param name="pax"> xcoord</param>
        /// <param name="pay"> ycoord </param>
        /// <param name="paz"> z coord </param>
        /// <param name="pex"> xcoord</param>
        /// <param name="pey"> ycoord </param>
        /// <param name="pez"> z coord </param>
        /// <param name="addFirstPoint">if start point has to be added to the points container</param>
        /// <param name="addSecondPoint">if end point has to be added to the points container</param>
        /// <TestedOS>51413</TestedOS>
        void IF_AddEdge(double pax, double pay, double paz, double pex, double pey, double pez, bool addFirstPoint, bool addSecondPoint );

        /// <summary>
        /// @brief clear all edges
        /// 
        /// browse all edges
        /// </summary>
        void IF_ClearAllEdges();


        /// <summary>
        /// Gives the min and max z at the point, for places where more than one height is found.
        /// </summary>
        bool IF_GetZCoordOnPoint(InterfacePointBase checkpoint, out double zvaluemin, out double zvaluemax);

        /// <summary>
        /// @brief get z on point
        /// 
        /// </summary>
        /// <param name="checkpoint"> point to get zvalue for</param>
        /// <param name="zvalue"> z value of solution</param>
        /// <returns> true if solution could be found </returns>
        /// <TestedOS>51413</TestedOS>
        bool IF_GetZCoordOnPoint(InterfacePointBase checkpoint, out double zvalue);

        /// <summary>
        /// @brief redraw object
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_Redraw();

        /// <summary>
        /// @brief remove points outside polyline 
        /// 
        /// </summary>
        /// <param name="polyline"> polyline to be used for clipping</param>
        /// <TestedOS>51502</TestedOS>
        void IF_PerformRemoveOutsidePolyline(garvotor_interface_geoObjectPolyline polyline);


        /// <summary>
        /// @brief remove points inside polyline 
        /// 
        /// </summary>
        /// <param name="polyline"> polyline to be used for clipping</param>
        /// <TestedOS>51502</TestedOS>
        void IF_PerformRemoveInsidePolyline(garvotor_interface_geoObjectPolyline polyline);

        /// <summary>
        /// @brief creates new horizon  
        /// 
        /// software creates a new horizon by cutting this horizon at the provided polylines.
        /// 
        /// </summary>
        /// <param name="polylines"> list of Polylines - the data defines the area to be cut</param>
        /// <returns> success of operation </returns>
        /// <TestedOS>51502</TestedOS>
        isl_interface_dgmHorizon IF_PerformCutOnPolylines(List<garvotor_interface_geoObjectPolyline> polylines);

        /// <summary>
        ///@brief test provided triangles against outline (border) and add if inside 
        ///
        /// </summary>
        /// <param name="dgm"></param>
        /// <TestedOS>51402</TestedOS>
        void IF_AddHorizonTrianglesWithoutPoints(isl_interface_dgmHorizon dgm);

        // clear this horizon 
        void IF_Clear();

        /// <summary>
        /// @brief get display name
        /// 
        /// </summary>
        /// <returns></returns>
        string IF_GetDisplayName();

        /// <summary>
        /// 
        /// @brief get min/max z range 
        /// 
        /// </summary>
        /// <param name="minz"> minimum z</param>
        /// <param name="maxz">maximum z</param>
        /// <returns> true if succeeded</returns>
        /// <TestedOS>0</TestedOS>
        bool IF_GetRangeZ(out double minz, out double maxz);

        /// <summary>
        /// @brief get average z 
        /// 
        /// <para> this function is not robust at all possibly throwing exceptions</para>
        /// </summary>
        /// <returns></returns>
        double IF_GetAverageZ();

        /// <summary>
        /// add point to horizon 
        /// <para>existing point is marked as such in case of coincidence.</para>
        /// </summary>
        /// <param name="point">point to be added</param>
        /// <TestedOS>52302</TestedOS>
        void IF_AddPointWithCheck(InterfacePointBase point);

        /// <summary>
        ///@brief create a copy without calculation data but without points 
        ///
        /// </summary>
        /// <param name="copyEdges">if edges are to be copied</param>
        /// <TestedOS>52103</TestedOS>
        isl_interface_dgmHorizon IF_CreateCopyWithoutPoints(bool copyEdges);

        /// <summary>
        /// @brief draw object
        /// 
        /// </summary>
        /// <param name="localdisplaylist"> draw invoked thru drawing list of isl_cad </param>
        /// <TestedOS>52001</TestedOS>
        void IF_DrawObject(garvotor_interface_graphic_displaylist localdisplaylist);
    }
}
