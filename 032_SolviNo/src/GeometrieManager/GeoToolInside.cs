/*
 * Decides whether 2D points lie inside closed polylines by summing signed edge angles around each
 * outline. Polylines are usually copied, closed and reversed to non-negative area before being
 * stored. Each is wrapped in an InternalPolyline that can also hold an offset copy for tolerance
 * tests. GeoToolInside keeps a padded bounding box of all stored outlines for cheap rejection
 * before the angle sum; it is built lazily and dropped by every method that changes the list or
 * the tolerance. GeoToolInsideForObjectList maps arbitrary objects to such testers, each with its
 * own extents. GeoToolInsideExtended repeats the inside logic without the box cache, the segment
 * test or the distance query.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
namespace GeometrieManager {
	public class GeoToolInside {
		/// <summary>
		/// Pairs a stored outline with its offset version; both fields reference the same polyline
		/// until SetTolerance builds a separate parallel.
		/// </summary>
		public class InternalPolyline {
			#region ================== Member ==================
			public GeoObjectPolyline Original;
			public GeoObjectPolyline Parallel;
			#endregion ================== Member ==================
			#region =================== Construction ===================
			public InternalPolyline(GeoObjectPolyline pline) {
				this.Original = this.Parallel = pline;
			}
			#endregion =================== Construction ===================
			/// <summary>
			/// The sign of tol is flipped before CreateParallel. Stored outlines share one area
			/// orientation, so a given tol offsets every outline to the same side relative to its
			/// direction. Original itself is left unchanged.
			/// </summary>
			public void SetTolerance(double tol) {
				this.Parallel = this.Original.CreateParallel(tol * -1.0, true);
			}
		}
		#region ================== Member ==================
		/// <summary>
		/// Outlines used by the check methods. The list is public, but editing it directly does not
		/// reset CompleteExtents, so add and clear through the methods below.
		/// </summary>
		public List<InternalPolyline> PolylineList = new List<InternalPolyline>();
		/// <summary>
		/// Lazily built bounding box of every Original and Parallel vertex, padded by 0.1; null
		/// means it is rebuilt on the next inside check.
		/// </summary>
		private GeoExtents CompleteExtents;
		#endregion ================== Member ==================
		#region =================== Construction ===================
		public GeoToolInside() {
		}
		public GeoToolInside(GeoObjectPolyline polyline) {
			this.AddLine(polyline);
		}
		/// <summary>
		/// Scratch point shared by all instances for the coordinate overload of CheckPointInside;
		/// each call overwrites its coordinates.
		/// </summary>
		private static GeoPoint InsideHelpPoint = new GeoPoint();
		#endregion =================== Construction ===================
		#region ================== Clear / Fill ==================
		public void Clear() {
			this.CompleteExtents = null;
			this.PolylineList.Clear();
		}
		/// <summary>
		/// Rebuilds each outline's parallel and drops the cached box, because the new offsets may
		/// reach beyond the previous extents.
		/// </summary>
		public void SetTolerance(double tol) {
			this.CompleteExtents = null;
			foreach (InternalPolyline p in this.PolylineList) {
				p.SetTolerance(tol);
			}
		}
		/// <summary>
		/// Rejects null curves and curves with fewer than three vertices, then converts the curve
		/// to a polyline and replaces all stored outlines through SetLine.
		/// </summary>
		public bool SetCurve(IFGeometricCurveComplex curve) {
			if (curve == null || curve.IFGetVertexCount() < 3) {
				return false;
			}
			return this.SetLine(new GeoObjectPolyline(curve, true));
		}
		/// <summary>
		/// Replaces all outlines with one normalized copy. A null polyline or one with fewer than
		/// three vertices returns false and leaves the list untouched. Otherwise the copy, not the
		/// argument, is closed and reversed when its area is negative.
		/// </summary>
		public bool SetLine(GeoObjectPolyline polyline) {
			if (polyline == null || polyline.IFGetVertexCount() < 3) {
				return false;
			}
			this.CompleteExtents = null;
			GeoObjectPolyline newpolyline = polyline.CreateCopy();
			newpolyline.Close();
			if (newpolyline.CalculateArea() < 0.0) {
				newpolyline.Reverse();
			}
			this.PolylineList.Clear();
			this.PolylineList.Add(new InternalPolyline(newpolyline));
			return true;
		}
		/// <summary>
		/// Stores the caller's polyline itself, with no null or vertex-count check and without
		/// closing it. A negative area reverses the argument in place, and later edits to that
		/// object affect this tester.
		/// </summary>
		public bool SetLineWithoutCopyAndClose(GeoObjectPolyline polyline) {
			this.CompleteExtents = null;
			if (polyline.CalculateArea() < 0.0) {
				polyline.Reverse();
			}
			this.PolylineList.Clear();
			this.PolylineList.Add(new InternalPolyline(polyline));
			return true;
		}
		/// <summary>
		/// Returns the first outline's Original; an empty list makes the indexer throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public GeoObjectPolyline GetLine() {
			return this.PolylineList[0].Original;
		}
		#endregion ================== Clear / Fill ==================
		#region ================== Cut ==================
		/// <summary>
		/// Returns true as soon as segment lpa-lpe meets any Original within tol. Parallels are not
		/// checked, and an empty list gives false.
		/// </summary>
		public bool CheckCutWithOutlines(InterfacePointBase lpa, InterfacePointBase lpe, double tol) {
			foreach (InternalPolyline p in this.PolylineList) {
				bool flag = p.Original.HasIntersections(lpa, lpe, tol);
				if (flag) {
					return true;
				}
			}
			return false;
		}
		#endregion ================== Cut ==================
		#region ================== Draw Routines ==================
		public void DrawOutlines(localDisplayList GL) {
			foreach (InternalPolyline p in this.PolylineList) {
				GL.AddPolyline2D(p.Original);
			}
		}
		#endregion ================== Draw Routines ==================
		#region ================== Add Routines ==================
		/// <summary>
		/// Appends a closed, area-normalized copy to the existing outlines without the vertex-count
		/// check of SetLine. The cache is reset because the box may grow.
		/// </summary>
		public bool AddLine(GeoObjectPolyline polyline) {
			this.CompleteExtents = null;
			GeoObjectPolyline newpolyline = polyline.CreateCopy();
			newpolyline.Close();
			if (newpolyline.CalculateArea() < 0.0) {
				newpolyline.Reverse();
			}
			this.PolylineList.Add(new InternalPolyline(newpolyline));
			return true;
		}
		#endregion ================== Add Routines ==================
		#region ================= Check ==================
		/// <summary>
		/// Replaces this instance's outlines with the given polyline before testing, so any earlier
		/// content is lost.
		/// </summary>
		public bool CheckPointInsideLine(GeoObjectPolyline polyline, InterfacePointBase point) {
			this.Clear();
			this.AddLine(polyline);
			return this.CheckPointInside(point);
		}
		/// <summary>
		/// Every check point must be inside; an object with no check points yields true, as
		/// Enumerable.All does on an empty sequence.
		/// </summary>
		public bool AllInside(IGeoInsideSelection geoObject) {
			return geoObject.GetCheckPoints().All(p => this.CheckPointInside(p));
		}
		/// <summary>
		/// At least one check point must be inside; no check points yields false.
		/// </summary>
		public bool AnyInside(IGeoInsideSelection geoObject) {
			return geoObject.GetCheckPoints().Any(p => this.CheckPointInside(p));
		}
		public bool CheckPointInside(InterfacePointBase point) {
			return this.CheckPointInside(point, false);
		}
		/// <summary>
		/// Returns the smallest distance reported by any Original whose
		/// GetMinimalDistanceWithPoints succeeds. Double.MaxValue means none succeeded or the list
		/// is empty.
		/// </summary>
		public double CheckPointOnHullDistance(InterfacePointBase point, double endpointtolerance) {
			double dist = Double.MaxValue;
			double d;
			foreach (InternalPolyline p in this.PolylineList) {
				if (p.Original.GetMinimalDistanceWithPoints(point, endpointtolerance, out d)) {
					dist = Math.Min(dist, d);
				}
			}
			return dist;
		}
		public bool CheckPointInside(double xc, double yc) {
			InsideHelpPoint.setCoord(xc, yc);
			return this.CheckPointInside(InsideHelpPoint);
		}
		/// <summary>
		/// Builds the box on first use after a reset, including Parallel vertices so tolerance
		/// tests on wider offsets are not rejected early, then pads it by 0.1.
		/// </summary>
		private bool CheckInsideExtents(InterfacePointBase point) {
			if (this.CompleteExtents == null) {
				this.CompleteExtents = new GeoExtents();
				foreach (InternalPolyline pl in this.PolylineList) {
					if (pl.Original != null) {
						foreach (GeoPoint p in pl.Original.PL) {
							this.CompleteExtents.ExtendByPoint(p);
						}
					}
					if (pl.Parallel != null) {
						foreach (GeoPoint p in pl.Parallel.PL) {
							bool flag = this.CompleteExtents.ExtendByPoint(p);
						}
					}
				}
				this.CompleteExtents.ExtendByOffset(0.1);
			}
			if (this.CompleteExtents.CheckInside(point)) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// For each edge, the angle from CalculateInnerAngle is added when the point lies left of
		/// the edge and subtracted otherwise. Around a closed loop these cancel to about zero for
		/// an outside point; a magnitude below 0.01 counts as outside. With usetol, the Parallel
		/// outline is used where one exists. Returns true at the first outline judged inside; an
		/// empty list or a point outside the box returns false.
		/// </summary>
		public bool CheckPointInside(InterfacePointBase point, bool usetol) {
			if (!this.CheckInsideExtents(point)) {
				return false;
			}
			bool retval = false;
			double thisangle;
			GeoTool GEO = GeoTool.Get();
			// d is declared outside the outline loop, so its total carries from one outline into
			// the next.
			double d = 0.0;
			foreach (InternalPolyline p in this.PolylineList) {
				GeoObjectPolyline pline = null;
				if (usetol) {
					if (p.Parallel == null) {
						pline = p.Original;
					} else {
						pline = p.Parallel;
					}
				} else {
					pline = p.Original;
				}
				bool pointisinside = true;
				// Walks consecutive vertex pairs; the closing edge is included only because
				// SetLine and AddLine close their copies.
				for (int i = 1; i < pline.PL.Count; i++) {
					thisangle = GEO.CalculateInnerAngle(point, pline.PL[i - 1], point, pline.PL[i]);
					if (GEO.GetPointSide(point, pline.PL[i - 1], pline.PL[i]) == GeoTool.SideDef.SideLeft) {
						d += thisangle;
					} else {
						d -= thisangle;
					}
				}
				if (Math.Abs(d) < 0.01) {
					pointisinside = false;
				}
				if (pointisinside) {
					retval = true;
					break;
				}
			}
			return retval;
		}
		public bool CheckPointInsideOutline(InterfacePointBase point) {
			return this.CheckPointInsideOutline(point, 0.0, false);
		}
		/// <summary>
		/// Handles an outline with holes: true only when the point is inside the first outline and
		/// inside none of the later ones. A hit in any later outline returns false at once, and
		/// missing the first outline gives false. Unlike CheckPointInside, d restarts at zero for
		/// each outline and the box is not consulted.
		/// </summary>
		public bool CheckPointInsideOutline(InterfacePointBase point, double toldistance, bool usetol) {
			bool retval = false;
			double thisangle;
			GeoTool GEO = GeoTool.Get();
			double d = 0.0;
			bool first = true;
			foreach (InternalPolyline p in this.PolylineList) {
				d = 0.0;
				bool pointisinside = true;
				for (int i = 1; i < p.Original.PL.Count; i++) {
					thisangle = GEO.CalculateInnerAngle(point, p.Original.PL[i - 1], point, p.Original.PL[i]);
					if (GEO.GetPointSide(point, p.Original.PL[i - 1], p.Original.PL[i]) == GeoTool.SideDef.SideLeft) {
						d += thisangle;
					} else {
						d -= thisangle;
					}
				}
				if (Math.Abs(d) < 0.01) {
					pointisinside = false;
				}
				if (pointisinside) {
					if (!first) {
						retval = false;
						break;
					} else {
						retval = true;
					}
				}
				first = false;
			}
			return retval;
		}
		/// <summary>
		/// Forwards unchanged to CheckPointInside, so the only shortcut is the same extents
		/// pre-check.
		/// </summary>
		public bool FastCheckPointInside(InterfacePointBase point, bool usetol) {
			return this.CheckPointInside(point, usetol);
		}
		#endregion ================= Check ==================
	}
	/// <summary>
	/// Registry of per-object inside testers, keyed by the object itself.
	/// </summary>
	public class GeoToolInsideForObjectList {
		public Dictionary<object, CheckEntry> EntryDictionary = new Dictionary<object, CheckEntry>();
		#region ================== Entry ==================
		/// <summary>
		/// Holds one object's outline tester plus its own bounding box, which serves as a cheap
		/// pre-filter.
		/// </summary>
		public class CheckEntry {
			#region ================== Members ==================
			public object ObjectToCheck;
			public GeoToolInside Inside = new GeoToolInside();
			public GeoExtents Extents = new GeoExtents();
			#endregion ================== Members ==================
			#region ================== Check ==================
			/// <summary>
			/// Tests only the vertices of the other entry's Original outlines, returning true at
			/// the first vertex inside this entry. Outlines that overlap with no vertex inside this
			/// one give false.
			/// </summary>
			public bool CheckEntryInside(CheckEntry other) {
				bool retval = false;
				foreach (GeoToolInside.InternalPolyline pline in other.Inside.PolylineList) {
					foreach (GeoPoint p in pline.Original.PL) {
						if (this.Inside.CheckPointInside(p)) {
							retval = true;
							break;
						}
					}
					if (retval) {
						break;
					}
				}
				return retval;
			}
			/// <summary>
			/// Checks this entry's Extents before the full test; GeoToolInside then applies its own
			/// padded box as well.
			/// </summary>
			public bool CheckPointInside(InterfacePointBase point) {
				bool retval = false;
				if (this.Extents.CheckInside(point)) {
					if (this.Inside.CheckPointInside(point)) {
						retval = true;
					}
				}
				return retval;
			}
			#endregion ================== Check ==================
		}
		#endregion ================== Entry ==================
		#region ================== Construction ==================
		public GeoToolInsideForObjectList() {
		}
		#endregion ================== Construction ==================
		#region ================== Clear ==================
		public void Clear() {
			this.EntryDictionary.Clear();
		}
		#endregion ================== Clear ==================
		#region ================== Create ==================
		/// <summary>
		/// Builds an entry but does not register it; pass the result to AddEntry. The polyline
		/// fills the entry's Extents and is stored as a normalized copy.
		/// </summary>
		public static CheckEntry CreateEntryWithPolyline(object checkobj, GeoObjectPolyline polyline) {
			CheckEntry entry = new CheckEntry();
			entry.ObjectToCheck = checkobj;
			polyline.SetExtents(entry.Extents);
			entry.Inside.AddLine(polyline);
			return entry;
		}
		/// <summary>
		/// Keys by ObjectToCheck; Dictionary.Add throws ArgumentException for an object already
		/// present and ArgumentNullException for a null key.
		/// </summary>
		public void AddEntry(CheckEntry entry) {
			this.EntryDictionary.Add(entry.ObjectToCheck, entry);
		}
		/// <summary>
		/// Objects that are not registered are ignored.
		/// </summary>
		public void RemoveEntryByObject(object checkobj) {
			if (this.EntryDictionary.ContainsKey(checkobj)) {
				this.EntryDictionary.Remove(checkobj);
			}
		}
		#endregion ================== Create ==================
	}
	/// <summary>
	/// Uses the same point-in-outline logic as GeoToolInside but with a private outline list and no
	/// extents cache, so every check runs the full angle sum.
	/// </summary>
	public class GeoToolInsideExtended {
		#region =================== generalsubclass ===================
		public class InternalPolyline {
			public GeoObjectPolyline Original;
			public GeoObjectPolyline Parallel;
			#region =================== Construction ===================
			public InternalPolyline(GeoObjectPolyline pline) {
				this.Original = this.Parallel = pline;
			}
			public void SetTolerance(double tol) {
				this.Parallel = this.Original.CreateParallel(tol * -1.0, true);
			}
			#endregion =================== Construction ===================
		}
		#endregion =================== generalsubclass ===================
		#region =================== Construction ===================
		public GeoToolInsideExtended() {
		}
		private static GeoPoint InsideHelpPoint = new GeoPoint();
		#endregion =================== Construction ===================
		#region ================== Member ==================
		private List<InternalPolyline> PolylineList = new List<InternalPolyline>();
		#endregion ================== Member ==================
		#region ================== Clear / Fill ==================
		public void Clear() {
			this.PolylineList.Clear();
		}
		public void SetTolerance(double tol) {
			foreach (InternalPolyline p in this.PolylineList) {
				p.SetTolerance(tol);
			}
		}
		/// <summary>
		/// Replaces all outlines with a closed, area-normalized copy; unlike GeoToolInside.SetLine,
		/// there is no null or vertex-count check.
		/// </summary>
		public bool SetLine(GeoObjectPolyline polyline) {
			GeoObjectPolyline newpolyline = polyline.CreateCopy();
			newpolyline.Close();
			if (newpolyline.CalculateArea() < 0.0) {
				newpolyline.Reverse();
			}
			this.PolylineList.Clear();
			this.PolylineList.Add(new InternalPolyline(newpolyline));
			return true;
		}
		public GeoObjectPolyline GetLine() {
			return this.PolylineList[0].Original;
		}
		#endregion ================== Clear / Fill ==================
		#region ================== Add Routines ==================
		public bool AddLine(GeoObjectPolyline polyline) {
			GeoObjectPolyline newpolyline = polyline.CreateCopy();
			newpolyline.Close();
			if (newpolyline.CalculateArea() < 0.0) {
				newpolyline.Reverse();
			}
			this.PolylineList.Add(new InternalPolyline(newpolyline));
			return true;
		}
		#endregion ================== Add Routines ==================
		#region ================= Check ==================
		public bool CheckPointInside(InterfacePointBase point) {
			return this.CheckPointInside(point, false);
		}
		public bool CheckPointInside(double xc, double yc) {
			InsideHelpPoint.setCoord(xc, yc);
			return this.CheckPointInside(InsideHelpPoint);
		}
		/// <summary>
		/// Keeps the same running signed angle sum as GeoToolInside, with d again carried across
		/// outlines, but without the bounding-box rejection.
		/// </summary>
		public bool CheckPointInside(InterfacePointBase point, bool usetol) {
			bool retval = false;
			double thisangle;
			GeoTool GEO = GeoTool.Get();
			double d = 0.0;
			foreach (InternalPolyline p in this.PolylineList) {
				GeoObjectPolyline pline = null;
				if (usetol) {
					if (p.Parallel == null) {
						pline = p.Original;
					} else {
						pline = p.Parallel;
					}
				} else {
					pline = p.Original;
				}
				bool pointisinside = true;
				for (int i = 1; i < pline.PL.Count; i++) {
					thisangle = GEO.CalculateInnerAngle(point, pline.PL[i - 1], point, pline.PL[i]);
					if (GEO.GetPointSide(point, pline.PL[i - 1], pline.PL[i]) == GeoTool.SideDef.SideLeft) {
						d += thisangle;
					} else {
						d -= thisangle;
					}
				}
				if (Math.Abs(d) < 0.01) {
					pointisinside = false;
				}
				if (pointisinside) {
					retval = true;
					break;
				}
			}
			return retval;
		}
		public bool CheckPointInsideOutline(InterfacePointBase point) {
			return this.CheckPointInsideOutline(point, 0.0, false);
		}
		/// <summary>
		/// Returns true only for a point inside the first outline and outside all later ones; d
		/// restarts at zero for each outline.
		/// </summary>
		public bool CheckPointInsideOutline(InterfacePointBase point, double toldistance, bool usetol) {
			bool retval = false;
			double thisangle;
			GeoTool GEO = GeoTool.Get();
			double d = 0.0;
			bool first = true;
			foreach (InternalPolyline p in this.PolylineList) {
				d = 0.0;
				bool pointisinside = true;
				for (int i = 1; i < p.Original.PL.Count; i++) {
					thisangle = GEO.CalculateInnerAngle(point, p.Original.PL[i - 1], point, p.Original.PL[i]);
					if (GEO.GetPointSide(point, p.Original.PL[i - 1], p.Original.PL[i]) == GeoTool.SideDef.SideLeft) {
						d += thisangle;
					} else {
						d -= thisangle;
					}
				}
				if (Math.Abs(d) < 0.01) {
					pointisinside = false;
				}
				if (pointisinside) {
					if (!first) {
						retval = false;
						break;
					} else {
						retval = true;
					}
				}
				first = false;
			}
			return retval;
		}
		public bool FastCheckPointInside(InterfacePointBase point, bool usetol) {
			return this.CheckPointInside(point, usetol);
		}
		#endregion ================= Check ==================
	}
}
