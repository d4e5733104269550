// Stand-in for HelixToolkit.Wpf.SharpDX: hit-test results. Nothing is rendered here, so the viewport finds no
// hits; the result types keep what a hit would report.
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public class HitTestResult
    {
        public double Distance { get; set; }

        public object ModelHit { get; set; }

        public Vector3 PointHit { get; set; }

        public Vector3 NormalAtHit { get; set; }

        public Geometry3D Geometry { get; set; }

        public Tuple<int, int, int> TriangleIndices { get; set; }

        public object Tag { get; set; }

        public bool IsValid { get; set; }
    }

    public class LineHitTestResult : HitTestResult
    {
        public int LineIndex { get; set; }

        public double RayToLineDistance { get; set; }

        public double LineHitPointScalar { get; set; }
    }

    /// <summary>
    /// Finds the scene point nearest to a screen position within a radius. Nothing is rendered here, so no point
    /// is found.
    /// </summary>
    public class Closest3DPointHitTester
    {
        public Closest3DPointHitTester(Viewport3DX viewport, int radius)
        {
            Viewport = viewport;
            Radius = radius;
        }

        public Viewport3DX Viewport { get; }

        public int Radius { get; }

        public Closest3DPointResult CalculateMouseDownNearestPoint(Vector2 position, bool onlyVisible, Func<HitTestResult, bool> filter = null)
        {
            return new Closest3DPointResult();
        }
    }

    public class Closest3DPointResult
    {
        public Vector3? MouseDownNearestPoint3D { get; set; }
    }
}
