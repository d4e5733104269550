/*
 * Draws a chain of dimensions in the Y direction at the X of LinePoint. StartPoint and EndPoint
 * form the first span. Each PointList entry adds a span from the previous point's Y to its own,
 * and every span is labelled with its length. A final line covers the lowest to the highest Y.
 * Grip editing can move any vertex and delete list points: the fixed vertices use indices 0 to 2
 * and the list uses 10 upward. Deleted points are flagged first and removed together afterwards.
 */
namespace torvaRel {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using GeometrieManager;
	using ObreDex;
	using solsaBex;
	using lorlaZa;
	using static lorlaZa.graphicInteractiveGripTool;
	using caldero;
	using fennoNor;
	using galnono;
	//
	public class MeasureVertical : MeasureBaseClass, lorlaZa.garvotor_interface_drawable, garvotor_interface_grip {
		public MeasureVertexBase  StartPoint        = new MeasureVertexBase();
		public MeasureVertexBase  EndPoint          = new MeasureVertexBase();
		/// <summary>
		/// The list order defines the chain: each entry is measured from the entry before it, and
		/// the first entry from EndPoint.
		/// </summary>
		public List<MeasureVertexBase> PointList    = new List<MeasureVertexBase>();
		public MeasureVertexBase  LinePoint         = new MeasureVertexBase();
		//
		public MeasureVertical() {
		}  // Konstruktor
		
		public override void  Transform(transformationDefinitionBase transformation) {
			StartPoint.Transform(transformation);
			EndPoint.Transform(transformation);
			LinePoint.Transform(transformation);
			foreach (var p in PointList) {
				p.Transform(transformation);
			}
			//
			base.Transform(transformation);
		}
		//
		//
		public override string ToString() {
			return "MeasureVertical" +  this.RuntimeDisplayValue;
		}
		//
		/// <summary>
		/// Setzen der Messpunkte: Strat, Ende mesepunkt.
		/// Es ist keine Prüfung auf gleiche Werte gegeben.
		/// </summary>
		public void SetPoints(InterfacePointBase sp, InterfacePointBase ep, InterfacePointBase mp) {
			// The existing vertex objects are updated through SetCoord rather than replaced, so
			// references to them stay valid.
			this.StartPoint.SetCoord(sp);
			this.EndPoint.SetCoord(ep);
			this.LinePoint.SetCoord(mp);
		}
		//
		public bool IsValid(double tol = 0.00001) {
			// A start and end with the same Y count as invalid, even if their X values differ. The
			// tolerance is absolute, in drawing units.
			if (Math.Abs(this.StartPoint.Y - this.EndPoint.Y) <= tol) {
				// With the default tolerance 0.00001, Y values of 2.0 and 2.000005 give false.
				return false;
			}
			return true;
		}

		//
		//
		//
		public override void  DefineSerializationData(SerializationCallback cb) {
			// After the version marker the order is start, end, line point, point list, then the
			// base class data.
			cb.HandleVersion(1);
			//
			// StartPoint
			//
			cb.AddObject(StartPoint);
			//
			// EndPoint
			//
			cb.AddObject(EndPoint);
			//
			// MessPoint
			//
			cb.AddObject(LinePoint);
			//
			// Die MesspunktListe
			//
			cb.AddGenericObjectList(PointList);
			//
			//
			base.DefineSerializationData(cb);
		}
		//
		//
		//
		public  void  RemoveVertices() {
			// Removes every list entry whose RemoveVertex flag is set and keeps the rest in order;
			// StartPoint, EndPoint and LinePoint are not in the list.
			int c = PointList.RemoveAll(p => p.RemoveVertex);
		}
		//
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
			List<double> allVertY = new List<double>();
			//
			drawLine(StartPoint.X, StartPoint.Y, LinePoint.X, StartPoint.Y, false, true, false);
			//
			//
			drawLine(EndPoint.X, EndPoint.Y, LinePoint.X, EndPoint.Y, false, true, false);
			// allVertY collects every Y value drawn, so the final line can run from the smallest
			// to the largest.
			allVertY.AddRange(new List<double> {StartPoint.Y, EndPoint.Y});
			//
			// Senkrechte sind senkrecht!
			//
			bool drawLotEnds = false;
			
			//
			if (CurrentStyle != null) {
				// When there is no style, or the style is not a limit style, drawLotEnds stays
				// false, and the list segments below also get no end lines.
				if (CurrentStyle.Bemassungsart == MeasureStyle.SolidLimit || CurrentStyle.Bemassungsart == MeasureStyle.DashLimit) {
					drawEndLine(LinePoint.X, StartPoint.Y, LinePoint.X, EndPoint.Y, true, true);
					drawLotEnds = true;
				}
			}
			//
			double dy = GeoTool.Get().CoordDistance2D(LinePoint.X, StartPoint.Y, LinePoint.X, EndPoint.Y);
			drawText(dy, LinePoint.X, StartPoint.Y, LinePoint.X, EndPoint.Y, "", "", false);
			//
			// alle weiteren MesspunktListen
			//
			MeasureVertexBase prePoint = EndPoint;
			foreach (var p in PointList) {
				//
				drawLine(p.X, p.Y, LinePoint.X, p.Y, false, true, false);
				allVertY.Add(p.Y);
				//
				if (drawLotEnds) {
					drawEndLine(LinePoint.X, prePoint.Y, LinePoint.X, p.Y, false, true);
				}
				//
				dy = GeoTool.Get().CoordDistance2D(LinePoint.X, prePoint.Y, LinePoint.X, p.Y);
				drawText(dy, LinePoint.X, prePoint.Y, LinePoint.X, p.Y, "", "", false);
				//
				prePoint = p;
				
			}
			//
			drawLine(LinePoint.X, allVertY.Min(), LinePoint.X, allVertY.Max(), true, true, true);
			//
			GL.StopGroup();
			
			//
			return true;					
		}
		
		//
		/// <see cref="lorlaZa.garvotor_interface_grip.GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject)"/>
		public void GripFunction(GripDataObject grip) {
			// The fixed vertices get 0, 1 and 2. List points get 10 upward, and the change and
			// remove branches map these back by subtracting 10.
			if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData) {
				
				grip.AddGripPoint(StartPoint,0);
				grip.AddGripPoint(EndPoint,1);
				grip.AddGripPoint(LinePoint,2);
				//
				int count = 10;
				foreach (var p in this.PointList) {
					grip.AddGripPoint(p, count);
					count++;
				}
				
			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip) {
				
				foreach (GripPoint p in grip.ChangedGrippoints) {
					if (p.index == 0) {
						this.StartPoint.SetCoord(p);
					} else if (p.index == 1) {
						this.EndPoint.SetCoord(p);
					} else if (p.index == 2) {
						this.LinePoint.SetCoord(p);
					} else if (p.index >= 10) {
						this.PointList[p.index - 10].SetCoord(p);
					}
					
				}

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.RemoveGripFunction) {
				
				// Points are only flagged inside the loop, because removing them here would shift
				// the positions that the remaining indices refer to. Only indices from 10 up are
				// considered, so the fixed vertices cannot be deleted.
				foreach (GripPoint p in grip.DeletedGrippoints) {
					if (p.index >= 10) {
						this.PointList[p.index - 10].RemoveVertex = true;
					}
				}
				
				RemoveVertices();

			} else if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject) {
				// Closing the grip session redraws the parent group's draw buffer.
				ParentGroup.GetDrawDataBuffer().Redraw();
			}
		}
		//
		//
	}  // class
}
