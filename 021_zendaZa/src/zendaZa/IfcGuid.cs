using System;

namespace zendaZa
{
    /// <summary>
    /// The 22 character form of a GUID that IFC files use: the 128 bits of the GUID, in the order
    /// of its text form, written in base 64 with the IFC alphabet.
    /// </summary>
    public static class IfcGuid
    {
        private const string Base64Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        public static string ToIfcGuid(Guid guid)
        {
            string hex = guid.ToString("N");
            byte[] b = new byte[16];
            for (int i = 0; i < 16; i++)
                b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);

            // The first byte takes two characters, every further group of three bytes four.
            char[] result = new char[22];
            Encode(b[0], result, 0, 2);
            for (int i = 0; i < 5; i++)
                Encode((b[1 + i * 3] << 16) | (b[2 + i * 3] << 8) | b[3 + i * 3], result, 2 + i * 4, 4);
            return new string(result);
        }

        private static void Encode(int value, char[] result, int start, int digits)
        {
            for (int i = digits - 1; i >= 0; i--)
            {
                result[start + i] = Base64Chars[value % 64];
                value /= 64;
            }
        }
    }
}
