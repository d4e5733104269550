/*
 * Turns numbers into colours by straight-line interpolation, either between two stored colours
 * channel by channel or along a fixed blue-green-red gradient. It also builds a colour table from
 * a file link, with that gradient as the fallback. ColorTableDefinition uses the first kind for
 * its range steps and the second when it generates its standard gradient.
 */
using System.Drawing;

namespace renreTra.UserInterface
{
    public class ColorManager
    {
        /// <summary>
        /// Interpolates R, G and B separately, by where actZ lies between startZ and endZ, and
        /// always sets alpha to 255. actZ must stay between the two so that each channel stays
        /// within 0..255, the range Color.FromArgb accepts.
        /// </summary>
        public static Color interpolBetween(
          double startZ,
          double endZ,
          double actZ,
          ColorTableDefinition.ColorValue StartCol,
          ColorTableDefinition.ColorValue EndCol)
        {
            int rr = interpolBetween(startZ, endZ, actZ, StartCol.R, EndCol.R);
            int gg = interpolBetween(startZ, endZ, actZ, StartCol.G, EndCol.G);
            int bb = interpolBetween(startZ, endZ, actZ, StartCol.B, EndCol.B);
            return Color.FromArgb(255, rr, gg, bb);
        }

        private static int interpolBetween(
          double startZ,
          double endZ,
          double actZ,
          int StartCol,
          int EndCol)
        {
            // The cast truncates toward zero: StartCol 0, EndCol 255, startZ 0, endZ 10 and actZ 5
            // give 127.5, which is returned as 127.
            return (int)((EndCol - StartCol) * (actZ - startZ) / (endZ - startZ)) + StartCol;
        }

        /// <summary>
        /// Standard gradient: from the lower limit to the midpoint it runs blue to green, and from
        /// the midpoint to the upper limit green to red. Example: limits 0..100 and Z=75 give mid
        /// 50 and red=127, so the colour is (127,128,0).
        /// </summary>
        public static Color getStandardColorByValue(double Z, double lowerLimit, double upperLimit)
        {
            double midValue = (lowerLimit + upperLimit) / 2.0;
            if (Z > midValue)
            {
                int red = (int)interpolate(Z, midValue, upperLimit, 0.0, byte.MaxValue);
                return Color.FromArgb(byte.MaxValue, red, byte.MaxValue - red, 0);
            }
            // A Z equal to the midpoint lands here and gives pure green (0,255,0); a Z at the
            // lower limit gives pure blue (0,0,255).
            int green = (int)interpolate(Z, lowerLimit, midValue, 0.0, byte.MaxValue);
            return Color.FromArgb(byte.MaxValue, 0, green, byte.MaxValue - green);
        }

        private static double interpolate(
          double searchValue,
          double startValue,
          double endValue,
          double startResult,
          double endResult)
        {
            double slope = (endResult - startResult) / (endValue - startValue);
            return (searchValue - startValue) * slope + startResult;
        }

        public static ColorTableDefinition GetColorTableByLink(
          DataStructures.FileManagement.FileLink filelink,
          double minval,
          double maxval)
        {
            ColorTableDefinition colorTableDefinition = new ColorTableDefinition();
            // The new table starts empty, so HasData is true only if the file existed and supplied
            // ranges; otherwise the standard gradient over minval..maxval is used.
            if (filelink.GetCompleteFilePathIfExists(out string filePath))
                colorTableDefinition.ReadFromSerializationFile(filePath);
            if (!colorTableDefinition.HasData())
                colorTableDefinition.CreateStandardGradient(minval, maxval);
            return colorTableDefinition;
        }
    }
}
