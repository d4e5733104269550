using System;
using System.Collections.Generic;
using System.IO;

// Fast header-only GeoTIFF reader.
// Reads only the IFD and GeoTIFF tags (PixelScale, TiePoints, GeoKeyDirectory, or ModelTransformation)
// plus ImageWidth/ImageHeight.
namespace melvoRio
{
    public static class GeoTiffMetaData
    {
        public static GeoTiffTags Read(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                var r = new EndianReader(fs);

                // Byte order mark
                byte[] bom = r.ReadRaw(2);
                // The byte order must be set before any multi-byte read, since every later value
                // depends on it.
                if (bom[0] == (byte)'I' && bom[1] == (byte)'I') r.LittleEndian = true;
                else if (bom[0] == (byte)'M' && bom[1] == (byte)'M') r.LittleEndian = false;
                else throw new InvalidDataException("Not a TIFF file");

                // Magic number: 42 for standard TIFF,  43 for BigTIFF (offsets are 64-bit)
                if (r.ReadUInt16() != 42)
                    throw new InvalidDataException("Not a standard TIFF (BigTIFF not supported here)");

                // Offsets are 32-bit here, so only the first IFD is read; further images or
                // overviews are ignored.
                uint ifdOffset = r.ReadUInt32();
                var ifd = ReadIfd(r, ifdOffset);

                var tags = new GeoTiffTags
                {
                    IsGeoTiff = ifd.ContainsKey(34735),       // GeoKeyDirectory
                    Width = (int)GetScalar(r, ifd, 256),      // ImageWidth
                    Height = (int)GetScalar(r, ifd, 257)      // ImageLength
                };

                double[] pixelScale = GetDoubles(r, ifd, 33550); // ModelPixelScale
                double[] modelTrans = GetDoubles(r, ifd, 34264); // ModelTransformation
                double[] tiePoints = GetDoubles(r, ifd, 33922);  // ModelTiepoint
                ushort[] geoKeys = GetShorts(r, ifd, 34735);     // GeoKeyDirectory

                // Null when neither a full 16-value matrix nor a tie point with pixel scale is
                // present.
                tags.GeoTransform = BuildGeoTransform(modelTrans, pixelScale, tiePoints);
                tags.EpsgCode = ReadEpsg(geoKeys);
                return tags;
            }
        }

        private static Dictionary<int, IfdEntry> ReadIfd(EndianReader r, long offset)
        {
            r.Seek(offset);
            // The entry count is 16-bit, so one IFD holds at most 65535 entries.
            int count = r.ReadUInt16();
            var dict = new Dictionary<int, IfdEntry>(count);
            for (int i = 0; i < count; i++)
            {
                int tag = r.ReadUInt16();
                var e = new IfdEntry
                {
                    Type = r.ReadUInt16(),
                    Count = r.ReadUInt32(),
                    ValueFieldPos = r.Position
                };
                // Every entry is 12 bytes, so skipping the value field leaves the reader at the
                // next entry's tag.
                r.Skip(4); // skip the 4 bytes that hold the offset/inline value
                // Keeping only the first entry for a tag makes later duplicates ignored rather
                // than overwriting it.
                if (!dict.ContainsKey(tag)) dict[tag] = e; // first occurrence wins
            }
            return dict;
        }

        // When the value count * unit size <= 4 bytes, TIFF stores it inline in the 4-byte
        // value/offset field.  Otherwise the field holds a file offset.
        private static long DataOffset(EndianReader r, IfdEntry e)
        {
            // Any type not listed counts as 1 byte, which is only right for BYTE, ASCII and
            // similar one-byte types.
            int unitSize =
                e.Type == 3 ? 2 :   // SHORT
                e.Type == 4 ? 4 :   // LONG
                e.Type == 12 ? 8 :   // DOUBLE
                1;

            // Values of 4 bytes or fewer sit in the entry itself, so the field's own position is
            // returned; e.g. one LONG (4) or two SHORTs (2×2) are inline, while one DOUBLE (8)
            // always lives at an offset.
            if ((long)e.Count * unitSize <= 4) return e.ValueFieldPos;

            r.Seek(e.ValueFieldPos);
            return r.ReadUInt32();
        }

        private static double[] GetDoubles(EndianReader r, Dictionary<int, IfdEntry> ifd, int tag)
        {
            if (!ifd.TryGetValue(tag, out var e) || e.Type != 12) return null;
            r.Seek(DataOffset(r, e));
            // Checking the remaining length before allocating stops a huge Count in a corrupt file
            // from creating a giant array.
            EnsureAvailable(r, (long)e.Count * 8);
            var arr = new double[e.Count];
            for (int i = 0; i < e.Count; i++) arr[i] = r.ReadDouble();
            return arr;
        }

        private static ushort[] GetShorts(EndianReader r, Dictionary<int, IfdEntry> ifd, int tag)
        {
            if (!ifd.TryGetValue(tag, out var e) || e.Type != 3) return null;
            r.Seek(DataOffset(r, e));
            EnsureAvailable(r, (long)e.Count * 2);
            var arr = new ushort[e.Count];
            for (int i = 0; i < e.Count; i++) arr[i] = r.ReadUInt16();
            return arr;
        }

        // Throws if fewer than the given number of bytes remain after the current position.
        private static void EnsureAvailable(EndianReader r, long bytes)
        {
            // A zero count never throws, so an empty tag yields an empty array.
            if (bytes > 0 && bytes > r.Length - r.Position)
                throw new EndOfStreamException();
        }

