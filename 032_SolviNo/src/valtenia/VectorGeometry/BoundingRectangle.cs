using System;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Rectangle in plan view with its sides Length and Width, turned by Angle (radians) about Center.
    /// </summary>
    public class BoundingRectangle
    {
        public BoundingRectangle() { }

        public BoundingRectangle(double length, double width, Point center, double angle)
        {
            Length = length;
            Width = width;
            Center = center;
            Angle = angle;
        }

        public double Length { get; set; }
        public double Width { get; set; }
        public Point Center { get; set; }
        public double Angle { get; set; }
    }
}
