/*
 * Iterates the points of a memory-mapped point file one fixed-size record at a time.
 * IteratorCloudPointBase holds the current point's coordinates, display and original colours,
 * intensity and filter index, with write and Transform hooks that do nothing by default.
 * IteratorCloudBoxPointMemoryFile walks the points of one box from its FilePosition and hands
 * decoding and writing to the mapping's format reader/writer, while IteratorCloudPointMemoryFile
 * walks the whole cloud from the first box's FilePosition and decodes records itself. Both read
 * the point at the current index on construction and on each in-range step.
 */
using System.Linq;
using renreTra.DataStructures;
using galnono;

namespace renreTra.MemoryFile
{
    public class IteratorCloudPointBase : IteratorBase, ICloudPoint
    {
        public IteratorCloudPointBase()
        {
        }

        /// <summary>
        /// Record size is 3 * 4 + 6 = 18 bytes; point n starts n * 18 bytes after the start of its
        /// run.
        /// </summary>
        protected const int _pointDataSize = sizeof(float) * 3 + sizeof(byte) * 6;

        private float m_X;
        private float m_Y;
        private float m_Z;

        public float X { get => m_X; set => m_X = value; }
        public float Y { get => m_Y; set => m_Y = value; }
        public float Z { get => m_Z; set => m_Z = value; }

        private byte m_ColorR;
        private byte m_ColorG;
        private byte m_ColorB;

        private byte m_ColorOriginalR;
        private byte m_ColorOriginalG;
        private byte m_ColorOriginalB;

        /// <summary>
        /// IteratorCloudPointMemoryFile.ReadData never fills Intensity or FilterIndex, so on that
        /// iterator they keep whatever was last assigned.
        /// </summary>
        private ushort m_Intensity;
        private ushort m_FilterIndex;

        public byte ColorR { get => m_ColorR; set => m_ColorR = value; }
        public byte ColorG { get => m_ColorG; set => m_ColorG = value; }
        public byte ColorB { get => m_ColorB; set => m_ColorB = value; }
        public byte OriginalColorR
        {
            get => m_ColorOriginalR;
            set => m_ColorOriginalR = value;
        }

        public byte OriginalColorG
        {
            get => m_ColorOriginalG;
            set => m_ColorOriginalG = value;
        }

        public byte OriginalColorB
        {
            get => m_ColorOriginalB;
            set => m_ColorOriginalB = value;
        }
        public ushort Intensity { get => m_Intensity; set => m_Intensity = value; }
        public ushort FilterIndex { get => m_FilterIndex; set => m_FilterIndex = value; }

        public virtual long GetPointStartFilePosition()
        {
            return 0;
        }

        /// <summary>
        /// Copies the measured colour into the display colour of the current point.
        /// </summary>
        public void ResetColorToOriginal()
        {
            m_ColorR = m_ColorOriginalR;
            m_ColorG = m_ColorOriginalG;
            m_ColorB = m_ColorOriginalB;
        }

        /// <summary>
        /// Where a subclass does not override these hooks, edits to the properties stay in memory
        /// only; IteratorCloudPointMemoryFile, of the three write hooks, overrides only
        /// WriteDataCoordinates.
        /// </summary>
        public virtual void WriteDataCoordinates()
        {
        }

        public virtual void WriteDataColors()
        {
        }

        public virtual void WriteFilterIndex()
        {
        }

        public virtual void Transform(transformationDefinitionMoveRotateScale2D transform)
        {
        }
    }

    public class IteratorCloudBoxPointMemoryFile : IteratorCloudPointBase
    {
        /// <summary>
        /// If the box has points, point 0 is read at once, so the properties are valid without
        /// calling Start.
        /// </summary>
        public IteratorCloudBoxPointMemoryFile(FileCloudBox box, ICloudHeader header)
        {
            CloudHeader = (FileHeader)header;
            CloudBox = box;
            CurrentFilePosition = box.FilePosition;
            if (!IsEndOfIteration())
            {
                ReadData();
            }
        }

        private FileHeader m_CloudHeader;

        public FileHeader CloudHeader
        {
            get => m_CloudHeader;
            set => m_CloudHeader = value;
        }

