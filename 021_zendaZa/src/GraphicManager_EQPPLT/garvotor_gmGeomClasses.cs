/*
 * Defines drawable graphic objects: pen and mode objects that only change settings on a shared
 * GraphicCanvas, and shapes that draw themselves, report extents, supply grip points and measure
 * their distance to a query point. Mode and pen objects only alter canvas state, so they affect
 * shapes whose Draw runs after them. The static IsModeSettingActive flag is shared by
 * GMGeomPBModes and GMGeomPBUser, which lets one switching object enable or disable every pen
 * object drawn after it. GetDistanceToPoint returns double.MaxValue when nothing is hit, so a
 * caller can keep the smallest value. Move subtracts its offsets from every stored coordinate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GeometrieManager;
using solsaBex;

namespace GraphicManager_EQPPLT
{
    public class GMGeomPBBase : GMGeomBase
    {
        /// <summary>
        /// Default color for pen objects that carry no pen of their own; GMGeomPBModes and
        /// GMGeomPBUser override it.
        /// </summary>
        public virtual Color GetColor() { return Color.Black; }
    }

    /// <summary>
    /// Pen and brush object whose Draw either applies its pen and brush to the canvas or, depending
    /// on SetMode, switches the shared IsModeSettingActive flag that governs later pen objects.
    /// </summary>
    public class GMGeomPBModes : GMGeomPBBase
    {
        /// <summary>
        /// Static, so one value is shared by every GMGeomPBModes and GMGeomPBUser instance. A
        /// switching object drawn earlier decides whether pen objects drawn afterwards touch the
        /// canvas at all. It starts true, so pens apply until something turns it off.
        /// </summary>
        public static bool IsModeSettingActive = true;

        /// <summary>
        /// A value of 0 applies PenType and BrushType, 1 turns the shared flag on, and any other
        /// value, such as 2 or -1, turns it off.
        /// </summary>
        public int SetMode = 0;

        public GraphicCanvas.PenTypes PenType = GraphicCanvas.PenTypes.PenBlack;

        public GraphicCanvas.BrushTypes BrushType = GraphicCanvas.BrushTypes.BrushBlack;

        public override void Draw(GraphicCanvas canvas)
        {
            // Only this branch touches the canvas; the two switching branches below change no pen
            // or brush.
            if (SetMode == 0)
            {
                if (IsModeSettingActive)
                {
                    canvas.SetCurrentPenType(PenType);
                    canvas.SetCurrentBrushTypeOne(BrushType);
                }
                return;
            }
            if (SetMode == 1)
            {
                IsModeSettingActive = true;
                return;
            }
            // Any SetMode other than 0 and 1 ends here. It disables pen application for all pen
            // objects drawn later, until a SetMode 1 object runs.
            IsModeSettingActive = false;
        }

        /// <summary>
        /// Maps the pen enum to a System.Drawing color; any pen type not listed, such as PenUser,
        /// falls through to black.
        /// </summary>
        public override Color GetColor()
        {
            switch (PenType)
            {
                case GraphicCanvas.PenTypes.PenBlack: { return Color.Black; }
                case GraphicCanvas.PenTypes.PenDarkGray: { return Color.Blue; }
                case GraphicCanvas.PenTypes.PenLightGray: { return Color.LightGray; }
                case GraphicCanvas.PenTypes.PenWhite: { return Color.White; }
                case GraphicCanvas.PenTypes.PenRed: { return Color.Red; }
                case GraphicCanvas.PenTypes.PenGreen: { return Color.Green; }
                case GraphicCanvas.PenTypes.PenYellow: { return Color.Yellow; }
                case GraphicCanvas.PenTypes.PenMagenta: { return Color.Magenta; }
                case GraphicCanvas.PenTypes.PenBlue: { return Color.Blue; }
            }
            return Color.Black;
        }
    }

    /// <summary>
    /// Pen object that carries its own System.Drawing Pen and Brush instead of a predefined pen
    /// type.
    /// </summary>
    public class GMGeomPBUser : GMGeomPBBase
    {
        public Pen userpen;

        public Brush userbrush;

        public override void Draw(GraphicCanvas canvas)
        {
            // Obeys the same static flag as GMGeomPBModes, so a SetMode 2 object drawn earlier
            // suppresses this object as well.
            if (GraphicManager_EQPPLT.GMGeomPBModes.IsModeSettingActive)
            {
                // The user pen is stored on the canvas before the pen type switches to PenUser, so
                // the canvas already holds this object's pen when the user type is selected; the
                // brush follows the same order.
                canvas.UserPen = userpen;
                canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
                canvas.UserBrush = userbrush;
                canvas.SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushUser);
            }
        }

        public override Color GetColor()
        {
            // A null pen yields black, matching the base default.
            if (userpen != null) { return userpen.Color; }
            return Color.Black;
        }
    }

    /// <summary>
    /// Pushes its three flags to the canvas on every Draw, overwriting whatever an earlier object
    /// set. Shapes drawn later call canvas.GetSelectMode to choose between a selection width and a
    /// pen width.
    /// </summary>
    public class GMGeomBFModes : GMGeomBase
    {
        /// <summary>
        /// Auswahl im Zeichenmodus (Grafikobjekt fein) oder Selektionsmodus (Grafikobjekt grob)
        /// </summary>
        public bool SelectMode = false;

        /// <summary>
        /// Rand wird gezeichnet
        /// </summary>
        public bool BorderlineMode = true;

        /// <summary>
        /// Fächtigkeit wird mit der FüllTechnik ausgefüllt
        /// </summary>
        public bool FillMode = true;

        public override void Draw(GraphicCanvas canvas)
        {
            canvas.SetBorderlineMode(BorderlineMode);
            canvas.SetFillMode(FillMode);
            canvas.SetSelectMode(SelectMode);
        }
    }

    /// <summary>
    /// Turns drawing and selection on or off on the canvas. GMGeomLine, GMGeomPolyline and
    /// GMGeomConnectedCurve check the matching getters to decide whether to draw or only mark
    /// themselves selectable.
    /// </summary>
    public class GMGeomDSModes : GMGeomBase
    {
        /// <summary>
        /// Zeichenbetrieb auf dem Bildschirm an bzw. aus
        /// </summary>
        public bool DrawMode = true;

        /// <summary>
        /// Auswahl im Zeichenmodus (Grafikobjekt fein) oder Selektionsmodus (Grafikobjekt grob)
        /// </summary>
        public bool SelectMode = false;

        public override void Draw(GraphicCanvas canvas)
        {
            canvas.SetCurrentDrawModeActive(DrawMode);
            canvas.SetCurrentSelectionModeActive(SelectMode);
        }
    }

    /// <summary>
    /// Switches both adaptive settings together. With AdaptiveOn false, both are cleared, including
    /// the text setting that a GMGeomSizeModeText object may have set earlier.
    /// </summary>
    public class GMGeomSizeModes : GMGeomBase
    {
        public bool AdaptiveOn = false;

        public override void Draw(GraphicCanvas canvas)
        {
            if (AdaptiveOn)
            {
                canvas.UseAdaptiveSize = true;
                canvas.UseAdaptiveTextSize = true;
            }
            else
            {
                canvas.UseAdaptiveSize = false;
                canvas.UseAdaptiveTextSize = false;
            }
        }
    }

    /// <summary>
    /// Changes only the text setting and leaves UseAdaptiveSize as it was, so line widths and point
    /// sizes keep their current mode.
    /// </summary>
    public class GMGeomSizeModeText : GMGeomBase
    {
        public bool AdaptiveOn = false;

        public override void Draw(GraphicCanvas canvas)
        {
            if (AdaptiveOn)
            { canvas.UseAdaptiveTextSize = true; }
            else
            { canvas.UseAdaptiveTextSize = false; }
        }
    }

    public class GMGeomLine : GMGeomBase
    {
        public double PaX = 0;

        public double PaY = 0;

        public double PeX = 0;

        public double PeY = 0;

        /// <summary>
        /// Subtracts the offsets, so Move(5, 2) takes a start point at (10, 10) to (5, 8); a
        /// positive offset shifts the line left and down.
        /// </summary>
        public override void Move(double xoffset, double yoffset)
        {
            PaX -= xoffset;
            PaY -= yoffset;
            PeX -= xoffset;
            PeY -= yoffset;
        }

        /// <summary>
        /// Shifts only those coordinates that lie strictly beyond the border on the chosen side,
        /// judging each axis on its own. Example with borderx 10, offsetx 3 and upperside true: PaX
        /// 12 becomes 15, while PaX 8 and PaX 10 stay. With upperside false, only PaX 8 would move,
        /// to 11.
        /// </summary>
        public override void StretchByOffset(double borderx, double offsetx, double bordery, double offsety, bool upperside)
        {
            if (upperside)
            {
                if (PaX > borderx) { PaX += offsetx; }
            }
            else
            {
                if (PaX < borderx) { PaX += offsetx; }
            }
            if (upperside)
            {
                if (PaY > bordery) { PaY += offsety; }
            }
            else
            {
                if (PaY < bordery) { PaY += offsety; }
            }

            if (upperside)
            {
                if (PeX > borderx) { PeX += offsetx; }
            }
            else
            {
                if (PeX < borderx) { PeX += offsetx; }
            }
            if (upperside)
            {
                if (PeY > bordery) { PeY += offsety; }
            }
            else
            {
                if (PeY < bordery) { PeY += offsety; }
            }
        }

        /// <summary>
        /// Both endpoints are enough, because a segment never leaves the box they span.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PaX, PaY);
            minmax.AddCoord(PeX, PeY);
            return true;
        }

        /// <summary>
        /// The two endpoints serve as grip points.
        /// </summary>
        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            pointlist.Add(new GMGeomPoint(PaX, PaY));
            pointlist.Add(new GMGeomPoint(PeX, PeY));
            return true;
        }

        /// <summary>
        /// Returns double.MaxValue when the query point does not project onto the segment, so
        /// callers that keep the smallest distance skip this line.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        { 
            double dist = double.MaxValue;
            double distp = 0;
            GeoPoint p1 = new GeoPoint (PaX, PaY);
            GeoPoint p2 = new GeoPoint (PeX, PeY);
            GeoPoint pq = new GeoPoint(xp,yp);
            GeoPoint ppnt = new GeoPoint();
            // The factor is the negative length divided by 25; for a 50-unit line it is -2. It is
            // passed to LineChangeLength as the amount for both ends. p1 and p2 are locals, so PaX
            // to PeY stay untouched.
            double zoomfact = GeoTool.Get().PointDistance(p1, p2)/25*-1;
            GeoTool.Get().LineChangeLength(ref p1, ref p2, zoomfact, zoomfact);
            // Only a MeetAbsolute result counts; any other result leaves the distance at
            // double.MaxValue.
            if (GeoTool.Get().CheckPointOnLineDistance(p1,p2,pq,ref ppnt, out distp) == GeoTool.MeetPointDef.MeetAbsolute)
            { dist = distp; }
            return dist;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            // Both flags are cleared first, so each Draw sets them fresh, and after this call at
            // most one of them is true.
            IsVisible = false;
            IsSelectable = false;
            // With drawing on, the line is drawn and the method returns before the selectable
            // branch.
            if (canvas.GetCurrentDrawModeActive())
            {
                double linewidth = Width;
                // In select mode the canvas converts Width into a selection width, otherwise into
                // a pen width; the same pattern recurs in the other shapes.
                if (canvas.GetSelectMode())
                {
                    linewidth = canvas.GetSelectionWidthOrSize(linewidth);
                }
                else
                {
                    linewidth = canvas.GetPenWidthOrSize(linewidth);
                }            
                IsVisible = canvas.DrawLine(PaX, PaY, PeX, PeY, linewidth);
                return;
            }
            // With drawing off but selection on, nothing is drawn, yet the line is still marked as
            // selectable.
            if (canvas.GetCurrentSelectionModeActive())
            {
                IsSelectable = true;
            }
        }
    }

    /// <summary>
    /// Axis-aligned rectangle given by corner (PaX, PaY) and the opposite corner (PeX, PeY).
    /// </summary>
    public class GMGeomRectangle : GMGeomBase
    {
        public double PaX = 0;

        public double PaY = 0;

        public double PeX = 0;

        public double PeY = 0;

        public double GetMidX()
        {
            // Midpoint: PaX 2 and PeX 10 give (10 - 2) / 2 + 2 = 6.
            return ((PeX - PaX) / 2) + PaX;
        }

        public double GetMidY()
        {
            return ((PeY - PaY) / 2) + PaY;
        }

        /// <summary>
        /// Inclusive test that expects PaX ≤ PeX and PaY ≤ PeY. With Pa (0, 0) and Pe (10, 5), the
        /// point (10, 5) counts as inside. If the corners are stored the other way round, every
        /// point tests as outside.
        /// </summary>
        public bool CheckInside(double xc, double yc)
        {
            bool inside = false;
            if (xc >= PaX)
            {
                if (xc <= PeX)
                {
                    if (yc >= PaY)
                    {
                        if (yc <= PeY)
                        { inside = true; }
                    }
                }
            }
            return inside;
        }
        
        /// <summary>
        /// The two corners span the full box.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PaX, PaY);
            minmax.AddCoord(PeX, PeY);
            return true;
        }

        public override void Move(double xoffset, double yoffset)
        {
            PaX -= xoffset;
            PaY -= yoffset;
            PeX -= xoffset;
            PeY -= yoffset;
        }

        public override void StretchByOffset(double borderx, double offsetx, double bordery, double offsety, bool upperside)
        {
            if (upperside)
            {
                if (PaX > borderx) { PaX += offsetx; }
            }
            else
            {
                if (PaX < borderx) { PaX += offsetx; }
            }
            if (upperside)
            {
                if (PaY > bordery) { PaY += offsety; }
            }
            else
            {
                if (PaY < bordery) { PaY += offsety; }
            }

            if (upperside)
            {
                if (PeX > borderx) { PeX += offsetx; }
            }
            else
            {
                if (PeX < borderx) { PeX += offsetx; }
            }
            if (upperside)
            {
                if (PeY > bordery) { PeY += offsety; }
            }
            else
            {
                if (PeY < bordery) { PeY += offsety; }
            }
        }

        /// <summary>
        /// Measures the distance to the segment between the two stored corners. The result is
        /// double.MaxValue unless the query point projects onto that diagonal.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double dist = double.MaxValue;
            double distp = 0;
            GeoPoint p1 = new GeoPoint(PaX, PaY);
            GeoPoint p2 = new GeoPoint(PeX, PeY);
            GeoPoint pq = new GeoPoint(xp, yp);
            GeoPoint ppnt = new GeoPoint();
            if (GeoTool.Get().CheckPointOnLineDistance(p1, p2, pq, ref ppnt, out distp) == GeoTool.MeetPointDef.MeetAbsolute)
            { dist = distp; }
            return dist;
        }

        /// <summary>
        /// Draws with the converted width but leaves IsVisible and IsSelectable as they are, unlike
        /// GMGeomLine.
        /// </summary>
        public override void Draw(GraphicCanvas canvas)
        {
            double linewidth = Width;
            if (canvas.GetSelectMode())
            {
                linewidth = canvas.GetSelectionWidthOrSize(linewidth);
            }
            else
            {
                linewidth = canvas.GetPenWidthOrSize(linewidth);
            }
            canvas.DrawRectangle(PaX, PaY, PeX, PeY, linewidth);
        }
    }

    /// <summary>
    /// Triangle with corners P1, P2 and P3.
    /// </summary>
    public class GMGeomTriangle : GMGeomBase
    {
        public double P1X = 0;

        public double P1Y = 0;

        public double P2X = 0;

        public double P2Y = 0;

        public double P3X = 0;

        public double P3Y = 0;

        public bool UseFillMode = true;

        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(P1X, P1Y);
            minmax.AddCoord(P2X, P2Y);
            minmax.AddCoord(P3X, P3Y);
            return true;
        }

        public override void Move(double xoffset, double yoffset)
        {
            P1X -= xoffset;
            P1Y -= yoffset;
            P2X -= xoffset;
            P2Y -= yoffset;
            P3X -= xoffset;
            P3Y -= yoffset;
        }

        /// <summary>
        /// Tests the edges P1–P2, P2–P3 and P3–P1 in that order. Each MeetAbsolute result replaces
        /// dist, so the value returned comes from the last edge the point projects onto, or is
        /// double.MaxValue if there is none.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double dist = double.MaxValue;
            double distp = 0;
            GeoPoint p1 = new GeoPoint(P1X, P1Y);
            GeoPoint p2 = new GeoPoint(P2X, P2Y);
            GeoPoint pq = new GeoPoint(xp, yp);
            GeoPoint ppnt = new GeoPoint();
            if (GeoTool.Get().CheckPointOnLineDistance(p1, p2, pq, ref ppnt, out distp) == GeoTool.MeetPointDef.MeetAbsolute)
            { dist = distp; }
            p1 = new GeoPoint(P2X, P2Y);
            p2 = new GeoPoint(P3X, P3Y);
            if (GeoTool.Get().CheckPointOnLineDistance(p1, p2, pq, ref ppnt, out distp) == GeoTool.MeetPointDef.MeetAbsolute)
            { dist = distp; }
            p1 = new GeoPoint(P3X, P3Y);
            p2 = new GeoPoint(P1X, P1Y);
            if (GeoTool.Get().CheckPointOnLineDistance(p1, p2, pq, ref ppnt, out distp) == GeoTool.MeetPointDef.MeetAbsolute)
            { dist = distp; }
            return dist;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            double linewidth = Width;
            if (canvas.GetSelectMode())
            {
                linewidth = canvas.GetSelectionWidthOrSize(linewidth);
            }
            else
            {
                linewidth = canvas.GetPenWidthOrSize(linewidth);       
            }
            IsVisible = false;
            // The whole object is passed, so the canvas reads the corners itself; IsVisible
            // mirrors the result.
            if (canvas.DrawTriangle(this,linewidth))
            { IsVisible = true; }           
        }
    }

    /// <summary>
    /// Text placed either at an anchor point (PXA, PYA) or within the rectangle PXA..PXE by
    /// PYA..PYE, depending on UseRect.
    /// </summary>
    public class GMGeomText : GMGeomBase
    {
        public enum Alignment
        {
            Center = 0,

            Left = 1,

            Right = 2,
        }

        public GMGeomTextFont Font;

        public string Text = "";

        /// <summary>
        /// Size in drawing units, used when adaptive text size is off.
        /// </summary>
        public double Size = 1;

        /// <summary>
        /// Handed to canvas.GetTextSize in place of Size when adaptive text size is on.
        /// </summary>
        public double PixelSize = 1;

        public double Angle = 0;

        /// <summary>
        /// X-Koordinate der linken unteren Ecke
        /// </summary>
        public double PXA = 0;

        /// <summary>
        /// Y-Koordinate der linken unteren Ecke
        /// </summary>
        public double PYA = 0;

        /// <summary>
        /// X-Koordinate der rechten oberen Ecke
        /// </summary>
        public double PXE = 0;

        /// <summary>
        /// Y-Koordinate der rechten oberen Ecke
        /// </summary>
        public double PYE = 0;

        /// <summary>
        /// Selects the rectangle overloads of DrawText and makes the rectangle centre the reference
        /// point for distance.
        /// </summary>
        public bool UseRect = false;

        /// <summary>
        /// Read only when UseRect is on; selects DrawTextV2 instead of the rectangle DrawText.
        /// </summary>
        public bool UseAngle = false;

        /// <summary>
        /// Textausrichtung entsprechend der Referenzpunktkoordinaten
        ///  Text kann mittig, linksbündig oder rechtsbüdig zu den RePunkt-Koordinaten ausgegeben werden 
        /// </summary>
        public Alignment Format = Alignment.Center;

        /// <summary>
        /// Passed only to the rectangle DrawText overload.
        /// </summary>
        public bool CheckSize = true;

        /// <summary>
        /// Both corners move even when UseRect is off, so the rectangle stays consistent if it is
        /// switched on later.
        /// </summary>
        public override void Move(double xoffset, double yoffset)
        {
            PXA -= xoffset;
            PYA -= yoffset;
            PXE -= xoffset;
            PYE -= yoffset;
        }

        /// <summary>
        /// Adds no grip points but still returns true.
        /// </summary>
        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            return true;
        }

        /// <summary>
        /// Never returns double.MaxValue. The distance is taken from the anchor point or, with
        /// UseRect, from the rectangle centre; for corners (0, 0) and (4, 2) the centre is (2, 1).
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double dist = double.MaxValue;
            if (!UseRect)
            {
                GeoPoint p1 = new GeoPoint(PXA, PYA);
                GeoPoint q1 = new GeoPoint(xp, yp);
                dist = GeoTool.Get().PointDistance(p1, q1);
            }
            else
            {
                GeoPoint p1 = new GeoPoint((PXE - PXA) / 2 + PXA, (PYE - PYA) / 2 + PYA);
                GeoPoint q1 = new GeoPoint(xp, yp);
                dist = GeoTool.Get().PointDistance(p1, q1);
            }
            return dist;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            // The whole method does nothing while the canvas has text drawing turned off.
            if (canvas.UseTextDrawing)
            {
                bool ok = true;
                double textsize = Size;
                // Adaptive mode derives the size from PixelSize and skips the minimum-size check
                // below.
                if (canvas.UseAdaptiveTextSize)
                {
                    textsize = canvas.GetTextSize(PixelSize);
                }
                else
                {
                    // Example: with OnePixelWidth 0.5, any Size below 1 suppresses the text
                    // entirely.
                    if (canvas.UseTextSizeControl)
                    {
                        // Doppelte Pixelgröße. Wird der Text bei dieser Größe korrekt dargestellt ohne "*" .
                        if (textsize < canvas.OnePixelWidth * 2)
                        { ok = false; }
                    }
                }
                if (ok)
                {
                    // There are three output paths: anchor point only, rectangle with CheckSize,
                    // or rectangle through DrawTextV2 when UseAngle is set.
                    if (!UseRect)
                    {
                        canvas.DrawText(PXA, PYA, textsize, Angle, Text, Format);
                    }
                    else
                    {
                        if (!UseAngle)
                        {
                            canvas.DrawText(PXA, PYA, PXE, PYE, textsize, Angle, Text, Format, CheckSize);
                        }
                        else
                        {
                            canvas.DrawTextV2(PXA, PYA, PXE, PYE, textsize, Angle, Text, Format);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Polyline held as a GeoObjectPolyline. Every method iterates PLINE.PL, so PLINE, which starts
    /// as null, must be set before any of them runs.
    /// </summary>
    public class GMGeomPolyline : GMGeomBase
    {
        public GeoObjectPolyline PLINE = null;

        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            foreach (GeoPoint pnt in PLINE.PL)
            {
                minmax.AddCoord(pnt.X, pnt.Y);
            }
            return true;
        }

        /// <summary>
        /// The points are changed in place, so any other holder of the same GeoObjectPolyline sees
        /// the shift too.
        /// </summary>
        public override void Move(double xoffset, double yoffset)
        {
            foreach (GeoPoint pnt in PLINE.PL)
            {
                pnt.X -= xoffset;
                pnt.Y -= yoffset;
            }
        }

        /// <summary>
        /// Every vertex becomes a grip point, copied into a new GMGeomPoint.
        /// </summary>
        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            foreach (GeoPoint pnt in PLINE.PL)
            {
                pointlist.Add(new GMGeomPoint(pnt.X, pnt.Y));
            }
            return true;
        }

        /// <summary>
        /// Walks consecutive vertex pairs and keeps the smallest MeetAbsolute distance. With fewer
        /// than two vertices there is no segment, and the result is double.MaxValue.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double dist = double.MaxValue;
            double distp = 0;
            GeoPoint pq = new GeoPoint(xp, yp);
            GeoPoint ppnt = new GeoPoint();
            GeoPoint pprev = null;
            foreach (GeoPoint pnt in PLINE.PL)
            {
                if (pprev != null)
                {                
                    GeoTool.MeetPointDef test = GeoTool.Get().CheckPointOnLineDistance(pnt, pprev, pq, ref ppnt, out distp);
                    if (test == GeoTool.MeetPointDef.MeetAbsolute)
                    { 
                        if (distp < dist) { dist = distp; }
                    }
                }
                pprev = pnt;
            }
            return dist;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            IsVisible = false;
            IsSelectable = false;
            if (canvas.GetCurrentDrawModeActive())
            {
                double linewidth = Width;
                if (canvas.GetSelectMode())
                {
                    linewidth = canvas.GetSelectionWidthOrSize(linewidth);
                }
                else
                {
                    // With adaptive size, the per-object PixelWidth replaces Width as the input.
                    // Select mode ignores this and always converts Width.
                    if (canvas.UseAdaptiveSize) 
                    { linewidth = canvas.GetPenWidthOrSize(this.PixelWidth); }
                    else
                    { linewidth = canvas.GetPenWidthOrSize(linewidth); }
                }            
                IsVisible = canvas.DrawPolyline(PLINE, linewidth);
                return;
            }
            if (canvas.GetCurrentSelectionModeActive())
            {
                IsSelectable = true;
            }
        }
    }
    
    /// <summary>
    /// Chain of lines and arcs held in a GeoConnectedCurve, drawn either as one path or curve by
    /// curve.
    /// </summary>
    public class GMGeomConnectedCurve : GMGeomBase
    {       
        public GeoConnectedCurve CCURVE = null;

        public bool DrawAsPath = true;

        /// <summary>
        /// Only each curve's start and end points enter the extents, so the part of an arc between
        /// its ends is not counted.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            GeoPoint pnt = null;
            int cnt = 0;
            foreach (GeoCurve curve in CCURVE.CurveList)
            {
                pnt = curve.GetStartpoint();
                minmax.AddCoord(pnt.X, pnt.Y);
                pnt = curve.GetEndpoint();
                minmax.AddCoord(pnt.X, pnt.Y);
                cnt ++;
            }
            return true;
        }

        public override void Move(double xoffset, double yoffset)
        {
            // Aus Performancegründen nicht implementiert
        }

        /// <summary>
        /// Only start points are added; the end of the last curve becomes a grip point only if it
        /// is also another curve's start.
        /// </summary>
        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            GeoPoint pnt = null;
            foreach (GeoCurve curve in CCURVE.CurveList)
            {
                pnt = curve.GetStartpoint();
                pointlist.Add(new GMGeomPoint(pnt.X, pnt.Y));
            }
            return true;
        }

        /// <summary>
        /// Each curve, whether line or arc, is measured as the straight chord from its start point
        /// to its end point. The smallest MeetAbsolute distance wins; otherwise the result is
        /// double.MaxValue.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double dist = double.MaxValue;
            double distp = 0;
            GeoPoint pq = new GeoPoint(xp, yp);
            GeoPoint ppnt = new GeoPoint();
            foreach (GeoCurve curve in CCURVE.CurveList)
            {
                GeoTool.MeetPointDef test = GeoTool.Get().CheckPointOnLineDistance(curve.GetStartpoint(), curve.GetEndpoint(), pq, ref ppnt, out distp);
                if (test == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (distp < dist) { dist = distp; }
                }
            }
            return dist;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            // Curve-by-curve drawing uses the raw Width, does not check the draw or selection
            // mode, and leaves IsSelectable unchanged.
            if (!DrawAsPath)
            {
                GeoLine gl;
                GeoArc ga;
                foreach (GeoCurve curve in CCURVE.CurveList)
                {
                    if (curve is GeoLine)
                    {
                        gl = (GeoLine)curve;
                        // IsVisible is overwritten for each line, so after the loop it holds the
                        // result of the last GeoLine drawn; arcs do not change it.
                        IsVisible = canvas.DrawLine(gl.SP.X, gl.SP.Y, gl.EP.X, gl.EP.Y, this.Width);
                    }
                    else if (curve is GeoArc)
                    {
                        ga = (GeoArc)curve;
                        // Arcs are drawn with angle 0. Curve types other than GeoLine and GeoArc
                        // are skipped.
                        canvas.DrawArc(ga.SP.X, ga.SP.Y, ga.EP.X, ga.EP.Y, ga.RADIUS, 0, this.Width);
                    }
                }
            }
            else
            {
                // The path branch follows the same draw-or-select pattern as GMGeomLine.Draw.
                IsVisible = false;
                IsSelectable = false;
                if (canvas.GetCurrentDrawModeActive())
                {
                    double linewidth = Width;
                    if (canvas.GetSelectMode())
                    {
                        linewidth = canvas.GetSelectionWidthOrSize(linewidth);
                    }
                    else
                    {
                        linewidth = canvas.GetPenWidthOrSize(linewidth);
                    }
                    IsVisible = canvas.DrawConnectedCurve(CCURVE, linewidth);
                    return;
                }
                if (canvas.GetCurrentSelectionModeActive())
                {
                    IsSelectable = true;
                }
            }
        }
    }

    /// <summary>
    /// Arc from (PaX, PaY) to (PeX, PeY) with the given Radius.
    /// </summary>
    public class GMGeomArc : GMGeomBase
    {
        public double PaX = 0;

        public double PaY = 0;

        public double PeX = 0;

        public double PeY = 0;

        public double Radius = 0;

        public double Angle = 0;

        /// <summary>
        /// Static scratch objects shared by every instance and rebuilt on each distance query, so
        /// no new objects are allocated per call; their contents matter only within one call.
        /// </summary>
        private static GeoArc TestArc = new GeoArc();

        private static GeoPoint TestPoint = new GeoPoint();

        public override void Move(double xoffset, double yoffset)
        {
            PaX -= xoffset;
            PaY -= yoffset;
            PeX -= xoffset;
            PeY -= yoffset;
        }

        /// <summary>
        /// Extents use the two endpoints only.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PaX, PaY);
            minmax.AddCoord(PeX, PeY);
            return true;
        }

        /// <summary>
        /// When the query point lies within the arc's angular span, the result is its distance from
        /// the circle: with radius 5, a point 7 from the centre gives |7 - 5| = 2. Outside the span
        /// the result is double.MaxValue.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double dist = double.MaxValue;
            // Rebuilds the shared arc from this object's fields, so that its centre CP is
            // available below.
            bool ok = TestArc.Create(PaX, PaY, PeX, PeY, Radius);
            TestPoint.setCoord(xp, yp);
            if (TestArc.CheckPointInsideAngles(TestPoint))
            {
                dist = Math.Abs(GeoTool.Get().PointDistance(TestArc.CP, TestPoint) - Radius);
            }
            return dist;
        }

        /// <summary>
        /// Unlike GMGeomLine, drawing here sets neither IsVisible nor IsSelectable.
        /// </summary>
        public override void Draw(GraphicCanvas canvas)
        {
            double linewidth = Width;
            if (canvas.GetSelectMode())
            {
                linewidth = canvas.GetSelectionWidthOrSize(linewidth);
            }
            else
            {
                linewidth = canvas.GetPenWidthOrSize(linewidth);
            }
            canvas.DrawArc(PaX, PaY, PeX, PeY, Radius, Angle, linewidth);
        }
    }

    public class GMGeomCircle : GMGeomBase
    {
        public double PX = 0;

        public double PY = 0;

        public double Radius = 0;

        public override void Move(double xoffset, double yoffset)
        {
            PX -= xoffset;
            PY -= yoffset;
        }

        /// <summary>
        /// Bounding square: a centre at (2, 3) with radius 1 adds (1, 2) and (3, 4).
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PX - Radius, PY - Radius);
            minmax.AddCoord(PX + Radius, PY + Radius);
            return true;
        }

        /// <summary>
        /// The centre is the single grip point and carries ObjectName.
        /// </summary>
        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            pointlist.Add(new GMGeomPoint(PX, PY,this.ObjectName));           
            return true;
        }

        /// <summary>
        /// Distance to the circumference, ignoring the sign of the radius. With centre (0, 0) and
        /// radius 5, the point (3, 4) gives 0 and the centre itself gives 5.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            return Math.Abs(GeoTool.Get().CoordDistance2D(PX, PY, xp, yp) - Math.Abs(Radius));
        }

        public override void Draw(GraphicCanvas canvas)
        {
            double linewidth = Width;
            if (canvas.GetSelectMode())
            {
                linewidth = canvas.GetSelectionWidthOrSize(linewidth);
            }
            else
            {
                linewidth = canvas.GetPenWidthOrSize(linewidth);           
            }
            bool drawed = canvas.DrawCircle(PX, PY, Radius, linewidth);
        }
    }

    /// <summary>
    /// Has no members of its own; GMGeomText.Font holds one of these.
    /// </summary>
    public class GMGeomTextFont : GMGeomBase
    {
    }

    /// <summary>
    /// Point drawn as a small circle. It is also the type that SetSelectionPoints uses for grip
    /// points.
    /// </summary>
    public class GMGeomPoint : GMGeomBase
    {
        public double PX = 0;

        public double PY = 0;

        /// <summary>
        /// Circle radius in drawing units when adaptive size is off; it also pads the extents.
        /// </summary>
        public double Size = 1;

        /// <summary>
        /// Converted through GetPenWidthOrSize to give the radius in adaptive mode.
        /// </summary>
        public double PixelSize = 5;

        public GMGeomPoint()
        {
        }

        public GMGeomPoint(double xc, double yc)
        {
            PX = xc;
            PY = yc;
        }

        public GMGeomPoint(double xc, double yc, string name)
        {
            PX = xc;
            PY = yc;
            ObjectName = name;
        }

        public override void Move(double xoffset, double yoffset)
        {
            PX -= xoffset;
            PY -= yoffset;
        }

        /// <summary>
        /// Pads by Size on each side: PX 4 with Size 1 spans 3 to 5.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PX - Size, PY - Size);
            minmax.AddCoord(PX + Size, PY + Size);
            return true;
        }

        public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            pointlist.Add(new GMGeomPoint(PX, PY,this.ObjectName));
            return true;
        }

        /// <summary>
        /// Plain Euclidean distance to the point, so the result is never double.MaxValue.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            return GeoTool.Get().CoordDistance2D(xp, yp, PX, PY);
        }

        public override void Draw(GraphicCanvas canvas)
        {
            double linewidth = Width;
            if (canvas.GetSelectMode())
            {
                linewidth = canvas.GetSelectionWidthOrSize(linewidth);
            }
            else
            {
                // Outside select mode, the width is converted only when adaptive size is on;
                // otherwise Width passes through unchanged.
                if (canvas.UseAdaptiveSize) { linewidth = canvas.GetPenWidthOrSize(this.PixelWidth); }
            }
            double psz = Size;
            if (canvas.UseAdaptiveSize)
            {
                psz = canvas.GetPenWidthOrSize(this.PixelSize);
            }
            IsVisible = canvas.DrawCircle(PX, PY, psz, linewidth);
        }
    }

    /// <summary>
    /// Point whose Draw does nothing. It still moves, reports extents and supplies a grip point,
    /// but its Draw puts nothing on the canvas.
    /// </summary>
    public class GMGeomExtents : GMGeomPoint
    {
        public override void Draw(GraphicCanvas canvas)
        {
        }
    }
}
