/*
 * Converts an ElleRixColor to a System.Drawing.Color with the same R, G and B values and alpha set
 * to 0.
 */
using elleRix;
using Colors = System.Drawing.Color;

namespace zendaZa.garvotor_IFC
{


    static class OdaIfcExtensions
    {
        #region static Ext.
        public static Colors ToDrawingColor(this elleRix.Geometry.ElleRixColor col)
        {
            return Colors.FromArgb(0, col.R, col.G, col.B);
        }
        #endregion
    }
}
