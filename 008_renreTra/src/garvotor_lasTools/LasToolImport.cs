/*
 * Reads point records from a binary file whose header fields are taken from fixed byte positions.
 * OpenFile checks the four-byte signature and reads the version, point data offset, format, record
 * length, count, scales, offsets and extents. It rejects files with bit 7 of the format set or
 * with an unknown format. It then moves to the first record. ReadPoint reads one record per call
 * until the header count is reached. GetExtents and GetPointCount return the stored header values.
 */
using System;
using System.IO;
using System.Text;

namespace garvotor_lasTools
{
    /// <summary>
    /// Reads the point records of an uncompressed LAS file (versions 1.0 to 1.4, point formats
    /// 0 to 3 and 6 to 8). A compressed LAZ file does not open.
    /// </summary>
    public class LasToolImport : IDisposable
    {
        private BinaryReader _reader;
        private double _scaleX, _scaleY, _scaleZ;
        private double _offsetX, _offsetY, _offsetZ;
        private double _minX, _minY, _minZ, _maxX, _maxY, _maxZ;
        private long _pointCount;
        private long _pointsRead;
        private int _pointFormat;
        private int _recordLength;
        private long _pointDataOffset;

        public bool OpenFile(string filename)
        {
            CloseFile();
            try
            {
                _reader = new BinaryReader(File.OpenRead(filename));
                if (Encoding.ASCII.GetString(_reader.ReadBytes(4)) != "LASF")
                {
                    CloseFile();
                    return false;
                }
                // The version bytes follow the 4-byte signature, two 2-byte fields and the 16-byte
                // project id: 4 + 2 + 2 + 16 = 24.
                _reader.BaseStream.Position = 24;
                byte versionMajor = _reader.ReadByte();
                byte versionMinor = _reader.ReadByte();
                _reader.BaseStream.Position = 96;
                _pointDataOffset = _reader.ReadUInt32();
                // The count of variable length records is skipped; the point data offset already
                // jumps past them.
                _reader.ReadUInt32();
                _pointFormat = _reader.ReadByte();
                _recordLength = _reader.ReadUInt16();
                _pointCount = _reader.ReadUInt32();
                // Byte 131 follows the five 4-byte by-return counts, where the scales start.
                _reader.BaseStream.Position = 131;
                _scaleX = _reader.ReadDouble(); _scaleY = _reader.ReadDouble(); _scaleZ = _reader.ReadDouble();
                _offsetX = _reader.ReadDouble(); _offsetY = _reader.ReadDouble(); _offsetZ = _reader.ReadDouble();
                _maxX = _reader.ReadDouble(); _minX = _reader.ReadDouble();
                _maxY = _reader.ReadDouble(); _minY = _reader.ReadDouble();
                _maxZ = _reader.ReadDouble(); _minZ = _reader.ReadDouble();
                // For version 1.4 and later the 32-bit count may be 0, and the 64-bit count at
                // byte 247 is used instead.
                if (versionMajor == 1 && versionMinor >= 4 && _pointCount == 0)
                {
                    _reader.BaseStream.Position = 247;
                    _pointCount = (long)_reader.ReadUInt64();
                }
                // Bit 7 of the format marks LAZ compression; those records cannot be read here.
                if ((_pointFormat & 0x80) != 0 || RgbPosition() == -2)
                {
                    CloseFile();
                    return false;
                }
                _pointsRead = 0;
                // Seeking to the stored offset skips any data between the header and the first
                // record.
                _reader.BaseStream.Position = _pointDataOffset;
                return true;
            }
            catch (IOException)
            {
                // A file shorter than the header raises EndOfStreamException, which derives from
                // IOException and is therefore handled here. Other exceptions reach the caller.
                CloseFile();
                return false;
            }
        }

        /// <summary>
        /// Position of the colour in a record, -1 for formats without colour, -2 for formats that
        /// are not read.
        /// </summary>
        private int RgbPosition()
        {
            switch (_pointFormat)
            {
                // Offsets count 12 bytes of coordinates, 2 of intensity, 4 single-byte fields and
                // 2 of point source, which is 20 for format 2. An 8-byte time adds up to 28, and
                // the 30-byte base of the newer formats gives 30.
                case 0: case 1: case 4: case 6: case 9: return -1;
                case 2: return 20;
                case 3: case 5: return 28;
                case 7: case 8: case 10: return 30;
                default: return -2;
            }
        }

        public void GetExtents(ref double minx, ref double miny, ref double minz, ref double maxx, ref double maxy, ref double maxz,
            ref double offsetx, ref double offsety, ref double offsetz, ref double scalex, ref double scaley, ref double scalez)
        {
            minx = _minX; miny = _minY; minz = _minZ;
            maxx = _maxX; maxy = _maxY; maxz = _maxZ;
            offsetx = _offsetX; offsety = _offsetY; offsetz = _offsetZ;
            scalex = _scaleX; scaley = _scaleY; scalez = _scaleZ;
        }

        /// <summary>
        /// For version 1.4 files this may be the 64-bit value read in OpenFile.
        /// </summary>
        public long GetPointCount()
        {
            return _pointCount;
        }

        /// <summary>
        /// Reads the next point: coordinates with scale and offset applied, the 16-bit colour
        /// (0 without colour) and the intensity. False after the last point.
        /// </summary>
        public bool ReadPoint(ref double x, ref double y, ref double z, ref ushort r, ref ushort g, ref ushort b, ref ushort intensity)
        {
            if (_reader == null || _pointsRead >= _pointCount)
            {
                return false;
            }
            // The whole record length from the header is consumed, so bytes beyond the fields used
            // here are skipped.
            byte[] record = _reader.ReadBytes(_recordLength);
            if (record.Length < _recordLength)
            {
                // A truncated last record ends reading without being counted.
                return false;
            }
            _pointsRead++;
            // For example, a raw value of 123 with scale 0.01 and offset 1000 gives 1001.23.
            x = BitConverter.ToInt32(record, 0) * _scaleX + _offsetX;
            y = BitConverter.ToInt32(record, 4) * _scaleY + _offsetY;
            z = BitConverter.ToInt32(record, 8) * _scaleZ + _offsetZ;
            // Intensity is at byte 12 in every format handled here.
            intensity = BitConverter.ToUInt16(record, 12);
            int rgb = RgbPosition();
            if (rgb >= 0)
            {
                r = BitConverter.ToUInt16(record, rgb);
                g = BitConverter.ToUInt16(record, rgb + 2);
                b = BitConverter.ToUInt16(record, rgb + 4);
            }
            else
            {
                // Formats without colour report black.
                r = g = b = 0;
            }
            return true;
        }

        public void CloseFile()
        {
            // This runs on partial opens too, and a null reader is skipped.
            _reader?.Dispose();
            _reader = null;
        }

        public void Dispose()
        {
            CloseFile();
        }
    }
}
