/*
 * Converts an octree OcVector into a valtenia Point by copying its X, Y and Z unchanged. Octree
 * positions can then be passed to the valtenia geometry code.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils.Extensions;
using GeometrieManager;
using fennoNor.telnezo.Octree.Data;
using Sharp3D.Math.Core;
using System.Drawing;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.drareTra
{
    /// <summary>
    /// Conversions from octree vectors into valtenia points.
    /// </summary>
    public static class OctreeExtensions
    {
        public static Point ToValteniaPoint(this OcVector point)
        {
            return new Point(point.X, point.Y, point.Z);
        }
    }
}
