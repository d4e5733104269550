/*
 * Decodes a byte stream whose header says whether the payload is DES-encrypted,
 * deflate-compressed, both or neither, and returns the decoded bytes as an array. DecodeCore does
 * the work. It reads a four-byte header and can decrypt the rest into a shared static memory
 * stream. It can then inflate that result, or the raw payload, into a second shared stream, and it
 * copies whichever stream was filled last into a new array. Because both buffers are static and
 * reused, DecodeSynchronized and Decode hold a static lock around DecodeCore.
 */
namespace A
{
    internal class EmbeddedDataDecoder
    {
        /// <summary>
        /// Lock object for DecodeSynchronized; it is needed because DecodeCore writes into the two
        /// static buffers, which every call shares.
        /// </summary>
        private static readonly object syncRoot = null;
        private static readonly int decryptedCapacity = int.MaxValue;
        private static readonly int decompressedCapacity = int.MinValue;
        /// <summary>
        /// Holds the DES output; each decryption rewinds it to position 0 and writes into it again
        /// instead of allocating a new stream.
        /// </summary>
        private static readonly System.IO.MemoryStream decryptedBuffer = null;
        private static readonly System.IO.MemoryStream decompressedBuffer = null;
        private static readonly byte reserved = 0;

        /// <summary>
        /// Creates both shared buffers with zero initial capacity; MemoryStream grows them as
        /// DecodeCore writes.
        /// </summary>
        static EmbeddedDataDecoder()
        {
            decryptedBuffer = null;
            decompressedBuffer = null;
            decryptedCapacity = int.MaxValue;
            decompressedCapacity = int.MinValue;
            decryptedBuffer = new System.IO.MemoryStream(0);
            decompressedBuffer = new System.IO.MemoryStream(0);
            syncRoot = new object();
        }

        public EmbeddedDataDecoder()
        {
        }

        private static string GetAssemblyShortName(System.Reflection.Assembly assembly)
        {
            string name = assembly.FullName;
            int comma = name.IndexOf(',');
            if (comma >= 0)
            {
                name = name.Substring(0, comma);
            }
            return name;
        }

