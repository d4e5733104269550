/*
 * Accumulates the named lines and points built from GeoJSON features and computes one GeoExtents
 * that covers all of them.
 */
using GeometrieManager;
using torvaRel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace zendaZa.garvotor_GeoJSON
{
    public class GeoJsonResult
    {
        private readonly List<CommonDataNamedLine> _lines;
        private readonly List<CommonDataNamedPoint> _points;

        public GeoJsonResult()
        {
            _lines = new List<CommonDataNamedLine>();
            _points = new List<CommonDataNamedPoint>();
        }

        /// <summary>
        /// AsReadOnly wraps the live lists without copying, so later AddPoints or AddLines calls
        /// show up through wrappers obtained earlier.
        /// </summary>
        public ReadOnlyCollection<CommonDataNamedLine> Lines => _lines.AsReadOnly();
        public ReadOnlyCollection<CommonDataNamedPoint> Points => _points.AsReadOnly();

        public void AddPoints(List<CommonDataNamedPoint> points)
        {
            _points.AddRange(points);
        }

        public void AddLines(List<CommonDataNamedLine> lines)
        {
            _lines.AddRange(lines);
        }

        /// <summary>
        /// Получение границ полилиний и точек
        /// </summary>
        public GeoExtents GetExtents()
        {
            // The extents grow over every vertex of every line first, then over every point; with
            // nothing added, the newly constructed extents are returned as they are.
            GeoExtents extents = new GeoExtents();

            foreach (var line in Lines)
            {
                foreach (var vertex in line.VertexList)
                {
                    extents.ExtendByPoint(vertex);
                }
            }

            foreach (var point in Points)
            {
                bool result = extents.ExtendByPoint(point);
            }

            return extents;
        }
    }
}
