using System.Text;

namespace WeldeLin
{
    public partial class GarvotorHaltung
    {
        /// <summary>
        /// Text of the module by its number; the text table is not part of the project, so the text is empty.
        /// </summary>
        private static string TEXT(int number)
        {
            return string.Empty;
        }

        /// <summary>
        /// Separates the next part of the pipe label from the parts already written.
        /// </summary>
        private static StringBuilder appendSeperator(StringBuilder txt)
        {
            if (txt.Length > 0) txt.Append(" ");
            return txt;
        }

        /// <summary>
        /// Adds the manhole centre to the plan axis, with Z set to 0.
        /// </summary>
        private static void gd(GeometrieManager.GeoObjectPolyline3D axis, GarvotorSchacht manhole)
        {
            axis.AddPoint(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, 0.0);
        }
    }
}
