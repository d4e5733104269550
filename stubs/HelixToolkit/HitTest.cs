// Stand-in for HelixToolkit.Wpf.SharpDX: hit-test results. Nothing is rendered here, so the viewport finds no
// hits; the result types keep what a hit would report.
using System;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public class HitTestResult
    {
        public double Distance { get; set; }

        /// <summary>
        /// The element that was hit.
        /// </summary>
        public Element3D ModelHit { get; set; }

        public Vector3 PointHit { get; set; }

        public Geometry3D Geometry { get; set; }

        public Tuple<int, int, int> TriangleIndices { get; set; }

        public bool IsValid { get; set; }
    }

    public class LineHitTestResult : HitTestResult
    {
        public int LineIndex { get; set; }

        public double LineHitPointScalar { get; set; }
    }
}
