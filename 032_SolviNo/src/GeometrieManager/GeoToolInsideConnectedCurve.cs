/*
 * Answers whether a point lies inside a closed connected curve. SetCurve prepares a closed,
 * reoriented curve, flattens it into a polyline that includes its arcs and hands that polyline to
 * a GeoToolInside instance. CheckPointInside then queries that instance, so SetCurve must run
 * first.
 */
using valtenia.VectorGeometry;
using solsaBex;

namespace GeometrieManager
{
    public class GeoToolInsideConnectedCurve
    {
        enum DirectionDef
        {
            Clockwise,
            CounterClockwise,
        }

        public GeoConnectedCurve ConnectedCurve;
        DirectionDef Direction;
        GeoToolInside InsideToolPolyline = new GeoToolInside();

        public GeoToolInsideConnectedCurve()
        {
        }

        public void SetCurve(GeoConnectedCurve curve)
        {
            // Closes and reorients the object returned by CreateNewCopy, not the caller's curve.
            this.ConnectedCurve = (GeoConnectedCurve)curve.CreateNewCopy();
            this.ConnectedCurve.Close();
            bool success = this.ConnectedCurve.SetToPositiveDirection();
            BuildInternalData();
        }

        public void SetCurve(IFGeometricCurveComplex cc)
        {
            this.ConnectedCurve = new GeoConnectedCurve();
            this.ConnectedCurve.AddByCurveInterface(cc);
            this.ConnectedCurve.Close();
            bool success = this.ConnectedCurve.SetToPositiveDirection();
            BuildInternalData();
        }

        private void BuildInternalData()
        {
            GeoObjectPolyline polygonToCheck = this.ConnectedCurve.CreatePolylineWithArc(0.1);
            InsideToolPolyline.Clear();
            InsideToolPolyline.SetLine(polygonToCheck);
            // A positive area gives Clockwise; zero or a negative area gives CounterClockwise.
            if (polygonToCheck.CalculateArea() > 0)
            {
                this.Direction = DirectionDef.Clockwise;
            }
            else
            {
                this.Direction = DirectionDef.CounterClockwise;
            }
        }

        /// <summary>
        /// ORing with false leaves the result of GeoToolInside.CheckPointInside unchanged.
        /// </summary>
        public bool CheckPointInside(InterfacePointBase point)
        {
            bool RTN = false;
            return (this.InsideToolPolyline.CheckPointInside(point) | RTN);
        }
    }
}
