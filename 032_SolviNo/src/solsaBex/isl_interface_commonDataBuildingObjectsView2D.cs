using System.Collections.Generic;
using System.Drawing;
using valtenia.VectorGeometry;
using GeometrieManager;
using ObreDex;
using caldero;

namespace solsaBex
{
    /// <summary>
    /// @brief interface of review object 
    /// 
    /// </summary>
    /// <TestedOS>52004</TestedOS>
    public interface isl_interface_commonDataBuildingObjectsView2D : SerializationInterface
    {
        /// <summary>
        /// 
        /// @brief draw 
        /// 
        /// draw the review object
        /// 
        /// </summary>
        /// <param name="GL"> garvotor_interface_graphic_displaylist pointer to drawing buffer </param>
        void IF_DrawObject(garvotor_interface_graphic_displaylist GL);

        /// <summary>
        /// 
        /// @brief add objects 
        /// 
        /// </summary>
        /// <param name="lpa"> endpoints </param>
        /// <param name="lpe"> endpoints </param>
        void IF_AddLine(InterfacePointBase lpa, InterfacePointBase lpe);

        /// <summary>
        /// 
        /// @brief add line 
        /// 
        /// </summary>
        /// <param name="lpa"> start point </param>
        /// <param name="lpe"> end point </param>
        /// <param name="lcolor"> Farbe </param>
        void IF_AddLine(InterfacePointBase lpa, InterfacePointBase lpe, Color lcolor);

        /// <summary>
        /// Fügt eine neue Polyline ein 
        /// </summary>
        /// <param name="polyline"> zu zeichnende Polyline</param>
        void IF_AddPolyline(garvotor_interface_geoObjectPolyline polyline);

        /// <summary>
        /// Fügt eine neue Polyline ein 
        /// </summary>
        /// <param name="polyline"> zu zeichnende Polyline</param>
        /// <param name="lineColor">Linienfarbe der Polyline</param>
        /// <param name="fillColor">Flächenfarbe der Polyline</param>
        void IF_AddPolyline(garvotor_interface_geoObjectPolyline polyline, Color lineColor, Color fillColor);

        /// <summary>
        /// Fügt eine neue Polyline ein 
        /// </summary>
        /// <param name="polyline">zu zeichnende Polyline</param>
        /// <param name="surfaceStyle">Stil der Polyline</param>
        void IF_AddPolyline(garvotor_interface_geoObjectPolyline polyline, GARVOTORStyleSurface surfaceStyle);


        /// <summary>
        /// add triangle data 
        /// </summary>
        /// <param name="hullList"></param>
        /// <param name="trilist"></param>
        /// <param name="displayTriangles">if true, triangles are shown as lines</param>
        /// <param name="labelingTriangles">if true, triangle names are displayed</param>
        /// <param name="labelingSize">size of labels as percentage of diagonal</param>
        /// <param name="trianglePrefix">prefix added in front of each triangle  name</param>
        void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D");


        /// <summary>
        /// Fügt die Triangulierung ein
        /// </summary>
        /// <param name="hullList">Die Umgriffe</param>
        /// <param name="trilist">List<garvotor_interface_triangle></param>
        /// <param name="edgelist">List<garvotor_interface_geoLine></param>
        /// <param name="displayTriangles">gibt an ob die Dreiecke angezeigt werden sollen</param>
        /// <param name="labelingTriangles">gibt an ob die Dreiecke beschriftet werden sollen</param>
        /// <param name="labelingSize">gibt die Größe der Dreieckbeschriftung an. Wert wird als Faktor der Größe genutzt.</param>
        /// <param name="trianglePrefix">Prefix das in der Beschriftung genutzt werden soll.</param>
        void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, List<garvotor_interface_geoLine> edgelist,
                                 bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D");


        /// <summary>
        /// Fügt die Triangulierung ein
        /// </summary>
        /// <param name="hullList">Die Umgriffe</param>
        /// <param name="trilist">List<garvotor_interface_triangle></param>
        /// <param name="lineColor">Farbe der Seiten</param>
        /// <param name="fillColor">Farbe der Flächen</param>
        /// <param name="displayTriangles">gibt an ob die Dreiecke angezeigt werden sollen</param>
        /// <param name="labelingTriangles">gibt an ob die Dreiecke beschriftet werden sollen</param>
        /// <param name="labelingSize">gibt die Größe der Dreieckbeschriftung an. Wert wird als Faktor der Größe genutzt.</param>
        /// <param name="trianglePrefix">Prefix das in der Beschriftung genutzt werden soll.</param>
        void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, Color lineColor, Color fillColor,
                                 bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D");


