/*
 * Gathers the view objects of a triangulation (hull curves, numbered triangles and edge lines) and
 * draws them together as one 2D object. The constructor fills hulls and triangles; edge lines come
 * only through AddEdges. Drawing goes in layers: filled hulls, then the other hulls, then the
 * triangles if displayTriangles is set, then the edges, with each child setting its own colors
 * just before its geometry. setColorDef passes either the surface style or this object's colors
 * down to every child. IF_GetPolylines collects outlines from hulls and edges but not from
 * triangles.
 */
using System.Collections.Generic;
using ralvelin;
using lorlaZa;
using telsaLor;
using valtenia.VectorGeometry;
using GeometrieManager;
using caldero;
using zalroRia;
using solsaBex;
using ObreDex;

namespace calriRo
{
    public class BuildingObjectsView2D_Triangulation : BuildingObjectsView2D_ObjectBase
    {
        #region members

        /// <summary>
        /// Hull, triangle and edge children are owned here; they are serialized, colored and drawn
        /// only through this object.
        /// </summary>
        private List<BuildingObjectsView2D_Hullcurve> ListOfHulls = new List<BuildingObjectsView2D_Hullcurve>();
        /// <summary>
        /// Only controls whether triangles are drawn; they are still stored, serialized and colored
        /// when it is false.
        /// </summary>
        private bool displayTriangles = false;
        private List<BuildingObjectsView2D_Triangle> ListOfTriangles = new List<BuildingObjectsView2D_Triangle>();
        private List<BuildingObjectsView2D_Line> ListOfEdges = new List<BuildingObjectsView2D_Line>();
       
        #endregion

        #region Constructors
        
        public BuildingObjectsView2D_Triangulation() { }

        public BuildingObjectsView2D_Triangulation(List<TriangulationNeighbourTool.HullData> hullList, List<Triangle> trilist, bool displayTriangles = false, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D")
        {
            AddHulls(hullList);
            AddTriangles(trilist, labelingTriangles, labelingSize, trianglePrefix);
            this.displayTriangles = displayTriangles;
        }
        #endregion
        #region Eigenschaften

        public GARVOTORStyleSurface SurfaceStyle
        {
            get
            {
                if (style == null)
                {
                    return null;
                }

                return (GARVOTORStyleSurface)style.GetLink();
            }
            set
            {
                if (value != null)
                {
                    if (style == null)
                    {
                        style = new GARVOTORStyleLink();
                    }
                    style.SetLink(value);
                }
                else
                {
                    style = null;
                }
            }
        }

        #endregion
        #region serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
          
            // Version 2 adds displayTriangles after the three lists; a version 1 read leaves it
            // false. Base data follows the own fields.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(ListOfHulls);
                cb.AddGenericObjectList(ListOfTriangles);
                cb.AddGenericObjectList(ListOfEdges);
                cb.AddBool(ref displayTriangles);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(ListOfHulls);
                cb.AddGenericObjectList(ListOfTriangles);
                cb.AddGenericObjectList(ListOfEdges);
            }
            base.DefineSerializationData(cb);
        }

        #endregion

        #region Methoden

        public void AddHulls(List<TriangulationNeighbourTool.HullData> hullList)
        {
            foreach (TriangulationNeighbourTool.HullData hull in hullList)
            {
                BuildingObjectsView2D_Hullcurve hc = new BuildingObjectsView2D_Hullcurve(hull);
                ListOfHulls.Add(hc);
            }
        }

        /// <summary>
        /// Numbers restart at 1 on each call, e.g. three triangles with prefix "D" become D1, D2,
        /// D3, and a second call starts again at D1. Each triangle is made in real-border mode.
        /// </summary>
        public void AddTriangles(List<Triangle> trilist, bool labelingTriangles = false, double labelingSize = 0.25, string trianglePrefix = "D")
        {
            int i = 0;
            foreach (Triangle item in trilist)
            {
                i++;
                BuildingObjectsView2D_Triangle triangle = new BuildingObjectsView2D_Triangle(item, i, true, labelingTriangles);
                triangle.TextSize = labelingSize;
                triangle.NamePrefix = trianglePrefix;
                ListOfTriangles.Add(triangle);
            }
        }

        /// <summary>
        /// Only start and end points are taken from each line; each becomes its own line view
        /// object.
        /// </summary>
        public void AddEdges(List<GeoLine> edgelist)
        {
            foreach (GeoLine line in edgelist)
            {
                BuildingObjectsView2D_Line lineObject = new BuildingObjectsView2D_Line(line.SP, line.EP);
                ListOfEdges.Add(lineObject);
            }
        }

