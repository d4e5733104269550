/*
 * Supplies an archive entry's contents to SharpZipLib as an IStaticDataSource, opening a fresh
 * entry stream on each GetSource call.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace solvino.MultimodelContainer.Archives
{
    public sealed class EntryDataSource : IStaticDataSource
    {
        private readonly IEntry _entry;

        public EntryDataSource(IEntry entry)
        {
            _entry = entry;
        }

        public Stream GetSource()
        {
            var input = _entry.CreateStream();
            // An inflating stream is copied fully into memory and then disposed, so the caller
            // gets a stream rewound to position zero.
            if (input is InflaterInputStream)
            {
                var m = new MemoryStream();
                input.CopyTo(m);
                input.Dispose();
                m.Position = 0;
                input = m;
            }
            return input;
        }
    }
}