        /// <summary>
        /// Turns the PublicKeyToken part of the assembly's full name into eight bytes. It returns
        /// null when there is no token, when the token is "null", or when any step throws, for
        /// example when the name is too short for 16 hex digits.
        /// </summary>
        private static byte[] GetPublicKeyToken(System.Reflection.Assembly assembly)
        {
            try
            {
                string name = assembly.FullName;
                // The exact-case spelling is tried first, then the all-lower-case one; other
                // casings are not found.
                int position = name.IndexOf("PublicKeyToken=");
                if (position < 0)
                {
                    position = name.IndexOf("publickeytoken=");
                }

                if (position < 0)
                {
                    return null;
                }

                // Skips the 15 characters of "PublicKeyToken=" so position points at the first
                // token character.
                position += 15;
                // An assembly without a strong name shows PublicKeyToken=null, so a leading n or N
                // means there is no token.
                if (name[position] == 'n' || name[position] == 'N')
                {
                    return null;
                }

                string tokenText = name.Substring(position, 16);
                // The 16 hex digits are parsed as one 64-bit value; digits above 7FFFFFFFFFFFFFFF
                // give a negative long with the same bits.
                long token = long.Parse(tokenText, System.Globalization.NumberStyles.HexNumber);
                byte[] tokenBytes = System.BitConverter.GetBytes(token);
                // BitConverter yields the machine's byte order; reversing it on a little-endian
                // machine restores the order of the hex text, e.g. 0123456789abcdef becomes bytes
                // 01 23 45 67 89 AB CD EF.
                System.Array.Reverse(tokenBytes);
                return tokenBytes;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Runs DecodeCore while holding syncRoot, so only one decode at a time touches the shared
        /// buffers; the finally block releases the lock even when decoding throws.
        /// </summary>
        internal static byte[] DecodeSynchronized(System.IO.Stream input)
        {
            byte[] result;
            object lockObject;
            System.Threading.Monitor.Enter(lockObject = syncRoot);
            try
            {
                result = DecodeCore(97L, input);
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }

            return result;
        }

        /// <summary>
        /// Tries the locked decode first; if that throws, DecodeCore runs again on the same stream
        /// outside the lock. The seed argument is not read.
        /// </summary>
        internal static byte[] Decode(long seed, System.IO.Stream input)
        {
            try
            {
                return DecodeSynchronized(input);
            }
            catch
            {
                return DecodeCore(97L, input);
            }
        }

        /// <summary>
        /// Expects the stream positioned at a header of three ignored bytes and one flag byte,
        /// followed by the payload. With the encryption bit set, the payload is an 8-byte IV, an
        /// 8-byte key and DES ciphertext running to the end of the stream. The data argument must
        /// be a Stream, since it is used through an as-cast.
        /// </summary>
        internal static byte[] DecodeCore(long seed, object data)
        {
            System.IO.Stream source = data as System.IO.Stream;
            System.IO.Stream current = source;
            System.IO.MemoryStream result = null;
            // Skips the first three header bytes; their values are not checked.
            for (int i = 1; i < 4; i++)
            {
                source.ReadByte();
            }

            ushort flags = (ushort)source.ReadByte();
            // The flag byte is stored inverted, e.g. a stored 0xFD becomes 0xFF02, which has the
            // value-2 bit set and the value-8 bit clear. At end of stream ReadByte returns -1,
            // which casts to 0xFFFF and inverts to 0, so neither step runs.
            flags = (ushort)~flags;
            if ((flags & 2) != 0)
            {
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
                byte[] iv = new byte[8];
                // The IV comes first and the key second, eight bytes each, so ciphertext starts 20
                // bytes after the stream's starting position.
                source.Read(iv, 0, 8);
                des.IV = iv;
                byte[] key = new byte[8];
                source.Read(key, 0, 8);
                bool keyEmpty = true;
                foreach (byte keyByte in key)
                {
                    if (keyByte != 0)
                    {
                        keyEmpty = false;
                        break;
                    }
                }

                // When every stored key byte is zero, the key comes from the executing assembly's
                // public key token instead.
                if (keyEmpty)
                {
                    key = GetPublicKeyToken(System.Reflection.Assembly.GetExecutingAssembly());
                }

                des.Key = key;
                if (decryptedBuffer == null)
                {
                    if (decryptedCapacity == int.MaxValue)
                    {
                        decryptedBuffer.Capacity = (int)source.Length;
                    }
                    else
                    {
                        decryptedBuffer.Capacity = decryptedCapacity;
                    }
                }

                decryptedBuffer.Position = 0L;
                System.Security.Cryptography.ICryptoTransform decryptor = des.CreateDecryptor();
                int inputBlockSize = decryptor.InputBlockSize;
                byte[] outputBlock = new byte[decryptor.OutputBlockSize];
                byte[] inputBlock = new byte[decryptor.InputBlockSize];
                // Whole blocks are read only while at least one byte would remain after them, so
                // the last block, full or partial, always goes to TransformFinalBlock, which
                // removes the padding. Example: with ciphertext starting at 20 in a 44-byte
                // stream, blocks at 20 and 28 go through the loop and the final block is the 8
                // bytes at 36.
                int position = (int)source.Position;
                int written;
                for (; position + inputBlockSize < source.Length; position += inputBlockSize)
                {
                    source.Read(inputBlock, 0, inputBlockSize);
                    written = decryptor.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
                    decryptedBuffer.Write(outputBlock, 0, written);
                }

                source.Read(inputBlock, 0, (int)(source.Length - position));
                byte[] finalBlock = decryptor.TransformFinalBlock(inputBlock, 0, (int)(source.Length - position));
                decryptedBuffer.Write(finalBlock, 0, finalBlock.Length);
                // Rewound so the inflate step reads the decrypted data from its start.
                current = decryptedBuffer;
                current.Position = 0L;
                result = decryptedBuffer;
            }

            System.IO.Compression.DeflateStream inflater;
            int bufferSize;
            int bytesRead;
            byte[] buffer;
            // The value-8 bit selects deflate decompression of current. That is the decrypted
            // buffer when DES ran, and otherwise the source just after the header.
            if ((flags & 8) != 0)
            {
                if (decompressedBuffer == null)
                {
                    if (decompressedCapacity == int.MinValue)
                    {
                        decompressedBuffer.Capacity = (int)current.Length * 2;
                    }
                    else
                    {
                        decompressedBuffer.Capacity = decompressedCapacity;
                    }
                }

                decompressedBuffer.Position = 0L;
                inflater = new System.IO.Compression.DeflateStream(current, System.IO.Compression.CompressionMode.Decompress);
                bufferSize = 1000;
                buffer = new byte[bufferSize];
                // Reads 1000-byte chunks and stops after the first read that returns fewer than
                // 1000 bytes; a chunk that fills exactly keeps the loop going.
                do
                {
                    bytesRead = inflater.Read(buffer, 0, bufferSize);
                    if (bytesRead > 0)
                    {
                        decompressedBuffer.Write(buffer, 0, bytesRead);
                    }
                }
                while (bytesRead >= bufferSize);
                // Decompressed output replaces any decrypted result as the value returned.
                result = decompressedBuffer;
            }

            if (result != null)
            {
                // ToArray copies the buffer's contents, so the caller's array is separate from the
                // static buffer.
                return result.ToArray();
            }

            // With neither flag set, the rest of the source after the four header bytes is
            // returned unchanged.
            byte[] remaining = new byte[source.Length - source.Position];
            source.Read(remaining, 0, remaining.Length);
            return remaining;
        }
    }
}
