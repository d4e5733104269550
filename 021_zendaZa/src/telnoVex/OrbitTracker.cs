using Teigha.Geometry;
using Teigha.GraphicsSystem;

namespace telnoVex
{
    /// <summary>
    /// Turns the view while the mouse is dragged in orbit mode: a drag across the whole field
    /// turns it by half a turn.
    /// </summary>
    public class OrbitTracker
    {
        private View view;
        private Point3d lastPoint;

        public void init(View view, Point3d point)
        {
            this.view = view;
            lastPoint = point;
        }

        public void setValue(Point3d point)
        {
            if (view == null) { return; }

            double xAngle = (point.Y - lastPoint.Y) / view.FieldHeight * System.Math.PI;
            double yAngle = (point.X - lastPoint.X) / view.FieldWidth * System.Math.PI;
            view.Orbit(xAngle, yAngle);
            lastPoint = point;
        }

        public void reset()
        {
            view = null;
        }
    }
}
