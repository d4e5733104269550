/*
 * Turns one displayed object into export output on the given tool: a triangulation vertex becomes
 * a named 3D point, and a triangulation edge becomes a magenta 3D polyline built from its
 * vertices. The return value reports whether the object was one of these two kinds, and any other
 * object is ignored.
 */
using System.Drawing;
using Oklabi;
using lorlaZa;
using valtenia.VectorGeometry;
using telnoVex;
using zendaZa;
using bridaVik.DataStructures;
using zalroRia;
using GeometrieManager;


namespace bridaVik
{
    public class ToolExportModuleDGM : ToolExportModule
    {
        /// <summary>
        /// Numbers unnamed points across calls on the same module instance, starting at 1.
        /// </summary>
        private int pointcounter = 1;
        public ToolExportModuleDGM() : base()
        {
        }

        public override bool ExportByModule(ToolExport tool, displayListConnectedVisibleObject geomobj)
        {
            bool result = false;
            dgmHorizonConstrainedTriangulationVertex p = (geomobj.ConnectedObject as dgmHorizonConstrainedTriangulationVertex);
            if (p != null)
            {
                string name = p.Name;
                if (name.Length < 1)
                {
                    // The first unnamed point gets "Punkt1" and the next gets "Punkt2"; named
                    // points do not advance the counter.
                    name = "Punkt" + pointcounter.ToString();
                    pointcounter++;
                }
                tool.AddGeoPoint3D(p.X, p.Y, p.Z, name, p.Code, string.Empty);
                result = true;
            }
            else
            {
                constrainedTriangulationEdge hc = (geomobj.ConnectedObject as constrainedTriangulationEdge);
                if (hc != null)
                {
                    GeoObjectPolyline3D gpl = new GeoObjectPolyline3D();
                    foreach (constrainedTriangulationVertex cutv in hc.VertexList)
                    {
                        gpl.AddPoint(cutv.X, cutv.Y, cutv.Z);
                    }
                    // An edge whose polyline has no segments adds nothing but still returns true.
                    if (gpl.GetSegCount() > 0)
                    {
                        Color col = Color.Magenta;
                        tool.AddPolyline3D(gpl.PL, col);
                    }
                    result = true;
                }
            }
            return (result);
        }

    }
}