        private FileCloudBox m_CloudBox;

        public FileCloudBox CloudBox
        {
            get => m_CloudBox;
            set => m_CloudBox = value;
        }

        private int m_CurrentIndex;

        public int CurrentIndex { get => m_CurrentIndex; set => m_CurrentIndex = value; }

        private long m_CurrentFilePosition;

        public long CurrentFilePosition
        {
            get => m_CurrentFilePosition;
            set => m_CurrentFilePosition = value;
        }

        private long m_CurrentPointStartFilePosition;

        public long CurrentPointStartFilePosition
        {
            get => m_CurrentPointStartFilePosition;
            set => m_CurrentPointStartFilePosition = value;
        }

        /// <summary>
        /// Unlike the constructor, Start does not read point 0; the properties keep the point
        /// loaded before until a step or StartWithIndex reads one.
        /// </summary>
        public override void Start()
        {
            CurrentIndex = 0;
            CurrentFilePosition = CloudBox.FilePosition;
        }

        /// <summary>
        /// Past the end nothing is read, so the properties keep the last point loaded.
        /// </summary>
        public override int StepNext(int step = 1)
        {
            CurrentIndex += step;
            if (CurrentIndex < CloudBox.BoxPointCount)
            {
                ReadData();
            }
            return CurrentIndex;
        }

        /// <summary>
        /// Reads only the first byte of the target record and loads nothing into the properties, so
        /// X, Y, Z and the colours still describe the previous point.
        /// </summary>
        public override int StepNextAndReadOneByte(int step)
        {
            CurrentIndex += step;
            if (CurrentIndex < CloudBox.BoxPointCount)
            {
                ReadOneByte();
            }
            return CurrentIndex;
        }

        /// <summary>
        /// The check is against BoxPointCount, so jumping to the last point loads its data too.
        /// </summary>
        public override int StartWithIndex(int index)
        {
            CurrentIndex = index;
            if (CurrentIndex < CloudBox.BoxPointCount)
            {
                ReadData();
            }
            return CurrentIndex;
        }

        public override long GetPointStartFilePosition()
        {
            return CurrentPointStartFilePosition;
        }

        public override void ReadData()
        {
            // Decoding is handed to the mapping's format reader/writer, which gets this iterator
            // itself; the record layout is not fixed in this class.
            m_CloudHeader.FileMapping._formatReaderWriter.ReadData(this);
        }

        public override void ReadOneByte()
        {
            // E.g. CurrentIndex 10 reads the byte at CurrentFilePosition + 180.
            long position = CurrentFilePosition + (CurrentIndex * _pointDataSize);
            // The byte is discarded; only the access to the record is wanted.
            byte okBecauseWeDontWantTheData = m_CloudHeader.FileMapping.ReadByte(ref position);
        }

        public override void WriteDataCoordinates()
        {
            m_CloudHeader.FileMapping._formatReaderWriter.WriteDataCoordinates(this);
        }

        public override void WriteDataColors()
        {
            m_CloudHeader.FileMapping._formatReaderWriter.WriteDataColors(this);
        }

        public override void WriteFilterIndex()
        {
            m_CloudHeader.FileMapping._formatReaderWriter.WriteFilterIndex(this);
        }


        public override void Transform(transformationDefinitionMoveRotateScale2D transform)
        {
            // Works in double and narrows back to float, so results keep only float precision;
            // nothing reaches the file until WriteDataCoordinates.
            double tX = X; double tY = Y; double tZ = Z;
            transform.Transform(ref tX, ref tY, ref tZ);
            
            X = (float)tX;
            Y = (float)tY;
            Z = (float)tZ;
        }

        public override bool IsEndOfIteration()
        {
            return CurrentIndex >= CloudBox.BoxPointCount;
        }
    }

    /// <summary>
    /// Treats the cloud as one contiguous run of 18-byte records starting at the first box's
    /// FilePosition, so point n is read at that position + n * 18 whatever box holds it.
    /// </summary>
    public class IteratorCloudPointMemoryFile : IteratorCloudPointBase
    {
        private renreTra.DataStructures.ISinglePointCloud m_PointFile;

