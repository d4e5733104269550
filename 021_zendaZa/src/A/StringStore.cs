/*
 * Loads a byte table once, in the static constructor, from an embedded manifest resource and
 * returns strings from it by byte offset. Each entry is a big-endian length prefix of one, two or
 * four bytes, followed by that many bytes of UTF-16 text. Callers pass the offset at which an
 * entry starts, and every result is interned.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace A
{
	internal class StringStore
	{
		internal static readonly byte[] data;

		internal readonly int token;

		static StringStore()
		{
			if (data == null)
			{
				string s = "aXNsX2NpdmlsRnVuY3Rpb25zJA==";
				byte[] array = Convert.FromBase64String(s);
				s = System.Text.Encoding.UTF8.GetString(array, 0, array.Length);
				System.IO.Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
				data = c5660ae341ae26c2445688380ed7e81cd.c705e08d978da91477567069aed5f8034(97L, manifestResourceStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Get(int offset)
		{
			int num = 0;
			// The top bits of the first byte pick the prefix size. For example, 0x85 0x0A has the
			// top bit set and 0x40 clear, so the length is (0x05 << 8) | 0x0A = 1290 bytes, which
			// is 645 characters.
			if ((data[offset] & 0x80) == 0)
			{
				num = data[offset];
				offset++;
			}
			else if ((data[offset] & 0x40) == 0)
			{
				num = (data[offset] & -129) << 8;
				num |= data[offset + 1];
				offset += 2;
			}
			else
			{
				num = (data[offset] & -193) << 24;
				num |= data[offset + 1] << 16;
				num |= data[offset + 2] << 8;
				num |= data[offset + 3];
				offset += 4;
			}
			if (num < 1)
			{
				return string.Empty;
			}
			string @string = System.Text.Encoding.Unicode.GetString(data, offset, num);
			return string.Intern(@string);
		}
	}
}
