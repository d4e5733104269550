/*
 * Loads an embedded resource once at type initialization, decodes it through
 * StringTableDecoder.Decode with a fixed numeric argument, and keeps the result in a shared static
 * byte array. GetString takes a byte offset into that array, reads a length prefix there, and
 * returns the following bytes as an interned UTF-16 string.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace garvotor.modulesAchsen
{
    internal class StringTable
    {
        internal static readonly byte[] data;
        internal readonly int id;

        static StringTable()
        {
            if (data == null)
            {
                string resourceName = "aXNsX21vZHVsZXNBY2hzZW4k";
                {
                    // The resource name is kept as Base64 and turned into UTF-8 text before the
                    // lookup.
                    byte[] nameBytes = Convert.FromBase64String(resourceName);
                    resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                }
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                data = StringTableDecoder.Decode(97L, resourceStream);
            }
        }

        public StringTable() { }

        internal static string GetString(int offset)
        {
            int length = 0;
            // The prefix is one byte if the top bit is clear, two bytes if the top bits are 10,
            // and four bytes otherwise. For example, 0x81 0x02 gives (0x01 << 8) | 0x02 = 258, and
            // the offset moves forward by 2.
            if ((data[offset] & 0x80) == 0x00)
            {
                length = data[offset];
                offset++;
            }
            else if ((data[offset] & 0x40) == 0x00)
            {
                length = ((data[offset] & ~0x80) << 8);
                length |= data[offset + 1];
                offset += 2;
            }
            else
            {
                length = ((data[offset] & ~0xc0) << 24);
                length |= data[offset + 1] << 16;
                length |= data[offset + 2] << 8;
                length |= data[offset + 3];
                offset += 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            // The length counts bytes, not characters, so 258 bytes decode to 129 UTF-16
            // characters.
            string text = Encoding.Unicode.GetString(data, offset, length);
            // Interning makes equal strings share a single instance.
            return string.Intern(text);
        }
    }
}
