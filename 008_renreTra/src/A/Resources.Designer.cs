using System;

namespace A
{
    internal class Resources
    {
        internal static readonly byte[] data;
        internal readonly int size;
        static Resources()
        {
            if (data == null)
            {
                string s = "aXNsX3BvaW50Q2xvdWRMaWJyYXJ5JA==";
                byte[] vs = Convert.FromBase64String(s);
                s = System.Text.Encoding.UTF8.GetString(vs, 0, vs.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
                data = Helper.readByteStream(97, stream);
            }
        }
        internal static string ReadString(int index)
        {

            int length = 0;

            if ((data[index] & 0x80) == 0)
            {
                length = data[index];
                index++;
            }
            else if ((data[index] & 0x40) == 0)
            {
                length = (data[index] & ~0x80) << 8;
                length |= data[index + 1];
                index += 2;
            }
            else
            {
                length = (data[index] & ~0xC0) << 24;
                length |= data[index + 1] << 16;
                length |= data[index + 2] << 8;
                length |= data[index + 3];
                index += 4;
            }

            if (length < 1)
            {
                return string.Empty;
            }
            else
            {
                string s = System.Text.Encoding.Unicode.GetString(data, index, length);
                return string.Intern(s);
            }
        }
    }
}
