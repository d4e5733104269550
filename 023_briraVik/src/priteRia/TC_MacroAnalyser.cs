using System.Linq;
using GeometrieManager;
using zendeRa;

namespace priteRia
{
    /// <summary>
    /// Reads the dimensions of a profile macro from its areas; in the profile X is the offset and
    /// Y the height.
    /// </summary>
    public static class TC_MacroAnalyser
    {
        /// <summary>
        /// The area reaching lowest down (null for a macro without areas).
        /// </summary>
        public static partOfMacro getDeepestArea(garvotorProfileMacro macro)
        {
            return macro._MacroParts.Where(p => p._PolyLine.PL.Count > 0).OrderBy(p => p._PolyLine.PL.Min(pt => pt.Y)).FirstOrDefault();
        }

        /// <summary>
        /// Horizontal extent of all areas of the macro (0 for a macro without areas).
        /// </summary>
        public static double getMaxWidth(garvotorProfileMacro macro)
        {
            var points = macro._MacroParts.SelectMany(p => p._PolyLine.PL).ToList();
            return points.Count == 0 ? 0.0 : points.Max(pt => pt.X) - points.Min(pt => pt.X);
        }
    }
}
