using valtenia.VectorGeometry;
using GeometrieManager;
using System.Collections.Generic;
using System.Linq;

namespace solvino.drareTra
{
    /// <summary>
    /// Bridges GeometrieManager polylines to valtenia edge helpers.
    /// </summary>
    public static class GeoExtensions
    {
        /// <summary>
        /// Each polyline vertex becomes a valtenia Point, so consecutive vertices become edges.
        /// </summary>
        public static IEnumerable<Edge> ToEdges(this GeoObjectPolyline poly)
        {
            return poly.PL.Select(p=>new Point(p)).ToEdges();
        }
    }
}
