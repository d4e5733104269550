/*
 * Decompresses a gzip stream completely in the constructor and exposes the result as an archive
 * with exactly one entry, keyed by the file name stored in the gzip header. The content is held as
 * a string, so every entry stream is that string re-encoded as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using ICSharpCode.SharpZipLib.GZip;


namespace solvino.MultimodelContainer.Archives
{
    public sealed class GZipArchive : Archive
    {
        private GZipArchive(Stream stream)
        {
            using (var gzipStream = new GZipInputStream(stream))
            using (MemoryStream raw = new MemoryStream())
            {
                gzipStream.CopyTo(raw);
                // Rewinds so the StreamReader fallback reads from the start; ToArray copies the
                // whole buffer whatever the position.
                raw.Position = 0;

                // When the base class's TryUnpackContent accepts the decompressed bytes, its
                // output is kept; otherwise the bytes are decoded as text by StreamReader.
                if (TryUnpackContent(raw.ToArray(), out string unpacked))
                {
                    _content = unpacked;
                }
                else
                {
                    using (StreamReader reader = new StreamReader(raw))
                    {
                        _content = reader.ReadToEnd();
                    }
                }

                _fileName = gzipStream.GetFilename();
            }
        }

        private readonly string _content;
        private readonly string _fileName;

        public override int EntryCount => 1;

        public static GZipArchive FromStream(Stream stream)
        {
            return new GZipArchive(stream);
        }

        public static GZipArchive FromFile(string path)
        {
            using (var file = File.OpenRead(path))
                return FromStream(file);
        }

        public override IEnumerable<IEntry> GetEntries()
        {
            yield return new GZipArchiveEntry(this);
        }

        public override IEntry GetEntry(string entryKey)
        {
            // This is a plain string comparison, so a header without a file name only matches a
            // null key; a mismatch throws here, whereas GetInputStream returns null.
            if (_fileName != entryKey)
                throw new ArgumentException();
            return new GZipArchiveEntry(this);
        }

        public override Stream GetInputStream(string entryKey)
        {
            if (_fileName != entryKey)
                return null;
            return GetEntry(entryKey).CreateStream();
        }

        private sealed class GZipArchiveEntry : IEntry
        {
            public GZipArchiveEntry(GZipArchive archive)
            {
                Archive = archive;
            }

            public GZipArchive Archive { get; }

            public string Key => this.Archive._fileName;
            public bool IsDirectory => false;

            public Stream CreateStream()
            {
                // Builds a fresh stream on every call, so callers may dispose it without affecting
                // the archive.
                return new MemoryStream(Encoding.UTF8.GetBytes(Archive._content));
            }
        }
    }
}