        long m_TotalCoords;
        FileHeader m_FileHeader;
        int m_CurrentIndex;

        /// <summary>
        /// m_StartPointPosition is the fixed origin; m_CoordStartPointPosition is the base every
        /// read and write uses, and Start resets it to the origin.
        /// </summary>
        long m_StartPointPosition;
        long m_CoordStartPointPosition;

        /// <summary>
        /// The cloud's header must be a FileHeader, and First() throws InvalidOperationException if
        /// its box list is empty; the point count is taken once here, so IsEndOfIteration uses that
        /// fixed total.
        /// </summary>
        public IteratorCloudPointMemoryFile(ISinglePointCloud pointcloud)
        {
            m_PointFile = pointcloud;
            m_FileHeader = (FileHeader)m_PointFile.InternalCloudHeader;
            m_TotalCoords = m_PointFile.GetPointCount();
            m_StartPointPosition = m_CoordStartPointPosition = m_FileHeader.GetInternalBoxList().First().FilePosition;
            if (!IsEndOfIteration())
            {
                ReadData();
            }
        }

        public override void Start()
        {
            m_CurrentIndex = 0;
            m_CoordStartPointPosition = m_StartPointPosition;
        }

        public override int StepNext(int step = 1)
        {
            m_CurrentIndex += step;
            if (m_CurrentIndex < m_TotalCoords)
            {
                ReadData();
            }
            return m_CurrentIndex;
        }

        public override int StepNextAndReadOneByte(int step)
        {
            m_CurrentIndex += step;
            if (m_CurrentIndex < m_TotalCoords)
            {
                ReadOneByte();
            }
            return m_CurrentIndex;
        }

        public override int StartWithIndex(int index)
        {
            m_CurrentIndex = index;
            if (m_CurrentIndex < m_TotalCoords)
            {
                ReadData();
            }
            return m_CurrentIndex;
        }

        public override void ReadData()
        {
            // The product is computed in long, so it does not overflow for clouds larger than
            // roughly 119 million points.
            long readerPosition = m_CoordStartPointPosition + ((long)m_CurrentIndex * _pointDataSize);
            // Every read takes the same readerPosition by ref, so each must advance it past its
            // value for the fields to line up: X, Y, Z as floats, then original R, G, B, then
            // display R, G, B.
            X = m_FileHeader.FileMapping.ReadFloat(ref readerPosition);
            Y = m_FileHeader.FileMapping.ReadFloat(ref readerPosition);
            Z = m_FileHeader.FileMapping.ReadFloat(ref readerPosition);
            OriginalColorR = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
            OriginalColorG = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
            OriginalColorB = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
            ColorR = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
            ColorG = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
            ColorB = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
        }

        public override void ReadOneByte()
        {
            long readerPosition = m_CoordStartPointPosition + (m_CurrentIndex * _pointDataSize);
            byte okBecauseWeDontWantTheData = m_FileHeader.FileMapping.ReadByte(ref readerPosition);
        }

        public override void WriteDataCoordinates()
        {
            // Rewrites only the first 12 bytes of the record; the six colour bytes after the
            // coordinates keep their stored values.
            long readerPosition = m_CoordStartPointPosition + (m_CurrentIndex * _pointDataSize);
            m_FileHeader.FileMapping.WriteFloat(ref readerPosition, X);
            m_FileHeader.FileMapping.WriteFloat(ref readerPosition, Y);
            m_FileHeader.FileMapping.WriteFloat(ref readerPosition, Z);
        }

        /// <summary>
        /// As in the box iterator, the result keeps only float precision, and only
        /// WriteDataCoordinates stores it.
        /// </summary>
        public override void Transform(transformationDefinitionMoveRotateScale2D transform)
        {
            double tX = X; double tY = Y; double tZ = Z;
            transform.Transform(ref tX, ref tY, ref tZ);

            X = (float)tX;
            Y = (float)tY;
            Z = (float)tZ;
        }

        public override bool IsEndOfIteration()
        {
            return m_CurrentIndex >= m_TotalCoords;
        }
    }
}
