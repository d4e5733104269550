/*
 * Joins and slices byte arrays. The combine overloads tolerate null input: they return whichever
 * array exists, or null. The combineCopy overloads expect every argument to be non-null and build
 * a fresh array sized to the summed lengths. extract copies a subrange into a new array and
 * returns null for bad bounds instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OblaVo.Cores
{
    public class ByteUtils
    {
        public static byte[] combine(byte[] a1, byte[] a2)
        {
            // If either input is null, the other array is returned itself rather than copied; if
            // both are null the result is null.
            if (a1 == null || a2 == null)
            {
                if (a2 == null)
                    return a1;
                else
                    return a2;
            }
            return a1.Concat(a2).ToArray();
        }
        public static byte[] combine(List<byte[]> arrays)
        {
            if (arrays == null || arrays.Count < 1)
                return null;

            byte[] rv = new byte[arrays.Sum(x => x.Length)];
            int offset = 0;
            foreach (byte[] array in arrays)
            {
                Buffer.BlockCopy(array, 0, rv, offset, array.Length);
                // The offset advances by each part's length, so parts {1,2}, {3} and {4,5} land at
                // offsets 0, 2 and 3 of a 5-byte result.
                offset += array.Length;
            }
            return rv;

        }
        public static byte[] combineCopy(byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, result, 0, first.Length);
            Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
            return result;
        }

        public static byte[] combineCopy(byte[] first, byte[] second, byte[] third)
        {
            byte[] result = new byte[first.Length + second.Length + third.Length];
            Buffer.BlockCopy(first, 0, result, 0, first.Length);
            Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
            Buffer.BlockCopy(third, 0, result, first.Length + second.Length, third.Length);
            return result;
        }

        public static byte[] combineCopy(params byte[][] arrays)
        {
            byte[] rv = new byte[arrays.Sum(x => x.Length)];
            int offset = 0;
            foreach (byte[] array in arrays)
            {
                Buffer.BlockCopy(array, 0, rv, offset, array.Length);
                offset += array.Length;
            }
            return rv;
        }

        public static byte[] extract(byte[] srcBuffer, int startPos, int readBytes)
        {
            if (srcBuffer == null || readBytes < 1)
                return null;
            // The range must end within the buffer. For a 10-byte buffer, start 8 with 3 bytes
            // returns null, while start 7 with 3 bytes returns the last three.
            if (startPos + readBytes > srcBuffer.Length)
                return null;
            byte[] rv = new byte[readBytes];
            Array.Copy(srcBuffer, startPos, rv, 0, readBytes);
            return rv;
        }
    }
}