        /// <summary>
        /// Fügt die Triangulierung ein
        /// </summary>
        /// <param name="hullList">Die Umgriffe</param>
        /// <param name="trilist">List<garvotor_interface_triangle></param>
        /// <param name="edgelist">List<garvotor_interface_geoLine></param>
        /// <param name="lineColor">Farbe der Seiten</param>
        /// <param name="fillColor">Farbe der Flächen</param>
        /// <param name="displayTriangles">gibt an ob die Dreiecke angezeigt werden sollen</param>
        /// <param name="labelingTriangles">gibt an ob die Dreiecke beschriftet werden sollen</param>
        /// <param name="labelingSize">gibt die Größe der Dreieckbeschriftung an. Wert wird als Faktor der Größe genutzt.</param>
        /// <param name="trianglePrefix">Prefix das in der Beschriftung genutzt werden soll.</param>
        void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, List<garvotor_interface_geoLine> edgelist,
                                 Color lineColor, Color fillColor, bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D");


        /// <summary>
        /// Fügt eine neue Triangulierung ein 
        /// </summary>
        /// <param name="hullList"> List of garvotor_interface_triangulationNeighbourToolHullData²</param>
        /// <param name="trilist"> List of garvotor_interface_triangle</param>
        /// <param name="surfaceStyle">Stil der Polyline</param>
        /// <param name="displayTriangles"></param>
        /// <param name="labelingTriangles"></param>
        /// <param name="labelingSize"></param>
        /// <param name="trianglePrefix"></param>
        void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, GARVOTORStyleSurface surfaceStyle,
                                 bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D");


        /// <summary>
        /// Fügt eine neue Triangulierung ein 
        /// </summary>
        /// <param name="hullList">List of garvotor_interface_triangulationNeighbourToolHullData²</param>
        /// <param name="trilist">List of garvotor_interface_triangle</param>
        /// <param name="edgelist">List of garvotor_interface_geoLine</param>
        /// <param name="surfaceStyle">Stil der Polyline</param>
        /// <param name="displayTriangles"></param>
        /// <param name="labelingTriangles"></param>
        /// <param name="labelingSize"></param>
        /// <param name="trianglePrefix"></param>
        void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, List<garvotor_interface_geoLine> edgelist,
                                 GARVOTORStyleSurface surfaceStyle, bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D");


        /// <summary>
        /// @brief add symbol 
        /// 
        /// </summary>
        /// <param name="pointStyle"> point style - if null, pass default => default_styleline </param>
        /// <param name="insertionPoint"> insertion point </param>
        /// <param name="anglePoint"> angle point to calculate the angle </param>
        /// <param name="description"> description (prospekt) </param>
        void IF_AddSymbol(GARVOTORStylePoint pointStyle, GeoPoint3D insertionPoint, GeoPoint3D anglePoint, string description);

        /// <summary>
        /// add triangles
        /// </summary>
        /// <param name="triangles"></param>
        /// <param name="fromAbove"></param>
        /// <param name="lineColor"></param>
        /// <param name="areaColor"></param>
        /// <param name="drawTriangles"></param>
        /// <param name="drawArea"></param>
        /// <param name="drawLabels"></param>
        /// <param name="textSize"></param>
        /// <param name="labelPrefix"></param>
        void AddTriangles(IReadOnlyList<Triangle> triangles,
        bool fromAbove,
        Color lineColor, Color areaColor, bool drawTriangles, bool drawArea, bool drawLabels, double textSize, string labelPrefix);

        /// <summary>
        /// @brief get polylines within review 
        /// </summary>
        /// <returns></returns>
        List<isl_interface_commonDataBuildingObjectsView2D_ObjectBase> IF_GetViewObjectList();
    }

    /// <summary>
    /// Object inside a review view that exposes its polylines.
    /// </summary>
    public interface isl_interface_commonDataBuildingObjectsView2D_ObjectBase
    {
        /// <summary>
        /// Polylines drawn by this view object.
        /// </summary>
        List<garvotor_interface_geoObjectPolyline> IF_GetPolylines();
    }
}
