/*
 * Holds a group of cloud points in memory and tracks the 3D box they span, for drawing, collision
 * tests, iteration and saving. Each PushPoint adds a point and grows the box extents.
 * CalculateBoxValues is called afterwards to derive the center and the diagonal, sort the points
 * by X, Y, Z and give the box a contiguous range of global point indices. Six NeighbourConnection
 * slots can link the box to adjacent boxes. Serialization writes a different set of fields
 * depending on the stream version (1, 2 or 3).
 */
using GeometrieManager;
using solsaBex;
using renreTra.DataStructures;
using caldero;
using zalroRia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace renreTra.MemoryFile
{
    public class FileCloudBox : SerializationInterface, ICloudBox
    {
        /// <summary>
        /// Pairs a neighbouring box with a state; SetActiveConnection sets both the box and Active
        /// together, and ClearDirection drops the box and returns the state to Empty.
        /// </summary>
        public class NeighbourConnection
        {
            public enum ConnectionState
            {
                Active,
                InactiveEmptyDirection,
                Empty,
            }

            ICloudBox neighbourBox = null;
            ConnectionState state = ConnectionState.Empty;

            public NeighbourConnection()
            {

            }

            public ICloudBox NeighbourBox { get => neighbourBox; set => neighbourBox = value; }
            public ConnectionState State { get => state; set => state = value; }

            public void SetActiveConnection(ICloudBox neighbour)
            {
                NeighbourBox = neighbour;
                State = ConnectionState.Active;
            }

            public void ClearDirection()
            {
                NeighbourBox = null;
                State = ConnectionState.Empty;
            }
        }


        #region Internal Members
        ICloudHeader parentHeader = null;
        Extents3D extents = new Extents3D();
        /// <summary>
        /// These extents are the ones PushPoint grows and that drawing, collision setup, center and
        /// diagonal calculation and serialization all read.
        /// </summary>
        Extents3D extentsPositions = new Extents3D();
        double maxDiagonalDistance = 0;
        long pointCount = 0;
        /// <summary>
        /// Global index range of this box's points, set by CalculateBoxValues(long); both are -1
        /// after that call on an empty box, and they are serialized only in version 3.
        /// </summary>
        Int64 minIndex = 0;
        Int64 maxIndex = 0;

        /// <summary>
        /// Exposed as FilePosition and serialized from version 2 onward.
        /// </summary>
        long positionInFile = 0;
        bool wasVisible = false;          // only used for drawing purposes
        bool selected = false;
        /// <summary>
        /// Exposed as TemporaryImportFileContainer and not part of the serialized data.
        /// </summary>
        ImportFileContainer containerCollection = null;

        /// <summary>
        /// Filled in place by GetCenterPoint in CalculateBoxValues and never replaced here, so
        /// CenterPoint keeps handing out this same object.
        /// </summary>
        GeoPoint3D centerPoint2 = new GeoPoint3D();
        List<ICloudPoint> cloudPointList = new List<ICloudPoint>();
        readonly NeighbourConnection neighbourLeft = new NeighbourConnection();
        readonly NeighbourConnection neighbourRight = new NeighbourConnection();
        readonly NeighbourConnection neighbourFront = new NeighbourConnection();
        readonly NeighbourConnection neighbourBack = new NeighbourConnection();
        readonly NeighbourConnection neighbourTop = new NeighbourConnection();
        readonly NeighbourConnection neighbourBottom = new NeighbourConnection();
        /// <summary>
        /// A new box starts active.
        /// </summary>
        bool active = true;
        #endregion

        public FileCloudBox()
        {
        }

        #region Properties and Access Functions

        public ICloudHeader ParentHeader { get => parentHeader; set => parentHeader = value; }

        /// <summary>
        /// Both properties return the same extents object.
        /// </summary>
        public IExtents BoxExtents => extentsPositions;
        public IExtents BoxPointExtents => extentsPositions;
        public double MaxDiagonalDistance { get => maxDiagonalDistance; set => maxDiagonalDistance = value; }
        public InterfacePointBase CenterPoint => centerPoint2;

        public long BoxPointCount { get => pointCount; set => pointCount = value; }
        public long FilePosition { get => positionInFile; set => positionInFile = value; }

        public bool IsActive { get => active; set => active = value; }

        public bool WasVisible { get => wasVisible; set => wasVisible = value; }
        public bool IsSelected { get => selected; set => selected = value; }

        public IReadOnlyList<ICloudPoint> CloudPointList
        {
            // The read-only wrapper still shows later PushPoint, Clear and Sort changes to the
            // underlying list.
            get => cloudPointList.AsReadOnly();
        }

        public ImportFileContainer TemporaryImportFileContainer
        {
            get => containerCollection;
            set => containerCollection = value;
        }

        public NeighbourConnection NeighbourLeft => neighbourLeft;
        public NeighbourConnection NeighbourRight => neighbourRight;
        public NeighbourConnection NeighbourFront => neighbourFront;
        public NeighbourConnection NeighbourBack => neighbourBack;
        public NeighbourConnection NeighbourTop => neighbourTop;
        public NeighbourConnection NeighbourBottom => neighbourBottom;
        #endregion

        /// <summary>
        /// Overwrites the position extents, so later PushPoint calls grow the box from these bounds
        /// rather than from only the pushed points.
        /// </summary>
        public void SetLocalGeoExtents2D(GeoExtents ext)
        {
            extentsPositions.SetGeoExtents2D(ext);
        }


        public void SetLocalGeoExtents3D(GeoExtents3D ext)
        {
            extentsPositions.SetGeoExtents3D(ext);
        }



        #region Common methods

        /// <summary>
        /// Uses yellow as the default edge color.
        /// </summary>
        public void drawObject(garvotor_drawingCanvas canvas)
        {
            drawObject(canvas, System.Drawing.Color.Yellow);
        }

        /// <summary>
        /// Draws the 12 edges of the box with line width 1: four bottom edges at MinZ, four
        /// vertical edges from MinZ to MaxZ, then four top edges at MaxZ.
        /// </summary>
        public void drawObject(garvotor_drawingCanvas canvas, System.Drawing.Color col)
        {
            canvas.DrawLineWCS(extentsPositions.MinX, extentsPositions.MinY, extentsPositions.MinZ
                                , extentsPositions.MaxX, extentsPositions.MinY, extentsPositions.MinZ, col, 1);
            canvas.DrawLineWCS(extentsPositions.MaxX, extentsPositions.MinY, extentsPositions.MinZ
                                , extentsPositions.MaxX, extentsPositions.MaxY, extentsPositions.MinZ, col, 1);

            canvas.DrawLineWCS(extentsPositions.MaxX, extentsPositions.MaxY, extentsPositions.MinZ
                                , extentsPositions.MinX, extentsPositions.MaxY, extentsPositions.MinZ, col, 1);
            canvas.DrawLineWCS(extentsPositions.MinX, extentsPositions.MaxY, extentsPositions.MinZ
                                , extentsPositions.MinX, extentsPositions.MinY, extentsPositions.MinZ, col, 1);


            canvas.DrawLineWCS(extentsPositions.MinX, extentsPositions.MinY, extentsPositions.MinZ
                                , extentsPositions.MinX, extentsPositions.MinY, extentsPositions.MaxZ, col, 1);

            canvas.DrawLineWCS(extentsPositions.MaxX, extentsPositions.MinY, extentsPositions.MinZ
                                , extentsPositions.MaxX, extentsPositions.MinY, extentsPositions.MaxZ, col, 1);

            canvas.DrawLineWCS(extentsPositions.MaxX, extentsPositions.MaxY, extentsPositions.MinZ
                                , extentsPositions.MaxX, extentsPositions.MaxY, extentsPositions.MaxZ, col, 1);

            canvas.DrawLineWCS(extentsPositions.MinX, extentsPositions.MaxY, extentsPositions.MinZ
                                , extentsPositions.MinX, extentsPositions.MaxY, extentsPositions.MaxZ, col, 1);





            canvas.DrawLineWCS(extentsPositions.MinX, extentsPositions.MinY, extentsPositions.MaxZ
                                , extentsPositions.MaxX, extentsPositions.MinY, extentsPositions.MaxZ, col, 1);

            canvas.DrawLineWCS(extentsPositions.MaxX, extentsPositions.MinY, extentsPositions.MaxZ
                                , extentsPositions.MaxX, extentsPositions.MaxY, extentsPositions.MaxZ, col, 1);

            canvas.DrawLineWCS(extentsPositions.MaxX, extentsPositions.MaxY, extentsPositions.MaxZ
                                , extentsPositions.MinX, extentsPositions.MaxY, extentsPositions.MaxZ, col, 1);
            canvas.DrawLineWCS(extentsPositions.MinX, extentsPositions.MaxY, extentsPositions.MaxZ
                                , extentsPositions.MinX, extentsPositions.MinY, extentsPositions.MaxZ, col, 1);
        }

        public void ClearCloudPointList()
        {
            cloudPointList.Clear();
        }


        #endregion


        #region method from ICollision
        /// <summary>
        /// Init resets the collision extents first, so extending by the min and max corners makes
        /// them equal to this box. The fast-check data is derived only after both corners are in,
        /// and the ExtendByPoint results are not used.
        /// </summary>
        public void SetExtentsToCollisionTest(TriangulationToolCutCommonData.CollisionTestExtents3D collision)
        {
            collision.Extents.Init();
            bool result = collision.Extents.ExtendByPoint(new GeoPoint3D(this.extentsPositions.MinX, this.extentsPositions.MinY, this.extentsPositions.MinZ));
            result = collision.Extents.ExtendByPoint(new GeoPoint3D(this.extentsPositions.MaxX, this.extentsPositions.MaxY, this.extentsPositions.MaxZ));

            collision.SetFastCheckDataByInternalExtents();
        }
        #endregion


        public IteratorCloudPointBase CreateCloudPointIterator()
        {
            // The iterator gets this box and its parent header, so SetParentHeader or ParentHeader
            // should be set before iterating.
            return new IteratorCloudBoxPointMemoryFile(this, this.ParentHeader);
        }


        /// <summary>
        /// Only the extents and the count change here; the center, the diagonal, the sort order and
        /// the index range stay stale until CalculateBoxValues runs.
        /// </summary>
        public void PushPoint(ICloudPoint cp)
        {
            cloudPointList.Add(cp);

            this.extentsPositions.ExtendByCoord(cp.X, cp.Y, cp.Z);
            this.pointCount = cloudPointList.Count;
        }

        public void SetParentHeader(ICloudHeader header)
        {
            ParentHeader = header;
        }

        /// <summary>
        /// For example, globalPointIndex 1000 with 250 points gives minIndex 1000 and maxIndex
        /// 1249. On an empty box the diagonal becomes 0 and both indices -1, and the center point
        /// is left unchanged.
        /// </summary>
        public void CalculateBoxValues(long globalPointIndex)
        {
            if (cloudPointList.Count > 0)
            {
                GeoPoint3D minPoint = new GeoPoint3D(), maxPoint = new GeoPoint3D();
                this.extentsPositions.GetCenterPoint(this.centerPoint2);

                this.extentsPositions.GetMinPoint(minPoint);
                this.extentsPositions.GetMaxPoint(maxPoint);
                MaxDiagonalDistance = GeoTool.Get().PointDistance3D(minPoint, maxPoint);

                // Sorting puts the list into X, Y, Z order before the index range is set; the
                // range depends only on the count.
                SortPointList();

                minIndex = globalPointIndex;
                maxIndex = globalPointIndex + cloudPointList.Count - 1;
            }
            else
            {
                MaxDiagonalDistance = 0;
                minIndex = -1;
                maxIndex = -1;
            }
        }

        /// <summary>
        /// Recomputes only the center and the diagonal from the current extents, even when the list
        /// is empty; it does not sort and leaves minIndex and maxIndex unchanged.
        /// </summary>
        public void CalculateBoxValues()
        {
            GeoPoint3D minPoint = new GeoPoint3D(), maxPoint = new GeoPoint3D();
            this.extentsPositions.GetCenterPoint(this.centerPoint2);
            this.extentsPositions.GetMinPoint(minPoint);
            this.extentsPositions.GetMaxPoint(maxPoint);
            MaxDiagonalDistance = GeoTool.Get().PointDistance3D(minPoint, maxPoint);
        }


        public void ResetColorToOriginal()
        {
            foreach (ICloudPoint cp in cloudPointList)
            {
                cp.ResetColorToOriginal();
            }
        }


        /// <summary>
        /// List.Sort is not stable, so points with identical coordinates may change their relative
        /// order.
        /// </summary>
        public void SortPointList()
        {
            cloudPointList.Sort(new myCustomComparer());
        }

        private class myCustomComparer : IComparer<ICloudPoint>
        {
            public myCustomComparer()
            {
            }

            /// <summary>
            /// Compares by X first, then by Y, then by Z. For example, left (1,5,0) against right
            /// (1,2,9) has equal X and 5 &gt; 2 in Y, so the result is positive and left sorts
            /// after right.
            /// </summary>
            public int Compare(ICloudPoint left, ICloudPoint right)
            {
                if (left.X != right.X)
                {
                    return left.X.CompareTo(right.X);
                }
                else if (left.Y != right.Y)
                {
                    return left.Y.CompareTo(right.Y);
                }
                else
                {
                    return left.Z.CompareTo(right.Z);
                }
            }

        }



        /// <summary>
        /// Do not change this serialization code without also changing 
        /// all other classes and their data in a back compatible way.
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // HandleVersion declares 3 as the current version, while SerializationVersion tells
            // which layout the data uses, so older streams take the lower branches. The field
            // order inside each branch must stay exactly as it is for existing data to read back.
            cb.HandleVersion(3);

            if (3 == cb.SerializationVersion)
            {
                cb.AddObject((SerializationInterface)extentsPositions);
                cb.AddLong(ref pointCount);
                cb.AddLong(ref minIndex);
                cb.AddLong(ref maxIndex);
                cb.AddLong(ref positionInFile);
                cb.AddDouble(ref maxDiagonalDistance);
                cb.AddObject((SerializationInterface)centerPoint2);
                cb.AddGenericObjectList(cloudPointList);
            }

            else if (2 == cb.SerializationVersion)
            {
                // Version 2 has no index range, so minIndex and maxIndex keep their current
                // values, which are 0 on a fresh instance.
                cb.AddObject((SerializationInterface)extentsPositions);
                cb.AddLong(ref pointCount);
                cb.AddLong(ref positionInFile);
                cb.AddDouble(ref maxDiagonalDistance);
                cb.AddObject((SerializationInterface)centerPoint2);
                cb.AddGenericObjectList(cloudPointList);
            }

            else if (1 == cb.SerializationVersion)
            {
                // Version 1 also lacks the file position, so positionInFile stays at its current
                // value as well.
                cb.AddObject((SerializationInterface)extentsPositions);
                cb.AddLong(ref pointCount);
                cb.AddDouble(ref maxDiagonalDistance);
                SerializationInterface p = cb.AddObject((SerializationInterface)centerPoint2);
                cb.AddGenericObjectList(cloudPointList);
            }
        }
    }

}
