using System.Drawing;

namespace renreTra.UserInterface
{
    public class ColorManager
    {
        /// <summary>
        /// Interpolates each of R, G and B linearly between the two colours. If actZ lies outside
        /// startZ..endZ, a channel can fall outside 0..255, and Color.FromArgb throws for that.
        /// </summary>
        public static Color interpolBetween(
          double startZ,
          double endZ,
          double actZ,
          ColorTableDefinition.ColorValue StartCol,
          ColorTableDefinition.ColorValue EndCol)
        {
            int rr = interpolBetween(startZ, endZ, actZ, (int)StartCol.R, (int)EndCol.R);
            int gg = interpolBetween(startZ, endZ, actZ, (int)StartCol.G, (int)EndCol.G);
            int bb = interpolBetween(startZ, endZ, actZ, (int)StartCol.B, (int)EndCol.B);
            return Color.FromArgb(255, rr, gg, bb);
        }

        private static int interpolBetween(
          double startZ,
          double endZ,
          double actZ,
          int StartCol,
          int EndCol)
        {
            // The result is truncated to int. If endZ equals startZ, the division is not finite
            // and the result is meaningless.
            return (int)((EndCol - StartCol) * (actZ - startZ) / (endZ - startZ)) + StartCol;
        }

        /// <summary>
        /// Standard gradient: from the lower limit to the midpoint it runs blue to green, and from
        /// the midpoint to the upper limit green to red. Example: limits 0..100 and Z=75 give mid
        /// 50 and num2=127, so the colour is (127,128,0).
        /// </summary>
        public static Color getStandardColorByValue(double Z, double lowerLimit, double upperLimit)
        {
            double num1 = (lowerLimit + upperLimit) / 2.0;
            if (Z > num1)
            {
                int num2 = (int)interpolate(Z, num1, upperLimit, 0.0, (double)byte.MaxValue);
                return Color.FromArgb(byte.MaxValue, num2, (int)byte.MaxValue - num2, 0);
            }
            int num3 = (int)interpolate(Z, lowerLimit, num1, 0.0, (double)byte.MaxValue);
            return Color.FromArgb(byte.MaxValue, 0, num3, (int)byte.MaxValue - num3);
        }

        private static double interpolate(
          double searchValue,
          double startValue,
          double endValue,
          double startResult,
          double endResult)
        {
            double num = (endResult - startResult) / (endValue - startValue);
            return (searchValue - startValue) * num + startResult;
        }

        /// <summary>
        /// A table read from the linked file wins. If the file is missing or yields no ranges, a
        /// standard gradient over minval..maxval is used instead.
        /// </summary>
        public static ColorTableDefinition GetColorTableByLink(
          DataStructures.FileManagement.FileLink filelink,
          double minval,
          double maxval)
        {
            ColorTableDefinition colorTableDefinition = new ColorTableDefinition();
            if (filelink.GetCompleteFilePathIfExists(out string filePath))
                colorTableDefinition.ReadFromSerializationFile(filePath);
            if (!colorTableDefinition.HasData())
                colorTableDefinition.CreateStandardGradient(minval, maxval);
            return colorTableDefinition;
        }
    }
}
