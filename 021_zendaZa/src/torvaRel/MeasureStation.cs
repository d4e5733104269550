/*
 * Draws station dimensions against a base line from LineStartPoint to LineEndPoint. For every
 * station point, CalculateLotPoint derives a point on the line and a value d1. The station point's
 * distance to that point gives d2, and both values are labelled. Which side of the line the
 * station point lies on is passed to the text drawing. Transformation and serialization handle
 * both line vertices and every station point. Grip editing uses indices 0 and 1 for the line and
 * 10 upward for the stations.
 */
namespace torvaRel
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using GeometrieManager;
	using ObreDex;
	using solsaBex;
	using lorlaZa;
	using static lorlaZa.graphicInteractiveGripTool;
	using caldero;
	using fennoNor;
	using galnono;
	
	public class MeasureStation : MeasureBaseClass, lorlaZa.garvotor_interface_drawable, garvotor_interface_grip {
		public MeasureVertexBase  LineStartPoint   = new MeasureVertexBase();
		public MeasureVertexBase  LineEndPoint     = new MeasureVertexBase();
		/// <summary>
		/// The grip index of each entry is 10 plus its position here, so list order ties the
		/// published grips to the ones mapped back.
		/// </summary>
		public List<MeasureVertexBase> StationPointList = new List<MeasureVertexBase>();
		
		public MeasureStation() {
		}
		
		public override void  Transform(transformationDefinitionBase transformation) {

			LineStartPoint.Transform(transformation);
			LineEndPoint.Transform(transformation);
			
			foreach (var e in StationPointList) {
				e.Transform(transformation);
			}
			
			base.Transform(transformation);
		}
		//
		//
		public override string ToString() {
			return "MeasureStation" +  this.RuntimeDisplayValue;
		}
		//
		//
		//
		public override void  DefineSerializationData(SerializationCallback cb) {
			// After the version marker come the two line vertices, then the station list, then the
			// base class data.
			cb.HandleVersion(1);
			cb.AddObject(LineStartPoint);
			cb.AddObject(LineEndPoint);
			//
			cb.AddGenericObjectList(StationPointList);
			//
			base.DefineSerializationData(cb);
		}
		//
		/// <see cref="lorlaZa.garvotor_interface_drawable.drawMeasureObject(lorlaZa.localDisplayList)"/>
		//
		public override bool drawMeasureObject(localDisplayList GL) {		// overrides

			StartDrawing(GL);
			//
			GL.AddAdaptiveModesOff();
			//
			GL.StartGroup(this);
			//
			drawLine(LineStartPoint, LineEndPoint, false);
			double d1, d2;
			//
			GeoPoint stationPerp = new GeoPoint();
			GeoPoint perpPoint = new GeoPoint();
			// With an empty list only the base line is drawn.
			foreach (MeasureVertexBase p in StationPointList) {
				// Each station is copied into stationPerp, so the ref call to LineChangeLength
				// below works on the copy and never on the stored vertex.
				stationPerp.set(p);
				// With offset 0 this gives perpPoint and d1; the text size below is measured from
				// this first d1.
				CalculateLotPoint(LineStartPoint, LineEndPoint, stationPerp, 0, ref perpPoint, out d1);
				//
				//
				bool rightSide = false;
				// A point that is not on the left counts as the right side, so points lying on the
				// line itself also count as right.
				if (!GeoTool.Get().GetIsLeftSide(LineStartPoint, LineEndPoint, stationPerp)) {
					rightSide = true;
				}
				//
				SizeF s = measureText(d1);
				// d2 is measured from the station to the first perpPoint, before the second call
				// replaces it.
				d2 = GeoTool.Get().PointDistance(stationPerp, perpPoint);
				//
				GeoPoint perpNearerPoint = new GeoPoint(perpPoint);		// für pLine2
				GeoPoint pLine2 = new GeoPoint(perpPoint);				// für Text 2

				// pLine2 is adjusted by minus half the text height. The next call repeats the
				// calculation with an offset of text width plus half its height and rewrites
				// perpPoint and d1: for text 2 wide and 0.5 high, the offset is 2.25.
				GeoTool.Get().LineChangeLength(ref stationPerp, ref pLine2, 0, -s.Height / 2);	//
				//
				CalculateLotPoint(LineStartPoint, LineEndPoint, stationPerp, s.Width + s.Height/2, ref perpPoint, out d1);
				//
				drawLine(stationPerp, perpPoint, false, true);
				// End lines are drawn only for the SolidLimit and DashLimit styles, from the
				// station to the first computed point.
				if (CurrentStyle.Bemassungsart == MeasureStyle.SolidLimit || CurrentStyle.Bemassungsart == MeasureStyle.DashLimit) {
					drawEndLine(stationPerp, perpNearerPoint, true, true);		// Ende am Termperdikel
				}
				//
				//
				drawText(d1, stationPerp, perpPoint, 9, "", "", rightSide);			// horizontaler, senkrechter Maßtext
				drawText(d2, stationPerp, pLine2, 9, "", "", rightSide);
			} // for
			GL.StopGroup();
			//
			return true;
			
		}
		//
		/// <see cref="lorlaZa.garvotor_interface_grip.GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject)"/>
		public void GripFunction(GripDataObject grip) {
			// Station points get 10, 11, 12 and so on. In the change branch, index 12 maps back to
			// StationPointList[2], and indices 2 to 9 are never used.
			if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData) {
				
				grip.AddGripPoint(LineStartPoint,0);
				grip.AddGripPoint(LineEndPoint,1);
				//
				int count = 10;
				foreach (var p in this.StationPointList) {
					grip.AddGripPoint(p, count);
					count++;
				}
				
			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip) {
				
				foreach (GripPoint p in grip.ChangedGrippoints) {
					if (p.index == 0) {
						this.LineStartPoint.SetCoord(p);
					} else if (p.index == 1) {
						this.LineEndPoint.SetCoord(p);
					} else if (p.index >= 10) {
						this.StationPointList[p.index - 10].SetCoord(p);
					}
					
				}

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject) {
				// Closing the grip session redraws the parent group's draw buffer.
				ParentGroup.GetDrawDataBuffer().Redraw();
			}
		}
		//
		//
		//
	}  // class
}
