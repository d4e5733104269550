// Stand-in for the ODA Teigha SDK (Teigha.Colors): the entity colour, kept as an RGB value.
namespace Teigha.Colors
{
    public class Color
    {
        private Color(System.Drawing.Color value)
        {
            ColorValue = value;
        }

        public System.Drawing.Color ColorValue { get; }

        public bool IsByLayer => false;

        /// <summary>
        /// Index of the nearest of the basic palette colours 1..7 (red, yellow, green, cyan, blue, magenta, white).
        /// </summary>
        public short ColorIndex
        {
            get
            {
                int[][] basic = { new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 }, new[] { 0, 0, 255 }, new[] { 255, 0, 255 }, new[] { 255, 255, 255 } };
                short best = 1;
                int bestDistance = int.MaxValue;
                for (int i = 0; i < basic.Length; i++)
                {
                    int dr = basic[i][0] - ColorValue.R, dg = basic[i][1] - ColorValue.G, db = basic[i][2] - ColorValue.B;
                    int d = dr * dr + dg * dg + db * db;
                    if (d < bestDistance)
                    {
                        bestDistance = d;
                        best = (short)(i + 1);
                    }
                }
                return best;
            }
        }

        public static Color FromColor(System.Drawing.Color value)
        {
            return new Color(value);
        }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color(System.Drawing.Color.FromArgb(red, green, blue));
        }
    }
}
