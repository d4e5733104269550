/*
 * Collects 2D view objects (lines, polygons, triangulations, triangle sets and symbols) in one
 * serialized list and draws them. The IF_ methods take interface-typed geometry, cast it to the
 * concrete types, wrap it in a view object and append it, so insertion order is drawing order.
 * Triangulation overloads without an edge list forward an empty one. Each builds its object
 * through createTriangulation and then applies either colours or a surface style. Drawing walks
 * the whole list twice, once per border/fill mode.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using zalroRia;
using ObreDex;

namespace calriRo
{
    public class BuildingObjectsView2D : BuildingObjectsBase, isl_interface_commonDataBuildingObjectsView2D
    {
        /// <summary>
        /// This class's methods only append to the list, and duplicates are allowed and drawn
        /// twice.
        /// </summary>
        public List<BuildingObjectsView2D_ObjectBase> ViewObjectList =
            new List<BuildingObjectsView2D_ObjectBase>();

        public BuildingObjectsView2D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddGenericObjectList(ViewObjectList);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Two passes over every object: the first after AddBorderFillModes(false, true), the
        /// second after AddBorderFillModes(true, false), so the second mode's output for all
        /// objects follows the first mode's output. Each drawObject is preceded by that object's
        /// own setColorDef. Returns true; the objects' results are not used.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddBorderFillModes(false, true);            

            foreach (BuildingObjectsView2D_ObjectBase obj in ViewObjectList)
            {
                obj.setColorDef(GL);
                bool error = obj.drawObject(GL);
            }

            GL.AddBorderFillModes(true, false);            

            foreach (BuildingObjectsView2D_ObjectBase obj in ViewObjectList)
            {
                obj.setColorDef(GL);
                obj.drawObject(GL);
            }

            return true;
        }

        private BuildingObjectsView2D_Triangulation createTriangulation(
            List<garvotor_interface_triangulationNeighbourToolHullData> hullList,
            List<garvotor_interface_triangle> trilist)
        {
            return createTriangulation(hullList, trilist, new List<garvotor_interface_geoLine>());
        }

        /// <summary>
        /// Each element is cast to TriangulationNeighbourTool.HullData, Triangle or GeoLine, so an
        /// element of any other implementing type throws InvalidCastException; empty lists pass
        /// through as empty lists.
        /// </summary>
        private BuildingObjectsView2D_Triangulation createTriangulation(
            List<garvotor_interface_triangulationNeighbourToolHullData> hullList,
            List<garvotor_interface_triangle> trilist,
            List<garvotor_interface_geoLine> edgelist,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {

            List<TriangulationNeighbourTool.HullData> holllist = new List<TriangulationNeighbourTool.HullData>();
            foreach (var hull in hullList)
            {
                holllist.Add((TriangulationNeighbourTool.HullData)hull);
            }

            List<Triangle> trilist2 = new List<Triangle>();
            foreach (var tri in trilist)
            {
                trilist2.Add((Triangle)tri);
            }

            List<GeoLine> edges = new List<GeoLine>();
            foreach (var edge in edgelist)
            {
                edges.Add((GeoLine)edge);
            }

            
            // Edges are not a constructor argument; they are added afterwards through AddEdges.
            BuildingObjectsView2D_Triangulation erg = new BuildingObjectsView2D_Triangulation(holllist, trilist2,
                displayTriangles, labelingTriangles, labelingSize, trianglePrefix);

            erg.AddEdges(edges);

            return erg;
        }


        /// <summary>
        /// The display list passed in must be a localDisplayList, or the cast throws.
        /// </summary>
        public void IF_DrawObject(garvotor_interface_graphic_displaylist GL)
        {
            bool erg = this.drawObject((localDisplayList)GL);
        }

        /// <summary>
        /// The line stores the points through GeoPoint.set on its own point instances and keeps the
        /// red default colours.
        /// </summary>
        public void IF_AddLine(InterfacePointBase lpa, InterfacePointBase lpe)
        {
            ViewObjectList.Add(new BuildingObjectsView2D_Line(lpa, lpe));
        }

        public void IF_AddLine(InterfacePointBase lpa, InterfacePointBase lpe, Color lcolor)
        {
            ViewObjectList.Add(new BuildingObjectsView2D_Line(lpa, lpe, lcolor));
        }

        public void IF_AddPolyline(garvotor_interface_geoObjectPolyline polyline)
        {
            // Each polyline overload casts to GeoObjectPolyline and builds the polygon from
            // createCopy() of each vertex.
            BuildingObjectsView2D_Polygon polygon = new BuildingObjectsView2D_Polygon((GeoObjectPolyline)polyline);
            ViewObjectList.Add(polygon);
        }

        /// <summary>
        /// With no surface style linked, these two colours are the ones passed to AddColorDef at
        /// draw time.
        /// </summary>
        public void IF_AddPolyline(garvotor_interface_geoObjectPolyline polyline, Color lineColor, Color fillColor)
        {
            BuildingObjectsView2D_Polygon polygon = new BuildingObjectsView2D_Polygon((GeoObjectPolyline)polyline);
            polygon.LineColor = lineColor;
            polygon.ObjectColor = fillColor;
            ViewObjectList.Add(polygon);
        }

        /// <summary>
        /// A linked surface style takes precedence at draw time: setColorDef uses the style's pen
        /// and fill, and its FlaecheLinienbreite replaces LineWidth. A null style clears the link,
        /// leaving the red defaults.
        /// </summary>
        public void IF_AddPolyline(garvotor_interface_geoObjectPolyline polyline, GARVOTORStyleSurface surfaceStyle)
        {
            BuildingObjectsView2D_Polygon polygon = new BuildingObjectsView2D_Polygon((GeoObjectPolyline)polyline);
            polygon.SurfaceStyle = surfaceStyle;
            ViewObjectList.Add(polygon);
        }

        public void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {

            IF_AddTriangulation(hullList, trilist, new List<garvotor_interface_geoLine>(),
                displayTriangles, labelingTriangles, labelingSize, trianglePrefix);
        }

        /// <summary>
        /// The core overload with no colour or style: the triangulation keeps the base defaults of
        /// red and width 0.005.
        /// </summary>
        public void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist,
            List<garvotor_interface_geoLine> edgelist,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {

            BuildingObjectsView2D_Triangulation tri =
                createTriangulation(hullList, trilist, edgelist, displayTriangles,
                labelingTriangles, labelingSize, trianglePrefix);

            ViewObjectList.Add(tri);
        }

        public void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, Color lineColor, Color fillColor,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {

            IF_AddTriangulation(hullList, trilist, new List<garvotor_interface_geoLine>(), lineColor, fillColor,
                displayTriangles, labelingTriangles, labelingSize, trianglePrefix);
        }

        /// <summary>
        /// Colours are set after construction, so they overwrite whatever the constructor assigned.
        /// </summary>
        public void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, 
            List<garvotor_interface_triangle> trilist,
            List<garvotor_interface_geoLine> edgelist,
            Color lineColor, Color fillColor,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {
            BuildingObjectsView2D_Triangulation tri =
                createTriangulation(hullList, trilist, edgelist, displayTriangles,
                labelingTriangles, labelingSize, trianglePrefix);

            tri.LineColor = lineColor;
            tri.ObjectColor = fillColor;

            ViewObjectList.Add(tri);
        }

        public void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist, 
            GARVOTORStyleSurface surfaceStyle,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {

            IF_AddTriangulation(hullList, trilist, new List<garvotor_interface_geoLine>(), surfaceStyle,
                displayTriangles, labelingTriangles, labelingSize, trianglePrefix);
        }

        /// <summary>
        /// Like the colour overload, but it assigns a surface style instead of colours.
        /// </summary>
        public void IF_AddTriangulation(List<garvotor_interface_triangulationNeighbourToolHullData> hullList, List<garvotor_interface_triangle> trilist,
            List<garvotor_interface_geoLine> edgelist,
            GARVOTORStyleSurface surfaceStyle,
            bool displayTriangles = false,
            bool labelingTriangles = false,
            double labelingSize = 0.25,
            string trianglePrefix = "D")
        {

            BuildingObjectsView2D_Triangulation tri =
                createTriangulation(hullList, trilist, edgelist, displayTriangles,
                labelingTriangles, labelingSize, trianglePrefix);

            tri.SurfaceStyle = surfaceStyle;

            ViewObjectList.Add(tri);
        }

        public void IF_AddSymbol(GARVOTORStylePoint pointStyle, GeoPoint3D insertionPoint, GeoPoint3D anglePoint, string description)
        {
            ViewObjectList.Add(new BuildingObjectsView2D_Symbol(pointStyle,
                insertionPoint, anglePoint, description));
        }

        /// <summary>
        /// Unlike the IF_ methods, this one takes concrete triangles and needs no casts. The list
        /// and all display flags go to BuildingObjectsView2DTriangles as given.
        /// </summary>
        public void AddTriangles(IReadOnlyList<Triangle> triangles,
            bool fromAbove, System.Drawing.Color lineColor,
            System.Drawing.Color areaColor, bool drawTriangles,
            bool drawArea, bool drawLabels,
            double textSize, string labelPrefix)
        {
            this.ViewObjectList.Add(new BuildingObjectsView2DTriangles(triangles, fromAbove,
               lineColor, areaColor, drawTriangles, drawArea, drawLabels,
               textSize, labelPrefix));
        }

        /// <summary>
        /// Returns a new list, so changes to it leave ViewObjectList unchanged; the view objects
        /// inside are shared, not copied.
        /// </summary>
        public List<isl_interface_commonDataBuildingObjectsView2D_ObjectBase> IF_GetViewObjectList()
        {
            return ViewObjectList.ToList<isl_interface_commonDataBuildingObjectsView2D_ObjectBase>();
        }
    }
    
}
