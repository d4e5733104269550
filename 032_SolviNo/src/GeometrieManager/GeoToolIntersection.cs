/*
 * Computes intersection points between two curves and can order them by distance to a reference
 * point. Callers either set the curves with SetData and call Perform, or use FindCutPoint, which
 * resets the list, sets mode and sort point, and returns the first result. Perform chooses a case
 * from the runtime types of the pair and gathers GeoToolIntersectionPoint results. It then drops
 * non-absolute meets in OnlyAbsolutePoints mode and sorts. Connected curves are handled by running
 * a second instance on every pair of their sub-curves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia;
using solsaBex;
namespace GeometrieManager {
	public class GeoToolIntersection {
		#region =================== general ===================
		/// <summary>
		/// OnlyAbsolutePoints keeps only results whose MeetPointDef is MeetAbsolute; AllPoints also
		/// keeps others, such as MeetRelative from the line-line case.
		/// </summary>
		public enum PerformMode {
			OnlyAbsolutePoints = 0,
			AllPoints = 1
		}
		#endregion =================== general ===================
		#region ================= member ==================
		private GeoCurve Curve1;
		private GeoCurve Curve2;
		public GeoToolIntersection.PerformMode CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
		/// <summary>
		/// Reference point for sorting when UseSortPoint is set; SetSortPoint copies the caller's
		/// point into it.
		/// </summary>
		private GeoPoint SortPoint = new GeoPoint();
		private bool UseSortPoint = false;
		/// <summary>
		/// Turns on distance sorting in Perform; when UseSortPoint is false, the start of Curve1 is
		/// the reference.
		/// </summary>
		public bool DoSortPoints = false;
		private GeoTool GEO = GeoTool.Get();
		/// <summary>
		/// Read only in the line-line case, and only when UseStandardTolerance is true, to ignore
		/// meets at or near segment endpoints.
		/// </summary>
		public double StandardTolerance;
		public bool UseStandardTolerance;
		/// <summary>
		/// Result list, cleared at the start of each Perform and exposed directly through CPL.
		/// </summary>
		private List<GeoToolIntersectionPoint> CutPointList = new List<GeoToolIntersectionPoint>();
		#endregion ================= member ==================
		#region ================== Construction ==================
		public GeoToolIntersection() {
		}
		#endregion ================== Construction ==================
		#region ================== Clears ==================
		/// <summary>
		/// Resets sorting and mode to their defaults and empties the results; Curve1, Curve2 and
		/// the tolerance settings are kept.
		/// </summary>
		public void Clear() {
			this.UseSortPoint = false;
			this.DoSortPoints = false;
			this.CutPointList.Clear();
			this.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
		}
		#endregion ================== Clears ==================
		#region ==================Sortpoint ==================
		public void SetSortPoint(InterfacePointBase point) {
			this.SortPoint.@set(point);
			this.UseSortPoint = true;
			this.DoSortPoints = true;
		}
		public void SetNoSortPoint() {
			this.UseSortPoint = false;
			this.DoSortPoints = false;
		}
		#endregion ==================Sortpoint ==================
		#region ================== Increment Get ==================
		public int GetCutCount() {
			return this.CutPointList.Count;
		}
		/// <summary>
		/// index must be below GetCutCount, otherwise the list indexer throws.
		/// </summary>
		public GeoToolIntersectionPoint GetCutPoint(int index) {
			return this.CutPointList[index];
		}
		/// <summary>
		/// Returns the live list, so edits by callers change this instance's results.
		/// </summary>
		public List<GeoToolIntersectionPoint> CPL {
			get {
				return CutPointList;
			}
		}
		#endregion ================== Increment Get ==================
		#region ================== Quick Get ==================
		/// <summary>
		/// Throws on an empty result list; FindCutPoint calls it only after Perform succeeded.
		/// </summary>
		public GeoToolIntersectionPoint GetFirst() {
			return this.GetCutPoint(0);
		}
		#endregion ==================Quick Get ==================
		#region ================== Cut With Background ==================
		public void SetData(GeoCurve c1, GeoCurve c2) {
			this.Curve1 = c1;
			this.Curve2 = c2;
		}
		/// <summary>
		/// AllPoints mode keeps non-absolute meets, and sorting from c1's end makes firstCut the
		/// cut nearest that end. For a line, the cut is accepted only if it lies on the ray from
		/// the start through the end: the angle between the start-based vectors must be below 0.01.
		/// For an arc, the sign of the signed angle about the center decides. Any other curve type
		/// reaches the GeoArc cast and throws InvalidCastException.
		/// </summary>
		public bool FindCutPointBehind(GeoCurve c1, GeoCurve c2, out GeoPoint firstCut) {
			if (this.FindCutPoint(c1, c2, GeoToolIntersection.PerformMode.AllPoints, c1.GetEndpoint(), out firstCut)) {
				if (c1 is GeoLine) {
					double vx = c1.GetEndpoint().X - c1.GetStartpoint().X;
					double vy = c1.GetEndpoint().Y - c1.GetStartpoint().Y;
					double vx2 = firstCut.X - c1.GetStartpoint().X;
					double vy2 = firstCut.Y - c1.GetStartpoint().Y;
					valtenia.VectorGeometry.Vector3d v1 = new valtenia.VectorGeometry.Vector3d(vx, vy, 0.0);
					valtenia.VectorGeometry.Vector3d v2 = new valtenia.VectorGeometry.Vector3d(vx2, vy2, 0.0);
					// A zero-length line, or a cut exactly at the start point, gives no direction
					// to compare, so the result is false.
					if (v1.Norm < double.Epsilon || v2.Norm < double.Epsilon) {
						return false;
					}
					if (Math.Abs(valtenia.VectorGeometry.Vector3d.Angle(v1, v2)) < 0.01) {
						return true;
					}
					return false;
				} else {
					GeoArc arc = (GeoArc)c1;
					double vx = arc.GetEndpoint().X - arc.CP.X;
					double vy = arc.GetEndpoint().Y - arc.CP.Y;
					double vx2 = firstCut.X - arc.CP.X;
					double vy2 = firstCut.Y - arc.CP.Y;
					valtenia.VectorGeometry.Vector3d v1 = new valtenia.VectorGeometry.Vector3d(vx, vy, 0.0);
					valtenia.VectorGeometry.Vector3d v2 = new valtenia.VectorGeometry.Vector3d(vx2, vy2, 0.0);
					// A cut at the arc center or a zero end vector leaves no angle, so the result
					// is false.
					if (v1.Norm < double.Epsilon || v2.Norm < double.Epsilon) {
						return false;
					}
					// A positive radius accepts only a negative signed angle, and any other radius
					// only a positive one; an angle of exactly zero is rejected in both branches.
					if (arc.GetRadius() > 0) {
						//Uhrzeigersinn
						if (valtenia.VectorGeometry.Vector3d.SignedAngle(v1, v2) < 0) {
							return true;
						}
						return false;
					}
					//Gegenuhrzeigersinn
					if (valtenia.VectorGeometry.Vector3d.SignedAngle(v1, v2) > 0) {
						return true;
					}
					return false;
				}
			}
			return false;
		}
		/// <summary>
		/// A null sortPoint turns sorting off. firstCut stays null when Perform finds nothing.
		/// </summary>
		public bool FindCutPoint(GeoCurve c1, GeoCurve c2, GeoToolIntersection.PerformMode mode, InterfacePointBase sortPoint, out GeoPoint firstCut) {
			firstCut = null;
			this.CutPointList.Clear();
			this.CurrentPerformMode = mode;
			this.SetData(c1, c2);
			if (sortPoint != null) {
				this.SetSortPoint(sortPoint);
			} else {
				this.SetNoSortPoint();
			}
			bool ret = this.Perform();
			if (ret) {
				firstCut = this.GetFirst();
			}
			return ret;
		}
		#endregion ================== Cut With Background ==================
		#region ==================  Perform ==================
		[Obsolete]
		public bool Perform() {
			bool retval = false;
			this.CutPointList.Clear();
			GeoCurve c1 = null;
			GeoCurve c2 = null;
			GeoPoint C = new GeoPoint();
			bool line_line = false;
			bool line_arc = false;
			bool arc_arc = false;
			bool line_pline = false;
			bool pline_pline = false;
			bool cutOnAxis = false;
			bool curveCut = false;
			if (this.Curve1 is GeoLine && this.Curve2 is GeoLine) {
				c1 = this.Curve1;
				c2 = this.Curve2;
				line_line = true;
			} else if (this.Curve1 is GeoLine && this.Curve2 is GeoArc) {
				c1 = this.Curve1;
				c2 = this.Curve2;
				line_arc = true;
			} else if (this.Curve1 is GeoArc && this.Curve2 is GeoLine) {
				c1 = this.Curve2;
				c2 = this.Curve1;
				line_arc = true;
			} else if (this.Curve1 is GeoArc && this.Curve2 is GeoArc) {
				c1 = this.Curve1;
				c2 = this.Curve2;
				arc_arc = true;
			} else if (this.Curve1 is GeoLine && this.Curve2 is GeoObjectPolyline) {
				c1 = this.Curve1;
				c2 = this.Curve2;
				line_pline = true;
			} else if (this.Curve1 is GeoObjectPolyline && this.Curve2 is GeoLine) {
				c1 = this.Curve2;
				c2 = this.Curve1;
				line_pline = true;
			} else if (this.Curve1 is GeoObjectPolyline && this.Curve2 is GeoObjectPolyline) {
				c1 = this.Curve1;
				c2 = this.Curve2;
				pline_pline = true;
			} else if (this.Curve1 is dalnoRix.EQPAxisTool.EQPTAxisDef && this.Curve2 is GeoLine) {
				c1 = this.Curve1;
				c2 = this.Curve2;
				cutOnAxis = true;
			} else if (this.Curve1 is GeoLine && this.Curve2 is dalnoRix.EQPAxisTool.EQPTAxisDef) {
				c1 = this.Curve2;
				c2 = this.Curve1;
				cutOnAxis = true;
			} else if (this.Curve1 is GeoConnectedCurve && this.Curve2 is GeoConnectedCurve) {
				// c1 and c2 are swapped here, but the connected-curve case reads Curve1 and Curve2
				// directly.
				c1 = this.Curve2;
				c2 = this.Curve1;
				curveCut = true;
			}
			if (line_line) {
				bool lcheck = true;
				// Segments whose ends lie within StandardTolerance of each other, such as
				// neighbours sharing a vertex, are not intersected at all.
				if (this.UseStandardTolerance) {
					double d1 = Math.Min(GeoTool.Get().PointDistance(c1.GetStartpoint(), c2.GetStartpoint()), GeoTool.Get().PointDistance(c1.GetStartpoint(), c2.GetEndpoint()));
					double d2 = GeoTool.Get().PointDistance(c1.GetEndpoint(), c2.GetStartpoint());
					d2 = Math.Min(d2, GeoTool.Get().PointDistance(c1.GetEndpoint(), c2.GetEndpoint()));
					if (d1 < this.StandardTolerance || d2 < this.StandardTolerance) {
						lcheck = false;
					}
				}
				if (lcheck) {
					GeoTool.MeetPointDef mdef = GeoTool.Get().GetMeetPoint(c1.GetStartpoint(), c1.GetEndpoint(), c2.GetStartpoint(), c2.GetEndpoint(), ref C);
					// Relative meets are added too; they are removed later only in
					// OnlyAbsolutePoints mode.
					if (mdef == GeoTool.MeetPointDef.MeetAbsolute || mdef == GeoTool.MeetPointDef.MeetRelative) {
						GeoToolIntersectionPoint add_point = new GeoToolIntersectionPoint();
						add_point.X = C.X;
						add_point.Y = C.Y;
						add_point.MeetPointDef = mdef;
						CutPointList.Add(add_point);
						// A meet closer than StandardTolerance to any of the four endpoints is
						// discarded again, so touching ends never count as a cut.
						if (this.UseStandardTolerance) {
							if (GeoTool.Get().PointDistance(c1.GetStartpoint(), add_point) < this.StandardTolerance
								|| GeoTool.Get().PointDistance(c1.GetEndpoint(), add_point) < this.StandardTolerance
								|| GeoTool.Get().PointDistance(c2.GetStartpoint(), add_point) < this.StandardTolerance
								|| GeoTool.Get().PointDistance(c2.GetEndpoint(), add_point) < this.StandardTolerance) {
								this.CutPointList.Remove(add_point);
							}
						}
					}
				}
			} else if (line_arc) {
				GeoToolIntersectionPoint res1 = new GeoToolIntersectionPoint();
				GeoToolIntersectionPoint res2 = new GeoToolIntersectionPoint();
				// retc is the number of valid results; res2 is added only when there are two
				// meets.
				int retc = GeoTool.Get().MeetArcAndLine((GeoArc)c2, (GeoLine)c1, ref res1, ref res2);
				if (retc > 0) {
					CutPointList.Add(res1);
				}
				if (retc > 1) {
					CutPointList.Add(res2);
				}
			} else if (arc_arc) {
				GeoToolIntersectionPoint res1 = new GeoToolIntersectionPoint();
				GeoToolIntersectionPoint res2 = new GeoToolIntersectionPoint();
				int retc = GeoTool.Get().MeetArcs((GeoArc)c1, (GeoArc)c2, ref res1, ref res2);
				if (retc > 0) {
					this.CutPointList.Add(res1);
				}
				if (retc > 1) {
					this.CutPointList.Add(res2);
				}
			} else if (line_pline) {
				GeoObjectPolyline degpline = new GeoObjectPolyline();
				// Every meet from the polyline is marked MeetAbsolute, so the mode filter keeps
				// all of them.
				if (((GeoObjectPolyline)c2).GetMeetPoints(c1.GetStartpoint(), c1.GetEndpoint(), false, false, ref degpline) > 0) {
					foreach (GeoPoint it in degpline.PL) {
						GeoToolIntersectionPoint add_point = new GeoToolIntersectionPoint();
						add_point.X = it.X;
						add_point.Y = it.Y;
						add_point.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
						CutPointList.Add(add_point);
					}
				}
			} else if (pline_pline) {
				GeoObjectPolyline pl0 = (GeoObjectPolyline)c1;
				GeoObjectPolyline pl1 = (GeoObjectPolyline)c2;
				GeoObjectPolyline degpline = new GeoObjectPolyline();
				if (pl0.GetMeetPoints(pl1, false, false, ref degpline) > 0) {
					foreach (GeoPoint ii in degpline.PL) {
						GeoToolIntersectionPoint add_point = new GeoToolIntersectionPoint();
						add_point.X = ii.X;
						add_point.Y = ii.Y;
						add_point.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
						CutPointList.Add(add_point);
					}
				}
			} else if (cutOnAxis) {
				dalnoRix.EQPAxisTool.EQPTAxisDef axis = (dalnoRix.EQPAxisTool.EQPTAxisDef)c1;
				GeoLine line = (GeoLine)c2;
				List<dalnoRix.EQPAxisTool.EQPTAxisCutPoint> resultList = new List<dalnoRix.EQPAxisTool.EQPTAxisCutPoint>();
				// Axis cuts also carry the station and side on the axis into each result.
				if (axis.GetCutpointsByLine(line, ref resultList, null, true)) {
					foreach (dalnoRix.EQPAxisTool.EQPTAxisCutPoint it in resultList) {
						GeoToolIntersectionPoint add_point = new GeoToolIntersectionPoint();
						add_point.X = it.CutPoint.X;
						add_point.Y = it.CutPoint.Y;
						add_point.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
						add_point.OnAxisStation = it.Station;
						add_point.OnAxisSide = it.OnSide;
						CutPointList.Add(add_point);
					}
				}
			} else if (curveCut) {
				PerformGeoConnectionCurvesCut((GeoConnectedCurve)this.Curve1, (GeoConnectedCurve)this.Curve2);
			}
			// Walks backwards so that RemoveAt does not shift entries still to be checked.
			if (this.CurrentPerformMode == GeoToolIntersection.PerformMode.OnlyAbsolutePoints) {
				for (int i = this.CutPointList.Count - 1; i >= 0; i--) {
					if (this.CutPointList[i].MeetPointDef != GeoTool.MeetPointDef.MeetAbsolute) {
						this.CutPointList.RemoveAt(i);
					}
				}
			}
			if (CutPointList.Count > 0) {
				if (this.DoSortPoints) {
					GeoPoint sortPoint = null;
					if (!this.UseSortPoint) {
						sortPoint = this.Curve1.GetStartpoint();
					} else {
						sortPoint = this.SortPoint;
					}
					// Exchange sort by ascending distance from sortPoint, using O(n²) distance
					// calls. With distances 5, 2, 3: the pass for index 0 swaps 5 and 2, giving 2,
					// 5, 3; the pass for index 1 swaps 5 and 3, giving 2, 3, 5.
					for (int i1 = 0; i1 < CutPointList.Count; i1++) {
						for (int i2 = i1 + 1; i2 < CutPointList.Count; i2++) {
							double distA = GeoTool.Get().PointDistance(sortPoint, CutPointList[i1]);
							double distB = GeoTool.Get().PointDistance(sortPoint, CutPointList[i2]);
							if (distA > distB) {
								GeoToolIntersectionPoint exp = CutPointList[i1];
								this.CutPointList[i1] = this.CutPointList[i2];
								this.CutPointList[i2] = exp;
							}
						}
					}
				}
				// True whenever at least one point survived the mode filter.
				retval = true;
			}
			return retval;
		}
		#endregion ================== Perform ==================
		#region ================== Special GeoConnectedCurves ==================
		/// <summary>
		/// Intersects every sub-curve of curveONE with every sub-curve of curveTWO using a separate
		/// tool, forced to OnlyAbsolutePoints and unsorted, and appends its results here. That tool
		/// is new, so its UseStandardTolerance stays false whatever this instance's settings are.
		/// </summary>
		public void PerformGeoConnectionCurvesCut(GeoConnectedCurve curveONE, GeoConnectedCurve curveTWO) {
			GeoToolIntersection tool = new GeoToolIntersection();
			foreach (GeoCurve c1 in curveONE.CurveList) {
				foreach (GeoCurve c2 in curveTWO.CurveList) {
					tool.Clear();
					tool.SetData(c1, c2);
					tool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
					if (tool.Perform()) {
						this.CutPointList.AddRange(tool.CutPointList);
					}
				}
			}
		}
		#endregion ================== Special GeoConnectedCurves ==================
	}
}
