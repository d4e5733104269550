/*
 * Lets the user pick 3D points on a horizon's triangulation, either to delete vertices one after
 * another or to select a single vertex. Both methods open an interactive context and prepare the
 * triangulation's calculation data first. Each pick is mapped through the cut tool to a neighbour
 * triangle, then to the vertex matching the picked Z. The removal method keeps taking picks and
 * rebuilds hulls, border lines and drawing after each removal, while the selection method takes
 * one pick and returns the vertex or null.
 */
using System.Windows.Forms;

namespace briraVik.bridaVik.Function3D
{
	public class dgmFunctionsPoint3D
	{
		public dgmFunctionsPoint3D()
		{
		}

		/// <summary>
		/// A pick that hits no triangle, finds no matching vertex, or whose removal is refused only
		/// resets the prompt and waits for the next pick, so the horizon is not changed in those
		/// cases.
		/// </summary>
		public static void InteractiveRemovePoint3D(global::bridaVik.DataStructures.dgmHorizon dgm)
		{
			GeometrieManager.GeoPoint3D geoPoint3D = new GeometrieManager.GeoPoint3D();
			lorlaZa.graphicInteractiveContext inputContext = global::bridaVik.dgmModuleInterface._Instance.CreateInteractiveContext();
			inputContext.DisplayText(global::garvotor_L10N.Ln.Text(77701, "kein"));
			// DoEvents lets the first prompt be painted before the calculation-data preparation
			// below runs on the same thread.
			System.Windows.Forms.Application.DoEvents();
			// PerformCutAPoint reads InternalCalculationData, so that data is prepared here before
			// any pick.
			dgm.InternalTriangulation.REALLYSetCalculationData();
			inputContext.DisplayText(global::garvotor_L10N.Ln.Text(98926, "kein"));
			// The loop runs while PickPoint3D returns true, and the same geoPoint3D instance is
			// refilled on each pass.
			while (inputContext.PickPoint3D(geoPoint3D))
			{
				double cutHeight = 0;
				inputContext.DisplayText(global::garvotor_L10N.Ln.Text(77944, "kein"));
				global::zalroRia.TriangulationNeighbourTool.NeighbourTriangle neighbourTriangle = null;
				// Only neighbourTriangle is used further; cutHeight is filled as an out value and
				// then left alone.
				if (!dgm.InternalTriangulation.InternalCalculationData.CutAtPointTool.PerformCutAPoint(geoPoint3D, out cutHeight, out neighbourTriangle, false))
				{
					inputContext.DisplayText(global::garvotor_L10N.Ln.Text(98926, "kein"));
				}
				else
				{
					// The vertex is chosen by the picked Z, and the cast yields null when that
					// vertex is not a constrainedTriangulationVertex, which counts as no hit.
					global::zalroRia.constrainedTriangulationVertex vertexWithIsolatedZ = neighbourTriangle.GetVertexWithIsolatedZ(geoPoint3D.Z) as global::zalroRia.constrainedTriangulationVertex;
					if (vertexWithIsolatedZ == null)
					{
						inputContext.DisplayText(global::garvotor_L10N.Ln.Text(98926, "kein"));
					}
					else if (!dgm.RemoveVertexLink(vertexWithIsolatedZ, true))
					{
						inputContext.DisplayText(global::garvotor_L10N.Ln.Text(98926, "kein"));
					}
					else
					{
						// Calculation data is cleared, hulls and border lines are recomputed, and
						// the data is set again before redrawing, so the next pick cuts against
						// the changed triangulation.
						dgm.IF_ClearCalculationData();
						dgm.PerformCalculateHullsAndBorderlines(false);
						dgm.IF_SetCalculationData();
						dgm.GetDrawDataBuffer().Redraw();
						caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
						inputContext.DisplayText(global::garvotor_L10N.Ln.Text(98926, "kein"));
					}
				}
			}
			// Once picking ends, calculation data and hull data are rebuilt and the module graphic
			// is refreshed before the context closes.
			inputContext.DisplayText(global::garvotor_L10N.Ln.Text(78246, "kein"));
			dgm.InternalTriangulation.SetCalculationData();
			dgm.PerformCalculateHullData();
			dgm.GetDrawDataBuffer().Redraw();
			global::bridaVik.dgmModuleInterface._Instance.RefreshModuleGraphic();
			inputContext.CloseContext();
			fenreNo.Message.ShowMessageBox(global::garvotor_L10N.Ln.Text(78329, "kein"), global::garvotor_L10N.Ln.Text(78428, "kein"), fenreNo.IconTypes.Information);
		}

		/// <summary>
		/// Returns null when nothing is picked, the cut finds no triangle, or no
		/// constrainedTriangulationVertex matches the picked Z, and the context is closed in every
		/// case.
		/// </summary>
		public static global::zalroRia.constrainedTriangulationVertex InteractiveSelectPoint3D(global::bridaVik.DataStructures.dgmHorizon dgm)
		{
			global::zalroRia.constrainedTriangulationVertex vertexWithIsolatedZ = null;
			GeometrieManager.GeoPoint3D geoPoint3D = new GeometrieManager.GeoPoint3D();
			lorlaZa.graphicInteractiveContext inputContext = global::bridaVik.dgmModuleInterface._Instance.CreateInteractiveContext();
			inputContext.DisplayText(global::garvotor_L10N.Ln.Text(77701, "kein"));
			System.Windows.Forms.Application.DoEvents();
			dgm.InternalTriangulation.REALLYSetCalculationData();
			inputContext.DisplayText(global::garvotor_L10N.Ln.Text(98926, "kein"));
			if (inputContext.PickPoint3D(geoPoint3D))
			{
				double cutHeight = 0;
				global::zalroRia.TriangulationNeighbourTool.NeighbourTriangle neighbourTriangle = null;
				if (dgm.InternalTriangulation.InternalCalculationData.CutAtPointTool.PerformCutAPoint(geoPoint3D, out cutHeight, out neighbourTriangle, false))
				{
					global::zalroRia.constrainedTriangulationVertex constrainedTriangulationVertex = neighbourTriangle.GetVertexWithIsolatedZ(geoPoint3D.Z) as global::zalroRia.constrainedTriangulationVertex;
					if (constrainedTriangulationVertex != null)
					{
						vertexWithIsolatedZ = constrainedTriangulationVertex;
					}
				}
			}
			inputContext.CloseContext();
			return vertexWithIsolatedZ;
		}
	}
}
