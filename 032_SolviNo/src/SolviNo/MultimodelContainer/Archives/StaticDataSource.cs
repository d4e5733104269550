/*
 * Serves a fixed byte array to SharpZipLib, wrapping it in a new MemoryStream on each GetSource
 * call, each starting at position zero.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace solvino.MultimodelContainer.Archives
{
    public sealed class StaticDataSource : IStaticDataSource
    {
        private readonly byte[] _data;

        public StaticDataSource(byte[] data)
        {
            _data = data;
        }

        public Stream GetSource()
        {
            return new MemoryStream(_data);
        }
    }
}