        // Reads a scalar LONG or SHORT tag (e.g. ImageWidth might be either).
        private static long GetScalar(EndianReader r, Dictionary<int, IfdEntry> ifd, int tag)
        {
            if (!ifd.TryGetValue(tag, out var e)) return 0;
            // Inline SHORT and LONG values start at the first bytes of the value field, so reading
            // from its position works in either byte order.
            r.Seek(e.ValueFieldPos);
            if (e.Type == 3) return r.ReadUInt16(); // SHORT
            if (e.Type == 4) return r.ReadUInt32(); // LONG
            return 0;
        }

        // Returns a 6-element GDAL-style geo-transform (x_min, pixel_w, 0, y_max, 0, -pixel_h).
        private static double[] BuildGeoTransform(double[] modelTrans,
                                                   double[] pixelScale,
                                                   double[] tiePoints)
        {
            // ModelTransformation: 4×4 row-major, most general
            if (modelTrans != null && modelTrans.Length == 16)
            {
                // Row-major indices 3 and 7 are the X and Y translations, 0 and 1 the first row's
                // scale and skew, 4 and 5 the second row's.
                return new double[]
                {
                    modelTrans[3],  // x_min
                    modelTrans[0],  // pixel_width
                    modelTrans[1],  // 0 skew
                    modelTrans[7],  // y_max
                    modelTrans[4],  // 0 skew
                    modelTrans[5]   // negative for north-up
                };
            }

            // TiePoint + PixelScale: the most common combination for north-up imagery
            if (pixelScale != null && pixelScale.Length >= 2 && tiePoints != null && tiePoints.Length >= 6)
            {
                double sx = pixelScale[0];
                double sy = pixelScale[1];
                // The first tie point maps raster (I, J) to model (X, Y); index 2 and 5 are the
                // unused Z values.
                double rasterI = tiePoints[0];
                double rasterJ = tiePoints[1];
                double modelX = tiePoints[3];
                double modelY = tiePoints[4];
                // Shifts the tie point back to pixel (0, 0); e.g. tie (10, 20) → (5000, 8000) with
                // scale 0.5 gives origin (4995, 8010).
                return new double[]
                {
                    modelX - rasterI * sx,
                    sx,
                    0,
                    modelY + rasterJ * sy,
                    0,
                    -sy // negative for north-up
                };
            }

            return null;
        }

        // Extracts the EPSG code from the GeoKeyDirectory.
        // Prefers ProjectedCSTypeGeoKey (3072) over GeographicTypeGeoKey (2048).
        // Returns null if neither is found or the chosen code is 0 or 32767 (user-defined).
        private static int? ReadEpsg(ushort[] keys)
        {
            // The first four values are the directory header; fewer means there is no key count to
            // read.
            if (keys == null || keys.Length < 4) return null;
            // keys[3] = NumberOfKeys; each following group is 4 ushort values
            int numKeys = keys[3];
            int? projected = null;
            int? geographic = null;

            for (int k = 0; k < numKeys; k++)
            {
                int base_ = 4 + k * 4;
                // Stops at a truncated key list instead of reading past the array when
                // NumberOfKeys exceeds the data.
                if (base_ + 3 >= keys.Length) break;

                int keyId = keys[base_];
                ushort tiffTagLocation = keys[base_ + 1]; // 0 = inline, else external tag
                int val = keys[base_ + 3]; // inline value or file-offset depending on location

                // tiffTagLocation == 0 means value is inline in keys[base+3]
                if (tiffTagLocation == 0)
                {
                    if (keyId == 3072) projected = val; // ProjectedCSTypeGeoKey
                    else if (keyId == 2048) geographic = val; // GeographicTypeGeoKey
                }
            }

            // A projected code wins over a geographic one when both are present.
            int? epsg = projected ?? geographic;
            // A null epsg compares unequal to both constants, so null passes straight through.
            return epsg == 0 || epsg == 32767 ? null : epsg;
        }

        private class EndianReader
        {
            public bool LittleEndian { get; set; } = true;
            private readonly Stream _s;
            private readonly byte[] _buf = new byte[8];

            public EndianReader(Stream s) { _s = s; }

            public long Position => _s.Position;
            public long Length => _s.Length;
            public void Seek(long pos) { _s.Seek(pos, SeekOrigin.Begin); }
            public void Skip(int n) { _s.Seek(n, SeekOrigin.Current); }

            private void ReadExact(byte[] b, int n)
            {
                int read = 0;
                while (read < n)
                {
                    int c = _s.Read(b, read, n - read);
                    // A read of zero means the stream ended before n bytes arrived.
                    if (c <= 0) throw new EndOfStreamException();
                    read += c;
                }
            }

            public byte[] ReadRaw(int n) { var b = new byte[n]; ReadExact(b, n); return b; }

            public ushort ReadUInt16()
            {
                ReadExact(_buf, 2);
                return LittleEndian ? (ushort)(_buf[0] | (_buf[1] << 8)) : (ushort)((_buf[0] << 8) | _buf[1]);
            }

            public uint ReadUInt32()
            {
                ReadExact(_buf, 4);
                return LittleEndian
                    ? (uint)(_buf[0] | (_buf[1] << 8) | (_buf[2] << 16) | (_buf[3] << 24))
                    : (uint)((_buf[0] << 24) | (_buf[1] << 16) | (_buf[2] << 8) | _buf[3]);
            }

            public double ReadDouble()
            {
                ReadExact(_buf, 8);
                // BitConverter is always LE on x86/x64; swap if our file is BE
                if (LittleEndian != BitConverter.IsLittleEndian)
                    Array.Reverse(_buf, 0, 8);
                return BitConverter.ToDouble(_buf, 0);
            }
        }

        private struct IfdEntry
        {
            public int Type;
            public uint Count;
            public long ValueFieldPos; // file position of the 4-byte value/offset field
        }
    }
}
