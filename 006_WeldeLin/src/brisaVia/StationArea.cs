/*
 * Holds one cross-section outline, the axis station where it applies, and inner hole outlines that
 * lie inside it.
 */
using System.Collections.Generic;

namespace brisaVia {
    public class StationArea {
        public GeometrieManager.GeoObjectPolyline Area = new GeometrieManager.GeoObjectPolyline();
        public List<GeometrieManager.GeoObjectPolyline> HoleList = new List<GeometrieManager.GeoObjectPolyline>();
        public double Station;

        public StationArea(GeometrieManager.GeoObjectPolyline area, double station) {
            Area    = area;
            Station = station;
        }

        /// <summary>
        /// Keeps a hole only if every one of its points passes Area.CheckPointInside. A null hole,
        /// or one with any point outside, is dropped without notice.
        /// </summary>
        public void AddHole(GeometrieManager.GeoObjectPolyline hole) {
            if (hole == null) {
                return;
            }
            bool containsAllPoints = true;
            foreach (GeometrieManager.GeoPoint p in hole.PL) {
                if (!Area.CheckPointInside(p)) {
                    containsAllPoints = false;
                    break;
                }
            }
            if (containsAllPoints) {
                HoleList.Add(hole);
            }
        }
    }
}
