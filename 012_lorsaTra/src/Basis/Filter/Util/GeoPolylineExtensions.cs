using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using solvino.drareTra;
using valtenia.VectorGeometry;

namespace lorsaTra.Basis.Filter.Util
{
    public static class GeoPolylineExtensions
    {
        /// <summary>
        /// Consecutive vertices become edges, so n vertices give n-1 edges.
        /// </summary>
        public static IEnumerable<Edge> EnumerateEdges(this GeoObjectPolyline3D polyline) => polyline.PL.Select(p => new Point(p)).ToEdges();
    }
}
