/*
 * Draws a dimension for the distance between two points, with a third point, LinePoint, setting
 * where the dimension line runs. Drawing derives two points from the start–end line and LinePoint,
 * joins them, and labels that span with the start–end distance. Transformation, serialization and
 * grip editing all handle the same three vertices, with grip indices 0, 1 and 2.
 */
namespace torvaRel {
	using System.Diagnostics.CodeAnalysis;
	using GeometrieManager;
	using ObreDex;
	using solsaBex;
	using lorlaZa;
	using static lorlaZa.graphicInteractiveGripTool;
	using caldero;
	using fennoNor;
	using galnono;
	//
	public class MeasureDirect : MeasureBaseClass, lorlaZa.garvotor_interface_drawable, garvotor_interface_grip {
		/// <summary>
		/// StartPoint and EndPoint give the measured value; LinePoint is used only to place the
		/// dimension line and never enters the distance.
		/// </summary>
		public MeasureVertexBase  StartPoint        = new MeasureVertexBase();
		public MeasureVertexBase  EndPoint          = new MeasureVertexBase();
		public MeasureVertexBase  LinePoint         = new MeasureVertexBase();
		//
		public MeasureDirect() {
		}  // Konstruktor
		//
		public override void  Transform(transformationDefinitionBase transformation) {
			
			// Every vertex is transformed; if LinePoint were skipped, the dimension line would
			// keep its old position relative to the moved measured points.
			StartPoint.Transform(transformation);
			EndPoint.Transform(transformation);
			LinePoint.Transform(transformation);
			
			base.Transform(transformation);
			
		}
		//
		//
		public override string ToString() {
			return "MeasureDirect" +  this.RuntimeDisplayValue;
		}
		//
		//
		//
		public override void  DefineSerializationData(SerializationCallback cb) {
			// After the version marker the entries follow in a fixed order: start, end, line
			// point, then the base class data.
			cb.HandleVersion(1);
			//
			cb.AddObject(StartPoint);
			cb.AddObject(EndPoint);
			cb.AddObject(LinePoint);
			//
			base.DefineSerializationData(cb);
		}
		//
		//
		public override bool GetTextSidePoint(ref GeoPoint textpoint) {
			// The text side point is always StartPoint, and the method reports success in every
			// case.
			textpoint.set(StartPoint);
			return true;
		}
		//
		/// <see cref="lorlaZa.garvotor_interface_drawable.drawMeasureObject(lorlaZa.localDisplayList)"/>
		//
		public override bool drawMeasureObject(localDisplayList GL) {		// overrides
			

			// Liniendikken berechen....: 10:1 10:1
			StartDrawing(GL);			
			//
			GL.AddAdaptiveModesOff();
			//
			displayObjectGroup objectGroup = GL.StartGroup(this);
			//
			GeoPoint LotP1 = new GeoPoint(); 
			GeoPoint LotP2 = new GeoPoint();
			//
			CalculateLotPoint(StartPoint, EndPoint, StartPoint, LinePoint, ref LotP1);
			CalculateLotPoint(StartPoint, EndPoint, EndPoint, LinePoint, ref LotP2);
			//
			drawLine(StartPoint, LotP1, false, true, false);
			//
			drawLine(LotP1, LotP2, true, true, true);
			//
			drawLine(LotP2, EndPoint, true, false, false);
			//
			// Senkrechte sind senkrecht!
			//
			if (CurrentStyle.Bemassungsart == MeasureStyle.SolidLimit || CurrentStyle.Bemassungsart == MeasureStyle.DashLimit) {
				// End lines on LotP1–LotP2 are added only for the SolidLimit and DashLimit styles.
				drawEndLine(LotP1, LotP2, true, true);			
			}
			//
			//
			double d1 = GeoTool.Get().PointDistance(StartPoint, EndPoint);
			// The label is the start–end distance, not the length of LotP1–LotP2: StartPoint (0,0)
			// and EndPoint (3,4) give 5, drawn along the derived segment.
			drawText(d1, LotP1, LotP2, "", "");
			//
			GL.StopGroup();
			
			//
			return true;					
		}
		
		//
		/// <see cref="lorlaZa.garvotor_interface_grip.GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject)"/>
		public void GripFunction(GripDataObject grip) {
			// GetObjectGripData hands out indices 0, 1 and 2, and ChangeObjectByGrip maps the same
			// indices back, so both branches must agree; any other index is ignored.
			if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData) {
				
				grip.AddGripPoint(StartPoint,0);
				grip.AddGripPoint(EndPoint,1);
				grip.AddGripPoint(LinePoint,2);

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip) {
				
				foreach (GripPoint p in grip.ChangedGrippoints) {
					if (p.index == 0) {
						this.StartPoint.SetCoord(p);
					} else if (p.index == 1) {
						this.EndPoint.SetCoord(p);
					} else if (p.index == 2) {
						this.LinePoint.SetCoord(p);
					}
				}

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject) {
				// Closing the grip session redraws the parent group's draw buffer so the edited
				// vertices show.
				ParentGroup.GetDrawDataBuffer().Redraw();
			}
		}
		//
		//
	}  // class
}
