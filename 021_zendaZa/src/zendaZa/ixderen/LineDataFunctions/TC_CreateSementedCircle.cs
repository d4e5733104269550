/*
 * Approximates a circle by evenly spaced points around a centre, returned as a closed named line,
 * a closed 2D polygon or a plain point list. getShapeAsCircle computes the points, and the other
 * two methods wrap them.
 */
using GeometrieManager;
using System;
using System.Collections.Generic;

namespace zendaZa.ixderen.LineDataFunctions
{
    /// <summary>
    /// Zum eintakten eines Kreises als diskrete Linie
    /// </summary>
    public static class TC_CreateSementedCircle
    {
        public static global::torvaRel.CommonDataNamedLine createCircle(GeoPoint3D center, double radius, double startAngle, int precision)
        {
            global::torvaRel.CommonDataNamedLine circleLine = new global::torvaRel.CommonDataNamedLine();
            List<GeoPoint3D> circlepoints = getShapeAsCircle(center, radius, startAngle, precision);

            foreach (GeoPoint3D point in circlepoints)
            {
                    
                circleLine.VertexList.Add(new global::torvaRel.CommonDataLineVertex(point));
            }

            // The point list does not repeat the first point, so closing supplies the last
            // segment.
            circleLine.Close();
            return circleLine;
        }

        public static List<GeoPoint3D> getShapeAsCircle(GeoPoint3D center, double radius, double startAngle, int precision)
        {
            List<GeoPoint3D> returnList = new List<GeoPoint3D>();
            // Create points around the circumference
            double angleStep = 2 * Math.PI / precision; 

            // Example: precision 4 and start 0 give angles 0, π/2, π and 3π/2, i.e. points (cx+r,
            // cy), (cx, cy+r), (cx−r, cy) and (cx, cy−r).
            double currentAngle = startAngle;
            GeoPoint3D lastPoint3D=null;
            // With precision 0 or less the division above yields infinity or a negative step, but
            // the loop never runs, so an empty list is returned without an exception.
            for (int i = 0; i < precision; i++)
            {
                lastPoint3D = new GeoPoint3D();
                // Only X and Y are set; Z keeps whatever GeoPoint3D starts with, not center.Z.
                lastPoint3D.X = center.X + radius * Math.Cos(currentAngle);
                lastPoint3D.Y = center.Y + radius * Math.Sin(currentAngle);
                returnList.Add(lastPoint3D);
                currentAngle += angleStep;
            }

            return returnList;
        }

        public static GeoObjectPolygon getCirclePoly2D (GeoPoint3D center, double radius, int precision)
        {
            GeoObjectPolygon returnpoly = new GeoObjectPolygon();
            // The polygon always starts at angle 0.
            foreach (var curPointpoint in getShapeAsCircle(center, radius, startAngle: 0,  precision))
            {
                returnpoly.PL.Add(curPointpoint);

            }
            bool isClosed = returnpoly.Close();

            return returnpoly;
        }
    }
}
