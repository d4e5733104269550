// Stand-in for the ODA Teigha SDK (Teigha.Core): the plain geometry values and arrays the code computes with.
using System;
using System.Collections.Generic;

namespace Teigha.Core
{
    public class OdGePoint2d
    {
        public double x;
        public double y;
    }

    public class OdGePoint3d
    {
        public static readonly OdGePoint3d kOrigin = new OdGePoint3d();

        public double x;
        public double y;
        public double z;

        public OdGePoint3d()
        {
        }

        public OdGePoint3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double distanceTo(OdGePoint3d other)
        {
            return (this - other).length();
        }

        public static OdGeVector3d operator -(OdGePoint3d a, OdGePoint3d b)
        {
            return new OdGeVector3d(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static OdGePoint3d operator +(OdGePoint3d a, OdGeVector3d v)
        {
            return new OdGePoint3d(a.x + v.x, a.y + v.y, a.z + v.z);
        }
    }

    public class OdGeVector3d
    {
        public static readonly OdGeVector3d kYAxis = new OdGeVector3d(0, 1, 0);

        public double x;
        public double y;
        public double z;

        public OdGeVector3d()
        {
        }

        public OdGeVector3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        public OdGeVector3d Mul(double factor)
        {
            return new OdGeVector3d(x * factor, y * factor, z * factor);
        }
    }

    /// <summary>
    /// Axis-aligned extents; invalid (min above max) until a point is added.
    /// </summary>
    public class OdGeExtents3d
    {
        private OdGePoint3d min = new OdGePoint3d(1e20, 1e20, 1e20);
        private OdGePoint3d max = new OdGePoint3d(-1e20, -1e20, -1e20);

        public void addPoint(OdGePoint3d p)
        {
            min = new OdGePoint3d(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
            max = new OdGePoint3d(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
        }

        public bool isValidExtents()
        {
            return min.x <= max.x && min.y <= max.y && min.z <= max.z;
        }

        public OdGePoint3d minPoint()
        {
            return min;
        }

        public OdGePoint3d maxPoint()
        {
            return max;
        }
    }

    /// <summary>
    /// Bounding block given by two corners; kept axis-aligned here, so it is always a box.
    /// </summary>
    public class OdGeBoundBlock3d
    {
        private readonly OdGePoint3d min;
        private readonly OdGePoint3d max;

        public OdGeBoundBlock3d(OdGePoint3d p1, OdGePoint3d p2)
        {
            min = new OdGePoint3d(Math.Min(p1.x, p2.x), Math.Min(p1.y, p2.y), Math.Min(p1.z, p2.z));
            max = new OdGePoint3d(Math.Max(p1.x, p2.x), Math.Max(p1.y, p2.y), Math.Max(p1.z, p2.z));
        }

        public bool isBox()
        {
            return true;
        }

        public OdGeBoundBlock3d setToBox(bool toBox)
        {
            return this;
        }

        public OdGePoint3d center()
        {
            return new OdGePoint3d((min.x + max.x) / 2, (min.y + max.y) / 2, (min.z + max.z) / 2);
        }

        public OdGePoint3d minPoint()
        {
            return min;
        }

        public OdGePoint3d maxPoint()
        {
            return max;
        }
    }

    public class OdGsDCPoint
    {
        public int x;
        public int y;

        public OdGsDCPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Rectangle in device (page) units.
    /// </summary>
    public class OdGsDCRect
    {
        public OdGsDCPoint m_min;
        public OdGsDCPoint m_max;

        public OdGsDCRect()
            : this(0, 0, 0, 0)
        {
        }

        public OdGsDCRect(int xmin, int xmax, int ymin, int ymax)
        {
            m_min = new OdGsDCPoint(xmin, ymin);
            m_max = new OdGsDCPoint(xmax, ymax);
        }
    }

    public class Od3Float
    {
        public float x;
        public float y;
        public float z;
    }

    public class OdFloatArray : List<float>
    {
    }

    public class OdUInt32Array : List<uint>
    {
    }

    public class OdUInt8Array : List<byte>
    {
    }

    /// <summary>
    /// Entity colour packed as 0xC2RRGGBB (method byte ByColor).
    /// </summary>
    public class OdCmEntityColor
    {
        private uint value;

        public void setRGB(byte red, byte green, byte blue)
        {
            value = 0xC2000000u | ((uint)red << 16) | ((uint)green << 8) | blue;
        }

        public uint color()
        {
            return value;
        }
    }

    public class OdDbStub
    {
    }
}
