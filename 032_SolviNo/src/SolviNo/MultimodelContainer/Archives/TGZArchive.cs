/*
 * Reads a gzip-compressed tar by wrapping the input in a gzip decompressor and handing it to
 * TarArchive, which loads all entries when it is built; entry lookup and listing are passed on to
 * that tar reader.
 */
using System.Collections.Generic;
using System.IO;


namespace solvino.MultimodelContainer.Archives
{
    public sealed class TGZArchive : Archive
    {
        private TGZArchive(Stream stream)
        {
            var upperStream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(stream)
            {
                IsStreamOwner = false
            };
            _gzip = upperStream; //do not auto close nested streams
            _tarArchive = TarArchive.FromStream(_gzip);
        }

        private readonly ICSharpCode.SharpZipLib.GZip.GZipInputStream _gzip;
        private readonly TarArchive _tarArchive;

        public override int EntryCount => _tarArchive.EntryCount;


        public static TGZArchive FromStream(Stream stream)
        {
            TGZArchive archive = new TGZArchive(stream);
            // Zero entries is reported as null, so Archive.FromStream moves on to the other
            // formats.
            if (archive.EntryCount == 0)
                return null;
            return archive;
        }

        public static TGZArchive FromFile(string path)
        {
            using (var file = File.OpenRead(path))
                return FromStream(file);
        }

        public override Stream GetInputStream(string entryKey)
        {
            // This modifications is needed to ensure that entries get unwrapped if needed
            using (Stream input = _tarArchive.GetInputStream(entryKey))
            {
                // A tar entry that is itself a single-entry archive is returned unpacked;
                // otherwise a fresh stream is fetched, because the unpack attempt consumed the
                // first one.
                if (this.TryUnpackContent(input, out Stream unpacked))
                {
                    return unpacked;
                }
            }

            return _tarArchive.GetInputStream(entryKey);
        }

        public override IEntry GetEntry(string entryKey)
        {
            return _tarArchive.GetEntry(entryKey);
        }

        public override IEnumerable<IEntry> GetEntries()
        {
            return _tarArchive.GetEntries();
        }

    }
}