        #endregion

        #region Zeichenroutine

        public override bool drawObject(localDisplayList GL)
        {

            // Filled hulls are drawn in a first pass so outline hulls in the second pass lie on
            // top of them.
            foreach (BuildingObjectsView2D_Hullcurve hVObject in ListOfHulls)
            {
                //alle Daten setzen
                if (hVObject.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Filled)
                {
                    hVObject.setColorDef(GL);
                    hVObject.drawObject(GL);
                }
            }

            foreach (BuildingObjectsView2D_Hullcurve hVObject in ListOfHulls)
            {
                //alle Daten setzen
                if (hVObject.HullKind != TriangulationNeighbourTool.HullData.HullKindDef.Filled)
                {
                    hVObject.setColorDef(GL);
                    hVObject.drawObject(GL);
                }
            }
            // Triangles are drawn after all hulls, so their outlines are not covered by filled
            // hulls.
            if (displayTriangles)
            {
                foreach (BuildingObjectsView2D_Triangle trObject in ListOfTriangles)
                {
                    //alle Daten setzen
                    trObject.setColorDef(GL);
                    trObject.drawObject(GL);
                }
            }

            // Edges come last and stay on top of hulls and triangles.
            foreach (BuildingObjectsView2D_Line lObject in ListOfEdges)
            {
                lObject.setColorDef(GL);
                lObject.drawObject(GL);
            }
            
            // Always true; the children's draw results are not checked.
            return true;
        }

        /// <summary>
        /// Adds nothing to the display list itself; it only sets styles or colors on the children,
        /// which apply them when drawObject calls their own setColorDef.
        /// </summary>
        public override void setColorDef(localDisplayList GL)
        {
            GARVOTORStyleSurface surface = SurfaceStyle;
            if (SurfaceStyle != null)
            {
                foreach (BuildingObjectsView2D_Hullcurve hVObject in ListOfHulls)
                {
                    //alle Daten setzen
                    hVObject.SurfaceStyle = SurfaceStyle;
                }

                foreach (BuildingObjectsView2D_Triangle trObject in ListOfTriangles)
                {
                    //alle Daten setzen
                    trObject.SurfaceStyle = SurfaceStyle;
                }

                // Each edge gets a new line style copied from the surface's line width, color and
                // dash, not a shared object.
                foreach (BuildingObjectsView2D_Line lObject in ListOfEdges)
                {
                    //alle Daten setzen
                    GARVOTORStyleLine lineStyle = new GARVOTORStyleLine();
                    lineStyle.Linienbreite = SurfaceStyle.FlaecheLinienbreite;
                    lineStyle.Linienfarbe = SurfaceStyle.FlaecheLinienfarbe;
                    lineStyle.Linienstrich = SurfaceStyle.FlaecheLinienstrich;

                    lObject.LineStyle = lineStyle;
                }
            }
            else
            {
                // Without a surface style every child takes this object's line and object colors.
                foreach (BuildingObjectsView2D_Hullcurve hVObject in ListOfHulls)
                {
                    //alle Daten setzen
                    hVObject.LineColor = LineColor;
                    hVObject.ObjectColor = ObjectColor;
                }

                foreach (BuildingObjectsView2D_Triangle trObject in ListOfTriangles)
                {
                    //alle Daten setzen
                    trObject.LineColor = LineColor;
                    trObject.ObjectColor = ObjectColor;
                }

                foreach (BuildingObjectsView2D_Line lObject in ListOfEdges)
                {
                    //alle Daten setzen
                    lObject.LineColor = LineColor;
                    lObject.ObjectColor = ObjectColor;
                }
            }
        }

        /// <summary>
        /// Triangles add nothing here, so only hull and edge outlines are returned.
        /// </summary>
        public override List<garvotor_interface_geoObjectPolyline> IF_GetPolylines()
        {
            List<garvotor_interface_geoObjectPolyline> linelist = new List<garvotor_interface_geoObjectPolyline>();
            foreach (BuildingObjectsView2D_Hullcurve hVObject in ListOfHulls)
            {
                linelist.AddRange(hVObject.IF_GetPolylines());
            }
            foreach (BuildingObjectsView2D_Line lObject in ListOfEdges)
            {
                linelist.AddRange(lObject.IF_GetPolylines());
            }
            
            return linelist;
        }
        #endregion
    }
}
