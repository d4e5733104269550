/*
 * Draws geometry onto a System.Drawing Graphics surface for a canvas: lines, arcs, circles,
 * rectangles, polylines, triangles, connected curves, text and bitmaps. Init must run first with
 * the target Graphics, because it sets the page unit and quality, clears the coordinate-system
 * stack, builds the transform and creates the pens and brushes. AppendTransform folds pan, zoom,
 * an optional Y flip, base offsets and every stacked coordinate system into the Graphics
 * transform. CalcCoord then only subtracts each stacked system's main offset from a world point.
 * All drawing calls share the current pen and brush chosen by SetPen and SetBrush, and the scratch
 * points dpa and dpe, which each call overwrites.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using GeometrieManager;

namespace GraphicManager_EQPPLT
{
	public class GraphicCanvas_GDIPlus : GraphicCanvas
	{
		/// <summary>
		/// Pen used by every stroke. SetPen points it at one of the stored pens, and calls that
		/// take a width overwrite its Width, so the new width stays on that shared pen for later
		/// calls.
		/// </summary>
		private Pen penCurrent;

		private Pen penBlack;

		private Pen penDarkGray;

		private Pen penLightGray;

		private Pen penRed;

		private Pen penGreen;

		private Pen penYellow;

		private Pen penMagenta;

		private Pen penBlue;

		private Pen penWhite;

		/// <summary>
		/// Brush used for fills and text. Fill paths test it for null and outline the shape
		/// instead.
		/// </summary>
		private Brush brushCurrent;

		private Brush brushBlack;

		private Brush brushDarkGray;

		private Brush brushLightGray;

		private Brush brushWhite;

		private Brush brushRed;

		private Brush brushGreen;

		private Brush brushYellow;

		private Brush brushMagenta;

		private Brush brushLightGreen;

		private Brush brushLightPink;

		private Brush brushWhiteSmoke;

		/// <summary>
		/// Scratch points that CalcCoord fills by reference with the converted start and end of the
		/// shape being drawn.
		/// </summary>
		private PointF dpa;

		private PointF dpe;

		/// <summary>
		/// Stays at the origin after Init. DrawText draws there because the transform has already
		/// moved the origin to the text anchor.
		/// </summary>
		private PointF dpn;

		/// <summary>
		/// Replaced by each text and measure call, so it holds whichever font was built last.
		/// </summary>
		private Font textFont;

		/// <summary>
		/// Static surface read only by the fallback in MeasureTextPrinting. It must be assigned
		/// before that fallback runs.
		/// </summary>
		public static Graphics PrintGraphicsControl;

		/// <summary>
		/// Only the owner is stored here. GraphicsControl stays unset until Init or the
		/// Graphics-taking TransformFromWindowToWorld overload assigns it.
		/// </summary>
		public GraphicCanvas_GDIPlus(GraphicManagerClass gm)
		{
			OwnGM = gm;
		}
		public override void SetBackgroundColor(Color col)
		{
			OwnGM.BackGroundColor = col;
		}
		/// <summary>
		/// Subtracts the MainOffset of every stacked system in double precision before casting to
		/// float. The Graphics transform does the rest of the mapping. Example: offsets (100,50)
		/// and (10,5) turn the point (115,60) into (5,5).
		/// </summary>
		private void CalcCoord(double px, double py, ref PointF retpoint)
		{
			foreach (CoordSystem item in CoordSystemStack)
			{
				px -= item.MainOffsetX;
				py -= item.MainOffsetY;
			}
			retpoint.X = (float)px;
			retpoint.Y = (float)py;
		}
		/// <summary>
		/// GraphicsControl is assigned first because SetQualityHigh and ResetTransform both act on
		/// it. The stack is cleared before the transform is rebuilt, so only pan, zoom and base
		/// offsets apply.
		/// </summary>
		public override void Init(Graphics graph)
		{
			GraphicsControl = graph;
			if (OwnGM.UseGraphicMode == GraphicManagerClass.GraphicMode.DisplayMode)
			{
				GraphicsControl.PageUnit = GraphicsUnit.Display;
			}
			else
			{
				GraphicsControl.PageUnit = GraphicsUnit.Millimeter;
			}
			SetQualityHigh();
			CoordSystemStack.Clear();
			ResetTransform();
			dpn.X = 0f;
			dpn.Y = 0f;
			// The width is in page units, so in millimetre mode the pens are 0.1 mm wide.
			float width = 0.1f;
			penBlack = new Pen(Color.Black, width);
			penDarkGray = new Pen(Color.DarkGray, width);
			penLightGray = new Pen(Color.LightGray, width);
			penRed = new Pen(Color.Red, width);
			penGreen = new Pen(Color.Green, width);
			penYellow = new Pen(Color.Yellow, width);
			penMagenta = new Pen(Color.Magenta, width);
			penBlue = new Pen(Color.Blue, width);
			penWhite = new Pen(Color.White, width);
			penCurrent = penBlack;
			// These are the shared brushes from the Brushes class, so this class does not create
			// them.
			brushBlack = Brushes.Black;
			brushDarkGray = Brushes.DarkGray;
			brushLightGray = Brushes.LightGray;
			brushWhite = Brushes.White;
			brushRed = Brushes.Red;
			brushGreen = Brushes.Green;
			brushYellow = Brushes.Yellow;
			brushMagenta = Brushes.Magenta;
			brushLightGreen = Brushes.LightGreen;
			brushLightPink = Brushes.LightPink;
			brushWhiteSmoke = Brushes.WhiteSmoke;
			brushCurrent = brushBlack;
		}
		/// <summary>
		/// Rebuilds the whole transform from the current factors and the stack. Call it after any
		/// temporary change to the transform.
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
		/// Graphics transform calls prepend by default, so the steps issued last act first on a
		/// point. A point goes through the innermost stack item's zero offset first and the pan
		/// last.
		/// </summary>
		public override void AppendTransform()
		{
			// A zoom of 0 or a magnitude above 100000 is replaced by 1 and HasDrawError is set, so
			// a bad zoom does not produce a singular or overflowing matrix. Pan values beyond 1e9
			// are likewise reset to 0.
			if (ZOOMFactor == 0.0 || Math.Abs(ZOOMFactor) > 100000.0)
			{
				ZOOMFactor = 1.0;
				OwnGM.HasDrawError = true;
			}
			if (Math.Abs(PANFactorX) > 1000000000.0)
			{
				PANFactorX = 0.0;
				OwnGM.HasDrawError = true;
			}
			if (Math.Abs(PANFactorY) > 1000000000.0)
			{
				PANFactorY = 0.0;
				OwnGM.HasDrawError = true;
			}
			GraphicsControl.TranslateTransform((float)PANFactorX, (float)PANFactorY);
			GraphicsControl.ScaleTransform((float)ZOOMFactor, (float)ZOOMFactor);
			if (UseHeightNegation)
			{
				GraphicsControl.ScaleTransform(1f, -1f);
			}
			// Example: BaseYCoord 0 with GetMaxY() 200 and GetMinY() 0 gives dy = -200. With
			// height negation, y = 0 becomes -200 and then flips to 200, while y = 200 becomes 0,
			// so the range is turned upside down inside 0..200.
			float dx = (float)(BaseXCoord - GL.LocalCoordSystem.ZeroCoordX);
			float dy = (float)((BaseYCoord + (GL.GetMaxY() - GL.GetMinY())) * -1.0);
			GraphicsControl.TranslateTransform(dx, dy);
			// Rotations of 0.1 degree or less are treated as none. With a rotation, an extra shift
			// by the magnitude of GetDistY() along X is applied after the offsets.
			if (Math.Abs(HighestMainRotation) > 0.1)
			{
				GraphicsControl.RotateTransform((float)HighestMainRotation);
				GraphicsControl.TranslateTransform((float)(HighestMainOffsetX * -1.0), (float)(HighestMainOffsetY * -1.0));
				dx = (float)(Math.Abs(GL.GetDistY()) * -1.0);
				dy = 0f;
				GraphicsControl.TranslateTransform(dx, dy);
			}
			else
			{
				GraphicsControl.TranslateTransform((float)(HighestMainOffsetX * -1.0), (float)(HighestMainOffsetY * -1.0));
			}
			// Each stacked system adds its own clip, rotation, scale and origin shift in stack
			// order. The clip is replaced only when ChangeLocalClipping is set, and an item
			// without local clipping clears any clip set by an earlier item.
			foreach (CoordSystem item in CoordSystemStack)
			{
				if (item.UseLocalClipping)
				{
					if (item.ChangeLocalClipping)
					{
						GraphicsControl.SetClip(new RectangleF((float)item.ClippingXBase, (float)item.ClippingYBase, (float)item.ClippingWidth, (float)item.ClippingHeight), CombineMode.Replace);
					}
				}
				else
				{
					GraphicsControl.ResetClip();
				}
				if (item.UseRotation)
				{
					// The three steps rotate by item.Rotation around a point derived from the far
					// corner (base plus size) of the item's clipping rectangle.
					double pivotX = item.ClippingXBase + item.ClippingWidth;
					double pivotY = item.ClippingYBase + item.ClippingHeight;
					GraphicsControl.TranslateTransform((float)(pivotX * -1.0), (float)(pivotY * -1.0));
					GraphicsControl.RotateTransform((float)item.Rotation);
					GraphicsControl.TranslateTransform((float)pivotX, (float)pivotY);
				}
				GraphicsControl.TranslateTransform((float)item.BaseCoordX, (float)item.BaseCoordY);
				// Example: ScaleFactor 1 and DrawScaleX 500 give scaleX 0.002. The scale is only
				// applied when either factor differs from 1.
				float scaleX = (float)(item.ScaleFactor / item.DrawScaleX);
				float scaleY = (float)(item.ScaleFactor / item.DrawScaleY);
				if (scaleX != 1f || scaleY != 1f)
				{
					GraphicsControl.ScaleTransform(scaleX, scaleY);
				}
				// The zero coordinates are subtracted at the innermost step, so the item's
				// ZeroCoord lands on its BaseCoord.
				GraphicsControl.TranslateTransform((float)(item.ZeroCoordX * -1.0), (float)(item.ZeroCoordY * -1.0));
			}
		}
		/// <summary>
		/// This replaces GraphicsControl with gp for good. It briefly pushes GL.LocalCoordSystem so
		/// the rebuilt transform includes it, and gp keeps that transform after the item is
		/// removed. Inverting World to Page and adding MainOffset back undoes what CalcCoord
		/// subtracts.
		/// </summary>
		public override void TransformFromWindowToWorld(double xc, double yc, out double xcworld, out double ycworld, Graphics gp)
		{
			GraphicsControl = gp;
			CoordSystemStack.Add(GL.LocalCoordSystem);
			ResetTransform();
			CoordSystemStack.Remove(GL.LocalCoordSystem);
			PointF[] array = new PointF[1];
			array[0].X = (float)xc;
			array[0].Y = (float)yc;
			GraphicsControl.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, array);
			xcworld = (double)array[0].X + GL.LocalCoordSystem.MainOffsetX;
			ycworld = (double)array[0].Y + GL.LocalCoordSystem.MainOffsetY;
		}
		/// <summary>
		/// Uses whatever transform is currently set on GraphicsControl, with no rebuild.
		/// </summary>
		public override void TransformFromWindowToWorld(double xc, double yc, out double xcworld, out double ycworld)
		{
			PointF[] array = new PointF[1];
			array[0].X = (float)xc;
			array[0].Y = (float)yc;
			GraphicsControl.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, array);
			xcworld = (double)array[0].X + GL.LocalCoordSystem.MainOffsetX;
			ycworld = (double)array[0].Y + GL.LocalCoordSystem.MainOffsetY;
		}
		/// <summary>
		/// Works like the page overload but starts from device space, so the input is in device
		/// pixels and the page-unit scaling is also inverted.
		/// </summary>
		public override void TransformFromScreenToWorld(double xc, double yc, out double xcworld, out double ycworld)
		{
			PointF[] array = new PointF[1];
			array[0].X = (float)xc;
			array[0].Y = (float)yc;
			GraphicsControl.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, array);
			xcworld = (double)array[0].X + GL.LocalCoordSystem.MainOffsetX;
			ycworld = (double)array[0].Y + GL.LocalCoordSystem.MainOffsetY;
		}
		/// <summary>
		/// Subtracts the local MainOffset as CalcCoord does for one system, then maps World to Page
		/// with the current transform.
		/// </summary>
		public override void TransformFromWorldToWindow(double xc, double yc, out double xcworld, out double ycworld)
		{
			PointF[] array = new PointF[1];
			array[0].X = (float)(xc - GL.LocalCoordSystem.MainOffsetX);
			array[0].Y = (float)(yc - GL.LocalCoordSystem.MainOffsetY);
			GraphicsControl.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, array);
			xcworld = array[0].X;
			ycworld = array[0].Y;
		}
		/// <summary>
		/// Uses the transform of gp and leaves GraphicsControl untouched.
		/// </summary>
		public override void TransformFromWorldToWindow(double xc, double yc, out double xcworld, out double ycworld, Graphics gp)
		{
			PointF[] array = new PointF[1];
			array[0].X = (float)(xc - GL.LocalCoordSystem.MainOffsetX);
			array[0].Y = (float)(yc - GL.LocalCoordSystem.MainOffsetY);
			gp.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, array);
			xcworld = array[0].X;
			ycworld = array[0].Y;
		}
		/// <summary>
		/// Reads both extents from VisibleClipBounds of the Graphics that GC() returns.
		/// </summary>
		public override void GetSize(out float xsize, out float ysize)
		{
			xsize = GC().VisibleClipBounds.Width;
			ysize = GC().VisibleClipBounds.Height;
		}
		/// <summary>
		/// The line is drawn when either endpoint passes IsInsideClip. A line that crosses the clip
		/// area with both ends outside is skipped. The return value tells whether it was drawn.
		/// </summary>
		public override bool DrawLine(double pax, double pay, double pex, double pey)
		{
			bool result = false;
			if (IsInsideClip(pax, pay) | IsInsideClip(pex, pey))
			{
				result = true;
			}
			if (result)
			{
				CalcCoord(pax, pay, ref dpa);
				CalcCoord(pex, pey, ref dpe);
				GC().DrawLine(penCurrent, dpa, dpe);
			}
			return result;
		}
		/// <summary>
		/// Same visibility rule as the four-argument overload. The width is written onto the shared
		/// current pen.
		/// </summary>
		public override bool DrawLine(double pax, double pay, double pex, double pey, double width)
		{
			bool result = false;
			if (IsInsideClip(pax, pay) | IsInsideClip(pex, pey))
			{
				result = true;
			}
			if (result)
			{
				CalcCoord(pax, pay, ref dpa);
				CalcCoord(pex, pey, ref dpe);
				penCurrent.Width = (float)width;
				GC().DrawLine(penCurrent, dpa, dpe);
			}
			return result;
		}
		/// <summary>
		/// A GeoArc is built from the endpoints, radius and angle. Its bounding box replaces the
		/// inputs and is converted, and the sweep is 2π - ea + sa after trimming, in degrees,
		/// passed negated. Example: sa 0 and ea π/2 give 3π/2 before trimming, which is 270
		/// degrees. There is no clip test here.
		/// </summary>
		public override void DrawArc(double pax, double pay, double pex, double pey, double radius, double arcangle, double width)
		{
			GeoArc geoArc = new GeoArc();
			bool arc = geoArc.Create(pax, pay, pex, pey, radius, arcangle);
			geoArc.GetBoundingBox(out pax, out pay, out pex, out pey);
			bool angles = geoArc.GetAngles(out var sa, out var ea);
			double value = GeoTool.Get().TrimAngle(GeoTool.M_2_PI - ea + sa);
			sa = sa / GeoTool.M_PI * 180.0;
			ea = ea / GeoTool.M_PI * 180.0;
			value = value / GeoTool.M_PI * 180.0;
			CalcCoord(pax, pay, ref dpa);
			CalcCoord(pex, pey, ref dpe);
			pax = dpa.X;
			pay = dpa.Y;
			pex = dpe.X;
			pey = dpe.Y;
			// Any exception from drawing is swallowed, so the arc is silently skipped and
			// HasDrawError is not set.
			try
			{
				penCurrent.Width = (float)width;
				GC().DrawArc(penCurrent, (float)pax, (float)pay, (float)(pex - pax), (float)(pey - pay), (float)sa, (float)(value * -1.0));
			}
			catch
			{
			}
		}
		/// <summary>
		/// Only the centre is tested against the clip. The radius is used as given in drawing
		/// units, because only the centre passes through CalcCoord. A drawing exception returns
		/// false.
		/// </summary>
		public override bool DrawCircle(double px, double py, double radius, double width)
		{
			bool result = true;
			if (!IsInsideClip(px, py))
			{
				result = false;
			}
			if (result)
			{
				CalcCoord(px, py, ref dpa);
				penCurrent.Width = (float)width;
				float x = dpa.X - (float)radius;
				float y = dpa.Y - (float)radius;
				float width2 = (float)(radius * 2.0);
				float height = (float)(radius * 2.0);
				try
				{
					GC().DrawEllipse(penCurrent, x, y, width2, height);
				}
				catch
				{
					result = false;
				}
			}
			return result;
		}
		/// <summary>
		/// When fill mode is on, the rectangle is filled with the current brush, or outlined when
		/// there is no brush. An outline is then drawn whatever GetBorderlineMode returns.
		/// </summary>
		public override void DrawRectangle(double pax, double pay, double pex, double pey)
		{
			CalcCoord(pax, pay, ref dpa);
			CalcCoord(pex, pey, ref dpe);
			if (GetFillMode())
			{
				if (brushCurrent != null)
				{
					GC().FillRectangle(brushCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
				}
				else
				{
					GC().DrawRectangle(penCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
				}
			}
			if (GetBorderlineMode())
			{
				GC().DrawRectangle(penCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
			}
			else
			{
				GC().DrawRectangle(penCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
			}
		}
		/// <summary>
		/// Widths below 1e-5 draw nothing. Unlike the four-argument overload, the outline here is
		/// only added when border mode is on.
		/// </summary>
		public override void DrawRectangle(double pax, double pay, double pex, double pey, double width)
		{
			if (width < 1E-05)
			{
				return;
			}
			CalcCoord(pax, pay, ref dpa);
			CalcCoord(pex, pey, ref dpe);
			penCurrent.Width = (float)width;
			if (GetFillMode())
			{
				if (brushCurrent != null)
				{
					GC().FillRectangle(brushCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
				}
				else
				{
					GC().DrawRectangle(penCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
				}
			}
			if (GetBorderlineMode())
			{
				GC().DrawRectangle(penCurrent, dpa.X, dpa.Y, dpe.X - dpa.X, dpe.Y - dpa.Y);
			}
		}
		/// <summary>
		/// Draws text anchored at a point. The transform is rebuilt, moved to the anchor and
		/// rotated by angle before the text is drawn at dpn, and it is restored afterwards. In
		/// millimetre mode the size is multiplied by 4.8, so 2.5 becomes a 12 mm font.
		/// </summary>
		public override void DrawText(double px, double py, double size, double angle, string text, GMGeomText.Alignment format)
		{
			// Written as a negated comparison, so a NaN zoom also returns here, as does any zoom
			// of 0.1 or less.
			if (!(ZOOMFactor > 0.1))
			{
				return;
			}
			bool isVisible = true;
			if (!IsInsideClip(px, py))
			{
				isVisible = false;
			}
			if (isVisible)
			{
				if (GraphicsControl.PageUnit == GraphicsUnit.Millimeter)
				{
					size *= 4.8;
				}
				if (size > 0.0)
				{
					textFont = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
					CalcCoord(px, py, ref dpa);
					InitTransform();
					AppendTransform();
					GraphicsControl.TranslateTransform(dpa.X, dpa.Y);
					GraphicsControl.RotateTransform((float)angle, MatrixOrder.Prepend);
					// This second flip cancels the Y flip from AppendTransform, so the glyphs are
					// not drawn mirrored.
					if (UseHeightNegation)
					{
						GraphicsControl.ScaleTransform(1f, -1f);
					}
					if (textFont.Size > 0.00000010)
					{
						Brush brush = brushCurrent;
						try
						{
							GraphicsControl.DrawString(text, textFont, brush, dpn);
						}
						catch
						{
							OwnGM.HasDrawError = true;
						}
					}
					ResetTransform();
				}
			}
		}
		/// <summary>
		/// Fits text into the box spanned by the two corners. It is visible when either corner or
		/// the midpoint passes IsInsideClip. The layout rectangle sits at the origin with the box's
		/// absolute size, and the origin is moved to the smaller converted X and larger converted
		/// Y.
		/// </summary>
		public override void DrawText(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format, bool checkSize)
		{
			if (!(ZOOMFactor > 0.1))
			{
				return;
			}
			double minFontSize = 0.00001;
			bool isVisible = true;
			double px = (pxe - pxa) / 2.0 + pxa;
			double py = (pye - pya) / 2.0 + pya;
			if (!IsInsideClip(pxa, pya) && !IsInsideClip(px, py) && !IsInsideClip(pxe, pye))
			{
				isVisible = false;
			}
			if (isVisible)
			{
				CalcCoord(pxa, pya, ref dpa);
				CalcCoord(pxe, pye, ref dpe);
				RectangleF layoutRectangle = new RectangleF(0f, 0f, (float)Math.Abs(dpe.X - dpa.X), (float)Math.Abs(dpe.Y - dpa.Y));
				StringFormat stringFormat = new StringFormat();
				// Alignment values other than Center, Left and Right keep the StringFormat
				// default, Near.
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
				double left = Math.Min(dpa.X, dpe.X);
				double bottom = Math.Max(dpa.Y, dpe.Y);
				ResetTransform();
				GraphicsControl.TranslateTransform((float)left, (float)bottom, MatrixOrder.Prepend);
				GraphicsControl.RotateTransform((float)angle, MatrixOrder.Prepend);
				if (UseHeightNegation)
				{
					GraphicsControl.ScaleTransform(1f, -1f, MatrixOrder.Prepend);
				}
				// In millimetre page mode the size is scaled before the font is built, so the
				// first font and the shrink steps of the fitting loop use the same scale.
				if (GraphicsControl.PageUnit == GraphicsUnit.Millimeter)
				{
					size *= 4.8;
				}
				textFont = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
				// The fit test passes when sizeF.Width / boxWidth + 1 <= boxHeight / lineHeight.
				// Example: a 50x20 box with text measured 80x5 gives 2.6 <= 4 and fits, while
				// 200x5 gives 5 > 4, so size shrinks to 80%. A zero-width or zero-height box never
				// fits and shrinks down to the minimum.
				if (checkSize)
				{
					bool shrinkAgain = true;
					while (shrinkAgain)
					{
						shrinkAgain = false;
						SizeF sizeF = GraphicsControl.MeasureString(text, textFont, 9999, stringFormat);
						double boxWidth = Math.Abs(dpe.X - dpa.X);
						double fittingLineCount = (double)Math.Abs(dpe.Y - dpa.Y) / sizeF.Height;
						if (sizeF.Width / boxWidth + 1.0 > fittingLineCount)
						{
							size *= 0.8;
							// Once the size falls to 1e-5 or below, no new font is built and the
							// loop ends, keeping the last font built.
							if (size > minFontSize)
							{
								textFont = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
								shrinkAgain = true;
							}
						}
					}
				}
				if (textFont.Size > minFontSize)
				{
					Brush brush = brushCurrent;
					try
					{
						GraphicsControl.DrawString(text, textFont, brush, layoutRectangle, stringFormat);
					}
					catch (Exception)
					{
						OwnGM.HasDrawError = true;
					}
				}
				ResetTransform();
			}
		}
		/// <summary>
		/// Lays text along the segment from the first point to the second, with a box as long as
		/// the segment. The box is 1.2 times the scaled size high in millimetre mode, otherwise 4
		/// times the size. Unlike DrawText, the angle argument is not used; the rotation comes from
		/// the segment direction.
		/// </summary>
		public override void DrawTextV2(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
		{
			if (!(ZOOMFactor > 0.1))
			{
				return;
			}
			bool isVisible = true;
			double px = (pxe - pxa) / 2.0 + pxa;
			double py = (pye - pya) / 2.0 + pya;
			if (!IsInsideClip(pxa, pya) & !IsInsideClip(px, py) & !IsInsideClip(pxe, pye))
			{
				isVisible = false;
			}
			if (!isVisible)
			{
				return;
			}
			double boxHeight = 0.0;
			if (GraphicsControl.PageUnit == GraphicsUnit.Millimeter)
			{
				size *= 4.8;
				boxHeight = size * 1.2;
			}
			else
			{
				boxHeight = size * 4.0;
			}
			if (size > 0.0)
			{
				textFont = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
				CalcCoord(pxa, pya, ref dpa);
				CalcCoord(pxe, pye, ref dpe);
				double directionDegrees = GeoTool.Get().CoordDirection(dpa.X, dpa.Y, dpe.X, dpe.Y) * 180.0 / Math.PI;
				double length = GeoTool.Get().CoordDistance2D(dpa.X, dpa.Y, dpe.X, dpe.Y);
				// For directions in (90, 270] degrees the endpoints are swapped and the direction
				// recomputed, so the rotation always comes from the other half of the circle.
				if (directionDegrees > 90.0 && directionDegrees <= 270.0)
				{
					double x = dpa.X;
					double y = dpa.Y;
					dpa.X = dpe.X;
					dpa.Y = dpe.Y;
					dpe.X = (float)x;
					dpe.Y = (float)y;
					directionDegrees = GeoTool.Get().CoordDirection(dpa.X, dpa.Y, dpe.X, dpe.Y) * 180.0 / Math.PI;
				}
				RectangleF layoutRectangle = new RectangleF(0f, 0f, (float)length, (float)boxHeight);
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
				GraphicsControl.TranslateTransform((float)dpa.X, (float)dpa.Y, MatrixOrder.Prepend);
				GraphicsControl.RotateTransform((float)directionDegrees, MatrixOrder.Prepend);
				if (UseHeightNegation)
				{
					GraphicsControl.ScaleTransform(1f, -1f, MatrixOrder.Prepend);
				}
				if (textFont.Size > 0.00000010)
				{
					Brush brush = brushCurrent;
					try
					{
						GraphicsControl.DrawString(text, textFont, brush, layoutRectangle, stringFormat);
					}
					catch (Exception)
					{
						OwnGM.HasDrawError = true;
					}
				}
				ResetTransform();
			}
		}
		/// <summary>
		/// Measures with a millimetre font at the given size, without the 4.8 scaling, under a
		/// freshly rebuilt transform. Any exception returns an empty SizeF.
		/// </summary>
		public override SizeF MeasureText(double size, string text)
		{
			SizeF result;
			try
			{
				textFont = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
				InitTransform();
				AppendTransform();
				result = GraphicsControl.MeasureString(text, textFont);
				ResetTransform();
			}
			catch (Exception)
			{
				SizeF sizeF = default(SizeF);
				result = sizeF;
			}
			return result;
		}
		/// <summary>
		/// Measures under whatever transform is currently set and resets it afterwards. Errors also
		/// give an empty SizeF.
		/// </summary>
		public override SizeF MeasureTextSimple(double size, string text)
		{
			SizeF result;
			try
			{
				textFont = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
				result = GraphicsControl.MeasureString(text, textFont);
				ResetTransform();
			}
			catch (Exception)
			{
				SizeF sizeF = default(SizeF);
				result = sizeF;
			}
			return result;
		}
		/// <summary>
		/// Uses a point-sized font. If measuring on GraphicsControl throws, it measures on the
		/// static PrintGraphicsControl instead, and an exception there propagates to the caller.
		/// </summary>
		public override SizeF MeasureTextPrinting(double size, string text)
		{
			SizeF result = default(SizeF);
			try
			{
				Font font = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Point, 0);
				InitTransform();
				AppendTransform();
				result = GraphicsControl.MeasureString(text, font);
				ResetTransform();
			}
			catch (Exception)
			{
				result = PrintGraphicsControl.MeasureString(text, new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29556), (float)size, FontStyle.Bold, GraphicsUnit.Point, 0));
			}
			return result;
		}
		/// <summary>
		/// A polyline needs at least two points. In panning mode every point must pass the clip
		/// test, otherwise one passing point is enough. Filling only happens outside panning mode,
		/// and otherwise an open DrawLines path is drawn that does not join the last point to the
		/// first.
		/// </summary>
		public override bool DrawPolyline(GeoObjectPolyline pline, double width)
		{
			bool result = false;
			if (pline.PL.Count > 1)
			{
				result = true;
				if (CurrentDrawMode == DrawMode.PanningMode)
				{
					for (int i = 0; i < pline.PL.Count; i++)
					{
						GeoPoint geoPoint = pline.PL[i];
						if (!IsInsideClip(geoPoint.X, geoPoint.Y))
						{
							result = false;
							break;
						}
					}
				}
				else
				{
					result = false;
					for (int j = 0; j < pline.PL.Count; j++)
					{
						GeoPoint geoPoint = pline.PL[j];
						if (IsInsideClip(geoPoint.X, geoPoint.Y))
						{
							result = true;
							break;
						}
					}
				}
				if (result)
				{
					PointF[] screenPoints = new PointF[pline.PL.Count];
					penCurrent.Width = (float)width;
					for (int k = 0; k < pline.PL.Count; k++)
					{
						GeoPoint geoPoint = pline.PL[k];
						CalcCoord(geoPoint.X, geoPoint.Y, ref dpa);
						screenPoints[k].X = dpa.X;
						screenPoints[k].Y = dpa.Y;
					}
					if (GetFillMode() && CurrentDrawMode != DrawMode.PanningMode)
					{
						if (brushCurrent != null)
						{
							GC().FillPolygon(brushCurrent, screenPoints);
							if (GetBorderlineMode())
							{
								GC().DrawPolygon(penCurrent, screenPoints);
							}
						}
						else
						{
							GC().DrawPolygon(penCurrent, screenPoints);
						}
					}
					else
					{
						GC().DrawLines(penCurrent, screenPoints);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The triangle is drawn when any vertex passes the clip test. Filling needs both the
		/// canvas fill mode and the triangle's UseFillMode.
		/// </summary>
		public override bool DrawTriangle(GMGeomTriangle tri, double width)
		{
			bool result = false;
			if (IsInsideClip(tri.P1X, tri.P1Y) || IsInsideClip(tri.P2X, tri.P2Y) || IsInsideClip(tri.P3X, tri.P3Y))
			{
				result = true;
			}
			if (result)
			{
				// Four slots, with the first vertex repeated in the last, hold the closed outline.
				PointF[] array = new PointF[4];
				penCurrent.Width = (float)width;
				CalcCoord(tri.P1X, tri.P1Y, ref dpa);
				array[0].X = dpa.X;
				array[0].Y = dpa.Y;
				array[3].X = dpa.X;
				array[3].Y = dpa.Y;
				CalcCoord(tri.P2X, tri.P2Y, ref dpa);
				array[1].X = dpa.X;
				array[1].Y = dpa.Y;
				CalcCoord(tri.P3X, tri.P3Y, ref dpa);
				array[2].X = dpa.X;
				array[2].Y = dpa.Y;
				if (GetFillMode() && tri.UseFillMode)
				{
					if (brushCurrent != null)
					{
						GC().FillPolygon(brushCurrent, array);
						if (GetBorderlineMode())
						{
							GC().DrawPolygon(penCurrent, array);
						}
					}
					else
					{
						GC().DrawPolygon(penCurrent, array);
					}
				}
				else
				{
					GC().DrawPolygon(penCurrent, array);
				}
			}
			return result;
		}
		/// <summary>
		/// Builds one GraphicsPath from the line and arc members in list order and skips other
		/// curve types. There is no clip test, exceptions are swallowed, and the method returns
		/// true in every case.
		/// </summary>
		public override bool DrawConnectedCurve(GeoConnectedCurve ccurve, double width)
		{
			bool result = true;
			try
			{
				GraphicsPath graphicsPath = new GraphicsPath();
				foreach (GeoCurve curve in ccurve.CurveList)
				{
					if (curve is GeoLine)
					{
						GeoLine geoLine = (GeoLine)curve;
						CalcCoord(geoLine.SP.X, geoLine.SP.Y, ref dpa);
						CalcCoord(geoLine.EP.X, geoLine.EP.Y, ref dpe);
						penCurrent.Width = (float)width;
						graphicsPath.AddLine(dpa.X, dpa.Y, dpe.X, dpe.Y);
					}
					else if (curve is GeoArc)
					{
						penCurrent.Width = (float)width;
						GeoArc geoArc = (GeoArc)curve;
						geoArc.GetBoundingBox(out var left, out var top, out var right, out var bottom);
						geoArc.GetAngles(out var sa, out var ea);
						double value = GeoTool.Get().TrimAngle(GeoTool.M_2_PI - ea + sa);
						sa = sa / GeoTool.M_PI * 180.0;
						ea = ea / GeoTool.M_PI * 180.0;
						value = value / GeoTool.M_PI * 180.0;
						CalcCoord(left, top, ref dpa);
						CalcCoord(right, bottom, ref dpe);
						left = dpa.X;
						top = dpa.Y;
						right = dpe.X;
						bottom = dpe.Y;
						try
						{
							// A positive RADIUS sweeps negatively from the start angle. Otherwise
							// it sweeps positively from the end angle with the same sweep value.
							if (geoArc.RADIUS > 0.0)
							{
								graphicsPath.AddArc((float)left, (float)top, (float)(right - left), (float)(bottom - top), (float)sa, (float)(value * -1.0));
							}
							else
							{
								graphicsPath.AddArc((float)left, (float)top, (float)(right - left), (float)(bottom - top), (float)ea, (float)value);
							}
						}
						catch (Exception)
						{
						}
					}
				}
				// The figure is closed when isClosed(0.01) holds, so fills and outlines join the
				// last point to the first.
				if (ccurve.isClosed(0.01))
				{
					graphicsPath.CloseFigure();
				}
				if (GetFillMode() && CurrentDrawMode != DrawMode.PanningMode)
				{
					if (brushCurrent != null)
					{
						try
						{
							GC().FillPath(brushCurrent, graphicsPath);
							if (GetBorderlineMode())
							{
								GC().DrawPath(penCurrent, graphicsPath);
							}
						}
						catch
						{
						}
					}
					else
					{
						GC().DrawPath(penCurrent, graphicsPath);
					}
				}
				else
				{
					GC().DrawPath(penCurrent, graphicsPath);
				}
			}
			catch
			{
			}
			return result;
		}
		/// <summary>
		/// When angle is non-zero, the image is rotated around the converted (anglex, angley). The
		/// three prepended steps translate the pivot to the origin, rotate, and translate back. The
		/// absolute extents make dpa the top-left corner whatever the order of the corners. The
		/// transform is only rebuilt afterwards when a rotation was applied.
		/// </summary>
		public override void DrawBitmap(double pax, double pay, double pex, double pey, double angle, double anglex, double angley, double opacity, Bitmap image)
		{
			CalcCoord(pax, pay, ref dpa);
			CalcCoord(pex, pey, ref dpe);
			if (Math.Abs(angle) > 0.0)
			{
				PointF dpp = default(PointF);
				CalcCoord(anglex, angley, ref dpp);
				float x = dpp.X;
				float y = dpp.Y;
				InitTransform();
				AppendTransform();
				GraphicsControl.TranslateTransform(x, y, MatrixOrder.Prepend);
				GraphicsControl.RotateTransform((float)angle, MatrixOrder.Prepend);
				GraphicsControl.TranslateTransform((float)(x * -1.0), (float)(y * -1.0), MatrixOrder.Prepend);
			}
			GC().DrawImage(image, dpa.X, dpa.Y, Math.Abs(dpe.X - dpa.X), Math.Abs(dpe.Y - dpa.Y));
			if (Math.Abs(angle) > 0.0)
			{
				ResetTransform();
			}
		}
		/// <summary>
		/// Pen types not listed here leave penCurrent unchanged. PenUser shares UserPen, so width
		/// changes made while drawing are written onto it.
		/// </summary>
		public override void SetPen()
		{
			switch (GetCurrentPenType())
			{
			case PenTypes.PenUser:
				penCurrent = UserPen;
				break;
			case PenTypes.PenBlack:
				penCurrent = penBlack;
				break;
			case PenTypes.PenDarkGray:
				penCurrent = penDarkGray;
				break;
			case PenTypes.PenLightGray:
				penCurrent = penLightGray;
				break;
			case PenTypes.PenWhite:
				penCurrent = penWhite;
				break;
			case PenTypes.PenRed:
				penCurrent = penRed;
				break;
			case PenTypes.PenGreen:
				penCurrent = penGreen;
				break;
			case PenTypes.PenYellow:
				penCurrent = penYellow;
				break;
			case PenTypes.PenMagenta:
				penCurrent = penMagenta;
				break;
			case PenTypes.PenBlue:
				penCurrent = penBlue;
				break;
			}
		}
		public override void SetBrush()
		{
			brushCurrent = GetBrush(GetCurrentBrushTypeOne());
		}
		/// <summary>
		/// Brush types not listed fall back to black. If BrushUser yields null, fill paths outline
		/// the shape instead of filling it.
		/// </summary>
		public Brush GetBrush(BrushTypes brushtype)
		{
			Brush result = brushBlack;
			switch (brushtype)
			{
			case BrushTypes.BrushUser:
				result = UserBrush;
				break;
			case BrushTypes.BrushBlack:
				result = brushBlack;
				break;
			case BrushTypes.BrushDarkGray:
				result = brushDarkGray;
				break;
			case BrushTypes.BrushLightGray:
				result = brushLightGray;
				break;
			case BrushTypes.BrushWhite:
				result = brushWhite;
				break;
			case BrushTypes.BrushLightGreen:
				result = brushLightGreen;
				break;
			case BrushTypes.BrushLightPink:
				result = brushLightPink;
				break;
			case BrushTypes.BrushWhiteSmoke:
				result = brushWhiteSmoke;
				break;
			case BrushTypes.BrushRed:
				result = brushRed;
				break;
			case BrushTypes.BrushGreen:
				result = brushGreen;
				break;
			case BrushTypes.BrushYellow:
				result = brushYellow;
				break;
			case BrushTypes.BrushMagenta:
				result = brushMagenta;
				break;
			}
			return result;
		}
		/// <summary>
		/// Anti-aliased settings for lines and text, applied by Init.
		/// </summary>
		public override void SetQualityHigh()
		{
			GraphicsControl.PixelOffsetMode = PixelOffsetMode.HighQuality;
			GraphicsControl.SmoothingMode = SmoothingMode.HighQuality;
			GraphicsControl.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
		}
		/// <summary>
		/// Faster settings that switch text to ClearType grid fitting.
		/// </summary>
		public override void SetQualityLow()
		{
			GraphicsControl.PixelOffsetMode = PixelOffsetMode.HighSpeed;
			GraphicsControl.SmoothingMode = SmoothingMode.HighSpeed;
			GraphicsControl.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
		}
	}
}
