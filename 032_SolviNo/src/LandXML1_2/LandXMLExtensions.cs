/*
 * Converts between point objects and space-separated coordinate text, written and read in
 * Y-before-X order with invariant culture, and maps clockwise direction to and from radius signs.
 * FormatCoordinates produces the text ParsePointYX turns back into a point.
 */
using valtenia.VectorGeometry;
using solsaBex;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace LandXML1_2
{
    public static class LandXMLExtensions
    {
        /// <summary>
        /// The output is Y before X, space-separated and culture-invariant, such as
        /// "200.5 100.25 3", as ParsePointYX reads it.
        /// </summary>
        public static string FormatCoordinates(this InterfacePointBase point, bool ignoreZ)
        {
            if (ignoreZ)
            {
                return point.Y.ToString(CultureInfo.InvariantCulture) + " " +
                       point.X.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return point.Y.ToString(CultureInfo.InvariantCulture) + " " +
                       point.X.ToString(CultureInfo.InvariantCulture) + " " +
                       point.Z.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Passes the second value first, undoing the Y-before-X order: "200.5 100.25 3" gives
        /// 100.25, 200.5, 3. Z is taken only when there are exactly three values, otherwise 0.
        /// Because splitting is on single spaces, doubled spaces yield empty items that
        /// double.Parse rejects.
        /// </summary>
        public static Point ParsePointYX(this string str)
        {
            ReadOnlyCollection<double> items = str.Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).AsReadOnly();
            return new Point(items[1], items[0], items.Count == 3 ? items[2] : 0);
        }

        public static Point ParsePointXY(this string str)
        {
            ReadOnlyCollection<double> items = str.Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).AsReadOnly();
            return new Point(items[0], items[1], items.Count == 3 ? items[2] : 0);
        }

        public static IEnumerable<Point> ParsePointList3D(this string pointList)
        {
            // Splits on any run of whitespace and drops empty pieces, so line breaks and repeated
            // spaces are accepted. Parsing runs only when the result is first enumerated.
            var values = Regex.Split(pointList, @"\s+").Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => 
                double.Parse(s, CultureInfo.InvariantCulture)).AsReadOnly();
            // Values are read in Y X Z triples, so the count must be a multiple of three or the
            // last step indexes past the end.
            for (var i = 0; i < values.Count; i += 3)
            {
                yield return new Point(values[i + 1], values[i], values[i + 2]);
            }
        }

        public static double GetClothoidRadius(this double rawValue)
        {
            // Only positive infinity becomes 0.0; negative infinity and finite values pass through
            // unchanged.
            return double.IsPositiveInfinity(rawValue) ? 0.0 : rawValue;
        }

        public static int GetSign(this Clockwise clockwise)
        {
            switch (clockwise)
            {
                case Clockwise.Cw:
                    return 1;
                case Clockwise.Ccw:
                    return -1;
                default:
                    // Any value other than Cw or Ccw throws, with the value's name as the message.
                    throw new ArgumentException(clockwise.ToString());
            }
        }

        public static Clockwise ToWindingDirection(this double radius)
        {
            // Zero counts as clockwise, so GetSign gives 1 for a zero radius.
            return radius < 0.0 ? Clockwise.Ccw : Clockwise.Cw;
        }
    }
}
