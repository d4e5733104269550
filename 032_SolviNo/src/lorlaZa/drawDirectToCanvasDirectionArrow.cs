/*
 * Draws a filled arrow marker straight onto the canvas in pixel space instead of storing geometry
 * in the display list. drawObject only registers the object, and the canvas later calls
 * DrawToDrawingCanvas. The origin is converted from world to pixel coordinates while Length stays
 * in pixels, so the arrow keeps its screen size at any zoom. The shape is a closed four-point
 * polyline painted half transparent, optionally with a shadow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using valtenia;
using GeometrieManager;
using ralvelin;
using caldero;
using solsaBex;
using telsaLor;
using solvino.lorlaZa.Interfaces;

namespace lorlaZa
{
    //==========================================================================
    public class drawDirectToCanvasDirectionArrow : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface
    {
        /// <summary>
        /// MidPoint builds the arrow with its tip Length ahead of the origin; TopPoint puts the tip
        /// on the origin and turns the shape by pi.
        /// </summary>
        public enum ArrowModeDef
        {
            MidPoint,
            TopPoint
        }
        //------------------------------------------------
        public double OriginX = 0.0;       //WORLD
        public double OriginY = 0.0;       //WORLD
        public double Angle = 0.0;
        public double Length = 1.0;        //PIXEL
        public ArrowModeDef ArrowMode = ArrowModeDef.MidPoint;
        public bool DrawShadow = false;
        //------------------------------------------------
        public drawDirectToCanvasDirectionArrow()
        {

        }
        //------------------------------------------------
        public void DrawShadowON()
        {
            DrawShadow = true;
        }
        //------------------------------------------------
        public bool drawObject(localDisplayList GL)
        {
            // Only queues this object; nothing is drawn until the canvas calls
            // DrawToDrawingCanvas.
            GL.AddDrawDirectToCanvas(this);
            return true;
        }
        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            double posXP, posYP;
            canvas.TransformCoordWorldToPixel(OriginX, OriginY, out posXP, out posYP);
            double angleP = canvas.TransformAngleWorldToPixel(Angle);
            GeoObjectPolyline arrow = new GeoObjectPolyline();
            if (ArrowMode == ArrowModeDef.MidPoint)
            {
                GeoPoint p = new GeoPoint(posXP, posYP);
                GeoPoint p1 = new GeoPoint();
                GeoPoint p2 = new GeoPoint();
                GeoPoint p3 = new GeoPoint();
                // Moves p itself to the tip, Length pixels ahead of the origin along the angle;
                // the wings and tail below are measured from that tip.
                bool ret1 = GeoTool.Get().CalculatePointVector(p, Length, angleP, ref p);
                // Wings lie 2*Length from the tip at +/-2.7 rad, about 1.81*Length back and
                // 0.85*Length to each side; the tail sits 1.5*Length straight back, between the
                // wings, which cuts a notch into the head.
                bool ret2 = GeoTool.Get().CalculatePointVector(p, Length * 2.0, angleP + 2.7, ref p2);
                bool ret3 = GeoTool.Get().CalculatePointVector(p, Length * 2.0, angleP - 2.7, ref p3);
                bool ret4 = GeoTool.Get().CalculatePointVector(p, Length * -1.5, angleP, ref p1);
                // The order wing, tip, wing, tail traces the outline; Close joins the tail back to
                // the first wing.
                arrow.AddPointCopy(p2);
                arrow.AddPointCopy(p);
                arrow.AddPointCopy(p3);
                arrow.AddPointCopy(p1);
                bool ret5 = arrow.Close();
            }
            else if (ArrowMode == ArrowModeDef.TopPoint)
            {
                // Built from the origin itself with the angle turned by pi, so the tip sits on the
                // origin and the shape points opposite to MidPoint.
                angleP += Math.PI;
                GeoPoint p = new GeoPoint(posXP, posYP);
                GeoPoint p1 = new GeoPoint();
                GeoPoint p2 = new GeoPoint();
                GeoPoint p3 = new GeoPoint();
                bool ret1 = GeoTool.Get().CalculatePointVector(p, Length * 2.0, angleP + 2.7, ref p2);
                bool ret2 = GeoTool.Get().CalculatePointVector(p, Length * 2.0, angleP - 2.7, ref p3);
                bool ret3 = GeoTool.Get().CalculatePointVector(p, Length * -1.5, angleP, ref p1);
                arrow.AddPointCopy(p2);
                arrow.AddPointCopy(p);
                arrow.AddPointCopy(p3);
                arrow.AddPointCopy(p1);
                bool ret4 = arrow.Close();
            }
            //------------------
            canvas.SetCurrentBorderFillMode(true, true);
            canvas.SetCurrentColorBorder(Color.DarkMagenta);
            canvas.SetCurrentColorFill(Color.Yellow);
            canvas.SetTransparencyPercent(50.0);
            if (DrawShadow == true)
            {
                // The shadow is enabled only around this polyline and turned off right after.
                canvas.DrawShadowON(Color.Black, 50.0);
                bool ret4 = canvas.DrawPolylinePIXEL(arrow, 1.0);
                canvas.DrawShadowOFF();
            }
            else
            {
                canvas.DrawPolylinePIXEL(arrow, 1.0);
            }
            canvas.SetTransparencyPercentOFF();
            return true;
        }
        //------------------------------------------------
        public void SetData(double xc, double yc, double length, double angle)
        {
            // The position is in world units and converted on each draw, while length is in
            // pixels.
            OriginX = xc;
            OriginY = yc;
            Length = length;
            Angle = angle;
        }
        //------------------------------------------------
    }
}
