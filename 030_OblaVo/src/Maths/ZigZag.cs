/*
 * Maps signed integers to unsigned ones so that small magnitudes of either sign get small codes,
 * and defines a fixed ushort range.
 */
namespace OblaVo.Maths
{
    public class ZigZag
    {
        public ZigZag() { }
        // 0 = 0, -1 = 1, 1 = 2, -2 = 3, 2 = 4, …
        // ((n << 1) ^ (n >> 31)) 
        public static int decode(uint n)
        {
            // Shifting right recovers the magnitude, and the low bit decides whether all bits are
            // flipped: 3 gives 1 ^ -1 = -2.
            return (int)(n >> 1) ^ -(int)(n & 1);
        }
        public static uint encode(int n) 
        {
            return (uint)((n << 1) ^ (n >> 31));
        }
        public static ushort encodeShort(short n)
        {
            // & binds tighter than ^, and the cast keeps the low 16 bits: -1 gives -2 ^ 0xFFFF,
            // which truncates to 1.
            return (ushort)((n << 1) ^ (n >> 15) & 0xFFFF);
        }
        public static ulong encodeLong(long n)
        {
            return (ulong)((n << 1) ^ (n >> 63));
        }


        public static readonly OblaVoRange<ushort> uShortRange = new OblaVoRange<ushort>(rangeMin, rangeMax);

        public const ushort rangeMin = 0;
        public const ushort rangeMax = 32767;
    }

}
