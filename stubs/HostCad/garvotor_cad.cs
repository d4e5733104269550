// Stand-in for the drawing calls of the host CAD program's wrapper: the host CAD program is not
// there, so nothing can be drawn in it.
using System;

namespace garvotor_cadWrapper
{
    public static class garvotor_cad
    {
        /// <summary>
        /// Draws the polylines of an exchange file in the host CAD program on the given layer.
        /// Without a host CAD program it fails.
        /// </summary>
        public static void garvotor_drawExPoly(string exchangeFile, string layerName, string blockName, string styleName, bool bdynPlusHatch, object drawOptions)
        {
            throw new InvalidOperationException(Management.NoHostCad);
        }
    }
}
