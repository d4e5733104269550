/*
 * Collects an ordered list of triangulation vertices from 3D points or a polyline, and can close
 * the polygon by appending a new vertex built from the first one.
 */
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;

namespace zalroRia
{
    /** Linear polygon, defined by ordered vertices */
    public class constrainedPolygon
    {

        public List<constrainedTriangulationVertex> hull = new List<constrainedTriangulationVertex>();
        public constrainedPolygon( List<constrainedTriangulationVertex> other)
        {
            // Keeps the caller's list object itself, so later AddPoint calls also grow that list.
            hull = other;
        }
        public constrainedPolygon()
        {

        }
        public void addPolyline3D(GeoObjectPolyline3D pL)
        {
            foreach (GeoPoint3D p in pL.PL)
            {
                constrainedTriangulationVertex v = AddPoint(p);
            }
        }
        public constrainedTriangulationVertex AddPoint(GeoPoint3D p)
        {
            constrainedTriangulationVertex v = new constrainedTriangulationVertex(p.X, p.Y, p.Z);
            hull.Add(v);
            return v;
        }
        public bool Close()
        {
            bool result = false;
            // Nothing is added for fewer than two vertices or when the first and last lie within
            // 1.0E-07; the result is true only if a vertex was appended.
            if (hull.Count > 1)
                if (GeoTool.Get().PointDistance(hull[0], hull.Last()) > 1.0E-07)
                {
                    constrainedTriangulationVertex v = new constrainedTriangulationVertex(hull[0]);
                    hull.Add(v);
                    result = true;
                }
            return result;
        }
    }
}
