/*
 * Wraps one cloud point as a drawable, sortable object. The constructor copies from an ICloudPoint
 * its coordinates, both color sets, its file position and the owning header. CalculatePoint2D
 * transforms the copied coordinates into a given coordinate system and caches the result in
 * Point2DView. CompareTo orders points by that cached X, so every point must have CalculatePoint2D
 * called before a sort; otherwise it compares the default point. X, Y and Z only expose the origin
 * coordinates; setting them, or reading Is3D, throws NotSupportedException.
 */
using GeometrieManager;
using solsaBex;
using renreTra.DataStructures;
using renreTra.MemoryFile;
using static galnono.CoordinateSystemTool;
using System;
using System.Drawing;

namespace renreTra.Functions
{
    public class Cut_CloudPoint : garvotor_drawableObject, IComparable<Cut_CloudPoint>, InterfacePointBase
    {
        public ICloudHeader CloudHeader;
        /// <summary>
        /// Record position of the point in its file; WriteFilterIndex uses it to find the record to
        /// update.
        /// </summary>
        public long PointStartFilePosition;

        public Cut_CloudPoint(ICloudHeader header, ICloudPoint origin)
        {
            OriginX = origin.X;
            OriginY = origin.Y;
            OriginZ = origin.Z;
            PrimaryColorR = origin.OriginalColorR;
            PrimaryColorG = origin.OriginalColorG;
            PrimaryColorB = origin.OriginalColorB;
            SecondaryColorR = origin.ColorR;
            SecondaryColorG = origin.ColorG;
            SecondaryColorB = origin.ColorB;
            CloudHeader = header;
            PointStartFilePosition = origin.GetPointStartFilePosition();
        } 

        public double X
        {
            get { return OriginX; }
            set { throw new NotSupportedException(); }
        }
        public double Y
        {
            get
            {
                return OriginY;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        public double Z
        {
            get
            {
                return OriginZ;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        public bool Is3D
        {
            get
            {
                throw new NotSupportedException();
            }
        }
        
        public double OriginX { get; set; }
        public double OriginY { get; set; }
        public double OriginZ { get; set; }

        public byte PrimaryColorR { get; set; }
        public byte PrimaryColorG { get; set; }
        public byte PrimaryColorB { get; set; }

        public byte SecondaryColorR { get; set; }
        public byte SecondaryColorG { get; set; }
        public byte SecondaryColorB { get; set; }

        /// <summary>
        /// CloudHeader must actually be a FileHeader, or the casts throw InvalidCastException; the
        /// filter value 1 is written for this point's record only.
        /// </summary>
        public void WriteFilterIndex()
        {
            ((FileHeader)CloudHeader).FileMapping._formatReaderWriter.WriteFilterIndex((FileHeader)CloudHeader, PointStartFilePosition, 1);
        }

        /// <summary>
        /// Cached transformed point, overwritten in place by each CalculatePoint2D call and read by
        /// CompareTo.
        /// </summary>
        GeoPoint3D _internalPoint2D = new GeoPoint3D();
        public GeoPoint3D Point2DView
        {
            get { return _internalPoint2D; }
        }
        public void CalculatePoint2D(CoordinateSystem3D coordsys)
        {
            GeoPoint3D p3 = new GeoPoint3D();
            p3.setCoord(OriginX, OriginY, OriginZ);
            // The transform is applied to a fresh temporary, so the stored origin coordinates
            // never change.
            coordsys.TransformIn(p3);
            _internalPoint2D.set(p3);
        }

        public void drawObject(garvotor_drawingCanvas canvas)
        {
            Color col = Color.Red;
            // Half size of the marker in world units: a point at (10, 20) gets corners (9.95, 20),
            // (10, 19.95), (10.05, 20) and (10, 20.05), all at the point's own Z.
            float hs = (float)0.05;

            GeoPoint3D p1 = new GeoPoint3D(OriginX - hs, OriginY, OriginZ);
            GeoPoint3D p2 = new GeoPoint3D(OriginX, OriginY - hs, OriginZ);
            GeoPoint3D p3 = new GeoPoint3D(OriginX + hs, OriginY, OriginZ);
            GeoPoint3D p4 = new GeoPoint3D(OriginX, OriginY + hs, OriginZ);

            canvas.DrawLineWCS(p1, p2, col, 1f);
            canvas.DrawLineWCS(p2, p3, col, 1f);
            canvas.DrawLineWCS(p3, p4, col, 1f);
            canvas.DrawLineWCS(p4, p1, col, 1f);
        }

        /// <summary>
        /// Only the transformed X is compared, so two points with equal X count as equal whatever
        /// their Y or Z.
        /// </summary>
        public int CompareTo(Cut_CloudPoint other)
        {
            return Point2DView.X.CompareTo(other.Point2DView.X);
        }
    }
}
