using GeometrieManager;
using zalroRia;
using System;
using System.Linq;

namespace alveRo
{
    /// <summary>
    /// The viewermodel triangulation line could represents lines easily in a dynamic way.
    /// </summary>
    public class ViewerModelTriangulationLine3D : ViewerModelBase
    {
        #region Public Fields

        /// <summary>
        /// Both end points start as default-constructed points, so an unset line still contributes
        /// them to the extents.
        /// </summary>
        public GeoPoint3D StartPoint = new GeoPoint3D();
        public GeoPoint3D EndPoint = new GeoPoint3D();
        /// <summary>
        /// Width used when drawing the line. CalculateExtents ignores it, so the bounds cover only
        /// the two end points.
        /// </summary>
        public double LineWidth = 0.01;

        #endregion Public Fields

        #region Public Constructors

        /// <summary>
        /// Creates an instance of type viewermodel triangulation line this class is used to pass
        /// lines into the viewer for a quick preview.
        /// </summary>
        public ViewerModelTriangulationLine3D()
        {
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Unlike the triangulation model, no CoordSys transform is applied here. Only Z is scaled:
        /// with scaleZ 3, an end point at Z 5 counts as 15.
        /// </summary>
        public override void CalculateExtents(double scaleZ, ref System.Windows.Media.Media3D.Point3D min, ref System.Windows.Media.Media3D.Point3D max)
        {
            min.X = Math.Min(min.X, StartPoint.X);
            min.X = Math.Min(min.X, EndPoint.X);
            max.X = Math.Max(max.X, StartPoint.X);
            max.X = Math.Max(max.X, EndPoint.X);
            min.Y = Math.Min(min.Y, StartPoint.Y);
            min.Y = Math.Min(min.Y, EndPoint.Y);
            max.Y = Math.Max(max.Y, StartPoint.Y);
            max.Y = Math.Max(max.Y, EndPoint.Y);
            min.Z = Math.Min(min.Z, StartPoint.Z * scaleZ);
            min.Z = Math.Min(min.Z, EndPoint.Z * scaleZ);
            max.Z = Math.Max(max.Z, StartPoint.Z * scaleZ);
            max.Z = Math.Max(max.Z, EndPoint.Z * scaleZ);
        }

        #endregion Public Methods
    }
}
