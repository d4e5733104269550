/*
 * Holds data for an interactive selection on a curve: the picked point, the selected object and a
 * drawable piece of the curve. The line and arc pieces override drawObject to add themselves to a
 * display list, while the base draws nothing.
 */
using GeometrieManager;
using solsaBex;

namespace lorlaZa
{
    public class graphicInteractiveContextSubcurveData
    {
        public GeoPoint CurrentSelectionPoint = new GeoPoint();
        public object SelectedObject;
        public graphicInteractiveContextSubcurveDataBase SubCurve;

        public graphicInteractiveContextSubcurveData()
        {
        }
    }
    public class graphicInteractiveContextSubcurveDataBase : garvotor_interface_drawable
    {
        public graphicInteractiveContextSubcurveDataBase()
        {
        }

        /// <summary>
        /// Returns false to signal that nothing was added; the subclasses return true after
        /// drawing.
        /// </summary>
        public virtual bool drawObject(localDisplayList GL)
        {
            return false;
        }
    }

    public class graphicInteractiveContextSubcurveDataLine : graphicInteractiveContextSubcurveDataBase, garvotor_interface_drawable
    {
        public GeoPoint3D StartPoint = new GeoPoint3D();
        public GeoPoint3D EndPoint = new GeoPoint3D();

        public graphicInteractiveContextSubcurveDataLine()
        {
        }

        public override bool drawObject(localDisplayList GL)
        {
            // Draws through AddLine2D using the 3D start and end points.
            GL.AddLine2D(StartPoint, EndPoint);
            return true;
        }
    }

    public class graphicInteractiveContextSubcurveDataArc : graphicInteractiveContextSubcurveDataBase, garvotor_interface_drawable
    {
        public double Radius;
        public GeoPoint3D StartPoint = new GeoPoint3D();
        public GeoPoint3D EndPoint = new GeoPoint3D();

        public graphicInteractiveContextSubcurveDataArc()
        {
        }

        public override bool drawObject(localDisplayList GL)
        {
            // The returned display object is not used; only the act of adding it to GL matters.
            displayObjectArc2D tDisplayObject = GL.AddArc2D(StartPoint, EndPoint, Radius);
            return true;
        }
    }
}
