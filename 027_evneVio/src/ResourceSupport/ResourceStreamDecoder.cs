/*
 * Turns a resource stream into a byte array, DES-decrypting it and then deflate-decompressing it
 * as a header byte requires. DecodeCore writes into two static MemoryStreams that are reused on
 * every call, so Decode holds a shared lock around it. The result is copied out with ToArray, so
 * callers never hold those buffers. GetPublicKeyToken supplies a fallback DES key taken from the
 * executing assembly's full name. The stream must be positioned at the start of the header.
 */
using System;
using System.Reflection;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
namespace ResourceSupport
{
    internal class ResourceStreamDecoder
    {
        /// <summary>
        /// Lock object Decode holds around DecodeCore; it guards the two shared buffers below.
        /// </summary>
        private static readonly object syncRoot;

        private static readonly int decryptedBufferCapacity;

        private static readonly int decompressedBufferCapacity;

        /// <summary>
        /// Output buffer for the decryption step, cut to zero length before each use, so only one
        /// decode may use it at a time.
        /// </summary>
        private static readonly MemoryStream decryptedBuffer = null;

        private static readonly MemoryStream decompressedBuffer = null;

        private static readonly byte reserved;

        static ResourceStreamDecoder()
        {
            decryptedBuffer = null;
            decompressedBuffer = null;
            decryptedBufferCapacity = Int32.MaxValue;
            decompressedBufferCapacity = Int32.MinValue;
            decryptedBuffer = new MemoryStream(0);
            decompressedBuffer = new MemoryStream(0);
            syncRoot = new Object();
        }

        private static String GetAssemblyName(Assembly assembly)
        {
            String name = assembly.FullName;
            Int32 index = name.IndexOf(',');
            if (index >= 0)
            {
                name = name.Substring(0, index);
            }
            return name;
        }

        /// <summary>
        /// Parses the 16 hex digits after PublicKeyToken= into 8 bytes. On a little-endian machine
        /// the reverse puts them most significant first, so token 0123456789abcdef yields 01 23 45
        /// 67 89 ab cd ef. Returns null when there is no token, when the token reads null, or when
        /// parsing throws.
        /// </summary>
        private static Byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                String name = assembly.FullName;
                Int32 index = name.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = name.IndexOf("publickeytoken=");
                }
                if (index < 0)
                    return null;
                // 15 is the length of "PublicKeyToken=", so index now points at the first hex
                // digit or at the n of "null".
                index = index + 15;
                if (name[index] == 'n' || name[index] == 'N')
                    return null;
                String tokenText = name.Substring(index, 16);
                Int64 tokenValue = Int64.Parse(tokenText, System.Globalization.NumberStyles.HexNumber);
                Byte[] token = BitConverter.GetBytes(tokenValue);
                Array.Reverse(token);
                return token;
            }
            catch
            {
            }
            return null;
        }

        internal static Byte[] Decode(Stream source)
        {
            Byte[] result;
            lock (syncRoot)
            {
                result = DecodeCore(97, source);
            }
            return result;
        }

        /// <summary>
        /// If the locked decode throws, calls DecodeCore directly without the lock; tag is not
        /// used.
        /// </summary>
        internal static Byte[] DecodeSafe(Int64 tag, Stream source)
        {
            try
            {
                return Decode(source);
            }
            catch
            {
                return DecodeCore(97, source);
            }
        }

        internal static Byte[] DecodeCore(Int64 tag, Object data)
        {
            Stream input = data as Stream;
            Stream current = input;
            MemoryStream result = null;
            // Skips three header bytes; the fourth byte, bitwise inverted, holds the flags.
            for (Int32 i = 1; i <= 3; i++)
            {
                input.ReadByte();
            }
            UInt16 flags = (UInt16)input.ReadByte();
            flags = (UInt16)~flags;
            // Bit 2 selects DES decryption; an 8-byte IV and then an 8-byte key follow in the
            // stream.
            if ((flags & 2) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                Byte[] iv = new Byte[8];
                input.Read(iv, 0, 8);
                des.IV = iv;
                Byte[] key = new Byte[8];
                input.Read(key, 0, 8);
                Boolean keyIsEmpty = true;
                foreach (Byte keyByte in key)
                {
                    if (keyByte != 0)
                    {
                        keyIsEmpty = false;
                        break;
                    }
                }
                // When all eight key bytes read are zero, the key comes from the executing
                // assembly's public key token.
                if (keyIsEmpty)
                {
                    key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }
                des.Key = key;
                if (decryptedBuffer == null)
                {
                    if (decryptedBufferCapacity == Int32.MaxValue)
                    {
                        decryptedBuffer.Capacity = (Int32)input.Length;
                    }
                    else
                    {
                        decryptedBuffer.Capacity = decryptedBufferCapacity;
                    }
                }
                decryptedBuffer.Position = 0;
                decryptedBuffer.SetLength(0);
                ICryptoTransform decryptor = des.CreateDecryptor();
                Int32 inputBlockSize = decryptor.InputBlockSize;
                Byte[] outputBlock = new Byte[decryptor.OutputBlockSize];
                Byte[] inputBlock = new Byte[decryptor.InputBlockSize];
                Int32 position = (Int32)input.Position;
                // Feeds whole blocks only while more than one block remains, so the last block and
                // its padding go to TransformFinalBlock. Example: position 20, length 44, 8-byte
                // blocks: blocks at 20 and 28 are transformed, and at 36 the test 36+8<44 fails,
                // so bytes 36–43 are finalised.
                while (position + inputBlockSize < input.Length)
                {
                    input.Read(inputBlock, 0, inputBlockSize);
                    Int32 written = decryptor.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
                    decryptedBuffer.Write(outputBlock, 0, written);
                    position = position + inputBlockSize;
                }
                input.Read(inputBlock, 0, (Int32)(input.Length - position));
                Byte[] finalBlock = decryptor.TransformFinalBlock(inputBlock, 0, (Int32)(input.Length - position));
                decryptedBuffer.Write(finalBlock, 0, finalBlock.Length);
                current = decryptedBuffer;
                current.Position = 0;
                result = decryptedBuffer;
            }
            // Bit 8 selects deflate; current is the decrypted buffer when bit 2 was set, otherwise
            // the input stream just past the header.
            if ((flags & 8) != 0)
            {
                if (decompressedBuffer == null)
                {
                    if (decompressedBufferCapacity == Int32.MinValue)
                    {
                        decompressedBuffer.Capacity = (Int32)current.Length * 2;
                    }
                    else
                    {
                        decompressedBuffer.Capacity = decompressedBufferCapacity;
                    }
                }
                decompressedBuffer.Position = 0;
                decompressedBuffer.SetLength(0);
                DeflateStream inflater = new DeflateStream(current, CompressionMode.Decompress);
                Int32 bufferSize = 1000;
                Byte[] buffer = new Byte[bufferSize];
                Int32 read;
                // Reads 1000-byte chunks and stops after the first read that returns fewer than
                // 1000 bytes.
                do
                {
                    read = inflater.Read(buffer, 0, bufferSize);
                    if (read > 0)
                    {
                        decompressedBuffer.Write(buffer, 0, read);
                    }
                }
                while (read >= bufferSize);
                result = decompressedBuffer;
            }
            if (result != null)
            {
                return result.ToArray();
            }
            // With neither flag set, the rest of the input after the header is returned unchanged.
            Byte[] rest = new Byte[input.Length - input.Position];
            input.Read(rest, 0, rest.Length);
            return rest;
        }
    }

}
