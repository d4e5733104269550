/*
 * Holds a surface computed elsewhere: its list of named geopoints together with area, center
 * distance, radius and a control value, all readable and writable through properties.
 */
using System.Collections.Generic;

namespace BELVOLIO.Fachkonzept
{
    public class Surface
    {
        private List<SurfaceTool.namedGeopoint> listPointSurface;
        private double surfaceArea;
        private double centerDist;
        private double radius;
        private double controlValue;

        public Surface(List<SurfaceTool.namedGeopoint> listSurfacePoints, double surfaceArea, double centerDist, double radius, double controlValue)
        {
            // Stores the caller's list reference itself, so later changes to that list also show
            // up through ListPointSurface.
            listPointSurface = listSurfacePoints;
            this.surfaceArea = surfaceArea;
            this.centerDist = centerDist;
            this.radius = radius;
            this.controlValue = controlValue;
        }
        /// <summary>
        /// Leaves ListPointSurface null and all four numbers at 0 until the property setters fill
        /// them.
        /// </summary>
        public Surface()
        {
        }

        public List<SurfaceTool.namedGeopoint> ListPointSurface { get => listPointSurface; set => listPointSurface = value; }
        public double Radius { get => radius; set => radius = value; }
        public double ControlValue { get => controlValue; set => controlValue = value; }
        public double CenterDist { get => centerDist; set => centerDist = value; }
        public double SurfaceArea { get => surfaceArea; set => surfaceArea = value; }
    }
}
