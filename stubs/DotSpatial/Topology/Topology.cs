// Stand-in for DotSpatial.Topology: the coordinate and feature type values that the data classes hand out.
using System.Collections.Generic;
using System.Linq;

namespace DotSpatial.Topology
{
    public class Coordinate
    {
        public Coordinate()
        {
        }

        public Coordinate(double x, double y, double z = double.NaN)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        /// <summary>
        /// NaN where the shape has no heights.
        /// </summary>
        public double Z { get; set; } = double.NaN;
    }

    /// <summary>
    /// A line through the given coordinates.
    /// </summary>
    public class LineString
    {
        public LineString(IEnumerable<Coordinate> coordinates)
        {
            Coordinates = coordinates.ToList();
        }

        public IList<Coordinate> Coordinates { get; }
    }

    public enum FeatureType
    {
        Unspecified,
        Point,
        Line,
        Polygon,
        MultiPoint,
    }
}

namespace DotSpatial.Topology.Operation.Union
{
    // The namespace callers name in a using line; nothing of it is called.
    internal static class NamespaceMarker { }
}
