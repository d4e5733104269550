/*
 * Draws a horizontal chain dimension made of three parts. Vertical extension lines run from each
 * measured point to the height of LinePoint, a dashed dimension line at that height spans the
 * leftmost to the rightmost point, and one text is drawn for each gap. The gaps run from
 * StartPoint to EndPoint and then on through PointList in list order. Grip editing maps
 * StartPoint, EndPoint and LinePoint to indices 0 to 2 and the list points to 10 upward, and
 * closing the grip tool redraws the parent group's buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using lorlaZa;
using GeometrieManager;
using caldero;
namespace torvaRel
{
	public class MeasureHorizontal : MeasureBaseClass, garvotor_interface_drawable, garvotor_interface_grip, SerializationInterface
	{
		public MeasureVertexBase StartPoint = new MeasureVertexBase();
		public MeasureVertexBase EndPoint = new MeasureVertexBase();
		public List<MeasureVertexBase> PointList = new List<MeasureVertexBase>();
		public MeasureVertexBase LinePoint = new MeasureVertexBase();
		public MeasureHorizontal()
		{
		}
		public override void Transform(galnono.transformationDefinitionBase transformation)
		{
			StartPoint.Transform(transformation);
			EndPoint.Transform(transformation);
			LinePoint.Transform(transformation);
			foreach (var p in PointList)
			{
				p.Transform(transformation);
			}
			base.Transform(transformation);
		}
		public override string ToString()
		{
			return "Lotmaß: " + this.RuntimeDisplayValue;
		}
		public void SetPoints(InterfacePointBase sp, InterfacePointBase ep, InterfacePointBase mp)
		{
			StartPoint.SetCoord(sp);
			EndPoint.SetCoord(ep);
			LinePoint.SetCoord(mp);
		}
		/// <summary>
		/// Only the start and end X values are compared, so two points with the same X but
		/// different Y count as invalid.
		/// </summary>
		public bool IsValid(double tol = 0.00001)
		{
			return (Math.Abs(StartPoint.X - EndPoint.X) > tol);
		}
		public override void DefineSerializationData(caldero.SerializationCallback cb)
		{
			// Geometry is written before the base style link, and this order fixes the stored
			// layout.
			cb.HandleVersion(1);
			cb.AddObject(StartPoint);
			cb.AddObject(EndPoint);
			cb.AddObject(this.LinePoint);
			cb.AddGenericObjectList(PointList);
			base.DefineSerializationData(cb);
		}
		public void RemoveVertices()
		{
			PointList.RemoveAll(p => p.RemoveVertex);
		}
		public override bool GetTextSidePoint(ref GeoPoint textpoint)
		{
			// Returning StartPoint makes drawText choose the text side by which side of the
			// dimension line StartPoint lies on.
			textpoint.set(StartPoint);
			return true;
		}
		public override bool drawMeasureObject(localDisplayList GL)
		{
			StartDrawing(GL);
			GL.AddAdaptiveModesOff();
			displayObjectGroup group = GL.StartGroup(this);
			List<double> linelist = new List<double>();
			drawLine(StartPoint.X, StartPoint.Y, StartPoint.X, LinePoint.Y, false, true, false);
			drawLine(EndPoint.X, EndPoint.Y, EndPoint.X, LinePoint.Y, false, true, false);
			linelist.AddRange(new List<double> { StartPoint.X, EndPoint.X });
			bool doLines = false;
			if (CurrentStyle != null)
			{
				// End ticks are drawn only for the two limit styles, and doLines carries that
				// choice into the loop.
				if (CurrentStyle.Bemassungsart == ObreDex.MeasureStyle.SolidLimit || CurrentStyle.Bemassungsart == ObreDex.MeasureStyle.DashLimit)
				{
					drawEndLine(StartPoint.X, LinePoint.Y, EndPoint.X, LinePoint.Y, true, true);
					doLines = true;
				}
			}
			// Both points share LinePoint.Y, so the distance is the X difference. For example,
			// start X 0 and end X 5 give 5.000.
			double distance = GeoTool.Get().CoordDistance2D(StartPoint.X, LinePoint.Y, EndPoint.X, LinePoint.Y);
			drawText(distance, StartPoint.X, LinePoint.Y, EndPoint.X, LinePoint.Y, "", "");
			MeasureVertexBase snpoint = EndPoint;
			foreach (var p in PointList)
			{
				drawLine(p.X, p.Y, p.X, LinePoint.Y, false, true, false);
				linelist.Add(p.X);
				if (doLines)
				{
					// Only the far end gets a tick, because the near end was ticked in the
					// previous step.
					drawEndLine(snpoint.X, LinePoint.Y, p.X, LinePoint.Y, false, true);
				}
				distance = GeoTool.Get().CoordDistance2D(snpoint.X, LinePoint.Y, p.X, LinePoint.Y);
				drawText(distance, snpoint.X, LinePoint.Y, p.X, LinePoint.Y, "", "");
				// Each list point is measured from the previous one. With start 0, end 5 and a
				// list point at 8, the texts are 5.000 and 3.000.
				snpoint = p;
			}
			// The dashed line spans the minimum to the maximum of all X values, so it also covers
			// points listed out of order, and both of its ends are offset.
			drawLine(linelist.Min(), LinePoint.Y, linelist.Max(), LinePoint.Y, true, true, true);
			GL.StopGroup();
			return true;
		}
		public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
		{
			if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
			{
				grip.AddGripPoint(this.StartPoint, 0);
				grip.AddGripPoint(this.EndPoint, 1);
				grip.AddGripPoint(this.LinePoint, 2);
				// List grips start at 10, so an index minus 10 is the position in PointList and
				// cannot clash with the fixed grips 0 to 2.
				int index = 10;
				foreach (var p in this.PointList)
				{
					grip.AddGripPoint(p, index);
					index++;
				}
			}
			else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
			{
				foreach (var ch in grip.ChangedGrippoints)
				{
					if (ch.index == 0)
					{
						StartPoint.SetCoord(ch);
					}
					else if (ch.index == 1)
					{
						EndPoint.SetCoord(ch);
					}
					else if (ch.index == 2)
					{
						LinePoint.SetCoord(ch);
					}
					else if (ch.index >= 10)
					{
						PointList[ch.index - 10].SetCoord(ch);
					}
				}
			}
			else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.RemoveGripFunction)
			{
				foreach (var ch in grip.DeletedGrippoints)
				{
					if (ch.index >= 10)
					{
						// Points are only flagged inside the loop, so the indices of later deleted
						// grips still match their list positions until RemoveVertices drops them
						// all at once.
						this.PointList[ch.index - 10].RemoveVertex = true;
					}
				}
				RemoveVertices();
			}
			else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
			{
				// ParentGroup is set when the group draws this measure, so the measure must have
				// been drawn before the grip tool closes.
				this.ParentGroup.GetDrawDataBuffer().Redraw();
			}
		}
	}
}
