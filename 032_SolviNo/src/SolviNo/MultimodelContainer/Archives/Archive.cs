/*
 * Defines the common archive base and detects which supported format a file, stream or byte array
 * holds. Detection tries ZIP, then tar inside gzip, then plain gzip, keeps each failure and
 * returns the first reader that succeeds; with throwException false it returns null instead of
 * throwing an AggregateException. The concrete readers use the protected TryUnpackContent helpers
 * to peel off a nested archive that holds exactly one entry, so unwrapping repeats for as many
 * single-entry layers as the data has.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;



namespace solvino.MultimodelContainer.Archives
{
    public abstract class Archive : IArchive
    {
        public abstract int EntryCount { get; }

        /// <summary>
        /// Returns a stream with the content of the given <see cref="IArchive"/>-<see cref="IEntry.Key"/> if present. Otherwise, returns <see langword="null" />.
        /// </summary>
        /// <param name="entryKey"><see cref="IEntry.Key"/> to be read.</param>
        /// <returns>The corresponding <see cref="Stream"/> or <see langword="null" />.</returns>
        public abstract Stream GetInputStream(string entryKey);

        public abstract IEntry GetEntry(string entryKey);

        public abstract IEnumerable<IEntry> GetEntries();

        public static IArchive FromFile(string path, bool throwException = true)
        {
            // Failures are collected so the AggregateException lists why every format was
            // rejected.
            List<Exception> exceptions = new List<Exception>();
            try
            {
                return new ZipArchive(path);
            }
            catch (Exception e)
            {
                exceptions.Add(e);
            }

            try
            {
                return TGZArchive.FromFile(path);
            }
            catch (Exception e)
            {
                exceptions.Add(e);
            }

            try
            {
                return GZipArchive.FromFile(path);
            }
            catch (Exception e)
            {
                exceptions.Add(e);
            }

            if (throwException)
            {
                throw new AggregateException(exceptions);
            }
            return null;
        }

        public static IArchive FromStream(Stream stream, bool throwException = true)
        {
            IArchive archive = null;
            List<Exception> exceptions = new List<Exception>();

            // The input is buffered once because it may not be seekable, and each attempt needs to
            // start from position 0.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                memoryStream.Position = 0;
                try
                {
                    archive = new ZipArchive(memoryStream);
                }
                catch (Exception e)
                {
                    exceptions.Add(e);
                }

                memoryStream.Position = 0;
                try
                {
                    // ??= skips the later formats once one has succeeded; TGZArchive.FromStream
                    // also returns null for a tar with no entries, which lets the gzip attempt run
                    // without an exception being recorded.
                    archive ??= TGZArchive.FromStream(memoryStream);
                }
                catch (Exception e)
                {
                    exceptions.Add(e);
                }

                memoryStream.Position = 0;
                try
                {
                    archive ??= GZipArchive.FromStream(memoryStream);
                }
                catch (Exception e)
                {
                    exceptions.Add(e);
                }
            }


            if (archive != null)
            {
                return archive;
            }

            if (throwException)
            {
                throw new AggregateException(exceptions);
            }
            return null;
        }

        public static IArchive FromContent(byte[] content, bool throwException = true)
        {
            using (MemoryStream stream = new MemoryStream(content))
            {
                return FromStream(stream, throwException);
            }
        }

        protected static bool TryUnpackContent(byte[] rawContent, out string unpacked)
        {
            IArchive archive = FromContent(rawContent, false);
            // A null archive, meaning no format matched, and an entry count other than one both
            // mean the bytes are treated as plain content.
            if (archive?.EntryCount != 1)
            {
                unpacked = null;
                return false;
            }

            // StreamReader decodes the text as UTF-8 unless a byte order mark says otherwise.
            using (StreamReader reader = new StreamReader(archive.GetEntries().Single().CreateStream()))
            {
                unpacked = reader.ReadToEnd();
            }

            return true;
        }

        protected bool TryUnpackContent(Stream contentStream, out Stream unpackedStream)
        {
            IArchive archive = FromStream(contentStream, false);
            if (archive?.EntryCount != 1)
            {
                unpackedStream = null;
                return false;
            }

            // The caller owns the returned stream; contentStream is fully consumed by the attempt
            // either way.
            unpackedStream = archive.GetEntries().Single().CreateStream();
            return true;
        }
    }
}
