/*
 * Builds a triangulated solid from one or two contours, each an outline point list with attached
 * holes, taken from polylines or connected curves. Callers first Init, then set the outline (holes
 * always go to the most recently added contour), optionally set direction, height and caps, and
 * finally call Perform. With one contour, Perform sweeps the outline and holes along the offset
 * vector; with two, it joins the first to the second, lifted to ExtrusionOffsetZ. Optional caps
 * close the ends, all triangles go into TC, and the result is transformed out of CS.
 */
using System.Collections.Generic;
using GeometrieManager;
using galnono;
using zalroRia;

namespace zalroRia {
    /// <summary>
    /// Perform handles only one or two contours; with any other count no triangles are generated,
    /// but TC is still transformed out of CS.
    /// </summary>
    public class TriangulatedExtrusion : TriangulatedVolumeBase {
		public List<Contour> ListOfContours = new List<Contour>();

		/// <summary>
		/// ArcSegments and ArcAngle are kept together by SetArcSgementCount; ArcAngle is the degree
		/// step passed to arc flattening.
		/// </summary>
		private int ArcSegments = 10;
		private double ArcAngle = 5;

		private bool CloseCaps;
		private double ExtrusionOffsetX;
		private double ExtrusionOffsetY;
		/// <summary>
		/// The extrusion offset defaults to one unit straight up the Z axis.
		/// </summary>
		private double ExtrusionOffsetZ = 1.0;

		public TriangulatedExtrusion() {
		}

