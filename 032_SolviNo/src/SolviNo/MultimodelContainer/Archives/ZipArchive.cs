/*
 * Exposes a ZIP file through SharpZipLib's ZipFile, opened from a path or from a stream. Entry
 * lookups accept both slash styles, and reads through the archive or through an entry unwrap
 * content that is itself a single-entry archive.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using ICSharpCode.SharpZipLib.Zip;

namespace solvino.MultimodelContainer.Archives
{
    public sealed class ZipArchive : Archive
    {
        private readonly ZipFile _zipFile;


        public ZipArchive(string path)
        {
            _zipFile = new ZipFile(path);
        }

        public ZipArchive(Stream stream)
        {
            _zipFile = new ZipFile(stream, true);
        }

        /// <summary>
        /// ZipFile.Count is a long and is narrowed to int here; directory entries are counted too.
        /// </summary>
        public override int EntryCount => (int)_zipFile.Count;


        private ZipEntry GetZipEntryFuzzy(string entryKey)
        {
            ZipEntry entry = _zipFile.GetEntry(entryKey);
            if (entry != null)
            {
                return entry;
            }

            // The lookup is retried with backslashes, so dir/a.xml becomes dir\a.xml; the result
            // is null if neither form exists.
            entryKey = entryKey.Replace('/', '\\');
            return _zipFile.GetEntry(entryKey);
        }

        public override IEntry GetEntry(string entryKey)
        {
            ZipEntry source = GetZipEntryFuzzy(entryKey);
            return new ZipArchiveEntry(_zipFile, source);
        }


        public override Stream GetInputStream(string entryKey)
        {
            if (this.TryUnpackContent(_zipFile.GetInputStream(GetZipEntryFuzzy(entryKey)), out Stream unpackedStream))
            {
                return unpackedStream;
            }
            // The unpack attempt consumed the first stream, so a new one is opened.
            return _zipFile.GetInputStream(GetZipEntryFuzzy(entryKey));
        }

        public override IEnumerable<IEntry> GetEntries()
        {
            return _zipFile.Cast<ZipEntry>().Select(e => new ZipArchiveEntry(_zipFile, e));
        }


        private class ZipArchiveEntry : IEntry
        {
            public ZipArchiveEntry(ZipFile sourceFile, ZipEntry source)
            {
                SourceFile = sourceFile;
                Source = source;
            }

            public ZipFile SourceFile { get; }
            public ZipEntry Source { get; }

            public string Key => Source.Name;

            public bool IsDirectory => Source.IsDirectory;

            public Stream CreateStream()
            {
                // The entry is copied into memory so it can be tested as an archive and still be
                // returned unchanged if it is not one; the caller owns the returned stream.
                MemoryStream raw = new MemoryStream();
                using (Stream entryStream = SourceFile.GetInputStream(Source))
                {
                    entryStream.CopyTo(raw);
                    raw.Position = 0;

                    if (TryUnpackContent(raw.ToArray(), out string unpacked))
                    {
                        raw.Dispose();
                        return new MemoryStream(Encoding.UTF8.GetBytes(unpacked));
                    }
                    return raw;
                }
            }
        }
    }
}
