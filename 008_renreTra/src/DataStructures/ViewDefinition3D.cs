/*
 * Describes a rectangular 3D view through three corner points: an origin, a point along its X side
 * and a point along its Y side. CreateCoordSys builds a coordinate system from the plane through
 * them, then CalculateCenterPoint measures the rectangle in that system to get its size and its
 * world-space center. The view-point getters need that coordinate system, so CreateCoordSys must
 * run after the corners change. The coordinate system itself is not serialized, while the sizes
 * and center are.
 */
using solsaBex;
using caldero;
using valtenia.VectorGeometry;
using static galnono.CoordinateSystemTool;
using GeometrieManager;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Describes view setup in 3D
    /// </summary>
    public class ViewDefinition3D : ViewDefinitionBase
    {
        private double m_depth = 0;
        private double m_sizeX = 0;
        private double m_sizeY = 0;

        GeoPoint3D m_origin = new GeoPoint3D();
        GeoPoint3D m_axisX = new GeoPoint3D();
        GeoPoint3D m_axisY = new GeoPoint3D();
        GeoPoint3D m_viewCenter = new GeoPoint3D();

        CoordinateSystem3D m_coordSys = new CoordinateSystem3D();

        public ViewDefinition3D()
        {
            ;
        }

        public InterfacePointBase Origin
        {
            get { return m_origin; }
            // The corner setters and the CenterPoint setter pass the value to set3D on the held
            // instance rather than replacing it.
            set { m_origin.set3D(value); }
        }

        public InterfacePointBase AxisX
        {
            get { return m_axisX; }
            set { m_axisX.set3D(value); }
        }

        public InterfacePointBase AxisY
        {
            get { return m_axisY; }
            set { m_axisY.set3D(value); }
        }

        public InterfacePointBase CenterPoint
        {
            get { return m_viewCenter; }
            set { m_viewCenter.set3D(value); }
        }

        public double ViewDepth
        {
            get { return m_depth; }
            set { m_depth = value; }
        }

        /// <summary>
        /// Defines Data Elements to be serialized
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            var x1 = cb.AddObject(m_origin);
            var x2 = cb.AddObject(m_axisX);
            var x3 = cb.AddObject(m_axisY);
            var x4 = cb.AddObject(m_viewCenter);

            cb.AddDouble(ref m_depth);
            cb.AddDouble(ref m_sizeX);
            cb.AddDouble(ref m_sizeY);
    
            base.DefineSerializationData(cb);
        }

        public double GetSizeX()
        {
            return m_sizeX;
        }

        public double GetSizeY()
        {
            return m_sizeY;
        }

        public void CreateCoordSys()
        {
            galnono.PlaneDefinition planeDef = new galnono.PlaneDefinition();
            planeDef.Define3D(m_origin, m_axisX, m_axisY);

            m_coordSys.Define3D(planeDef);

            CalculateCenterPoint();
        }

        /// <summary>
        /// Example: if the corners map to local (0,0), (8,0) and (0,5), the size is 8 by 5 and the
        /// center (4, 2.5, 0) is mapped back to world coordinates. A corner on the negative side of
        /// the origin gives a negative size.
        /// </summary>
        public void CalculateCenterPoint()
        {
            GeoPoint3D topLeftPoint = new GeoPoint3D(m_origin);
            GeoPoint3D topRightPoint = new GeoPoint3D(m_axisX);
            GeoPoint3D bottomLeftPoint = new GeoPoint3D(m_axisY);
            m_coordSys.TransformIn(topLeftPoint);
            m_coordSys.TransformIn(topRightPoint);
            m_coordSys.TransformIn(bottomLeftPoint);

            m_viewCenter.setCoord( (topRightPoint.X - topLeftPoint.X)/2.0 + topLeftPoint.X,
                                   (bottomLeftPoint.Y - topLeftPoint.Y)/2.0 + topLeftPoint.Y , 0);

            m_sizeX = topRightPoint.X - topLeftPoint.X;
            m_sizeY = bottomLeftPoint.Y - topLeftPoint.Y;

            // CenterPoint returns m_viewCenter itself, so this converts the stored center from
            // local to world coordinates in place.
            m_coordSys.TransformOut(CenterPoint);

        }

        /// <summary>
        /// Builds the center from the stored sizes as (sizeX/2, sizeY/2, 0) in the view's own
        /// system and writes its world position into the caller's point.
        /// </summary>
        public void GetViewCenterPoint(valtenia.VectorGeometry.Point point)
        {
            point.SetCoord(m_sizeX / 2.0, m_sizeY / 2.0, 0);
            m_coordSys.TransformOut(point);
        }

        /// <summary>
        /// Returns a point 10 units from the center along the local X axis, not a direction;
        /// subtract GetViewCenterPoint's result to get the axis vector. GetViewAxisVectorY does the
        /// same along local Y.
        /// </summary>
        public void GetViewAxisVectorX(valtenia.VectorGeometry.Point point)
        {
            point.SetCoord(m_sizeX/2.0 + 10, m_sizeY / 2.0, 0);
            m_coordSys.TransformOut(point);
        }
        public void GetViewAxisVectorY(valtenia.VectorGeometry.Point point)
        {
            point.SetCoord(m_sizeX/2.0, m_sizeY / 2.0 + 10.0 , 0);
            m_coordSys.TransformOut(point);
        }
    }
}
