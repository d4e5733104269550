/*
 * Triangulates flat regions at Z = 0, each an outline with optional holes. Regions are built
 * either point by point (AddContour, then AddPoint) or from polylines and connected curves, with
 * holes attached to the last contour. Perform and PerformSimple triangulate each contour
 * separately into a new scratch container, append it to TC, and finally transform TC out of CS.
 */
using System.Collections.Generic;
using valtenia;
using GeometrieManager;

using zalroRia;


namespace zalroRia {
    public class TriangulatedPlane : TriangulatedVolumeBase {
		private List<Contour> ListOfContours = new List<Contour>();
		/// <summary>
		/// AddPoint writes here. SetByPolyline does not update it, so points added after it go to
		/// the contour last started by AddContour.
		/// </summary>
		private Contour CurrentContour;

		public TriangulatedPlane() {
		}

		private Contour GetLastContour() { return ListOfContours[ListOfContours.Count - 1]; }

		/// <summary>
		/// TriangulatedPlane.Init
		/// </summary>
		public new void Init() {
			base.Init();
			ListOfContours.Clear();
		}

		/// <summary>
		/// TriangulatedPlane.AddContour
		/// </summary>
		public void AddContour() {
			CurrentContour = new Contour();
			ListOfContours.Add(CurrentContour);
		}

		/// <summary>
		/// TriangulatedPlane.AddPoint
		/// </summary>
		public void AddPoint(GeoPoint pp) {
			// Throws NullReferenceException if AddContour has not been called yet.
			TriangulationTool.LocalPoint p = new TriangulationTool.LocalPoint(pp.X, pp.Y, 0);
			CurrentContour.PointList.Add(p);
		}

		/// <summary>
		/// TriangulatedPlane.AddPoint
		/// </summary>
		public void AddPoint(double px, double py) {
			TriangulationTool.LocalPoint p = new TriangulationTool.LocalPoint(px, py, 0);
			CurrentContour.PointList.Add(p);
		}

		/// <summary>
		/// TriangulatedPlane.SetByConnectedCurve
		/// </summary>
		public void SetByConnectedCurve(GeoConnectedCurve ccurve, bool transform) {
			// Arcs are always flattened in 5 degree steps here.
			var pl = ccurve.CreatePolylineWithArc(5);
			SetByPolyline(pl, transform);
		}

		/// <summary>
		/// TriangulatedPlane.AddHoleByConnectedCurve
		/// </summary>
		public void AddHoleByConnectedCurve(GeoConnectedCurve ccurve, bool transform) {
			var pl = ccurve.CreatePolylineWithArc(5);
			AddHoleByPolyline(pl, transform);
		}

		/// <summary>
		/// TriangulatedPlane.SetByPolyline
		/// </summary>
		public void SetByPolyline(GeoObjectPolyline pline, bool transform) {
			Contour newPC = new Contour();
			SetByPolyline(pline, newPC.PointList, this.CS, transform);
			ListOfContours.Add(newPC);
		}

		/// <summary>
		/// TriangulatedPlane.AddHoleByPolyline
		/// </summary>
		public void AddHoleByPolyline(GeoObjectPolyline pline, bool transform) {
			Hole newPC = new Hole();
			SetByPolyline(pline, newPC.PointList, this.CS, transform);
			GetLastContour().ListOfHoles.Add(newPC);
		}

		/// <summary>
		/// Points are copied with Z = 0 and optionally moved into CS. Unlike extrusion, no
		/// orientation check or reversal is made.
		/// </summary>
		private static void SetByPolyline(GeoObjectPolyline pline, List<TriangulationTool.LocalPoint> pointlist, galnono.CoordinateSystemTool.CoordinateSystem3D coordsys, bool transform) {
			pointlist.Clear();
			foreach (var polylinePoint in pline.PL) {
				var localpoint = new TriangulationTool.LocalPoint(polylinePoint.X, polylinePoint.Y, 0);
				if (transform) {
					coordsys.TransformIn(localpoint);
				}
				pointlist.Add(localpoint);
			}
		}

		/// <summary>
		/// TriangulatedPlane.Perform
		/// </summary>
		public void Perform() {
			foreach (var contour in ListOfContours) {
				TriangulationContainer tc = new TriangulationContainer();
				TriTool.Init();
				TriTool.SetTriangulationContainer(tc);
				TriTool.Init();
				TriTool.StartOutline();
				TriTool.AddPointsCopy(contour.PointList);
				TriTool.StopOutline();
				foreach (var hole in contour.ListOfHoles) {
					TriTool.StartHole();
					foreach (var point in hole.PointList) {
						TriTool.AddPointCopy(point);
					}
					TriTool.StopHole();
				}
				TriTool.Triangulate();
				TC.AddData(tc);
			}
			TC.TransformOUT(CS);
		}

		/// <summary>
		/// TriangulatedPlane.PerformSimple
		/// </summary>
		public void PerformSimple() {
			foreach (var contour in ListOfContours) {
				TriangulationContainer tc = new TriangulationContainer();
				TriTool.Init();
				TriTool.SetTriangulationContainer(tc);
				TriTool.Init();
				TriTool.AddPointsCopy(contour.PointList);
				foreach (var hole in contour.ListOfHoles) {
					TriTool.StartHole();
					foreach (var point in hole.PointList) {
						TriTool.AddPointCopy(point);
					}
					TriTool.StopHole();
				}
				TriTool.Triangulate();
				TC.AddData(tc);
			}
			TC.TransformOUT(CS);
		}


		private class Contour { //List with hulls
			public List<Hole> ListOfHoles = new List<Hole>();
			public List<TriangulationTool.LocalPoint> PointList = new List<TriangulationTool.LocalPoint>();
		}

		private class Hole {
			public List<TriangulationTool.LocalPoint> PointList = new List<TriangulationTool.LocalPoint>();
		}
	}
}
