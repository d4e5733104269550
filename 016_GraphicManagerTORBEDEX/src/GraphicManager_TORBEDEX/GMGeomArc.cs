/*
 * Holds an arc by endpoints, radius and angle, and shifts, bounds, hit-tests and draws it; the hit
 * test reuses static scratch objects shared by all instances.
 */
using System;

using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
	public class GMGeomArc : GMGeomBase
	{
		private static GeoArc ARC;
		private static GeoPoint cp;
		public double PaX;
		public double PaY;
		public double PeX;
		public double PeY;
		public double Radius;
		public double Angle;

		public override void Move(double xoffset, double yoffset)
		{
			// Offsets are subtracted, so a positive xoffset moves the arc left.
			PaX -= xoffset;
			PaY -= yoffset;
			PeX -= xoffset;
			PeY -= yoffset;
		}
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PaX, PaY);
            minmax.AddCoord(PeX, PeY);
            return true;
        }

		public override double GetDistanceToPoint(double xp, double yp)
		{
			double dist = Double.MaxValue;
			ARC.Create(PaX, PaY, PeX, PeY, Radius);
			cp.setCoord(xp, yp);
			// Outside the arc's angular span the result stays Double.MaxValue; inside, a radius of
			// 5 with the point 8 from ARC.CP gives |8 - 5| = 3.
			if (ARC.CheckPointInsideAngles(cp))
				dist = Math.Abs(GeoTool.Get().PointDistance(ARC.CP, cp) - Radius);
			return dist;
		}

        public override void Draw(GraphicCanvas canvas)
        {
			double width = Width;
			if (canvas.GetSelectMode())
				width = canvas.GetSelectionWidthOrSize(width);
			else
				width = canvas.GetPenWidthOrSize(width);
			canvas.DrawArc(PaX, PaY, PeX, PeY, Radius, Angle, width);
        }
		
        static GMGeomArc()
        {
			GMGeomArc.ARC = new GeoArc();
			GMGeomArc.cp = new GeoPoint();
        }
    }
} 
