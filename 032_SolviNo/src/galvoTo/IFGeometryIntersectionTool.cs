/*
 * Finds the points where one cut curve meets either another curve or a drawable graphic object,
 * and collects them in IntersectionPointList. Each Perform method clears the list and converts the
 * cut curve into the shared InternalCutCurve field. It then passes a line through ChangeLength(0,
 * 100000) or an arc through MakeCircle, and feeds target curves one at a time into
 * InternalCutOnCurve. For curves, the targets come from CreateCalculationCurvesBySegments. For
 * graphics, a DrawableObjectGraphicIterator walks the object, and the nested callback routes each
 * reported line or curve back into InternalCutOnCurve. Every point stores its distance to
 * CurrentSortPoint, and the list is sorted by it only after SetSortPoint has been called.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using GeometrieManager;
using lorlaZa;

namespace galvoTo
{
	/// <summary>
	/// Fuktionen zum Schneiden von Objekten mit anderen Objekten.
	/// </summary>
	public class IFGeometryIntersectionTool
	{
		/// <summary>
		/// Objekt, das geschnitten wird.
		/// </summary>
		public IFGeometricCurve CutCurve;

		/// <summary>
		/// List der Objekten die geschnitten werden.
		/// </summary>
		public List<IFGeometricCurve> CutOnCurveList = new List<IFGeometricCurve>();

		/// <summary>
		/// Ergebnis des letzten Schneidens.
		/// </summary>
		public List<IntersectionPoint> IntersectionPointList = new List<IntersectionPoint>();

		/// <summary>
		/// Sortierpunkt.
		/// </summary>
		public GeoPoint CurrentSortPoint = new GeoPoint();

		/// <summary>
		/// Sortieren der Ergebnisse nach dem SortierPunkt.
		/// </summary>
		public bool UseSortPoint;

		/// <summary>
		/// Setzen des Sortierpunktes.
		/// </summary>
		public void SetSortPoint(InterfacePointBase point)
		{
    	    // Copies the point's coordinates into the existing CurrentSortPoint; nothing in this
    	    // class resets the flag, so sorting stays on for all later cuts.
    	    CurrentSortPoint.set(point);
			UseSortPoint = true;
		}

		/// <summary>
		/// Schneiden ein Objekt mit einem zweiten.
		/// </summary>
		/// <param name="cutcurve">Objekt das geschnitten wird.</param>
		/// <param name="cutoncurve">Objekt das zum schneiden verwendet wird.</param>
		public bool PerformCutOnCurve(IFGeometricCurve cutcurve, IFGeometricCurve cutoncurve)
		{
			IntersectionPointList.Clear();
			// InternalCutCurve must be set before any InternalCutOnCurve call, because every
			// candidate point is tested against it.
			InternalCutCurve = IFToolClassComplexCurve.CurveSegment.PerformCreateGeometricObject(cutcurve);
			var calccurveList = CreateCalculationCurvesBySegments(cutoncurve);
			// The cut curve is adjusted before any intersection, so the later MeetAbsolute test
			// runs against this adjusted curve: a line gets ChangeLength(0, 100000) and an arc
			// gets MakeCircle.
			if (InternalCutCurve as GeoLine != null)
			{
				((GeoLine)InternalCutCurve).ChangeLength(0, 100000);
			}
			else
			{
				var arc = InternalCutCurve as GeoArc;
				if (arc != null)
				{
					var hh = arc.MakeCircle();
				}
			}
            
			foreach (var cc in calccurveList)
			{
				InternalCutOnCurve(cc);
			}
			// Returns true when at least one point was kept. With UseSortPoint set, List.Sort uses
			// IntersectionPoint.CompareTo, so index 0 is then the point nearest CurrentSortPoint.
			if (IntersectionPointList.Count > 0)
			{
				if (UseSortPoint)
					IntersectionPointList.Sort();
				return true;
			}
			return false;

		}

		/// <summary>
		/// Spezielles Schneiden eines Curve-Objektes mit der internalen CutCurve.
		/// 
		/// </summary>
		void InternalCutOnCurve(GeoCurve cutOnCurve)
		{
			// Asks GeoToolIntersection for all intersections of InternalCutCurve with the given
			// curve. It keeps only those points for which GetNearestPoint on InternalCutCurve
			// returns MeetAbsolute; intsecPoint and rx receive the nearest-point results, but only
			// the returned code decides. Kept points are added by their X and Y alone.
			GeoPoint intsecPoint = new GeoPoint();
			double rx;
			GeoToolIntersection intsecTool = new GeoToolIntersection();
			intsecTool.SetData(InternalCutCurve, cutOnCurve);
			intsecTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
			if (intsecTool.Perform())
			{
				int anz = intsecTool.GetCutCount();
				for (int i = 0; i < anz; i++)
				{
					GeoToolIntersectionPoint cutPoint = intsecTool.GetCutPoint(i);
					if (InternalCutCurve.GetNearestPoint(cutPoint, ref intsecPoint, out rx) == GeoTool.MeetPointDef.MeetAbsolute)
					{
						AddIntersectionPoint(cutPoint.X, cutPoint.Y);
					}
				}
			}
		}


		/// <summary>
		/// Schneiden eines Curve-Objektes mit einem Grafikobjekt.
		/// 
		/// Grafisches schneiden kann nur 2D.
		/// 
		/// </summary>
		/// <param name="cutcurve">Curve-Object mit der das Grafikobjekt geschnitten wird.</param>
		/// <param name="cutOnObject">Geometrieobjekt das geschnitten wird.</param>
		/// <param name="cursorposition">Position des Cursors</param>
		public bool PerformCutOnGraphic(IFGeometricCurve cutcurve, garvotor_interface_drawable cutOnObject, InterfacePointBase cursorposition)
		{
			// A new iterator and callback are built on every call. The callback holds this tool
			// and the cursor position, so each element the iterator reports is cut against this
			// call's InternalCutCurve.
			IntersectionPointList.Clear();
			InternalCutCurve = IFToolClassComplexCurve.CurveSegment.PerformCreateGeometricObject(cutcurve);
			GraphicIteratorTool = new DrawableObjectGraphicIterator();
			GraphicCallback = new internalGraphicCallback();
			GraphicCallback.IntersectionTool = this;
			GraphicCallback.CursorPosition = cursorposition;
			GraphicIteratorTool.RegisterCallback(GraphicCallback);
			if (InternalCutCurve is GeoLine)
			{
				((GeoLine)InternalCutCurve).ChangeLength(0, 100000);
			}
			else
			{
				var arc = InternalCutCurve as GeoArc;
				if (arc != null)
				{
					var hh = arc.MakeCircle();
				}
			}

			// An object that exposes complex curve data is replaced by that data before iteration,
			// so the iterator walks the data object rather than the wrapper.
			if (cutOnObject is IFGeometricCurveComplexAccess)
			{
				cutOnObject = (garvotor_interface_drawable)((IFGeometricCurveComplexAccess)cutOnObject).IFGetComplexCurveData();
			}
			// Intersections are added to the list through the callback while this call runs, so
			// the list is complete once it returns.
			GraphicIteratorTool.Perform(cutOnObject);
			if (IntersectionPointList.Count > 0)
			{
				if (UseSortPoint)
					IntersectionPointList.Sort();
				return true;
			}
			return false;

		}


		/// <summary>
		/// ergebnispunkt.
		/// </summary>
		public class IntersectionPoint : GeoPoint, IComparable<IntersectionPoint>
		{
			/// <summary>
			/// Distance to CurrentSortPoint at the time the point was added; CompareTo orders
			/// ascending by this value alone.
			/// </summary>
			public double Distance;

			public int CompareTo(IntersectionPoint other)
			{
				return this.Distance.CompareTo(other.Distance);
			}
		}

		public IntersectionPoint GetFirstPoint()
		{
			// Throws ArgumentOutOfRangeException when the list is empty, so call it only after a
			// Perform method has returned true.
			return IntersectionPointList[0];
		}

		public DrawableObjectGraphicIterator GraphicIteratorTool;

		internalGraphicCallback GraphicCallback;

		/// <summary>
		/// Uebernehmen des Schneidpunktes.
		/// </summary>
		/// <param name="xv">X-Achse</param>
		/// <param name="yv">Y-Achse</param>
		public void AddIntersectionPoint(double xv, double yv)
		{
			IntersectionPoint ipoint = new IntersectionPoint();
			ipoint.setCoord(xv, yv);
			IntersectionPointList.Add(ipoint);
			// Distance is always computed, even when UseSortPoint is false; before SetSortPoint it
			// is measured to the default-constructed CurrentSortPoint.
			ipoint.Distance = GeoTool.Get().PointDistance(ipoint, CurrentSortPoint);
		}


		public bool PerformCut(IFGeometricCurve cutcurve, List<IFGeometricCurve> cutonlist)
		{
			return false;
		}


		class internalGraphicCallback : DrawableObjectGraphicIterator.GraphicCallbackBase
		{
			public InterfacePointBase CursorPosition;
			public IFGeometryIntersectionTool IntersectionTool;

			/// <summary>
			/// One GeoLine is reused for every reported 3D line, and its start and end are
			/// overwritten before each cut.
			/// </summary>
			private GeoLine CutOnLine = new GeoLine();

			public override void IteratorAddLine3D(InterfacePointBase pa, InterfacePointBase pe)
			{
                CutOnLine.GetStartpoint().set(pa);
                CutOnLine.GetEndpoint().set(pe);
				IntersectionTool.InternalCutOnCurve(CutOnLine);
			}

			public override void IteratorAddComplexCurve(GeoCurve curve)
				{
				var gcc = curve as GeoConnectedCurve;
				if (gcc != null)
				{
					// Without a cursor, every sub-curve of a connected curve is cut. With a
					// cursor, only sub-curves whose GetNearestPoint to the cursor returns
					// MeetAbsolute are cut.
					if (CursorPosition == null)
						gcc.CurveList.ForEach(c => IntersectionTool.InternalCutOnCurve(c));
					else
					{
						var np = new GeoPoint();
						gcc.CurveList.ForEach(c =>
						{
							double rx;
							if (c.GetNearestPoint(CursorPosition, ref np, out rx) == GeoTool.MeetPointDef.MeetAbsolute)
								IntersectionTool.InternalCutOnCurve(c);
						});
					}
				}
				else
				{
					// A single curve follows the same cursor rule as the sub-curves above.
					if (CursorPosition == null)
						IntersectionTool.InternalCutOnCurve(curve);
					else
					{
						GeoPoint np = new GeoPoint();
						double rx;
						{
							if (curve.GetNearestPoint(CursorPosition, ref np, out rx) == GeoTool.MeetPointDef.MeetAbsolute)
								IntersectionTool.InternalCutOnCurve(curve);
						}
					}
				}
			}
		}


		/// <summary>
		/// Builds the target curves: a complex curve becomes one GeoCurve per segment, and anything
		/// else becomes a single converted curve.
		/// </summary>
		List<GeoCurve> CreateCalculationCurvesBySegments(IFGeometricCurve original)
		{
			List<GeoCurve> list = new List<GeoCurve>();
			if (original as IFGeometricCurveComplexAccess != null)
			{
				IFToolClassComplexCurve curveData = new IFToolClassComplexCurve((IFGeometricCurveComplexAccess)((IFGeometricCurveComplexAccess)original).IFGetComplexCurveData());
				int count = curveData.GetSegmentCount();
				for (int i = 0; i < count; i++)
				{
					GeoCurve newCurve = IFToolClassComplexCurve.CurveSegment.PerformCreateGeometricObject(curveData.GetSegmentByIndex(i));
					// Only end segments are adjusted. A line at index 0 gets ChangeLength(100000,
					// 0) and a line at index count-1 gets ChangeLength(0, 100000), so with count 1
					// the single line gets both calls. Inner segments stay as they are.
					if (newCurve as GeoLine != null)
					{
						GeoLine line = (GeoLine)newCurve;
						if (i == 0)
							line.ChangeLength(100000, 0);
						if (i == count - 1)
							line.ChangeLength(0, 100000);
					}
					else
					{
						var arc = newCurve as GeoArc;
						if (arc != null)
						{
							// For arcs, MakeCircle is called at index 0, or else at index count-1,
							// so with a single segment it runs once.
							if (i == 0)
							{
								var hh1 = arc.MakeCircle();
							}
							else
							if (i == count - 1)
							{
								var hh2 = arc.MakeCircle();
							}
						}
					}
					list.Add(newCurve);
				}
			}
			else
			{
				GeoCurve newOriginal = IFToolClassComplexCurve.CurveSegment.PerformCreateGeometricObject(original);
				list.Add(newOriginal);
			}
			return list;
		}


		/// <summary>
		/// Shared by the Perform methods, InternalCutOnCurve and the callback; it holds the most
		/// recent cut curve and is overwritten by each Perform call.
		/// </summary>
		GeoCurve InternalCutCurve;


	}
}
