using System;

using Sharp3D.Math.Core;

namespace Sharp3D.Math.Geometry3D
{
    /// <summary>
    /// Compute Euclidean distance (squared and not squared) using Vector3.
    /// </summary>
    public sealed class DistanceMethods
    {
        #region Private constructor
        /// <summary>
        /// Private constructor.
        /// </summary>
        private DistanceMethods()
        {
        }
        #endregion

        #region Point - Point
        /// <summary>
        /// Computes the squared distance between two points.
        /// </summary>
        /// <param name="point1">First point.</param>
        /// <param name="point2">Second point.</param>
        /// <returns>Square distance.</returns>
        public static float SquaredDistance(Vector3F point1, Vector3F point2)
        {
            // Skips the square root, which is enough when distances are only compared. (0,0,0) to
            // (1,2,2) gives 9, and Distance gives 3.
            Vector3F diff = point2 - point1;
            return Vector3F.DotProduct(diff, diff);
        }


        /// <summary>
        /// Computes the distance between two points.
        /// </summary>
        /// <param name="point1">First point.</param>
        /// <param name="point2">Second point.</param>
        /// <returns>Distance.</returns>
        public static float Distance(Vector3F point1, Vector3F point2)
        {
            return (float)System.Math.Sqrt(SquaredDistance(point1, point2));
        }
        #endregion

        #region Point - Boxes
        /// <summary>
        /// Computes the square distance between between a point and an OBB.
        /// </summary>
        /// <param name="point">Point for evaluation.</param>
        /// <param name="obb">OBB for evaluation.</param>
        /// <param name="closestPoint">Closest point on/in box to given point.</param>
        /// <returns>Square distance.</returns>
        public static float SquaredDistancePointSolidOrientedBox(Vector3F point, OrientedBox obb, out Vector3F closestPoint)
        {
            // Projects the offset from the centre onto the box axes. The axes must be unit length
            // and mutually perpendicular, otherwise c is not in box units.
            Vector3F d = point - obb.Center;
            Vector3F c = new Vector3F(Vector3F.DotProduct(d, obb.Axis1), Vector3F.DotProduct(d, obb.Axis2), Vector3F.DotProduct(d, obb.Axis3));

            float sqDist = 0.0f;
            float delta = 0.0f;

            // Each axis is clamped to ±extent on its own, so the extents are half-lengths. With
            // Extent1 = 1 and c.X = 3, delta is 2 and 4 is added. A point inside the box adds
            // nothing and gives 0.
            if (c.X < -obb.Extent1)
            {
                delta = c.X + obb.Extent1;
                sqDist += delta * delta;
                c.X = -obb.Extent1;
            }
            else if (c.X > obb.Extent1)
            {
                delta = c.X - obb.Extent1;
                sqDist += delta * delta;
                c.X = obb.Extent1;
            }

            if (c.Y < -obb.Extent2)
            {
                delta = c.Y + obb.Extent2;
                sqDist += delta * delta;
                c.Y = -obb.Extent2;
            }
            else if (c.Y > obb.Extent2)
            {
                delta = c.Y - obb.Extent2;
                sqDist += delta * delta;
                c.Y = obb.Extent2;
            }

            if (c.Z < -obb.Extent3)
            {
                delta = c.Z + obb.Extent3;
                sqDist += delta * delta;
                c.Z = -obb.Extent3;
            }
            else if (c.Z > obb.Extent3)
            {
                delta = c.Z - obb.Extent3;
                sqDist += delta * delta;
                c.Z = obb.Extent3;
            }

            // c holds axis components relative to the box centre, so closestPoint is in the box's
            // local frame, not in world coordinates.
            closestPoint = c;

            return sqDist;
        }

        /// <summary>
        /// Computes the square distance between between a point and an OBB.
        /// </summary>
        /// <param name="point">Point for evaluation.</param>
        /// <param name="obb">OBB for evaluation.</param>
        /// <returns>Square distance.</returns>
        public static float SquaredDistance(Vector3F point, OrientedBox obb)
        {
            Vector3F closestPoint;

            return SquaredDistancePointSolidOrientedBox(point, obb, out closestPoint);
        }


        /// <summary>
        /// Computes the distance between between a point and an OBB.
        /// </summary>
        /// <param name="point">Point for evaluation.</param>
        /// <param name="obb">OBB for evaluation.</param>
        /// <returns>Distance.</returns>
        public static float Distance(Vector3F point, OrientedBox obb)
        {
            return (float)System.Math.Sqrt(SquaredDistance(point, obb));
        }
        #endregion

        #region Point - Plane
        /// <summary>
        /// Computes the distance between a point and a plane.
        /// </summary>
        /// <param name="point">Point for evaluation.</param>
        /// <param name="plane">Plane for evaluation.</param>
        /// <returns>Distance.</returns>
        public static float Distance(Vector3F point, Plane plane)
        {
            // The result is signed: positive on the side the normal points to, and a true length
            // only for a unit normal. With normal (0,0,1) and constant -2, a point at z = 5 gives
            // 3.
            return Vector3F.DotProduct(plane.Normal, point) + plane.Constant;
        }
        #endregion
    }
}
