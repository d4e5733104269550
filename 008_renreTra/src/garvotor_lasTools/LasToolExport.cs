/*
 * Writes point records to a binary file with a fixed 227-byte header and 26-byte records. OpenFile
 * stores the extents, offsets and scales and writes a provisional header with a point count of 0.
 * WritePoint appends one record per call, turning each coordinate into an integer by offset and
 * scale. CloseFile writes the header again with the final count, so a file that is never closed
 * keeps a count of 0. Dispose only calls CloseFile.
 */
using System;
using System.IO;
using System.Text;

namespace garvotor_lasTools
{
    /// <summary>
    /// Writes an uncompressed LAS 1.2 file with point format 2 (coordinates, intensity, 16-bit
    /// colour).
    /// </summary>
    public class LasToolExport : IDisposable
    {
        private const int HeaderSize = 227;
        private const int RecordLength = 26;

        private BinaryWriter _writer;
        private double _scaleX, _scaleY, _scaleZ;
        private double _offsetX, _offsetY, _offsetZ;
        private double _minX, _minY, _minZ, _maxX, _maxY, _maxZ;
        private uint _pointCount;

        /// <summary>
        /// Creates the file. A scale of 0 is replaced by 0.001, so every coordinate can be stored.
        /// </summary>
        public bool OpenFile(string filename, double minx, double miny, double minz, double maxx, double maxy, double maxz,
            double offsetx, double offsety, double offsetz, double scalex, double scaley, double scalez)
        {
            // Any file still open on this instance is finished first, so its header gets its real
            // count.
            CloseFile();
            try
            {
                _writer = new BinaryWriter(File.Create(filename));
            }
            catch (IOException)
            {
                // The writer stays null here, so later WritePoint calls return false.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            _minX = minx; _minY = miny; _minZ = minz;
            _maxX = maxx; _maxY = maxy; _maxZ = maxz;
            _offsetX = offsetx; _offsetY = offsety; _offsetZ = offsetz;
            // A zero scale would make WritePoint divide by zero, so 0.001 takes its place.
            _scaleX = scalex == 0 ? 0.001 : scalex;
            _scaleY = scaley == 0 ? 0.001 : scaley;
            _scaleZ = scalez == 0 ? 0.001 : scalez;
            _pointCount = 0;
            WriteHeader();
            return true;
        }

        public bool WritePoint(double x, double y, double z, ushort r, ushort g, ushort b, ushort intensity)
        {
            if (_writer == null)
            {
                return false;
            }
            // For example, x 1000.1234 with offset 1000 and scale 0.001 gives 123.4, stored as
            // 123. Math.Round rounds halves to the even neighbour, so 0.5 becomes 0.
            _writer.Write((int)Math.Round((x - _offsetX) / _scaleX));
            _writer.Write((int)Math.Round((y - _offsetY) / _scaleY));
            _writer.Write((int)Math.Round((z - _offsetZ) / _scaleZ));
            _writer.Write(intensity);
            // Return number 1 sits in the low three bits and the number of returns in the next
            // three, so 1 + 1 * 8 = 9.
            _writer.Write((byte)0x09);  // return 1 of 1
            _writer.Write((byte)0);     // classification
            _writer.Write((sbyte)0);    // scan angle
            _writer.Write((byte)0);     // user data
            _writer.Write((ushort)0);   // point source
            _writer.Write(r);
            _writer.Write(g);
            _writer.Write(b);
            _pointCount++;
            return true;
        }

        private void WriteHeader()
        {
            // The header is always written from byte 0, which lets CloseFile overwrite the
            // provisional one in place.
            _writer.Seek(0, SeekOrigin.Begin);
            _writer.Write(Encoding.ASCII.GetBytes("LASF"));
            _writer.Write((ushort)0);         // file source
            _writer.Write((ushort)0);         // global encoding
            _writer.Write(new byte[16]);      // project id
            _writer.Write((byte)1);
            _writer.Write((byte)2);
            _writer.Write(new byte[32]);      // system identifier
            byte[] software = new byte[32];
            Encoding.ASCII.GetBytes("renreTra").CopyTo(software, 0);
            _writer.Write(software);
            // The date is taken again on each write, so the stored day and year are those of
            // closing.
            _writer.Write((ushort)DateTime.Now.DayOfYear);
            _writer.Write((ushort)DateTime.Now.Year);
            _writer.Write((ushort)HeaderSize);
            _writer.Write((uint)HeaderSize);  // offset to point data
            _writer.Write((uint)0);           // variable length records
            _writer.Write((byte)2);           // point format
            _writer.Write((ushort)RecordLength);
            // This is 0 when the file is opened and the final number once CloseFile runs.
            _writer.Write(_pointCount);
            _writer.Write(_pointCount);       // points by return: all first returns
            // These are the remaining four by-return counts, all zero.
            _writer.Write(new byte[16]);
            _writer.Write(_scaleX); _writer.Write(_scaleY); _writer.Write(_scaleZ);
            _writer.Write(_offsetX); _writer.Write(_offsetY); _writer.Write(_offsetZ);
            // Each axis is stored maximum first, then minimum.
            _writer.Write(_maxX); _writer.Write(_minX);
            _writer.Write(_maxY); _writer.Write(_minY);
            _writer.Write(_maxZ); _writer.Write(_minZ);
        }

        /// <summary>
        /// Writes the final point count into the header and closes the file.
        /// </summary>
        public void CloseFile()
        {
            if (_writer == null)
            {
                return;
            }
            // The end of the point data is remembered, so the stream returns there after the
            // header is rewritten.
            long end = _writer.BaseStream.Position;
            WriteHeader();
            _writer.Seek((int)end, SeekOrigin.Begin);
            _writer.Dispose();
            _writer = null;
        }

        public void Dispose()
        {
            CloseFile();
        }
    }
}
