/*
 * Draws the geometry of a graphic manager with GDI+ on one Graphics object, keeping a set of
 * colored pens and stock brushes plus a current pen, brush and font. AppendTransform builds the
 * Graphics matrix from pan, zoom, height negation, the main rotation and offsets and each entry of
 * CoordSystemStack. ResetTransform rebuilds that matrix from scratch, and the text and bitmap
 * methods add their own translate and rotate on top of it and then call ResetTransform to restore
 * the base. Every draw method first passes its world points through TransformToLocal, which
 * subtracts the stacked main offsets, and leaves the rest to the matrix. The window and screen
 * conversions invert the matrix and add GL.LocalCoordSystem's main offset back. Init must run
 * before any drawing, because it assigns GraphicsControl and creates the pens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    public class GraphicCanvas_GDIPlus : GraphicCanvas
    {
        /// <summary>
        /// Pen used by every draw call, chosen by SetPen; starts as blackPen after Init.
        /// </summary>
        Pen currentPen;
        /// <summary>
        /// Fixed-color pens, recreated by each Init call at width 0.1. Draw calls that take a width
        /// write it into the current pen's Width, so the last width stays on that pen object for
        /// later calls that pass none.
        /// </summary>
        Pen blackPen;
        Pen darkGrayPen;
        Pen lightGrayPen;
        Pen redPen;
        Pen greenPen;
        Pen yellowPen;
        Pen magentaPen;
        Pen bluePen;
        Pen whitePen;

        /// <summary>
        /// Brush used by every fill and by DrawString. It is null only when GetBrush hands back a
        /// null UserBrush; fill branches then draw outlines instead.
        /// </summary>
        Brush currentBrush;
        /// <summary>
        /// Stock brushes from System.Drawing.Brushes, shared process-wide and only referenced here.
        /// </summary>
        Brush blackBrush;
        Brush darkGrayBrush;
        Brush lightGrayBrush;
        Brush whiteBrush;
        Brush redBrush;
        Brush greenBrush;
        Brush yellowBrush;
        Brush magentaBrush;
        Brush lightGreenBrush;
        Brush lightPinkBrush;
        Brush whiteSmokeBrush;

        /// <summary>
        /// Scratch points reused by every draw method to hold transformed coordinates, so two draw
        /// calls on one instance must not overlap.
        /// </summary>
        PointF startPoint;
        PointF endPoint;
        /// <summary>
        /// Stays (0,0): text is drawn at the origin after the matrix has been moved to the anchor.
        /// </summary>
        PointF textOrigin;

        /// <summary>
        /// Replaced by each text or measure call; its size is in millimeters.
        /// </summary>
        Font currentFont;

        /// <summary>
        /// Static Graphics shared by all instances. Here it is only read, as the fallback in
        /// MeasureTextPrinting.
        /// </summary>
        public static System.Drawing.Graphics PrintGraphicsControl = null;

        /// <summary>
        /// Keeps the manager that holds the mode, background color and error flag this canvas reads
        /// and sets.
        /// </summary>
        public GraphicCanvas_GDIPlus(GraphicManagerClass gm)
        {
            OwnGM = gm;
        }

        /// <summary>
        /// Only records the color on the manager; nothing is painted here.
        /// </summary>
        public override void SetBackgroundColor(Color col)
        {
            OwnGM.BackGroundColor = col;
        }

        /// <summary>
        /// Subtracts the MainOffsetX/Y of every stacked coordinate system, in double, before
        /// casting to float. With offsets 100 and 20 on the stack, e = 150 becomes 30; with an
        /// empty stack the point is unchanged. Subtracting before the cast keeps large world values
        /// within float precision.
        /// </summary>
        private void TransformToLocal(double e, double r, ref PointF ploc)
        {
            foreach (CoordSystem temp_CS in CoordSystemStack)
            {
                e = (e - temp_CS.MainOffsetX);
                r = (r - temp_CS.MainOffsetY);
            }

            ploc.X = (float)e;
            ploc.Y = (float)r;
        }

        /// <summary>
        /// Must be called with the target Graphics before any draw or transform call, since
        /// GraphicsControl and all pens are set here.
        /// </summary>
        public override void Init(Graphics graph)
        {
            GraphicsControl = graph;

            // Display mode draws in display units; any other mode, such as printing, draws in
            // millimeters, which text methods detect through PageUnit.
            bool GraphicDisplay = (OwnGM.UseGraphicMode == GraphicManagerClass.GraphicMode.DisplayMode);
            if (GraphicDisplay == true)
            {
                GraphicsControl.PageUnit = GraphicsUnit.Display;
            }
            else
            {
                GraphicsControl.PageUnit = GraphicsUnit.Millimeter;
            }

            // SetQualityHigh writes to GraphicsControl, so it must follow the assignment. The
            // stack is cleared before ResetTransform so that the base matrix holds no leftover
            // coordinate systems.
            SetQualityHigh();
            CoordSystemStack.Clear();
            ResetTransform();

            textOrigin.X = 0.0f;
            textOrigin.Y = 0.0f;

            float penwidth = 0.1f;
            blackPen = new Pen(Color.Black, penwidth);
            darkGrayPen = new Pen(Color.DarkGray, penwidth);
            lightGrayPen = new Pen(Color.LightGray, penwidth);
            redPen = new Pen(Color.Red, penwidth);
            greenPen = new Pen(Color.Green, penwidth);
            yellowPen = new Pen(Color.Yellow, penwidth);
            magentaPen = new Pen(Color.Magenta, penwidth);
            bluePen = new Pen(Color.Blue, penwidth);
            whitePen = new Pen(Color.White, penwidth);
            // Black pen and black brush are the defaults until SetPen or SetBrush run.
            currentPen = blackPen;

            blackBrush = Brushes.Black;
            darkGrayBrush = Brushes.DarkGray;
            lightGrayBrush = Brushes.LightGray;
            whiteBrush = Brushes.White;
            redBrush = Brushes.Red;
            greenBrush = Brushes.Green;
            yellowBrush = Brushes.Yellow;
            magentaBrush = Brushes.Magenta;
            lightGreenBrush = Brushes.LightGreen;
            lightPinkBrush = Brushes.LightPink;
            whiteSmokeBrush = Brushes.WhiteSmoke;
            currentBrush = blackBrush;
        }

        /// <summary>
        /// Sets the identity matrix, then composes the full base transform again; the text and
        /// bitmap methods rely on this to undo their temporary changes.
        /// </summary>
        public override void ResetTransform()
        {
            InitTransform();
            AppendTransform();
        }

        public override void InitTransform()
        {
            GraphicsControl.ResetTransform();
        }

        /// <summary>
        /// Builds the base matrix. Each GDI+ call here prepends, so the later calls act first on a
        /// point: it goes through the per-system transforms, then the main offsets and rotation,
        /// the base shift, the y flip, the zoom and last the pan.
        /// </summary>
        public override void AppendTransform()
        {
            float shiftx;
            float shifty;

            bool zoomInvalid;
            // A zoom of 0 or with magnitude above 100000 is replaced by 1 and flagged as a draw
            // error. For example, ZOOMFactor 0 draws at scale 1 and sets HasDrawError.
            if (ZOOMFactor == 0.0)
                zoomInvalid = true;
            else
                zoomInvalid = Math.Abs(ZOOMFactor) > 100000;

            if (zoomInvalid)
            {
                ZOOMFactor = 1.0;
                OwnGM.HasDrawError = true;
            }

            // Pan values beyond ±1e9 are reset to 0 and flagged the same way, so a runaway pan
            // cannot push the float matrix out of range.
            if (Math.Abs(PANFactorX) > 1000000000)
            {
                PANFactorX = 0;
                OwnGM.HasDrawError = true;
            }

            if (Math.Abs(PANFactorY) > 1000000000)
            {
                PANFactorY = 0;
                OwnGM.HasDrawError = true;
            }

            GraphicsControl.TranslateTransform((float)PANFactorX, (float)PANFactorY);
            GraphicsControl.ScaleTransform((float)ZOOMFactor, (float)ZOOMFactor);

            // Flipping y makes world y grow upward on screen.
            if (UseHeightNegation)
            {
                GraphicsControl.ScaleTransform(1, -1);
            }

            // Example with zero base coordinates and zero ZeroCoordX, GetMaxY 100 and GetMinY 0:
            // shifty is -100. After the flip, world y = 100 lands at page y 0 and y = 0 at page y
            // 100.
            shiftx = (float)(BaseXCoord - GL.LocalCoordSystem.ZeroCoordX);
            shifty = (float)((BaseYCoord + (GL.GetMaxY() - GL.GetMinY())) * -1);
            GraphicsControl.TranslateTransform(shiftx, shifty);

            // Rotations under 0.1 degrees are treated as none. A real rotation also shifts x by
            // -|GetDistY()| after the main offsets.
            if (Math.Abs(HighestMainRotation) > 0.10)
            {
                GraphicsControl.RotateTransform((float)HighestMainRotation);
                GraphicsControl.TranslateTransform((float)(HighestMainOffsetX * -1), (float)(HighestMainOffsetY * -1));
                shiftx = (float)(Math.Abs(GL.GetDistY()) * -1);
                shifty = 0f;
                GraphicsControl.TranslateTransform(shiftx, shifty);
            }
            else
            {
                GraphicsControl.TranslateTransform((float)(HighestMainOffsetX * -1), (float)(HighestMainOffsetY * -1));
            }

            // Applies each stacked system in order, so later entries act on coordinates already
            // inside the earlier ones.
            foreach (CoordSystem temp_CS in CoordSystemStack)
            {
                if (temp_CS.UseLocalClipping == true)
                {
                    // The clip rectangle is taken in the coordinates in force at this point of the
                    // loop. When ChangeLocalClipping is false the clip set earlier stays.
                    if (temp_CS.ChangeLocalClipping == true)
                    {
                        GraphicsControl.SetClip(new RectangleF((float)temp_CS.ClippingXBase, (float)temp_CS.ClippingYBase, (float)temp_CS.ClippingWidth, (float)temp_CS.ClippingHeight), CombineMode.Replace);
                    }
                }
                else
                {
                    // A system without local clipping removes any clip set by a previous entry.
                    GraphicsControl.ResetClip();
                }

                if (temp_CS.UseRotation == true)
                {
                    // The rotation is wrapped between shifts by the far corner of the clipping
                    // rectangle, -(rx, ry) and +(rx, ry).
                    double rx = temp_CS.ClippingXBase + temp_CS.ClippingWidth;
                    double ry = temp_CS.ClippingYBase + temp_CS.ClippingHeight;
                    GraphicsControl.TranslateTransform((float)(rx * -1), (float)(ry * -1));
                    GraphicsControl.RotateTransform((float)temp_CS.Rotation);
                    GraphicsControl.TranslateTransform((float)rx, (float)ry);
                }

                GraphicsControl.TranslateTransform(
                (float)(temp_CS.BaseCoordX),
                (float)(temp_CS.BaseCoordY));

                // Ratio of the system's scale to its draw scale. For example, ScaleFactor 1 with
                // DrawScaleX 2 gives sx 0.5. The scale is skipped when both ratios are exactly 1.
                float sx = (float)(temp_CS.ScaleFactor / temp_CS.DrawScaleX);
                float sy = (float)(temp_CS.ScaleFactor / temp_CS.DrawScaleY);

                if ((sx != 1F) || (sy != 1F))
                {
                    GraphicsControl.ScaleTransform(sx, sy);
                }

                // Moves the system's zero point to the origin; this is the first step applied to a
                // point.
                GraphicsControl.TranslateTransform(
                    (float)(temp_CS.ZeroCoordX * -1),
                    (float)(temp_CS.ZeroCoordY * -1));
            }
        }

        /// <summary>
        /// Pushes GL.LocalCoordSystem onto the stack only while the matrix is rebuilt, so the
        /// conversion includes it. The stack ends as before, but the matrix and the GraphicsControl
        /// reference stay as set here.
        /// </summary>
        public override void TransformFromWindowToWorld(double xc, double yc, out double xcworld, out double ycworld, Graphics gp)
        {
            GraphicsControl = gp;

            CoordSystemStack.Add(GL.LocalCoordSystem);
            ResetTransform();
            CoordSystemStack.Remove(GL.LocalCoordSystem);

            PointF[] coord = new PointF[1];
            coord[0].X = (float)(xc);
            coord[0].Y = (float)(yc);

            // TransformPoints with World as destination applies the inverted matrix, turning page
            // coordinates into world coordinates.
            GraphicsControl.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, coord);

            // Adds the local main offset back, mirroring the subtraction that TransformToLocal
            // makes when drawing.
            xcworld = coord[0].X + GL.LocalCoordSystem.MainOffsetX;
            ycworld = coord[0].Y + GL.LocalCoordSystem.MainOffsetY;
        }

        /// <summary>
        /// Uses whatever matrix is currently set, so it matches the drawing only after Init or
        /// ResetTransform has built it.
        /// </summary>
        public override void TransformFromWindowToWorld(double xc, double yc, out double xcworld, out double ycworld)
        {
            PointF[] coord = new PointF[1];
            coord[0].X = (float)(xc);
            coord[0].Y = (float)(yc);
            GraphicsControl.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, coord);
            xcworld = coord[0].X + GL.LocalCoordSystem.MainOffsetX;
            ycworld = coord[0].Y + GL.LocalCoordSystem.MainOffsetY;
        }

        /// <summary>
        /// Device space also undoes the page unit, so input is in device pixels rather than page
        /// units. With millimeter pages the two spaces differ.
        /// </summary>
        public override void TransformFromScreenToWorld(double xc, double yc, out double xcworld, out double ycworld)
        {
            PointF[] coord = new PointF[1];
            coord[0].X = (float)(xc);
            coord[0].Y = (float)(yc);
            GraphicsControl.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, coord);
            xcworld = coord[0].X + GL.LocalCoordSystem.MainOffsetX;
            ycworld = coord[0].Y + GL.LocalCoordSystem.MainOffsetY;

        }

        /// <summary>
        /// Inverse of TransformFromWindowToWorld: the main offset is removed first, then world goes
        /// to page through the current matrix.
        /// </summary>
        public override void TransformFromWorldToWindow(double xc, double yc, out double xcworld, out double ycworld)
        {
            PointF[] coord = new PointF[1];
            coord[0].X = (float)(xc - GL.LocalCoordSystem.MainOffsetX);
            coord[0].Y = (float)(yc - GL.LocalCoordSystem.MainOffsetY);
            GraphicsControl.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, coord);
            xcworld = coord[0].X;
            ycworld = coord[0].Y;
        }

        /// <summary>
        /// Same as the previous method but with the matrix of the Graphics passed in.
        /// </summary>
        public override void TransformFromWorldToWindow(double xc, double yc, out double xcworld, out double ycworld, Graphics gp)
        {
            PointF[] coord = new PointF[1];
            coord[0].X = (float)(xc - GL.LocalCoordSystem.MainOffsetX);
            coord[0].Y = (float)(yc - GL.LocalCoordSystem.MainOffsetY);
            gp.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, coord);
            xcworld = coord[0].X;
            ycworld = coord[0].Y;
        }

		/// <summary>
		/// Returns the visible clip bounds of the drawing surface.
		/// </summary>
		public override void GetSize(out float xsize, out float ysize)
        {
            xsize = GC().VisibleClipBounds.Width;
            ysize = GC().VisibleClipBounds.Height;
        }

        /// <summary>
        /// Draws only when at least one endpoint passes IsInsideClip; a segment with both ends
        /// outside is skipped even if it crosses the visible area. Returns whether it drew.
        /// </summary>
        public override bool DrawLine(double pax, double pay, double pex, double pey)
		{
            bool xyinside = false;
            if ((IsInsideClip(pax, pay) == true) || (IsInsideClip(pex, pey) == true))
                xyinside = true;

            bool ret = xyinside;

            if (xyinside == true)
			{
			    TransformToLocal(pax, pay, ref startPoint);
                TransformToLocal(pex, pey, ref endPoint);
                GC().DrawLine(currentPen, startPoint, endPoint);
            }


            return ret;
		}
		/// <summary>
		/// Same as the overload without width, but it first writes the width into the current pen.
		/// </summary>
		public override bool DrawLine(double pax, double pay, double pex, double pey, double width)
		{
            bool xyinside = false;
            if ((IsInsideClip(pax, pay) == true) || (IsInsideClip(pex, pey) == true))
                xyinside = true;

            bool ret = xyinside;

            if (xyinside == true)
			{
                TransformToLocal(pax, pay, ref startPoint);
                TransformToLocal(pex, pey, ref endPoint);
                currentPen.Width = (float)width;
                GC().DrawLine(currentPen, startPoint, endPoint);
            }


            return ret;
		}

		/// <summary>
		/// Converts the arc into the bounding box and degree angles that GDI+ expects. No clip test
		/// is made, and any exception from drawing is swallowed, leaving nothing drawn.
		/// </summary>
		public override void DrawArc(double pax, double pay, double pex, double pey, double radius, double arcangle,double width)
		{
            GeoArc geoarc = new GeoArc();
			double sx = 0, sy = 0, ex = 0, ey = 0, anga = 0, ange = 0;
            geoarc.Create(pax, pay, pex, pey, radius, arcangle);
            geoarc.GetBoundingBox(out sx, out sy, out ex, out ey);

			geoarc.GetAngles(out anga, out ange);
            // Sweep before trimming is 2π − end + start. For example, start 0 and end π/2 give
            // 3π/2, which becomes 270 degrees below.
            double range = GeoTool.Get().TrimAngle(GeoTool.M_2_PI - ange + anga);
			anga = anga / GeoTool.M_PI * 180.0;
			ange = ange / GeoTool.M_PI * 180.0;
			range = range / GeoTool.M_PI * 180.0;

			// Both box corners go through TransformToLocal, so the box width and height come from
			// the local corner difference.
			TransformToLocal(sx, sy, ref startPoint);
			TransformToLocal(ex, ey, ref endPoint);
			sx = startPoint.X;
			sy = startPoint.Y;
			ex = endPoint.X;
			ey = endPoint.Y;
			try
			{
			    currentPen.Width = (float)width;
                // The sweep is passed negated, so the arc is traced from the start angle backwards
                // by range degrees.
                GC().DrawArc(currentPen,
                            (float)sx,
                            (float)sy,
                            (float)(ex - sx),
                            (float)(ey - sy),
                            (float)(anga), -1.0F * (float)range);
			}
			catch
			{
			}
        }

        /// <summary>
        /// Only the center is tested against the clip. Returns false when the center is outside or
        /// GDI+ throws.
        /// </summary>
        public override bool DrawCircle(double px, double py, double radius, double width)
		{
            bool ret = true;
            bool xyinside = IsInsideClip(px, py);
            if (xyinside == false)
                ret = false;

            if (ret == true)
			{
                TransformToLocal(px, py, ref startPoint);
                currentPen.Width = (float)width;

                // The ellipse box is centered on the local point. For example, center (10,10) with
                // radius 3 gives the box (7,7,6,6).
                float dx = startPoint.X - (float)radius;
                float dy = startPoint.Y - (float)radius;
                float dw = (float)(radius * 2d);
                float dh = (float)(radius * 2d);

                try
                {
                   GC().DrawEllipse(currentPen, dx, dy, dw, dh);
                }
                catch
                {
                    ret = false;
                }
            }


            return ret;
		}

		/// <summary>
		/// Draws with no clip test. In fill mode the rectangle is filled, or outlined when there is
		/// no brush, and the outline below is drawn in every case.
		/// </summary>
		public override void DrawRectangle(double pax, double pay, double pex, double pey)
		{
			TransformToLocal(pax, pay, ref startPoint);
            TransformToLocal(pex, pey, ref endPoint);
			if (GetFillMode() == true)
			{
			    if (currentBrush != null)
			    {
                    GC().FillRectangle(currentBrush, startPoint.X, startPoint.Y,
                                endPoint.X - startPoint.X,
                                endPoint.Y - startPoint.Y);
			    }
			    else
			    {
                    GC().DrawRectangle(currentPen,
                                startPoint.X,
                                startPoint.Y,
                                endPoint.X - startPoint.X,
                                endPoint.Y - startPoint.Y);
			    }
			}

            GC().DrawRectangle(currentPen,
                        startPoint.X,
                        startPoint.Y,
                        endPoint.X - startPoint.X,
                        endPoint.Y - startPoint.Y);
		}

		/// <summary>
		/// A width under 0.00001 returns before anything, so neither fill nor border is drawn.
		/// </summary>
		public override void DrawRectangle(double pax, double pay, double pex, double pey,double width)
		{
            if (width < 0.00001)
                return;

            TransformToLocal(pax, pay, ref startPoint);
            TransformToLocal(pex, pey, ref endPoint);
            currentPen.Width = (float)width;

            // Fill first, then the border, so the border stays visible over the fill; without a
            // brush the outline stands in for the fill.
            if (GetFillMode() == true)
			{
                if (currentBrush != null)
				{
                    GC().FillRectangle(currentBrush, startPoint.X, startPoint.Y,
                                  endPoint.X - startPoint.X,
                                  endPoint.Y - startPoint.Y);
				}
                else
                {
                    GC().DrawRectangle(currentPen,
                                startPoint.X,
                                startPoint.Y,
                                endPoint.X - startPoint.X,
                                endPoint.Y - startPoint.Y);
                }
            }

            // The border depends only on the borderline mode, apart from the width check above.
            if (GetBorderlineMode() == true)
			{
                GC().DrawRectangle(currentPen,
                            startPoint.X,
                            startPoint.Y,
                            endPoint.X - startPoint.X,
                            endPoint.Y - startPoint.Y);
            }
        }

        /// <summary>
        /// Skips text when zoomed out to 0.1 or less, or when the anchor is outside the clip.
        /// </summary>
        public override void DrawText(double px, double py, double size, double angle, string text, GMGeomText.Alignment format)
        {
            bool xyinside = ZOOMFactor > 0.1;
            if (xyinside == false)
                return;

            xyinside = IsInsideClip(px, py);
            if (xyinside == false)
                return;

            // On millimeter pages the size is scaled by 4.8; for example, size 2 becomes a 9.6 mm
            // font.
            if (GraphicsControl.PageUnit == GraphicsUnit.Millimeter)
            {
                size = size * 4.8;
            }

            // A size of zero or less draws nothing.
            if (size > 0.0)
            {
                currentFont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
                TransformToLocal(px, py, ref startPoint);

                // Starts from the base matrix, then prepends a move to the anchor and a rotation.
                // The glyphs drawn at textOrigin are rotated by angle about the anchor before the
                // base transform applies.
                ResetTransform();
                GraphicsControl.TranslateTransform(startPoint.X, startPoint.Y);
                GraphicsControl.RotateTransform((float)angle, MatrixOrder.Prepend);

                // The extra flip, applied first, cancels the flip of the base matrix for the
                // glyphs, so text is not mirrored.
                bool us_h_n = UseHeightNegation;
                if (us_h_n == true)
                {
                    GraphicsControl.ScaleTransform(1, -1);
                }

                float xize = currentFont.Size;
                bool ti = (xize > 0.0000001);
                if (ti == true)
                {
				    try
				    {
                        // A failing DrawString, for example with a null brush, only marks
                        // HasDrawError.
                        GraphicsControl.DrawString(text, currentFont, currentBrush, textOrigin);
				    }
				    catch(Exception)
				    {
					    OwnGM.HasDrawError = true;
				    }
                }

                // Restores the base matrix so later drawing is not left rotated.
                ResetTransform();
            }
        }

        /// <summary>
        /// Fits text into the box spanned by two world points, rotated about its lower left corner
        /// in local coordinates.
        /// </summary>
        public override void DrawText(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format, bool checkSize)
        {
            bool xyinside = ZOOMFactor > 0.1;
            if (xyinside == false)
                return;

            double minsize = 0.00001;
            double midx = (pxe - pxa) / 2.0 + pxa;
            double midy = (pye - pya) / 2.0 + pya;

            // Drawn if the start, midpoint or end lies inside the clip; only when all three are
            // outside is it skipped.
            bool outside = !IsInsideClip(pxa, pya) && !IsInsideClip(midx, midy) && !IsInsideClip(pxe, pye);
            if (outside == true)
                return;

            TransformToLocal(pxa, pya, ref startPoint);
            TransformToLocal(pxe, pye, ref endPoint);

            // The layout box sits at the origin, because the matrix below moves the origin to the
            // box corner.
            RectangleF rect = new RectangleF(0f, 0f, Math.Abs(endPoint.X - startPoint.X), Math.Abs(endPoint.Y - startPoint.Y));
            StringFormat format2 = new StringFormat();

            // Alignment values other than these three keep the StringFormat default, Near.
            if (format == GMGeomText.Alignment.Center)
            {
                format2.Alignment = StringAlignment.Center;
            }
            else if (format == GMGeomText.Alignment.Left)
            {
                format2.Alignment = StringAlignment.Near;
            }
            else if (format == GMGeomText.Alignment.Right)
            {
                format2.Alignment = StringAlignment.Far;
            }
            format2.LineAlignment = StringAlignment.Center;

            // The pivot is the smallest x and largest y of the two local points.
            float left = Math.Min(startPoint.X, endPoint.X);
            float bottom = Math.Max(startPoint.Y, endPoint.Y);

            ResetTransform();
            // Prepended, so after the base matrix the rotation acts first, then the move to the
            // pivot, then the base transform.
            GraphicsControl.TranslateTransform(left, bottom, MatrixOrder.Prepend);
            GraphicsControl.RotateTransform((float)angle, MatrixOrder.Prepend);

            bool us_h_n = UseHeightNegation;
            if (us_h_n == true)
            {
                GraphicsControl.ScaleTransform(1, -1, MatrixOrder.Prepend);
            }

            if (GraphicsControl.PageUnit == GraphicsUnit.Millimeter)
            {
                size = size * 4.8;
            }
            // Built from the size after the millimeter factor; the loop below may replace it with
            // smaller fonts.
            currentFont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);

            // Shrinks the font by 20% per pass until measured width / box width + 1 is at most box
            // height / measured height, or the size drops to minsize. Example: box height 10 and
            // text height 5 give a height ratio of 2, so the text may be at most as wide as the
            // box. Every font in this loop is built from the multiplied size.
            if (checkSize == true)
            {
                bool shrink = true;
                while (shrink == true)
                {
                    shrink = false;
                    SizeF measured = GraphicsControl.MeasureString(text, currentFont, 9999, format2);
                    double width = Math.Abs(endPoint.X - startPoint.X);
                    double height = Math.Abs(endPoint.Y - startPoint.Y);
                    double heightratio = height / measured.Height;
                    double widthratio = measured.Width / width;
                    widthratio++;
                    if (widthratio > heightratio)
                    {
                        size = size * 0.8;
                        if (size > minsize)
                        {
                            currentFont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
                            shrink = true;
                        }
                    }
                }
            }

            // The loop stops before building a font at or below minsize, so the size left here is
            // the last one above it.
            float xize = currentFont.Size;
            bool ti = (xize > minsize);
            if (ti == true)
            {
                try
                {
                    // Drawn into the box with the chosen horizontal alignment and vertical
                    // centering.
                    GraphicsControl.DrawString(text, currentFont, currentBrush, rect, format2);
                }
                catch (Exception)
                {
                    OwnGM.HasDrawError = true;
                }
            }

            // Restores the base matrix after the rotated text.
            ResetTransform();
        }

        /// <summary>
        /// Lays text along the line between two world points, turning it to the line's direction
        /// instead of using the angle argument.
        /// </summary>
        public override void DrawTextV2(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
        {
            bool xyinside = ZOOMFactor > 0.1;
            if (xyinside == false)
                return;

            double x = (pxe - pxa) / 2.0 + pxa;
            double y = (pye - pya) / 2.0 + pya;

            // Skips the text only when the start, midpoint and end are all outside the clip.
            bool outside = !IsInsideClip(pxa, pya) & !IsInsideClip(x, y) & !IsInsideClip(pxe, pye);
            if (outside == true)
                return;

            double textheight;
            // On millimeter pages the box height is 1.2 times the scaled size; for example, size 2
            // gives a 9.6 mm font and an 11.52 box height. Other pages use 4 times the unscaled
            // size.
            if (GraphicsControl.PageUnit == GraphicsUnit.Millimeter)
            {
                size = size * 4.8;
                textheight = size * 1.2;
            }
            else
            {
                textheight = size * 4.0;
            }

            if (size > 0.0)
            {
                currentFont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);

                TransformToLocal(pxa, pya, ref startPoint);
                TransformToLocal(pxe, pye, ref endPoint);

                // The direction comes back in radians and is turned into degrees for
                // RotateTransform.
                double direction = GeoTool.Get().CoordDirection(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y) * 180.0 / 3.141592653589793;
                double textlength = GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);

                // For directions in (90, 270] the endpoints are swapped and the direction
                // recomputed, so the text runs from the other end of the line.
                if (direction > 90.0 && direction <= 270.0)
                {
                    double tx = startPoint.X;
                    double ty = startPoint.Y;
                    startPoint.X = endPoint.X;
                    startPoint.Y = endPoint.Y;
                    endPoint.X = (float)tx;
                    endPoint.Y = (float)ty;
                    direction = GeoTool.Get().CoordDirection(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y) * 180.0 / 3.141592653589793;
                }

                // The box is as long as the line and lies at the origin, which the matrix below
                // moves to the start point.
                RectangleF rectangle = new RectangleF(0.0f, 0.0f, (float)textlength, (float)textheight);
                StringFormat stringFormat = new StringFormat();
                if (format == GMGeomText.Alignment.Center)
                {
                    stringFormat.Alignment = StringAlignment.Center;
                }
                else if (format == GMGeomText.Alignment.Left)
                {
                    stringFormat.Alignment = StringAlignment.Near;
                }
                else if (format == GMGeomText.Alignment.Right)
                {
                    stringFormat.Alignment = StringAlignment.Far;
                }
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Trimming = StringTrimming.None;
                stringFormat.FormatFlags = 0;

                ResetTransform();
                // Prepended onto the base matrix: rotation first, then the move to the start
                // point, then the base transform.
                GraphicsControl.TranslateTransform(startPoint.X, startPoint.Y, MatrixOrder.Prepend);
                GraphicsControl.RotateTransform((float)direction, MatrixOrder.Prepend);

                // The extra flip cancels the base flip for the glyphs.
                if (UseHeightNegation == true)
                {
                    GraphicsControl.ScaleTransform(1, -1, MatrixOrder.Prepend);
                }

                float xize = currentFont.Size;
                if (xize > 0.0000001)
                {
                    try
                    {
                        GraphicsControl.DrawString(text, currentFont, currentBrush, rectangle, stringFormat);
                    }
                    catch (Exception)
                    {
                        OwnGM.HasDrawError = true;
                    }
                }

                // Restores the base matrix.
                ResetTransform();
            }
        }

        /// <summary>
        /// Measures with the base matrix in place and returns an empty size if building the font or
        /// measuring throws.
        /// </summary>
        public override SizeF MeasureText(double size, string text)
        {
            SizeF btext;
            try
            {
                currentFont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
                ResetTransform();
                btext = GraphicsControl.MeasureString(text, currentFont);
                ResetTransform();
            }
            catch (Exception)
            {
                btext = new SizeF();
            }

            return btext;
		}

	    /// <summary>
	    /// Measures under whatever matrix is current and only resets it afterwards.
	    /// </summary>
	    public override SizeF MeasureTextSimple(double size, string text)
		{
            SizeF btext;
		    try
		    {
                currentFont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
                btext = GraphicsControl.MeasureString(text, currentFont);
                ResetTransform();
		    }
		    catch (Exception)
		    {
                btext = new SizeF();
		    }

            return btext;
		}

        /// <summary>
        /// Measures with a font sized in points rather than millimeters.
        /// </summary>
        public override SizeF MeasureTextPrinting (double size, string text)
		{
		    SizeF btext = new SizeF();
		    try
		    {
                Font printfont;
                printfont = null;
                printfont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Point, 0);
				ResetTransform();
				btext = GraphicsControl.MeasureString(text, printfont);
                ResetTransform();
            }
            catch (Exception )
            {
                Font printfont;
                printfont = null;
                printfont = new Font("Microsoft Sans Serif", (float)size, FontStyle.Bold, GraphicsUnit.Point, 0);
                // If measuring on GraphicsControl throws, it measures again on the static
                // PrintGraphicsControl, which the caller must have set beforehand.
                btext = PrintGraphicsControl.MeasureString(text, printfont);
            }

            return btext;
        }
        /// <summary>
        /// Returns false and draws nothing for fewer than two points.
        /// </summary>
        public override bool DrawPolyline(GeoObjectPolyline pline, double width)
		{
            bool ret = false;

            int i;
            GeoPoint pnt;
            if (pline.PL.Count > 1)
            {
                ret = true;
                // In drag mode all points must be inside the clip; in other modes one inside point
                // is enough.
                if (CurrentDrawMode == GraphicCanvas.DrawMode.DragMode)
                {
                    for (i = 0; i < pline.PL.Count; i++)
                    {
                        pnt = pline.PL[i];
                        if (IsInsideClip(pnt.X, pnt.Y) == false)
                        {
                            ret = false;
                            break;
                        }
                    }
                }
                else
                {
                    ret = false;
                    for (i = 0; i < pline.PL.Count; i++)
                    {
                        pnt = pline.PL[i];
                        if (IsInsideClip(pnt.X, pnt.Y) == true)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }

            if (ret == true)
			{
                // Each point goes through TransformToLocal into a PointF array for GDI+.
                PointF[] coord = new PointF[pline.PL.Count];
                currentPen.Width = (float)width;
                for (i = 0; i < pline.PL.Count; i++)
				{
                    pnt = pline.PL[i];
                    TransformToLocal(pnt.X, pnt.Y, ref startPoint);
                    coord[i].X = startPoint.X;
                    coord[i].Y = startPoint.Y;
				}

                // Fill is never used in drag mode. FillPolygon closes the shape implicitly, and
                // the border is drawn over the fill only in borderline mode.
                if (GetFillMode() == true && CurrentDrawMode != GraphicCanvas.DrawMode.DragMode)
                {
                    if (currentBrush != null)
                    {
                        GC().FillPolygon(currentBrush, coord);
                        bool us_brd = GetBorderlineMode();
                        if (us_brd == true)
                        {
                            GC().DrawPolygon(currentPen, coord);
                        }
                    }
                    else
                    {
                        GC().DrawPolygon(currentPen, coord);
                    }
                }
                else
				{
                    // Without fill the points are joined as an open line.
                    GC().DrawLines(currentPen, coord);
				}
			}


            return ret;
		}
        /// <summary>
        /// Draws when any corner is inside the clip and returns whether it drew.
        /// </summary>
        public override bool DrawTriangle(GMGeomTriangle tri, double width)
		{
            bool ret = false;

            if (IsInsideClip(tri.P1X, tri.P1Y) == true
                || IsInsideClip(tri.P2X, tri.P2Y)
                || IsInsideClip(tri.P3X, tri.P3Y)
                ) ret = true;

            if (ret == true)
			{
                // Four points with the first repeated as the last, so the outline ends back at the
                // first corner.
                PointF[] coord = new PointF[4];
                currentPen.Width = (float)width;
                TransformToLocal(tri.P1X, tri.P1Y, ref startPoint);
                coord[0].X = startPoint.X;
                coord[0].Y = startPoint.Y;
                coord[3].X = startPoint.X;
                coord[3].Y = startPoint.Y;
                TransformToLocal(tri.P2X, tri.P2Y, ref startPoint);
                coord[1].X = startPoint.X;
                coord[1].Y = startPoint.Y;
                TransformToLocal(tri.P3X, tri.P3Y, ref startPoint);
                coord[2].X = startPoint.X;
                coord[2].Y = startPoint.Y;

                // Filling needs both the canvas fill mode and the triangle's own UseFillMode.
                if (GetFillMode() == true && tri.UseFillMode == true)
                {
                    if (currentBrush != null)
					{
                        GC().FillPolygon(currentBrush, coord);
                        bool us_brd = GetBorderlineMode();
                        if (us_brd == true)
						{
                           GC().DrawPolygon(currentPen, coord);
						}
					}
					else
					{
						GC().DrawPolygon(currentPen, coord);
					}
                }
                else
				{
                    GC().DrawPolygon(currentPen, coord);
				}
			}


            return ret;
		}

		/// <summary>
		/// Builds one GraphicsPath from the curve's lines and arcs in order and draws or fills it
		/// as a single shape. Any exception leaves the path undrawn, and the result is true
		/// whatever happens.
		/// </summary>
		public override bool DrawConnectedCurve(GeoConnectedCurve ccurve,double width)
		{
			bool ret = true;
			double sx = 0, sy = 0, ex = 0, ey = 0, anga = 0, ange = 0;
			try
			{
				System.Drawing.Drawing2D.GraphicsPath akt_gp = new 
					GraphicsPath();
				// Entries that are neither GeoLine nor GeoArc are skipped. GraphicsPath joins
				// consecutive segments of one figure with straight lines.
				foreach (GeoCurve temp in ccurve.CurveList)
				{
					if (temp is GeoLine)
					{
						GeoLine tline = (GeoLine)temp;
						TransformToLocal(tline.SP.X, tline.SP.Y, ref startPoint);
						TransformToLocal(tline.EP.X, tline.EP.Y, ref endPoint);
						currentPen.Width = (float)width;
						akt_gp.AddLine(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
					}
					else if (temp is GeoArc)
					{
						currentPen.Width = (float)width;
						GeoArc tarc = (GeoArc)temp;
                        tarc.GetBoundingBox(out sx, out sy, out ex, out ey);
						tarc.GetAngles(out anga, out ange);
                        double range = GeoTool.Get().TrimAngle(GeoTool.M_2_PI - ange + anga);
						anga = anga / GeoTool.M_PI * 180.0;
						ange = ange / GeoTool.M_PI * 180.0;
						range = range / GeoTool.M_PI * 180.0;
						TransformToLocal(sx, sy, ref startPoint);
						TransformToLocal(ex, ey, ref endPoint);
						sx = startPoint.X;
						sy = startPoint.Y;
						ex = endPoint.X;
						ey = endPoint.Y;
						try
						{
							// With a positive radius the arc runs from the start angle backwards.
							// Otherwise it starts at the end angle with a positive sweep, which
							// covers the same arc in the opposite direction so the path keeps its
							// order.
							if (tarc.RADIUS > 0.0)
                                akt_gp.AddArc((float)sx, (float)sy,
                                 (float)(ex - sx),
                                 (float)(ey - sy), (float)(anga), -1.0F * (float)range);
							else
                                akt_gp.AddArc((float)sx, (float)sy,
                            (float)(ex - sx),
                            (float)(ey - sy), (float)(ange), (float)(range));
 
						}
						catch (Exception)
						{
						}
					}
					
				}
                // A curve whose ends lie within 0.01 is closed, so filling and outlining treat it
                // as a closed figure.
                if (ccurve.isClosed(0.01) == true)
                    akt_gp.CloseFigure();
				// As with polylines, drag mode only outlines.
				if (GetFillMode() == true && (CurrentDrawMode != DrawMode.DragMode))
				{
					if (currentBrush != null)
					{
						try
						{
							GC().FillPath(currentBrush, akt_gp);
							bool us_brd = GetBorderlineMode();
							if (us_brd == true)
							{
                              GC().DrawPath(currentPen, akt_gp);
							}
						}
						catch
						{
						
						}
					}
					else
					{
						GC().DrawPath(currentPen, akt_gp);
					}
				}
				else
				{
                    GC().DrawPath(currentPen, akt_gp);
				}
			}
			catch
			{
			}

			return ret;
		}

        /// <summary>
        /// Stretches the image over the box between two world points, with no clip test.
        /// </summary>
        public override void DrawBitmap(double pax, double pay, double pex, double pey,double angle, double anglex, double angley,double opacity, System.Drawing.Bitmap image)
        {
            TransformToLocal(pax, pay, ref startPoint);
            TransformToLocal(pex, pey, ref endPoint);

            // A nonzero angle rotates the image about the world point (anglex, angley). The
            // prepended translate, rotate and translate act in reverse call order: move the pivot
            // to the origin, rotate, and move back.
            bool lahorot = (Math.Abs(angle) > 0.0);

            if (lahorot == true)
			{
                PointF glsp;
                glsp = new PointF();
                TransformToLocal(anglex, angley, ref glsp);
			    float sx = glsp.X;
			    float sy = glsp.Y;

                ResetTransform();
			    GraphicsControl.TranslateTransform(sx, sy, System.Drawing.Drawing2D.MatrixOrder.Prepend);
			    GraphicsControl.RotateTransform((float)angle, System.Drawing.Drawing2D.MatrixOrder.Prepend);
			    GraphicsControl.TranslateTransform(sx * -1, sy * -1, System.Drawing.Drawing2D.MatrixOrder.Prepend);
            }

            // Width and height are absolute, so the image always extends right and down from the
            // start point in local coordinates.
            GC().DrawImage(image, startPoint.X, startPoint.Y, Math.Abs(endPoint.X - startPoint.X), Math.Abs(endPoint.Y - startPoint.Y));

            // Only a rotated draw changed the matrix, so only then is it rebuilt.
            if (lahorot == true)
            {
                ResetTransform();
            }
        }
        /// <summary>
        /// Picks the current pen from the base class pen type. A type with no case here leaves the
        /// previous pen, and PenUser makes later width changes write into UserPen itself.
        /// </summary>
        public override void SetPen()
		{
		    PenTypes pentype;
		    pentype = GetCurrentPenType();
		    switch (pentype)
			{
                case GraphicCanvas.PenTypes.PenUser:

                    currentPen = UserPen;
                    break;

                case GraphicCanvas.PenTypes.PenWhite:

                    currentPen = whitePen;
					return;

                case GraphicCanvas.PenTypes.PenLightGray:

                    currentPen = lightGrayPen;
					return;

                case GraphicCanvas.PenTypes.PenDarkGray:

                    currentPen = darkGrayPen;
					return;

                case GraphicCanvas.PenTypes.PenBlack:

                    currentPen = blackPen;
					return;

                case GraphicCanvas.PenTypes.PenRed:

                    currentPen = redPen;
					return;

                case GraphicCanvas.PenTypes.PenGreen:
                    currentPen = greenPen;
					return;

                case GraphicCanvas.PenTypes.PenYellow:
                    currentPen = yellowPen;
					return;

                case GraphicCanvas.PenTypes.PenMagenta:
                    currentPen = magentaPen;
					return;

                case GraphicCanvas.PenTypes.PenBlue:
                    currentPen = bluePen;
					return;

			}
		}

		/// <summary>
		/// Sets the current brush from the base class brush type through GetBrush.
		/// </summary>
		public override void SetBrush()
		{

            currentBrush = GetBrush(GetCurrentBrushTypeOne());
		}

		/// <summary>
		/// Maps a brush type to its brush; a type with no case gets black. BrushUser returns
		/// UserBrush as it is, which may make currentBrush null.
		/// </summary>
		public Brush GetBrush(BrushTypes brushtype)
		{
			Brush lbrush = blackBrush;
            BrushTypes bt = brushtype;
            switch (bt)
			{
                case GraphicCanvas.BrushTypes.BrushMagenta:
                    lbrush = magentaBrush;
                    break;
                case GraphicCanvas.BrushTypes.BrushDarkGray:
                    lbrush = darkGrayBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushYellow:
                    lbrush = yellowBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushGreen:
                    lbrush = greenBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushRed:
                    lbrush = redBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushLightPink:
                    lbrush = lightPinkBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushUser:
                    lbrush = UserBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushBlack:
                    lbrush = blackBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushLightGray:
                    lbrush = lightGrayBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushLightGreen:
                    lbrush = lightGreenBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushWhiteSmoke:
                    lbrush = whiteSmokeBrush;
                    break;

                case GraphicCanvas.BrushTypes.BrushWhite:
                    lbrush = whiteBrush;
                    break;


            }
            return lbrush;
		}

        /// <summary>
        /// Antialiased lines, high quality pixel offset and antialiased grid-fit text.
        /// </summary>
        public override void SetQualityHigh()
		{
            GraphicsControl.PixelOffsetMode = PixelOffsetMode.HighQuality;
            GraphicsControl.SmoothingMode = SmoothingMode.HighQuality;
            GraphicsControl.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
        }

        /// <summary>
        /// Speed settings for lines and pixel offset, with ClearType grid-fit text.
        /// </summary>
        public override void SetQualityLow()
        {
            GraphicsControl.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            GraphicsControl.SmoothingMode = SmoothingMode.HighSpeed;
            GraphicsControl.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        }
    }
}
