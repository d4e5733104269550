/*
 * Reads a whole tar stream eagerly in the constructor, decoding each entry's data into a string
 * and indexing it by its name minus the first path segment. Lookups and entry streams are then
 * served from that in-memory dictionary, so the source stream is not used after construction
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

using ICSharpCode.SharpZipLib.Tar;


namespace solvino.MultimodelContainer.Archives
{
    public sealed class TarArchive : Archive
    {
        private TarArchive(Stream stream)
        {
            _entries = new Dictionary<string, (TarEntry, string)>();
            using (TarInputStream str = new TarInputStream(stream, Encoding.UTF8))
            {
                TarEntry entry;
                while ((entry = str.GetNextEntry()) != null)
                {
                    string content;
                    using (MemoryStream mem = new MemoryStream())
                    {
                        // The reader detects byte order marks, so a BOM in the entry's data
                        // decides the text encoding.
                        using (StreamReader reader = new StreamReader(mem, true))
                        {
                            str.CopyEntryContents(mem);
                            mem.Position = 0;
                            content = reader.ReadToEnd();

                            // Directory entries keep the text read above; for files,
                            // TryUnpackContent gets the raw bytes, and its output replaces the
                            // text only when it reports success.
                            if (!entry.IsDirectory)
                            {
                                if (TryUnpackContent(mem.ToArray(), out string unpacked))
                                {
                                    content = unpacked;
                                }
                            }
                        }
                    }
                    // Drops everything through the first '/', e.g. "model/data/a.xml" becomes
                    // "data/a.xml" and "readme" stays as it is.
                    string key = entry.Name;
                    int index = key.IndexOf('/');
                    if (index >= 0)
                        key = key.Remove(0, index + 1);
                    // Add throws if two entries reduce to the same key, such as "a/x" and "b/x".
                    _entries.Add(key, (entry, content));
                }
            }
        }

        private readonly Dictionary<string, (TarEntry Source, string Content)> _entries;

        public override int EntryCount => _entries.Count;


        public static TarArchive FromStream(Stream stream)
        {
            return new TarArchive(stream);
        }

        public static TarArchive FromFile(string path)
        {
            using (var file = File.OpenRead(path))
                return FromStream(file);
        }

        public override Stream GetInputStream(string entryKey)
        {
            Encoding enc = Encoding.UTF8;
            // An unknown key throws KeyNotFoundException from the indexer rather than returning
            // null.
            var entry = _entries[entryKey];
            return new MemoryStream(enc.GetBytes(entry.Content));
        }

        public override IEntry GetEntry(string entryKey)
        {
            var entry = _entries[entryKey].Source;
            return new TarArchiveEntry(this, entryKey, entry);
        }

        public override IEnumerable<IEntry> GetEntries()
        {
            // Lazily builds new entry wrappers each time the result is enumerated.
            return _entries.Select(kv => new TarArchiveEntry(this, kv.Key, kv.Value.Source));
        }

        private sealed class TarArchiveEntry : IEntry
        {
            public TarArchiveEntry(TarArchive archive, string key, TarEntry entry)
            {
                Archive = archive;
                Key = key;
                Source = entry;
            }

            public TarArchive Archive { get; }

            public string Key { get; }
            public TarEntry Source { get; }
            public bool IsDirectory => Source.IsDirectory;

            /// <summary>
            /// Goes through the archive, so each call yields a new UTF-8 stream of the stored text.
            /// </summary>
            public Stream CreateStream()
            {
                return Archive.GetInputStream(Key);
            }
        }
    }
}
