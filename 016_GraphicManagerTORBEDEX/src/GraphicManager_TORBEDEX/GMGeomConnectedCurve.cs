/*
 * Wraps a GeoConnectedCurve of lines and arcs. Bounds and selection points come from each
 * sub-curve's start and end points, and hit-testing measures to the straight segment between them.
 * Drawing either paints each line and arc separately, or hands the whole curve to the canvas as
 * one path when DrawAsPath is set.
 */
using System;
using System.Collections.Generic;

using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
	public class GMGeomConnectedCurve : GMGeomBase
	{
	    public GeoConnectedCurve CCURVE;
        public Boolean DrawAsPath;

		public override bool SetMinMax(ref GMMinMaxTool minmax)
		{
			GeoPoint cp = null;
			foreach (GeoCurve curve in CCURVE.CurveList)
			{
				cp = curve.GetStartpoint();
				minmax.AddCoord(cp.X, cp.Y);
				cp = curve.GetEndpoint();
				minmax.AddCoord(cp.X, cp.Y);
			}
			return true;
		}

        #region Move
        public override void Move(double xoffset, double yoffset)
        {
        }
        #endregion
		#region SetSelectionPoints
		public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
		{
			GeoPoint p = null;
			foreach (GeoCurve curve in CCURVE.CurveList)
			{
				// Only start points are listed, one per sub-curve.
				p = curve.GetStartpoint();
				pointlist.Add(new GMGeomPoint(p.X, p.Y));
			}
	        return true;

		}
		#endregion

		public override double GetDistanceToPoint(double xp, double yp)
		{
			double dist;
			double rdist = Double.MaxValue;
			GeoPoint p;
			GeoPoint ip;
			GeoTool gt = GeoTool.Get();
			dist = 0.0;
			p = new GeoPoint(xp, yp);
			ip = new GeoPoint();
			foreach (GeoCurve curve in CCURVE.CurveList)
			{
				// Only results of MeetAbsolute compete for the minimum, and arcs are measured to
				// the straight line between their ends. If nothing qualifies, Double.MaxValue is
				// returned.
				if (gt.CheckPointOnLineDistance(curve.GetStartpoint(), curve.GetEndpoint(), p, ref ip, out dist) == GeoTool.MeetPointDef.MeetAbsolute)
				{
                    if (dist < rdist)
                        rdist = dist;
                }
			}
			return rdist;
		}
        #region Draw
        public override void Draw(GraphicCanvas canvas)
		{
            bool div;
            GeoLine line;
            GeoArc arc;
            bool isline;
            bool isarc;
            div = !DrawAsPath;

            if (div)
            { 
            foreach (GeoCurve curve in CCURVE.CurveList)
			{
                isline = curve is GeoLine;
                isarc = curve is GeoArc;
                if (isline)
                {
                    line = (GeoLine)curve;
                    // IsVisible ends up reflecting the last line drawn; arcs leave it unchanged.
                    IsVisible = canvas.DrawLine(line.SP.X, line.SP.Y, line.EP.X, line.EP.Y, Width);
                    continue;
                }
                if (isarc)
                {
                    arc = (GeoArc)curve;
                    canvas.DrawArc(arc.SP.X, arc.SP.Y, arc.EP.X, arc.EP.Y, arc.RADIUS, 0.0, Width); 
                }
			}
            return;
            }
            // In path mode both flags start false, so a curve drawn in neither draw nor selection
            // mode stays hidden and unselectable.
            IsVisible = false;
            IsSelectable = false;
            if (canvas.GetCurrentDrawModeActive())
            {
                double ow = Width;
                if (canvas.GetSelectMode())
                    ow = canvas.GetSelectionWidthOrSize(ow);
                else
                    ow = canvas.GetPenWidthOrSize(ow);
                IsVisible = canvas.DrawConnectedCurve(CCURVE, ow);
                return;
            }
            if (canvas.GetCurrentSelectionModeActive())
                IsSelectable = true;
		}
		#endregion
	}
}
