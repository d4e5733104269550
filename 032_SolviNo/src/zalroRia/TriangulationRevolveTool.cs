/*
 * Builds a surface of revolution by spinning a closed 2D contour around an axis and adding the
 * result to a triangulation as triangles. The contour points become 3D points in the XZ plane.
 * Each contour edge is then swept through segmentcount equal rotation steps, and every step
 * between two angles adds two triangles. Finally the whole triangulation is moved into the
 * coordinate system given by origin and direction. RevolvePointList is cleared at the start of
 * each call and reused.
 */
using GeometrieManager;
using solsaBex;
using galnono;
using System;
using System.Collections.Generic;

namespace zalroRia
{
    public class TriangulationRevolveTool
    {
        /*########################################################################*/

        List<GeoPoint3D> RevolvePointList = new List<GeoPoint3D>();

        /*########################################################################*/

        public TriangulationRevolveTool()
        { }

        /*########################################################################*/

        public void Perform(GeoObjectPolyline contour, GeoPoint3D origin, GeoPoint3D direction, int segmentcount, TriangulationContainer triangulation)
        {
            // The contour is closed and set to positive direction in place, which changes the
            // caller's polyline.
            bool dummy = contour.Close();

            //Kontur in positive Richtung
            contour.SetToPositiveDirection();

            RevolvePointList.Clear();

            //Kontur zum Gesamtpolygon machen
            foreach (GeoPoint gp in contour.PL)
            {
                // The contour's X becomes the distance from the axis, and its Y becomes the height
                // Z.
                GeoPoint3D line1 = new GeoPoint3D(gp.X, 0.0, gp.Y);
                RevolvePointList.Add(line1);
            }

            transformationDefinitionMoveRotateScale2D trf = new transformationDefinitionMoveRotateScale2D();

            // The step angle is π / (segmentcount / 2.0) = 2π / segmentcount. Example: 8 gives
            // 45°, and 3 gives 120°. The 2.0 prevents integer division.
            trf.SetRotation(new GeoPoint(0.0, 0.0), Math.PI / (segmentcount / 2.0));

            //beide Striche für ein Segment bilden
            for (int i = 1; i < RevolvePointList.Count; i++)
            {

                GeoPoint3D A1 = new GeoPoint3D(RevolvePointList[i - 1]);
                GeoPoint3D E1 = new GeoPoint3D(RevolvePointList[i]);

                GeoPoint3D A2 = new GeoPoint3D(RevolvePointList[i - 1]);
                GeoPoint3D E2 = new GeoPoint3D(RevolvePointList[i]);

                //Segmente mit Dreiecken machen !!!
                for (int nr = 0; nr < segmentcount; nr++)
                {
                    // A2 and E2 move one step ahead of A1 and E1, so the two triangles fill the
                    // band between the current angle and the next one.
                    A2.Transform(trf);
                    E2.Transform(trf);

                    bool temp = triangulation.AddTriangle(A1, E1, A2);

                    triangulation.AddTriangle(E1, E2, A2);

                    // Moving A1 and E1 afterwards brings them up to the angle where A2 and E2 are
                    // now, ready for the next band.
                    A1.Transform(trf);
                    E1.Transform(trf);
                }

            }

            // TransformOUT is applied to the whole triangulation, so any triangles it already held
            // before this call are moved as well.
            CoordinateSystemTool.CoordinateSystem3D cs = new CoordinateSystemTool.CoordinateSystem3D();
            cs.CreateByOriginAndDirection(origin, direction);
            triangulation.TransformOUT(cs);
        }
    }
}
