/*
 * Cuts a terrain horizon along a line offset parallel to a cutout line and shifts the cut surface
 * vertically. It then returns either that surface or a new horizon built from its hull edges.
 * AusschnittHorizontProperties carries every input. PerformCalculation reads them, and it must run
 * before ResultHorizon returns anything other than null.
 */
using System.Collections.Generic;

using torvaRel;
using ixderen.LineDataFunctions;

using bridaVik;
using bridaVik.DataStructures;
using solsaBex;
using zalroRia;
using GeometrieManager;

namespace lorsaTra.easyDGM {
	public class AusschnittHorizontCalculation {
		/// <summary>
		/// Stays null until PerformCalculation reaches one of its three result branches. The early
		/// false returns leave it unchanged.
		/// </summary>
		private dgmHorizon resultHorison;

		private AusschnittHorizontProperties properties = new AusschnittHorizontProperties();

		public AusschnittHorizontCalculation(AusschnittHorizontProperties properties) {
			this.properties = properties;
		}

		public dgmHorizon ResultHorizon {
			get { return resultHorison; }
		}

		/// <summary>
		/// Returns false if the cutout line or DGM is null, if the cut does not yield a dgmHorizon,
		/// or if the result kind is not recognised.
		/// </summary>
		public bool PerformCalculation() {
			bool resultValue = false;
			CommonDataNamedLine cutoutLine = properties.cutoutLine;
			dgmHorizon DGM = properties.DGM;
			double muBooffset = properties.muBooffset;
			AusschnittResultHorizon muBoAbtrag = properties.muBoAbtrag;
			double parallelOffset = properties.parallelOffset;
			if (cutoutLine == null || DGM == null) {
				return resultValue;
			}
			GeoObjectPolyline cutlineConverted = cutoutLine.CreatePolyline2D();
			// For a closed line, the right of a clockwise loop and the left of a counter-clockwise
			// loop are the same side of the enclosed area. The offset side therefore does not
			// depend on the direction in which the line was drawn.
			GeoTool.SideDef sideValue = GeoTool.SideDef.SideRight;
			if (cutlineConverted.GetConstructionRotation() == GeoObjectPolylineConstructionRotation.CounterClockwise) {
				sideValue = GeoTool.SideDef.SideLeft;
			}
			// The offset copy, not cutoutLine itself, becomes the cut boundary.
			CommonDataNamedLine cutlineParallelOffset = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.GetParallelLine3D(cutoutLine, sideValue, parallelOffset,false, true);

			List<garvotor_interface_geoObjectPolyline> olstCutLines = new List<garvotor_interface_geoObjectPolyline>();
			olstCutLines.Add(cutlineParallelOffset.CreatePolyline2D());

			isl_interface_dgmHorizon cutdgm = DGM.IF_PerformCutOnPolylines(olstCutLines);
			if (!(cutdgm is dgmHorizon)) {
				return resultValue;
			}
			// Only z changes, so with muBooffset of -0.5 every point drops by 0.5. Both result
			// branches use this shifted surface.
			moveDGMByDeltaOffset(cutdgm, muBooffset);

			if (muBoAbtrag == AusschnittResultHorizon.AusschnittSohle) {
				resultHorison = cutdgm as dgmHorizon;
				resultValue = true;
			} else if (muBoAbtrag == AusschnittResultHorizon.AusschnittSohleUmring) {
				dgmHorizon cutdgmTemp = (dgmHorizon)cutdgm;
				// Hull data must be calculated before ListOfHulls is read below.
				cutdgmTemp.InternalTriangulation.PerformCalculateHullData();
				cutdgmTemp.InternalTriangulation.PerformCheckHullKind();
				dgmHorizon newHorizon = new dgmHorizon();
				foreach (var item in cutdgmTemp.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls) {
					// Pairs consecutive hull points, so a hull of 5 points gives the edges 0-1,
					// 1-2, 2-3 and 3-4.
					for (int intLauf = 1; intLauf < item.HullPoints.Count; intLauf++) {
						TriangulationPoint p = item.HullPoints[intLauf - 1];
						TriangulationPoint q = item.HullPoints[intLauf];
						constrainedTriangulationEdge cutHullEdge = newHorizon.AddEdgeWithPointControl(p, q);
					}
				}
				newHorizon.PerformTriangulation();
				// Removes triangles of the rebuilt horizon using the hull and hole data taken from
				// the cut surface.
				TriangulationRepairTool.RemoveOnHullOrHole(newHorizon.InternalTriangulation, cutdgmTemp.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData);
				newHorizon.PerformCalculateHullData();

				resultHorison = newHorizon;
				resultValue = true;
			} else {
				// For any other result kind, an empty horizon is stored and false is returned.
				resultHorison = new dgmHorizon();
				resultValue = false;
			}
			return resultValue;
		}

		private void visualisationTest(dgmHorizon newDGM,string dgmName) {
			newDGM.IF_SetPropertyName(dgmName);
			dgmModuleInterface._Instance.AddHorizonNode(newDGM);
		}
		private void visualisationTest(isl_interface_dgmHorizon resultdgm, isl_interface_dgmHorizon parallelDgm) {
			resultdgm.IF_SetPropertyName("PerformCutOnPolylines");
			dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)resultdgm);

			parallelDgm.IF_SetPropertyName("PolylineOffsetPolyline_Polyline");
			dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)parallelDgm);

			dgmModuleInterface._Instance.PerformCompleteRefresh();
			return;
		}
		/// <summary>
		/// Shifts only z, with x and y at 0. Any object that is not a dgmHorizon is left unmoved.
		/// </summary>
		private void moveDGMByDeltaOffset(isl_interface_dgmHorizon parallelDgm,double deltaZ) {
			if (parallelDgm is dgmHorizon) {
				dgmModuleUI._Instance.PerformMoveByOffset((dgmHorizon)parallelDgm, 0, 0, deltaZ,false);
			}
			return;
		}
	}
	public class AusschnittHorizontProperties {
		/// <summary>
		/// Distance between cutoutLine and the cut boundary.
		/// </summary>
		public double parallelOffset;
		/// <summary>
		/// Vertical shift applied to the cut surface.
		/// </summary>
		public double muBooffset;
		public CommonDataNamedLine cutoutLine;
		public dgmHorizon DGM;
		public AusschnittResultHorizon muBoAbtrag;
	}
}
