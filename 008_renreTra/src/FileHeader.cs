/*
 * Stores the metadata of a point cloud that is split into a regular 3D grid of boxes: LAS offset
 * and scale, a base offset, box counts per axis, the intensity range, the total point count and
 * the overall extents. A world coordinate is moved into the cloud's local frame by subtracting the
 * base offset. It is then mapped to a box with a clamped index on each axis and an x-fastest
 * sequential index into the internal box list. The header is read from a sibling
 * ".COMPLETE_HEADER" file through SerializationTool, which drives DefineSerializationData; after a
 * read, every box gets its parent header link restored. A filtered active list, when it is not
 * empty, takes the place of the full list for display. ImportFileContainer wraps a BinaryWriter
 * over a per-box cache file that it creates on open and deletes on dispose.
 */
namespace renreTra
{
    using renreTra.DataStructures;
    using caldero;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    namespace MemoryFile
    {
        public class FileHeader : SerializationInterface, ICloudHeader
        {
            /// <summary>
            /// The numeric values are written and read as ints through AddEnum, so changing 1 or 2
            /// would misread existing header files.
            /// </summary>
            public enum CoordinateDataTypeDef
            {
                TypeDouble = 1,
                TypeFloat = 2
            }

            /// <summary>
            /// LAS offset and scale are only stored and serialized (version 3 layout); none of the
            /// transforms in this class use them.
            /// </summary>
            private double mRuntimeLasOffsetX = 0.0;
            private double mRuntimeLasOffsetY = 0.0;
            private double mRuntimeLasOffsetZ = 0.0;

            private double mRuntimeLasScaleX = 0.0;
            private double mRuntimeLasScaleY = 0.0;
            private double mRuntimeLasScaleZ = 0.0;

            /// <summary>
            /// Base offset subtracted in TransformX/Y/Z and added back in SetGeoExtents2D/3D, so
            /// box extents are held relative to it.
            /// </summary>
            private double mRuntimeBaseOffsetX = 0.0;
            private double mRuntimeBaseOffsetY = 0.0;
            private double mRuntimeBaseOffsetZ = 0.0;

            private long mRuntimePointCountComplete = 0;
            private int mRuntimeBoxCountX = 0;
            private int mRuntimeBoxCountY = 0;
            private int mRuntimeBoxCountZ = 0;
            /// <summary>
            /// MIN starts at int.MaxValue and MAX at int.MinValue so the first CheckIntensityMinMax
            /// call sets both; until then MIN is greater than MAX.
            /// </summary>
            private int mRuntimeIntensityMIN = int.MaxValue;
            private int mRuntimeIntensityMAX = int.MinValue;

            /// <summary>
            /// Serialized as a plain field in every layout; which layout is read is chosen by the
            /// callback's SerializationVersion, not by this value.
            /// </summary>
            private int mSerializationVersion = 1;

            /// <summary>
            /// Complete filename, if the cloud data already exist as a single file.
            /// </summary>
            private string mCloudFilePath = string.Empty;

            /// <summary>
            /// The PointCloud Data. 
            /// </summary>
            private FileToolMemoryMapping mFileMapping = new FileToolMemoryMapping();

            /// <summary>
            /// The CoordinateDataType. 
            /// </summary>
            private CoordinateDataTypeDef mRuntimeCoordinateDataType = CoordinateDataTypeDef.TypeFloat;

            /// <summary>
            /// All box extents should be handled interal. Access over box functions.
            /// </summary>
            private Extents3D mRuntimePointCloudExtents = new Extents3D();
            /// <summary>
            /// Full grid in sequential order (see GetSequentiellBoxIndex); GetBox indexes it
            /// directly, so its order must match the grid layout.
            /// </summary>
            private List<ICloudBox> mInternalCloudBoxList = new List<ICloudBox>();
            /// <summary>
            /// Subset chosen by a filter; empty means no filter is applied (see
            /// GetDisplayCloudBoxList).
            /// </summary>
            private List<ICloudBox> mActiveCloudBoxListByFilter = new List<ICloudBox>();

            public FileHeader()
            {}


            public FileToolMemoryMapping FileMapping
            {
                get
                {
                    return mFileMapping;
                }
            }


            public CoordinateDataTypeDef CoordinateDataType
            {
                get
                {
                    return mRuntimeCoordinateDataType;
                }
                set
                {
                    mRuntimeCoordinateDataType = value;
                }
            }

            public double LasOffsetX
            {
                get
                {
                    return mRuntimeLasOffsetX;
                }
                set
                {
                    mRuntimeLasOffsetX = value;
                }
            }

            public double LasOffsetY
            {
                get
                {
                    return mRuntimeLasOffsetY;
                }
                set
                {
                    mRuntimeLasOffsetY = value;
                }
            }

            public double LasOffsetZ
            {
                get
                {
                    return mRuntimeLasOffsetZ;
                }
                set
                {
                    mRuntimeLasOffsetZ = value;
                }
            }

            public double LasScaleX
            {
                get
                {
                    return mRuntimeLasScaleX;
                }
                set
                {
                    mRuntimeLasScaleX = value;
                }
            }
            public double LasScaleY
            {
                get
                {
                    return mRuntimeLasScaleY;
                }
                set
                {
                    mRuntimeLasScaleY = value;
                }
            }
            public double LasScaleZ
            {
                get
                {
                    return mRuntimeLasScaleZ;
                }
                set
                {
                    mRuntimeLasScaleZ = value;
                }
            }

            public double BaseOffsetX
            {
                get
                {
                    return mRuntimeBaseOffsetX;
                }
                set
                {
                    mRuntimeBaseOffsetX = value;
                }
            }

            public double BaseOffsetY
            {
                get
                {
                    return mRuntimeBaseOffsetY;
                }
                set
                {
                    mRuntimeBaseOffsetY = value;
                }
            }

            public double BaseOffsetZ
            {
                get
                {
                    return mRuntimeBaseOffsetZ;
                }
                set
                {
                    mRuntimeBaseOffsetZ = value;
                }
            }

            public long PointCountComplete
            {
                get
                {
                    return mRuntimePointCountComplete;
                }
                set
                {
                    mRuntimePointCountComplete = value;
                }
            }

            /// <summary>
            /// Internal runtime intern value.
            /// </summary>
            public int IntensityMIN
            {
                get
                {
                    return mRuntimeIntensityMIN;
                }
                set
                {
                    mRuntimeIntensityMIN = value;
                }
            }

            public int IntensityMAX
            {
                get
                {
                    return mRuntimeIntensityMAX;
                }
                set
                {
                    mRuntimeIntensityMAX = value;
                }
            }

            /// <summary>
            /// Count of boxes in x direction.
            /// </summary>
            public int BoxCountX
            {
                get
                {
                    return mRuntimeBoxCountX;
                }
                set
                {
                    mRuntimeBoxCountX = value;
                }
            }

            /// <summary>
            /// Count of boxes in y direction.
            /// </summary>
            public int BoxCountY
            {
                get
                {
                    return mRuntimeBoxCountY;
                }
                set
                {
                    mRuntimeBoxCountY = value;
                }
            }

            /// <summary>
            /// Count of boxes in z direction.
            /// </summary>
            public int BoxCountZ
            {
                get
                {
                    return mRuntimeBoxCountZ;
                }
                set
                {
                    mRuntimeBoxCountZ = value;
                }
            }

            public IExtents PointCloudExtents
            { get { return mRuntimePointCloudExtents; } }

            /// <summary>
            /// Does nothing when openHeader is false. For "C:\data\scan.las" the header path
            /// becomes "C:\data\scan.COMPLETE_HEADER", next to the input with only the extension
            /// replaced.
            /// </summary>
            public void OpenByFileName(string filename, bool openHeader, SinglePointCloud pc)
            {
                if ( openHeader )
                {
                    /// first try to find the data as local one big file including the complete header data.
                    string completeHeaderFileName = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + ".COMPLETE_HEADER");
                    // The path is stored on the cloud before the read, so it is set even if the
                    // read fails.
                    pc.RuntimeCompletHeaderFilepath = completeHeaderFileName;

                    // The box list is read with the header, but the cloud file is not opened here,
                    // so mFileMapping stays closed until a caller maps it.
                    bool rb = new SerializationTool().ReadFromFile(this, completeHeaderFileName, /*serializeBoxList*/true, false /*do not open cloud file. must be done with own mapper from outside if needed*/);
                }
            }

            public void ClosePointCloudFile()
            {
                // Only the memory mapping is closed; box lists and header values stay in memory.
                mFileMapping.CloseMemoryFile();
            }

            /// <summary>
            /// Clear all in memory points. read from file should be done again before useage.
            /// </summary>
            public void ClearCloudPointList()
            { 
                // Only the points held by each box are dropped; the boxes themselves stay in the
                // list, so the grid and GetBox keep working.
                foreach ( ICloudBox Os in mInternalCloudBoxList )
                {
                    Os.ClearCloudPointList();
                }
            }

            /// <summary>
            /// Adds the base offset back to the box's local min and max corners to grow ext in
            /// world coordinates; growing by the two opposite corners covers the whole box
            /// footprint.
            /// </summary>
            public void SetGeoExtents2D(ICloudBox box, GeometrieManager.GeoExtents ext)
            {
                bool ok;
                ok = ext.ExtendByCoord( mRuntimeBaseOffsetX + box.BoxPointExtents.MinX, mRuntimeBaseOffsetY + box.BoxPointExtents.MinY);
                ok = ext.ExtendByCoord( mRuntimeBaseOffsetX + box.BoxPointExtents.MaxX, mRuntimeBaseOffsetY + box.BoxPointExtents.MaxY);
            }

            public void SetGeoExtents3D(ICloudBox box, GeometrieManager.GeoExtents3D ext)
            {
                bool ok;
                ok = ext.ExtendByCoord( mRuntimeBaseOffsetX + box.BoxPointExtents.MinX, mRuntimeBaseOffsetY + box.BoxPointExtents.MinY, mRuntimeBaseOffsetZ + box.BoxPointExtents.MinZ);
                ok = ext.ExtendByCoord( mRuntimeBaseOffsetX + box.BoxPointExtents.MaxX, mRuntimeBaseOffsetY + box.BoxPointExtents.MaxY, mRuntimeBaseOffsetZ + box.BoxPointExtents.MaxZ);

                // The center is recomputed only after both corners have been added, so it reflects
                // the full box.
                ext.CalcCenterPoint();
            }

            public string GetCloudFilePath()
            {
                return mCloudFilePath;
            }

            public void SetBaseOffset(double xoffset, double yoffset, double zoffset)
            {
                mRuntimeBaseOffsetX = xoffset;
                mRuntimeBaseOffsetY = yoffset;
                mRuntimeBaseOffsetZ = zoffset;
            }

            /// <summary>
            /// Keeps a running range over every intensity passed in; call it once per imported
            /// point before the header is written.
            /// </summary>
            public void CheckIntensityMinMax(uint intensity)
            {
                IntensityMIN = Math.Min(IntensityMIN, (int)intensity);
                IntensityMAX = Math.Max(IntensityMAX, (int)intensity);
            }

            public int GetIntensityMIN()
            {
                return IntensityMIN;
            }

            public int GetIntensityMAX()
            {
                return IntensityMAX;
            }

            /// <summary>
            /// World to local: with base offset X 500000, an input of 500012.5 gives 12.5.
            /// </summary>
            public double TransformX(double xc)
            { 
                return xc - mRuntimeBaseOffsetX;
            }

            public double TransformY(double yc)
            {
                return yc - mRuntimeBaseOffsetY;
            }

            public double TransformZ(double zc)
            {
                return zc - mRuntimeBaseOffsetZ;
            }

            /// <summary>
            /// Product of the three axis counts; it is 0 if any axis count is still 0, such as
            /// before a header is read.
            /// </summary>
            public int GetTotalBoxCount()
            {
                return (BoxCountX * BoxCountY * BoxCountZ);
            }

            /// <summary>
            /// Iterates every box of the grid, whatever the filter; CreateActiveCloudBoxIterator
            /// covers only the filtered subset.
            /// </summary>
            public IteratorCloudBoxBase CreateCloudBoxIterator()
            {
                return new IteratorCloudBoxList(mInternalCloudBoxList, this);
            }

            public IteratorCloudBoxBase CreateActiveCloudBoxIterator()
            {
                return new IteratorCloudBoxList(mActiveCloudBoxListByFilter, this);
            }

            /// <summary>
            /// Returns the live list itself, so any change a caller makes alters the grid that
            /// GetBox indexes.
            /// </summary>
            public List<ICloudBox> GetInternalCloudBoxList()
            {
                return mInternalCloudBoxList;
            }

            /// <summary>
            /// The append position becomes the box's sequential index, so boxes must be added
            /// x-fastest, then y, then z to match GetSequentiellBoxIndex.
            /// </summary>
            public void AddBox(ICloudBox box)
            {
                mInternalCloudBoxList.Add(box);
                box.SetParentHeader(this);
            }

            public List<ICloudBox> GetActiveCloudBoxList()
            {
                return mActiveCloudBoxListByFilter;
            }

            public void ClearActiveCloudBoxList()
            {
                mActiveCloudBoxListByFilter.Clear();
            }

            /// <summary>
            /// No duplicate check; adding the same box twice lists it twice in the display list.
            /// </summary>
            public void AddActiveCloudBox(ICloudBox box)
            {
                mActiveCloudBoxListByFilter.Add(box);
            }

            /// <summary>
            /// Same list reference as GetInternalCloudBoxList.
            /// </summary>
            public List<ICloudBox> GetInternalBoxList()
            {
                return mInternalCloudBoxList;
            }

            /// <summary>
            /// Only boxes.Count is used; the result is a permutation of 0..Count-1 to index into
            /// boxes, and an empty list gives an empty array.
            /// </summary>
            public int[] ShuffleCloudBoxes<T>(IList<T> boxes, int step)
            {
                // Fisher-Yates with the step as seed, so a step always gives the same order.
                int[] order = Enumerable.Range(0, boxes.Count).ToArray();
                Random random = new Random(step);
                // Walks from the last slot down to 1 and swaps each with a random slot j in [0,
                // i]; slot 0 needs no pass because it could only swap with itself.
                for (int i = order.Length - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    int swap = order[i];
                    order[i] = order[j];
                    order[j] = swap;
                }
                return order;
            }

            /// <summary>
            /// A non-empty filter result wins; after ClearActiveCloudBoxList the whole grid is
            /// displayed again.
            /// </summary>
            public List<ICloudBox> GetDisplayCloudBoxList()
            {
                if ( mActiveCloudBoxListByFilter.Count > 0 )
                { 
                    return mActiveCloudBoxListByFilter;
                }
                return mInternalCloudBoxList;
            }

            public int GetBoxIndexByCoordinateX(double xc)
            {
                // Cell width is SizeX / BoxCountX. With MinX 0, size 100 and 4 boxes the width is
                // 25: x 60 gives 2.4, truncated to 2, and x equal to MaxX gives 4, clamped to 3.
                int retIndex = (int)((xc - mRuntimePointCloudExtents.MinX) / (mRuntimePointCloudExtents.GetSizeX() / (double)BoxCountX));
                // Clamping puts coordinates outside the extents into the nearest edge box instead
                // of returning an invalid index.
                if (retIndex < 0)
                {
                    retIndex = 0;
                }
                else if (retIndex >= BoxCountX)
                {
                    retIndex = BoxCountX - 1;
                }

                return retIndex;
            }

            public int GetBoxIndexByCoordinateY(double yc)
            {
                // Same mapping as the X axis, using the Y extents and BoxCountY.
                int retIndex = (int)((yc - mRuntimePointCloudExtents.MinY) / (mRuntimePointCloudExtents.GetSizeY() / (double)BoxCountY));
                if (retIndex < 0)
                {
                    retIndex = 0;
                }
                else if (retIndex >= BoxCountY)
                {
                    retIndex = BoxCountY - 1;
                }

                return retIndex;
            }
            public int GetBoxIndexByCoordinateZ(double zc)
            {
                // Same mapping as the X axis, using the Z extents and BoxCountZ.
                int retIndex = (int)((zc - mRuntimePointCloudExtents.MinZ) / (mRuntimePointCloudExtents.GetSizeZ() / (double)BoxCountZ));
                if (retIndex < 0)
                {
                    retIndex = 0;
                }
                else if (retIndex >= BoxCountZ)
                {
                    retIndex = BoxCountZ - 1;
                }

                return retIndex;
            }

            /// <summary>
            /// Deprecated. Should be moved to box.
            /// </summary>
            /// <param name="xindex"></param>
            /// <param name="yindex"></param>
            /// <param name="zindex"></param>
            /// <returns></returns>
            public int GetSequentiellBoxIndex(int xindex, int yindex, int zindex)
            {
                // x varies fastest, then y, then z. With BoxCountX 4 and BoxCountY 3, indices (2,
                // 1, 1) give 2 + 4 + 12 = 18.
                return xindex + (yindex * BoxCountX) + (zindex * BoxCountX * BoxCountY);
            }

            /// <summary>
            /// Coordinates must already be local (base offset removed), because the index is
            /// measured from the local point cloud extents.
            /// </summary>
            public ICloudBox GetBox(double xc, double yc, double zc)
            {
                int xindex = GetBoxIndexByCoordinateX(xc);
                int yindex = GetBoxIndexByCoordinateY(yc);
                int zindex = GetBoxIndexByCoordinateZ(zc);
                return mInternalCloudBoxList[GetSequentiellBoxIndex(xindex, yindex, zindex)];
            }

            /// <summary>
            /// Same lookup as the overload above, but it also returns the per-axis indices for
            /// grid-neighbour work.
            /// </summary>
            public ICloudBox GetBox(double xc, double yc, double zc, out int indexX, out int indexY, out int indexZ)
            {
                indexX = GetBoxIndexByCoordinateX(xc);
                indexY = GetBoxIndexByCoordinateY(yc);
                indexZ = GetBoxIndexByCoordinateZ(zc);
                return mInternalCloudBoxList[GetSequentiellBoxIndex(indexX, indexY, indexZ)];
            }

            /// <summary>
            /// The order of the Add calls in each branch is the on-disk layout; reordering or
            /// inserting fields breaks reading of existing headers of that version.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                // Version 3 is declared as the current layout; the branch below follows the
                // callback's SerializationVersion.
                cb.HandleVersion(3);

                if (cb.SerializationVersion == 3)
                {
                    cb.AddInt(ref mSerializationVersion);
                    CoordinateDataType = (CoordinateDataTypeDef)cb.AddEnum((int)CoordinateDataType);
                    // Each property is assigned back from its Add call so one statement list
                    // serves both reading and writing; version 3 differs from 2 only by these six
                    // LAS values.
                    LasOffsetX = cb.AddDouble(LasOffsetX);
                    LasOffsetY = cb.AddDouble(LasOffsetY);
                    LasOffsetZ = cb.AddDouble(LasOffsetZ);
                    LasScaleX = cb.AddDouble(LasScaleX);
                    LasScaleY = cb.AddDouble(LasScaleY);
                    LasScaleZ = cb.AddDouble(LasScaleZ);
                    BaseOffsetX = cb.AddDouble(BaseOffsetX);
                    BaseOffsetY = cb.AddDouble(BaseOffsetY);
                    BaseOffsetZ = cb.AddDouble(BaseOffsetZ);
                    cb.AddLong(ref mRuntimePointCountComplete);
                    BoxCountX = cb.AddInt(BoxCountX);
                    BoxCountY = cb.AddInt(BoxCountY);
                    BoxCountZ = cb.AddInt(BoxCountZ);
                    IntensityMIN = cb.AddInt(IntensityMIN);
                    IntensityMAX = cb.AddInt(IntensityMAX);
                    cb.AddObject(mRuntimePointCloudExtents);

                    cb.AddGenericObjectList(mInternalCloudBoxList);
                }
                else if (cb.SerializationVersion == 2)
                {
                    // Version 2 layout: like version 3 without the LAS offset and scale, which
                    // keep their current values when such a file is read.
                    cb.AddInt(ref mSerializationVersion);
                    CoordinateDataType = (CoordinateDataTypeDef)cb.AddEnum((int)CoordinateDataType);
                    BaseOffsetX = cb.AddDouble(BaseOffsetX);
                    BaseOffsetY = cb.AddDouble(BaseOffsetY);
                    BaseOffsetZ = cb.AddDouble(BaseOffsetZ);
                    cb.AddLong(ref mRuntimePointCountComplete);
                    BoxCountX = cb.AddInt(BoxCountX);
                    BoxCountY = cb.AddInt(BoxCountY);
                    BoxCountZ = cb.AddInt(BoxCountZ);
                    IntensityMIN = cb.AddInt(IntensityMIN);
                    IntensityMAX = cb.AddInt(IntensityMAX);
                    cb.AddObject(mRuntimePointCloudExtents);

                    cb.AddGenericObjectList(mInternalCloudBoxList);
                }
                else if (cb.SerializationVersion == 1)
                {
                        /// old version.
                        /// Just to avoud that old files can not be opened.

                        cb.AddInt(ref mSerializationVersion);
                        // Version 1 has no intensity range, so IntensityMIN and IntensityMAX keep
                        // their initial values after reading such a file.
                        CoordinateDataType = (CoordinateDataTypeDef)cb.AddEnum((int)CoordinateDataType);
                        BaseOffsetX = cb.AddDouble(BaseOffsetX);
                        BaseOffsetY = cb.AddDouble(BaseOffsetY);
                        BaseOffsetZ = cb.AddDouble(BaseOffsetZ);
                        cb.AddLong(ref mRuntimePointCountComplete);
                        BoxCountX = cb.AddInt(BoxCountX);
                        BoxCountY = cb.AddInt(BoxCountY);
                        BoxCountZ = cb.AddInt(BoxCountZ);
                        cb.AddObject((SerializationInterface)mRuntimePointCloudExtents);

                        cb.AddGenericObjectList(mInternalCloudBoxList);
                }

                // Deserialized boxes have no parent link yet, so it is restored here; the cast
                // requires every box in the list to be a FileCloudBox, otherwise an
                // InvalidCastException is thrown.
                if ( cb.IsReadMode() )
                { 
                    foreach ( ICloudBox bi in mInternalCloudBoxList )
                    { 
                        ((FileCloudBox)bi).ParentHeader = this;
                    }
                }
            }
        }

        /// <summary>
        /// Container for data writing to a temporary cache file.
        /// This is needed cause a cloud files may not be easy to read complete or there could be a large data count.
        /// As cache every box have this own temporary cache file.
        /// </summary>
        public class ImportFileContainer : IDisposable
        {
            /// <summary>
            /// Null while no file is open; OpenFile, CloseFile and CloseAndRemoveFile all test for
            /// null to decide what to do.
            /// </summary>
            private BinaryWriter mFileWriter;
            private string mFilePath = string.Empty;

            public ImportFileContainer()
            { 
            }

            public string FilePath
            {
                get
                {
                    return mFilePath;
                }
                set
                {
                    mFilePath = value;
                }
            }

            public BinaryWriter FileWriter
            {
                get
                {
                    return mFileWriter;
                }
                set
                {
                    mFileWriter = value;
                }
            }

            /// <summary>
            /// FilePath must be set first. FileMode.Create truncates an existing file, and a second
            /// call while a writer is open does nothing.
            /// </summary>
            public void OpenFile()
            {
                if (FileWriter == null)
                {
                    FileWriter = new BinaryWriter(File.Open(FilePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite));
                }
            }

            /// <summary>
            /// Closes the writer but keeps the file on disk; safe to call when nothing is open.
            /// </summary>
            public void CloseFile()
            {
                if (FileWriter == null)
                {
                    return;
                }

                FileWriter.Close();
                FileWriter = null;
            }

            /// <summary>
            /// Returns early when no writer is open, so a file already closed with CloseFile is
            /// left on disk.
            /// </summary>
            public void CloseAndRemoveFile()
            {
                if (FileWriter == null)
                {
                    return;
                }

                FileWriter.Close();
                FileWriter = null;
                File.Delete(FilePath);
            }

            /// <summary>
            /// Disposing deletes the cache file, so keep the container alive, or call CloseFile
            /// first, while the data is still needed.
            /// </summary>
            public void Dispose()
            {
                CloseAndRemoveFile();
            }
        }
    }
}
