/*
 * Supplies heights for points in one of several modes: keep the given Z, use a fixed value, follow
 * a linear slope along a start-end segment, read a surface triangulated from a point group, or
 * read a horizon surface. GetHeightValue dispatches on CalculationMode, and ChangeHeightValue
 * writes the result into a point's Z. Interpolation needs SetInterpolationPoints first, and the
 * point group triangulation is built lazily on first use. When a mode cannot give a height, the
 * incoming Z is returned.
 */
using System;
using GeometrieManager;
using torvaRel;
using solsaBex;
using zalroRia;

namespace lorlaVex
{
    public class HeightInterpolationTool
    {
        public enum CalculationModes
        {
            NoCalculation,
            Interpolation,
            FixValue,
            PointGroup,
            Horizon
        }

        /// <summary>
        /// Defaults to NoCalculation, which leaves heights unchanged.
        /// </summary>
        public CalculationModes CalculationMode;

        public CommonDataPointGroupBase PointGroup;

        /// <summary>
        /// Built from PointGroup on the first point group lookup and reused afterwards; setting a
        /// new PointGroup has no effect while this is non-null.
        /// </summary>
        public TriangulationContainer PointGroupTriangulation;

        public solsaBex.isl_interface_dgmHorizon Horizon;

        /// <summary>
        /// Returned as is in FixValue mode.
        /// </summary>
        public double HeightValue;

        private GeoPoint3D InterpolationStartpoint = new GeoPoint3D();

        private GeoPoint3D InterpolationEndpoint = new GeoPoint3D();

        public HeightInterpolationTool()
        {
        }

        public void SetCalculationMode(CalculationModes mode)
        {
            CalculationMode = mode;
        }

        /// <summary>
        /// Copies both points, including Z, as the ends used in Interpolation mode.
        /// </summary>
        public void SetInterpolationPoints(InterfacePointBase pa, InterfacePointBase pe)
        {
            InterpolationStartpoint.set3D(pa);
            InterpolationEndpoint.set3D(pe);
        }

        /// <summary>
        /// Overwrites the vertex's Z in place; X and Y are untouched.
        /// </summary>
        public void ChangeHeightValue(InterfacePointBase vertex)
        {
            vertex.Z = GetHeightValue(vertex.X, vertex.Y, vertex.Z);
        }

        public double GetHeightValue(double xcoord, double ycoord, double zcoord)
        {
            switch (CalculationMode)
            {
                case CalculationModes.NoCalculation:
                    return zcoord;
                case CalculationModes.FixValue:
                    return HeightValue;
                case CalculationModes.Interpolation:
                    return GetHeightByInterpolation(xcoord, ycoord, zcoord);
                case CalculationModes.PointGroup:
                    return GetHeightByPointGroup(xcoord, ycoord, zcoord);
                case CalculationModes.Horizon:
                    return GetHeightByHorizon(xcoord, ycoord, zcoord);
                // Thrown for a value outside the enum, such as an arbitrary integer cast to
                // CalculationModes.
                default:
                    throw new InvalidOperationException();
            }
        }

        private double GetHeightByInterpolation(double xcoord, double ycoord, double zcoord = 0.0)
        {
            // Equal start and end Z give an infinite lengthPerHeight below, so points on the
            // segment get the start Z.
            double heightDifference = InterpolationEndpoint.Z - InterpolationStartpoint.Z;
            // lengthPerHeight is horizontal distance per unit of height. Example: start Z 10, end Z 12,
            // horizontal length 4 gives lengthPerHeight = 2. A point 1 along the segment gets Z = 10 + 1/2 =
            // 10.5.
            double lengthPerHeight = GeoTool.Get().CoordDistance2D(InterpolationStartpoint.X, InterpolationStartpoint.Y, InterpolationEndpoint.X, InterpolationEndpoint.Y) / heightDifference;
            GeoPoint geoPoint = new GeoPoint(xcoord, ycoord);
            GeoPoint footPoint = new GeoPoint();
            double distance = 0.0;
            GeoTool.MeetPointDef meetPointDef = GeoTool.Get().CheckPointOnLineDistance(InterpolationStartpoint, InterpolationEndpoint, geoPoint, ref footPoint, out distance);
            if (meetPointDef == GeoTool.MeetPointDef.MeetAbsolute)
            {
                double distanceFromStart = GeoTool.Get().PointDistance(InterpolationStartpoint, footPoint);
                return InterpolationStartpoint.Z + distanceFromStart / lengthPerHeight;
            }

            // Foot point on the line's extension: the slope is carried on past the nearer end.
            // With the example above, a foot point 1 before the start gives 10 - 1/2 = 9.5, and 1
            // past the end gives 12 + 1/2 = 12.5.
            if (meetPointDef == GeoTool.MeetPointDef.MeetRelative)
            {
                double distanceFromStart = GeoTool.Get().PointDistance(InterpolationStartpoint, footPoint);
                double distanceFromEnd = GeoTool.Get().PointDistance(InterpolationEndpoint, footPoint);
                if (distanceFromStart < distanceFromEnd)
                {
                    return InterpolationStartpoint.Z - distanceFromStart / lengthPerHeight;
                }

                return InterpolationEndpoint.Z + distanceFromEnd / lengthPerHeight;
            }

            // Any other result keeps the incoming Z.
            return zcoord;
        }

        /// <summary>
        /// Asks the horizon for the Z at the XY position; without a horizon or a hit, the incoming
        /// Z is kept.
        /// </summary>
        private double GetHeightByHorizon(double xcoord, double ycoord, double zcoord = 0.0)
        {
            double result = 0.0;
            if (Horizon != null)
            {
                if (Horizon.IF_GetZCoordOnPoint(new GeoPoint(xcoord, ycoord), out result))
                {
                    return result;
                }
            }

            return zcoord;
        }

        private double GetHeightByPointGroup(double xcoord, double ycoord, double zcoord = 0.0)
        {
            // The triangulation is created on demand. A missing or empty point group makes the
            // call return the incoming Z, and creation is retried on the next call.
            if (PointGroupTriangulation == null && !CreateInterpolationTriangulation())
            {
                return zcoord;
            }

            double distance = 0.0;
            double z = 0.0;
            // If the triangulation gives no Z for the position, the incoming Z is kept.
            if (PointGroupTriangulation.GetZCoordOnPoint(new GeoPoint(xcoord, ycoord), out distance, out z))
            {
                return z;
            }

            return zcoord;
        }

        /// <summary>
        /// Builds the triangulation from the points of PointGroup. Returns false when there is no
        /// group or it has zero points, leaving PointGroupTriangulation null.
        /// </summary>
        private bool CreateInterpolationTriangulation()
        {
            if (PointGroup == null)
            {
                return false;
            }

            if (PointGroup.GetPointCount() == 0)
            {
                return false;
            }

            PointGroupTriangulation = new TriangulationContainer();
            TriangulationTool triangulationTool = new TriangulationTool();
            triangulationTool.SetTriangulationContainer(PointGroupTriangulation);
            PointGroup.AddPointsForTriangulation(triangulationTool);
            triangulationTool.Triangulate();
            return true;
        }
    }
}
