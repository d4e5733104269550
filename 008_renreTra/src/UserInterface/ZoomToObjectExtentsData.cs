/*
 * Builds a view-space bounding box for zooming to an object: each world point added is transformed
 * by ViewCS.ViewTransformIN and then grows ViewExtents. ViewCS must be set before any point is
 * added.
 */
using valtenia.VectorGeometry;
using solsaBex;
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
    public class ZoomToObjectExtentsData
    {
        private ViewCoordinateSystem viewCS;
        private Extents3D viewExtents = new Extents3D();

        /// <summary>
        /// A single scratch point is shared by both Add methods, and each call overwrites its
        /// coordinates before transforming it.
        /// </summary>
        private valtenia.VectorGeometry.Point dispPoint = new Point();

        public ZoomToObjectExtentsData()
        {
        }

        public ViewCoordinateSystem ViewCS
        {
            get { return viewCS;}
            set { viewCS = value; }
        }

        public Extents3D ViewExtents
        {
            get { return viewExtents; }
            set { viewExtents = value; }
        }

        public void AddPointWCS(InterfacePointBase point)
        {
            dispPoint.SetCoord(point);

            ViewCS.ViewTransformIN.Transform(dispPoint);

            ViewExtents.ExtendByPoint(dispPoint);
        }

        public void AddCoordWCS(double xc, double yc, double zc)
        {
            dispPoint.SetCoord(xc, yc, zc);

            ViewCS.ViewTransformIN.Transform(dispPoint);

            ViewExtents.ExtendByPoint(dispPoint);
        }
    }
}
