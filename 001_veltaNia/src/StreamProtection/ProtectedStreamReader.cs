/*
 * Reads a small header from a stream, optionally DES-decrypts and then deflate-decompresses the
 * remaining bytes, and returns the result as a byte array. Decode runs DecodeCore under a lock
 * because DecodeCore writes into two static MemoryStream buffers that every call shares.
 * DecodeSafe wraps Decode and calls DecodeCore directly if Decode throws. When the header's key is
 * all zero bytes, GetPublicKeyToken supplies the key from the executing assembly's name.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
namespace StreamProtection {
	class ProtectedStreamReader {
		private static readonly object syncRoot;
		private static readonly int decryptCapacity;
		private static readonly int inflateCapacity;
		private static readonly MemoryStream decryptBuffer;
		private static readonly MemoryStream inflateBuffer;
		private static readonly byte reserved;
		static ProtectedStreamReader() {
			decryptBuffer = null;
			inflateBuffer = null;
			decryptCapacity = int.MaxValue;
			inflateCapacity = int.MinValue;
			decryptBuffer = new MemoryStream(0);
			inflateBuffer = new MemoryStream(0);
			syncRoot = new object();
		}
		public ProtectedStreamReader() { }
		private static string GetSimpleName(Assembly assembly) {
			string name = assembly.FullName;
			int index = name.IndexOf(',');
			if (index >= 0) {
				name = name.Substring(0, index);
			}
			return name;
		}
		/// <summary>
		/// Parses the 16 hex digits after "PublicKeyToken=" into eight bytes. On a little-endian
		/// machine, reversing the long's bytes puts them in written order, so "0102030405060708"
		/// gives 01 02 … 08. A "null" token, a missing marker or any parse failure yields null.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly) {
			try {
				string name = assembly.FullName;
				int index = name.IndexOf("PublicKeyToken=");
				if (index < 0) {
					index = name.IndexOf("publickeytoken=");
				}
				if (index < 0) {
					return null;
				}
				index += 15;
				if (name[index] == 'n' || name[index] == 'N') {
					return null;
				}
				string token = name.Substring(index, 16);
				long value = long.Parse(token, NumberStyles.HexNumber);
				byte[] bytes = BitConverter.GetBytes(value);
				Array.Reverse(bytes);
				return bytes;
			}
			catch { }
			return null;
		}
		internal static byte[] Decode(Stream input) {
			byte[] result;
			lock (syncRoot) {
				result = DecodeCore(97L, input);
			}
			return result;
		}
		internal static byte[] DecodeSafe(long seed, Stream input) {
			try {
				return Decode(input);
			}
			catch {
				return DecodeCore(97L, input);
			}
		}
		internal static byte[] DecodeCore(long seed, object input) {
			Stream source = input as Stream;
			Stream current = source;
			MemoryStream result = null;
			for (int i = 1; i < 4; i++) {
				source.ReadByte();
			}
			// Three leading bytes are skipped, and the fourth is inverted to give the flags. A
			// stored 0xF5 becomes 0xFF0A, which sets both bit 2 (decrypt) and bit 8 (inflate). At
			// end of stream ReadByte gives -1, which inverts to 0, so nothing is transformed.
			ushort flags = (ushort) source.ReadByte();
			flags = (ushort) ~flags;
			if ((flags & 2) != 0) {
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				byte[] iv = new byte[8];
				// The 8-byte IV and the 8-byte key follow the flags, and the ciphertext runs to
				// the end of the stream.
				source.Read(iv, 0, 8);
				des.IV = iv;
				byte[] key = new byte[8];
				source.Read(key, 0, 8);
				bool keyIsEmpty = true;
				foreach (byte b in key) {
					if (b != 0) {
						keyIsEmpty = false;
						break;
					}
				}
				if (keyIsEmpty) {
					key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
				}
				des.Key = key;
				if (decryptBuffer == null) {
					if (decryptCapacity == int.MaxValue) {
						decryptBuffer.Capacity = (int) source.Length;
					}
					else {
						decryptBuffer.Capacity = decryptCapacity;
					}
				}
				decryptBuffer.Position = 0L;
				ICryptoTransform decryptor = des.CreateDecryptor();
				int blockSize = decryptor.InputBlockSize;
				byte[] outputBlock = new byte[decryptor.OutputBlockSize];
				byte[] inputBlock = new byte[decryptor.InputBlockSize];
				int position = (int) source.Position;
				// Full blocks are fed only while more than one block remains, so the last 1 to 8
				// bytes always reach TransformFinalBlock. For example, 32 bytes starting at
				// position 20 of a 52-byte stream go as three blocks plus a final 8. The value
				// written can be smaller than blockSize because the decryptor may hold a block
				// back.
				while (position + blockSize < source.Length) {
					source.Read(inputBlock, 0, blockSize);
					int written = decryptor.TransformBlock(inputBlock, 0, blockSize, outputBlock, 0);
					decryptBuffer.Write(outputBlock, 0, written);
					position += blockSize;
				}
				source.Read(inputBlock, 0, (int) (source.Length - position));
				byte[] finalBlock = decryptor.TransformFinalBlock(inputBlock, 0, (int) (source.Length - position));
				decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
				current = decryptBuffer;
				current.Position = 0L;
				result = decryptBuffer;
			}
			if ((flags & 8) != 0) {
				if (inflateBuffer == null) {
					if (inflateCapacity == int.MinValue) {
						inflateBuffer.Capacity = (int) current.Length * 2;
					}
					else {
						inflateBuffer.Capacity = inflateCapacity;
					}
				}
				inflateBuffer.Position = 0L;
				DeflateStream inflater = new DeflateStream(current, CompressionMode.Decompress);
				int chunkSize = 1000;
				byte[] chunk = new byte[chunkSize];
				int read;
				// Reads 1000-byte chunks and stops at the first read that returns fewer bytes than
				// that.
				do {
					read = inflater.Read(chunk, 0, chunkSize);
					if (read > 0) {
						inflateBuffer.Write(chunk, 0, read);
					}
				} while (read >= chunkSize);
				result = inflateBuffer;
			}
			// With neither flag set, the bytes after the header are copied out unchanged.
			if (result != null) {
				return result.ToArray();
			}
			else {
				byte[] rest = new byte[source.Length - source.Position];
				source.Read(rest, 0, rest.Length);
				return rest;
			}
		}
	}
}
