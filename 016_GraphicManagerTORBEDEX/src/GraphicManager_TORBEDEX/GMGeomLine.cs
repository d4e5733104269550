/*
 * Holds a straight line segment as four endpoint coordinates, start (PaX, PaY) and end (PeX, PeY),
 * and overrides the GMGeomBase operations for it. Move and StretchByOffset change those
 * coordinates in place, and the other methods only read them. Draw sets IsVisible and IsSelectable
 * from the canvas's current mode and its drawing result. GetDistanceToPoint is a hit test on a
 * slightly trimmed copy of the segment and returns double.MaxValue when the point does not land on
 * it.
 */
namespace GraphicManager_TORBEDEX
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using GeometrieManager;

    public class GMGeomLine : GMGeomBase
    {
        public double PaX = 0.0;
        public double PaY = 0.0;
        public double PeX = 0.0;
        public double PeY = 0.0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(double xoffset, double yoffset)
        {
            // The offsets are subtracted, so Move(10, 5) shifts both endpoints by (-10, -5).
            this.PaX -= xoffset;
            this.PaY -= yoffset;
            this.PeX -= xoffset;
            this.PeY -= yoffset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StretchByOffset(double borderx, double offsetx, double bordery, double offsety, bool upperside)
        {
            // Each of the four coordinates is tested on its own, so a segment can end up with only
            // one endpoint moved. With upperside, only values strictly above the border shift;
            // otherwise only values strictly below. A value equal to the border never moves.
            // Example: borderx 100, offsetx 20, upperside true: PaX 150 becomes 170, while PeX 50
            // stays.
            if (upperside)
            {
                if (this.PaX > borderx)
                {
                    this.PaX += offsetx;
                }
            }
            else if (this.PaX < borderx)
            {
                this.PaX += offsetx;
            }

            if (upperside)
            {
                if (this.PaY > bordery)
                {
                    this.PaY += offsety;
                }
            }
            else if (this.PaY < bordery)
            {
                this.PaY += offsety;
            }

            if (upperside)
            {
                if (this.PeX > borderx)
                {
                    this.PeX += offsetx;
                }
            }
            else if (this.PeX < borderx)
            {
                this.PeX += offsetx;
            }

            if (upperside)
            {
                if (this.PeY > bordery)
                {
                    this.PeY += offsety;
                }
            }
            else if (this.PeY < bordery)
            {
                this.PeY += offsety;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw(GraphicCanvas canvas)
        {
            // Both flags are cleared first, so they describe only this pass; in neither mode both
            // stay false.
            base.IsVisible = false;
            base.IsSelectable = false;
            if (canvas.GetCurrentDrawModeActive())
            {
                double oldwidth = this.Width;
                if (canvas.GetSelectMode())
                {
                    oldwidth = canvas.GetSelectionWidthOrSize(oldwidth);
                }
                else
                {
                    oldwidth = canvas.GetPenWidthOrSize(oldwidth);
                }
                // The segment is visible only when the canvas reports that DrawLine drew it.
                base.IsVisible = canvas.DrawLine(this.PaX, this.PaY, this.PeX, this.PeY, oldwidth);
            }
            else if (canvas.GetCurrentSelectionModeActive())
            {
                // In selection mode nothing is drawn; the line is only marked as selectable.
                base.IsSelectable = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            // Both endpoints widen the bounds, and the method always reports success.
            minmax.AddCoord(this.PaX, this.PaY);
            minmax.AddCoord(this.PeX, this.PeY);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            // The start point is added before the end point.
            pointlist.Add(new GMGeomPoint(this.PaX, this.PaY));
            pointlist.Add(new GMGeomPoint(this.PeX, this.PeY));
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double distanceToPoint = double.MaxValue;
            double plumbDistance = 0.0;
            // The trimmed endpoints are local copies, so the line's fields stay unchanged.
            GeoPoint p1 = new GeoPoint(this.PaX, this.PaY);
            GeoPoint p2 = new GeoPoint(this.PeX, this.PeY);
            GeoPoint pInput = new GeoPoint(xp, yp);
            GeoPoint pp = new GeoPoint();
            GeoTool tool = GeoTool.Get();
            // The change is minus one twenty-fifth of the length at each end. For example, a
            // length of 100 gives -4.
            double lengthChange = (tool.PointDistance(p1, p2) / 25.0) * -1.0;
            tool.LineChangeLength(ref p1, ref p2, lengthChange, lengthChange);
            // The perpendicular distance is used only when the meet point counts as MeetAbsolute.
            // In every other case double.MaxValue is returned.
            if (tool.CheckPointOnLineDistance(p1, p2, pInput, ref pp, out plumbDistance) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                distanceToPoint = plumbDistance;
            }
            return distanceToPoint;
        }
    }
}
