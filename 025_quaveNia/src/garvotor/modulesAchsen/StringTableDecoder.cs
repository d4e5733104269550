using System.IO;

namespace garvotor.modulesAchsen
{
    /// <summary>
    /// Decoder of the obfuscator's string table. The table is not part of the project, so there is
    /// nothing to decode and the result is empty.
    /// </summary>
    internal static class StringTableDecoder
    {
        internal static byte[] Decode(long key, Stream stream)
        {
            return new byte[0];
        }
    }
}
