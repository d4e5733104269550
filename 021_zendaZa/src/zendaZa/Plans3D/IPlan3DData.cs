/*
 * Settings of a 3D plan: angle in degrees, scale, name, 2D drawing flags, bounding-box colours and
 * text position, plus a read-only location and Guid.
 */
using valtenia.VectorGeometry;

namespace zendaZa.Plans3D
{
    public interface IPlan3DData
    {
        double AngleDeg { get; set; }
        double Scale { get; set; }

        string Name { get; set; }

        bool FillBoundingBox2D { get; set; }

        bool DrawName2D { get; set; }

        System.Drawing.Color BoundingBoxBorderColor { get; set; }

        System.Drawing.Color BoundingBoxFillColor { get; set; }

        Plan3D.BoundingBoxVertexPosition TextPosition { get; set; }

        bool Draw2D { get; set; }

        bool TransformBox { get; set; }

        /// <summary>
        /// Point is the valtenia.VectorGeometry type from the using, not System.Drawing.Point; the
        /// colours use the fully qualified System.Drawing name.
        /// </summary>
        Point Coordinates { get; }

        System.Guid Guid { get; }
    }
}
