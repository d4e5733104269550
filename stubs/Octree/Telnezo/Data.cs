// Stand-in for the Octree library as the newer callers name it (fennoNor.telnezo.Octree.Data): the vector, box
// and ray values that the octrees take.
using System;
using global::Octree.Internal;

namespace fennoNor.telnezo.Octree.Data
{
    public struct OcVector
    {
        public double X;
        public double Y;
        public double Z;

        public OcVector(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public static OcVector operator +(OcVector a, OcVector b) => new OcVector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static OcVector operator -(OcVector a, OcVector b) => new OcVector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static OcVector operator *(OcVector a, double d) => new OcVector(a.X * d, a.Y * d, a.Z * d);
        public static OcVector operator /(OcVector a, double d) => new OcVector(a.X / d, a.Y / d, a.Z / d);

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public class Ray
    {
        public Ray(OcVector origin, OcVector direction)
        {
            Origin = origin;
            Direction = direction;
        }

        public OcVector Origin { get; set; }

        public OcVector Direction { get; set; }

        public OcVector GetPoint(double distance) => Origin + Direction * distance;
    }

    /// <summary>
    /// An axis-aligned box; built from its center and size, or with Min and Max set.
    /// </summary>
    public class BoundingBox
    {
        public BoundingBox()
        {
        }

        /// <summary>
        /// A box of the given size around center; without a size, the box is the point itself.
        /// </summary>
        public BoundingBox(OcVector center, OcVector size = default)
        {
            Min = center - size * 0.5;
            Max = center + size * 0.5;
        }

        public OcVector Min { get; set; }

        public OcVector Max { get; set; }

        public OcVector Center => (Min + Max) * 0.5;

        public OcVector Size => Max - Min;

        public OcVector Extents => Size * 0.5;

        public void SetMinMax(OcVector min, OcVector max)
        {
            Min = min;
            Max = max;
        }

        public void Encapsulate(OcVector point)
        {
            Min = new OcVector(Math.Min(Min.X, point.X), Math.Min(Min.Y, point.Y), Math.Min(Min.Z, point.Z));
            Max = new OcVector(Math.Max(Max.X, point.X), Math.Max(Max.Y, point.Y), Math.Max(Max.Z, point.Z));
        }

        public void Encapsulate(BoundingBox box)
        {
            Encapsulate(box.Min);
            Encapsulate(box.Max);
        }

        /// <summary>
        /// Grows the size by amount (each side by half of it).
        /// </summary>
        public void Expand(double amount)
        {
            var half = new OcVector(amount / 2, amount / 2, amount / 2);
            Min = Min - half;
            Max = Max + half;
        }

        public bool Intersects(BoundingBox box) => ToBox().Intersects(box.ToBox());

        public bool Contains(OcVector point) => ToBox().SqrDistance(point.X, point.Y, point.Z) == 0;

        internal Box ToBox() => new Box(Min.X, Min.Y, Min.Z, Max.X, Max.Y, Max.Z);

        public override string ToString() => $"Min {Min}, Max {Max}";
    }
}

namespace fennoNor.telnezo.Octree.Base
{
    // The namespace some callers name in a using line; nothing of it is called.
    internal static class NamespaceMarker { }
}
