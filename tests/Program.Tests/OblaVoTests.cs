/*
 * Exercises the maths and GIS types: quaternions and their 3x3 matrices, two 4x4 matrix types that
 * take vectors on opposite sides, and a region built from radians, from a rectangle and from
 * points. Angles go in as radians through deg2rad, and most results are compared to 9 places.
 */
using System;
using OblaVo.Core.Maths;
using OblaVo.GIS;
using OblaVo.Maths;
using OblaVo.Maths.Three;
using Xunit;

namespace Program.Tests
{
    public class OblaVoTests
    {
        [Fact]
        public void QuaternionMatrixAndCoordinateMaths()
        {
            // 90 degrees about Z turns X into Y, through the quaternion and through its matrix.
            var q = new QuaternionD(new Vector3D(0, 0, 1), OblaVoMath.deg2rad(90));
            // Angle reports degrees, while the constructor takes radians.
            Assert.Equal(90, q.Angle, 9);
            Vector3D rotated = QuaternionD.rotate(new Vector3D(1, 0, 0), q);
            Assert.Equal(0, rotated.x, 9);
            Assert.Equal(1, rotated.y, 9);

            Matrix3x3D m = q.toMatrix3();
            Vector3D byMatrix = m * new Vector3D(1, 0, 0);
            Assert.Equal(0, byMatrix.x, 9);
            Assert.Equal(1, byMatrix.y, 9);
            // Building a quaternion from the matrix recovers W and Z, both about 0.7071 for a 90
            // degree turn about Z.
            var back = new QuaternionD(m);
            Assert.Equal(q.W, back.W, 9);
            Assert.Equal(q.Z, back.Z, 9);

            var affine = new Matrix4x4D { A1 = 1, B2 = 1, C3 = 1, D4 = 1, A4 = 10, B4 = 20, C4 = 30 };
            // A4, B4 and C4 carry the translation here, so (1,2,3) plus (10,20,30) gives
            // (11,22,33).
            Vector3D moved = affine * new Vector3D(1, 2, 3);
            Assert.Equal(new[] { 11.0, 22.0, 33.0 }, new[] { moved.x, moved.y, moved.z });

            // Row vector times matrix: the fourth row translates, W comes from the fourth column.
            var translate = new Matrix4d { M11 = 1, M22 = 1, M33 = 1, M44 = 1, M41 = 5, M42 = -5, M43 = 2 };
            Coordinate4 p = new Coordinate4(1, 2, 3) * translate;
            // Traced: (1+5, 2-5, 3+2) = (6,-3,5), and W = 1 because M44 is the only value set in
            // the fourth column.
            Assert.Equal(new[] { 6.0, -3.0, 5.0, 1.0 }, new[] { p.x, p.y, p.z, p.w });
        }

        [Fact]
        public void RegionFromCesiumRadiansRectAndPoints()
        {
            // Cesium order: west, south, east, north (radians), then heights.
            OblaVoRegion region = OblaVoRegion.fromCesiumRegion(new[]
            {
                OblaVoMath.deg2rad(8), OblaVoMath.deg2rad(48), OblaVoMath.deg2rad(9), OblaVoMath.deg2rad(49), 100, 500
            });
            Assert.Equal(8, region.minX, 9);
            Assert.Equal(49, region.maxY, 9);
            // The height is maxH minus minH, 500 - 100 = 400. The angles come back in degrees.
            Assert.Equal(400, region.getHeightZ());
            double[] cesium = OblaVoRegion.toCesiumRegion(region);
            Assert.Equal(OblaVoMath.deg2rad(48), cesium[1], 12);
            // Five values are too few for a region and yield null rather than an exception.
            Assert.Null(OblaVoRegion.fromCesiumRegion(new double[5]));

            OblaVoRect rect = region.getRect();
            Assert.Equal(1, rect.getHeight(), 9);
            OblaVoRegion fromRect = OblaVoRegion.createFrom(rect, 100, 500);
            Assert.Equal(48, fromRect.minY, 9);
            Assert.True(region.contains(fromRect));
            // OblaVoRect takes minX, maxX, minY, maxY here. The x range 8.5..10 overlaps 8..9,
            // while 9.5..10 lies beyond maxX 9.
            Assert.True(region.intersectsWith(new OblaVoRect(8.5, 10, 48.5, 50)));
            Assert.False(region.intersectsWith(new OblaVoRect(9.5, 10, 48.5, 50)));

            OblaVoRegion fromPoints = OblaVoRegion.createFrom(new[]
            {
                new Coordinate3(8.2, 48.1, 120), new Coordinate3(8.9, 48.7, 480), new Coordinate3(8.5, 48.3, 250)
            });
            Assert.Equal(new[] { 8.2, 8.9, 48.1, 48.7, 120, 480 },
                new[] { fromPoints.minX, fromPoints.maxX, fromPoints.minY, fromPoints.maxY, fromPoints.minH, fromPoints.maxH });
            Assert.True(region.contains(fromPoints));
            // fromPoints spans 8.2..8.9 and heights 120..480, which lie inside the region's 8..9
            // and 100..500; the reverse does not hold.
            Assert.False(fromPoints.contains(region));
        }
    }
}
