/*
 * Draws a slope dimension between two points as a percentage: height change over horizontal
 * distance. A short line and a closed triangle are placed around the middle of the span. Drawing
 * may swap the two vertices so that the value shown is not negative. The swap stays in the object,
 * so it also changes what serialization and the grip indices see afterwards. Transformation,
 * serialization and grip editing work on both vertices, with grip indices 0 and 1. A separate
 * helper builds a triangular line cap path.
 */
namespace torvaRel
{
    using System;
	using System.Collections.Generic;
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
	
	
	////Gefälle   
	public class MeasureSlope : MeasureBaseClass, lorlaZa.garvotor_interface_drawable, garvotor_interface_grip {
		/// <summary>
		/// Backing fields for StartPoint and EndPoint; switchStartEndPoint exchanges these
		/// references directly rather than their coordinates.
		/// </summary>
		MeasureVertexBase startPoint = new MeasureVertexBase();
		MeasureVertexBase endPoint   = new MeasureVertexBase();
		//
		public MeasureSlope() {
		}  // Konstruktor
		
		/// <summary>
		/// Both vertices are transformed before the base class applies its own part.
		/// </summary>
		public override void  Transform(transformationDefinitionBase transformation) {
			this.StartPoint.Transform(transformation);
			this.EndPoint.Transform(transformation);
			//
			
			base.Transform(transformation);
		}
		//
		//
		public override string ToString() {
			return "MeasureSlope" +  this.RuntimeDisplayValue + ": ##, ##";
		}
		//
		//
		//
		public override void  DefineSerializationData(SerializationCallback cb) {
			// After the version marker the start vertex comes first, then the end vertex, then the
			// base class data.
			cb.HandleVersion(1);
			//
			cb.AddObject(this.StartPoint);
			cb.AddObject(this.EndPoint);
			//
			//
			base.DefineSerializationData(cb);
		}
		//
		public MeasureVertexBase StartPoint {
			get {
				return startPoint;
			}
			
			set {
				this.startPoint = value;
			}
		}
		//
		//
		public MeasureVertexBase EndPoint {
			get {
				return endPoint;
			}
			
			set {
				this.endPoint = value;
			}
		}
		//
		/// <see cref="lorlaZa.garvotor_interface_drawable.drawMeasureObject(lorlaZa.localDisplayList)"/>
		//
		public override bool drawMeasureObject(localDisplayList GL) {		// overrides
			
			StartDrawing(GL);
			//
			GL.AddAdaptiveModesOff();
			//

			//
			displayObjectGroup objectGroup = GL.StartGroup(this);
			//
			//
			double substractedDistance = GeoTool.Get().CoordDistance2D(StartPoint.X, StartPoint.Y, EndPoint.X, EndPoint.Y);
			// The Z difference is divided by the X/Y distance and scaled to percent: start Z 10,
			// end Z 9 and a horizontal distance of 50 give (10 − 9) / 50 × 100 = 2.
			double GefaellProzent = (StartPoint.Z - EndPoint.Z) / substractedDistance * 100;
			//
			if (GefaellProzent < 0) {
				// A negative value means the end lies higher. Swapping and recomputing turns, for
				// example, −2 into 2. From then on StartPoint is the higher vertex, also outside
				// this method.
				switchStartEndPoint();
				substractedDistance = GeoTool.Get().CoordDistance2D(StartPoint.X, StartPoint.Y, EndPoint.X, EndPoint.Y);
				GefaellProzent = (StartPoint.Z - EndPoint.Z)/substractedDistance*100;
			}
			//
			drawText(GefaellProzent, StartPoint, EndPoint, "", ": ! ");
			// ---
			//
			const double dlinePenWid = 0.01;			// Darstellungsbreite
			System.Drawing.Pen lPen = new System.Drawing.Pen(Color.Black);		// definitionspen MUSS!!!!! sein - wird noch nicht benutzt!!
			//
			// ab hier geht es rabiath los.....
			//
			double direction = GeoTool.Get().PointDirection(StartPoint, EndPoint);
			// Half the horizontal distance places the following points around the middle. For a
			// span of 10 this gives 5, so the points lie at 4.5 and 5.5 along the direction from
			// StartPoint.
			double vectorLength = GeoTool.Get().CoordDistance2D(StartPoint.X, StartPoint.Y, EndPoint.X, EndPoint.Y)/(2);
			//
			//-- Startpunkt für dreieck
			GeoPoint sender = new GeoPoint();
			bool miso = GeoTool.Get().CalculatePointVector(StartPoint, vectorLength - 0.5, direction, ref sender);
			//-- Endepunkt - für Dreieck und für schräge Linie
			GeoPoint eender = new GeoPoint();
			bool heso = GeoTool.Get().CalculatePointVector(StartPoint, vectorLength + 0.5, direction, ref eender);
			drawLine(sender, eender);
			//-- hier ein-zwei Punkte zusätzlich nötig für das dreieck
			GeoPoint first = new GeoPoint();
			GeoPoint second = new GeoPoint();
			GeoPoint thrid = new GeoPoint();
			//
			bool hi1 = GeoTool.Get().CalculatePointVector(eender, 0.1,direction+System.Math.PI/2, ref first);
			bool hi2 = GeoTool.Get().CalculatePointVector(eender,0.1,direction-System.Math.PI/2, ref second);
			bool hi3 = GeoTool.Get().CalculatePointVector(eender, 0.45, direction, ref thrid);
			//
			GeoObjectPolyline poly = new GeoObjectPolyline ();
			//
			poly.PL.AddRange(new List<GeoPoint>{first, second, thrid, first});
			//
			GL.AddPolyline2D(poly, dlinePenWid);
			//
			if (CurrentStyle.Bemassungsart == MeasureStyle.SolidLimit || CurrentStyle.Bemassungsart == MeasureStyle.DashLimit) {
				// End lines are added only for the SolidLimit and DashLimit styles, between
				// StartPoint and EndPoint in their order after any swap.
				drawEndLine(StartPoint, EndPoint, true, true);          // Rasterstriche am Ende
			}
			//
			GL.StopGroup();
			
			//
			return true;					
		}
		//
		public CustomLineCap getArrowAfterEnd(int factor) {
			// Builds a closed triangle path with its base from (2·factor, 0) to (−2·factor, 0) and
			// its tip at (0, 9·factor). Factor 1 gives a base 4 wide and a height of 9. The path
			// is passed to CustomLineCap as the stroke path, with no fill path.
			GraphicsPath path = new GraphicsPath();
			int x = 2 * factor;
			int xm = -2 * factor;
			int y = 9 * factor;
			path.AddLine(new Point(x, 0), new Point(xm, 0));
			path.AddLine(new Point(xm, 0), new Point(0, y));
			path.AddLine(new Point(0, y), new Point(x, 0));
			CustomLineCap lineCap = new CustomLineCap(null, path);
			return lineCap;
			//
		}
		//
		private void switchStartEndPoint() {
			// Swaps the references, so the two vertex objects trade roles. The new instance made
			// on this line is replaced on the next one.
			MeasureVertexBase pointDummy = new MeasureVertexBase();
			pointDummy = this.startPoint;
			this.startPoint = this.endPoint;
			this.endPoint = pointDummy;
		}
		//
		/// <see cref="lorlaZa.garvotor_interface_grip.GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject)"/>
		public void GripFunction(GripDataObject grip) {
			// Indices 0 and 1 follow the current field order, so after a swap during drawing,
			// index 0 refers to the vertex that was the end before.
			if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData) {
				
				grip.AddGripPoint(StartPoint,0);
				grip.AddGripPoint(EndPoint,1);

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip) {
				
				foreach (GripPoint p in grip.ChangedGrippoints) {
					if (p.index == 0) {
						this.StartPoint.SetCoord(p);
					} else if (p.index == 1) {
						this.EndPoint.SetCoord(p);
					}
				}
				

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject) {
				// Closing the grip session redraws the parent group's draw buffer.
				ParentGroup.GetDrawDataBuffer().Redraw();
			}
		}
	}  // end of class 
}