		/// <summary>
		/// For example, 20 segments give 360 / 20 = 18 degrees per step; a count of 0 gives a
		/// double division by zero, so ArcAngle becomes Infinity rather than throwing.
		/// </summary>
		private void SetArcSgementCount(int count) {
			ArcSegments = count;
			ArcAngle = 360.0 / ArcSegments;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when no contour exists yet, so a hole cannot be added
		/// before its outline.
		/// </summary>
		private Contour GetLastContour() { return ListOfContours[ListOfContours.Count - 1]; }

		/// <summary>
		/// TriangulatedExtrusion.Init
		/// </summary>
		public new void Init() {
			base.Init();
			ListOfContours.Clear();
		}

		/// <summary>
		/// TriangulatedExtrusion.SetExtrusionDirection
		/// </summary>
		public void SetExtrusionDirection(GeoPoint3D lpa, GeoPoint3D lpe) {
			ExtrusionOffsetX = lpe.X - lpa.X;
			ExtrusionOffsetY = lpe.Y - lpa.Y;
			ExtrusionOffsetZ = lpe.Z - lpa.Z;
		}

		/// <summary>
		/// TriangulatedExtrusion.SetByConnectedCurve
		/// </summary>
		public void SetByConnectedCurve(GeoConnectedCurve ccurve, bool transform, bool closecaps, double height, double arcangle) {
			var pl = ccurve.CreatePolylineWithArc(arcangle);
			SetByPolyline(pl, transform, closecaps, height);
		}

		/// <summary>
		/// TriangulatedExtrusion.AddHoleByConnectedCurve
		/// </summary>
		public void AddHoleByConnectedCurve(GeoConnectedCurve ccurve, bool transform, double arcangle) {
			var pl = ccurve.CreatePolylineWithArc(arcangle);
			AddHoleByPolyline(pl, transform);
		}

		/// <summary>
		/// TriangulatedExtrusion.SetByPolyline
		/// </summary>
		public void SetByPolyline(GeoObjectPolyline pline, bool transform, bool closecaps, double height) {
			Contour newPC = new Contour();
			SetByPolyline(pline, newPC.PointList, this.CS, transform);
			ListOfContours.Add(newPC);
			CloseCaps = closecaps;
			ExtrusionOffsetZ = height;
		}

		/// <summary>
		/// TriangulatedExtrusion.SetByPolyline3D
		/// </summary>
		public void SetByPolyline3D(GeoObjectPolyline3D pline, bool transform, bool closecaps, double height) {
			Contour newPC = new Contour();
			SetByPolyline3D(pline, newPC.PointList, this.CS, transform);
			ListOfContours.Add(newPC);
			CloseCaps = closecaps;
			ExtrusionOffsetZ = height;
		}

		/// <summary>
		/// TriangulatedExtrusion.AddHoleByPolyline
		/// </summary>
		public void AddHoleByPolyline(GeoObjectPolyline pline, bool transform) {
			Hole newPC = new Hole();
			SetByPolyline(pline, newPC.PointList, this.CS, transform);
			GetLastContour().ListOfHoles.Add(newPC);
		}

		/// <summary>
		/// TriangulatedExtrusion.AddHoleByPolyline3D
		/// </summary>
		public void AddHoleByPolyline3D(GeoObjectPolyline3D pline, bool transform) {
			Hole newPC = new Hole();
			SetByPolyline3D(pline, newPC.PointList, this.CS, transform);
			GetLastContour().ListOfHoles.Add(newPC);
		}

		/// <summary>
		/// Rebuilds pointlist in place with Z = 0, optionally moving each point into the local
		/// system. The sign test is done on the source polyline, not on the transformed points, and
		/// a negative area reverses the list so the outline is always stored with positive area.
		/// </summary>
		private static void SetByPolyline(GeoObjectPolyline pline, List<TriangulationTool.LocalPoint> pointlist, galnono.CoordinateSystemTool.CoordinateSystem3D coordsys, bool transform) {
			pointlist.Clear();
			foreach (var polylinePoint in pline.PL) {
				var localpoint = new TriangulationTool.LocalPoint(polylinePoint.X, polylinePoint.Y, 0.0);
				if (transform) {
					coordsys.TransformIn(localpoint);
				}
				pointlist.Add(localpoint);
			}
			if (pline.CalculateArea() < 0) { //Punktliste muss eine positive Fläche beschreiben.
				pointlist.Reverse();
			}
		}

		private static void SetByPolyline3D(GeoObjectPolyline3D pline, List<TriangulationTool.LocalPoint> pointlist, galnono.CoordinateSystemTool.CoordinateSystem3D coordsys, bool transform) {
			pointlist.Clear();
			foreach (var polylinePoint in pline.PL) {
				var localpoint = new TriangulationTool.LocalPoint(polylinePoint.X, polylinePoint.Y, polylinePoint.Z);
				if (transform) {
					coordsys.TransformIn(localpoint);
				}
				pointlist.Add(localpoint);
			}
			if (pline.CalculateArea2D() < 0) { //Punktliste muss eine positive Fläche beschreiben.
				pointlist.Reverse();
			}
		}

		/// <summary>
		/// TriangulatedExtrusion.SetCloseCaps
		/// </summary>
		public void SetCloseCaps(bool value) {
			this.CloseCaps = value;
		}

		/// <summary>
		/// TriangulatedExtrusion.SetHeight
		/// </summary>
		public void SetHeight(double value) {
			this.ExtrusionOffsetZ = value;
		}

		/// <summary>
		/// TriangulatedExtrusion.Perform
		/// </summary>
		public void Perform(TriangulationContainer targetcontainer) {
			this.TC = targetcontainer;
			Perform();
		}

		/// <summary>
		/// TriangulatedExtrusion.Perform
		/// </summary>
		public void Perform() {
			Perform(true);
		}

		/// <summary>
		/// TriangulatedExtrusion.Perform
		/// </summary>
		public void Perform(bool transform) {
			TriangulationContainer tc = new TriangulationContainer();
			if (ListOfContours.Count == 1) {
				TriTool.Init();
				TriTool.SetTriangulationContainer(tc);
				// The outline and then every hole are swept by the same offset vector.
				TriTool.Extrude(ListOfContours[0].PointList, ExtrusionOffsetX, ExtrusionOffsetY, ExtrusionOffsetZ);
				foreach (var hole in ListOfContours[0].ListOfHoles) {
					TriTool.Extrude(hole.PointList, ExtrusionOffsetX, ExtrusionOffsetY, ExtrusionOffsetZ);
				}
				TC.AddData(tc);

				// The bottom cap is triangulated in the base plane with normals pointing down; the
				// top cap is triangulated again from the same points, shifted by the full offset
				// vector and given upward normals.
				if (CloseCaps) {
					TriTool.Init();
					TriTool.StartOutline();
					TriTool.AddPointsCopy(ListOfContours[0].PointList);
					TriTool.StopOutline();
					foreach (var hole in ListOfContours[0].ListOfHoles) {
						TriTool.StartHole();
						foreach (var point in hole.PointList) {
							TriTool.AddPointCopy(point);
						}
						TriTool.StopHole();
					}
					TriTool.Triangulate(true, true, true);
					tc.SetNormalVectorDownside();
					TC.AddData(tc);

					TriTool.Init();
					TriTool.StartOutline();
					TriTool.AddPointsCopy(ListOfContours[0].PointList);
					TriTool.StopOutline();
					foreach (var hole in ListOfContours[0].ListOfHoles) {
						TriTool.StartHole();
						foreach (var point in hole.PointList) {
							TriTool.AddPointCopy(point);
						}
						TriTool.StopHole();
					}
					TriTool.Triangulate(true,false,true);
					TriTool.SetPointValueOffsets(ExtrusionOffsetX, ExtrusionOffsetY, ExtrusionOffsetZ);
					tc.SetNormalVectorUpside();
					TC.AddData(tc);
				}
			} else if (ListOfContours.Count == 2) {
				TriTool.Init();
				TriTool.SetTriangulationContainer(tc);
				// The second contour's stored points are lifted in place to the height, so they
				// stay lifted for later runs. Connect then builds the walls between the two
				// outlines.
				foreach (var point in ListOfContours[1].PointList) {
					point.Z = ExtrusionOffsetZ;
				}
				TriTool.Connect(ListOfContours[0].PointList, ListOfContours[1].PointList);
				// Holes are paired by index up to the shorter hole list; for example, 2 holes
				// below and 1 above connect only the first pair.
				for (int i = 0; i < ListOfContours[0].ListOfHoles.Count && i < ListOfContours[1].ListOfHoles.Count; i++) {
					foreach (var point in ListOfContours[1].ListOfHoles[i].PointList) {
						point.Z = ExtrusionOffsetZ;
					}
					TriTool.Connect(ListOfContours[0].ListOfHoles[i].PointList, ListOfContours[1].ListOfHoles[i].PointList);
				}
				TC.AddData(tc);

				if (CloseCaps) {
					TriTool.Init();
					TriTool.StartOutline();
					TriTool.AddPointsCopy(ListOfContours[0].PointList);
					TriTool.StopOutline();
					foreach (var hole in ListOfContours[0].ListOfHoles) {
						TriTool.StartHole();
						foreach (var point in hole.PointList) {
							TriTool.AddPointCopy(point);
						}
						TriTool.StopHole();
					}
					// Bottom cap from contour 0; the top cap below comes from contour 1 and has
					// its Z set to the height before triangulation.
					TriTool.Triangulate();
					tc.SetNormalVectorDownside();
					TC.AddData(tc);

					TriTool.Init();
					TriTool.StartOutline();
					TriTool.AddPointsCopy(ListOfContours[1].PointList);
					TriTool.StopOutline();
					foreach (var hole in ListOfContours[1].ListOfHoles) {
						TriTool.StartHole();
						foreach (var point in hole.PointList) {
							TriTool.AddPointCopy(point);
						}
						TriTool.StopHole();
					}
					TriTool.SetPointValueZ(ExtrusionOffsetZ);
					TriTool.Triangulate();
					tc.SetNormalVectorUpside();
					TC.AddData(tc);
				}
			}
			TC.TransformOUT(CS);
		}

		/// <summary>
		/// TriangulatedExtrusion.GetCircle
		/// </summary>
		private GeoConnectedCurve GetCircle(double currentRadius) {
			GeoConnectedCurve cc = new GeoConnectedCurve();
			cc.AddCurvesAddArc(-currentRadius, 0, currentRadius, 0, currentRadius);
			cc.AddCurvesAddArc(currentRadius, 0, -currentRadius, 0, currentRadius);
			return cc;
		}

		/// <summary>
		/// TriangulatedExtrusion.CreatePipe
		/// </summary>
		public void CreatePipe(double outerRadius, double innerRadius, double length, bool closeCaps, int segments) {
			this.Init();
			this.SetArcSgementCount(segments);
			GeoConnectedCurve cc = GetCircle(outerRadius);
			this.SetByConnectedCurve(cc, false, closeCaps, length, ArcAngle);
			if (innerRadius > 0.0) {
				GeoConnectedCurve icc = GetCircle(innerRadius);
				AddHoleByConnectedCurve(icc, false, ArcAngle);
			}
		}

		/// <summary>
		/// TriangulatedExtrusion.CreateCone
		/// </summary>
		public void CreateCone(double outerRadiusOne, double innerRadiusOne, double outerRadiusTwo, double innerRadiusTwo, double length, bool closeCaps) {
			// Places both circles at the origin with 20 segments, so arcs are flattened in 18
			// degree steps.
			CreateCone(outerRadiusOne, innerRadiusOne, 0, 0, outerRadiusTwo, innerRadiusTwo, 0, 0, length, closeCaps, 20);
		}

		/// <summary>
		/// TriangulatedExtrusion.CreateCone
		/// </summary>
		public void CreateCone(double outerRadiusOne, double innerRadiusOne, double insertPointOneX, double insertPointOneY, double outerRadiusTwo, double innerRadiusTwo, double insertPointTwoX, double insertPointTwoY, double length, bool closeCaps, int segments) {
			this.Init();
			this.SetArcSgementCount(segments);
			GeoConnectedCurve cc = GetCircle(outerRadiusOne);
			transformationDefinitionMoveRotateScale2D.PerformTranslation(cc, insertPointOneX, insertPointOneY);
			this.SetByConnectedCurve(cc, false, closeCaps, length, ArcAngle);
			if (innerRadiusOne > 0.0) {
				GeoConnectedCurve icc = GetCircle(innerRadiusOne);
				transformationDefinitionMoveRotateScale2D.PerformTranslation(icc, insertPointOneX, insertPointOneY);
				this.AddHoleByConnectedCurve(icc, false, ArcAngle);
			}

			cc = GetCircle(outerRadiusTwo);
			transformationDefinitionMoveRotateScale2D.PerformTranslation(cc, insertPointTwoX, insertPointTwoY);
			this.SetByConnectedCurve(cc, false, closeCaps, length, ArcAngle);
			if (innerRadiusTwo > 0.0) {
				GeoConnectedCurve icc = GetCircle(innerRadiusTwo);
				transformationDefinitionMoveRotateScale2D.PerformTranslation(icc, insertPointTwoX, insertPointTwoY);
				this.AddHoleByConnectedCurve(icc, false, ArcAngle);
			}
		}



		/// <summary>
		/// An outline point list plus the holes cut out of it.
		/// </summary>
		public class Contour { //List with hulls
			public List<Hole> ListOfHoles = new List<Hole>();
			public List<TriangulationTool.LocalPoint> PointList = new List<TriangulationTool.LocalPoint>();
		}

		public class Hole {
			public List<TriangulationTool.LocalPoint> PointList = new List<TriangulationTool.LocalPoint>();
		}
	}
}
