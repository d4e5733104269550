/*
 * Provides the shared drawing and geometry helpers for dimension measures. A measure is drawn
 * through drawObject, which sets the line offset from the text size and wraps the subclass's
 * drawMeasureObject in the on-top module. The subclass calls StartDrawing first, so that
 * currentDisplayList and CurrentStyle are set before it uses drawLine, drawEndLine, drawArc and
 * drawText. Before each primitive, these helpers push the style's colour, width and, if asked, a
 * dash pen. The class also removes a measure from the current project and computes perpendicular
 * points for placing dimension lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using ObreDex;
using solsaBex;
using GeometrieManager;
using lorlaZa;
using caldero;
using caltaBex;
namespace torvaRel
{
	public abstract class MeasureBaseClass : garvotor_interface_drawable, garvotor_interface_remove, SerializationInterface, galnono.garvotor_interface_transformable
	{
		/// <summary>
		/// Set by CommonDataMeasureSourceData.drawObject before each draw, and null until the
		/// measure has been drawn inside a group.
		/// </summary>
		public CommonDataMeasureSourceData ParentGroup;
		public localDisplayList currentDisplayList;
		/// <summary>
		/// Resolved in StartDrawing from StyleLink. It falls back to the eye-catching default when
		/// the link yields no measure style.
		/// </summary>
		public GARVOTORStyleMeasure CurrentStyle;
		/// <summary>
		/// Holds the value last formatted by drawText, without prefix or postfix, for use by
		/// ToString in subclasses.
		/// </summary>
		public string RuntimeDisplayValue = string.Empty;
		public GARVOTORStyleLink StyleLink = new GARVOTORStyleLink();
		/// <summary>
		/// Serves as the length change for offset line ends, and its half serves as the half-length
		/// of the end ticks.
		/// </summary>
		protected double TemporaryLineOffset = 0.1;
		protected MeasureBaseClass()
		{
		}
		public override string ToString()
		{
			return "Measure";
		}
		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// Only the style link is stored here. Subclasses add their geometry and then call
			// this, as MeasureHorizontal does.
			cb.AddObject(StyleLink);
		}
		public void StartDrawing(localDisplayList GL)
		{
			// Must run before any draw helper, because each helper writes to currentDisplayList
			// and reads CurrentStyle.
			currentDisplayList = GL;
			this.CurrentStyle = StyleLink.GetStyle() as GARVOTORStyleMeasure;
			if (CurrentStyle == null)
			{
				CurrentStyle = GARVOTORStyleMeasure.EyeCatchingDefault;
			}
		}
		public void SetStyle(GARVOTORStyleMeasure style)
		{
			this.StyleLink.SetLink(style);
		}
		public virtual bool drawObject(localDisplayList GL)
		{
			// The offset follows the text size of the CurrentStyle left by the previous
			// StartDrawing. On the first draw CurrentStyle is still null, so 0.1 is used.
			TemporaryLineOffset = 0.1;
			if (CurrentStyle != null)
			{
				TemporaryLineOffset = CurrentStyle.Textgroesse;
			}
			// Everything the subclass emits lands in the on-top module between these two calls.
			GL.StartDrawOnTopModule();
			drawMeasureObject(GL);
			GL.StopDrawOnTopModule();
			return true;
		}
		public virtual bool GetTextSidePoint(ref GeometrieManager.GeoPoint textpoint)
		{
			return false;
		}
		public virtual bool drawMeasureObject(localDisplayList GL)
		{
			return false;
		}
		public bool IsRemoveableObject()
		{
			return true;
		}
		public virtual bool RemoveObject(garvotor_interface_remove_data data)
		{
			// Failures during removal or refresh are swallowed, so the method reports true in
			// either case.
			try
			{
				projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.Remove(this);
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
			}
			catch { }
			return true;
		}
		public void drawLine(InterfacePointBase pa, InterfacePointBase pe, bool offsetAtStart = false, bool offsetAtEnd = false, bool useDashStyle = false)
		{
			drawLine(pa.X, pa.Y, pe.X, pe.Y, offsetAtStart, offsetAtEnd, useDashStyle);
		}
		public void drawLine(double pax, double pay, double pex, double pey, bool offsetAtStart = false, bool offsetAtEnd = false, bool useDashStyle = false)
		{
			// Colour and width are pushed only when a style is set. Otherwise the line is drawn
			// with whatever state the display list already holds.
			if (CurrentStyle != null)
			{
				currentDisplayList.AddColorDef(CurrentStyle.Linienfarbe);
				currentDisplayList.AddLineWidth(CurrentStyle.Linienbreite);
				if (useDashStyle)
				{
					Pen dash = new Pen(CurrentStyle.Linienfarbe, (float)CurrentStyle.Linienbreite);
					dash.DashStyle = MeasureStyleMethods.GetDashStyle(CurrentStyle.Bemassungsart);
					currentDisplayList.AddPen(dash);
				}
			}
			// Each flagged end has the line length changed there by TemporaryLineOffset. For
			// example, with text size 0.2 and only offsetAtEnd set, the end point is adjusted by
			// 0.2 and the start stays put.
			if (offsetAtStart || offsetAtEnd)
			{
				double offs = offsetAtStart ? TemporaryLineOffset : 0;
				double offe = offsetAtEnd ? TemporaryLineOffset : 0;
				bool ok = GeoTool.Get().LineChangeLength(ref pax, ref pay, ref pex, ref pey, offs, offe);
			}
			displayObjectLine3D line6 = currentDisplayList.AddLine2D(pax, pay, pex, pey);
		}
		public void drawEndLine(InterfacePointBase pa, InterfacePointBase pe, bool atbegin = true, bool atend = true)
		{
			drawEndLine(pa.X, pa.Y, pe.X, pe.Y, atbegin, atend);
		}
		public void drawEndLine(double pax, double pay, double pex, double pey, bool atbegin = true, bool atend = true)
		{
			// Each tick is turned 45 degrees from the line direction and reaches lround on both
			// sides of its end point, so its full length equals TemporaryLineOffset. With an
			// offset of 0.2, a tick runs 0.1 each way.
			double angle = GeoTool.Get().CoordDirection(pax, pay, pex, pey);
			angle += Math.PI / 4;
			double lround = TemporaryLineOffset / 2;
			if (CurrentStyle != null)
			{
				currentDisplayList.AddColorDef(CurrentStyle.Linienfarbe);
				currentDisplayList.AddLineWidth(CurrentStyle.Linienbreite);
			}
			double aplusx;
			double aplusy;
			bool ok = GeoTool.Get().CalculatePointVectorCoord(pax, pay, lround, angle, out aplusx, out aplusy);
			double aminusx;
			double aminusy;
			GeoTool.Get().CalculatePointVectorCoord(pax, pay, lround, angle + Math.PI, out aminusx, out aminusy);
			if (atbegin)
			{
				if (CurrentStyle != null)
				{
					currentDisplayList.AddColorDef(CurrentStyle.Linienfarbe);
				}
				displayObjectLine3D line = currentDisplayList.AddLine2D(aplusx, aplusy, aminusx, aminusy);
			}
			// The same turned angle is used at the far end, so both ticks are parallel.
			GeoTool.Get().CalculatePointVectorCoord(pex, pey, lround, angle, out aplusx, out aplusy);
			ok &= GeoTool.Get().CalculatePointVectorCoord(pex, pey, lround, angle + Math.PI, out aminusx, out aminusy);
			if (atend)
			{
				if (CurrentStyle != null)
				{
					currentDisplayList.AddColorDef(CurrentStyle.Linienfarbe);
				}
				displayObjectLine3D line = currentDisplayList.AddLine2D(aplusx, aplusy, aminusx, aminusy);
			}
		}
		public GeoArc drawArc(InterfacePointBase pa, InterfacePointBase pe, double radius, bool useDashStyle = false)
		{
			return drawArc(pa.X, pa.Y, pe.X, pe.Y, radius, useDashStyle);
		}
		public GeoArc drawArc(double pax, double pay, double pex, double pey, double radius, bool useDashStyle = false)
		{
			if (CurrentStyle != null)
			{
				currentDisplayList.AddColorDef(CurrentStyle.Linienfarbe);
				currentDisplayList.AddLineWidth(CurrentStyle.Linienbreite);
				if (useDashStyle)
				{
					Pen linestyle = new Pen(CurrentStyle.Linienfarbe, (float)CurrentStyle.Linienbreite);
					linestyle.DashStyle = MeasureStyleMethods.GetDashStyle(CurrentStyle.Bemassungsart);
					currentDisplayList.AddPen(linestyle);
				}
			}
			// The arc is built from the two end points and the radius, and it is also returned so
			// that callers can use its geometry.
			GeoArc arc = new GeoArc();
			arc.Create(pax, pay, pex, pey, radius);
			displayObjectArc2D arcdisp = currentDisplayList.AddArc2D(arc);
			return arc;
		}
		public void drawText(double value, InterfacePointBase pa, InterfacePointBase pe, string prefix = "", string postfix = "")
		{
			drawText(value, pa.X, pa.Y, pe.X, pe.Y, prefix, postfix);
		}
		public void drawText(double value, InterfacePointBase pa, InterfacePointBase pe, int matrix, string prefix = "", string postfix = "", bool changeTextDirection = false)
		{
			drawText(value, pa.X, pa.Y, pe.X, pe.Y, matrix, prefix, postfix, changeTextDirection);
		}
		public void drawText(double value, double pax, double pay, double pex, double pey, string prefix = "", string postfix = "", bool changeTextDirection = false)
		{
			// Without an explicit matrix, the text is placed with matrix 8.
			drawText(value, pax, pay, pex, pey, 8, prefix, postfix, changeTextDirection);
		}
		public void drawText(double value, double pax, double pay, double pex, double pey, int matrix, string prefix = "", string postfix = "", bool changeTextDirection = false)
		{
			// Values are rounded to three decimals using the current culture, so 12.3456 becomes
			// "12.346".
			RuntimeDisplayValue = String.Format("{0:0.000}", value);
			string svalue = prefix + String.Format("{0:0.000}", value) + postfix;
			double textsize = 0.1;
			if (CurrentStyle != null)
			{
				currentDisplayList.AddColorDef(CurrentStyle.Linienfarbe);
				textsize = CurrentStyle.Textgroesse;
			}
			GeoPoint textpoint = new GeoPoint();
			// When the subclass supplies a side point, the side of the line that point lies on
			// picks matrix 8 or 2. In that case the matrix and changeTextDirection arguments are
			// ignored.
			if (GetTextSidePoint(ref textpoint))
			{
				if (GeoTool.SideDef.SideLeft == GeoTool.Get().GetPointSide(pax, pay, pex, pey, textpoint.X, textpoint.Y))
				{
					currentDisplayList.AddTextOnLine2D(svalue, pax, pay, pex, pey, textsize, 8, false);
				}
				else
				{
					currentDisplayList.AddTextOnLine2D(svalue, pax, pay, pex, pey, textsize, 2, false);
				}
			}
			else
			{
				if (!changeTextDirection)
				{
					currentDisplayList.AddTextOnLine2D(svalue, pax, pay, pex, pey, textsize, matrix, false);
				}
				else
				{
					// changeTextDirection swaps the line's end points and uses matrix 1 in place
					// of the passed value.
					currentDisplayList.AddTextOnLine2D(svalue, pex, pey, pax, pay, textsize, 1, false);
				}
			}
		}
		public System.Drawing.SizeF measureText(double value)
		{
			// Returns 0.1 by 0.1 when measuring throws, for example when no display list or style
			// has been set yet.
			System.Drawing.SizeF measure = new System.Drawing.SizeF(0.1f, 0.1f);
			try
			{
				string svalue = String.Format("{0:0.000}", value);
				measure = this.currentDisplayList.MeasureText(this.CurrentStyle.Textgroesse, svalue);
			}
			catch
			{ }
			return measure;
		}
		public void CalculateLotPoint(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase startpoint, InterfacePointBase distancepoint, ref GeoPoint lotpoint)
		{
			double distance;
			double linedirection = GeoTool.Get().PointDirection(linepa, linepe);
			GeoPoint meetpoint = new GeoPoint();
			// Takes the distance reported for distancepoint against the line and moves startpoint
			// by that distance, perpendicular to the line.
			GeoTool.MeetPointDef retpoint = GeoTool.Get().CheckPointOnLineDistance(linepa, linepe, distancepoint, ref meetpoint, out distance);
			// The quarter turn goes left when distancepoint lies on the left of linepa to linepe
			// and right otherwise, so the result ends up on distancepoint's side.
			if (GeoTool.Get().GetPointSide(linepa, linepe, distancepoint) == GeoTool.SideDef.SideLeft)
			{
				linedirection += Math.PI / 2.0;
			}
			else
			{
				linedirection -= Math.PI / 2.0;
			}
			bool done = GeoTool.Get().CalculatePointVector(startpoint, distance, linedirection, ref lotpoint);
		}
		public void CalculateLotPoint(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase startpoint, double endoffset, ref GeoPoint lotpoint, out double distance)
		{
			GeoPoint meetpoint = new GeoPoint(startpoint);
			GeoPoint outpoint = new GeoPoint();
			// The projection of startpoint onto the line goes into outpoint. Distance is then
			// overwritten with the distance from linepa to that projection, not from startpoint.
			GeoTool.MeetPointDef retpoint = GeoTool.Get().CheckPointOnLineDistance(linepa, linepe, meetpoint, ref outpoint, out distance);
			distance = GeoTool.Get().PointDistance(linepa, outpoint);
			// Changes the length of the segment from startpoint to its projection by endoffset at
			// the projection end, and that moved end becomes lotpoint.
			bool ok = GeoTool.Get().LineChangeLength(ref meetpoint, ref outpoint, 0, endoffset);
			lotpoint.set(outpoint);
		}
		public virtual void Transform(galnono.transformationDefinitionBase transformation) { }
		public void TransformProject(galnono.transformationDefinitionBase transformation) { }
	}
}
