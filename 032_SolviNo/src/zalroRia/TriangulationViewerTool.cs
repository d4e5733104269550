/*
 * Pushes triangulated surfaces into a 3D graphic viewer. The container overloads fill in defaults
 * in turn (color from the container's COLOR property or yellow, opacity 1, no normals) and end in
 * the full overload, which walks every triangle group. For each group it opens a viewer model and
 * then adds that group's triangles after it. The single-group overloads do the same for one group,
 * without normal markers.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using GraphicManager;
using HelixToolkit;
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using static HelixToolkit.Wpf.SharpDX.LineBuilder;
using static System.Collections.Specialized.BitVector32;
using DotSpatial.Projections;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    public static class TriangulationViewerTool
    {
        public static void AddTrianglesToViewer(TriangulationContainer tc, GraphicViewer3D viewer)
        {
            Color col = Color.Yellow;
            try
            {
                // If the property lookup or the cast to Color throws, the exception is discarded
                // and the yellow default stands.
                Color co = (Color)tc.Properties.Get().GetProperty("COLOR");
                col = co;
            }
            catch (Exception ex)
            {                              
            }
            AddTrianglesToViewer(tc, viewer, col);


        }
        public static void AddTrianglesToViewer(TriangulationContainer tc, GraphicViewer3D viewer, Color col)
        {
            AddTrianglesToViewer(tc, viewer, col, 1);
        }
        public static void AddTrianglesToViewer(TriangulationContainer tc, GraphicViewer3D viewer, Color col, double opacity)
        {
            AddTrianglesToViewer(tc, viewer, col, opacity, false);
        }

        public static void AddTrianglesToViewer(TriangulationContainer tc, GraphicViewer3D viewer, Color col, double opacity,bool displaynormals)
        {




            foreach (TriangleGroup group in tc.Groups.Groups)
            {
                // Called once per group before that group's triangles, so each group gets its own
                // model with the given color and opacity.
                viewer.AddModel(col, 0, opacity);
                foreach (Triangle triangle in group.Triangles)
                {

                    viewer.AddTriangle(
                        triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z,
                        triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z,
                        triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z,
                        0
                    );



                    // Each normal is drawn as a thin triangle, since the viewer is fed only
                    // triangles here.
                    if (displaynormals)
                    {
                        // Any failure while building the marker is swallowed, so the surface
                        // triangle stays drawn and the loop goes on to the next triangle.
                        try
                        {
                            Vector3d normal = triangle.NormalVector;
                            // Normalizing makes the offsets below distances in model units,
                            // whatever the magnitude of the raw normal.
                            normal=normal.Normalize();
                            Point start = triangle.Center;
                            
                            double length = 10;
                            double negativlength = 2;
                            double marking = 1;




                            GeoPoint3D GPStart = new GeoPoint3D();
                            // The marker runs from 2 units behind the center to 10 units ahead
                            // along the normal; for center (0,0,0) and normal (0,0,1) that gives
                            // start (0,0,-2) and end (0,0,10).
                            GPStart.setCoord(start.X - normal.X * negativlength, start.Y - normal.Y * negativlength, start.Z - normal.Z * negativlength);
                            GeoPoint3D GPEnd = new GeoPoint3D();
                            GPEnd.setCoord(start.X + normal.X * length, start.Y + normal.Y * length, start.Z + normal.Z * length);

                            GeoTool  gt = GeoTool.Get();
                            double distance = gt.PointDistance3D(GPStart, GPEnd);

                            bool normalexist = gt.LineChangeLength3D(ref GPStart,ref GPEnd,0,10);


                             GeoPoint3D markpoint = new GeoPoint3D();
                            // The third corner sits 1 unit from the start in X and Y at the
                            // start's Z, giving the marker width; in the example above it is
                            // (1,1,-2).
                            markpoint.setCoord(GPStart.X + marking, GPStart.Y + marking, GPStart.Z);

                            viewer.AddTriangle(
                         GPStart.X, GPStart.Y, GPStart.Z,
                         GPEnd.X, GPEnd.Y, GPEnd.Z,
                         markpoint.X, markpoint.Y, markpoint.Z,
                         0);

                        }
                        catch
                        {


                        }
                        
                    }

                }
            }
        }
        public static void AddTrianglesToViewer(TriangleGroup group, GraphicViewer3D viewer, Color col)
        {
            AddTrianglesToViewer(group, viewer, col, 1);
        }
        /// <summary>
        /// Opens a single model for the one group and adds its triangles with the same call as the
        /// full container overload.
        /// </summary>
        public static void AddTrianglesToViewer(TriangleGroup group, GraphicViewer3D viewer, Color col,double opacity)
        {

            

                viewer.AddModel(col, 0, opacity);
                foreach (Triangle triangle in group.Triangles)
                {
                    viewer.AddTriangle(
                        triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z,
                        triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z,
                        triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z,
                        0
                    );
                }
            
        }


     
    }



}
